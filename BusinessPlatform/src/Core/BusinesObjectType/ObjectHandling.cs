/*
 * Fills in default values on a new business object before it is saved. The constructor works out
 * the object's kind from the names of the interfaces its runtime type implements, and New
 * dispatches on that kind. Documents and master data both first get a creator and creation date on
 * the header and on every child line. They then get a key from GetObjectValue.GetUniqueKey, status
 * defaults for any property still unset, and line numbers starting at 1 within each child
 * collection. Other kinds pass through New unchanged.
 */
using BusinessPlatform.Common;
using BusinessPlatform.Data;
using System;
using EnumBusinessObjectType = BusinessPlatform.Data.BusinessObjectType;

namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// IObjectHandling实现
    /// </summary>
    internal class ObjectHandling : IObjectHandling
    {
        private BusinessObject.IBusinessObjectBase EntityObject { get; set; }

        /// <summary>
        /// Kind chosen by the constructor; if no interface name matches, it keeps the enum's
        /// default value.
        /// </summary>
        private EnumBusinessObjectType ObjectType { get; set; }
        public ObjectHandling(BusinessObject.IBusinessObjectBase entity)
        {
            EntityObject = entity;
            Type[] interfaces = EntityObject.GetType().GetInterfaces();
            foreach (Type type in interfaces)
            {
                if (type.IsInterface)
                {
                    // Matching uses the simple interface name only, so the namespace plays no
                    // part; if several names match, the one met last in the array wins.
                    switch (type.Name)
                    {
                        case "IDocument":
                            ObjectType = EnumBusinessObjectType.Document;
                            break;
                        case "IDocumentLine":
                            ObjectType = EnumBusinessObjectType.DocumentLine;
                            break;
                        case "IMasterData":
                            ObjectType = EnumBusinessObjectType.MasterData;
                            break;
                        case "IMasterDataLine":
                            ObjectType = EnumBusinessObjectType.MasterDataLine;
                            break;
                        case "ISimple":
                            ObjectType = EnumBusinessObjectType.Simple;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 设置数据结构的一些公共属性
        /// </summary>
        private void SetDataEntityPropertyValue(BusinessPlatform.Core.Database.IDatabase db, BusinessObject.IBusinessObjectBase EntityObject)
        {
            // The common fields are written through IDataStructure, while the null checks read the
            // raw stored value from the property manager, so a value already stored, such as a
            // mapping default, is kept.
            var eo = EntityObject as IDataStructure;

            BusinessObject.Properties.IPropertyInfo propertyInfo = null;

            //创建人
            propertyInfo = EntityObject.PropertiesManager.GetPropertyInfoByPropertyName("Creator");
            // Creator becomes -1 only when nothing was stored, whereas CreateDate below is
            // overwritten on every call.
            if (propertyInfo.PropertyValue == null)
                eo.Creator = -1;

            //创建日期
            eo.CreateDate = DateTime.Now;

            // BOParser exposes the object's child collections; each child line takes the header's
            // ObjectType and gets the same creator and date rules as the header.
            var p = new BusinessObject.BOParser.BOParser(EntityObject);
            foreach (var propertyChild in p.Children)
            {
                foreach (BusinessObject.BusinessObjectBase item in propertyChild.Children)
                {
                    var itemEO = item as IDataStructure;
                    itemEO.ObjectType = eo.ObjectType;
                    //创建人
                    propertyInfo = item.PropertiesManager.GetPropertyInfoByPropertyName("Creator");
                    if (propertyInfo.PropertyValue == null)
                        itemEO.Creator = -1;

                    //创建日期
                    itemEO.CreateDate = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// 设置单据实体的属性默认值
        /// </summary>
        private void SetDocumentPropertyValue(BusinessPlatform.Core.Database.IDatabase db, BusinessObject.IBusinessObjectBase EntityObject)
        {
            //设置数据结构的一些公共属性
            SetDataEntityPropertyValue(db, EntityObject);

            var eo = EntityObject as IDocument;

            //文档唯一键
            //文档编号
            eo.DocumentEntry = GetObjectValue.GetUniqueKey(db, eo);
            if (string.IsNullOrWhiteSpace(eo.DocumentNumber))
                eo.DocumentNumber = eo.DocumentEntry.ToString();


            BusinessObject.Properties.IPropertyInfo propertyInfo = null;
            //是否已经取消
            propertyInfo = EntityObject.PropertiesManager.GetPropertyInfoByPropertyName("Canceled");
            // Canceled and Closed default to No, and DocumentStatus to Open, only when nothing is
            // stored yet.
            if (propertyInfo.PropertyValue == null)
                eo.Canceled = Enumerator.BOYesOrNo.No;

            //这份文档是否已经结账
            propertyInfo = EntityObject.PropertiesManager.GetPropertyInfoByPropertyName("Closed");
            if (propertyInfo.PropertyValue == null)
                eo.Closed = Enumerator.BOYesOrNo.No;

            //文档状态【开启|取消|结账】
            propertyInfo = EntityObject.PropertiesManager.GetPropertyInfoByPropertyName("DocumentStatus");
            if (propertyInfo.PropertyValue == null)
                eo.DocumentStatus = Enumerator.BODocStatus.Open;

            var p = new BusinessObject.BOParser.BOParser(EntityObject);
            foreach (var propertyChild in p.Children)
            {
                // The counter restarts for each child collection, so two collections of three
                // lines each are both numbered 1, 2, 3; LineNumber and VisilbeOrder start out
                // equal.
                int index = 0;
                foreach (BusinessObject.BusinessObjectBase item in propertyChild.Children)
                {
                    index++;
                    // The as cast gives null for a child that does not implement IDocumentLine, so
                    // every line under a document has to implement it.
                    var itemEO = (item as IDocumentLine);
                    //文档唯一键
                    itemEO.DocumentEntry = eo.DocumentEntry;
                    itemEO.LineNumber = index;
                    itemEO.VisilbeOrder = index;

                    //是否已经取消
                    propertyInfo = item.PropertiesManager.GetPropertyInfoByPropertyName("Canceled");
                    if (propertyInfo.PropertyValue == null)
                        itemEO.Canceled = Enumerator.BOYesOrNo.No;

                    //这份文档行是否已经结账
                    propertyInfo = item.PropertiesManager.GetPropertyInfoByPropertyName("Closed");
                    if (propertyInfo.PropertyValue == null)
                        itemEO.Closed = Enumerator.BOYesOrNo.No;

                    //文档行状态【开启|取消|结账】
                    propertyInfo = item.PropertiesManager.GetPropertyInfoByPropertyName("LineStatus");
                    if (propertyInfo.PropertyValue == null)
                        itemEO.LineStatus = Enumerator.BOLineStatus.Open;
                }
            }
        }
        /// <summary>
        /// 设置基础数据实体的属性默认值
        /// </summary>
        private void SetMasterDataPropertyValue(BusinessPlatform.Core.Database.IDatabase db, BusinessObject.IBusinessObjectBase EntityObject)
        {
            //设置数据结构的一些公共属性
            SetDataEntityPropertyValue(db, EntityObject);

            var eo = EntityObject as IMasterData;

            //高键值
            BusinessObject.Properties.IPropertyInfo propertyInfo = null;
            // The key is written straight into the primary-key property's PropertyValue rather
            // than through SetPropertyValue, so no change notification is raised;
            // GetPrimaryPropertyInfo throws if no property is marked primary.
            propertyInfo = EntityObject.PropertiesManager.GetPrimaryPropertyInfo();
            propertyInfo.PropertyValue = GetObjectValue.GetUniqueKey(db, eo);

            //是否有效
            propertyInfo = EntityObject.PropertiesManager.GetPropertyInfoByPropertyName("Activated");
            // Activated defaults to Yes only when nothing is stored.
            if (propertyInfo.PropertyValue == null)
                eo.Activated = Enumerator.BOYesOrNo.Yes;

            var p = new BusinessObject.BOParser.BOParser(EntityObject);
            foreach (var propertyChild in p.Children)
            {
                // Lines are numbered per collection as for documents, but master-data lines get no
                // copy of the header key and no status defaults.
                int index = 0;
                foreach (BusinessObject.BusinessObjectBase item in propertyChild.Children)
                {
                    index++;
                    var itemEO = (item as IMasterDataLine);

                    itemEO.LineNumber = index;
                    itemEO.VisilbeOrder = index;
                }
            }
        }


        public void New(BusinessPlatform.Core.Database.IDatabase db)
        {
            // Only Document and MasterData have defaulting; DocumentLine, MasterDataLine and
            // Simple objects, and any unmatched kind, are left as they are.
            switch (this.ObjectType)
            {
                case EnumBusinessObjectType.Document:
                    this.SetDocumentPropertyValue(db, EntityObject);
                    break;
                case EnumBusinessObjectType.MasterData:
                    this.SetMasterDataPropertyValue(db, EntityObject);
                    break;
            }
        }
        public void Update()
        {
        }

    }
}
