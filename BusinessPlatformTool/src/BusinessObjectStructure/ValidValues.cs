/*
 * List of enum members with a factory that appends each new entry before returning it.
 */
using System.Collections.Generic;

namespace BusinessPlatformTool.BusinessObjectStructure
{
    class ValidValues : List<IValidValue>, IValidValues
    {
        public IValidValue New()
        {
            IValidValue validvalue = new ValidValue();

            this.Add(validvalue);

            return validvalue;
        }

        /// <summary>
        /// Matches on ValidName by case-sensitive ordinal equality, unlike the inherited Contains,
        /// which compares objects.
        /// </summary>
        public bool Contains(string name)
        {
            return this.Exists(item => (item.ValidName == name));
        }
    }
}
