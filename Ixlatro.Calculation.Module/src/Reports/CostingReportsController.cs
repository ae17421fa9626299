/*
 * Adds a Reports menu to the detail view of a Costing document. Choosing an item builds one of
 * five DevExpress reports and opens it in a modal print preview. The constructor fills the
 * single-choice action with items, and each item's Id selects one branch of
 * CostingReportsAction_Execute. The D3O2 report gets only the document Oid; the other four are
 * given a BindingList of row objects built here from the document's spec rows, with catalog items
 * looked up again through a separate UnitOfWork. For the BU calculation method, the actual rows
 * are merged with rows of a plan Costing found through OrderSP, so plan and actual columns appear
 * side by side. ShowReportD3O6 and ShowReportD3O7 are static and need only a session and an Oid,
 * so they can run without the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;

using DevExpress.XtraReports.UI;

using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Reports
{
    /// <summary>
    /// View controller for Costing documents. Its single action is created in InitializeComponent
    /// and then reshaped in the constructor.
    /// </summary>
    public class CostingReportsController : ObjectViewController
    {
        /// <summary>
        /// Container that owns the action created in InitializeComponent; Dispose releases it
        /// together with the action.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The Reports menu. Each item's Id is the key that CostingReportsAction_Execute compares
        /// against.
        /// </summary>
        private SingleChoiceAction CostingReportsAction;

        public CostingReportsController()
        {
            // Must run first: it creates the action, so the settings below would hit a null field
            // without it. Those settings also replace the caption set there.
            InitializeComponent();
            CostingReportsAction.Caption = "Отчёты";
            CostingReportsAction.ImageName = "Print";
            CostingReportsAction.ImageMode = ImageMode.UseActionImage;
            // ItemIsOperation makes picking an item run Execute at once, instead of just making it
            // the current choice.
            CostingReportsAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            // With these three targets the menu appears only in a top-level detail view whose
            // object is a Costing, so Execute can cast View.CurrentObject to Costing.
            CostingReportsAction.TargetObjectType = typeof(Costing);
            CostingReportsAction.TargetViewNesting = Nesting.Root;
            CostingReportsAction.TargetViewType = ViewType.DetailView;

            // The first argument is the Id matched in Execute and the second is the menu text.
            // These Id literals must stay in step with the string tests in Execute.
            ChoiceActionItem item = new ChoiceActionItem("reportD3O2", "Отчетная калькуляция [D3.O2]", null);
            item.ImageName = "Print";
            ChoiceActionItem item3 = new ChoiceActionItem("reportD3O3", "Расшифровка затрат на приобретение сырья, материалов, вспомогательных материалов [D3.O3]", null);
            item3.ImageName = "Print";
            ChoiceActionItem item4 = new ChoiceActionItem("reportD3O4", "Расшифровка затрат на основную заработную плату [D3.O4]", null);
            item4.ImageName = "Print";
            ChoiceActionItem item5 = new ChoiceActionItem("reportD3O6", "Расшифровка затрат на приобретение полуфабрикатов [D3.O6]", null);
            item5.ImageName = "Print";
            ChoiceActionItem item6 = new ChoiceActionItem("reportD3O7", "Расшифровка затрат на приобретение комплектующих изделий [D3.O7]", null);
            item6.ImageName = "Print";

            // Items show in the order they are added, so D3O7 comes first in the menu, followed by
            // D3O2, D3O3, D3O4 and D3O6.
            CostingReportsAction.Items.Add(item6);
            CostingReportsAction.Items.Add(item);
            CostingReportsAction.Items.Add(item3);
            CostingReportsAction.Items.Add(item4);
            CostingReportsAction.Items.Add(item5);



        }
        protected override void OnActivated()
        {
            base.OnActivated();

        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        #region Кнопка отчётов для калькуляций
        // Кнопка работает с документом Costing, значит это отчёт 2-го рода: от документа в выбранный.
        private void CostingReportsAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // A detail view can have no current object, and then nothing happens. Each branch
            // below casts with as and reads costing.Oid, relying on the action's Costing target
            // type.
            if (View.CurrentObject != null)
            {
                // The Ids are distinct, so only one of these sequential if blocks matches per
                // call.
                if (e.SelectedChoiceActionItem.Id == "reportD3O2")
                {
                    Costing costing = View.CurrentObject as Costing;

                    // Report D3O2 is the only one that gets no data source from this controller.
                    XtraReportCostingD3O2 report = new XtraReportCostingD3O2();
                    // Only the key is passed; this report loads its own data through the
                    // xtraParamCosting parameter.
                    report.Parameters["xtraParamCosting"].Value = costing.Oid;
                    // CreateDocument builds the pages before the preview opens. The preview dialog
                    // is modal, so the handler returns only when the user closes it.
                    report.CreateDocument();
                    PrintTool tool = new ReportPrintTool(report, false);
                    // The parameter values are already set in code, so the parameters panel stays
                    // hidden.
                    tool.AutoShowParametersPanel = false;
                    tool.ShowPreviewDialog();
                }
// Report D3O3 lists the spec rows with calculation article 0101, one row per line, sorted into
// material groups by account.
if (e.SelectedChoiceActionItem.Id == "reportD3O3")
                {
                    Costing costing = View.CurrentObject as Costing;

                    // не используем текущую сессию т.к. мы должны видеть актуальные значения связанных документов без учета
                    // текущих не сохраненных изменений
                    Session cursession = ((XPObjectSpace)ObjectSpace).Session;
                    // A new UnitOfWork on the same data layer. Catalog items and organizations
                    // below are read through it, while the spec rows themselves come from
                    // ObjectSpace.
                    UnitOfWork uow = new UnitOfWork(cursession.DataLayer);
                    {
                        // The document key drives the spec-row query below.
                        int param_costing_oid = costing.Oid;

                        // Rows for the report. Each row has plan (doPl) and actual (doFa) columns,
                        // and which ones are filled depends on the calculation method.
                        BindingList<eXtraRD03O3> BdlExtrard03O3 = new BindingList<eXtraRD03O3>();

                        // Spec rows of this document with article 0101. The same query is run
                        // again for the plan document further down.
                        IList<CostingSP_Trans> cursptrans = ObjectSpace.GetObjects<CostingSP_Trans>(CriteriaOperator.Parse("Costing.Oid == ? and KatArtCalc_Code == ?", param_costing_oid, "0101"));


                        // Standard method: this document's figures go into the plan columns, and
                        // no actual columns are filled.
                        if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_Standart)
                        {
                            foreach (CostingSP_Trans cspt in cursptrans)
                            {
                                // Looks up the catalog item again by its code through uow. When
                                // the row has no item, katmcusl stays null, and every catalog
                                // field below falls back to empty text, with Oid 0.
                                KatMCUsl katmcusl = cspt.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt.KatMCUsl.Code, uow, 2) : cspt.KatMCUsl;

                                eXtraRD03O3 item = new eXtraRD03O3();
                                // The Oid stored here is the key that the BU plan pass matches on
                                // later.
                                item.KatMCUsl_Oid = katmcusl != null ? katmcusl.Oid : 0;
                                item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                                item.KatMCUsl_OKPD = katmcusl != null ? katmcusl.OKPD : "";
                                item.KatMCUsl_EKPS = katmcusl != null ? katmcusl.EKPS : "";
                                item.KatMCUsl_FNN = katmcusl != null ? katmcusl.FNN : "";
                                item.KatEd_Abbr = katmcusl != null ? (katmcusl.KatEd != null ? katmcusl.KatEd.Abbr : "") : "";
                                // Plan figures are copied straight from the spec row.
                                item.doPlKol = cspt.doKol;
                                item.doPlPrice = cspt.doPrice;
                                // The amount is computed here as price times quantity rather than
                                // read from the row. For example, a price of 2.5 and a quantity of
                                // 40 give 100.
                                item.doPlSumma = cspt.doPrice * cspt.doKol;
                                // Document02 is carried into the report unchanged.
                                item.Document02 = cspt.Document02;
                                // Структура Номенклатурные группы затрат.
                                item.SchetSubSch = cspt.SchetSubSch;
                                // An exact match on 10.01 or 10.02 gives group 1, and any other
                                // account gives group 2 for now.
                                if (string.Equals(item.SchetSubSch, "10.01") || string.Equals(item.SchetSubSch, "10.02"))
                                {
                                    item.sGroup = "1. Сырьё и основные материалы";
                                }
                                else
                                {
                                    item.sGroup = "2. Вспомогательные материалы";
                                };

                                // This test runs after the one above and so overrides it. Any
                                // account that contains 20. anywhere, such as 20.01, moves from
                                // group 2 to group 3.
                                if (item.SchetSubSch.IndexOf("20.") != -1)
                                {
                                    item.sGroup = "3. Возвратыне отходы";
                                }

                                // Заполнение реквезитов поставщика ЭКС
                                item.KatOrg_Name = cspt.KatOrg_Name;
                                // Exact-name lookup through uow; letter case and spaces must match
                                // the stored name.
                                XPCollection<KatOrg> cursptorgs = new XPCollection<KatOrg>(PersistentCriteriaEvaluationBehavior.InTransaction, uow, CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                                if (cursptorgs.Count > 0)
                                {
                                    // If several organizations share the name, the first one in
                                    // the collection supplies the INN. If none matches, KatOrg_INN
                                    // keeps its initial value.
                                    KatOrg cursptorg = cursptorgs[0];
                                    item.KatOrg_INN = cursptorg.INN;
                                };





                                // One report row per spec row; the standard branch never merges
                                // rows.
                                BdlExtrard03O3.Add(item);
                            }
                        };
                        //  =========================================================================================================================================================================
                        if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            foreach (CostingSP_Trans cspt in cursptrans)
                            {
                                // Same catalog lookup through uow as in the standard branch.
                                KatMCUsl katmcusl = cspt.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt.KatMCUsl.Code, uow, 2) : cspt.KatMCUsl;

                                eXtraRD03O3 item = new eXtraRD03O3();
                                item.KatMCUsl_Oid = katmcusl != null ? katmcusl.Oid : 0;
                                item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                                item.KatMCUsl_OKPD = katmcusl != null ? katmcusl.OKPD : "";
                                item.KatMCUsl_EKPS = katmcusl != null ? katmcusl.EKPS : "";
                                item.KatMCUsl_FNN = katmcusl != null ? katmcusl.FNN : "";
                                item.KatEd_Abbr = katmcusl != null ? (katmcusl.KatEd != null ? katmcusl.KatEd.Abbr : "") : "";

                                // The mapping is the same as in the standard branch, except that
                                // the figures go into the doFa columns.
                                item.doFaKol = cspt.doKol;
                                item.doFaPrice = cspt.doPrice;
                                // Actual amount = price × quantity, computed here.
                                item.doFaSumma = cspt.doPrice * cspt.doKol;
                                item.Document02 = cspt.Document02;

                                // Структура Номенклатурные группы затрат.
                                item.SchetSubSch = cspt.SchetSubSch;
                                if (string.Equals(item.SchetSubSch, "10.01") || string.Equals(item.SchetSubSch, "10.02"))
                                {
                                    item.sGroup = "1. Сырьё и основные материалы";
                                }
                                else
                                {
                                    item.sGroup = "2. Вспомогательные материалы";
                                };

                                if (item.SchetSubSch.IndexOf("20.") != -1)
                                {
                                    item.sGroup = "3. Возвратыне отходы";
                                }


                                // Заполнение реквезитов поставщика ЭКС
                                item.KatOrg_Name = cspt.KatOrg_Name;
                                // Same exact-name organization lookup as above, giving the first
                                // match's INN.
                                XPCollection<KatOrg> cursptorgs = new XPCollection<KatOrg>(PersistentCriteriaEvaluationBehavior.InTransaction, uow, CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                                if (cursptorgs.Count > 0)
                                {
                                    KatOrg cursptorg = cursptorgs[0];
                                    item.KatOrg_INN = cursptorg.INN;
                                };


                                // Actual rows are added one per spec row. Plan rows are matched
                                // against them by catalog Oid afterwards.
                                BdlExtrard03O3.Add(item);
                            }
                        };
                        //  =========================================================================================================================================================================
                        if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            // The cipher code, or empty text when the document has none, is looked
                            // up through the ObjectSpace session. Costing_Oid_Plan of the result
                            // is the plan document's Oid.
                            Int32 param_costing_oid_plan = OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession).Costing_Oid_Plan;

                            // A value of zero or below means no plan document, and the report then
                            // shows actual columns only.
                            if (param_costing_oid_plan > 0)
                            {
                                // Plan rows come from ObjectSpace with the same article filter,
                                // 0101, as the actual rows.
                                IList<CostingSP_Trans> cursptrans_plan = ObjectSpace.GetObjects<CostingSP_Trans>(CriteriaOperator.Parse("Costing.Oid == ? and KatArtCalc_Code == ?", param_costing_oid_plan, "0101"));
                                foreach (CostingSP_Trans cspt_plan in cursptrans_plan)
                                {
                                    // The plan row's catalog item is looked up again through uow,
                                    // so its Oid can be compared with the Oids stored on actual
                                    // rows.
                                    KatMCUsl katmcusl = cspt_plan.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt_plan.KatMCUsl.Code, uow, 2) : cspt_plan.KatMCUsl;

                                    // Each plan row is matched to an actual row by catalog Oid,
                                    // and a row with no catalog item counts as Oid 0.
                                    // If two actual rows share the same catalog item, the
                                    // first of them is matched.
                                    eXtraRD03O3 item = BdlExtrard03O3.FirstOrDefault(t => t.KatMCUsl_Oid == (katmcusl != null ? katmcusl.Oid : 0));
                                    // A matched row gets the plan figures written over its
                                    // defaults. A plan row without a catalog item can still match
                                    // an actual row with Oid 0; in that case nothing is written,
                                    // and because item is not null no row is added either, so its
                                    // figures do not appear.
                                    if (item != null && katmcusl != null)
                                    {
                                        item.doPlKol = cspt_plan.doKol;
                                        item.doPlPrice = cspt_plan.doPrice;
                                        item.doPlSumma = cspt_plan.doPrice * cspt_plan.doKol;
                                    };

                                    // A plan line with no matching actual row becomes a row of its
                                    // own, with only the plan columns filled.
                                    if (item == null)
                                    {
                                        item = new eXtraRD03O3();
                                        item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                                        item.KatMCUsl_OKPD = katmcusl != null ? katmcusl.OKPD : "";
                                        item.KatMCUsl_EKPS = katmcusl != null ? katmcusl.EKPS : "";
                                        item.KatMCUsl_FNN = katmcusl != null ? katmcusl.FNN : "";
                                        item.KatEd_Abbr = katmcusl != null ? (katmcusl.KatEd != null ? katmcusl.KatEd.Abbr : "") : "";
                                        // Plan figures only; the actual columns of this row stay
                                        // at their initial values.
                                        item.doPlKol = cspt_plan.doKol;
                                        item.doPlPrice = cspt_plan.doPrice;
                                        item.doPlSumma = cspt_plan.doPrice * cspt_plan.doKol;
                                        // The grouping below repeats the rules used for actual
                                        // rows, so plan-only rows land in the same sections.
                                        item.Document02 = cspt_plan.Document02;

                                        // Структура Номенклатурные группы затрат.
                                        item.SchetSubSch = cspt_plan.SchetSubSch;
                                        if (string.Equals(item.SchetSubSch, "10.01") || string.Equals(item.SchetSubSch, "10.02"))
                                        {
                                            item.sGroup = "1. Сырьё и основные материалы";
                                        }
                                        else
                                        {
                                            item.sGroup = "2. Вспомогательные материалы";
                                        };

                                        // As before, an account containing 20. overrides group 2
                                        // and gives group 3.
                                        if (item.SchetSubSch.IndexOf("20.") != -1)
                                        {
                                            item.sGroup = "3. Возвратыне отходы";
                                        }

                                        // Заполнение реквезитов поставщика ЭКС
                                        item.KatOrg_Name = cspt_plan.KatOrg_Name;
                                        // Same exact-name organization lookup as for actual rows.
                                        XPCollection<KatOrg> cursptorgs = new XPCollection<KatOrg>(PersistentCriteriaEvaluationBehavior.InTransaction, uow, CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                                        if (cursptorgs.Count > 0)
                                        {
                                            KatOrg cursptorg = cursptorgs[0];
                                            item.KatOrg_INN = cursptorg.INN;
                                        };

                                        BdlExtrard03O3.Add(item);
                                    }
                                }
                            }
                        };
                        //  =========================================================================================================================================================================

                        XtraReportCostingD3O3 report = new XtraReportCostingD3O3();

                        // Header parameters come from the document: its product code and name, and
                        // the year of its period, with empty text when a reference is missing.
                        report.Parameters["KatMCUsl_Code"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Code;
                        report.Parameters["KatMCUsl_Name"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Name;
                        // The year is passed as text, or as empty text when the document has no
                        // period.
                        report.Parameters["ReportYear"].Value = costing.KatPeriod == null ? "" : costing.KatPeriod.iYear.ToString();

                        // The report reads the prepared list. Rows are not sorted here, so they
                        // stay in the order they were added: actual or standard rows first, then
                        // plan-only rows.
                        report.DataSource = BdlExtrard03O3;

                        report.CreateDocument();



                        PrintTool tool = new ReportPrintTool(report, false);
                        tool.AutoShowParametersPanel = false;
                        // Modal preview; the handler returns when the window closes.
                        tool.ShowPreviewDialog();

                    }
                }
                // Report D3O4 breaks down base wages, article 0201, by the kind code in
                // Document02.
                if (e.SelectedChoiceActionItem.Id == "reportD3O4")
                {
                    Costing costing = View.CurrentObject as Costing;

                    // не используем текущую сессию т.к. мы должны видеть актуальные значения связанных документов без учета
                    // текущих не сохраненных изменений
                    Session cursession = ((XPObjectSpace)ObjectSpace).Session;
                    UnitOfWork uow = new UnitOfWork(cursession.DataLayer);
                    {
                        // Key for the work-cost query below.
                        int param_costing_oid = costing.Oid;

                        // Wage rows. Piece-rate and time-based lines stay separate, and every
                        // other kind is folded into one row per group.
                        BindingList<eXtraRD03O4> BdlExtrard03O4 = new BindingList<eXtraRD03O4>();

                        // Work-cost rows of the document with article 0201.
                        IList<CostingSP_WorkCost> cursptrans = ObjectSpace.GetObjects<CostingSP_WorkCost>(CriteriaOperator.Parse("Costing.Oid == ? and KatArtCalc_Code == ?", param_costing_oid, "0201"));


                        // Standard method: the document's wage lines fill the plan columns.
                        if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_Standart)
                        {
                            foreach (CostingSP_WorkCost cspt in cursptrans)
                            {
                                // find_flag true means the line is merged into an existing row of
                                // its group. Only SDEL and POVR clear it.
                                bool find_flag = true;

                                eXtraRD03O4 item = new eXtraRD03O4();
                                item.Name = cspt.Name;
                                item.doPlKol = cspt.doKol;
                                item.doPlPrice = cspt.doPrice;
                                // Plan amount = quantity × price, computed here.
                                item.doPlSumma = cspt.doKol * cspt.doPrice;
                                // Upper-casing makes the kind codes below match regardless of
                                // letter case; for example, sdel becomes SDEL.
                                item.Document02 = cspt.Document02.ToUpper();
                                // SDEL and POVR set groups 1 and 2 and keep the line's own name
                                // and figures.
                                if (string.Equals(item.Document02, "SDEL"))
                                {
                                    item.sGroup = "1. Сдельно";
                                    item.nGroup = 1;
                                    find_flag = false;
                                }
                                if (string.Equals(item.Document02, "POVR"))
                                {
                                    item.sGroup = "2. Повременно";
                                    item.nGroup = 2;
                                    find_flag = false;
                                };
                                // STIM, RK, OY and SPN each replace the line's name with a fixed
                                // group title, so the merged row shows that title whichever line
                                // came first.
                                if (string.Equals(item.Document02, "STIM"))
                                {
                                    item.sGroup = "3. Начисления стимулирующего характера";
                                    item.Name = "Начисления стимулирующего характера";
                                    item.nGroup = 3;
                                };
                                // РАЙК Начисления, обусловленные районным регулированием
                                if (string.Equals(item.Document02, "RK"))
                                {
                                    item.sGroup = "4. Начисления, обусловленные районным регулированием";
                                    item.Name = "Начисления, обусловленные районным регулированием";
                                    item.nGroup = 4;
                                }
                                // OY  Начисления за работу в условиях, отклоняющихся от нормальных
                                if (string.Equals(item.Document02, "OY"))
                                {
                                    item.sGroup = "5. Начисления за работу в условиях, отклоняющихся от нормальных";
                                    item.Name = "Начисления за работу в условиях, отклоняющихся от нормальных";
                                    item.nGroup = 5;
                                    item.nGroup = 5;
                                }
                                // SPN Специальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика).
                                if (string.Equals(item.Document02, "SPN"))
                                {
                                    item.sGroup = "6. Специальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика)";
                                    item.Name = "пециальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика)";
                                    item.nGroup = 6;
                                    item.nGroup = 6;
                                };

                                // Merging: the first line of a group is added as is, and later
                                // lines add only their amount to it. For example, STIM lines of
                                // 100 and 50 give one row with doPlSumma 150, while quantity and
                                // price stay those of the first line. A line whose code matches
                                // none of the six keeps the nGroup a new item starts with, so all
                                // such lines merge with each other.
                                if (find_flag == true)
                                {
                                    // SingleOrDefault throws InvalidOperationException on two
                                    // matches, so each merged group must stay a single row. The
                                    // add-or-sum step below keeps it that way.
                                    eXtraRD03O4 item1 = BdlExtrard03O4.SingleOrDefault<eXtraRD03O4>(t => t.nGroup == item.nGroup);
                                    if (item1 != null)
                                    {
                                        item1.doPlSumma = item1.doPlSumma + item.doPlSumma;
                                    }
                                    else
                                    {
                                        // First line of its group: it becomes the row later lines
                                        // add into.
                                        BdlExtrard03O4.Add(item);
                                    };
                                }
                                else
                                {
                                    // Piece-rate and time-based lines are always added as separate
                                    // rows.
                                    BdlExtrard03O4.Add(item);
                                };
                            }
                        };
                        //  =========================================================================================================================================================================
                        if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            foreach (CostingSP_WorkCost cspt in cursptrans)
                            {
                                bool find_flag = true;

                                eXtraRD03O4 item = new eXtraRD03O4();
                                item.Name = cspt.Name;
                                // Actual figures only; this document's lines fill no plan columns
                                // here.
                                item.doFaKol = cspt.doKol;
                                item.doFaPrice = cspt.doPrice;
                                item.doFaSumma = cspt.doKol * cspt.doPrice;
                                // Same case-insensitive kind code as in the standard branch.
                                item.Document02 = cspt.Document02.ToUpper();
                                if (string.Equals(item.Document02, "SDEL"))
                                {
                                    item.sGroup = "1. Сдельно";
                                    item.nGroup = 1;
                                    find_flag = false;
                                }
                                if (string.Equals(item.Document02, "POVR"))
                                {
                                    item.sGroup = "2. Повременно";
                                    item.nGroup = 2;
                                    find_flag = false;
                                };
                                if (string.Equals(item.Document02, "STIM"))
                                {
                                    item.sGroup = "3. Начисления стимулирующего характера";
                                    item.Name = "Начисления стимулирующего характера";
                                    item.nGroup = 3;
                                };
                                // РАЙК Начисления, обусловленные районным регулированием
                                if (string.Equals(item.Document02, "RK"))
                                {
                                    item.sGroup = "4. Начисления, обусловленные районным регулированием";
                                    item.Name = "Начисления, обусловленные районным регулированием";
                                    item.nGroup = 4;
                                }
                                // OY  Начисления за работу в условиях, отклоняющихся от нормальных
                                if (string.Equals(item.Document02, "OY"))
                                {
                                    item.sGroup = "5. Начисления за работу в условиях, отклоняющихся от нормальных";
                                    item.Name = "Начисления за работу в условиях, отклоняющихся от нормальных";
                                    item.nGroup = 5;
                                    item.nGroup = 5;
                                }
                                // SPN Специальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика).
                                if (string.Equals(item.Document02, "SPN"))
                                {
                                    item.sGroup = "6. Специальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика)";
                                    item.Name = "пециальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика)";
                                    item.nGroup = 6;
                                    item.nGroup = 6;
                                };
                                // Merged groups sum only doFaSumma; doFaKol and doFaPrice keep the
                                // first line's values.
                                if (find_flag == true)
                                {
                                    // Same single-row-per-group lookup, here over actual rows.
                                    eXtraRD03O4 item1 = BdlExtrard03O4.SingleOrDefault<eXtraRD03O4>(t => t.nGroup == item.nGroup);
                                    if (item1 != null)
                                    {
                                        item1.doFaSumma = item1.doFaSumma + item.doFaSumma;
                                    }
                                    else
                                    {
                                        BdlExtrard03O4.Add(item);
                                    };
                                }
                                else
                                {
                                    BdlExtrard03O4.Add(item);
                                };
                            }
                        };
                        //  =========================================================================================================================================================================
                        if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            // Same plan lookup as in D3O3, again through the ObjectSpace session
                            // and keyed by the cost cipher code.
                            Int32 param_costing_oid_plan = OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession).Costing_Oid_Plan;

                            if (param_costing_oid_plan > 0)
                            {
                                // Plan wage lines are read through ObjectSpace with the same
                                // article filter.
                                IList<CostingSP_WorkCost> cursptrans_plan = ObjectSpace.GetObjects<CostingSP_WorkCost>(CriteriaOperator.Parse("Costing.Oid == ? and KatArtCalc_Code == ?", param_costing_oid_plan, "0201"));
                                foreach (CostingSP_WorkCost cspt_plan in cursptrans_plan)
                                {
                                    // Same merge flag rule as for actual lines.
                                    bool find_flag = true;

                                    eXtraRD03O4 item = new eXtraRD03O4();

                                    item.Name = cspt_plan.Name;
                                    item.doPlKol = cspt_plan.doKol;
                                    item.doPlPrice = cspt_plan.doPrice;
                                    item.doPlSumma = cspt_plan.doKol * cspt_plan.doPrice;
                                    // The kind code is upper-cased, as for actual lines, so the
                                    // same six tests apply.
                                    item.Document02 = cspt_plan.Document02.ToUpper();
                                    if (string.Equals(item.Document02, "SDEL"))
                                    {
                                        item.sGroup = "1. Сдельно";
                                        item.nGroup = 1;
                                        find_flag = false;
                                    }
                                    if (string.Equals(item.Document02, "POVR"))
                                    {
                                        item.sGroup = "2. Повременно";
                                        item.nGroup = 2;
                                        find_flag = false;
                                    };
                                    if (string.Equals(item.Document02, "STIM"))
                                    {
                                        item.sGroup = "3. Начисления стимулирующего характера";
                                        item.Name = "Начисления стимулирующего характера";
                                        item.nGroup = 3;
                                    };
                                    // РАЙК Начисления, обусловленные районным регулированием
                                    if (string.Equals(item.Document02, "RK"))
                                    {
                                        item.sGroup = "4. Начисления, обусловленные районным регулированием";
                                        item.Name = "Начисления, обусловленные районным регулированием";
                                        item.nGroup = 4;
                                    }
                                    // OY  Начисления за работу в условиях, отклоняющихся от нормальных
                                    if (string.Equals(item.Document02, "OY"))
                                    {
                                        item.sGroup = "5. Начисления за работу в условиях, отклоняющихся от нормальных";
                                        item.Name = "Начисления за работу в условиях, отклоняющихся от нормальных";
                                        item.nGroup = 5;
                                        item.nGroup = 5;
                                    }
                                    // SPN Специальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика).
                                    if (string.Equals(item.Document02, "SPN"))
                                    {
                                        item.sGroup = "6. Специальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика)";
                                        item.Name = "пециальные надбавки при выполнении работ, оказании услуг в командировках на территорию иностранных государств, необходимость которых определена требованиями государственного заказчика (заказчика)";
                                        item.nGroup = 6;
                                        item.nGroup = 6;
                                    }

                                    // For merged groups, the plan amount is added to the row that
                                    // already holds the group, which may be the actual row built
                                    // above, so one row shows both. For example, an actual STIM
                                    // total of 150 and a plan STIM line of 120 end up on the same
                                    // row.
                                    if (find_flag == true)
                                    {
                                        // Finds the group row created by either pass;
                                        // SingleOrDefault requires that there be at most one.
                                        eXtraRD03O4 item1 = BdlExtrard03O4.SingleOrDefault<eXtraRD03O4>(t => t.nGroup == item.nGroup);
                                        if (item1 != null)
                                        {
                                            item1.doPlSumma = item1.doPlSumma + item.doPlSumma;
                                        }
                                        else
                                        {
                                            BdlExtrard03O4.Add(item);
                                        };
                                    }
                                    else
                                    {
                                        // SDEL and POVR plan lines are appended as their own rows
                                        // and are not paired with actual lines.
                                        BdlExtrard03O4.Add(item);
                                    };
                                }
                            }
                        };
                        //  =========================================================================================================================================================================

                        XtraReportCostingD3O4 report = new XtraReportCostingD3O4();

                        // Same header parameters as in D3O3: product code, product name and period
                        // year.
                        report.Parameters["KatMCUsl_Code"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Code;
                        report.Parameters["KatMCUsl_Name"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Name;
                        report.Parameters["ReportYear"].Value = costing.KatPeriod == null ? "" : costing.KatPeriod.iYear.ToString();

                        report.DataSource = BdlExtrard03O4;

                        report.CreateDocument();

                        // Preview as in the other reports, with the parameters panel hidden.
                        PrintTool tool = new ReportPrintTool(report, false);
                        tool.AutoShowParametersPanel = false;
                        tool.ShowPreviewDialog();

                    }
                }
                // D3O6 and D3O7 are built by the static methods below from the Oid, using the
                // ObjectSpace session.
                if (e.SelectedChoiceActionItem.Id == "reportD3O6")
                {
                    Costing costing = View.CurrentObject as Costing;
                    // The static method reads the Costing again by this Oid from the same session.
                    ShowReportD3O6(((XPObjectSpace)ObjectSpace).Session, costing.Oid);
                }
                if (e.SelectedChoiceActionItem.Id == "reportD3O7")
                {
                    Costing costing = View.CurrentObject as Costing;
                    // Same call pattern as for D3O6.
                    ShowReportD3O7(((XPObjectSpace)ObjectSpace).Session, costing.Oid);
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds and previews the purchased semi-finished products report, article 0102, for the
        /// Costing with the given Oid. The document is read again from cursession by Oid, so the
        /// caller needs only the key; the Oid must belong to an existing Costing.
        /// </summary>
        public static void ShowReportD3O6(Session cursession, Int32 param_costing_oid)
        {
            // FindObject returns the single Costing whose Oid matches.
            Costing costing = cursession.FindObject<Costing>(CriteriaOperator.Parse("Oid == ?", param_costing_oid));

            // Catalog items and plan rows are read through this new UnitOfWork, and organizations
            // are looked up in cursession.
            UnitOfWork uow = new UnitOfWork(cursession.DataLayer);

            // Report rows; plan and actual columns are filled depending on the method.
            BindingList<eXtraRD03O6> BdlExtrard03O3 = new BindingList<eXtraRD03O6>();

            // Standard method: the document's own 0102 rows fill the plan columns.
            if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_Standart)
            {
                // Rows are filtered in memory from the document's collection by exact article
                // code.
                foreach (CostingSP_Products cspt in costing.CostingSP_ProductsCollection.Where<CostingSP_Products>(t => string.Equals(t.KatArtCalc_Code, "0102")))
                {
                    // Catalog item looked up again through uow; only its name is used below.
                    KatMCUsl katmcusl = cspt.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt.KatMCUsl.Code, uow, 2) : cspt.KatMCUsl;

                    eXtraRD03O6 item = new eXtraRD03O6();
                    item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                    // The codes and the unit come from the row's own catalog reference, not from
                    // the item looked up again.
                    item.OKPD = cspt.KatMCUsl != null ? cspt.KatMCUsl.OKPD : "";
                    item.EKPS = cspt.KatMCUsl != null ? cspt.KatMCUsl.EKPS : "";
                    item.FNN = cspt.KatMCUsl != null ? cspt.KatMCUsl.FNN : "";
                    item.Abbr = cspt.KatMCUsl != null ? (cspt.KatMCUsl.KatEd != null ? cspt.KatMCUsl.KatEd.Abbr : "") : "";
                    // Trim removes surrounding spaces so that the exact account tests below can
                    // match; for example, ' 10.01 ' becomes '10.01'.
                    item.SchetSubSch = cspt.SchetSubSch.Trim();
                    item.doPlKol = cspt.doKol;
                    item.doPlPrice = cspt.doPrice;
                    // Plan amount = quantity × price, computed here.
                    item.doPlSumma = cspt.doKol * cspt.doPrice;
                    item.Document02 = cspt.Document02;
                    item.KatOrg_Name = cspt.KatOrg_Name;
                    // FindObject with an exact-name criterion returns one matching organization or
                    // null.
                    KatOrg curKatOrg = cursession.FindObject<KatOrg>(CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                    // A missing organization leaves the INN as empty text.
                    item.KatOrg_INN = curKatOrg != null ? curKatOrg.INN : "";
                    // Group 1 is an exact 10.01 or 10.02 account. Otherwise, group 2 requires the
                    // account to start with 20.
                    if (string.Equals(item.SchetSubSch, "10.01") || string.Equals(item.SchetSubSch, "10.02"))
                    {
                        item.sGroup = "1. Покупные полуфабрикаты";
                        item.nGroup = 1;
                    }
                    else
                    {
                        // PadRight keeps Substring from throwing on short strings. '20.01' gives
                        // '20' and matches; '2' pads to '20' and matches too; '' pads to '00' and
                        // does not.
                        if (string.Equals(item.SchetSubSch.PadRight(2, '0').Substring(0, 2), "20"))
                        {
                            item.sGroup = "2. Возвратные отходы";
                            item.nGroup = 2;
                        }
                    }

                    // Only rows with a nonzero nGroup are listed, and the tests above give a group
                    // to accounts 10.01 and 10.02 and to those starting with 20.
                    if (item.nGroup != 0)
                    {
                        BdlExtrard03O3.Add(item);
                    }
                }
            }
            //  =========================================================================================================================================================================
            if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
            {
                // Same in-memory filter on article 0102.
                foreach (CostingSP_Products cspt in costing.CostingSP_ProductsCollection.Where<CostingSP_Products>(t => string.Equals(t.KatArtCalc_Code, "0102")))
                {
                    KatMCUsl katmcusl = cspt.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt.KatMCUsl.Code, uow, 2) : cspt.KatMCUsl;

                    eXtraRD03O6 item = new eXtraRD03O6();
                    item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                    item.OKPD = cspt.KatMCUsl != null ? cspt.KatMCUsl.OKPD : "";
                    item.EKPS = cspt.KatMCUsl != null ? cspt.KatMCUsl.EKPS : "";
                    item.FNN = cspt.KatMCUsl != null ? cspt.KatMCUsl.FNN : "";
                    item.Abbr = cspt.KatMCUsl != null ? (cspt.KatMCUsl.KatEd != null ? cspt.KatMCUsl.KatEd.Abbr : "") : "";
                    item.SchetSubSch = cspt.SchetSubSch.Trim();
                    item.doFaKol = cspt.doKol;
                    item.doFaPrice = cspt.doPrice;
                    // Actual amount = quantity × price.
                    item.doFaSumma = cspt.doKol * cspt.doPrice;
                    item.Document02 = cspt.Document02;
                    item.KatOrg_Name = cspt.KatOrg_Name;
                    // Same exact-name organization lookup in cursession.
                    KatOrg curKatOrg = cursession.FindObject<KatOrg>(CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                    item.KatOrg_INN = curKatOrg != null ? curKatOrg.INN : "";

                    if (string.Equals(item.SchetSubSch, "10.01") || string.Equals(item.SchetSubSch, "10.02"))
                    {
                        item.sGroup = "1. Покупные полуфабрикаты";
                        item.nGroup = 1;
                    }
                    else
                    { 
                        if (string.Equals(item.SchetSubSch.PadRight(2,'0').Substring(0,2),"20"))
                        {
                            item.sGroup = "2. Возвратные отходы";
                            item.nGroup = 2;
                        }
                    }

                    if (item.nGroup != 0)
                    {
                        BdlExtrard03O3.Add(item);
                    }
                }
                //  =========================================================================================================================================================================
                Int32 param_costing_oid_plan = OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession).Costing_Oid_Plan;

                // A plan Oid of zero or below skips the plan part.
                if (param_costing_oid_plan > 0)
                {
                    // Unlike the actual rows, plan rows are queried through uow, with the same
                    // article filter.
                    var cctp_sp_trans1 = new XPCollection<CostingSP_Products>(PersistentCriteriaEvaluationBehavior.InTransaction, uow,
                                            CriteriaOperator.Parse("Costing.Oid == ? and KatArtCalc_Code == ?", param_costing_oid_plan, "0102"));

                    foreach (CostingSP_Products cspt_plan in cctp_sp_trans1)
                    {
                        // The plan row's catalog item is looked up again so its name can be
                        // compared with actual rows.
                        KatMCUsl katmcusl = cspt_plan.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt_plan.KatMCUsl.Code, uow, 2) : cspt_plan.KatMCUsl;

                        eXtraRD03O6 item = new eXtraRD03O6();
                        item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                        item.OKPD = cspt_plan.KatMCUsl != null ? cspt_plan.KatMCUsl.OKPD : "";
                        item.EKPS = cspt_plan.KatMCUsl != null ? cspt_plan.KatMCUsl.EKPS : "";
                        item.FNN = cspt_plan.KatMCUsl != null ? cspt_plan.KatMCUsl.FNN : "";
                        item.Abbr = cspt_plan.KatMCUsl != null ? (cspt_plan.KatMCUsl.KatEd != null ? cspt_plan.KatMCUsl.KatEd.Abbr : "") : "";
                        // Trimmed so that the account tests below behave as for actual rows.
                        item.SchetSubSch = cspt_plan.SchetSubSch.Trim();
                        item.doPlKol = cspt_plan.doKol;
                        item.doPlPrice = cspt_plan.doPrice;
                        item.doPlSumma = cspt_plan.doKol * cspt_plan.doPrice;
                        item.Document02 = cspt_plan.Document02;
                        item.KatOrg_Name = cspt_plan.KatOrg_Name;
                        // Organization lookup as above.
                        KatOrg curKatOrg = cursession.FindObject<KatOrg>(CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                        item.KatOrg_INN = curKatOrg != null ? curKatOrg.INN : "";

                        if (string.Equals(item.SchetSubSch, "10.01") || string.Equals(item.SchetSubSch, "10.02"))
                        {
                            item.sGroup = "1. Покупные полуфабрикаты";
                            item.nGroup = 1;
                        }
                        else
                        {
                            if (string.Equals(item.SchetSubSch.PadRight(2, '0').Substring(0, 2), "20"))
                            {
                                item.sGroup = "2. Возвратные отходы";
                                item.nGroup = 2;
                            }
                        }

                        // Plan rows outside both groups are dropped before matching, as actual
                        // rows are.
                        if (item.nGroup != 0)
                        {
                            // Plan rows are matched by group and catalog name, not by Oid. Of two
                            // actual rows with the same name in a group, the first is matched.
                            // A matched row has its plan figures overwritten, not summed.
                            eXtraRD03O6 item1 = BdlExtrard03O3.FirstOrDefault<eXtraRD03O6>(t => t.nGroup == item.nGroup && t.KatMCUsl_Name == item.KatMCUsl_Name);
                            if (item1 != null)
                            {
                                // Plan columns are written onto the matched actual row.
                                item1.doPlKol = cspt_plan.doKol;
                                item1.doPlPrice = cspt_plan.doPrice;
                                item1.doPlSumma = cspt_plan.doKol * cspt_plan.doPrice;
                            }
                            else
                            {
                                // An unmatched plan row is added with only plan columns, for
                                // example a planned item with no actual row.
                                BdlExtrard03O3.Add(item);
                            }
                        }
                    }
                }
            }

            XtraReportCostingD3O6 report = new XtraReportCostingD3O6();

            // Header parameters from the document, with empty text for missing references.
            report.Parameters["KatMCUsl_Code"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Code;
            report.Parameters["KatMCUsl_Name"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Name;
            report.Parameters["ReportYear"].Value = costing.KatPeriod == null ? "" : costing.KatPeriod.iYear.ToString();

            report.DataSource = BdlExtrard03O3;

            // Pages are built from the prepared list before the preview opens.
            report.CreateDocument();

            PrintTool tool = new ReportPrintTool(report, false);
            tool.AutoShowParametersPanel = false;
            // Modal preview; the method returns when it is closed.
            tool.ShowPreviewDialog();

        }
        /// <summary>
        /// Builds and previews the purchased components report, article 0104, for the Costing with
        /// the given Oid. The flow matches ShowReportD3O6, but there is no account grouping, so
        /// every row is kept.
        /// </summary>
        public static void ShowReportD3O7(Session cursession, Int32 param_costing_oid)
        {
            // The document is read again by Oid and must exist.
            Costing costing = cursession.FindObject<Costing>(CriteriaOperator.Parse("Oid == ?", param_costing_oid));

            UnitOfWork uow = new UnitOfWork(cursession.DataLayer);

            // Report rows for components.
            BindingList<eXtraRD03O7> BdlExtrard03O3 = new BindingList<eXtraRD03O7>();

            // Standard method: the document's figures fill the plan columns.
            if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_Standart)
            {
                // Article 0104 rows of the document, filtered in memory.
                foreach (CostingSP_Products cspt in costing.CostingSP_ProductsCollection.Where<CostingSP_Products>(t => string.Equals(t.KatArtCalc_Code, "0104")))
                {
                    // Catalog item looked up again through uow, used for the name only.
                    KatMCUsl katmcusl = cspt.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt.KatMCUsl.Code, uow, 2) : cspt.KatMCUsl;

                    eXtraRD03O7 item = new eXtraRD03O7();
                    item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                    item.OKPD = cspt.KatMCUsl != null ? cspt.KatMCUsl.OKPD : "";
                    item.EKPS = cspt.KatMCUsl != null ? cspt.KatMCUsl.EKPS : "";
                    item.FNN = cspt.KatMCUsl != null ? cspt.KatMCUsl.FNN : "";
                    item.Abbr = cspt.KatMCUsl != null ? (cspt.KatMCUsl.KatEd != null ? cspt.KatMCUsl.KatEd.Abbr : "") : "";
                    item.SchetSubSch = cspt.SchetSubSch.Trim();
                    item.doPlKol = cspt.doKol;
                    item.doPlPrice = cspt.doPrice;
                    item.doPlSumma = cspt.doKol * cspt.doPrice;
                    item.Document02 = cspt.Document02;
                    item.KatOrg_Name = cspt.KatOrg_Name;
                    // Exact-name organization lookup; no match gives an empty INN.
                    KatOrg curKatOrg = cursession.FindObject<KatOrg>(CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                    item.KatOrg_INN = curKatOrg != null ? curKatOrg.INN : "";
                    // Every row is in the single group 1 whatever its account, so no row is
                    // dropped.
                    item.sGroup = "1. Приобретение комплектующих изделий";
                    item.nGroup = 1;
                    BdlExtrard03O3.Add(item);
                }
            }
            //  =========================================================================================================================================================================
            if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
            {
                // Same in-memory filter on article 0104.
                foreach (CostingSP_Products cspt in costing.CostingSP_ProductsCollection.Where<CostingSP_Products>(t => string.Equals(t.KatArtCalc_Code, "0104")))
                {
                    KatMCUsl katmcusl = cspt.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt.KatMCUsl.Code, uow, 2) : cspt.KatMCUsl;

                    eXtraRD03O7 item = new eXtraRD03O7();
                    item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                    item.OKPD = cspt.KatMCUsl != null ? cspt.KatMCUsl.OKPD : "";
                    item.EKPS = cspt.KatMCUsl != null ? cspt.KatMCUsl.EKPS : "";
                    item.FNN = cspt.KatMCUsl != null ? cspt.KatMCUsl.FNN : "";
                    item.Abbr = cspt.KatMCUsl != null ? (cspt.KatMCUsl.KatEd != null ? cspt.KatMCUsl.KatEd.Abbr : "") : "";
                    item.SchetSubSch = cspt.SchetSubSch.Trim();
                    item.doFaKol = cspt.doKol;
                    item.doFaPrice = cspt.doPrice;
                    item.doFaSumma = cspt.doKol * cspt.doPrice;
                    item.Document02 = cspt.Document02;
                    item.KatOrg_Name = cspt.KatOrg_Name;
                    KatOrg curKatOrg = cursession.FindObject<KatOrg>(CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                    item.KatOrg_INN = curKatOrg != null ? curKatOrg.INN : "";
                    item.sGroup = "1. Приобретение комплектующих изделий";
                    item.nGroup = 1;
                    BdlExtrard03O3.Add(item);
                }
                //  =========================================================================================================================================================================
                Int32 param_costing_oid_plan = OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession).Costing_Oid_Plan;

                // A plan Oid of zero or below leaves the report with actual columns only.
                if (param_costing_oid_plan > 0)
                {
                    // Plan rows are read through uow with article 0104.
                    var cctp_sp_trans1 = new XPCollection<CostingSP_Products>(PersistentCriteriaEvaluationBehavior.InTransaction, uow,
                                            CriteriaOperator.Parse("Costing.Oid == ? and KatArtCalc_Code == ?", param_costing_oid_plan, "0104"));
                    
                    foreach (CostingSP_Products cspt_plan in cctp_sp_trans1)
                    {
                        // The plan row's catalog item is looked up again so its name can be
                        // compared.
                        KatMCUsl katmcusl = cspt_plan.KatMCUsl != null ? KatMCUsl.GetKatMCUsl(cspt_plan.KatMCUsl.Code, uow, 2) : cspt_plan.KatMCUsl;

                        eXtraRD03O7 item = new eXtraRD03O7();
                        item.KatMCUsl_Name = katmcusl != null ? katmcusl.Name : "";
                        item.OKPD = cspt_plan.KatMCUsl != null ? cspt_plan.KatMCUsl.OKPD : "";
                        item.EKPS = cspt_plan.KatMCUsl != null ? cspt_plan.KatMCUsl.EKPS : "";
                        item.FNN = cspt_plan.KatMCUsl != null ? cspt_plan.KatMCUsl.FNN : "";
                        item.Abbr = cspt_plan.KatMCUsl != null ? (cspt_plan.KatMCUsl.KatEd != null ? cspt_plan.KatMCUsl.KatEd.Abbr : "") : "";
                        item.SchetSubSch = cspt_plan.SchetSubSch.Trim();
                        item.doPlKol = cspt_plan.doKol;
                        item.doPlPrice = cspt_plan.doPrice;
                        item.doPlSumma = cspt_plan.doKol * cspt_plan.doPrice;
                        item.Document02 = cspt_plan.Document02;
                        item.KatOrg_Name = cspt_plan.KatOrg_Name;
                        KatOrg curKatOrg = cursession.FindObject<KatOrg>(CriteriaOperator.Parse("Name == ?", item.KatOrg_Name));
                        item.KatOrg_INN = curKatOrg != null ? curKatOrg.INN : "";
                        // Plan rows get the same single group, so the group test in the match is
                        // always met.
                        item.sGroup = "1. Приобретение комплектующих изделий";
                        item.nGroup = 1;
                        // The match is by catalog name within group 1, and every row here is group
                        // 1. If actual rows share a name, the first of them is matched.
                        eXtraRD03O7 item1 = BdlExtrard03O3.FirstOrDefault<eXtraRD03O7>(t => t.nGroup == item.nGroup && t.KatMCUsl_Name == item.KatMCUsl_Name);
                        // A matched row has its plan figures overwritten, not summed, and an
                        // unmatched plan row becomes a row of its own.
                        if (item1 != null)
                        {
                            item1.doPlKol = cspt_plan.doKol;
                            item1.doPlPrice = cspt_plan.doPrice;
                            item1.doPlSumma = cspt_plan.doKol * cspt_plan.doPrice;
                        }
                        else
                        {
                            // A plan-only row has empty actual columns.
                            BdlExtrard03O3.Add(item);
                        }
                    }
                }
            }

            // Parameter and preview steps are the same as for D3O6.
            XtraReportCostingD3O7 report = new XtraReportCostingD3O7();

            // Product code and name, or empty text when the document has no product.
            report.Parameters["KatMCUsl_Code"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Code;
            report.Parameters["KatMCUsl_Name"].Value = costing.KatMCUsl == null ? "" : costing.KatMCUsl.Name;
            report.Parameters["ReportYear"].Value = costing.KatPeriod == null ? "" : costing.KatPeriod.iYear.ToString();

            report.DataSource = BdlExtrard03O3;

            // Pages are built before the preview opens.
            report.CreateDocument();

            PrintTool tool = new ReportPrintTool(report, false);
            tool.AutoShowParametersPanel = false;
            // Modal preview; the method returns when it is closed.
            tool.ShowPreviewDialog();

        }

        /// <summary>
        /// Disposes the container, and with it the action it owns, only on explicit disposal, and
        /// then disposes the base controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On finalizer-driven disposal, components is left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: creates the container and the action with Id CostingReportsAction,
        /// hooks up Execute and registers the action with the controller. The constructor then
        /// replaces the caption set here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            CostingReportsAction = new SingleChoiceAction(components);
            CostingReportsAction.Caption = "Costing Reports Action";
            CostingReportsAction.ConfirmationMessage = null;
            CostingReportsAction.Id = "CostingReportsAction";
            CostingReportsAction.ToolTip = null;
            CostingReportsAction.Execute += new SingleChoiceActionExecuteEventHandler(CostingReportsAction_Execute);
            Actions.Add(CostingReportsAction);
        }
    }
}
