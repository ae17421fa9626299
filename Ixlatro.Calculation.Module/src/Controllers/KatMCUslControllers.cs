/*
 * Adds a "Функции" menu to the root list view of KatMCUsl records with two batch operations over
 * the whole KatMCUsl table in the view's XPO session. The first runs only the basis relinking
 * routine (UpdateBasisKatMCUslS2F2). The second runs three routines in order: the relinking, then
 * price propagation along the KatMCUslBasis links (UpdateboHavePriceS2F5), then a one-level fill
 * (UpdateboHavePriceS2F7). Each routine adds AppUniJournal entries, linked through Parent into a
 * tree, to one non-persistent ListAppUniJournal. After saving, that journal opens read-only in a
 * modal dialog.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;

using Ixlatro.Calculation.Module.BusinessObjects;

using DevExpress.Xpo;
using System.Reflection;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;

using System.Linq;
using Ixlatro.Calculation.Module.Integration;

namespace Ixlatro.Calculation.Module.Controllers
{
	/// <summary>
	/// View controller that owns the single-choice action; the action and its Execute handler are
	/// created in InitializeComponent.
	/// </summary>
	public class KatMCUslControllers : DevExpress.ExpressApp.ViewController
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.ExpressApp.Actions.SingleChoiceAction KatMCUslAction;

		public KatMCUslControllers()
		{
			// Must run first: it creates KatMCUslAction, so the settings below would fail before
			// it, and they replace the designer caption set there.
			InitializeComponent();

			KatMCUslAction.Caption = "Функции";
			KatMCUslAction.ImageName = "palette";
            KatMCUslAction.ImageMode = ImageMode.UseActionImage;
            // ItemIsOperation makes each item run Execute directly instead of acting as a toggled
            // choice.
            KatMCUslAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            KatMCUslAction.TargetObjectType = typeof(KatMCUsl);
            KatMCUslAction.TargetViewNesting = Nesting.Root;
            // Together with the two lines above, the action appears only in top-level list views
            // of KatMCUsl, never in nested or detail views.
            KatMCUslAction.TargetViewType = ViewType.ListView;

            //нюанс - порядок добавления пунктов может влиять на их видимость при закреплении
			var ActionItem_s2f3 = new ChoiceActionItem("function_s2f3", "Устранение иерархии [S2.F3]", null);
			// Item Ids are what KatMCUslAction_Execute compares against, so renaming an Id here
			// needs the same change there.
			ActionItem_s2f3.ImageName = "InsertDataField";

			var ActionItem_s2f6 = new ChoiceActionItem("function_s2f6", "Заполнение \"Наличие цены\" [S2.F6]", null);
			ActionItem_s2f6.ImageName = "InsertDataField";

			//в начале 2-й функции
			this.KatMCUslAction.Items.Add(ActionItem_s2f6);
			// S2F6 is added before S2F3, so it comes first in the menu.
			this.KatMCUslAction.Items.Add(ActionItem_s2f3);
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
        /// Handles both menu items: asks for confirmation, runs the routines against the whole
        /// table, saves, then returns the journal as a modal view through e.ShowViewParameters.
        /// </summary>
        private void KatMCUslAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
			// The routines query all records and do not use the selection; a current object is
			// only the condition for running.
			if (View.CurrentObject != null)
			{
				//создадим не персистентный объект для хранения журнала обработки
				var nonPersistentOS = Application.CreateObjectSpace(typeof(ListAppUniJournal));
				var ListAppUniJournal_nonpersobj = nonPersistentOS.CreateObject<ListAppUniJournal>();

				if (e.SelectedChoiceActionItem.Id == "function_s2f3")
				{
					if (WinApplication.Messaging.GetUserChoice("Будет обновлено поле 'Номенклатура.Базовая МЦ'. Запустить Устранение иерархии [S2.F3]?", "Confirmation Window", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
					{
						// Head entry of the journal tree; each routine hangs its own function
						// entry under it through Parent.
						var appunijournal_med1 = nonPersistentOS.CreateObject<AppUniJournal>();
						appunijournal_med1.Message = "Устранение иерархии [S2.F3]";
						appunijournal_med1.Name = "Функция";
						appunijournal_med1.JournalMsgType = Enu_JournalMsgType.Ok;
						ListAppUniJournal_nonpersobj.BiList.Add(appunijournal_med1);

						// The routines use the session behind this view's object space, so their
						// saved changes are the ones persisted by ObjectSpace.CommitChanges below.
						var cursession = ((XPObjectSpace)ObjectSpace).Session;
						UpdateBasisKatMCUslS2F2(ListAppUniJournal_nonpersobj, appunijournal_med1, nonPersistentOS, cursession);

						// Persists the routines' changes before the view is refreshed and the
						// journal is shown.
						ObjectSpace.CommitChanges(); //This line persists created object(s). Save persistent objects to the database.
						ObjectSpace.Refresh(); //Update data displayed in all related windows. 

						nonPersistentOS.CommitChanges();

					
						// Clearing first leaves the DialogController added below as the only
						// controller of the popup.
						e.ShowViewParameters.Controllers.Clear();

						// ViewEditMode.View on the next line opens the journal read-only.
						DetailView createdView = Application.CreateDetailView(nonPersistentOS, ListAppUniJournal_nonpersobj);
						createdView.ViewEditMode = ViewEditMode.View;

						nonPersistentOS.CommitChanges();

						Application.FindDetailViewId(typeof(ListAppUniJournal));

						e.ShowViewParameters.CreatedView = createdView;
                        e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
						// Create a dialog controller.
						e.ShowViewParameters.Controllers.Add(
                            Application.CreateController<DialogController>());
					}
				}

				if (e.SelectedChoiceActionItem.Id == "function_s2f6")
				{
					if (WinApplication.Messaging.GetUserChoice("Будет обновлено поле 'Номенклатура.Наличие цены'. Запустить Обновление поля \"Наличие цены\" [S2.F5]?", "Confirmation Window", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
					{
						var appunijournal_med1 = nonPersistentOS.CreateObject<AppUniJournal>();
						appunijournal_med1.Message = " Обновление поля \"Наличие цены\" [S2.F5]";
						appunijournal_med1.Name = "Функция";
						appunijournal_med1.JournalMsgType = Enu_JournalMsgType.Ok;

						ListAppUniJournal_nonpersobj.BiList.Add(appunijournal_med1);

						//запустим Устранение иерархии
						var cursession = ((XPObjectSpace)ObjectSpace).Session;
						// Relinking runs first, so S2F5 and S2F7 follow the KatMCUslBasis links it
						// has just rewritten.
						UpdateBasisKatMCUslS2F2(ListAppUniJournal_nonpersobj, appunijournal_med1, nonPersistentOS, cursession);

						UpdateboHavePriceS2F5(ListAppUniJournal_nonpersobj, appunijournal_med1, nonPersistentOS, cursession);

						// Runs after S2F5, so it also sees the flags S2F5 set.
						UpdateboHavePriceS2F7(ListAppUniJournal_nonpersobj, appunijournal_med1, nonPersistentOS, cursession);

						ObjectSpace.CommitChanges(); //This line persists created object(s). Save persistent objects to the database.
						ObjectSpace.Refresh(); //Update data displayed in all related windows. 

						nonPersistentOS.CommitChanges();

					
						e.ShowViewParameters.Controllers.Clear();

						DetailView createdView = Application.CreateDetailView(nonPersistentOS, ListAppUniJournal_nonpersobj);
						createdView.ViewEditMode = ViewEditMode.View;

						nonPersistentOS.CommitChanges();

						Application.FindDetailViewId(typeof(ListAppUniJournal));

						e.ShowViewParameters.CreatedView = createdView;
                        e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
						// Create a dialog controller.
						e.ShowViewParameters.Controllers.Add(
                            Application.CreateController<DialogController>());
					}

				}
			}
		}

		/// <summary>
		/// One-level fill of boHavePrice in two passes, each ended by CommitTransaction; entries go
		/// under a new function entry below appunijournal_head.
		/// </summary>
		public static void UpdateboHavePriceS2F7(ListAppUniJournal listappunijournal, AppUniJournal appunijournal_head, IObjectSpace nonPersistentOS, Session cursession)
        {
			var appunijournal_med1 = nonPersistentOS.CreateObject<AppUniJournal>();
			appunijournal_med1.Message = "Заполнение поля \"Наличие цены\" по иерархии [S2.F7]";
			appunijournal_med1.Name = "Функция";
			appunijournal_med1.JournalMsgType = Enu_JournalMsgType.Ok;
			appunijournal_med1.Parent = appunijournal_head;
			listappunijournal.BiList.Add(appunijournal_med1);

			//Обойдем все KatMCUsl, имеющие ссылку на KatMCUslBasis, взятую из стартового справочника
			var BasisKatMCUsl = new XPCollection<KatMCUsl>(
				PersistentCriteriaEvaluationBehavior.InTransaction,
				cursession,
				CriteriaOperator.Parse("boHavePrice && !IsNull(KatMCUslBasis)"));
			// First pass: for each priced record that has a basis whose flag is false, the basis
			// gets boHavePrice = true.
			foreach (KatMCUsl katmcusl_current in BasisKatMCUsl)
			{
				if (katmcusl_current.KatMCUslBasis.boHavePrice == false)
				{
					var appunijournal_med1_1 = nonPersistentOS.CreateObject<AppUniJournal>();
					appunijournal_med1_1.Message = "Установить \"Наличие цены\" для [" + katmcusl_current.KatMCUslBasis.Code +", " + katmcusl_current.KatMCUslBasis.Name + "]";
					appunijournal_med1_1.Name = "Обновление (1)";
					appunijournal_med1_1.JournalMsgType = Enu_JournalMsgType.Ok;
					appunijournal_med1_1.Parent = appunijournal_med1;

					listappunijournal.BiList.Add(appunijournal_med1_1);

					katmcusl_current.KatMCUslBasis.boHavePrice = true;
					katmcusl_current.Save();
				}
			}
			// Commits the first pass before the second pass starts its query.
			cursession.CommitTransaction();

			//Обойдем все KatMCUsl, НЕ имеющие ссылку на KatMCUslBasis
			var NonBasisKatMCUsl = new XPCollection<KatMCUsl>(
				PersistentCriteriaEvaluationBehavior.InTransaction,
				cursession,
				CriteriaOperator.Parse("boHavePrice && IsNull(KatMCUslBasis)"));
			// Second pass: for each priced record with no basis, all records that point to it and
			// lack a price are set; only direct children are reached, not grandchildren.
			foreach (KatMCUsl katmcusl_current_nonbasis in NonBasisKatMCUsl)
			{
				// Найдем все элементы, у которых стоит ссылка на KatMCUslBasis
				var KatMCUsls = new XPCollection<KatMCUsl>(
					PersistentCriteriaEvaluationBehavior.InTransaction,
					cursession,
					CriteriaOperator.Parse("!boHavePrice && KatMCUslBasis = ?", katmcusl_current_nonbasis));
				foreach (KatMCUsl katmcusl_current in KatMCUsls)
				{
					var appunijournal_med1_2 = nonPersistentOS.CreateObject<AppUniJournal>();
					appunijournal_med1_2.Message = "Установить \"Наличие цены\" для [" + katmcusl_current.Code + ", " + katmcusl_current.Name + "]";
					appunijournal_med1_2.Name = "Обновление (2)";
					appunijournal_med1_2.JournalMsgType = Enu_JournalMsgType.Ok;
					appunijournal_med1_2.Parent = appunijournal_med1;

					listappunijournal.BiList.Add(appunijournal_med1_2);

					katmcusl_current.boHavePrice = true;
					katmcusl_current.Save();
				}
			}
			// Commits the second pass.
			cursession.CommitTransaction();
		}
		
		//нужна, т.к. на номенклатуре не существует флага "Обработана"
		public static void UpdateboHavePriceS2F5(ListAppUniJournal listappunijournal, AppUniJournal appunijournal_head, IObjectSpace nonPersistentOS, Session cursession)
        {
			var appunijournal_med1 = nonPersistentOS.CreateObject<AppUniJournal>();
			appunijournal_med1.Message = "Обновление поля \"Наличие цены\" [S2.F5]";
			appunijournal_med1.Name = "Функция";
			appunijournal_med1.JournalMsgType = Enu_JournalMsgType.Ok;
			appunijournal_med1.Parent = appunijournal_head;
			listappunijournal.BiList.Add(appunijournal_med1);

			XPCollection<KatMCUsl> CurKatMCUsl = new XPCollection<KatMCUsl>(PersistentCriteriaEvaluationBehavior.InTransaction, cursession, CriteriaOperator.Parse("!boHavePrice"));
			// Oids already handled; records in it are skipped by the outer loop and by the DOWN
			// walk. Exists scans the whole list each time.
			var katmcusl_list_processed = new List<int>();
            //Пор. Пометили - обработали. Массив обработанных, чтобы не дублировать работу
            foreach (KatMCUsl katmcusl in CurKatMCUsl)
            {
				//Если еще не обработан, то обрабтаем
				if (!katmcusl_list_processed.Exists(t => t == katmcusl.Oid))
                {
					var appunijournal_med2 = nonPersistentOS.CreateObject<AppUniJournal>();

					appunijournal_med2.Message  = "Анализ [" + katmcusl.Code + ", " + katmcusl.Name + "]";
					appunijournal_med2.Name = "Обновление";
					appunijournal_med2.JournalMsgType = Enu_JournalMsgType.Ok;
					appunijournal_med2.Parent = appunijournal_med1;
					listappunijournal.BiList.Add(appunijournal_med2);
					
					//construct sql
					Tuple<string, string> sql_result = IntegrationS2F4.GetSQLDataS2F4(katmcusl.Code, cursession);
					var appunijournal_med2_2 = nonPersistentOS.CreateObject<AppUniJournal>();
					if (!string.IsNullOrEmpty(sql_result.Item2))
					{
						appunijournal_med2_2 = nonPersistentOS.CreateObject<AppUniJournal>();
						appunijournal_med2_2.Message = sql_result.Item2.Replace(Environment.NewLine, " ");
						appunijournal_med2_2.Name = "Обновление";
						appunijournal_med2_2.JournalMsgType = Enu_JournalMsgType.Error;
						appunijournal_med2_2.Parent = appunijournal_med2;
						listappunijournal.BiList.Add(appunijournal_med2_2);

					}

					//parse it from xml
					Tuple<ElementS2F4, string> parse_result = IntegrationS2F4.ParseXMLDataS2F4(sql_result.Item1);
					// Parse errors are logged the same way; the doValue check below still runs
					// after them.
					if (!string.IsNullOrEmpty(parse_result.Item2))
					{
						appunijournal_med2_2 = nonPersistentOS.CreateObject<AppUniJournal>();
						appunijournal_med2_2.Message = parse_result.Item2;
						appunijournal_med2_2.Name = "Обновление";
						appunijournal_med2_2.JournalMsgType = Enu_JournalMsgType.Error;
						appunijournal_med2_2.Parent = appunijournal_med2;
						listappunijournal.BiList.Add(appunijournal_med2_2);
					}

					//если есть цена, то пометим все вверх и вниз по иерархии [по ссылкам на KatMCUslBasis]
					//поскольку вариант обновления через doValue нам не подходит нужны отдельные функции, если doCalcPrice == 1 или doValue = 1
					if (parse_result.Item1.doValue)
					{
						//обработали
						katmcusl_list_processed.Add(katmcusl.Oid);

						appunijournal_med2_2 = nonPersistentOS.CreateObject<AppUniJournal>();
						appunijournal_med2_2.Message = "В [" + katmcusl.Code + ", " + katmcusl.Name + "] установим: [Наличие цены] = [True] ";
						appunijournal_med2_2.Name = "Обновление";
						appunijournal_med2_2.JournalMsgType = Enu_JournalMsgType.Ok;
						appunijournal_med2_2.Parent = appunijournal_med2;
						listappunijournal.BiList.Add(appunijournal_med2_2);

						//текущий элемент
						katmcusl.boHavePrice = true;
						katmcusl.Save();

						//UP
						int i_counter_up = 0;
						KatMCUsl CurKatMCUsl_UP;
						CurKatMCUsl_UP = katmcusl;
						// The UP walk runs only when the record has a basis.
						if (katmcusl.KatMCUslBasis != null)
                        {
							i_counter_up = 0;
							// The walk starts at the record itself and counts it, so it covers the
							// record plus up to 9 bases. Example: A has basis B, B has basis C: A
							// is already true, then B and C are set and journaled, and the loop
							// ends when C's basis is null.
							while (CurKatMCUsl_UP != null && i_counter_up < 10)
							{
								//учтем в списке обработанных
								if (!katmcusl_list_processed.Exists(t => t == CurKatMCUsl_UP.Oid))
								{
									katmcusl_list_processed.Add(CurKatMCUsl_UP.Oid);
								}

								//если цена еще не стоит - проставим
								if (CurKatMCUsl_UP.boHavePrice != true)
                                {
									appunijournal_med2_2 = nonPersistentOS.CreateObject<AppUniJournal>();
									appunijournal_med2_2.Message = "UP. В [" + CurKatMCUsl_UP.Code + ", " + CurKatMCUsl_UP.Name + "] установим: [Наличие цены] = [True]";
									appunijournal_med2_2.Name = "Обновление";
									appunijournal_med2_2.JournalMsgType = Enu_JournalMsgType.Ok;
									appunijournal_med2_2.Parent = appunijournal_med2;
                                    listappunijournal.BiList.Add(appunijournal_med2_2);

									CurKatMCUsl_UP.boHavePrice = true;
									CurKatMCUsl_UP.Save();
								}

								i_counter_up += 1;
								// Steps to the next basis; a null basis at the top ends the loop.
								CurKatMCUsl_UP = CurKatMCUsl_UP.KatMCUslBasis == null ? null : CurKatMCUsl_UP.KatMCUslBasis;
							}
						}
					
						//DOWN
						List<int> list_parentoids = new List<int>();

						int i_counter_down = 0;

						list_parentoids.Add(katmcusl.Oid);

						// Each pass removes the first Oid and queues its children, and at most 10
						// Oids are taken in all. Example: X has children Y and Z, and Y has child
						// W: X is taken first and skipped as already processed, then Y, Z and W
						// are set in that order.
						while (list_parentoids.Count() > 0 && i_counter_down < 10) {
							int cur_oid = list_parentoids[0];
							list_parentoids.Remove(cur_oid);

							// Children are queued before the processed check, so the walk still
							// passes below a record that was already handled.
							foreach (KatMCUsl katmcusl_current in new XPCollection<KatMCUsl>(PersistentCriteriaEvaluationBehavior.InTransaction, cursession, CriteriaOperator.Parse("KatMCUslBasis.Oid == ?", cur_oid))) {		
								list_parentoids.Add(katmcusl_current.Oid);
							}

							if (!katmcusl_list_processed.Exists(t => t == cur_oid))
							{
								katmcusl_list_processed.Add(cur_oid);
								
								// Loads the record by Oid so its flag can be read and set.
								KatMCUsl CurKatMCUsl_SetValue = cursession.FindObject <KatMCUsl> (CriteriaOperator.Parse("Oid == ?", cur_oid));
								if (CurKatMCUsl_SetValue.boHavePrice != true)
								{
									appunijournal_med2_2 = nonPersistentOS.CreateObject<AppUniJournal>();
									appunijournal_med2_2.Message = "DOWN. В [" + CurKatMCUsl_SetValue.Code + ", " + CurKatMCUsl_SetValue.Name + "] установим: [Наличие цены] = [True]";
									appunijournal_med2_2.Name = "Обновление";
									appunijournal_med2_2.JournalMsgType = Enu_JournalMsgType.Ok;
									appunijournal_med2_2.Parent = appunijournal_med2;
									listappunijournal.BiList.Add(appunijournal_med2_2);

									CurKatMCUsl_SetValue.boHavePrice = true;
									CurKatMCUsl_SetValue.Save();
								}
							}

							i_counter_down += 1;
						}
					}
				}
			}
		}

        /// <summary>
        /// Rewrites KatMCUslBasis on every record that has one, using the record returned by
        /// KatMCUsl.GetKatMCUsl for the record's own Code with argument 2, and logs each change
        /// under a new function entry below appunijournal.
        /// </summary>
        public static void UpdateBasisKatMCUslS2F2(ListAppUniJournal listappunijournal, AppUniJournal appunijournal, IObjectSpace nonPersistentOS, Session cursession)
        {
			var appunijournal_med1 = nonPersistentOS.CreateObject<AppUniJournal>();
			appunijournal_med1.Message = "Функция Устранение иерархии[S2.F2]";
			appunijournal_med1.Name = "Функция";
			appunijournal_med1.JournalMsgType = Enu_JournalMsgType.Ok; 
			appunijournal_med1.Parent = appunijournal;
			listappunijournal.BiList.Add(appunijournal_med1);

			var KatMCUsl_PK = new XPCollection<KatMCUsl>(
				PersistentCriteriaEvaluationBehavior.InTransaction,
				cursession,
				CriteriaOperator.Parse("!IsNullOrEmpty(KatMCUslBasis)"));
			foreach (KatMCUsl katmcusl in KatMCUsl_PK)
			{
				KatMCUsl CurKatMCUsl = null;
				CurKatMCUsl = KatMCUsl.GetKatMCUsl(katmcusl.Code, cursession, 2);

				// A link is rewritten only when it differs from the resolved record and the
				// resolved record is not the record itself, so a record never becomes its own
				// basis.
				if (katmcusl.KatMCUslBasis != CurKatMCUsl && katmcusl != CurKatMCUsl)
				{
					var appunijournal_med2 = nonPersistentOS.CreateObject<AppUniJournal>();

					appunijournal_med2.Message = "В [" + katmcusl.Code + ", " + katmcusl.Name + "] замена: [" + katmcusl.KatMCUslBasis.Code + ", " + katmcusl.KatMCUslBasis.Name + "] на [" + CurKatMCUsl.Code + ", " + CurKatMCUsl.Name + "]";
					appunijournal_med2.Name = "Обновление";
					appunijournal_med2.JournalMsgType = Enu_JournalMsgType.Ok;
					appunijournal_med2.Parent = appunijournal_med1;
					listappunijournal.BiList.Add(appunijournal_med2);
					
					katmcusl.KatMCUslBasis = CurKatMCUsl;
					katmcusl.Save();
				}
            }

			// Commits the rewritten links; the S2F5 and S2F7 routines run after it when called
			// from the S2F6 item.
			cursession.CommitTransaction();
		}

		/// <summary>
		/// Releases the designer container created in InitializeComponent, which owns the action.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the action inside the components container and subscribes
		/// KatMCUslAction_Execute; the constructor then overrides its caption and targeting.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.KatMCUslAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // KatMCUslAction
            // 
            this.KatMCUslAction.Caption = "Kat MCUsl Action";
            this.KatMCUslAction.ConfirmationMessage = null;
            this.KatMCUslAction.Id = "KatMCUslAction";
            this.KatMCUslAction.ToolTip = null;
            this.KatMCUslAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.KatMCUslAction_Execute);
            // 
            // KatMCUslControllers
            // 

            this.Actions.Add(this.KatMCUslAction);

		}
	}
}
