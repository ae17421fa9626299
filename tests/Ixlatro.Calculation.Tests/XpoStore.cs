using System;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>One in-memory store, with object spaces over it as the program makes them.</summary>
    internal sealed class XpoStore
    {
        public readonly IDataLayer DataLayer = new SimpleDataLayer(new InMemoryDataStore());

        public XPObjectSpace NewSpace()
        {
            return new XPObjectSpace(new UnitOfWork(DataLayer));
        }
    }

    internal static class XpoTestExtensions
    {
        public static T New<T>(this XPObjectSpace os, Action<T> init)
        {
            T obj = os.CreateObject<T>();
            init(obj);
            return obj;
        }
    }
}
