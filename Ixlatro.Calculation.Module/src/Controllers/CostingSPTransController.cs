/*
 * Adds a "Функции" single-choice action to nested detail views of CostingSP_Trans, whose one item
 * runs plan-fact matching. KatMCUsl entries selected by CostingFunction.GetKatMCUslD3F26 become
 * Params_D3F27 rows of a ListParams_D3F27 object, which the user reviews in a popup. Unless that
 * popup is cancelled, CostingFunction.UpdateKatMCUslD3F27 runs, followed by three
 * KatMCUslControllers updates. Every step logs AppUniJournal entries into a separate object space,
 * and the journal opens in a modal window after the view's object space is committed.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Linq;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Editors;
using System.Collections.Generic;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.Security.ClientServer;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.ExpressApp.Reports;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Views.Layout;
using System.Reflection;
using DevExpress.ExpressApp.Utils.Paging;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Layout.Engine;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

using System.ComponentModel.Design;


namespace Ixlatro.Calculation.Module.Controllers
{
	// For more typical usage scenarios, be sure to check out https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppActionstopic.aspx.
	public partial class CostingSPTransController : ViewController
	{
		/// <summary>
		/// Written only by OkDelegate (false) and CancelDelegate (true). It persists on the
		/// controller between executions and is false initially.
		/// </summary>
		bool iscancel_d3f27;

		/// <summary>
		/// Replaces the designer caption and restricts the action to nested CostingSP_Trans detail
		/// views. It adds the item "function_d3f27" that the handler checks.
		/// </summary>
		public CostingSPTransController() 
		{
			InitializeComponent();

			CostingSPTransAction.Caption = "Функции";
			CostingSPTransAction.ImageName = @"palette";
			CostingSPTransAction.ImageMode = ImageMode.UseActionImage;
			CostingSPTransAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
			CostingSPTransAction.TargetObjectType = typeof(CostingSP_Trans);
			CostingSPTransAction.TargetViewNesting = Nesting.Nested;
			CostingSPTransAction.TargetViewType = ViewType.DetailView;

			ChoiceActionItem preserve_costfact_d3f27 = new ChoiceActionItem("function_d3f27", "Сопоставление план-факт [D3.F27]", null);
			preserve_costfact_d3f27.ImageName = "ModelEditor_Views";
			CostingSPTransAction.Items.Add(preserve_costfact_d3f27);
		}

		protected override void OnActivated()
		{
			base.OnActivated();
			// Perform various tasks depending on the target View.
		}
		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
			// Access and customize the target View control.
		}
		protected override void OnDeactivated()
		{
			// Unsubscribe from previously subscribed events and release other references and resources.
			base.OnDeactivated();
		}

		/// <summary>
		/// Flow: select the entries, store them as parameters, show the popup, run the four updates
		/// unless cancelled, commit and refresh the view, then show the journal.
		/// </summary>
		private void CostingSPTransAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
		{
			// Created ahead of the null check, so these journal objects exist even on an early
			// return.
			IObjectSpace objectSpace_listappunijournal = this.Application.CreateObjectSpace(typeof(ListAppUniJournal));
			ListAppUniJournal appUniJournals = objectSpace_listappunijournal.CreateObject<ListAppUniJournal>();

			if (View.CurrentObject == null) return;

			if (e.SelectedChoiceActionItem.Id == "function_d3f27")
			{
				// All CostingFunction and KatMCUslControllers calls get this session from the
				// view's object space, which is committed below.
				DevExpress.Xpo.Session currentSession = ((XPObjectSpace)ObjectSpace).Session;

				//1	- Сопоставление план-факт [D3.F27]
				//2	- Отбор Номенклатуры [D3.F26]

				AppUniJournal appUniJournal_function = objectSpace_listappunijournal.CreateObject<AppUniJournal>();
				// Root journal entry. The update calls and the selection entry attach their
				// entries to it.
				appUniJournal_function.Message = "Сопоставление план-факт [D3.F27]";
				appUniJournal_function.Name = "Функция";
				appUniJournal_function.JournalMsgType = Enu_JournalMsgType.Ok;
				appUniJournals.BiList.Add(appUniJournal_function);

				// Depends on the action targeting CostingSP_Trans; the Costing it references
				// drives the selection.
				Costing costing = (View.CurrentObject as CostingSP_Trans).Costing;

				int Param_CostingNumSP = 2;

				// The parameters live in their own object space. It is committed before and after
				// the rows are added, so the popup view works on saved objects.
				IObjectSpace object_space_params = this.Application.CreateObjectSpace(typeof(ListParams_D3F27));
				ListParams_D3F27 params_d3f27 = object_space_params.CreateObject<ListParams_D3F27>();
				object_space_params.CommitChanges();

				string Param_Type = "";
				int Param_boHavePrice = 0;

				List<KatMCUsl> all_kat_mcusl = new List<KatMCUsl>();
				// BU selects with "FACT" and 0. VU selects with "PLAN" and Param_boHavePrice,
				// which is 2 at that point. Any other method leaves an empty list and logs an
				// empty type with 0.
				if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
				{
					Param_Type = "FACT";
					Param_boHavePrice = 0;
					
					all_kat_mcusl = CostingFunction.GetKatMCUslD3F26(costing.Oid, Param_CostingNumSP, Param_Type, currentSession, 0);
				}
				if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_VU)
				{
					Param_Type = "PLAN";
					Param_boHavePrice = 2;

					all_kat_mcusl = CostingFunction.GetKatMCUslD3F26(costing.Oid, Param_CostingNumSP, Param_Type, currentSession, Param_boHavePrice);
				}

				AppUniJournal appUniJournal_kat_mcuslAdd = objectSpace_listappunijournal.CreateObject<AppUniJournal>();
				// For a VU costing the message reads: [Param_CostingNumSP] = 2; [Param_Type] =
				// PLAN; [Param_boHavePrice] = 2;
				appUniJournal_kat_mcuslAdd.Message = $"Параметры: [Param_CostingNumSP] = {Param_CostingNumSP};" +
					$" [Param_Type] = {Param_Type}; [Param_boHavePrice] = {Param_boHavePrice};";
				appUniJournal_kat_mcuslAdd.Name = $"Отбор Номенклатуры [D3.F26]";
				appUniJournal_kat_mcuslAdd.JournalMsgType = Enu_JournalMsgType.Ok;
				appUniJournal_kat_mcuslAdd.Parent = appUniJournal_function;
				appUniJournals.BiList.Add(appUniJournal_kat_mcuslAdd);

				// Adds one row per selected KatMCUsl. An empty selection yields a popup with no
				// rows.
				foreach (var kat_mcusl_sel in all_kat_mcusl)
				{
					Params_D3F27 param = new Params_D3F27();
					param.KatMCUsl = kat_mcusl_sel;

					params_d3f27.prParams_d3f27.Add(param);
				}
				object_space_params.CommitChanges();

				// OK or Cancel here sets iscancel_d3f27, and that flag gates the update block that
				// follows.
				this.Application.ShowViewStrategy.ShowViewInPopupWindow(this.Application.CreateDetailView(object_space_params, params_d3f27), OkDelegate, CancelDelegate);

				// After the D3F27 update, three more updates run in order:
				// UpdateBasisKatMCUslS2F2, UpdateboHavePriceS2F5 and UpdateboHavePriceS2F7, each
				// logging under the root entry. Cancel skips all four updates.
				if (iscancel_d3f27 == false)
				{
					// Выполняем запрос
					CostingFunction.UpdateKatMCUslD3F27(costing, params_d3f27, 
						appUniJournal_function, appUniJournals,
						object_space_params, objectSpace_listappunijournal, currentSession);

					// Основание ввода для Трансфертных цен - Из_Спр.Номенклатуры/Из_Спр.Матер.и услуг 
					KatMCUslControllers.UpdateBasisKatMCUslS2F2(appUniJournals, appUniJournal_function, objectSpace_listappunijournal, currentSession);
					// Спр.Матер.и услуг - Признак - Имеет цену (Трансферт)
					KatMCUslControllers.UpdateboHavePriceS2F5(appUniJournals, appUniJournal_function, objectSpace_listappunijournal, currentSession);
					// Спр.Матер.и услуг - Признак - Имеет цену (Прочие)
					KatMCUslControllers.UpdateboHavePriceS2F7(appUniJournals, appUniJournal_function, objectSpace_listappunijournal, currentSession);
				}

				// Commit and refresh happen whether the popup was confirmed or cancelled.
				this.ObjectSpace.CommitChanges();
				this.ObjectSpace.Refresh();

				objectSpace_listappunijournal.CommitChanges();
				// Clears the controllers so the journal window carries only the DialogController
				// added below.
				e.ShowViewParameters.Controllers.Clear();

				DetailView det_appjournal = this.Application.CreateDetailView(objectSpace_listappunijournal, appUniJournals);
				det_appjournal.ViewEditMode = ViewEditMode.Edit;
				
				objectSpace_listappunijournal.CommitChanges();

				// The editable journal view replaces the action's result view and opens as a new
				// modal window.
				e.ShowViewParameters.CreatedView = det_appjournal;
				e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
				e.ShowViewParameters.Controllers.Add(Application.CreateController<DialogController>());

			}
		}
		/// <summary>
		/// OK callback; it lets the update block run.
		/// </summary>
		public void OkDelegate()
		{
			iscancel_d3f27 = false;
		}

		/// <summary>
		/// Cancel callback; the handler then skips every update but still shows the journal.
		/// </summary>
		public void CancelDelegate()
		{
			iscancel_d3f27 = true;
		}
	}
}
