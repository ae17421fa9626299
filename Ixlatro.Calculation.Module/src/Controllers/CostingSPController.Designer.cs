namespace Ixlatro.Calculation.Module.Controllers
{
    partial class CostingSPController
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CostingSPAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // CostingSPAction
            // 
            this.CostingSPAction.Caption = "Costing SPAction";
            this.CostingSPAction.ConfirmationMessage = null;
            this.CostingSPAction.Id = "CostingSPAction";
            this.CostingSPAction.TargetObjectType = typeof(Ixlatro.Calculation.Module.BusinessObjects.CostingSP);
            this.CostingSPAction.ToolTip = null;
            this.CostingSPAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CostingSPAction_Execute);
            // 
            // CostingSPController
            // 
            this.Actions.Add(this.CostingSPAction);
        }
    }
}
