using System;

namespace BusinessPlatform.Data
{
    /// <summary>
    /// 枚举描述: the text shown for an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public EnumDescriptionAttribute(string Description)
        {
            this.Description = Description;
        }

        public string Description { get; private set; }
    }
}
