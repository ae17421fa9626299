// Stand-in for DevExpress.ExpressApp.Xpo.XPObjectSpaceProvider: XPO object spaces over one data layer.
using System;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Xpo
{
    /// <summary>Each object space is a new unit of work over the data layer, so it sees what the others have committed.</summary>
    public class XPObjectSpaceProvider : IObjectSpaceProvider
    {
        public XPObjectSpaceProvider(IDataLayer dataLayer)
        {
            DataLayer = dataLayer;
        }

        public IDataLayer DataLayer { get; }

        public bool Handles(Type objectType)
        {
            return typeof(PersistentBase).IsAssignableFrom(objectType);
        }

        public IObjectSpace CreateObjectSpace()
        {
            return new XPObjectSpace(new UnitOfWork(DataLayer));
        }
    }
}
