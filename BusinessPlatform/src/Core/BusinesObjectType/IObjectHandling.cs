using BusinessPlatform.Core.Database;

namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// 对象处理: key numbers and defaults by the kind of object
    /// </summary>
    public interface IObjectHandling
    {
        void New(IDatabase db);

        void Update();
    }
}
