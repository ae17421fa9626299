using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.SystemModule;
using Ixlatro.Calculation.Module.BusinessObjects;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace Ixlatro.Calculation.Module.Controllers
{
	public class UnableEditModelController : WindowController
	{
		private System.ComponentModel.IContainer components;

		public UnableEditModelController()
		{
			// Applies only to the main window. Nothing else is wired up yet: there are no actions
			// or subscriptions.
			this.TargetWindowType = DevExpress.ExpressApp.WindowType.Main;
			// Target required Views (use the TargetXXX properties) and create their Actions.
		}
		protected override void OnActivated()
		{
			base.OnActivated();
			// Perform various tasks depending on the target Window.
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
