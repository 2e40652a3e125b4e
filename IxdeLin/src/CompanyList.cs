
/*
 * Declares an internal class holding only an empty public constructor.
 */
namespace IxdeLin
{
    class CompanyList
    {


        public CompanyList()
        { 
        
        }

        
    }
}
