// Stand-in for DevExpress.Xpo sessions and units of work over one shared data layer.
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>The store that sessions share; a new unit of work over it sees only committed data.</summary>
    public interface IDataLayer
    {
    }

    public class Session : IDisposable
    {
        protected Session(IDataLayer dataLayer)
        {
            DataLayer = dataLayer;
        }

        public IDataLayer DataLayer { get; }

        public XPDictionary Dictionary => throw new NotImplementedException();

        public T FindObject<T>(CriteriaOperator criteria)
        {
            throw new NotImplementedException();
        }

        public object FindObject(Type classType, CriteriaOperator criteria)
        {
            throw new NotImplementedException();
        }

        public void CommitTransaction()
        {
            throw new NotImplementedException();
        }

        public bool IsObjectToDelete(object theObject)
        {
            throw new NotImplementedException();
        }

        public bool IsObjectMarkedDeleted(object theObject)
        {
            throw new NotImplementedException();
        }

        public virtual void Dispose()
        {
            throw new NotImplementedException();
        }
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork(IDataLayer dataLayer) : base(dataLayer)
        {
        }

        public void CommitChanges()
        {
            throw new NotImplementedException();
        }
    }

    public class NestedUnitOfWork : UnitOfWork
    {
        public NestedUnitOfWork(Session parent) : base(parent.DataLayer)
        {
        }
    }
}
