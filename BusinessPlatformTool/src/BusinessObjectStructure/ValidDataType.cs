/*
 * Named enum type whose values live in a ValidValues list made in the constructor, so lines is
 * never null.
 */
namespace BusinessPlatformTool.BusinessObjectStructure
{
    class ValidDataType : IValidDataType
    {
        public string DataTypeName
        {
            get;
            set;
        }

        public IValidValues lines
        {
            get { return _lines; }
        }

        private IValidValues _lines = null;

        public ValidDataType()
        {
            _lines = new ValidValues();
        }
    }
}
