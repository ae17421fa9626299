// Stand-in for DevExpress.Xpo collections and queries: XPCollection<T>, XPQuery<T>, sorting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    /// <summary>
    /// The stub's enum has only InTransaction, unlike XPO, which also defines BeforeTransaction.
    /// </summary>
    public enum PersistentCriteriaEvaluationBehavior
    {
        InTransaction
    }

    /// <summary>
    /// A bindable list of the persistent objects of one session that meet a criteria, loaded when made and
    /// ordered by Sorting. An association collection (GetCollection) holds the objects whose reference points
    /// at its owner; Add and Remove set and clear that reference.
    /// </summary>
    public class XPCollection<T> : BindingList<T>, ISessionCollection
    {
        private readonly Session session;
        private readonly CriteriaOperator criteria;
        private readonly bool inTransaction;
        private readonly PersistentBase owner;
        private readonly PropertyInfo ownerReference;
        private SortingCollection sorting;
        private bool internalChange;

        /// <summary>Every stored object of the class.</summary>
        public XPCollection(Session session) : this(session, null, false, null, null)
        {
        }

        /// <summary>InTransaction: the stored objects and the session's new ones that meet the criteria.</summary>
        public XPCollection(PersistentCriteriaEvaluationBehavior criteriaEvaluationBehavior, Session session, CriteriaOperator criteria)
            : this(session, criteria, true, null, null)
        {
        }

        internal XPCollection(PersistentBase owner, PropertyInfo ownerReference) : this(owner.Session, null, true, owner, ownerReference)
        {
        }

        private XPCollection(Session session, CriteriaOperator criteria, bool inTransaction, PersistentBase owner, PropertyInfo ownerReference)
        {
            this.session = session;
            this.criteria = criteria;
            this.inTransaction = inTransaction;
            this.owner = owner;
            this.ownerReference = ownerReference;
            // The collection registers with the session and loads its items in the constructor.
            // XPO's XPCollection loads its data on first access instead.
            if (session != null)
            {
                session.RegisterCollection(this);
                ((ISessionCollection)this).Reload();
            }
        }

        public SortingCollection Sorting
        {
            get => sorting;
            set
            {
                sorting = value;
                Fill(this.ToList());
            }
        }

        void ISessionCollection.Reload()
        {
            List<PersistentBase> objects = owner != null
                ? session.QueryAssociation(typeof(T), ownerReference, owner)
                : session.Query(typeof(T), criteria, inTransaction);
            Fill(objects.Cast<T>().ToList());
        }

        private void Fill(List<T> items)
        {
            if (sorting != null && sorting.Count > 0)
                items = items.OrderBy(i => (object)i, Comparer<object>.Create(CompareBySorting)).ToList();
            internalChange = true;
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                foreach (T item in items)
                    base.InsertItem(Count, item);
            }
            finally
            {
                RaiseListChangedEvents = raise;
                internalChange = false;
            }
            ResetBindings();
        }

        private int CompareBySorting(object x, object y)
        {
            foreach (SortProperty property in sorting)
            {
                object a = CriteriaEvaluator.GetPathValue(x, property.PropertyName);
                object b = CriteriaEvaluator.GetPathValue(y, property.PropertyName);
                int result = a == null ? (b == null ? 0 : -1) : b == null ? 1 : CriteriaEvaluator.Compare(a, b) ?? 0;
                if (result != 0)
                    return property.Direction == SortingDirection.Descending ? -result : result;
            }
            return 0;
        }

        protected override void InsertItem(int index, T item)
        {
            if (owner != null && !internalChange)
            {
                if (!ReferenceEquals(ownerReference.GetValue(item, null), owner))
                    ownerReference.SetValue(item, owner, null);
                ((ISessionCollection)this).AddLinked(item as PersistentBase);
                return;
            }
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (owner != null && !internalChange)
            {
                T item = this[index];
                if (ReferenceEquals(ownerReference.GetValue(item, null), owner))
                    ownerReference.SetValue(item, null, null);
                ((ISessionCollection)this).Forget(item as PersistentBase);
                return;
            }
            base.RemoveItem(index);
        }

        void ISessionCollection.Forget(PersistentBase obj)
        {
            int index = obj is T item ? IndexOf(item) : -1;
            if (index < 0)
                return;
            internalChange = true;
            try
            {
                base.RemoveItem(index);
            }
            finally
            {
                internalChange = false;
            }
        }

        void ISessionCollection.AddLinked(PersistentBase obj)
        {
            if (!(obj is T item) || Contains(item))
                return;
            internalChange = true;
            try
            {
                base.InsertItem(Count, item);
            }
            finally
            {
                internalChange = false;
            }
        }
    }

    /// <summary>The stored objects of one class in a session, for LINQ to objects.</summary>
    public class XPQuery<T> : IEnumerable<T>
    {
        private readonly Session session;

        public XPQuery(Session session)
        {
            this.session = session;
        }

        /// <summary>
        /// XPO's XPQuery&lt;T&gt; is IQueryable and turns LINQ into a store query. This one is only
        /// IEnumerable: each enumeration asks the session again for every stored object of the
        /// class, so LINQ operators run in memory.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return session.Query(typeof(T), null, false).Cast<T>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SortProperty
    {
        public SortProperty(string propertyName, SortingDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; }
        public SortingDirection Direction { get; }
    }

    public class SortingCollection : Collection<SortProperty>
    {
        public SortingCollection(params SortProperty[] sortProperties)
        {
            foreach (SortProperty property in sortProperties)
                Add(property);
        }
    }
}

namespace DevExpress.Xpo.DB
{
    public enum SortingDirection
    {
        Ascending,
        Descending
    }
}
