// Stand-in for the DevExpress.ExpressApp type metadata: XafTypesInfo, ITypesInfo, ITypeInfo and the DC attributes.
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp
{
    public static class XafTypesInfo
    {
        public static ITypesInfo Instance => throw new NotImplementedException();
    }
}

namespace DevExpress.ExpressApp.DC
{
    public interface ITypesInfo
    {
        IEnumerable<ITypeInfo> PersistentTypes { get; }

        ITypeInfo FindTypeInfo(string typeName);
    }

    public interface ITypeInfo
    {
        string Name { get; }

        Type Type { get; }

        bool IsPersistent { get; }

        T FindAttribute<T>() where T : Attribute;
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class DomainComponentAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class XafDefaultPropertyAttribute : Attribute
    {
        public XafDefaultPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class XafDisplayNameAttribute : Attribute
    {
        public XafDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
