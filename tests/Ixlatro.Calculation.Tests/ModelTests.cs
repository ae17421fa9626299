/*
 * Builds the application model from the model assembly's node classes, using the same application
 * class that Program creates. The model is then checked through a real nested list view and
 * through the layout nodes of the Costing detail view. xUnit makes a new instance of the class for
 * each test, so every test gets its own application that has been set up from scratch.
 */
using System.Linq;
using DevExpress.Data;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Win;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>The application model the model assembly's node classes make, as the application class Program creates builds it.</summary>
    public class ModelTests
    {
        /// <summary>
        /// There is one application per test instance. The constructor sets it up before any view
        /// is created.
        /// </summary>
        private readonly IxlatroCalculationWindowsFormsApplication app = new IxlatroCalculationWindowsFormsApplication();

        public ModelTests()
        {
            app.Setup();
        }

        [Fact]
        public void ArticleLinesOfACostingAreSortedBySpCode()
        {
            // The lines are added out of order (0300, 0100, 0200) and committed. The nested list
            // must then sort them, not keep the order they were added in.
            IObjectSpace os = app.CreateObjectSpace(typeof(Costing));
            var costing = os.CreateObject<Costing>();
            costing.NoDoc = "0001";
            foreach (string code in new[] { "0300", "0100", "0200" })
                costing.CostingSPCollection.Add(new CostingSP(costing.Session) { SpCode = code, SpName = code });
            os.CommitChanges();
            DetailView view = app.CreateDetailView(os, costing);
            app.CreateWindow(false, null, view);

            // The nested list is reached through the detail view's property editor. This makes the
            // test check the model of the view that is actually shown.
            ListView lines = ((ListPropertyEditor)view.FindItem("CostingSPCollection")).ListView;
            Assert.Equal("Costing_CostingSPCollection_ListView", lines.Model.Id);
            // SpCode is the only column with a sort index. Any other sorted column would change
            // the order of the lines.
            Assert.Equal(new[] { "SpCode" }, lines.Model.Columns.Where(c => c.SortIndex >= 0).Select(c => c.PropertyName));
            Assert.Equal(ColumnSortOrder.Ascending, lines.Model.Columns.Single(c => c.PropertyName == "SpCode").SortOrder);
            Assert.Equal(new[] { "0100", "0200", "0300" }, lines.SortedList.Cast<CostingSP>().Select(l => l.SpCode));
        }

        [Fact]
        public void LayoutGroupCaptionIsItsId()
        {
            var detailView = (ModelNode)app.Model.Views.Single(v => v.Id == "Costing_DetailView");
            // The group is looked up by its path of node ids: Layout, Main, SimpleEditors,
            // Costing.
            var group = (ModelLayoutGroup)detailView["Layout"].FindNode("Main").FindNode("SimpleEditors").FindNode("Costing");

            Assert.Equal("Калькуляция", ((IModelDetailView)detailView).Caption);
            // The group's caption is its id, "Costing". It does not take the view caption,
            // "Калькуляция", that is checked just above.
            Assert.Equal("Costing", group.Caption);
        }
    }
}
