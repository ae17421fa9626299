// Stand-in for DevExpress.ExpressApp object spaces: IObjectSpace and IObjectSpaceLink.
using System.Collections.Generic;
using DevExpress.Data.Filtering;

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
}
