namespace Ixlatro.Calculation.Module.Controllers {
    partial class ImportController {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ActionImport;
        private DevExpress.ExpressApp.Actions.SimpleAction ActionImportSelectAll;
        private DevExpress.ExpressApp.Actions.SimpleAction ActionImportSelectCur;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ActionImport = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.ActionImportSelectAll = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.ActionImportSelectCur = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.ActionImport.AcceptButtonCaption = null;
            this.ActionImport.CancelButtonCaption = null;
            this.ActionImport.Caption = "Импорт";
            this.ActionImport.Category = "View";
            this.ActionImport.ConfirmationMessage = null;
            this.ActionImport.Id = "ActionImport";
            this.ActionImport.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.ActionImport.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ActionImport.ToolTip = null;
            this.ActionImport.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ActionImport.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ActionImport_CustomizePopupWindowParams);
            this.ActionImport.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ActionImport_Execute);
            // 
            // ActionImportSelectAll
            // 
            this.ActionImportSelectAll.Caption = "Выбрать всё";
            this.ActionImportSelectAll.Category = "View";
            this.ActionImportSelectAll.ConfirmationMessage = null;
            this.ActionImportSelectAll.Id = "ActionImportSelectAll";
            this.ActionImportSelectAll.TargetObjectType = typeof(prSpImport);
            this.ActionImportSelectAll.TargetViewNesting = DevExpress.ExpressApp.Nesting.Nested;
            this.ActionImportSelectAll.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ActionImportSelectAll.ToolTip = null;
            this.ActionImportSelectAll.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ActionImportSelectAll.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ActionImportSelectAll_Execute);
            // 
            // ActionImportSelectCur
            // 
            this.ActionImportSelectCur.Caption = "Action Import Select Cur";
            this.ActionImportSelectCur.Category = "View";
            this.ActionImportSelectCur.ConfirmationMessage = null;
            this.ActionImportSelectCur.Id = "ActionImportSelectCur";
            this.ActionImportSelectCur.TargetObjectType = typeof(prSpImport);
            this.ActionImportSelectCur.TargetViewNesting = DevExpress.ExpressApp.Nesting.Nested;
            this.ActionImportSelectCur.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ActionImportSelectCur.ToolTip = null;
            this.ActionImportSelectCur.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ActionImportSelectCur.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ActionImportSelectCur_Execute);
            // 
            // ImportController
            // 
            this.Actions.Add(this.ActionImport);
            this.Actions.Add(this.ActionImportSelectAll);
            this.Actions.Add(this.ActionImportSelectCur);

        }

        #endregion
    }
}
