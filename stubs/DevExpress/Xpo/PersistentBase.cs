// Stand-in for the DevExpress.Xpo persistent classes: the common base, XPObject, and the XPO mapping attributes.
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>Common base of XPObject and BaseObject: life cycle, change notification, associations.</summary>
    public abstract class PersistentBase
    {
        private Dictionary<string, ISessionCollection> collections;

        protected PersistentBase()
        {
        }

        /// <summary>An object made here (not loaded from the store) is new in the session and gets AfterConstruction.</summary>
        protected PersistentBase(Session session)
        {
            Session = session;
            if (session != null && !session.IsObjectsLoading)
            {
                session.RegisterNew(this);
                AfterConstruction();
            }
        }

        public Session Session { get; }

        /// <summary>The store key: 0 until the first Save or commit.</summary>
        internal int Key { get; set; }

        internal bool IsLoadingFlag { get; set; }

        internal bool IsSavingFlag { get; set; }

        internal bool IsDeletedFlag { get; set; }

        /// <summary>How many changes SetPropertyValue has reported; an object space tells plain properties apart by it.</summary>
        internal int ChangeCount { get; private set; }

        /// <summary>True while the session sets the stored values into the object.</summary>
        public bool IsLoading => IsLoadingFlag;

        /// <summary>True while the object is committed (OnSaving and the write).</summary>
        public bool IsSaving => IsSavingFlag;

        public bool IsDeleted => IsDeletedFlag;

        /// <summary>Runs once for a new object, never for one loaded from the store.</summary>
        public virtual void AfterConstruction()
        {
        }

        /// <summary>Runs while the object is committed.</summary>
        protected virtual void OnSaving()
        {
        }

        internal void CallOnSaving()
        {
            OnSaving();
        }

        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
        }

        /// <summary>Sets the field and raises OnChanged only when the value changes.</summary>
        protected void SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue))
                return;
            T oldValue = propertyValueHolder;
            propertyValueHolder = newValue;
            ChangeCount++;
            RaiseChanged(propertyName, oldValue, newValue);
        }

        /// <summary>Tells the session and OnChanged of a member's change.</summary>
        internal void RaiseChanged(string propertyName, object oldValue, object newValue)
        {
            if (!IsLoading)
                Session?.OnPropertyChanged(this, propertyName, oldValue, newValue);
            OnChanged(propertyName, oldValue, newValue);
        }

        /// <summary>The objects whose [Association] reference of the same name points here.</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            if (collections == null)
                collections = new Dictionary<string, ISessionCollection>();
            if (!collections.TryGetValue(propertyName, out ISessionCollection collection))
            {
                string association = ClassMeta.Get(GetType()).AssociationOf(propertyName);
                collection = new XPCollection<T>(this, ClassMeta.Get(typeof(T)).ReferenceOf(association));
                collections[propertyName] = collection;
            }
            return (XPCollection<T>)collection;
        }

        internal ISessionCollection FindLoadedCollection(string association)
        {
            PropertyInfo property = ClassMeta.Get(GetType()).CollectionOf(association);
            return property != null && collections != null && collections.TryGetValue(property.Name, out ISessionCollection collection) ? collection : null;
        }

        /// <summary>Marks the object to be written at the next commit.</summary>
        public void Save()
        {
            Session?.Save(this);
        }
    }

    public class XPObject : PersistentBase
    {
        public XPObject()
        {
        }

        public XPObject(Session session) : base(session)
        {
        }

        /// <summary>The integer key, given on the first save.</summary>
        [Key]
        public int Oid => Key;
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AggregatedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class KeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NonPersistentAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute(string mapTo)
        {
            MapTo = mapTo;
        }

        public string MapTo { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class SizeAttribute : Attribute
    {
        public SizeAttribute(int size)
        {
            Size = size;
        }

        public int Size { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class CustomAttribute : Attribute
    {
        public CustomAttribute(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DisplayNameAttribute : Attribute
    {
        public DisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
