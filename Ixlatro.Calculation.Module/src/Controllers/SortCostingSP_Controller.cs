/*
 * Fixes the row order of one specific nested list view. When that view activates, the controller
 * rewrites its column model so that SpCode is the only sort column, ascending. Every other column
 * loses its sort.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.ExpressApp.SystemModule;
namespace Ixlatro.Calculation.Module.Controllers
{
    public class SortCostingSP_Controller : ViewController<ListView>
    {
        public SortCostingSP_Controller() : base()
        {
            // Only views with this exact id activate the controller.
            TargetViewId = "Costing_CostingSPCollection_ListView";
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            foreach (IModelColumn item in View.Model.Columns)
            {
                if (item.PropertyName == "SpCode")
                {
                    item.SortIndex = 0;
                    item.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                else
                {
                    // Index -1 with None removes a column from sorting, so SpCode stays the only
                    // sort key.
                    item.SortIndex = -1;
                    item.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                }
            }
        }
    }
}
