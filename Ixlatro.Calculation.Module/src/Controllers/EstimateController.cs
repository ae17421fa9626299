/*
 * Adds a "Функции" menu to an Estimate's root detail view with two operations, both refused while
 * the estimate's status is Open or Close. Operation function_d8f3 pulls records for the estimate's
 * period and type through IntegrationD8F4, parses them and rebuilds the estimate's
 * EstimateSP_Trans rows. Operation function_d8f2 reads those EstimateSP_Trans rows, so it is meant
 * to run after d8f3. It totals them into each EstimateSP line by SpCode, then spreads a planned
 * cost drawn from orders in the period across the lines. Each stage commits its changes before the
 * next starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.Integration;

namespace Ixlatro.Calculation.Module.Controllers {
    /// <summary>
    /// ViewController that owns the single EstimateAction built in InitializeComponent and
    /// dispatches its two items in EstimateAction_Execute.
    /// </summary>
    public class EstimateController : ViewController {
        public EstimateController() {
            InitializeComponent();
            
            // Runs after InitializeComponent, so these settings replace the defaults set there
            // (for example the caption "Estimate Action").
            EstimateAction.Caption = "Функции";
            EstimateAction.ImageName = "palette";
			EstimateAction.ImageMode = ImageMode.UseActionImage;
            EstimateAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            // Together with the next two lines this limits the action to Estimate objects in a
            // root detail view, so View.CurrentObject is expected to be an Estimate.
            EstimateAction.TargetObjectType = typeof(Estimate);
            EstimateAction.TargetViewNesting = Nesting.Root;
            EstimateAction.TargetViewType = ViewType.DetailView;
            // The Id given here is what EstimateAction_Execute compares against; the caption is
            // only shown to the user.
            ChoiceActionItem choiceActionItemF1 = new ChoiceActionItem("function_d8f2", "Заполнение сметы [D8.F2]", null);
            choiceActionItemF1.ImageName = "InsertDataField";
            EstimateAction.Items.Add(choiceActionItemF1);
		    ChoiceActionItem choiceActionItem1 = new ChoiceActionItem("function_d8f3", "Заполнение баз. данные (ТЧ2) [D8.F3]", null);
            choiceActionItem1.ImageName = "InsertDataField";
            EstimateAction.Items.Add(choiceActionItem1);
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }

        /// <summary>
        /// Does nothing when there is no current object; otherwise runs the branch whose Id matches
        /// the chosen item, and only one item is chosen per execution.
        /// </summary>
        private void EstimateAction_Execute(Object sender, SingleChoiceActionExecuteEventArgs e) {
            if (View.CurrentObject != null)
            {
                var currentObject = (View.CurrentObject as Estimate);

                if (e.SelectedChoiceActionItem.Id == "function_d8f3")
                {
                    var mycurrentObject = (View.CurrentObject as Estimate);
					// Both operations stop here with an error toast unless the status is neither
					// Open nor Close.
					if (mycurrentObject.EnuStatus == KatGlobalEnum.Enu_Status.Status_Open || mycurrentObject.EnuStatus == KatGlobalEnum.Enu_Status.Status_Close)
                    {
						var optionsMessage = new MessageOptions();
						optionsMessage.Duration = 60 * 1000;
						optionsMessage.Win.Caption = "Информация";
						optionsMessage.Message = "Переведите статус в 'Оформляемый'";
						optionsMessage.Type = InformationType.Error;
						optionsMessage.Web.Position = InformationPosition.Bottom;
						optionsMessage.Win.Type = WinMessageType.Toast;
						Application.ShowViewStrategy.ShowMessage(optionsMessage);
						return;
                    }
                    else {
						// The Content of this settings record is put in front of the "no data"
						// message shown at the end of this branch.
						var objUserSettings = ObjectSpace.FindObject<UserSettings>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD'"));
                        // The raw XPO session is handed to the integration call, which runs its
                        // query through it.
                        Session sessionObjectSpase = ((XPObjectSpace)View.ObjectSpace).Session;
                        // The estimate type goes to the query as its display caption, not as the
                        // enum value.
                        var enumerationEnuTypeEstimate = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_TypeEstimate));
                        // With no KatPeriod both bounds become DateTime.MinValue. The tuple
                        // carries the fetched data in Item1 and a message in Item2.
                        var tupleNew = IntegrationD8F4.GetSQLDataD8F4(currentObject.KatPeriod == null ? DateTime.MinValue : currentObject.KatPeriod.DStart, currentObject.KatPeriod == null ? DateTime.MinValue : currentObject.KatPeriod.DEnd, enumerationEnuTypeEstimate.GetCaption(currentObject.EnuTypeEstimate), sessionObjectSpase);
                        // A non-empty message is shown as a warning, but processing still goes on
                        // with whatever Item1 holds.
                        if (!string.IsNullOrEmpty(tupleNew.Item2))
                        {
                            var optionsMessage = new MessageOptions();
                            optionsMessage.Duration = 60 * 1000;
                            optionsMessage.Win.Caption = "Информация";
                            optionsMessage.Message = tupleNew.Item2;
                            optionsMessage.Type = InformationType.Warning;
                            optionsMessage.Web.Position = InformationPosition.Bottom;
                            optionsMessage.Win.Type = WinMessageType.Toast;
                            Application.ShowViewStrategy.ShowMessage(optionsMessage);
                        }
                        var tupleResult = IntegrationD8F4.ParseXMLDataD8F4(tupleNew.Item1);
                        if (!string.IsNullOrEmpty(tupleResult.Item2))
                        {
                            var optionsMessage = new MessageOptions();
                            optionsMessage.Duration = 60 * 1000;
                            optionsMessage.Win.Caption = "Информация";
                            optionsMessage.Message = tupleResult.Item2;
                            optionsMessage.Type = InformationType.Warning;
                            optionsMessage.Web.Position = InformationPosition.Bottom;
                            optionsMessage.Win.Type = WinMessageType.Toast;
                            Application.ShowViewStrategy.ShowMessage(optionsMessage);
                        }
                        List<ElementD8F4> collectionElementD8F4 = tupleResult.Item1;
						// Clears the three derived sums on every line so no totals from an earlier
						// d8f2 run remain. doSum_PlAll is not touched.
						foreach (var estimatesp in mycurrentObject.EstimateSPCollection)
                        {
                            estimatesp.doSum_FAll = decimal.Zero;
                            estimatesp.doSum_FGoz = decimal.Zero;
                            estimatesp.doSum_PlGoz = decimal.Zero;
                            estimatesp.Save();
                        }
						ObjectSpace.CommitChanges();
						// The estimate's old transactions are deleted and committed before the new
						// ones are created, so each run replaces the set instead of adding to it.
						IList<EstimateSP_Trans> collectionEstimateSP_Trans = ObjectSpace.GetObjects<EstimateSP_Trans>(CriteriaOperator.Parse("Estimate == ?", mycurrentObject));
						ObjectSpace.Delete(collectionEstimateSP_Trans);
						ObjectSpace.CommitChanges();
						var exception = "";
						if (collectionElementD8F4.Count() != 0)
                        {                            
                            foreach (var dataElementD8F4 in collectionElementD8F4)
                            {
                                // One EstimateSP_Trans per parsed element, with its fields copied
                                // one to one and the row linked to this estimate.
                                EstimateSP_Trans objEstimateSP_Trans = ObjectSpace.CreateObject<EstimateSP_Trans>();
                                objEstimateSP_Trans.Estimate = mycurrentObject;
								objEstimateSP_Trans.SpCode = dataElementD8F4.SpCode;
								objEstimateSP_Trans.Document01 = dataElementD8F4.Document01;
								objEstimateSP_Trans.dDoc = dataElementD8F4.dDoc;
                                objEstimateSP_Trans.doSumma = dataElementD8F4.doSumma;
                                objEstimateSP_Trans.sType = dataElementD8F4.sType;
                                objEstimateSP_Trans.Save();
                            }
							ObjectSpace.CommitChanges();
						}
                        else {
							// With no parsed elements the old transactions stay deleted and only
							// an Info toast reports the empty result.
							exception = string.Format("Нет данных...");							
						}
						ObjectSpace.CommitChanges();
                        // Refresh reloads the objects so the view shows the committed sums and the
                        // rebuilt transactions.
                        ObjectSpace.Refresh();
						if (!string.IsNullOrEmpty(exception))
						{
							var optionsMessage = new MessageOptions();
							optionsMessage.Duration = 60 * 1000;
							optionsMessage.Win.Caption = "Информация";
							optionsMessage.Message = objUserSettings.Content + "\n" + exception;
							optionsMessage.Type = InformationType.Info;
							optionsMessage.Web.Position = InformationPosition.Bottom;
							optionsMessage.Win.Type = WinMessageType.Toast;
							Application.ShowViewStrategy.ShowMessage(optionsMessage);
						}
					}
				}
                if (e.SelectedChoiceActionItem.Id == "function_d8f2")
                {
                    var mycurrentObject = (View.CurrentObject as Estimate);

					if (mycurrentObject.EnuStatus == KatGlobalEnum.Enu_Status.Status_Open || mycurrentObject.EnuStatus == KatGlobalEnum.Enu_Status.Status_Close)
                    {
                        var optionsMessage = new MessageOptions();
                        optionsMessage.Duration = 60 * 1000;
                        optionsMessage.Win.Caption = "Информация";
                        optionsMessage.Message = "Переведите статус в 'Оформляемый'";
                        optionsMessage.Type = InformationType.Error;
                        optionsMessage.Web.Position = InformationPosition.Bottom;
                        optionsMessage.Win.Type = WinMessageType.Toast;
                        Application.ShowViewStrategy.ShowMessage(optionsMessage);
                        return;
                    }
                    else {
						// Resets the sums to zero first, because the loop below adds onto the
						// current values.
						foreach (var estimatesp in mycurrentObject.EstimateSPCollection)
                        {
                            estimatesp.doSum_FAll = decimal.Zero;
                            estimatesp.doSum_FGoz = decimal.Zero;
                            estimatesp.doSum_PlGoz = decimal.Zero;
                            estimatesp.Save();
                        }
                        ObjectSpace.CommitChanges();
						foreach (var estimatesp in mycurrentObject.EstimateSPCollection)
                        {
                            // Matches transactions to the line by exact SpCode. Example:
                            // transactions for "0800" of 100 (sType "ГОЗ") and 50 (other) give
                            // doSum_FAll 150 and doSum_FGoz 100.
                            IEnumerable<EstimateSP_Trans> resultTrans = mycurrentObject.EstimateSP_TransCollection.Where(d => string.Equals(d.SpCode, estimatesp.SpCode));
                            foreach (var p in resultTrans)
                            {
                                estimatesp.doSum_FAll = estimatesp.doSum_FAll + p.doSumma;
                                if (string.Equals(p.sType, "ГОЗ")) {
                                    estimatesp.doSum_FGoz = estimatesp.doSum_FGoz + p.doSumma;
								}
							}
                            estimatesp.Save();
						}
						ObjectSpace.CommitChanges();
						////Распределение затрат на ГОЗ
						{
							// Total planned cost to distribute; it stays zero when the estimate
							// has no period.
							decimal doGODistribution = decimal.Zero;
							if (mycurrentObject.KatPeriod != null)
							{
								string SpCode = "";
								// The estimate type picks the costing line code. Any other type
								// leaves SpCode empty, so only costing lines with an empty code
								// would match.
								if (mycurrentObject.EnuTypeEstimate == KatGlobalEnum.Enu_TypeEstimate.TypeEstimate_CE)
								{
									SpCode = "0800";
								}
								if (mycurrentObject.EnuTypeEstimate == KatGlobalEnum.Enu_TypeEstimate.TypeEstimate_GenE)
								{
									SpCode = "0900";
								}
								// Orders whose delivery date falls in the period, with both ends
								// included.
								IList<OrderSP> collectionOrderSP = ObjectSpace.GetObjects<OrderSP>(CriteriaOperator.Parse("DDelivery >= ? && DDelivery <= ?", mycurrentObject.KatPeriod.DStart, mycurrentObject.KatPeriod.DEnd));
								foreach (OrderSP order in collectionOrderSP)
								{
									if (order.Costing_Plan != null)
									{
										IEnumerable <CostingSP> collectionCostingSP = order.Costing_Plan.CostingSPCollection.Where(d => d.SpCode == SpCode);
										foreach (CostingSP costingsp in collectionCostingSP)
										{
											decimal doAppSum_Plan = costingsp.doAppSum_Plan;//Стоимость по документу
											// A missing unit on the costing gives a factor of 0,
											// and such costing lines then add nothing.
											decimal doKoeffCosting = (costingsp.Costing.KatMCUslSP_KatEd == null ? 0 : costingsp.Costing.KatMCUslSP_KatEd.doKoeff);//Коэффициент основной единицы измерения		
											decimal doAppSum_PlanMC = 0;
											if (doKoeffCosting != 0)
											{ 
											// Plan cost is scaled from the costing's unit to the
											// order's unit and multiplied by quantity. Example:
											// 1000 / 1000 × 1 × 5 = 5. A missing order unit makes
											// the result 0.
											doAppSum_PlanMC = doAppSum_Plan / doKoeffCosting * (order.KatMCUslSP_KatEd == null ? 0 : order.KatMCUslSP_KatEd.doKoeff) * order.doKol;
											}
											doGODistribution = doGODistribution + doAppSum_PlanMC;
										}
									}
								}
							}
							decimal doPlAll = 0;
							foreach (var estimatesp in mycurrentObject.EstimateSPCollection)
							{
								doPlAll = doPlAll + estimatesp.doSum_PlAll;
							}
							// When the lines' planned totals sum to zero, no division is done and
							// doSum_PlGoz keeps the zero set above.
							if (doPlAll != 0)
							{
								foreach (var estimatesp in mycurrentObject.EstimateSPCollection)
								{
									// Proportional share of the total. Example: a total of 300
									// over lines with doSum_PlAll 100 and 200 gives 100 and 200.
									estimatesp.doSum_PlGoz = doGODistribution * estimatesp.doSum_PlAll / doPlAll;
									estimatesp.Save();
								}
							}
							ObjectSpace.CommitChanges();
							ObjectSpace.Refresh();
						}
					}
				}
			}
		}

		private System.ComponentModel.IContainer components;
		private SingleChoiceAction EstimateAction;

		/// <summary>
		/// Creates the action, attaches EstimateAction_Execute to it and registers it with the
		/// controller's Actions.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.EstimateAction = new SingleChoiceAction(this.components);
			//
			// EstimateAction
			// 
			EstimateAction.Caption = "Estimate Action";
			EstimateAction.ConfirmationMessage = null;
			EstimateAction.Id = "EstimateAction";
			EstimateAction.ToolTip = null;
			EstimateAction.Execute += new SingleChoiceActionExecuteEventHandler(EstimateAction_Execute);
			this.Actions.Add(EstimateAction);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
