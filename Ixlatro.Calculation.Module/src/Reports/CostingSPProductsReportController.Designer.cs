namespace Ixlatro.Calculation.Module.Reports {
    partial class CostingSPProductsReportController {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.CostingSPProductsReportsAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // CostingSPProductsReportsAction
            // 
            this.CostingSPProductsReportsAction.Caption = "Costing SPProducts Reports Action";
            this.CostingSPProductsReportsAction.ConfirmationMessage = null;
            this.CostingSPProductsReportsAction.Id = "CostingSPProductsReportsAction";
            this.CostingSPProductsReportsAction.ToolTip = null;
            this.CostingSPProductsReportsAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CostingSPProductsReportsAction_Execute);
            // 
            // CostingSPProductsReportController
            // 
            this.Actions.Add(this.CostingSPProductsReportsAction);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SingleChoiceAction CostingSPProductsReportsAction;
    }

}
