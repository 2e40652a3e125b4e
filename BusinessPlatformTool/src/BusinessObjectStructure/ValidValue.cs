/*
 * One enum member, holding its name, its value as text and a description.
 */
namespace BusinessPlatformTool.BusinessObjectStructure
{
    class ValidValue : IValidValue
    {

        public string ValidName
        {
            get;
            set;
        }

        /// <summary>
        /// Implemented explicitly because a member cannot share its class's name, so it is reached
        /// only through IValidValue.
        /// </summary>
        string IValidValue.ValidValue
        {
            get;
            set;
        }

        public string ValidDescription
        {
            get;
            set;
        }
    }
}
