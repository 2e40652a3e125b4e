using System;

namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// 数据结构: the properties every stored object has
    /// </summary>
    public interface IDataStructure
    {
        string ObjectType { get; set; }

        int Creator { get; set; }

        DateTime CreateDate { get; set; }
    }
}
