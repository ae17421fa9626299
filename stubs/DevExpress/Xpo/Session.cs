// Stand-in for DevExpress.Xpo sessions and units of work over one shared data layer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>
    /// One identity map over the shared store, with the objects created, changed and deleted here until commit.
    /// Visibility: FindObject, XPQuery and XPCollection(session) see the stored (committed) objects only, as
    /// this session's instances with their current values, less the ones deleted here; a new object is seen
    /// after it is committed. InTransaction collections, association collections and GetObjects also see the
    /// session's new objects.
    /// </summary>
    public class Session : IDisposable
    {
        /// <summary>
        /// One static dictionary serves every session in this stub, while an XPO session takes its
        /// dictionary from its data layer.
        /// </summary>
        private static readonly XPDictionary dictionary = new XPDictionary();
        private readonly InMemoryDataStore store;
        private readonly Dictionary<int, PersistentBase> identityMap = new Dictionary<int, PersistentBase>();
        private readonly List<PersistentBase> newObjects = new List<PersistentBase>();
        private readonly List<PersistentBase> changedObjects = new List<PersistentBase>();
        private readonly List<PersistentBase> deletedObjects = new List<PersistentBase>();
        private readonly HashSet<PersistentBase> pendingObjects = new HashSet<PersistentBase>();
        private readonly List<WeakReference> collections = new List<WeakReference>();
        private int loading;

        /// <summary>
        /// This constructor is protected and casts the data layer to SimpleDataLayer, so a session
        /// can only be made through a derived class such as UnitOfWork, and any other IDataLayer
        /// throws InvalidCastException; XPO's Session has public constructors and accepts any
        /// IDataLayer.
        /// </summary>
        protected Session(IDataLayer dataLayer)
        {
            DataLayer = dataLayer;
            store = ((SimpleDataLayer)dataLayer).DataStore;
        }

        public IDataLayer DataLayer { get; }

        public XPDictionary Dictionary => dictionary;

        /// <summary>The object space over this session, if any.</summary>
        internal object ObjectSpace { get; set; }

        internal bool IsObjectsLoading => loading > 0;

        internal bool HasChanges => newObjects.Count > 0 || changedObjects.Count > 0 || deletedObjects.Count > 0;

        public T FindObject<T>(CriteriaOperator criteria)
        {
            return (T)FindObject(typeof(T), criteria);
        }

        /// <summary>InTransaction also finds this session's new objects, as GetObjects does.</summary>
        public T FindObject<T>(PersistentCriteriaEvaluationBehavior criteriaEvaluationBehavior, CriteriaOperator criteria)
        {
            return (T)(object)Select(typeof(T), criteria, criteriaEvaluationBehavior == PersistentCriteriaEvaluationBehavior.InTransaction).FirstOrDefault();
        }

        public object FindObject(Type classType, CriteriaOperator criteria)
        {
            return Select(classType, criteria, false).FirstOrDefault();
        }

        public void CommitTransaction()
        {
            Commit();
        }

        /// <summary>The objects the next commit writes: the new, changed and marked-to-delete objects of this session.</summary>
        public ICollection GetObjectsToSave()
        {
            return ObjectsToSave.ToList();
        }

        private IEnumerable<PersistentBase> ObjectsToSave => newObjects.Concat(changedObjects).Concat(deletedObjects);

        public bool IsObjectToDelete(object theObject)
        {
            return deletedObjects.Contains(theObject as PersistentBase);
        }

        public bool IsObjectMarkedDeleted(object theObject)
        {
            return theObject is PersistentBase obj && obj.IsDeleted;
        }

        /// <summary>Forgets the uncommitted changes; the objects keep the values they have.</summary>
        public virtual void Dispose()
        {
            ForgetChanges();
        }

        private void ForgetChanges()
        {
            newObjects.Clear();
            changedObjects.Clear();
            deletedObjects.Clear();
            pendingObjects.Clear();
        }

        internal List<PersistentBase> Query(Type type, CriteriaOperator criteria, bool inTransaction)
        {
            return Select(type, criteria, inTransaction).ToList();
        }

        private IEnumerable<PersistentBase> Select(Type type, CriteriaOperator criteria, bool inTransaction)
        {
            foreach (int key in store.KeysOf(type))
            {
                PersistentBase obj = GetObjectByKeyCore(key);
                if (obj != null && !obj.IsDeleted && (criteria == null || criteria.Fit(obj)))
                    yield return obj;
            }
            if (inTransaction)
                foreach (PersistentBase obj in newObjects.ToArray())
                    if (type.IsInstanceOfType(obj) && !obj.IsDeleted && (criteria == null || criteria.Fit(obj)))
                        yield return obj;
        }

        /// <summary>The objects whose reference member points at owner: stored ones and this session's new ones.</summary>
        internal List<PersistentBase> QueryAssociation(Type type, PropertyInfo reference, PersistentBase owner)
        {
            var result = new List<PersistentBase>();
            foreach (int key in store.KeysOf(type))
            {
                if (identityMap.TryGetValue(key, out PersistentBase obj))
                {
                    if (!obj.IsDeleted && ReferenceEquals(reference.GetValue(obj, null), owner))
                        result.Add(obj);
                }
                else if (owner.Key != 0 && store.Get(key) is StoredRecord record
                    && record.Values.TryGetValue(reference.Name, out object value) && value is StoredReference link && link.Key == owner.Key)
                {
                    result.Add(GetObjectByKeyCore(key));
                }
            }
            foreach (PersistentBase obj in newObjects.ToArray())
                if (type.IsInstanceOfType(obj) && !obj.IsDeleted && ReferenceEquals(reference.GetValue(obj, null), owner))
                    result.Add(obj);
            result.RemoveAll(o => o == null);
            return result;
        }

        internal PersistentBase GetObjectByKeyCore(int key)
        {
            if (identityMap.TryGetValue(key, out PersistentBase obj))
                return obj;
            StoredRecord record = store.Get(key);
            if (record == null)
                return null;
            loading++;
            try
            {
                obj = (PersistentBase)Activator.CreateInstance(record.Type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { this }, null);
            }
            finally
            {
                loading--;
            }
            obj.Key = key;
            identityMap[key] = obj;
            Fill(obj, record);
            return obj;
        }

        private void Fill(PersistentBase obj, StoredRecord record)
        {
            obj.IsLoadingFlag = true;
            try
            {
                foreach (PropertyInfo member in ClassMeta.Get(obj.GetType()).Members)
                    if (record.Values.TryGetValue(member.Name, out object value))
                        member.SetValue(obj, value is StoredReference link ? GetObjectByKeyCore(link.Key) : value, null);
            }
            finally
            {
                obj.IsLoadingFlag = false;
            }
        }

        internal void RegisterNew(PersistentBase obj)
        {
            newObjects.Add(obj);
            pendingObjects.Add(obj);
        }

        internal void RegisterCollection(object collection)
        {
            collections.RemoveAll(w => !w.IsAlive);
            collections.Add(new WeakReference(collection));
        }

        private IEnumerable<ISessionCollection> LiveCollections()
        {
            return collections.Select(w => w.Target).OfType<ISessionCollection>().ToList();
        }

        /// <summary>A new object gets its key on its first Save or at commit.</summary>
        private void EnsureKey(PersistentBase obj)
        {
            if (obj.Key == 0)
            {
                obj.Key = store.NextKey();
                identityMap[obj.Key] = obj;
            }
        }

        /// <summary>
        /// Save only gives a pending new object its key or marks a known object changed, and
        /// nothing reaches the store before Commit; a plain XPO Session outside an explicit
        /// transaction writes the object at once.
        /// </summary>
        internal void Save(PersistentBase obj)
        {
            if (obj.Key == 0 && pendingObjects.Contains(obj))
                EnsureKey(obj);
            else
                MarkChanged(obj);
        }

        private void MarkChanged(PersistentBase obj)
        {
            if (!obj.IsDeleted && !pendingObjects.Contains(obj)
                && identityMap.TryGetValue(obj.Key, out PersistentBase known) && ReferenceEquals(known, obj))
            {
                changedObjects.Add(obj);
                pendingObjects.Add(obj);
            }
        }

        /// <summary>Called when a property of an object of this session changes (not while loading).</summary>
        internal void OnPropertyChanged(PersistentBase obj, string propertyName, object oldValue, object newValue)
        {
            MarkChanged(obj);
            string association = ClassMeta.Get(obj.GetType()).AssociationOf(propertyName);
            if (association == null)
                return;
            if (oldValue is PersistentBase oldOwner && oldOwner.Session == this)
                oldOwner.FindLoadedCollection(association)?.Forget(obj);
            if (newValue is PersistentBase newOwner && newOwner.Session == this && !obj.IsDeleted)
                newOwner.FindLoadedCollection(association)?.AddLinked(obj);
        }

        /// <summary>Marks the object deleted, with the objects of its [Aggregated] collections.</summary>
        internal void Delete(PersistentBase obj)
        {
            if (obj.IsDeleted || obj.Session != this)
                return;
            obj.IsDeletedFlag = true;
            foreach (PropertyInfo aggregated in ClassMeta.Get(obj.GetType()).AggregatedCollections)
                foreach (PersistentBase child in ((IList)aggregated.GetValue(obj, null)).Cast<PersistentBase>().ToList())
                    Delete(child);
            foreach (ISessionCollection collection in LiveCollections())
                collection.Forget(obj);
            changedObjects.Remove(obj);
            if (!newObjects.Remove(obj))
                deletedObjects.Add(obj);
            else
                pendingObjects.Remove(obj);
        }

        /// <summary>
        /// Runs OnSaving (IsSaving set) on every new, changed and deleted object, including those that OnSaving
        /// itself changes, then writes them to the store at once. An exception leaves the store and the changes as they were.
        /// </summary>
        internal void Commit()
        {
            var saving = new List<PersistentBase>();
            var called = new HashSet<PersistentBase>();
            try
            {
                while (true)
                {
                    List<PersistentBase> pending = ObjectsToSave.Where(o => !called.Contains(o)).ToList();
                    if (pending.Count == 0)
                        break;
                    foreach (PersistentBase obj in pending)
                    {
                        obj.IsSavingFlag = true;
                        saving.Add(obj);
                        if (!obj.IsDeleted)
                            EnsureKey(obj);
                    }
                    foreach (PersistentBase obj in pending)
                    {
                        called.Add(obj);
                        obj.CallOnSaving();
                    }
                }
                foreach (PersistentBase obj in newObjects)
                    EnsureKey(obj);
                store.Apply(newObjects.Concat(changedObjects).Select(o => new KeyValuePair<int, StoredRecord>(o.Key, Snapshot(o))).ToList(),
                    deletedObjects.Select(o => o.Key).ToList());
            }
            finally
            {
                foreach (PersistentBase obj in saving)
                    obj.IsSavingFlag = false;
            }
            foreach (PersistentBase obj in deletedObjects)
                identityMap.Remove(obj.Key);
            ForgetChanges();
        }

        private static StoredRecord Snapshot(PersistentBase obj)
        {
            var values = new Dictionary<string, object>();
            foreach (PropertyInfo member in ClassMeta.Get(obj.GetType()).Members)
            {
                object value = member.GetValue(obj, null);
                if (value is PersistentBase reference)
                    value = reference.Key != 0 && !reference.IsDeleted ? new StoredReference(reference.Key) : null;
                values[member.Name] = value;
            }
            return new StoredRecord(obj.GetType(), values);
        }

        /// <summary>Drops the uncommitted changes and reloads every object and collection from the store.</summary>
        internal void DropChanges()
        {
            foreach (PersistentBase obj in newObjects)
                if (obj.Key != 0)
                    identityMap.Remove(obj.Key);
            foreach (PersistentBase obj in deletedObjects)
                obj.IsDeletedFlag = false;
            ForgetChanges();
            foreach (KeyValuePair<int, PersistentBase> pair in identityMap.ToList())
            {
                StoredRecord record = store.Get(pair.Key);
                if (record == null)
                {
                    identityMap.Remove(pair.Key);
                    pair.Value.IsDeletedFlag = true;
                }
                else
                {
                    Fill(pair.Value, record);
                }
            }
            foreach (ISessionCollection collection in LiveCollections())
                collection.Reload();
        }
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork(IDataLayer dataLayer) : base(dataLayer)
        {
        }

        public void CommitChanges()
        {
            Commit();
        }
    }

    /// <summary>Named by the code only in an "is" test; nothing creates one, so nesting is not implemented.</summary>
    public class NestedUnitOfWork : UnitOfWork
    {
        public NestedUnitOfWork(Session parent) : base(parent.DataLayer)
        {
            // XPO's NestedUnitOfWork collects changes and commits them into its parent session,
            // while this constructor throws before any of that is set up.
            throw new NotImplementedException();
        }
    }

    /// <summary>What a session needs from the collections it has handed out.</summary>
    internal interface ISessionCollection
    {
        void Reload();

        void Forget(PersistentBase obj);

        void AddLinked(PersistentBase obj);
    }
}
