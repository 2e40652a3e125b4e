/*
 * Status and yes/no enums; each member carries a display description and a one-letter stored code
 * as attributes.
 */
namespace BusinessPlatform.Data
{
    /// <summary>
    /// 枚举类型
    /// </summary>
    public  class Enumerator
    {
        /// <summary>
        /// 业务对象状态
        /// </summary>
        public enum BODocStatus
        {
            [EnumDescription("未清"), EnumValue("O")]
            Open = 0,
            [EnumDescription("已清"), EnumValue("C")]
            Close = 1,
        }
        /// <summary>
        /// 业务对象行状态
        /// </summary>
        public enum BOLineStatus
        {
            [EnumDescription("未清"), EnumValue("O")]
            Open = 0,
            [EnumDescription("已清"), EnumValue("C")]
            Close = 1,
        }
        /// <summary>
        /// 0:是 1:否
        /// </summary>
        public enum BOYesOrNo 
        { 
            /// <summary>
            /// Yes is 0, so an unset yes/no property read through GetPropertyValue returns Yes, the
            /// enum's default.
            /// </summary>
            [EnumDescription("是"),EnumValue("Y")]
            Yes = 0,
            [EnumDescription("否"), EnumValue("N")]
            No =1,
        }
    }
}
