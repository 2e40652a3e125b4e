/*
 * Holds one parsed business object: its header values and its table list, which is created with
 * the object and exposed read-only, so callers add tables through Lines.
 */
namespace BusinessPlatformTool.BusinessObjectStructure
{
    class BusinessObject : IBusinessObject
    {
        private readonly ITables _lines = new Tables();

        public string ObjectCode { get; set; }
        public string ObjectName { get; set; }
        public string NameSpace { get; set; }
        public bool IsLog { get; set; }

        public ITables Lines
        {
            get { return _lines; }
        }
    }
}
