/*
 * Typed outcome with setters. EntityParser reaches the setters by casting its Result to this
 * interface.
 */
using System;
using System.Collections.Generic;

namespace BusinessPlatform.Core.Result
{
    /// <summary>
    /// 操作结果，泛型
    /// </summary>
    public interface IResultT<T>
    {
        IList<T> BusinessObject { get; }

        Boolean ResultFlag { get; }

        String ResultMessage { get; }

        void SetResultFlag(Boolean Flag);

        void SetResult(Boolean Flag, String Message);
    }
}
