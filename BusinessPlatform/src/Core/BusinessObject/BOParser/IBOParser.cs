/*
 * Declares the single parse operation that BOParser implements.
 */
namespace BusinessPlatform.Core.BusinessObject.BOParser
{
    public interface IBOParser
    {
        /// <summary>
        /// 解析实体
        /// </summary>
        void Parser();
    }
}
