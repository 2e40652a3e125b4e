using System;

namespace BusinessPlatform.Data
{
    /// <summary>
    /// 枚举值: the code an enum member is stored under, such as "Y" for BOYesOrNo.Yes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumValueAttribute : Attribute
    {
        public EnumValueAttribute(string Value)
        {
            this.Value = Value;
        }

        public string Value { get; private set; }
    }
}
