/*
 * Adds a "create periods" action to root KatPeriod list views. The action first builds a temporary
 * prPeriodDate preset to the current calendar year and shows it in an editable popup. On accept,
 * it passes the chosen start and end dates to KatPeriod.CteateKatPeriod on the list view's session
 * and refreshes the list.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using Ixlatro.Calculation.Module.BusinessObjects;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

namespace Ixlatro.Calculation.Module.Controllers
{
    public partial class KatPeriodController : ViewController
    {
        public KatPeriodController()
        {
            InitializeComponent();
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

        private void ActionCreatePeriod_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup gets its own object space. For a current year Y, the range defaults to 1
            // January Y through 31 December Y by the local clock.
            IObjectSpace os = Application.CreateObjectSpace(typeof(prPeriodDate));
            prPeriodDate obj = os.CreateObject<prPeriodDate>();
            obj.DStart = new DateTime(DateTime.Now.Year, 1, 1);
            obj.DEnd = new DateTime(DateTime.Now.Year, 12, 31);
            os.CommitChanges();
            string viewId = Application.GetDetailViewId(typeof(prPeriodDate));
            // The third argument makes the popup a root view of its own object space.
            DetailView view = Application.CreateDetailView(os, viewId, true, obj);
            view.ViewEditMode = ViewEditMode.Edit;
            e.View = view;
        }

        private void ActionCreatePeriod_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            prPeriodDate viw = (prPeriodDate)e.PopupWindowViewCurrentObject;
            // Periods are created in the list view's session, not the popup's, so the Refresh that
            // follows shows them in the list.
            Session ses = ((XPObjectSpace)View.ObjectSpace).Session;        
            KatPeriod.CteateKatPeriod(viw.DStart, viw.DEnd, ses);

            // обновляем представление
            View.ObjectSpace.Refresh();          
        }
    }
}
