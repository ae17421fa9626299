// Stand-in for DevExpress.ExpressApp object spaces: IObjectSpace, IObjectSpaceLink, the providers and the non-persistent object space.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public interface IObjectSpace
    {
        bool IsModified { get; }

        T CreateObject<T>();

        T FindObject<T>(CriteriaOperator criteria);

        IList<T> GetObjects<T>();

        IList<T> GetObjects<T>(CriteriaOperator criteria);

        /// <summary>Deletes one object or every object of a collection.</summary>
        void Delete(object obj);

        void CommitChanges();

        void Refresh();
    }

    /// <summary>A non-persistent object that is told the object space it was created in.</summary>
    public interface IObjectSpaceLink
    {
        IObjectSpace ObjectSpace { get; set; }
    }

    /// <summary>Makes object spaces for the types it handles; XafApplication.CreateObjectSpace(type) asks each in turn.</summary>
    public interface IObjectSpaceProvider
    {
        bool Handles(Type objectType);

        IObjectSpace CreateObjectSpace();
    }

    /// <summary>Object spaces for the classes that XPO does not store ([DomainComponent] classes and other plain classes).</summary>
    public class NonPersistentObjectSpaceProvider : IObjectSpaceProvider
    {
        public bool Handles(Type objectType)
        {
            return !typeof(PersistentBase).IsAssignableFrom(objectType);
        }

        public IObjectSpace CreateObjectSpace()
        {
            return new NonPersistentObjectSpace();
        }
    }

    /// <summary>
    /// Holds the non-persistent objects created in it, for as long as it lives; committing only clears IsModified.
    /// Persistent objects (a lookup's items) it reads through the first of its additional object spaces.
    /// </summary>
    public class NonPersistentObjectSpace : IObjectSpace
    {
        private readonly List<object> objects = new List<object>();

        public bool IsModified { get; private set; }

        /// <summary>The object spaces that the application gives it for the persistent classes.</summary>
        public IList<IObjectSpace> AdditionalObjectSpaces { get; } = new List<IObjectSpace>();

        public T CreateObject<T>()
        {
            T obj = Activator.CreateInstance<T>();
            if (obj is IObjectSpaceLink link)
                link.ObjectSpace = this;
            objects.Add(obj);
            IsModified = true;
            return obj;
        }

        public T FindObject<T>(CriteriaOperator criteria)
        {
            return GetObjects<T>(criteria).FirstOrDefault();
        }

        public IList<T> GetObjects<T>()
        {
            return GetObjects<T>(null);
        }

        public IList<T> GetObjects<T>(CriteriaOperator criteria)
        {
            IObjectSpace additional = typeof(PersistentBase).IsAssignableFrom(typeof(T)) ? AdditionalObjectSpaces.FirstOrDefault() : null;
            return additional != null ? additional.GetObjects<T>(criteria) : objects.OfType<T>().Where(o => ObjectSpaceHelper.Fit(criteria, o)).ToList();
        }

        public void Delete(object obj)
        {
            foreach (object item in ObjectSpaceHelper.ObjectsToDelete(obj))
                objects.Remove(item);
            IsModified = true;
        }

        public void CommitChanges()
        {
            IsModified = false;
        }

        public void Refresh()
        {
        }
    }

    /// <summary>Non-generic access to an object space, for views and rules that know the type only at run time.</summary>
    public static class ObjectSpaceHelper
    {
        public static IList GetObjects(IObjectSpace objectSpace, Type objectType)
        {
            return (IList)Call(typeof(IObjectSpace).GetMethod("GetObjects", Type.EmptyTypes).MakeGenericMethod(objectType), objectSpace);
        }

        public static object CreateObject(IObjectSpace objectSpace, Type objectType)
        {
            return Call(typeof(IObjectSpace).GetMethod("CreateObject").MakeGenericMethod(objectType), objectSpace);
        }

        private static object Call(MethodInfo method, object target)
        {
            try
            {
                return method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>What Delete(obj) deletes: the object, or every object of a collection.</summary>
        public static List<object> ObjectsToDelete(object obj)
        {
            return obj is IEnumerable list && !(obj is string) ? list.Cast<object>().ToList() : new List<object> { obj };
        }

        /// <summary>Whether the object meets the criteria; a null criteria is met by every object.</summary>
        public static bool Fit(CriteriaOperator criteria, object obj)
        {
            return ReferenceEquals(criteria, null) || criteria.Fit(obj);
        }
    }
}
