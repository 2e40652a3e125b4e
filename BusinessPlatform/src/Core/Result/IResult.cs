/*
 * Untyped view of an operation's outcome: the objects, a success flag and a message.
 */
using System;
using System.Collections;

namespace BusinessPlatform.Core.Result
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public interface IResult
    {
        IList BusinessObject { get; }

        Boolean ResultFlag { get; }

        String ResultMessage { get; }
    }
}
