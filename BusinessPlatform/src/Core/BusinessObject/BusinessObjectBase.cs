/*
 * Base for business objects that keeps every property value in a property manager instead of in
 * backing fields, raises change notifications on writes, and tracks a status for saving and
 * deleting. The constructor registers the subclass's public properties, starts in NewMode and
 * listens to its own PropertyChanged. Once the status has been set to OriginalMode, the first
 * changed value moves the object to UpdateMode. Delete turns the current status into a physical or
 * a logical delete mode.
 */
using BusinessPlatform.Core.BusinessObject.Binding;
using BusinessPlatform.Core.BusinessObject.Properties;
namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象父类
    /// 负责通知化每个属性的变化
    /// </summary>
    public abstract class BusinessObjectBase : BindableBase, IBusinessObjectBase
    {
        #region IBusinessObjectBase 属性
        /// <summary>
        /// 表名称
        /// 子类必须实现
        /// </summary>
        public abstract string TableName { get; }
        #endregion

        private IPropertiesManager _PropertiesManager;
        private BusinessObjectStatusEnumType _Status;

        #region BusinessObjectBase构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public BusinessObjectBase()
        {
            // Registration reads TableName by reflection while the base constructor runs, before
            // the subclass constructor body, so TableName must not depend on anything that body
            // assigns.
            PropertiesManager.RegisterProperties(this);
            _Status = BusinessObjectStatusEnumType.NewMode;
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(BusinessObjectBase_PropertyChanged);
        }

        private void BusinessObjectBase_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only OriginalMode moves to UpdateMode; a NewMode object stays new however often it
            // changes, and the delete modes are not touched.
            if (_Status == BusinessObjectStatusEnumType.OriginalMode)
                _Status = BusinessObjectStatusEnumType.UpdateMode;
        }
        #endregion

        #region BusinessObjectBase 属性管理处理
        /// <summary>
        /// 属性管理工具
        /// 包含实体对象的主键信息
        /// 以及对用的表的所有字段的属性信息
        /// </summary>
        internal IPropertiesManager PropertiesManager
        {
            get
            {
                // The manager is created lazily on first use, which happens during the
                // constructor's registration call.
                if (_PropertiesManager == null)
                    _PropertiesManager = new PropertiesManager();
                return _PropertiesManager;
            }
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="PropertyName">属性名</param>
        /// <returns>属性值</returns>
        protected T GetPropertyValue<T>(string PropertyName)
        {
            return PropertiesManager.GetPropertyValue<T>(PropertyName);
        }
        /// <summary>
        /// 设置属性值
        /// PropertyChanging和PropertyChanged来负责通知化属性的变化
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="PropertyName">属性名</param>
        /// <param name="value">设置的值</param>
        protected void SetPropertyValue<T>(string PropertyName, T value)
        {
            bool changed = false;
            BusinessPlatform.Core.BusinessObject.Properties.IPropertyInfo pi = PropertiesManager.GetPropertyInfoByPropertyName(PropertyName);
            // A write counts as a change when nothing was stored yet or when the new value differs
            // by object.Equals, so writing null to an unset property still raises both events and,
            // in OriginalMode, marks the object updated.
            if (pi.PropertyValue == null)
                changed = true;
            T val = this.GetPropertyValue<T>(PropertyName);
            if (!object.Equals(val, value))
                changed = true;
            if (changed == true)
            {
                // Changing is raised before the value is stored and Changed after, so Changing
                // handlers still see the old value.
                OnPropertyChanging(PropertyName);
                PropertiesManager.SetPropertyValue<T>(PropertyName, value);
                OnPropertyChanged(PropertyName);
            }
        }
        #endregion

        #region BusinessObjectBase 状态
        /// <summary>
        /// 业务对象的模式状态
        /// </summary>
        BusinessObjectStatusEnumType IBusinessObjectStatus.Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // The constructor only ever sets NewMode, so outside code has to set OriginalMode
                // through this setter before edits are tracked as UpdateMode.
                _Status = value;
            }
        }
        /// <summary>
        /// 接收用户的删除请求，同时根据业务对象的不同状态设置，设置不同的删除模式
        /// </summary>
        public void Delete()
        {
            // A second Delete on a new object moves it from PhysicalDeleteMode to
            // LogicalDeleteMode.
            if (_Status == BusinessObjectStatusEnumType.NewMode)
                _Status = BusinessObjectStatusEnumType.PhysicalDeleteMode;//隐式删除，这个删除不是用户的操作
            else
                _Status = BusinessObjectStatusEnumType.LogicalDeleteMode;//显式删除，这个删除是标准的业务操作
        }
        #endregion

        #region 实体主键属性管理处理
        /// <summary>
        /// 属性对象管理
        /// </summary>
        IPropertiesManager IBusinessObjectProperties.PropertiesManager
        {
            get
            {
                return this.PropertiesManager;
            }
        }
        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="PropertyName">属性名</param>
        /// <returns>属性值</returns>
        T IBusinessObjectProperties.GetPropertyValue<T>(string PropertyName)
        {
            return this.GetPropertyValue<T>(PropertyName);
        }
        /// <summary>
        /// 设置属性值
        /// 通过这个方法通知业务对象属性的变化
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="PropertyName">属性名</param>
        /// <param name="value">设置的值</param>
        void IBusinessObjectProperties.SetPropertyValue<T>(string PropertyName, T value)
        {
            this.SetPropertyValue<T>(PropertyName, value);
        }
        #endregion
    }
}
