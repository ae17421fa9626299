/*
 * Adds a "Функции" single-choice action to nested detail views of CostingSP_Goods and runs a
 * plan-fact matching step when its only item is chosen. The handler selects KatMCUsl entries for
 * the current costing through CostingFunction.GetKatMCUslD3F26 and loads them as rows of a
 * ListParams_D3F27 object, which it shows in a popup. OkDelegate and CancelDelegate set a shared
 * flag, and that flag decides whether CostingFunction.UpdateKatMCUslD3F27 runs next. Each step
 * writes AppUniJournal entries into a separate object space, and that journal opens at the end in
 * a new modal window.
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
	public partial class CostingSPGoodsController : ViewController
	{
		/// <summary>
		/// Set to false by OkDelegate and to true by CancelDelegate. It is a controller field, so
		/// between runs it keeps the last value, and it is false before any popup has closed.
		/// </summary>
		bool iscancel_d3f27;

		/// <summary>
		/// Replaces the designer caption and limits the action to nested detail views whose object
		/// is a CostingSP_Goods. It also adds the one operation item whose Id "function_d3f27" the
		/// handler tests.
		/// </summary>
		public CostingSPGoodsController() 
		{
			InitializeComponent();

			CostingSPGoodsAction.Caption = "Функции";
			CostingSPGoodsAction.ImageName = @"palette";
			CostingSPGoodsAction.ImageMode = ImageMode.UseActionImage;
			CostingSPGoodsAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
			CostingSPGoodsAction.TargetObjectType = typeof(CostingSP_Goods);
			CostingSPGoodsAction.TargetViewNesting = Nesting.Nested;
			CostingSPGoodsAction.TargetViewType = ViewType.DetailView;

			ChoiceActionItem preserve_costfact_d3f27 = new ChoiceActionItem("function_d3f27", "Сопоставление план-факт [D3.F27]", null);
			preserve_costfact_d3f27.ImageName = "ModelEditor_Views";
			CostingSPGoodsAction.Items.Add(preserve_costfact_d3f27);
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
		/// Uses two extra object spaces, one for the journal and one for the parameter list. It
		/// lets the user confirm the list, runs the update unless the popup was cancelled, commits
		/// the view's object space and then opens the journal.
		/// </summary>
		private void CostingSPGoodsAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
		{
			// The journal object space and its list are created before the null check, so they
			// exist even when the handler returns early.
			IObjectSpace objectSpace_listappunijournal = this.Application.CreateObjectSpace(typeof(ListAppUniJournal));
			ListAppUniJournal appUniJournals = objectSpace_listappunijournal.CreateObject<ListAppUniJournal>();

			if (View.CurrentObject == null) return;

			if (e.SelectedChoiceActionItem.Id == "function_d3f27")
			{
				// The XPO session of the view's own object space is passed to CostingFunction, so
				// lookups and updates go through the session that is committed below.
				DevExpress.Xpo.Session currentSession = ((XPObjectSpace)ObjectSpace).Session;

				//1	- Сопоставление план-факт [D3.F27]
				//2	- Отбор Номенклатуры [D3.F26]

				AppUniJournal appUniJournal_function = objectSpace_listappunijournal.CreateObject<AppUniJournal>();
				// Root journal entry. The parameter entry created below uses it as its Parent.
				appUniJournal_function.Message = "Сопоставление план-факт [D3.F27]";
				appUniJournal_function.Name = "Функция";
				appUniJournal_function.JournalMsgType = Enu_JournalMsgType.Ok;
				appUniJournals.BiList.Add(appUniJournal_function);

				// The cast relies on TargetObjectType limiting the action to CostingSP_Goods. The
				// Costing it references drives the selection.
				Costing costing = (View.CurrentObject as CostingSP_Goods).Costing;

				int Param_CostingNumSP = 4;

				// The parameter object has an object space of its own. It is committed once while
				// empty and again after the rows are added, so the popup edits stored data.
				IObjectSpace object_space_params = this.Application.CreateObjectSpace(typeof(ListParams_D3F27));
				ListParams_D3F27 params_d3f27 = object_space_params.CreateObject<ListParams_D3F27>();
				object_space_params.CommitChanges();

				string Param_Type = ""; 
				int Param_boHavePrice = 0;

				List<KatMCUsl> all_kat_mcusl = new List<KatMCUsl>();
				// These are two separate ifs. BU selects with "FACT" and 0, and VU selects with
				// "PLAN" and 2. For any other method the list stays empty, and the journal records
				// an empty Param_Type and a Param_boHavePrice of 0.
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

					all_kat_mcusl = CostingFunction.GetKatMCUslD3F26(costing.Oid, Param_CostingNumSP, Param_Type, currentSession, 2);
				}

				AppUniJournal appUniJournal_kat_mcuslAdd = objectSpace_listappunijournal.CreateObject<AppUniJournal>();
				// Logs the selection inputs. For a VU costing the message reads:
				// [Param_CostingNumSP] = 4; [Param_Type] = PLAN; [Param_boHavePrice] = 2;
				appUniJournal_kat_mcuslAdd.Message = $"Параметры: [Param_CostingNumSP] = {Param_CostingNumSP};" +
					$" [Param_Type] = {Param_Type}; [Param_boHavePrice] = {Param_boHavePrice};";
				appUniJournal_kat_mcuslAdd.Name = $"Отбор Номенклатуры [D3.F26]";
				appUniJournal_kat_mcuslAdd.JournalMsgType = Enu_JournalMsgType.Ok;
				appUniJournal_kat_mcuslAdd.Parent = appUniJournal_function;
				appUniJournals.BiList.Add(appUniJournal_kat_mcuslAdd);

				// Adds one Params_D3F27 row per selected KatMCUsl, in the order returned. An empty
				// selection gives a popup with no rows.
				foreach (var kat_mcusl_sel in all_kat_mcusl)
				{
					Params_D3F27 param = new Params_D3F27();
					param.KatMCUsl = kat_mcusl_sel;

					params_d3f27.prParams_d3f27.Add(param);
				}
				object_space_params.CommitChanges();

				// OK or Cancel in this popup sets iscancel_d3f27 through the two delegates, and
				// the next statement reads that flag.
				this.Application.ShowViewStrategy.ShowViewInPopupWindow(this.Application.CreateDetailView(object_space_params, params_d3f27), OkDelegate, CancelDelegate);

				// Runs the update on the rows from the popup. Both journal objects are passed so
				// the update can add entries under the root entry.
				if (iscancel_d3f27 == false)
				{
					// Выполняем запрос
					CostingFunction.UpdateKatMCUslD3F27(costing, params_d3f27, 
						appUniJournal_function, appUniJournals,
						object_space_params, objectSpace_listappunijournal, currentSession);
				}

				// The view's object space is committed and refreshed whether or not the popup was
				// cancelled.
				this.ObjectSpace.CommitChanges();
				this.ObjectSpace.Refresh();

				objectSpace_listappunijournal.CommitChanges();
				// Clearing the controllers leaves the DialogController added below as the only one
				// sent with the journal window.
				e.ShowViewParameters.Controllers.Clear();

				DetailView det_appjournal = this.Application.CreateDetailView(objectSpace_listappunijournal, appUniJournals);
				det_appjournal.ViewEditMode = ViewEditMode.Edit;
				
				objectSpace_listappunijournal.CommitChanges();

				// The journal detail view, in edit mode, becomes the result of the action and
				// opens in a new modal window.
				e.ShowViewParameters.CreatedView = det_appjournal;
				e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
				e.ShowViewParameters.Controllers.Add(Application.CreateController<DialogController>());

			}
		}

		/// <summary>
		/// OK callback of the parameter popup; it allows the update to run.
		/// </summary>
		public void OkDelegate()
		{
			iscancel_d3f27 = false;
		}

		/// <summary>
		/// Cancel callback of the parameter popup; it makes the handler skip the update but still
		/// show the journal.
		/// </summary>
		public void CancelDelegate()
		{
			iscancel_d3f27 = true;
		}

	}
}
