namespace Ixlatro.Calculation.Module.Controllers
{
    partial class KatPeriodController
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ActionCreatePeriod;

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
            this.ActionCreatePeriod = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // ActionCreatePeriod
            // 
            this.ActionCreatePeriod.AcceptButtonCaption = null;
            this.ActionCreatePeriod.CancelButtonCaption = null;
            this.ActionCreatePeriod.Caption = "Создать периоды";
            this.ActionCreatePeriod.Category = "View";
            this.ActionCreatePeriod.ConfirmationMessage = null;
            this.ActionCreatePeriod.Id = "ActionCreatePeriod";
            this.ActionCreatePeriod.TargetObjectType = typeof(Ixlatro.Calculation.Module.BusinessObjects.KatPeriod);
            this.ActionCreatePeriod.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.ActionCreatePeriod.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ActionCreatePeriod.ToolTip = null;
            this.ActionCreatePeriod.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ActionCreatePeriod.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ActionCreatePeriod_CustomizePopupWindowParams);
            this.ActionCreatePeriod.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ActionCreatePeriod_Execute);
            // 
            // KatPeriodController
            // 
            this.Actions.Add(this.ActionCreatePeriod);

        }

        #endregion
    }
}
