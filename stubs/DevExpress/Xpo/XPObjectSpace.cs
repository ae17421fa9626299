// Stand-in for DevExpress.ExpressApp.Xpo.XPObjectSpace: the object space over an XPO session.
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Xpo
{
    public class XPObjectSpace : IObjectSpace
    {
        public Session Session => throw new NotImplementedException();

        public bool IsModified => throw new NotImplementedException();

        public static IObjectSpace FindObjectSpaceByObject(object obj)
        {
            throw new NotImplementedException();
        }

        public T CreateObject<T>()
        {
            throw new NotImplementedException();
        }

        public T FindObject<T>(CriteriaOperator criteria)
        {
            throw new NotImplementedException();
        }

        public IList<T> GetObjects<T>()
        {
            throw new NotImplementedException();
        }

        public IList<T> GetObjects<T>(CriteriaOperator criteria)
        {
            throw new NotImplementedException();
        }

        public void Delete(object obj)
        {
            throw new NotImplementedException();
        }

        public void CommitChanges()
        {
            throw new NotImplementedException();
        }

        public void Refresh()
        {
            throw new NotImplementedException();
        }
    }
}
