using System;
using System.Collections.Generic;
using BusinessPlatform.Core.Database;

namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象列表基类
    /// </summary>
    /// <typeparam name="ParentType">父对象类型</typeparam>
    /// <typeparam name="ChildType">子对象类型</typeparam>
    public abstract class BusinessObjectListBase<ParentType, ChildType> : List<ChildType>, IBusinessObjectListBaseT<ChildType>
        where ParentType : IBusinessObjectBase
        where ChildType : IBusinessObjectBase
    {
        /// <summary>
        /// Parent may stay default until SetParent is called.
        /// </summary>
        private ParentType _parent = default(ParentType);

        /// <summary>
        /// 父对象
        /// </summary>
        public ParentType Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// 设置父对象
        /// </summary>
        /// <param name="parent">父对象</param>
        public void SetParent(ParentType parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">父对象</param>
        protected BusinessObjectListBase(ParentType parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// 获得子对象
        /// </summary>
        /// <returns>子对象</returns>
        public abstract ChildType New();

        /// <summary>
        /// 新增子对象
        /// </summary>
        /// <param name="item"></param>
        public new void Add(ChildType item)
        {
            // Hides List.Add, so calls through a List<ChildType> reference bypass this method.
            base.Add(item);
        }

        /// <summary>
        /// 获得子对象类型
        /// <returns>子对象类型</returns>
        /// </summary>
        public Type GetChildType()
        {
            // Gives the element type without needing an item, so an empty list still reports its
            // child type.
            return typeof(ChildType);
        }
    }
}
