// Stand-in for DevExpress.Xpo collections and queries: XPCollection<T>, XPQuery<T>, sorting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    public enum PersistentCriteriaEvaluationBehavior
    {
        InTransaction
    }

    /// <summary>A bindable list of the persistent objects of one session that meet a criteria.</summary>
    public class XPCollection<T> : BindingList<T>
    {
        public XPCollection(Session session)
        {
            throw new NotImplementedException();
        }

        public XPCollection(PersistentCriteriaEvaluationBehavior criteriaEvaluationBehavior, Session session, CriteriaOperator criteria)
        {
            throw new NotImplementedException();
        }

        public SortingCollection Sorting
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }
    }

    /// <summary>All persistent objects of one class in a session, for LINQ to objects.</summary>
    public class XPQuery<T> : IEnumerable<T>
    {
        private readonly Session session;

        public XPQuery(Session session)
        {
            this.session = session;
        }

        public IEnumerator<T> GetEnumerator()
        {
            throw new NotImplementedException();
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
