/*
 * Finds every property of a business object whose current value is a business object list, and
 * wraps each one in a BOChildren whose Parent is that object. The constructor runs the scan, so
 * Children is already filled when construction returns.
 */
using System.Collections.Generic;
using BusinessPlatform.Core.BusinessObject.Properties;

namespace BusinessPlatform.Core.BusinessObject.BOParser
{
    /// <summary>
    /// 业务对象解析器
    /// 负责解析业务对象和子对象
    /// </summary>
    internal class BOParser : IBOParser
    {
        private IBusinessObjectBase _BusinessObjectEntity = null;
        private IList<IBOChildren> _Children = null;

        public BOParser(IBusinessObjectBase entity)
        {
            _BusinessObjectEntity = entity;
            this.Parser();
        }

        public void Parser()
        {
            IPropertiesManager CurrentProperties = _BusinessObjectEntity.PropertiesManager;
            //查找类型为BusinessObjectListBase的属性
            foreach (KeyValuePair<string,IPropertyInfo> kvp in CurrentProperties)
            {
                // A null property value fails the type test, so a list that has not been created
                // yet gets no entry.
                if (kvp.Value.PropertyValue is IBusinessObjectListBase entityList)
                {
                    IBOChildren Child = new BOChildren(entityList);
                    Child.Parent = _BusinessObjectEntity;
                    // Entries are appended without clearing, so calling Parser again adds a second
                    // entry for each list.
                    Children.Add(Child);
                }
            }
        }

        /// <summary>
        /// 子对象列表
        /// </summary>
        public IList<IBOChildren> Children
        {
            get
            {
                // Created on first use, which is the constructor's scan.
                if (_Children == null) _Children = new List<IBOChildren>();
                return _Children;
            }
        }
    }
}
