// Stand-in for DevExpress.Xpo.Metadata: class and member descriptions of persistent classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;

namespace DevExpress.Xpo.Metadata
{
    public class XPDictionary
    {
        /// <summary>The class is found by its full name (className) among the loaded assemblies; null if none.</summary>
        public XPClassInfo GetClassInfo(string assemblyName, string className)
        {
            // assemblyName is ignored and every loaded assembly is searched, while DevExpress
            // looks the class up in the named assembly.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className, false);
                if (type != null && typeof(PersistentBase).IsAssignableFrom(type))
                    return new XPClassInfo(type);
            }
            return null;
        }
    }

    public class XPClassInfo
    {
        /// <summary>
        /// A new XPClassInfo is made on each lookup, so two for one class are distinct objects,
        /// unlike the single instance a DevExpress dictionary keeps per class.
        /// </summary>
        internal XPClassInfo(Type classType)
        {
            ClassType = classType;
        }

        public Type ClassType { get; }

        public string FullName => ClassType.FullName;

        /// <summary>The persistent members and association collections declared on this class itself.</summary>
        public IEnumerable<XPMemberInfo> OwnMembers
        {
            get
            {
                ClassMeta meta = ClassMeta.Get(ClassType);
                return ClassType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => meta.Members.Any(m => m.Name == p.Name) || (ClassMeta.IsCollection(p.PropertyType) && meta.AssociationOf(p.Name) != null))
                    .Select(p => new XPMemberInfo(p)).ToList();
            }
        }
    }

    public class XPMemberInfo
    {
        private readonly PropertyInfo property;

        internal XPMemberInfo(PropertyInfo property)
        {
            this.property = property;
        }

        public string Name => property.Name;

        public bool IsPublic => property.GetGetMethod() != null;

        public bool IsCollection => ClassMeta.IsCollection(property.PropertyType);

        /// <summary>The class a reference member points to; null for other members.</summary>
        public XPClassInfo ReferenceType => typeof(PersistentBase).IsAssignableFrom(property.PropertyType) ? new XPClassInfo(property.PropertyType) : null;

        public XPClassInfo CollectionElementType => IsCollection ? new XPClassInfo(property.PropertyType.GetGenericArguments()[0]) : null;
    }

    /// <summary>
    /// What the store needs to know of a persistent class. Persistent members are the public read/write
    /// properties that are not [NonPersistent], not [NotMapped] and not collections (public fields are not stored).
    /// </summary>
    internal sealed class ClassMeta
    {
        private static readonly Dictionary<Type, ClassMeta> cache = new Dictionary<Type, ClassMeta>();
        private readonly Dictionary<string, string> associationByProperty = new Dictionary<string, string>();
        private readonly Dictionary<string, PropertyInfo> referenceByAssociation = new Dictionary<string, PropertyInfo>();
        private readonly Dictionary<string, PropertyInfo> collectionByAssociation = new Dictionary<string, PropertyInfo>();

        private ClassMeta(Type type)
        {
            var members = new List<PropertyInfo>();
            var aggregated = new List<PropertyInfo>();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0 || associationByProperty.ContainsKey(property.Name) || members.Any(m => m.Name == property.Name))
                    continue;
                bool collection = IsCollection(property.PropertyType);
                var association = (AssociationAttribute)Attribute.GetCustomAttribute(property, typeof(AssociationAttribute));
                if (association != null)
                {
                    associationByProperty[property.Name] = association.Name;
                    if (collection)
                        collectionByAssociation[association.Name] = property;
                    else
                        referenceByAssociation[association.Name] = property;
                }
                if (collection && Attribute.IsDefined(property, typeof(AggregatedAttribute)))
                    aggregated.Add(property);
                if (!collection && property.CanRead && property.GetSetMethod() != null
                    && !Attribute.IsDefined(property, typeof(NonPersistentAttribute))
                    && !property.GetCustomAttributes(true).Any(a => a.GetType().Name == "NotMappedAttribute"))
                    members.Add(property);
            }
            Members = members.ToArray();
            AggregatedCollections = aggregated.ToArray();
        }

        public PropertyInfo[] Members { get; }

        public PropertyInfo[] AggregatedCollections { get; }

        public static ClassMeta Get(Type type)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(type, out ClassMeta meta))
                    cache[type] = meta = new ClassMeta(type);
                return meta;
            }
        }

        public static bool IsCollection(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(XPCollection<>);
        }

        public string AssociationOf(string propertyName)
        {
            return associationByProperty.TryGetValue(propertyName, out string name) ? name : null;
        }

        public PropertyInfo ReferenceOf(string association)
        {
            if (association != null && referenceByAssociation.TryGetValue(association, out PropertyInfo property))
                return property;
            throw new InvalidOperationException("No reference member with [Association(\"" + association + "\")] is found.");
        }

        public PropertyInfo CollectionOf(string association)
        {
            return collectionByAssociation.TryGetValue(association, out PropertyInfo property) ? property : null;
        }
    }
}
