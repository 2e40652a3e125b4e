/*
 * Pairs a list of child business objects with the parent that owns it. It exposes the child
 * element type, a typed copy of the children, and a criteria that selects children by the parent's
 * primary key. BOParser creates one of these per list-valued property and sets Parent right after
 * construction, and Criteria needs that Parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BusinessPlatform.Core.Criteria;
using BusinessPlatform.Core.BusinessObject.Properties;

namespace BusinessPlatform.Core.BusinessObject.BOParser
{
    /// <summary>
    /// 子对象解析器
    /// </summary>
    internal class BOChildren:IBOChildren
    {
        private IBusinessObjectListBase _BusList = null;
        private IBusinessObjectBase _Parent = null;

        public BOChildren(IBusinessObjectListBase entityList)
        {
            _BusList = entityList;
        }

        /// <summary>
        /// 父业务对象
        /// </summary>
        public IBusinessObjectBase Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        /// <summary>
        /// 获得子对象的类型
        /// </summary>
        public Type ChildType
        {
            get
            {
                return _BusList.GetChildType();
            }
        }

        /// <summary>
        /// 业务对象列表
        /// </summary>
        public IBusinessObjectListBase BOList
        {
            get { return _BusList; }
            set { _BusList = value; }
        }

        /// <summary>
        /// 子业务对象集合
        /// </summary>
        public IList<BusinessObjectBase> Children
        {
            get 
            {
                // Builds a new list on every read, so adding to the result leaves BOList
                // unchanged. Items that are not BusinessObjectBase come through as null.
                IList<BusinessObjectBase> List = new List<BusinessObjectBase>();
                foreach (object obj in this.BOList)
                {
                    List.Add(obj as BusinessObjectBase);
                }
                return List;
            }
        }

        /// <summary>
        /// 子业务对象表达式
        /// 生成子对象的查询条件
        /// </summary>
        public ICriteria Criteria
        {
            get 
            {
                Criteria.Criteria cri = new Criteria.Criteria();
                ICondition Con = cri.Conditions.New();
                // Parent must be set and must be a BusinessObjectBase, or this line throws
                // NullReferenceException.
                IPropertiesManager Properties = (this.Parent as BusinessObjectBase).PropertiesManager;
                // The condition compares the parent's primary property name with that property's
                // current value as text. For example, a parent whose primary property Id holds 42
                // yields Id = "42". A null primary value makes ToString throw.
                Con.FieldName = Properties.GetPrimaryPropertyInfo().Name;
                Con.Operation = EnumOperateSymbol.EQUAL;
                Con.ConditionValue = Properties.GetPrimaryPropertyInfo().PropertyValue.ToString();
                return cri;
            }
        }
    }
}
