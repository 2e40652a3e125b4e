/*
 * One parsed table, with its class and interface names and a field list created along with it. The
 * list is read-only, so callers add fields through Lines instead of replacing it.
 */
namespace BusinessPlatformTool.BusinessObjectStructure
{
    class Table : ITable
    {
        private readonly IFields _lines = new Fields();

        public string Name { get; set; }
        public string Type { get; set; }
        public string ClassName { get; set; }
        public string Description { get; set; }
        public bool IsPrimary { get; set; }

        public IFields Lines
        {
            get { return _lines; }
        }
    }
}
