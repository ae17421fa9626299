/*
 * Declares a controller shaped like the Order report controller, but for OrderSP objects shown in
 * nested list views. It offers the same "Reports" action with one "reportD4O1" item. The
 * constructor calls InitializeComponent to create and register the action, then sets its caption,
 * image and targeting. The Execute handler has an empty body, so choosing the item has no effect.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace Ixlatro.Calculation.Module.Reports {
    public class OrderSPReportsController : ViewController {
        private System.ComponentModel.IContainer components;
        private SingleChoiceAction OrderSPReportAction;

        public OrderSPReportsController() {
            InitializeComponent();
            OrderSPReportAction.Caption = "Отчёты";
            OrderSPReportAction.ImageName = "Print";
            OrderSPReportAction.ImageMode = ImageMode.UseActionImage;
            OrderSPReportAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            OrderSPReportAction.TargetObjectType = typeof(BusinessObjects.OrderSP);
            // Nested limits the action to lists shown inside another view, not to root windows.
            OrderSPReportAction.TargetViewNesting = Nesting.Nested;
            OrderSPReportAction.TargetViewType = ViewType.ListView;
            ChoiceActionItem itemD4O1 = new ChoiceActionItem("reportD4O1", "Уведомление об открытии ШПЗ [D4.O1]", null);
            itemD4O1.ImageName = "Print";
            OrderSPReportAction.Items.Add(itemD4O1);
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

        private void OrderSPReportAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            
        }

        /// <summary>
        /// The action is owned by components, so this releases it too.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creating the action with this.components makes Dispose release it, and Actions.Add is
        /// what makes the controller show it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.OrderSPReportAction = new SingleChoiceAction(this.components);
            this.OrderSPReportAction.Caption = "Order SPReport Action";
            this.OrderSPReportAction.ConfirmationMessage = null;
            this.OrderSPReportAction.Id = "OrderSPReportAction";
            this.OrderSPReportAction.ToolTip = null;
            this.OrderSPReportAction.Execute += new SingleChoiceActionExecuteEventHandler(this.OrderSPReportAction_Execute);
            this.Actions.Add(this.OrderSPReportAction);
        }
    }
}
