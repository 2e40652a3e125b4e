using BusinessPlatform.Data.NOP;

namespace IxdeLin
{
    class CompanyList
    {


        public CompanyList()
        { 
        
        }

        
    }
}
