/*
 * Adds a "Reports" drop-down action to nested list views of CostingSP_Products and turns the
 * chosen item into a report call. The constructor configures the designer-created action and its
 * two items. The Execute handler matches the chosen item's Id and passes the current row's parent
 * Costing Oid, with the view's XPO session, to CostingReportsController.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Reports
{
    public partial class CostingSPProductsReportController : ViewController
    {
        public CostingSPProductsReportController()
        {
            this.InitializeComponent();

            CostingSPProductsReportsAction.Caption = "Отчёты";
            CostingSPProductsReportsAction.ImageName = "Print";
            CostingSPProductsReportsAction.ImageMode = ImageMode.UseActionImage;
            // ItemIsOperation makes each item run Execute when clicked instead of staying checked
            // as a selected mode.
            CostingSPProductsReportsAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            CostingSPProductsReportsAction.TargetObjectType = typeof(CostingSP_Products);
            // Nested means the action only appears for list views embedded in another view, such
            // as a collection inside a detail view.
            CostingSPProductsReportsAction.TargetViewNesting = Nesting.Nested;
            CostingSPProductsReportsAction.TargetViewType = ViewType.ListView;
            ChoiceActionItem reportD3O7Choice = new ChoiceActionItem("reportD3O6", "Расшифровка затрат на приобретение полуфабрикатов [D3.O6]");
            reportD3O7Choice.ImageName = "Print";
            ChoiceActionItem reportD3O8Choice = new ChoiceActionItem("reportD3O7", "Расшифровка затрат на приобретение комплектующих изделий [D3.O7]");
            reportD3O8Choice.ImageName = "Print";
            // Items show in the order they are added, so the D3.O7 item is listed above the D3.O6
            // item.
            this.CostingSPProductsReportsAction.Items.Add(reportD3O8Choice);
            this.CostingSPProductsReportsAction.Items.Add(reportD3O7Choice);

        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        private void CostingSPProductsReportsAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // With no focused row nothing happens, since the report needs that row's Costing.
            if (View.CurrentObject != null)
            {
                // The Execute handler matches on the Id strings given in the constructor, not on
                // the variable names.
                if (e.SelectedChoiceActionItem.Id == "reportD3O6")
                {
                    Calculation.Module.BusinessObjects.CostingSP_Products costingSProducts =
                        View.CurrentObject as Calculation.Module.BusinessObjects.CostingSP_Products;
                    // The cast to XPObjectSpace assumes the view's object space is XPO-based,
                    // which its Session requires.
                    CostingReportsController.ShowReportD3O6(((XPObjectSpace)ObjectSpace).Session, costingSProducts.Costing.Oid);
                }
                if (e.SelectedChoiceActionItem.Id == "reportD3O7")
                {
                    Calculation.Module.BusinessObjects.CostingSP_Products costingSProducts =
                        View.CurrentObject as Calculation.Module.BusinessObjects.CostingSP_Products;
                    CostingReportsController.ShowReportD3O7(((XPObjectSpace)ObjectSpace).Session, costingSProducts.Costing.Oid);
                }
            }
        }
    }
}
