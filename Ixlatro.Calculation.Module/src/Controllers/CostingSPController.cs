/*
 * Adds a "Функции" choice action to nested detail views of a costing section (CostingSP), with one
 * operation that shows a breakdown of that section. On execution it reads the line collection of
 * the parent Costing that matches the section code. Each line becomes a non-persistent
 * dcElementD3F10 with quantity, price and cost, collected in a dcListdcElementD3F10 inside a fresh
 * object space. That space is committed, and the list opens in a modal edit window with a
 * DialogController. Codes 0101, 0102/0104 and 0201 each read a different collection; any other
 * code shows an empty list.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using Ixlatro.Calculation.Module.BusinessObjects;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;

namespace Ixlatro.Calculation.Module.Controllers
{
    public partial class CostingSPController : ViewController
    {
        private SingleChoiceAction CostingSPAction;
        /// <summary>
        /// InitializeComponent must run first because it creates CostingSPAction; the settings
        /// below then replace the caption and target type it assigned.
        /// </summary>
        public CostingSPController()
        {
            InitializeComponent();

            CostingSPAction.Caption = "Функции";
            CostingSPAction.ImageName = "palette";
            CostingSPAction.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseActionImage;
            CostingSPAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            CostingSPAction.TargetObjectType = typeof(BusinessObjects.CostingSP);
            CostingSPAction.TargetViewNesting = Nesting.Nested;
            CostingSPAction.TargetViewType = ViewType.DetailView;

            // The id function_d3f10 is the key CostingSPAction_Execute checks, so renaming it here
            // stops the handler from doing anything.
            ChoiceActionItem choiceactionitem_d3f10 = new DevExpress.ExpressApp.Actions.ChoiceActionItem("function_d3f10", "Получить расшифровку [D3.F10]", null);
            choiceactionitem_d3f10.ImageName = "ModelEditor_Views";
            CostingSPAction.Items.Add(choiceactionitem_d3f10);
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

        /// <summary>
        /// Runs only for the function_d3f10 item with a current object. Lookups go through the
        /// view's Session, while the breakdown objects are created in a separate object space that
        /// is committed and shown at the end.
        /// </summary>
        private void CostingSPAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if (View.CurrentObject != null && e.SelectedChoiceActionItem.Id == "function_d3f10")
            {
                Ixlatro.Calculation.Module.BusinessObjects.CostingSP costingsp = View.CurrentObject as Ixlatro.Calculation.Module.BusinessObjects.CostingSP;
                Ixlatro.Calculation.Module.BusinessObjects.Costing lcosting = costingsp.Costing;

                Session cursession = ((XPObjectSpace)View.ObjectSpace).Session;

                IObjectSpace iobjectspace = Application.CreateObjectSpace(typeof(dcListdcElementD3F10));
                dcListdcElementD3F10 dclistdcelementd3f10 = iobjectspace.CreateObject<dcListdcElementD3F10>();

                // The norm for code ИД on the costing date scales plan prices in sections 0101,
                // 0102 and 0104.
                decimal GetNorma_D3F10 = Ixlatro.Calculation.Module.BusinessObjects.KatEcoNorm.GetNorma("ИД", lcosting.dDoc, cursession);
                #region 0101
                if (Array.IndexOf(new string[] { "0101" }, costingsp.SpCode) != -1)
                {
                    // Only transport lines whose article code equals the section code are
                    // included.
                    foreach (CostingSP_Trans crt in lcosting.CostingSP_TransCollection.Where(t => String.Equals(t.KatArtCalc_Code, costingsp.SpCode)))
                    {
                        dcElementD3F10 dcelementd3f10 = iobjectspace.CreateObject<dcElementD3F10>();

                        dcelementd3f10.Name = crt.KatMCUsl != null ? crt.KatMCUsl.Code : "";
                        dcelementd3f10.doKol = crt.doKol;
                        dcelementd3f10.doSumma = crt.doSumma;
                        dcelementd3f10.Document01 = crt.Document01;
                        dcelementd3f10.Document02 = crt.Document02;
                        dcelementd3f10.KatOrg_Name = crt.KatOrg_Name;
                        dcelementd3f10.SchetSubSch = crt.SchetSubSch;
                        // doCostsFact holds the quantity. The price comes from the line kind: fact
                        // gives sum / quantity, plan gives the same times the norm, and a zero
                        // quantity gives 0. Any other Tidk leaves doPrice unassigned here.
                        dcelementd3f10.doCostsFact = dcelementd3f10.doKol;

                        if (String.Equals(crt.Tidk, "факт"))
                        {
                            dcelementd3f10.doPrice = dcelementd3f10.doKol == 0.00M ? 0.00M : dcelementd3f10.doSumma / dcelementd3f10.doKol;
                        }

                        if (String.Equals(crt.Tidk, "план"))
                        {
                            dcelementd3f10.doPrice = dcelementd3f10.doKol == 0.00M ? 0.00M : dcelementd3f10.doSumma / dcelementd3f10.doKol * GetNorma_D3F10;
                        }

                        // Example: quantity 4, sum 100, norm 1.2 gives a fact price of 25 and a
                        // cost of 100, or a plan price of 30 and a cost of 120.
                        dcelementd3f10.doCosts = dcelementd3f10.doCostsFact * dcelementd3f10.doPrice;

                        dclistdcelementd3f10.prTranscripts.Add(dcelementd3f10);
                    }
                }
                #endregion 0101

                #region 0102, 0104
                // Same computation as 0101, over the product lines, shared by codes 0102 and 0104.
                if (Array.IndexOf(new string[] { "0102", "0104"}, costingsp.SpCode) != -1)
                {
                    foreach (CostingSP_Products crt in lcosting.CostingSP_ProductsCollection.Where(t => String.Equals(t.KatArtCalc_Code, costingsp.SpCode)))
                    {
                        dcElementD3F10 dcelementd3f10 = iobjectspace.CreateObject<dcElementD3F10>();

                        dcelementd3f10.Name = crt.KatMCUsl != null ? crt.KatMCUsl.Code : "";
                        dcelementd3f10.doKol = crt.doKol;
                        dcelementd3f10.doSumma = crt.doSumma;
                        dcelementd3f10.Document01 = crt.Document01;
                        dcelementd3f10.Document02 = crt.Document02;
                        dcelementd3f10.KatOrg_Name = crt.KatOrg_Name;
                        dcelementd3f10.SchetSubSch = crt.SchetSubSch;
                        dcelementd3f10.doCostsFact = dcelementd3f10.doKol;

                        if (String.Equals(crt.Tidk, "факт"))
                        {
                            dcelementd3f10.doPrice = dcelementd3f10.doKol == 0.00M ? 0.00M : dcelementd3f10.doSumma / dcelementd3f10.doKol;
                        }

                        if (String.Equals(crt.Tidk, "план"))
                        {
                            dcelementd3f10.doPrice = dcelementd3f10.doKol == 0.00M ? 0.00M : dcelementd3f10.doSumma / dcelementd3f10.doKol * GetNorma_D3F10;
                        }

                        dcelementd3f10.doCosts = dcelementd3f10.doCostsFact * dcelementd3f10.doPrice;

                        dclistdcelementd3f10.prTranscripts.Add(dcelementd3f10);
                    }
                }
                #endregion 0102, 0104

                #region 0201
                // The coefficient of the costing's unit, or 0 when none is set; it only decides
                // which time value and rate are used below.
                decimal ValueGetNorm = lcosting.KatMCUslSP_KatEd == null ? 0.00M : lcosting.KatMCUslSP_KatEd.doKoeff;

                decimal dVrM = 0.00M;
                decimal dVrCHel = 0.00M;

                // If several requisites share a code, the last one wins; a missing one leaves its
                // value at 0.
                foreach (CostingSP_KatDocReq crt in lcosting.CostingSP_KatDocReqCollection)
                {
                  if (String.Equals(crt.KatDocReq.Code, "ТВрМ"))
                  {
                     dVrM = crt.doValue;
                  }

                  if (String.Equals(crt.KatDocReq.Code, "ТВрЧ"))
                  {
                     dVrCHel = crt.doValue;
                  }
                }

                // Both rate norms are fetched for every section code, though only 0201 uses them.
                decimal GetNorma_D3F10_M = Ixlatro.Calculation.Module.BusinessObjects.KatEcoNorm.GetNorma(Ixlatro.Calculation.Module.BusinessObjects.KatEcoNorm.Sn_StCHelM, lcosting.dDoc, cursession);
                decimal GetNorma_D3F10_Ch = Ixlatro.Calculation.Module.BusinessObjects.KatEcoNorm.GetNorma(Ixlatro.Calculation.Module.BusinessObjects.KatEcoNorm.Sn_StCHelCh, lcosting.dDoc, cursession);


                if (Array.IndexOf(new string[] { "0201" }, costingsp.SpCode) != -1)
                {
                    bool boHasWorkLines = false;
                    foreach (CostingSP_WorkCost crt in lcosting.CostingSP_WorkCostCollection.Where(t => String.Equals(t.KatArtCalc_Code, costingsp.SpCode)))
                    {
                        boHasWorkLines = true;

                        dcElementD3F10 dcelementd3f10 = iobjectspace.CreateObject<dcElementD3F10>();

                        dcelementd3f10.Name = crt.Name;
                        dcelementd3f10.doKol = crt.doKol;
                        dcelementd3f10.doSumma = crt.doSumma;
                        dcelementd3f10.Document01 = crt.Document01;
                        dcelementd3f10.Document02 = crt.Document02;

                        // Multiplication binds before !=, so this picks dVrM when both the
                        // coefficient and dVrM are nonzero, otherwise dVrCHel. Example:
                        // coefficient 1, dVrM 3, dVrCHel 5 gives 3; coefficient 0 gives 5.
                        dcelementd3f10.doCostsFact = ValueGetNorm * dVrM != 0.00M ? dVrM : dVrCHel;

                        // BU derives the price as the line sum over that time, or 0 when the time
                        // is 0. UU takes the rate norm matching the time value chosen above.
                        if (lcosting.EnuMethodCalc == Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                          dcelementd3f10.doPrice = dcelementd3f10.doCostsFact != 0.00M ? dcelementd3f10.doSumma / dcelementd3f10.doCostsFact : 0.00M;
                        if (lcosting.EnuMethodCalc == Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_UU)
                          dcelementd3f10.doPrice = ValueGetNorm * dVrM != 0.00M ? GetNorma_D3F10_M : GetNorma_D3F10_Ch;

                        dcelementd3f10.doCosts = dcelementd3f10.doCostsFact * dcelementd3f10.doPrice;

                        dclistdcelementd3f10.prTranscripts.Add(dcelementd3f10);
                    }

                  // With no work lines, one unnamed element still shows the time and, under UU
                  // only, the rate; under BU its price is not assigned here.
                  if (!boHasWorkLines)
              {
                        dcElementD3F10 dcelementd3f10 = iobjectspace.CreateObject<dcElementD3F10>();
                        dcelementd3f10.doCostsFact = ValueGetNorm * dVrM != 0.00M ? dVrM : dVrCHel;

                        if (lcosting.EnuMethodCalc == Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_UU)
                          dcelementd3f10.doPrice = ValueGetNorm * dVrM != 0.00M ? GetNorma_D3F10_M : GetNorma_D3F10_Ch;

                        dcelementd3f10.doCosts = dcelementd3f10.doCostsFact * dcelementd3f10.doPrice;

                        dclistdcelementd3f10.prTranscripts.Add(dcelementd3f10);
                    }
                  }
                #endregion 0201

                // Общая часть - сохраняем
                iobjectspace.CommitChanges();

                // Общая часть - работаем с детальным видом
                DetailView LocalDetailView = Application.CreateDetailView(iobjectspace, dclistdcelementd3f10);
                // Edit mode with a modal window and a DialogController lets the user review the
                // breakdown and close it with the dialog's buttons.
                LocalDetailView.ViewEditMode = ViewEditMode.Edit;

                e.ShowViewParameters.CreatedView = LocalDetailView;
                e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
                // Контроллер для всплывающего окна
                e.ShowViewParameters.Controllers.Add(Application.CreateController<DialogController>());
            }
        }

    }
}
