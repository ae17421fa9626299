using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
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

        /// <summary>Opens a row of a detail view's nested list in its own window, as a double-click does.</summary>
        public static Window OpenRow(this XafApplication app, View master, string collection, object row)
        {
            NestedFrame rows = ((ListPropertyEditor)((DetailView)master).FindItem(collection)).Frame;
            rows.View.CurrentObject = row;
            rows.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
            return app.ShowViewStrategy.Windows.Last();
        }
    }
}
