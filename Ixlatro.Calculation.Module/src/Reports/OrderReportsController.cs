/*
 * Adds a printable report to the detail screen of an Order through a DevExpress XAF controller.
 * The constructor first calls InitializeComponent, which creates the "Reports" single-choice
 * action, wires its Execute handler and registers it. The constructor then sets the caption and
 * image, limits the action to root detail views of Order, and adds one report item. Choosing that
 * item builds the XtraReportCostingD4O1 report for the current order and opens a modal print
 * preview.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.Reports;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace Ixlatro.Calculation.Module.Reports {
    public class OrderReportsController : ObjectViewController {
        private System.ComponentModel.IContainer components;
        private SingleChoiceAction OrderReportAction;

        /// <summary>
        /// InitializeComponent must run first because it creates OrderReportAction; the settings
        /// below would otherwise hit a null field, and the caption set here replaces the one
        /// assigned there.
        /// </summary>
        public OrderReportsController() {
            InitializeComponent();
            OrderReportAction.Caption = "Отчёты";
            OrderReportAction.ImageName = "Print";
            OrderReportAction.ImageMode = ImageMode.UseActionImage;
            OrderReportAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            OrderReportAction.TargetObjectType = typeof(BusinessObjects.Order);
            OrderReportAction.TargetViewNesting = Nesting.Root;
            OrderReportAction.TargetViewType = ViewType.DetailView;
            // The id "reportD4O1" is what OrderReportAction_Execute compares against, so changing
            // it here alone leaves the item doing nothing.
            ChoiceActionItem itemD4O1 = new ChoiceActionItem("reportD4O1", "Уведомление об открытии ШПЗ [D4.O1]", null);
            itemD4O1.ImageName = "Print";
            OrderReportAction.Items.Add(itemD4O1);
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }

        /// <summary>
        /// Nothing happens when no object is current or when an item with a different id is chosen.
        /// </summary>
        private void OrderReportAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            if (View.CurrentObject != null) {
                if (e.SelectedChoiceActionItem.Id == "reportD4O1") {
                    Order order = View.CurrentObject as Order;
                    // Call report.
                    XtraReportCostingD4O1 report = new XtraReportCostingD4O1();
                    // The report selects its data through the xtraParamOrder parameter, so the
                    // order's Oid must be set before CreateDocument builds the pages.
                    report.Parameters["xtraParamOrder"].Value = order.Oid;
                    report.CreateDocument();
                    // Show Preview form.
                    ReportPrintTool tool = new ReportPrintTool(report);
                    // The parameter is already filled in, so the panel is hidden;
                    // ShowPreviewDialog blocks until the preview closes.
                    tool.AutoShowParametersPanel = false;
                    tool.ShowPreviewDialog();
                }
            }
        }

        /// <summary>
        /// Disposing the container also disposes the action created inside it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.OrderReportAction = new SingleChoiceAction(this.components);
            this.OrderReportAction.Caption = "Order Report Action";
            this.OrderReportAction.ConfirmationMessage = null;
            this.OrderReportAction.Id = "OrderReportAction";
            this.OrderReportAction.ToolTip = null;
            this.OrderReportAction.Execute += new SingleChoiceActionExecuteEventHandler(this.OrderReportAction_Execute);
            this.Actions.Add(this.OrderReportAction);
        }
    }
}
