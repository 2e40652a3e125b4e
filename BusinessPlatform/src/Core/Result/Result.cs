/*
 * Carries the outcome of an operation: a list of returned objects, a success flag that starts
 * false, and an optional message. The flag and message can only be set through the IResultT<T>
 * interface, so code holding a Result<T> must cast to that interface to change them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BusinessPlatform.Core.Result
{
    /// <summary>
    /// 操作结果集，泛型
    /// </summary>
    /// <typeparam name="T">类型</typeparam>
    public class Result<T> : IResultT<T>, IResult
    {
        private IList<T> _BusinessObject;
        private Boolean _ResultFlag;
        private String _ResultMessage;

        /// <summary>
        /// 构造器
        /// </summary>
        public Result()
        {
            // The list starts empty and is never null, and callers add objects to it directly
            // through BusinessObject.
            _BusinessObject = new List<T>();
            _ResultFlag = false;
        }

        /// <summary>
        /// 返回业务对象集合
        /// </summary>
        public IList<T> BusinessObject
        {
            get { return _BusinessObject; }
        }

        /// <summary>
        /// 返回操作结果集
        /// </summary>
        IList IResult.BusinessObject
        {
            get
            {
                // Returns a new List<T> copy on every read, so items added through this
                // non-generic view do not reach the result.
                return BusinessObject.ToList();
            }
        }

        /// <summary>
        /// 返回操作标识
        /// </summary>
        public Boolean ResultFlag
        {
            get { return _ResultFlag; }
        }

        /// <summary>
        /// 返回操作结果错误消息
        /// </summary>
        public String ResultMessage
        {
            get { return _ResultMessage; }
        }

        /// <summary>
        /// 设置操作标志
        /// </summary>
        /// <param name="Flag">标志</param>
        void IResultT<T>.SetResultFlag(Boolean Flag)
        {
            _ResultFlag = Flag;
        }

        /// <summary>
        /// 设置操作结果和操作结果的错误消息
        /// </summary>
        /// <param name="Flag">操作结果</param>
        /// <param name="Message">错误消息</param>
        void IResultT<T>.SetResult(Boolean Flag, String Message)
        {
            _ResultFlag = Flag;
            _ResultMessage = Message;
        }
    }
}
