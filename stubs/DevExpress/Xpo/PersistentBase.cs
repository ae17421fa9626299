// Stand-in for the DevExpress.Xpo persistent classes: the common base, XPObject, and the XPO mapping attributes.
using System;

namespace DevExpress.Xpo
{
    /// <summary>Common base of XPObject and BaseObject: life cycle, change notification, associations.</summary>
    public abstract class PersistentBase
    {
        protected PersistentBase()
        {
        }

        protected PersistentBase(Session session)
        {
            Session = session;
        }

        public Session Session { get; }

        public bool IsLoading => throw new NotImplementedException();

        public bool IsSaving => throw new NotImplementedException();

        public bool IsDeleted => throw new NotImplementedException();

        /// <summary>Runs once for a new object, never for one loaded from the store.</summary>
        public virtual void AfterConstruction()
        {
        }

        /// <summary>Runs while the object is committed.</summary>
        protected virtual void OnSaving()
        {
        }

        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            throw new NotImplementedException();
        }

        protected void SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            throw new NotImplementedException();
        }

        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            throw new NotImplementedException();
        }

        public void Save()
        {
            throw new NotImplementedException();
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
        public int Oid => throw new NotImplementedException();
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
    }
}
