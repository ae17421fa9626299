using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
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

    internal static class TestExtensions
    {
        public static T New<T>(this IObjectSpace os, Action<T> init)
        {
            T obj = os.CreateObject<T>();
            init(obj);
            return obj;
        }

        /// <summary>Picks the item of the frame's single-choice action, as a user picks it from the action's menu.</summary>
        public static void Run(this Frame frame, string actionId, string itemId)
        {
            frame.Actions.OfType<SingleChoiceAction>().Single(a => a.Id == actionId).DoExecute(itemId);
        }
    }
}
