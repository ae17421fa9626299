// Stand-in for the DevExpress.ExpressApp type metadata: XafTypesInfo, ITypesInfo, ITypeInfo and the DC attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public static class XafTypesInfo
    {
        /// <summary>The types the application's modules export; filled by XafApplication.Setup.</summary>
        public static ITypesInfo Instance { get; } = new TypesInfo();
    }
}

namespace DevExpress.ExpressApp.DC
{
    public interface ITypesInfo
    {
        /// <summary>The registered business classes stored through XPO.</summary>
        IEnumerable<ITypeInfo> PersistentTypes { get; }

        /// <summary>Every registered business class, in the order the modules gave them.</summary>
        IEnumerable<ITypeInfo> RegisteredTypes { get; }

        ITypeInfo FindTypeInfo(string typeName);

        ITypeInfo FindTypeInfo(Type type);

        void RegisterEntity(Type type);
    }

    public interface ITypeInfo
    {
        string Name { get; }

        string FullName { get; }

        Type Type { get; }

        bool IsPersistent { get; }

        /// <summary>The class caption: [XafDisplayName], else the class name.</summary>
        string Caption { get; }

        T FindAttribute<T>() where T : Attribute;

        /// <summary>The property marked [Key], as XPObject's Oid is; null when there is none.</summary>
        IMemberInfo KeyMember { get; }
    }

    public interface IMemberInfo
    {
        string Name { get; }
    }

    internal class TypesInfo : ITypesInfo
    {
        private readonly List<ITypeInfo> registered = new List<ITypeInfo>();
        private readonly Dictionary<Type, TypeInfo> infos = new Dictionary<Type, TypeInfo>();

        public IEnumerable<ITypeInfo> PersistentTypes
        {
            get { lock (infos) return registered.Where(t => t.IsPersistent).ToList(); }
        }

        public IEnumerable<ITypeInfo> RegisteredTypes
        {
            get { lock (infos) return registered.ToList(); }
        }

        public ITypeInfo FindTypeInfo(string typeName)
        {
            lock (infos)
                return registered.FirstOrDefault(t => t.FullName == typeName) ?? infos.Values.FirstOrDefault(t => t.FullName == typeName);
        }

        public ITypeInfo FindTypeInfo(Type type)
        {
            if (type == null)
                return null;
            lock (infos)
            {
                if (!infos.TryGetValue(type, out TypeInfo info))
                    infos[type] = info = new TypeInfo(type);
                return info;
            }
        }

        public void RegisterEntity(Type type)
        {
            ITypeInfo info = FindTypeInfo(type);
            lock (infos)
                if (!registered.Contains(info))
                    registered.Add(info);
        }
    }

    internal class TypeInfo : ITypeInfo
    {
        public TypeInfo(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        public string Name => Type.Name;

        public string FullName => Type.FullName;

        /// <summary>
        /// A class marked [NonPersistent] that derives from PersistentBase still counts as
        /// persistent in this stub, because only the base class is checked; in XAF, IsPersistent
        /// follows XPO's class metadata and is false for such a class.
        /// </summary>
        public bool IsPersistent => typeof(PersistentBase).IsAssignableFrom(Type);

        public string Caption => FindAttribute<XafDisplayNameAttribute>()?.DisplayName ?? Type.Name;

        public T FindAttribute<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(Type, typeof(T), true);
        }

        public IMemberInfo KeyMember
        {
            get
            {
                PropertyInfo key = Type.GetProperties().FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute), true));
                return key == null ? null : new KeyMemberInfo { Name = key.Name };
            }
        }

        private sealed class KeyMemberInfo : IMemberInfo
        {
            public string Name { get; set; }
        }
    }

    /// <summary>Reads members and captions of business objects by reflection, as views and rules need them.</summary>
    public static class MemberHelper
    {
        /// <summary>The public properties shown in views, in declaration order (base class members last).</summary>
        public static IEnumerable<PropertyInfo> GetVisibleProperties(Type type, bool inDetailView)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || property.DeclaringType.Namespace == typeof(PersistentBase).Namespace)
                    continue;
                var browsable = (System.ComponentModel.BrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(System.ComponentModel.BrowsableAttribute));
                if (browsable != null && !browsable.Browsable)
                    continue;
                if (inDetailView ? ((VisibleInDetailViewAttribute)Attribute.GetCustomAttribute(property, typeof(VisibleInDetailViewAttribute)))?.Value == false
                                 : ((VisibleInListViewAttribute)Attribute.GetCustomAttribute(property, typeof(VisibleInListViewAttribute)))?.Value == false)
                    continue;
                yield return property;
            }
        }

        public static string GetCaption(MemberInfo member)
        {
            return ((XafDisplayNameAttribute)Attribute.GetCustomAttribute(member, typeof(XafDisplayNameAttribute)))?.DisplayName ?? member.Name;
        }

        /// <summary>The value at a dotted path such as "KatMCUsl.Name"; null when a step is null.</summary>
        public static object GetValue(object obj, string path)
        {
            return CriteriaEvaluator.GetPathValue(obj, path);
        }

        /// <summary>The object's caption: [ObjectCaptionFormat] ("{0:NoDoc} от {0:dDoc}"), else [XafDefaultProperty], else ToString; a referenced object by its own caption.</summary>
        public static string GetObjectCaption(object obj)
        {
            if (obj == null)
                return "";
            Type type = obj.GetType();
            var format = (ObjectCaptionFormatAttribute)Attribute.GetCustomAttribute(type, typeof(ObjectCaptionFormatAttribute), true);
            if (format != null)
                return Format(format.Format, obj);
            var defaultProperty = (XafDefaultPropertyAttribute)Attribute.GetCustomAttribute(type, typeof(XafDefaultPropertyAttribute), true);
            if (defaultProperty != null)
                return GetValueCaption(GetValue(obj, defaultProperty.Name));
            return obj.ToString();
        }

        /// <summary>An object caption format such as "{0:NoDoc} от {0:dDoc}" filled from the object.</summary>
        public static string Format(string format, object obj)
        {
            return Regex.Replace(format, @"\{0:([^}]+)\}", m => GetValueCaption(GetValue(obj, m.Groups[1].Value)));
        }

        private static string GetValueCaption(object value)
        {
            return value is PersistentBase ? GetObjectCaption(value) : Convert.ToString(value);
        }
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
