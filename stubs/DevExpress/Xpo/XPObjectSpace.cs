// Stand-in for DevExpress.ExpressApp.Xpo.XPObjectSpace: the object space over one XPO unit of work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Xpo
{
    /// <summary>
    /// Objects of one unit of work. The host hooks Committing (cancelable, before the commit)
    /// and ObjectDeleting (cancelable, before Delete, with the objects).
    /// </summary>
    public class XPObjectSpace : IObjectSpace
    {
        public XPObjectSpace(UnitOfWork unitOfWork)
        {
            Session = unitOfWork;
            unitOfWork.ObjectSpace = this;
        }

        public event EventHandler<CancelEventArgs> Committing;

        public event EventHandler<ObjectsDeletingEventArgs> ObjectDeleting;

        public Session Session { get; }

        public bool IsModified => Session.HasChanges;

        /// <summary>The space of a persistent object's session, or the space an IObjectSpaceLink object was given.</summary>
        public static IObjectSpace FindObjectSpaceByObject(object obj)
        {
            if (obj is PersistentBase persistent)
                return persistent.Session?.ObjectSpace as IObjectSpace;
            return (obj as IObjectSpaceLink)?.ObjectSpace;
        }

        /// <summary>A persistent class is made new in the session; any other class is just constructed.</summary>
        public T CreateObject<T>()
        {
            if (typeof(PersistentBase).IsAssignableFrom(typeof(T)))
                return (T)Activator.CreateInstance(typeof(T), Session);
            T obj = Activator.CreateInstance<T>();
            if (obj is IObjectSpaceLink link)
                link.ObjectSpace = this;
            return obj;
        }

        /// <summary>The first stored object or new object of this space that meets the criteria (uncommitted changes count).</summary>
        public T FindObject<T>(CriteriaOperator criteria)
        {
            return Session.Query(typeof(T), criteria, true).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// An edit made in a view: sets the member of an object of this space. A member whose setter does not report
        /// the change (a plain property) is reported here, so the object is marked changed and its OnChanged runs.
        /// </summary>
        public void SetModified(object obj, PropertyInfo member, object value)
        {
            var persistent = obj as PersistentBase;
            object oldValue = member.GetValue(obj);
            int changes = persistent?.ChangeCount ?? 0;
            member.SetValue(obj, value);
            object newValue = member.GetValue(obj);
            if (persistent != null && persistent.Session == Session && persistent.ChangeCount == changes && !Equals(oldValue, newValue))
                persistent.RaiseChanged(member.Name, oldValue, newValue);
        }

        public IList<T> GetObjects<T>()
        {
            return GetObjects<T>(null);
        }

        /// <summary>The stored objects and this space's new ones that meet the criteria.</summary>
        public IList<T> GetObjects<T>(CriteriaOperator criteria)
        {
            return new XPCollection<T>(PersistentCriteriaEvaluationBehavior.InTransaction, Session, criteria);
        }

        /// <summary>Deletes one object or every object of a collection.</summary>
        public void Delete(object obj)
        {
            List<object> objects = ObjectSpaceHelper.ObjectsToDelete(obj);
            var args = new ObjectsDeletingEventArgs(objects);
            ObjectDeleting?.Invoke(this, args);
            if (args.Cancel)
                return;
            foreach (PersistentBase persistent in objects.OfType<PersistentBase>())
                Session.Delete(persistent);
        }

        public void CommitChanges()
        {
            var args = new CancelEventArgs();
            Committing?.Invoke(this, args);
            if (args.Cancel)
                return;
            Session.Commit();
        }

        /// <summary>Drops the uncommitted changes and reloads the committed state.</summary>
        public void Refresh()
        {
            Session.DropChanges();
        }
    }

    public class ObjectsDeletingEventArgs : CancelEventArgs
    {
        public ObjectsDeletingEventArgs(IList objects)
        {
            Objects = objects;
        }

        public IList Objects { get; }
    }
}
