namespace Ixlatro.Calculation.Module.Controllers
{
	partial class CostingSPGoodsController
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
			this.CostingSPGoodsAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			// 
			// CostingSPGoodsAction
			// 
			this.CostingSPGoodsAction.Caption = "Costing SPGoods Action";
			this.CostingSPGoodsAction.ConfirmationMessage = null;
			this.CostingSPGoodsAction.Id = "CostingSPGoodsAction";
			this.CostingSPGoodsAction.ToolTip = null;
			this.CostingSPGoodsAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(CostingSPGoodsAction_Execute);
			this.Actions.Add(this.CostingSPGoodsAction);
		}

		#endregion

		private DevExpress.ExpressApp.Actions.SingleChoiceAction CostingSPGoodsAction;
	}
}
