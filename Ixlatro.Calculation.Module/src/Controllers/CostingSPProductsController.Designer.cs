namespace Ixlatro.Calculation.Module.Controllers
{
	partial class CostingSPProductsController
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
			this.CostingSPProductsAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			// 
			// CostingSPProductsAction
			// 
			this.CostingSPProductsAction.Caption = "Costing SPProducts Action";
			this.CostingSPProductsAction.ConfirmationMessage = null;
			this.CostingSPProductsAction.Id = "CostingSPProductsAction";
			this.CostingSPProductsAction.ToolTip = null;
			this.CostingSPProductsAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CostingSPProductsAction_Execute);
			this.Actions.Add(this.CostingSPProductsAction);
		}

		#endregion

		private DevExpress.ExpressApp.Actions.SingleChoiceAction CostingSPProductsAction;
	}
}
