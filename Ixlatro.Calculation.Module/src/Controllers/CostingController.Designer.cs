using DevExpress.ExpressApp.Actions;
namespace Ixlatro.Calculation.Module.Controllers
{
    partial class CostingController
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CostingAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // CostingAction
            // 
            this.CostingAction.Caption = "Costing Action";
            this.CostingAction.ConfirmationMessage = null;
            this.CostingAction.Id = "CostingAction";
            this.CostingAction.TargetObjectType = typeof(Ixlatro.Calculation.Module.BusinessObjects.Costing);
            this.CostingAction.ToolTip = null;
            this.CostingAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CostingAction_Execute);
            // 
            // CostingController
            // 
            this.Actions.Add(this.CostingAction);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SingleChoiceAction CostingAction;
    }
}
