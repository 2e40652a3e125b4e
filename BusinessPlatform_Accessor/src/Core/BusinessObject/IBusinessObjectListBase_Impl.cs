/*
 * Implements IList<ChildType> over a target list reached by reflection, so tests can drive that
 * list through its interface members. Each member packs its arguments into an object array and
 * replaces any shadow argument with the object it wraps. It then calls the target method by name,
 * with a parameter type list built from target types so that the overload matching the real
 * signature is chosen. Results come back through casts, and the generic enumerator and CopyTo turn
 * target elements back into shadows when ChildType is itself a shadow type. The static constructor
 * resolves the target type, which AttachShadow needs before it can bind an instance.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    public class IBusinessObjectListBase_Impl<ParentType, ChildType> : BaseShadow, IBusinessObjectListBase_Accessor<ParentType, ChildType>, IList<ChildType>, ICollection<ChildType>, IEnumerable<ChildType>, IEnumerable
    {
        // フィールド
        protected static PrivateType m_privateType;

        static IBusinessObjectListBase_Impl()
        {
            string assemblyName = "BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            Type genericType = typeof(IBusinessObjectListBase_Impl<,>);
            Type[] typeArguments = new Type[] { typeof(ParentType), typeof(ChildType) };
            // Each closed Impl type keeps its own m_privateType, because C# static fields exist
            // once per closed generic type; GetTargetType maps the closed accessor to the target
            // type whose full name is loaded.
            m_privateType = new PrivateType(assemblyName, BaseShadow.GetTargetType(genericType.MakeGenericType(typeArguments)).FullName);
        }

        public IBusinessObjectListBase_Impl(PrivateObject privateObject) : base(privateObject)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static IBusinessObjectListBase_Impl<ParentType, ChildType> AttachShadow(object target)
        {
            // The target is bound with the resolved type, so later Invoke calls look up members on
            // that type rather than on the object's runtime type.
            return new IBusinessObjectListBase_Impl<ParentType, ChildType>(new PrivateObject(target, m_privateType));
        }


        // メソッド
        [ShadowingAttribute("set_Item@2")]
        public virtual void set_Item(int index, ChildType value)
        {
            object[] arguments = new object[2];
            arguments[0] = index;
            object argument = value;
            // The as-cast leaves null and non-shadow values untouched, so they reach the target as
            // given; only a shadow is swapped for its Target.
            BaseShadow shadow = argument as BaseShadow;
            if (shadow != null)
            {
                argument = shadow.Target;
            }
            arguments[1] = argument;
            // The second parameter type is the target type of ChildType, not ChildType itself, so
            // when ChildType is a shadow the lookup still finds the target's set_Item(int, T)
            // signature.
            base.m_privateObject.Invoke("set_Item", new Type[] { typeof(int), BaseShadow.GetTargetType(typeof(ChildType)) }, arguments);
        }

        [ShadowingAttribute("IndexOf@1")]
        public virtual int IndexOf(ChildType item)
        {
            object[] arguments = new object[1];
            object argument = item;
            BaseShadow shadow = argument as BaseShadow;
            if (shadow != null)
            {
                argument = shadow.Target;
            }
            arguments[0] = argument;
            // The boxed result is unboxed straight to int, so whatever index the target returns,
            // including for an item it does not hold, passes through unchanged.
            return (int) base.m_privateObject.Invoke("IndexOf", new Type[] { BaseShadow.GetTargetType(typeof(ChildType)) }, arguments);
        }

        [ShadowingAttribute("Insert@2")]
        public virtual void Insert(int index, ChildType item)
        {
            object[] arguments = new object[2];
            arguments[0] = index;
            object argument = item;
            BaseShadow shadow = argument as BaseShadow;
            if (shadow != null)
            {
                argument = shadow.Target;
            }
            arguments[1] = argument;
            base.m_privateObject.Invoke("Insert", new Type[] { typeof(int), BaseShadow.GetTargetType(typeof(ChildType)) }, arguments);
        }

        [ShadowingAttribute("RemoveAt@1")]
        public virtual void RemoveAt(int index)
        {
            object[] arguments = new object[1];
            arguments[0] = index;
            // Only an int is passed, so no shadow unwrapping is needed here.
            base.m_privateObject.Invoke("RemoveAt", new Type[] { typeof(int) }, arguments);
        }

        public virtual int Count
        {
            [ShadowingAttribute("get_Count@0")]
            get
            {
                // Empty type and argument arrays select the parameterless getter on the target.
                return (int) base.m_privateObject.Invoke("get_Count", new Type[0], new object[0]);
            }
        }

        public virtual bool IsReadOnly
        {
            [ShadowingAttribute("get_IsReadOnly@0")]
            get
            {
                return (bool) base.m_privateObject.Invoke("get_IsReadOnly", new Type[0], new object[0]);
            }
        }

        [ShadowingAttribute("Add@1")]
        public virtual void Add(ChildType item)
        {
            object[] arguments = new object[1];
            object argument = item;
            BaseShadow shadow = argument as BaseShadow;
            if (shadow != null)
            {
                argument = shadow.Target;
            }
            arguments[0] = argument;
            base.m_privateObject.Invoke("Add", new Type[] { BaseShadow.GetTargetType(typeof(ChildType)) }, arguments);
        }

        [ShadowingAttribute("Clear@0")]
        public virtual void Clear()
        {
            base.m_privateObject.Invoke("Clear", new Type[0], new object[0]);
        }

        [ShadowingAttribute("Contains@1")]
        public virtual bool Contains(ChildType item)
        {
            object[] arguments = new object[1];
            object argument = item;
            BaseShadow shadow = argument as BaseShadow;
            if (shadow != null)
            {
                argument = shadow.Target;
            }
            arguments[0] = argument;
            // The unwrapped item is compared inside the target using its own equality, so a shadow
            // is looked up by the object it wraps; Remove below works the same way and returns the
            // target's bool.
            return (bool) base.m_privateObject.Invoke("Contains", new Type[] { BaseShadow.GetTargetType(typeof(ChildType)) }, arguments);
        }

        [ShadowingAttribute("CopyTo@2")]
        public virtual void CopyTo(ChildType[] array, int arrayIndex)
        {
            object[] arguments = new object[2];
            Type[] typeArguments = new Type[2];
            // The first parameter type is a one-dimensional array of the target element type,
            // which is the array type the target's CopyTo signature takes.
            typeArguments[0] = BaseShadow.MakeArrayType(BaseShadow.GetTargetType(typeof(ChildType)), 1);
            typeArguments[1] = typeof(int);
            object arrayArgument = array;
            // A null array is passed on as null; arrayArgument then equals array, so the copy-back
            // step below is skipped and the outcome is whatever the target does with null.
            if (array != null)
            {
                Type targetArrayType = BaseShadow.MakeArrayType(BaseShadow.GetTargetType(typeof(ChildType)), 1);
                // When the caller's array already has the target element type, it is handed over
                // as is and the target writes straight into it.
                if (targetArrayType != array.GetType())
                {
                    // The copy goes into a new array; the elements the target writes into it are
                    // wrapped back into the caller's array below.
                    arrayArgument = BaseShadow.TransferArray((Array) array, targetArrayType, new BaseShadow.ElementConverter(BaseShadow.GetTargetObject));
                }
            }
            arguments[0] = arrayArgument;
            arguments[1] = arrayIndex;
            base.m_privateObject.Invoke("CopyTo", typeArguments, arguments);
            // Reference inequality marks that a converted array was used. For example, with
            // ChildType a shadow type, an array of length 5 and arrayIndex 2, the target's copy
            // lands from index 2 on. The loop then wraps positions 2, 3 and 4 back into shadows
            // and leaves positions 0 and 1 untouched.
            if (arrayArgument != array)
            {
                Array filled = (Array) arrayArgument;
                for (int i = arrayIndex; i < array.Length; i++)
                {
                    object element = filled.GetValue(i);
                    // AttachShadow is found on ChildType by name through reflection, so ChildType
                    // must declare a public static AttachShadow taking one object, as the
                    // accessors here do. A null element becomes default(ChildType).
                    array[i] = element == null ? default(ChildType) : (ChildType) typeof(ChildType).GetMethod("AttachShadow").Invoke(null, new object[] { element });
                }
            }
        }

        [ShadowingAttribute("Remove@1")]
        public virtual bool Remove(ChildType item)
        {
            object[] arguments = new object[1];
            object argument = item;
            BaseShadow shadow = argument as BaseShadow;
            if (shadow != null)
            {
                argument = shadow.Target;
            }
            arguments[0] = argument;
            return (bool) base.m_privateObject.Invoke("Remove", new Type[] { BaseShadow.GetTargetType(typeof(ChildType)) }, arguments);
        }

        [ShadowingAttribute("GetEnumerator@0")]
        public virtual IEnumerator<ChildType> GetEnumerator()
        {
            // The target's enumerator is fetched once. In the shadow branch it is drained at once,
            // so the returned enumerator is a snapshot that does not see later changes to the
            // list.
            object enumerator = base.m_privateObject.Invoke("GetEnumerator", new Type[0], new object[0]);
            Type enumType = typeof(ChildType);
            // With a shadow ChildType the real enumerator gives real objects, so each is wrapped
            // in its shadow and the wrapped items are enumerated.
            if (enumType.IsSubclassOf(typeof(BaseShadow)))
            {
                List<ChildType> items = new List<ChildType>();
                IEnumerator real = (IEnumerator) enumerator;
                while (real.MoveNext())
                {
                    items.Add(real.Current == null ? default(ChildType) : (ChildType) enumType.GetMethod("AttachShadow").Invoke(null, new object[] { real.Current }));
                }
                enumerator = items.GetEnumerator();
            }
            // Without a shadow ChildType the target's enumerator is returned directly, and this
            // cast requires it to implement IEnumerator<ChildType>.
            return (IEnumerator<ChildType>) enumerator;
        }

        [ShadowingAttribute("GetEnumerator@0")]
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The target's enumerator is returned as is, with no wrapping, so it yields target
            // objects even when ChildType is a shadow type.
            return (IEnumerator) base.m_privateObject.Invoke("GetEnumerator", new Type[0], new object[0]);
        }
    }
}
