/*
 * Adds a single-choice action of costing functions to the root detail view of a Costing and runs
 * the chosen function against the current costing. CostingAction_Execute picks a branch by the
 * item Id, checks the costing's status, and commits the view's object space before calling static
 * helpers. Those helpers open their own UnitOfWork on the same data layer, so each branch follows
 * the order commit, helper, commit, Refresh to keep the view in step with what the helpers saved.
 * Formula recalculation goes through GetFormulaList, GetUniqItemName, CalcMultiply and
 * CalcAddition inside Costing_ReCalcSum. The detail-table fillers CostingSp_FunD3F24 and
 * CostingSp_FunD3F25 add rows, which CostingSp_FunD3F21 then sums into the items. Progress is
 * logged as AppUniJournal entries in a separate object space, and the D3.F19 popup result is kept
 * in a controller field shared with the OK and Cancel delegates.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Windows.Forms;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using Ixlatro.Calculation.Module.Integration;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
namespace Ixlatro.Calculation.Module.Controllers
{
    public partial class CostingController : ViewController
    {
        /// <summary>
        /// Holds the outcome of the D3.F19 parameter popup. OkDelegate sets it to false and
        /// CancelDelegate sets it to true, and the D3.F19 branch also sets it to true when an XML
        /// load has no file. Nothing resets it at the start of the branch, so its value carries
        /// from one run of the action to the next within the same controller instance until one of
        /// the delegates changes it. It starts as false.
        /// </summary>
        bool iscancel_d3f19 = false;

        /// <summary>
        /// Sets up one action that appears only on root-level detail views of Costing and registers
        /// its eight items. The Id strings given to the ChoiceActionItem constructors are the exact
        /// values that CostingAction_Execute compares against. Renaming an Id here therefore needs
        /// the same change in the handler, or that item will do nothing when chosen.
        /// </summary>
        public CostingController()
        {
            // Runs before the CostingAction settings below, so those settings are applied after
            // the designer setup and are not overwritten by it.
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            CostingAction.Caption = "Функции";
            CostingAction.ImageName = "palette";
            CostingAction.ImageMode = ImageMode.UseActionImage;
            // With ItemIsOperation, each item acts as a command rather than a selectable state, so
            // choosing an item raises the Execute event at once with that item as
            // SelectedChoiceActionItem.
            CostingAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            CostingAction.TargetObjectType = typeof(Ixlatro.Calculation.Module.BusinessObjects.Costing);
            // Root nesting together with DetailView keeps the action out of nested list views and
            // lookup views of Costing. It appears only where View.CurrentObject is a single
            // top-level costing.
            CostingAction.TargetViewNesting = Nesting.Root;
            CostingAction.TargetViewType = ViewType.DetailView;
            // The items are added below in display order, not in creation order: the code item
            // comes first, and "conclusion" comes before "Calculation".
            var choiceActionItem2 = new ChoiceActionItem("function_d3f2", "Пересчитать [D3.F2]", null);
            choiceActionItem2.ImageName = "BO_PivotChart";
            var choiceActionItem3 = new ChoiceActionItem("function_d3f14", "Заполнить затраты [D3.F14]", null);
            choiceActionItem3.ImageName = "InsertDataField";
            var choiceActionItem4 = new ChoiceActionItem("function_d3f16", "Заполнение плановых значений [D3.F16]", null);
            choiceActionItem4.ImageName = "InsertDataField";
            var choiceActionItem5 = new ChoiceActionItem("function_d3f19", "Расчет значений табличной части расшифровки [D3.F19]", null);
            choiceActionItem5.ImageName = "InsertDataField";
            var choiceActionItem6 = new ChoiceActionItem("function_d3f20", "Обновление нормативов [D3.F20]", null);
            choiceActionItem6.ImageName = "InsertDataField";
            var choiceActionItem7 = new ChoiceActionItem("function_d3f22", "Заполнение Калькуляции [D3.F22]", null);
            choiceActionItem7.ImageName = "InsertDataField";
            var choiceActionItem8 = new ChoiceActionItem("function_d3f23", "Заполнение заключения [D3.F23]", null);
            choiceActionItem8.ImageName = "InsertDataField";
            var choiceActionItem9 = new ChoiceActionItem("function_d3f31", "Заполнить шифр [D3.F31]", null);
            choiceActionItem9.ImageName = "InsertDataField";
            CostingAction.Items.Add(choiceActionItem9);
            CostingAction.Items.Add(choiceActionItem2);
            CostingAction.Items.Add(choiceActionItem3);
            CostingAction.Items.Add(choiceActionItem4);
            CostingAction.Items.Add(choiceActionItem5);
            CostingAction.Items.Add(choiceActionItem6);
            CostingAction.Items.Add(choiceActionItem8);
            CostingAction.Items.Add(choiceActionItem7);

        }
        /// <summary>
        /// The three lifecycle overrides only pass through to the base class. All work happens in
        /// the action's Execute handler.
        /// </summary>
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
        /// Every branch refuses to run while the costing's status is Open or Close. The user has to
        /// move the status to draft first.
        /// </summary>
        private void CostingAction_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
        {
            // When the view has no current object, no branch runs, no journal is created and
            // nothing is shown. The branches below are separate if statements. Only one can match,
            // because the selected Id is a single value.
            if (View.CurrentObject != null)
            {
                // The processing log lives in its own object space and is shown as a modal detail
                // view at the end of the branches that fill it.
                IObjectSpace nonPersistentOS = Application.CreateObjectSpace(typeof(Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal));
                // The list object is created for every item, but only the D3.F19, D3.F22 and
                // D3.F23 branches put it into a view. In the other branches it is filled with
                // nothing and never shown.
                BusinessObjects.ListAppUniJournal listappunijournal = nonPersistentOS.CreateObject<BusinessObjects.ListAppUniJournal>();

                if (e.SelectedChoiceActionItem.Id == "function_d3f2")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    // Open and Close are the two blocked statuses. Any other status value lets the
                    // branch run. The same test is repeated in each branch below, and D3.F19 and
                    // D3.F31 add further conditions to it.
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close)
                    {
                        MessageOptions options = new MessageOptions();
                        // Duration is in milliseconds, so the error flyout stays for 60 seconds
                        // unless the user closes it.
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый'";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        // Flyout is the WinForms presentation of the message. The Web.Position
                        // setting only takes effect in a web client, and both are set so the same
                        // options serve either platform.
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else
                    {
                        // The view's pending edits are committed first because Costing_ReCalcSum
                        // reads and writes through a separate UnitOfWork. Plan runs before Fact so
                        // that Fact formulas read plan values already saved by this pass.
                        this.ObjectSpace.CommitChanges();
                        // The view's session serves two purposes. It supplies the data layer for
                        // the helper's own UnitOfWork, and it is also used directly to read the
                        // KatArtCalc formulas and the norms.
                        Costing_ReCalcSum(costing.Oid, "Plan", ((XPObjectSpace)this.ObjectSpace).Session);
                        Costing_ReCalcSum(costing.Oid, "Fact", ((XPObjectSpace)this.ObjectSpace).Session);
                        this.ObjectSpace.CommitChanges();
                        // Refresh reloads the objects of the view's object space. The view then
                        // shows the sums that the helper wrote through its separate UnitOfWork,
                        // rather than values cached before the recalculation.
                        this.ObjectSpace.Refresh();
                    }
                }
                if (e.SelectedChoiceActionItem.Id == "function_d3f14")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close)
                    {
                        MessageOptions options = new MessageOptions();
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый'";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else
                    {

                        // The Content of this setting is later put at the head of the information
                        // message. The lookup goes through the view's object space, so it sees the
                        // setting as stored, plus any unsaved edits in that space.
                        var UserSettings = View.ObjectSpace.FindObject<BusinessObjects.UserSettings>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD'"));

                        string ResultXmlSql = string.Empty;
                        var cursession = ((XPObjectSpace)View.ObjectSpace).Session;

                        // An empty cipher code is passed when none is set. Query and parse
                        // messages are shown as warnings, and the run still continues with
                        // whatever data was parsed.
                        var ResultSql = IntegrationD3F3.GetSQLDataD3F3(costing.KatCipherCost == null ? "" : costing.KatCipherCost.Code, cursession);
                        // Each integration call returns a pair: Item1 is the data and Item2 is
                        // message text. A non-empty Item2 is shown as a warning flyout and does
                        // not stop the run.
                        if (!string.IsNullOrEmpty(ResultSql.Item2))
                        {
                            MessageOptions options = new MessageOptions();
                            options.Duration = 60000;
                            options.Win.Caption = "Информация";
                            options.Message = ResultSql.Item2;
                            options.Type = InformationType.Warning;
                            options.Web.Position = InformationPosition.Right;
                            options.Win.Type = WinMessageType.Flyout;
                            this.Application.ShowViewStrategy.ShowMessage(options);
                        }
                        // The raw XML text returned by the query is handed unchanged to the parser
                        // below, together with the same cipher code.
                        ResultXmlSql = ResultSql.Item1;
                        // Item1 of the parse result is the list of loaded rows. Each row carries
                        // an item code (KatArtCalc_Code) and an amount (doSumma), which are used
                        // in the loop below.
                        var ResultParse = IntegrationD3F3.ParseXMLDataD3F3(costing.KatCipherCost == null ? "" : costing.KatCipherCost.Code, ResultXmlSql);
                        if (!string.IsNullOrEmpty(ResultParse.Item2))
                        {
                            MessageOptions options = new MessageOptions();
                            options.Duration = 60000;
                            options.Win.Caption = "Информация";
                            options.Message = ResultParse.Item2;
                            options.Type = InformationType.Warning;
                            options.Web.Position = InformationPosition.Right;
                            options.Win.Type = WinMessageType.Flyout;
                            this.Application.ShowViewStrategy.ShowMessage(options);
                        }
                        // exeData may contain several rows with the same item code. The loop below
                        // adds each one to the matching item instead of replacing it.
                        var exeData = ResultParse.Item1;
                        // Actual sums are reset and committed before the loaded amounts are added,
                        // so running the function again does not double them.
                        foreach (var i in costing.CostingSPCollection)
                        {
                            i.doAppSum_Fact = 0;
                            i.Save();
                        }
                        // Commits the zeroed actual sums before any loaded amount is added, so the
                        // additions below start from 0 in the stored data as well as in memory.
                        this.ObjectSpace.CommitChanges();
                        // The cipher's quantity and coefficient are read once and used for every
                        // loaded row. Both are also written as the first two lines of the message,
                        // so the user can see the divisor and the multiplier that were applied.
                        var orderSPValue = BusinessObjects.OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession);
                        var message = "";
                        // The "n2" format gives two decimals with the current culture's
                        // separators. For example, 1234.5 may show as "1 234,50" under a Russian
                        // culture.
                        message += "Кол-во (ШПЗ) = " + orderSPValue.doKol.ToString("n2") + "\n";
                        message += "Коэфф. (Ед. изм.)= " + orderSPValue.doKoeff.ToString("n2") + "\n";
                        // When the parser returned no rows, the whole message is replaced by a
                        // no-data note that names the cipher. The quantity and coefficient lines
                        // are then not shown.
                        if (exeData.Count != 0)
                        {
                            foreach (var i in exeData)
                            {
                                var KatArtCalc_Code = i.KatArtCalc_Code;
                                decimal doSumma = i.doSumma;

                                // Loaded rows are matched to items of this costing by item code. A
                                // row whose code has no item in the costing is skipped and does
                                // not appear in the message.
                                BusinessObjects.CostingSP ssd = this.ObjectSpace.FindObject<BusinessObjects.CostingSP>(CriteriaOperator.Parse("Costing == ? and SpCode == ?", costing, KatArtCalc_Code));
                                if (ssd != null)
                                {
                                    // The amount is taken per cipher quantity, then multiplied by
                                    // the unit coefficient. Example: 1200 / 4 × 1.5 = 450. If
                                    // either value is 0, nothing is added. Several rows for the
                                    // same item are added together.
                                    ssd.doAppSum_Fact = ssd.doAppSum_Fact + ((orderSPValue.doKoeff) != 0 && orderSPValue.doKol != 0 ? doSumma / orderSPValue.doKol * orderSPValue.doKoeff : 0);
                                    // Each line shows the raw loaded amount and the item's running
                                    // total after this row. When the same code occurs more than
                                    // once, later lines show the growing total.
                                    message += ssd.SpCode + ", " + ssd.SpName + ": " + doSumma.ToString("n2") + " => " + ssd.doAppSum_Fact.ToString("n2") + "\n";
                                    ssd.Save();
                                }
                            }
                            this.ObjectSpace.CommitChanges();
                        }
                        else
                        {
                            message = "Нет данных по ШПЗ: " + (costing.KatCipherCost == null ? "" : costing.KatCipherCost.Code);
                        }
                        // The formula recalculation runs whether or not data was loaded. Items
                        // that have a Fact formula get their loaded amount replaced by the formula
                        // result, so only items without a Fact formula keep the sums added above.
                        Costing_ReCalcSum(costing.Oid, "Plan", ((XPObjectSpace)this.ObjectSpace).Session);
                        Costing_ReCalcSum(costing.Oid, "Fact", ((XPObjectSpace)this.ObjectSpace).Session);
                        this.ObjectSpace.CommitChanges();
                        this.ObjectSpace.Refresh();

                        // Both paths above leave text in message, so the information flyout is
                        // shown after every completed run of this function.
                        if (!string.IsNullOrEmpty(message))
                        {
                            MessageOptions options = new MessageOptions();
                            options.Duration = 60000;
                            options.Win.Caption = "Информация";
                            // The setting's text comes first, followed by a line break and then
                            // the collected lines.
                            options.Message = UserSettings.Content + "\n" + message;
                            options.Type = InformationType.Info;
                            options.Web.Position = InformationPosition.Right;
                            options.Win.Type = WinMessageType.Flyout;
                            this.Application.ShowViewStrategy.ShowMessage(options);
                        }

                    }
                }
                if (e.SelectedChoiceActionItem.Id == "function_d3f16")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close)
                    {
                        MessageOptions options = new MessageOptions();
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый'";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else
                    {
                        // Saves any pending edits of the costing before the helpers read it
                        // through their own UnitOfWork. This runs for every method, even those
                        // that do nothing more here.
                        this.ObjectSpace.CommitChanges();
                        // Plan values are copied only for the BU method; other methods only commit
                        // and refresh.
                        if (costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            foreach (var i in costing.CostingSPCollection)
                            {
                                // Zeroing the plan sums first means that an item with no matching
                                // row in the plan costing ends with a plan of 0 instead of keeping
                                // an old value.
                                i.doAppSum_Plan = 0;
                                i.Save();
                            }
                            this.ObjectSpace.CommitChanges();
                            {
                                var cursession = ((XPObjectSpace)View.ObjectSpace).Session;
                                {
                                    // Costing_Oid_Plan identifies the costing that holds the plan
                                    // for this cipher. A value of 0 or less means there is none.
                                    // In that case the plan sums stay at the zeros just committed,
                                    // but the Plan formulas below still run.
                                    var rCosting = BusinessObjects.OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession);
                                    if (rCosting.Costing_Oid_Plan > 0)
                                    {
                                        BusinessObjects.Costing PlanCosting = this.ObjectSpace.FindObject<BusinessObjects.Costing>(CriteriaOperator.Parse("Oid == ?", rCosting.Costing_Oid_Plan));
                                        if (PlanCosting != null)
                                        {
                                            // For each item of this costing, PlanSum restarts at
                                            // 0. Example: the plan costing has two rows for 0101,
                                            // with plan values 100 and 50, so item 0101 here gets
                                            // a plan of 150.
                                            foreach (BusinessObjects.CostingSP csp in costing.CostingSPCollection)
                                            {
                                                decimal PlanSum;
                                                PlanSum = 0;
                                                // The plan is the sum of matching rows of the plan
                                                // costing named by the cipher. The percent is taken
                                                // from the last matching row.
                                                foreach (BusinessObjects.CostingSP pcspOrderBack in PlanCosting.CostingSPCollection.Where(d => string.Equals(d.SpCode, csp.SpCode)))
                                                {
                                                    PlanSum = PlanSum + pcspOrderBack.doAppSum_Plan;
                                                    csp.doPercent_Fact = pcspOrderBack.doPercent_Fact;
                                                }
                                                // doAppSum_Plan is always overwritten, even with 0.
                                                // doPercent_Fact changes only when at least one plan
                                                // row matched, so an item with no match keeps its
                                                // previous percent.
                                                csp.doAppSum_Plan = PlanSum;
                                                csp.Save();
                                            }
                                        }
                                    }
                                    this.ObjectSpace.CommitChanges();
                                    // Only the Plan formulas are recalculated in this function.
                                    // Fact values are left as they were.
                                    Costing_ReCalcSum(costing.Oid, "Plan", ((XPObjectSpace)this.ObjectSpace).Session);
                                }
                            }
                        }
                        // Reached for every method that passes the status check. For methods other
                        // than BU it only saves and reloads the view.
                        this.ObjectSpace.CommitChanges();
                        this.ObjectSpace.Refresh();
                    }
                }
                if (e.SelectedChoiceActionItem.Id == "function_d3f19")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    // This function runs only for method None or BU.
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close || (costing.EnuMethodCalc != BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_None && costing.EnuMethodCalc != BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU))
                    {
                        MessageOptions options = new MessageOptions();
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый', либо не соответствующий метод";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else
                    {
                        // This root entry is the parent of the method, choice and file entries
                        // below. Entries that are added without a Parent appear at the top level
                        // of the journal next to it.
                        var costingappunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                        costingappunijournal.Message = "Расчет значений табличной части расшифровки [D3.F19]";
                        costingappunijournal.Name = "Функция";
                        costingappunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                        listappunijournal.BiList.Add(costingappunijournal);

                        // GetCaption returns the display caption of the enum value, so the journal
                        // shows the method's user-facing name rather than the member name.
                        EnumDescriptor ed = new EnumDescriptor(typeof(BusinessObjects.KatGlobalEnum.Enu_MethodCalc));
                        BusinessObjects.AppUniJournal tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                        tempData.Message = ed.GetCaption(costing.EnuMethodCalc);
                        tempData.Name = "Метод";
                        tempData.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                        // Linking to the root entry nests the method line under the function entry
                        // in the journal view.
                        tempData.Parent = costingappunijournal;
                        listappunijournal.BiList.Add(tempData);


                        // Method None asks for the load source in a popup. The cancel flag is set
                        // by the popup's OK/Cancel handlers and is a field of this controller.
                        if (costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_None)

                        {
                            // The parameters get their own object space. Edits made in the popup
                            // stay separate from the costing's object space and never become part
                            // of its commits.
                            var objSpaceParams_D3F19 = Application.CreateObjectSpace(typeof(Params_D3F19));
                            var params_d3f19 = objSpaceParams_D3F19.CreateObject<Params_D3F19>();
                            objSpaceParams_D3F19.CommitChanges();
                            // OkDelegate and CancelDelegate set iscancel_d3f19. The lines below
                            // read that flag, together with the load type, the file and the LoadTP
                            // flags of params_d3f19.
                            Application.ShowViewStrategy.ShowViewInPopupWindow(Application.CreateDetailView(objSpaceParams_D3F19, params_d3f19), OkDelegate, CancelDelegate, null, null);

                            EnumDescriptor ed1 = new EnumDescriptor(typeof(Enu_TypeCostingLoad));
                            tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                            // When the import is cancelled, the entry shows the cancelled text
                            // with an Error type. Otherwise it shows the confirmation with the
                            // caption of the chosen load source.
                            tempData.Message = "Импорт: " + (iscancel_d3f19 ? "отменён" : "подтверждён, " + ed1.GetCaption(params_d3f19.EnuTypeCostingLoad));
                            tempData.Name = "Выбор";
                            tempData.JournalMsgType = iscancel_d3f19 ? BusinessObjects.Enu_JournalMsgType.Error : BusinessObjects.Enu_JournalMsgType.Ok;
                            tempData.Parent = costingappunijournal;
                            listappunijournal.BiList.Add(tempData);

                            // Only the XML source needs a file. The SP source reads from the base
                            // costing and does not log a file entry.
                            if (params_d3f19.EnuTypeCostingLoad == Enu_TypeCostingLoad.TypeCostingLoad_XML)
                            {
                                tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                                tempData.Message = params_d3f19.FileName != null ? params_d3f19.FileName.FullName : "Файл не определён, импорт отменён.";
                                tempData.Name = "Файл";
                                tempData.JournalMsgType = params_d3f19.FileName != null ? BusinessObjects.Enu_JournalMsgType.Ok : BusinessObjects.Enu_JournalMsgType.Worning;
                                tempData.Parent = costingappunijournal;
                                listappunijournal.BiList.Add(tempData);
                                // An XML load without a file is treated as cancelled.
                                if (params_d3f19.FileName == null)
                                {
                                    iscancel_d3f19 = true;
                                }
                            }
                            // A cancelled popup skips both load sources, so nothing is deleted and
                            // nothing is imported. The recalculation steps after the method
                            // branches still run.
                            if (!iscancel_d3f19)
                            {
                                if (params_d3f19.EnuTypeCostingLoad == Enu_TypeCostingLoad.TypeCostingLoad_XML)
                                {
                                    // Only the tables selected for import are deleted before the
                                    // import. The same flags are passed in the import parameters,
                                    // so deleting and loading stay in step.
                                    if (params_d3f19.LoadTP2)
                                    {
                                        // Deleting through the view's object space removes every
                                        // row of that table for this costing. The commit below
                                        // makes the deletion permanent before the import adds new
                                        // rows.
                                        this.ObjectSpace.Delete(costing.CostingSP_TransCollection);
                                    }
                                    if (params_d3f19.LoadTP3)
                                    {
                                        this.ObjectSpace.Delete(costing.CostingSP_ProductsCollection);
                                    }
                                    if (params_d3f19.LoadTP4)
                                    {
                                        this.ObjectSpace.Delete(costing.CostingSP_GoodsCollection);
                                    }
                                    if (params_d3f19.LoadTP5)
                                    {
                                        this.ObjectSpace.Delete(costing.CostingSP_WorkCostCollection);
                                    }
                                    if (params_d3f19.LoadTP6)
                                    {
                                        this.ObjectSpace.Delete(costing.CostingSP_ExpenseCollection);
                                    }
                                    this.ObjectSpace.CommitChanges();
                                    tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                                    // Example: with TP2 and TP4 selected, the text reads
                                    // "Удаление: {ТЧ2 ТЧ4}". With only TP3 it reads "{ ТЧ3}", and
                                    // with none selected it reads "{}". This entry has no Parent,
                                    // so it appears at the top level.
                                    tempData.Message = "Удаление: " + (params_d3f19.LoadTP2 ? "{ТЧ2" : "{") + (params_d3f19.LoadTP3 ? " ТЧ3" : "")
                                                           + (params_d3f19.LoadTP4 ? " ТЧ4" : "") + (params_d3f19.LoadTP5 ? " ТЧ5" : "")
                                                           + (params_d3f19.LoadTP6 ? " ТЧ6}" : "}");
                                    tempData.Name = "Функция";
                                    tempData.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                                    listappunijournal.BiList.Add(tempData);

                                    // The parameters are built as a sequence of Item elements,
                                    // each with a Name and a Value. Example: costing Oid 42 with
                                    // only TP3 selected gives a Type item, a CostingOid item with
                                    // value "42" and a TP3 item with value "1". They are wrapped
                                    // in a root element when passed on.
                                    string InputParam = "<Item Name=\"Type\" Value=\"ImpUpdateSingleton\" />"; ;
                                    InputParam += "<Item Name=\"CostingOid\" Value=\"" + costing.Oid.ToString() + "\" />";
                                    if (params_d3f19.LoadTP2)
                                    {
                                        InputParam += "<Item Name=\"TP2\" Value=\"1\" />";
                                    }
                                    if (params_d3f19.LoadTP3)
                                    {
                                        InputParam += "<Item Name=\"TP3\" Value=\"1\" />";
                                    }
                                    if (params_d3f19.LoadTP4)
                                    {
                                        InputParam += "<Item Name=\"TP4\" Value=\"1\" />";
                                    }
                                    if (params_d3f19.LoadTP5)
                                    {
                                        InputParam += "<Item Name=\"TP5\" Value=\"1\" />";
                                    }
                                    if (params_d3f19.LoadTP6)
                                    {
                                        InputParam += "<Item Name=\"TP6\" Value=\"1\" />";
                                    }


                                    // The import receives the file path, the journal list to
                                    // extend, the parameter XML, the journal's object space and
                                    // the costing's object space. The commit that follows saves
                                    // whatever it added to the costing's object space.
                                    Ixlatro.Calculation.Module.Controllers.ImportController.Import_Costing(params_d3f19.FileName.FullName, listappunijournal, "<root>" + InputParam + "</root>", nonPersistentOS, this.ObjectSpace);
                                    this.ObjectSpace.CommitChanges();
                                }
                                // Loading from the base sheet always clears all five tables,
                                // because CostingSp_FunD3F24 only adds rows.
                                if (params_d3f19.EnuTypeCostingLoad == Enu_TypeCostingLoad.TypeCostingLoad_SP)
                                {
                                    this.ObjectSpace.Delete(costing.CostingSP_TransCollection);
                                    this.ObjectSpace.Delete(costing.CostingSP_ProductsCollection);
                                    this.ObjectSpace.Delete(costing.CostingSP_GoodsCollection);
                                    this.ObjectSpace.Delete(costing.CostingSP_WorkCostCollection);
                                    this.ObjectSpace.Delete(costing.CostingSP_ExpenseCollection);
                                    this.ObjectSpace.CommitChanges();
                                    tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                                    tempData.Message = "Удаление ТЧ2, ТЧ3, ТЧ4, ТЧ5, ТЧ6";
                                    tempData.Name = "Функция";
                                    tempData.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                                    listappunijournal.BiList.Add(tempData);

                                    // The helper adds its rows through its own UnitOfWork on the
                                    // data layer. It commits them itself, so they become visible
                                    // to the view only after the Refresh at the end of this
                                    // branch.
                                    string message = CostingSp_FunD3F24(costing.Oid, nonPersistentOS, listappunijournal, ((XPObjectSpace)View.ObjectSpace).Session);
                                    if (!string.IsNullOrEmpty(message))
                                    {
                                        tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                                        tempData.Message = message;
                                        tempData.Name = "Расчёт";
                                        tempData.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Error;
                                        listappunijournal.BiList.Add(tempData);
                                    }

                                }
                            }
                        }

                        // BU also clears all five tables before CostingSp_FunD3F25 adds the actual
                        // rows.
                        if (costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            this.ObjectSpace.Delete(costing.CostingSP_TransCollection);
                            this.ObjectSpace.Delete(costing.CostingSP_ProductsCollection);
                            this.ObjectSpace.Delete(costing.CostingSP_GoodsCollection);
                            this.ObjectSpace.Delete(costing.CostingSP_WorkCostCollection);
                            this.ObjectSpace.Delete(costing.CostingSP_ExpenseCollection);
                            this.ObjectSpace.CommitChanges();
                            tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                            tempData.Message = "Удаление ТЧ2, ТЧ3, ТЧ4, ТЧ5, ТЧ6";
                            tempData.Name = "Функция";
                            tempData.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                            listappunijournal.BiList.Add(tempData);

                            // The returned text collects the query and parse messages for all
                            // items. When it is not empty, it is logged as one Error entry.
                            string message = CostingSp_FunD3F25(costing.Oid, nonPersistentOS, listappunijournal, ((XPObjectSpace)View.ObjectSpace).Session);
                            if (!string.IsNullOrEmpty(message))
                            {
                                tempData = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                                tempData.Message = message;
                                tempData.Name = "Расчёт";
                                tempData.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Error;
                                listappunijournal.BiList.Add(tempData);
                            }
                        }

                        // Table 2–6 rows are then summed into the items, and after that the
                        // formulas are recalculated: Plan first, then Fact.
                        var cursession = ((XPObjectSpace)View.ObjectSpace).Session;
                        // Table 2–6 rows, including the ones just deleted and reloaded, are summed
                        // into the items' fact and plan columns before the formulas are
                        // recalculated.
                        CostingSp_FunD3F21(costing.Oid, cursession);
                        this.ObjectSpace.CommitChanges();
                        Costing_ReCalcSum(costing.Oid, "Plan", ((XPObjectSpace)this.ObjectSpace).Session);
                        Costing_ReCalcSum(costing.Oid, "Fact", ((XPObjectSpace)this.ObjectSpace).Session);
                        this.ObjectSpace.CommitChanges();
                        this.ObjectSpace.Refresh();
                    }
                    // Reached for both outcomes of the status check. A refused run therefore still
                    // opens the journal window, which then has no entries, next to the error
                    // flyout.
                    nonPersistentOS.CommitChanges();
                    // Clearing the controllers of the new view leaves only the DialogController
                    // added below, so the journal window gets the standard dialog buttons and
                    // nothing else.
                    e.ShowViewParameters.Controllers.Clear();
                    DetailView dw = Application.CreateDetailView(nonPersistentOS, listappunijournal);
                    // View mode makes the journal read-only in the modal window.
                    dw.ViewEditMode = ViewEditMode.View;
                    nonPersistentOS.CommitChanges();
                    e.ShowViewParameters.CreatedView = dw;
                    // NewModalWindow shows the journal above the costing view. The user closes it
                    // to return to the costing.
                    e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
                    e.ShowViewParameters.Controllers.Add(Application.CreateController<DialogController>());
                }
                if (e.SelectedChoiceActionItem.Id == "function_d3f20")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close)
                    {
                        MessageOptions options = new MessageOptions();
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый'";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else if (costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_None)
                    {
                        var cursession = ((XPObjectSpace)View.ObjectSpace).Session;

                        // Percents are reset and committed before the "Percent" formulas run, so
                        // items with no formula stay at 0.
                        foreach (var i in costing.CostingSPCollection)
                        {
                            i.doPercent_Fact = 0;
                            i.Save();
                        }
                        this.ObjectSpace.CommitChanges();
                        // Only items that have a Percent formula receive a value. All other items
                        // keep the 0 committed above.
                        Costing_ReCalcSum(costing.Oid, "Percent", ((XPObjectSpace)this.ObjectSpace).Session);
                        this.ObjectSpace.CommitChanges();
                        this.ObjectSpace.Refresh();
                    }
                }
                if (e.SelectedChoiceActionItem.Id == "function_d3f22")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close)
                    {
                        MessageOptions options = new MessageOptions();
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый'";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else
                    {
                        var costingappunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                        costingappunijournal.Message = "Заполнение Калькуляции [D3.F22]";
                        costingappunijournal.Name = "Функция";
                        costingappunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                        listappunijournal.BiList.Add(costingappunijournal);

                        // Only methods None and BU rebuild the item sums from the detail tables.
                        // Other methods go straight to the formula recalculation, using the item
                        // sums already stored.
                        if (costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_None || costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            var cursession = ((XPObjectSpace)View.ObjectSpace).Session;
                            CostingSp_FunD3F21(costing.Oid, cursession);
                        }
                        this.ObjectSpace.CommitChanges();
                        Costing_ReCalcSum(costing.Oid, "Plan", ((XPObjectSpace)this.ObjectSpace).Session);
                        Costing_ReCalcSum(costing.Oid, "Fact", ((XPObjectSpace)this.ObjectSpace).Session);
                        this.ObjectSpace.CommitChanges();
                        this.ObjectSpace.Refresh();
                    }

                    // The journal is shown for both outcomes. After a refusal it holds no entries,
                    // because the root entry is created only in the else branch.
                    nonPersistentOS.CommitChanges();
                    DetailView dw = Application.CreateDetailView(nonPersistentOS, listappunijournal);
                    dw.ViewEditMode = ViewEditMode.View;
                    e.ShowViewParameters.CreatedView = dw;
                    e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
                    e.ShowViewParameters.Controllers.Add(Application.CreateController<DialogController>());
                }
                if (e.SelectedChoiceActionItem.Id == "function_d3f23")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close)
                    {
                        MessageOptions options = new MessageOptions();
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый'";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else
                    {
                        var costingappunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                        costingappunijournal.Message = "Заполнение заключения [D3.F23]";
                        costingappunijournal.Name = "Функция";
                        costingappunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                        listappunijournal.BiList.Add(costingappunijournal);


                        // Decision prices are filled only for methods None and BU. Other methods
                        // only save and reload the view.
                        if (costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_None || costing.EnuMethodCalc == BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                        {
                            var cursession = ((XPObjectSpace)View.ObjectSpace).Session;
                            CostingSp_FunD3F23(costing.Oid, cursession);
                        }
                        this.ObjectSpace.CommitChanges();
                        this.ObjectSpace.Refresh();
                    }
                    nonPersistentOS.CommitChanges();
                    DetailView dw = Application.CreateDetailView(nonPersistentOS, listappunijournal);
                    dw.ViewEditMode = ViewEditMode.View;
                    e.ShowViewParameters.CreatedView = dw;
                    e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
                    e.ShowViewParameters.Controllers.Add(Application.CreateController<DialogController>());
                }
                if (e.SelectedChoiceActionItem.Id == "function_d3f31")
                {
                    BusinessObjects.Costing costing = View.CurrentObject as BusinessObjects.Costing;
                    // The code is built from saved data, so the function also refuses while there
                    // are unsaved changes.
                    if (costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Open || costing.EnuStatus == BusinessObjects.KatGlobalEnum.Enu_Status.Status_Close || View.ObjectSpace.IsModified)
                    {
                        MessageOptions options = new MessageOptions();
                        options.Duration = 60000;
                        options.Win.Caption = "Информация";
                        options.Message = "Переведите статус в 'Оформляемый' и сохраните";
                        options.Type = InformationType.Error;
                        options.Web.Position = InformationPosition.Right;
                        options.Win.Type = WinMessageType.Flyout;
                        this.Application.ShowViewStrategy.ShowMessage(options);
                    }
                    else
                    {
                        // The code is built from data read through a separate UnitOfWork. This is
                        // why the branch requires the object space to be unmodified before it
                        // starts.
                        var CodeD3F30 = CostingSp_FunD3F30(costing.Oid, ((XPObjectSpace)this.ObjectSpace).Session);

                        // The prompt shows the current and the proposed code. Only Yes writes the
                        // new value. The commit and Refresh below run for both answers.
                        DialogResult dmsg = WinApplication.Messaging.GetUserChoice("(1) Да - Заменить [" + costing.NoDoc + "] на [" + CodeD3F30 + "]", "Параметры", MessageBoxButtons.YesNo);     if (dmsg == DialogResult.Yes)
                        {
                            costing.NoDoc = CodeD3F30;
                            costing.Save();
                        }
                        this.ObjectSpace.CommitChanges();
                        this.ObjectSpace.Refresh();
                    }
                }
            }
        }
        /// <summary>
        /// Resets the flag on OK, so a cancel from an earlier run does not carry over.
        /// </summary>
        public void OkDelegate()
        {
            iscancel_d3f19 = false;
        }

        /// <summary>
        /// Marks the D3.F19 popup as cancelled. The branch then logs the import as cancelled with
        /// an Error type and skips both load sources.
        /// </summary>
        public void CancelDelegate()
        {
            iscancel_d3f19 = true;
        }
        /// <summary>
        /// Holds one formula for one item code. Costing_ReCalcSum rewrites Formula in place as
        /// tokens are replaced and products reduced, and then stores the final sum in doValue.
        /// </summary>
        public class FormulaList
        {
            public string SpCode { get; set; }
            public string Formula { get; set; }
            public decimal doValue { get; set; }

            public FormulaList(string _SpCode, string _Formula, decimal _doValue)
            {
                SpCode = _SpCode;
                Formula = _Formula;
                doValue = _doValue;
            }
        }
        /// <summary>
        /// Pairs a bracketed formula token with the number it resolves to. doValue stays 0 until
        /// one of the passes in GetUniqItemName fills it in.
        /// </summary>
        public class UniqItemNameValue
        {
            public string ItemFormula { get; set; }
            public decimal doValue { get; set; }

            public UniqItemNameValue(string _ItemFormula, decimal _doValue)
            {
                ItemFormula = _ItemFormula;
                doValue = _doValue;
            }
        }
        public static string CalcMultiply(string Formula)
        {
            // Reduces each "a * b" pair in the formula to its product and returns the rewritten
            // text for CalcAddition. Operands must use a comma decimal separator, as written by
            // Costing_ReCalcSum, and decimal.Parse reads them with the current culture. Example: "
            // + 2,000 * 3,000" becomes " + 6,000 " under a comma culture.
            string MultiplyPattern = @"(\d+,\d+)( \* )(\d+,\d+)";
            // The rewrites are applied to this copy while the matches are taken from the original
            // Formula, so replacing text does not change the set of matches being iterated.
            string MultiplyFormula = Formula;

            // Regex.Matches does not overlap matches, so in "a * b * c" only "a * b" is reduced in
            // this pass; the rest of the chain stays as text.
            foreach (System.Text.RegularExpressions.Match Multiply in System.Text.RegularExpressions.Regex.Matches(Formula, MultiplyPattern))
            {
                decimal Result = 0;
                decimal Item1 = decimal.Parse(Multiply.Groups[1].Value.Replace(".", ","));
                decimal Item2 = decimal.Parse(Multiply.Groups[3].Value.Replace(".", ","));
                // The operator is read from the middle group with its surrounding spaces trimmed,
                // so the switch compares just the symbol.
                string Action = Multiply.Groups[2].Value.Trim();
                switch (Action)
                {
                    case "*":
                        Result = Item1 * Item2;
                        break;
                    case "/":
                        Result = Item1 / Item2 == 0 ? 1 : Item2;
                        break;
                }
                // The match is replaced together with its leading space, so a pair at the very
                // start of the formula, with no space before it, is not rewritten.
                MultiplyFormula = MultiplyFormula.Replace(" " + Multiply.Value, " " + Result.ToString("0.000") + " ");
            }
            // String.Replace rewrites every occurrence of the same pair text. If an identical pair
            // appears twice, both copies are reduced when the first match is handled, and later
            // identical matches find nothing left to replace.
            return MultiplyFormula;
        }
        /// <summary>
        /// Sums every number that has a "+" or "-" and whitespace in front of it. A number with no
        /// sign before it adds nothing, so each term of a stored formula needs a sign, including
        /// the first. Example: "+ 6,000 - 1,500 + 0,250" gives 4.750. A formula with no signed
        /// numbers gives 0.
        /// </summary>
        public static decimal CalcAddition(string Formula)
        {
            // A sign must be followed by at least one whitespace character, and the number must
            // contain a comma with digits on both sides. So "+6,000" and "+ 6" are not counted,
            // which is why token values are written with three decimals.
            string AdditionPattern = @"([+-]\s+)(\d+,\d+)";
            decimal AdditionResult;
            AdditionResult = 0;

            // Matches are read left to right. Each adds or subtracts its number from a running
            // total that starts at 0.
            foreach (System.Text.RegularExpressions.Match Addition in System.Text.RegularExpressions.Regex.Matches(Formula, AdditionPattern))
            {
                // Same rule as CalcMultiply: the number is parsed with the current culture after
                // "." is turned into ",".
                decimal Item2 = decimal.Parse(Addition.Groups[2].Value.Replace(".", ","));
                string Action = Addition.Groups[1].Value.Trim();
                switch (Action)
                {
                    case "+":
                        AdditionResult = AdditionResult + Item2;
                        break;
                    case "-":
                        AdditionResult = AdditionResult - Item2;
                        break;
                }
            }
            // Text between the signed terms, such as words or an unreduced "b * c" remainder, is
            // ignored and contributes nothing to the result.
            return AdditionResult;
        }
        /// <summary>
        /// Builds one entry per KatArtCalc row whose formula for the requested column ("Plan",
        /// "Fact" or "Percent") is not empty. Any other column name gives an empty list, and then
        /// Costing_ReCalcSum writes nothing. Every entry starts with doValue 0.
        /// </summary>
        public static List<FormulaList> GetFormulaList(string NameFormulaCol_in, Session cursession)
        {
            List<FormulaList> FormulaListResult = new List<FormulaList>();
            // The collection has no criteria, so every KatArtCalc row in the session is read, in
            // the order the collection loads them.
            DevExpress.Xpo.XPCollection<BusinessObjects.KatArtCalc> BaseKatArtCalcNew =
                new DevExpress.Xpo.XPCollection<BusinessObjects.KatArtCalc>(cursession);
            foreach (var row in BaseKatArtCalcNew)
            {
                // The three checks are independent, but only one can match because the column name
                // is a single value. Each row therefore adds at most one entry.
                if (string.Equals(NameFormulaCol_in, "Plan") && !string.IsNullOrEmpty(row.FormulaPlan))
                {
                    FormulaListResult.Add(new FormulaList(row.Code, row.FormulaPlan, 0));
                }
                if (string.Equals(NameFormulaCol_in, "Fact") && !string.IsNullOrEmpty(row.FormulaFact))
                {
                    FormulaListResult.Add(new FormulaList(row.Code, row.FormulaFact, 0));
                }
                if (string.Equals(NameFormulaCol_in, "Percent") && !string.IsNullOrEmpty(row.FormulaPercent))
                {
                    FormulaListResult.Add(new FormulaList(row.Code, row.FormulaPercent, 0));
                }
            }
            // The list is rebuilt on every call, and its Formula strings are later rewritten by
            // Costing_ReCalcSum. The stored KatArtCalc formulas are not changed.
            return FormulaListResult;
        }
        /// <summary>
        /// Collects the distinct bracketed tokens used in the formulas and resolves each one to a
        /// number for the given costing. The two-letter prefix picks the source:
        /// </summary>
        public static List<UniqItemNameValue> GetUniqItemName(string NameFormulaCol_in, int costing_oid_in, List<FormulaList> formulalist_in, Session cursession)
        {

            List<UniqItemNameValue> DistinctItemsResult = new List<UniqItemNameValue>();
            // A token is "[" + any char + word + any char + word + "]", for example "[D1.5]",
            // "[C2.0101]" or "[0101]". Tokens are compared as plain text, so the same token
            // written twice is resolved only once.
            string ItemFormulaNamePattern = @"(\[.\w+.\w+\])";

            // First pass: collects the tokens. Example: the formulas "+ [0101] * [D1.5]" and "-
            // [0101]" give the tokens "[0101]" and "[D1.5]", each once, in order of first
            // appearance.
            foreach (var row in formulalist_in)
            {
                foreach (System.Text.RegularExpressions.Match ItemFormulaName in System.Text.RegularExpressions.Regex.Matches(row.Formula, ItemFormulaNamePattern))
                {
                    if (!DistinctItemsResult.Exists(x => x.ItemFormula == ItemFormulaName.Groups[1].Value))
                    {
                        string ItemFormulaNameValue = ItemFormulaName.Groups[1].Value;
                        DistinctItemsResult.Add(new UniqItemNameValue(ItemFormulaNameValue, 0));
                    }
                }
            }

            // Literal tokens need no lookup, so they are resolved first and read no data.
            foreach (var row in DistinctItemsResult)
            {
                // Literal token: "[D1.5]" becomes "1,5" and is parsed as 1.5. This also relies on
                // a culture that uses a comma decimal separator.
                if (string.Equals(row.ItemFormula.Substring(0, 2), "[D"))
                {
                    row.doValue = decimal.Parse(row.ItemFormula.Replace("[D", "").Replace("]", "").Replace(".", ","));
                }
            }

            // The passes below each handle one prefix. A token is resolved by exactly one pass, or
            // keeps 0 if its lookup finds nothing.
            foreach (var row in DistinctItemsResult)
            {
                // A plain item token, for example "[0101]", takes the value of item 0101 from the
                // same column being recalculated. It keeps 0 when the costing has no such item.
                if (!string.Equals(row.ItemFormula.Substring(0, 2), "[D") && !string.Equals(row.ItemFormula.Substring(0, 2), "[C") && !string.Equals(row.ItemFormula.Substring(0, 2), "[N") && !string.Equals(row.ItemFormula.Substring(0, 2), "[T"))
                {
                    // Each lookup opens its own UnitOfWork on the shared data layer. It therefore
                    // sees only committed data, not unsaved edits in the caller's object space.
                    using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
                    {
                        string FormulaConvert = row.ItemFormula.Replace("[", "").Replace("]", "");
                        BusinessObjects.CostingSP bRow = uow.FindObject<BusinessObjects.CostingSP>(CriteriaOperator.Parse("Costing.Oid == ? and SpCode == ?", costing_oid_in, FormulaConvert));
                        if (bRow != null)
                        {
                            if (string.Equals(NameFormulaCol_in, "Plan"))
                            {
                                row.doValue = bRow.doAppSum_Plan;
                            }
                            if (string.Equals(NameFormulaCol_in, "Fact"))
                            {
                                row.doValue = bRow.doAppSum_Fact;
                            }
                            if (string.Equals(NameFormulaCol_in, "Percent"))
                            {
                                row.doValue = bRow.doPercent_Fact;
                            }
                        }
                    }
                }
            }

            // Cross-column pass: unlike plain tokens, these read a fixed column chosen by the
            // token itself, whatever column is being recalculated.
            foreach (var row in DistinctItemsResult)
            {
                if (string.Equals(row.ItemFormula.Substring(0, 2), "[C"))
                {
                    using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
                    {
                        // "[C2.0101]": the digit after "C" picks the column and the first three
                        // chars are then removed, leaving the item code "0101". The column digits
                        // are 1 for doPercent_Fact, 2 for doAppSum_Plan and 3 for doAppSum_Fact.
                        // Any other digit leaves the value at 0.
                        string FormulaConvert = row.ItemFormula.Replace("[", "").Replace("]", "");
                        string NameFormulaCol_ = FormulaConvert.Substring(1, 1);
                        FormulaConvert = FormulaConvert.Remove(0, 3);
                        BusinessObjects.CostingSP bRow = uow.FindObject<BusinessObjects.CostingSP>(CriteriaOperator.Parse("Costing.Oid == ? and SpCode == ?", costing_oid_in, FormulaConvert));
                        if (bRow != null)
                        {
                            if (string.Equals(NameFormulaCol_, "1"))
                            {
                                row.doValue = bRow.doPercent_Fact;
                            }
                            if (string.Equals(NameFormulaCol_, "2"))
                            {
                                row.doValue = bRow.doAppSum_Plan;
                            }
                            if (string.Equals(NameFormulaCol_, "3"))
                            {
                                row.doValue = bRow.doAppSum_Fact;
                            }
                        }
                    }
                }
            }

            foreach (var row in DistinctItemsResult)
            {
                if (string.Equals(row.ItemFormula.Substring(0, 2), "[N"))
                {
                    using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
                    {
                        string FormulaConvert = row.ItemFormula.Replace("[", "").Replace("]", "");
                        // "[NКод]": the leading "N" is removed and the rest is passed to
                        // KatEcoNorm.GetNorma as the norm code, together with the costing's
                        // document date.
                        FormulaConvert = FormulaConvert.Remove(0, 1);
                        // The costing is loaded only for its document date. GetNorma then receives
                        // the outer session, not this UnitOfWork.
                        var rc = uow.FindObject<BusinessObjects.Costing>(CriteriaOperator.Parse("Oid == ?", costing_oid_in));
                        row.doValue = BusinessObjects.KatEcoNorm.GetNorma(FormulaConvert, rc.dDoc, cursession);
                    }
                }
            }

            foreach (var row in DistinctItemsResult)
            {
                if (string.Equals(row.ItemFormula.Substring(0, 2), "[T"))
                {
                    using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
                    {
                        // "[TКод]": the leading "T" is removed and the rest is matched against
                        // KatDocReq.Code of the costing's requisite rows. If several rows match,
                        // the last one read wins. If none match, the value is 0.
                        string FormulaConvert = row.ItemFormula.Replace("[", "").Replace("]", "");
                        FormulaConvert = FormulaConvert.Remove(0, 1);
                        // InTransaction evaluation applies the criteria to objects in this
                        // UnitOfWork as well as to stored rows. Here the UnitOfWork is new, so the
                        // result equals the stored requisite rows of the costing.
                        var rCDR = new DevExpress.Xpo.XPCollection<BusinessObjects.CostingSP_KatDocReq>(
                            DevExpress.Xpo.PersistentCriteriaEvaluationBehavior.InTransaction
                            , uow
                            , CriteriaOperator.Parse("Costing.Oid == ?", costing_oid_in));

                        foreach (var CostingSP_KatDocReqRequisitesRow in rCDR)
                        {
                            if (string.Equals(CostingSP_KatDocReqRequisitesRow.KatDocReq.Code, FormulaConvert))
                            {
                                row.doValue = CostingSP_KatDocReqRequisitesRow.doValue;
                            }
                        }
                    }
                }
            }


            // The list keeps first-appearance order. Costing_ReCalcSum replaces the tokens in that
            // order.
            return DistinctItemsResult;

        }
        /// <summary>
        /// Recalculates one column of all items of a costing from the KatArtCalc formulas. The
        /// order of steps is fixed: first tokens are replaced by numbers, then products are
        /// reduced, then signed terms are summed.
        /// </summary>
        public static void Costing_ReCalcSum(int costing_oid_in, string type_calc_in, Session cursession)
        {
            // The formula list is loaded once and reused. The same objects are rewritten by each
            // step below until only numbers remain.
            List<FormulaList> formulalist = GetFormulaList(type_calc_in, cursession);

            // Each token includes its closing bracket, so replacing one token cannot change a
            // longer token that starts with the same text. Every occurrence in every formula is
            // replaced.
            foreach (var j in GetUniqItemName(type_calc_in, costing_oid_in, formulalist, cursession))
            {
                foreach (var i in formulalist)
                {
                    // Values are written with three decimals in the current culture so that
                    // CalcMultiply and CalcAddition can parse them again. Example: 12.5 becomes
                    // "12,500" under a comma culture.
                    i.Formula = i.Formula.Replace(j.ItemFormula, j.doValue.ToString("0.000"));
                }
            }

            // Example: "+ [0101] * [D1.5]" with item 0101 at 200 becomes "+ 200,000 * 1,500" and
            // then "+ 300,000 " after CalcMultiply. CalcAddition then gives 300.
            foreach (var i in formulalist)
            {
                i.Formula = CalcMultiply(i.Formula);
            }

            // Terms without a leading sign and whitespace add nothing at this step, so a formula
            // that is written without signs yields 0.
            foreach (var i in formulalist)
            {
                i.doValue = CalcAddition(i.Formula);
            }

            // Plain tokens were resolved from committed data before any write here. A formula that
            // refers to another item therefore sees that item's old value, not the one computed in
            // this pass.
            using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
            {
                foreach (var i in formulalist)
                {
                    BusinessObjects.CostingSP bRow = uow.FindObject<BusinessObjects.CostingSP>(
                        CriteriaOperator.Parse(
                            "Costing.Oid == ? and SpCode == ?"
                            , costing_oid_in
                            , i.SpCode)
                        );
                    // Formulas whose item code has no row in this costing are skipped, so a
                    // costing that lacks some items still recalculates the items it has.
                    if (bRow != null)
                    {
                        if (string.Equals(type_calc_in, "Plan"))
                        {
                            bRow.doAppSum_Plan = i.doValue;
                        }
                        if (string.Equals(type_calc_in, "Fact"))
                        {
                            bRow.doAppSum_Fact = i.doValue;
                        }
                        if (string.Equals(type_calc_in, "Percent"))
                        {
                            bRow.doPercent_Fact = i.doValue;
                        }
                        bRow.Save();
                    }
                }
                // All results of the column are saved in one commit, and then this UnitOfWork is
                // disposed. Callers reload their own object space to see them.
                uow.CommitChanges();
            }
        }
        /// <summary>
        /// Rebuilds doAppSum_Fact and doAppSum_Plan of every item from the detail tables. Each item
        /// code is tied to one table: Trans, Products, Goods, WorkCost or Expense. Only rows whose
        /// Tidk is "факт" count toward Fact, and only rows whose Tidk is "план" count toward Plan.
        /// </summary>
        public static void CostingSp_FunD3F21(int Costing_Oid, Session cursession)
        {

            // Works in its own UnitOfWork. The caller must have committed the detail-table rows
            // beforehand, or they will not be included in the sums.
            using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
            {
                BusinessObjects.Costing costing =
                    uow.FindObject<BusinessObjects.Costing>(
                    CriteriaOperator.Parse(
                        "Oid == ?"
                        , Costing_Oid));

                // The items are zeroed and committed first. An item whose code is in none of the
                // lists below therefore ends with 0 in both columns.
                foreach (BusinessObjects.CostingSP items in costing.CostingSPCollection)
                {
                    items.doAppSum_Fact = 0;
                    items.doAppSum_Plan = 0;
                    items.Save();
                }
                // The zeros are committed before the sums are built. A run that ends early
                // therefore leaves zeros rather than a mix of old and new values.
                uow.CommitChanges();
                // The norm "ИД" on the costing date multiplies only the plan sums of the Trans and
                // Expense groups. Example: kol 10 × price 5 × norm 1.2 = 60.
                var NormaPriorityWorkerHour = BusinessObjects.KatEcoNorm.GetNorma("ИД", costing.dDoc, cursession);
                foreach (var i in costing.CostingSPCollection)
                {
                    decimal AppSum_Fact;
                    AppSum_Fact = 0;
                    decimal AppSum_Plan;
                    AppSum_Plan = 0;
                    // Array.IndexOf is used as a membership test: -1 means the item code is not in
                    // the list. The same lists are repeated below for the plan sums.
                    if (Array.IndexOf(new string[] { "0101", "0103", "0109" }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_Trans in costing.CostingSP_TransCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "факт")))
                        {
                            // The fact sum of a row is kol × price. Example: rows (2 × 30) and (1
                            // × 15) give 75.
                            AppSum_Fact = AppSum_Fact + (CostingSP_Trans.doKol * CostingSP_Trans.doPrice);
                        }
                    }
                    // Products fact rows use kol × price, like Trans. Example: a row with doKol 4
                    // and doPrice 25 adds 100.
                    if (Array.IndexOf(new string[] { "0102", "0104", "0105" }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_Products in costing.CostingSP_ProductsCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "факт")))
                        {
                            AppSum_Fact = AppSum_Fact + (CostingSP_Products.doKol * CostingSP_Products.doPrice);
                        }
                    }
                    // Goods fact rows for 0110, 0500 and 0701 are summed in the same way as
                    // Products.
                    if (Array.IndexOf(new string[] { "0110", "0500", "0701" }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_Goods in costing.CostingSP_GoodsCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "факт")))
                        {
                            AppSum_Fact = AppSum_Fact + (CostingSP_Goods.doKol * CostingSP_Goods.doPrice);
                        }
                    }
                    // Work-cost fact rows for 0201, 0202 and 0300 use kol × price. For the lump
                    // rows written by CostingSp_FunD3F25, the quantity is 1, so this equals their
                    // price.
                    if (Array.IndexOf(new string[] {
                    "0201"           
                    , "0202"
                    , "0300"
                }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_WorkCost in costing.CostingSP_WorkCostCollection.Where(t =>
                        string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "факт")))
                        {
                            AppSum_Fact = AppSum_Fact + (CostingSP_WorkCost.doKol * CostingSP_WorkCost.doPrice);
                        }
                    }
                    // Expense rows have no quantity or price, so their doSumma is added as it is.
                    // Example: rows of 300 and 200 give 500.
                    if (Array.IndexOf(new string[] {
                    "0106"           
                    , "0107"
                    , "0108"
                    , "0401"
                    , "0402"
                    , "0600"
                    , "0702"
                    , "0800"
                    , "0900"
                    , "1000"                    
                    , "1100"
                    , "1200"
                    , "1400"
                    , "1500"
                    , "1600"
                    , "1800"
                }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_Expense in costing.CostingSP_ExpenseCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "факт")))
                        {
                            AppSum_Fact = AppSum_Fact + (CostingSP_Expense.doSumma);
                        }
                    }

                    // Trans plan rows are scaled by the norm fetched above. Products, Goods and
                    // WorkCost plan rows are not scaled.
                    if (Array.IndexOf(new string[] { "0101", "0103", "0109" }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_Trans in costing.CostingSP_TransCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "план")))
                        {
                            AppSum_Plan = AppSum_Plan + (CostingSP_Trans.doKol * CostingSP_Trans.doPrice * NormaPriorityWorkerHour);
                        }
                    }
                    // Products plan rows are summed as kol × price. Rows copied from the base
                    // costing without a price therefore contribute whatever doPrice they hold.
                    if (Array.IndexOf(new string[] { "0102", "0104", "0105" }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_Products in costing.CostingSP_ProductsCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "план")))
                        {
                            AppSum_Plan = AppSum_Plan + (CostingSP_Products.doKol * CostingSP_Products.doPrice);
                        }
                    }
                    if (Array.IndexOf(new string[] { "0110", "0500", "0701" }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_Goods in costing.CostingSP_GoodsCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "план")))
                        {
                            AppSum_Plan = AppSum_Plan + (CostingSP_Goods.doKol * CostingSP_Goods.doPrice);
                        }
                    }
                    // For plan values only 0201 reads WorkCost; 0202 and 0300 get no plan sum from
                    // this table.
                    if (Array.IndexOf(new string[] { "0201"
                    }, i.SpCode) != -1)
                    {
                        foreach (var CostingSP_WorkCost in costing.CostingSP_WorkCostCollection.Where(t =>
                        string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "план")))
                        {
                            AppSum_Plan = AppSum_Plan + (CostingSP_WorkCost.doKol * CostingSP_WorkCost.doPrice);
                        }
                    }
                    // 0800, 0900 and 1800 are counted for fact but not for plan.
                    if (Array.IndexOf(new string[] {
                    "0106"           
                    , "0107"
                    , "0108"
                    , "0401"
                    , "0402"
                    , "0600"
                    , "0702"
                    , "1000"                    
                    , "1100"
                    , "1200"
                    , "1400"
                    , "1500"
                    , "1600"
                }, i.SpCode) != -1)
                    {
                        // Expense plan rows are scaled by the same norm. Example: doSumma 500 ×
                        // norm 1.2 = 600.
                        foreach (var CostingSP_Expense in costing.CostingSP_ExpenseCollection.Where(t => string.Equals(t.KatArtCalc_Code, i.SpCode) && string.Equals(t.Tidk, "план")))
                        {
                            AppSum_Plan = AppSum_Plan + (CostingSP_Expense.doSumma * NormaPriorityWorkerHour);
                        }
                    }
                    // Both columns are overwritten on every item, even when no row matched, so a
                    // repeated run gives the same result.
                    i.doAppSum_Fact = AppSum_Fact;
                    i.doAppSum_Plan = AppSum_Plan;
                    i.Save();
                }
                // One commit saves the sums of all items. The caller commits and reloads its own
                // object space afterwards.
                uow.CommitChanges();
            }
        }
        /// <summary>
        /// Fills the price and the decision reference of each Products row from a Decision whose
        /// item name and organisation match and whose period covers the costing date. The fields
        /// are cleared and committed first, so a row with no matching decision ends with an empty
        /// reference and a price of 0.
        /// </summary>
        public static void CostingSp_FunD3F23(int Costing_Oid, Session cursession)
        {
            using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
            {
                BusinessObjects.Costing costing =
                    uow.FindObject<BusinessObjects.Costing>(
                    CriteriaOperator.Parse(
                        "Oid == ?"
                        , Costing_Oid));
                // A costing Oid with no stored costing does nothing here, and nothing is written.
                if (costing != null)
                {
                    foreach (var item in costing.CostingSP_ProductsCollection)
                    {
                        // Clearing both fields first means that an item without a valid decision
                        // ends blank, instead of keeping a price from an earlier run.
                        item.Document02 = "";
                        item.doPrice = 0;
                        item.Save();
                    }
                    uow.CommitChanges();
                    foreach (var item in costing.CostingSP_ProductsCollection)
                    {
                        // Decisions are matched by the item's KatMCUsl name and by organisation
                        // name. A row with no KatMCUsl is matched with an empty name.
                        XPCollection<BusinessObjects.Decision> rDecision_F23 =
                         new XPCollection<BusinessObjects.Decision>(
                             DevExpress.Xpo.PersistentCriteriaEvaluationBehavior.InTransaction
                           , uow
                           , CriteriaOperator.Parse(
                                "[KatMCUsl.Name] == ? && [KatOrg.Name] == ?"
                                , item.KatMCUsl != null ? item.KatMCUsl.Name : ""
                                , item.KatOrg_Name)
                           );

                        // With no costing date, no decision can be applied and every row stays
                        // cleared.
                        if (costing.dDoc != DateTime.MinValue)
                        {
                            foreach (BusinessObjects.Decision row in rDecision_F23)
                            {
                                // Both bounds are inclusive. Decisions with unset dates are
                                // ignored. When several decisions are valid on the date, the last
                                // one read overwrites the others.
                                if (row.dDoc != DateTime.MinValue && row.dValidityTerm != DateTime.MinValue && row.dDoc <= costing.dDoc && row.dValidityTerm >= costing.dDoc)
                                {
                                    // The reference text is the decision number followed by the
                                    // validity end date in the current culture's short date
                                    // format.
                                    item.Document02 = string.Format("{0} от {1:d}", row.NoDoc, row.dValidityTerm);
                                    item.doPrice = row.doPrice;
                                    item.Save();
                                }
                            }
                        }
                        // Commits after each product row, so the rows processed before any failure
                        // stay saved.
                        uow.CommitChanges();
                    }
                }
            }
        }
        /// <summary>
        /// Fills the plan rows of tables 2–6 from the base costing (CostingBasis). It also adds the
        /// labour rows of table 7 from the requisites. Every step is written to the journal under
        /// one parent entry. The returned text is always empty.
        /// </summary>
        public static string CostingSp_FunD3F24(int Costing_Oid, IObjectSpace nonPersistentOS, BusinessObjects.ListAppUniJournal listappunijournal, Session cursession)
        {
            // This entry becomes the parent of every entry that follows in this method, which
            // groups them under one node in the journal.
            BusinessObjects.AppUniJournal appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
            appunijournal.Message = "Заполнение Калькуляция[D3].ТЧ2-ТЧ6.ЗМ.Калькуляция[D3.F24]";
            appunijournal.Name = "Функция";
            appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
            listappunijournal.BiList.Add(appunijournal);
            BusinessObjects.AppUniJournal parentjournal = appunijournal;
            string ResultException = "";
            // All rows created below are held in this UnitOfWork and reach the database only with
            // the commit at the end of the method.
            using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
            {
                BusinessObjects.Costing costing =
                    uow.FindObject<BusinessObjects.Costing>(
                    CriteriaOperator.Parse("Oid == ?", Costing_Oid));
                // Unit coefficient of this costing. If the unit is missing the coefficient is 0,
                // and then every scaled quantity below is 0.
                decimal KatEd_doKoeff = costing.KatMCUslSP_KatEd != null ? costing.KatMCUslSP_KatEd.doKoeff : 0;
                appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                // The coefficient is logged with the default ToString format of decimal, so its
                // decimals follow the current culture.
                appunijournal.Message = KatEd_doKoeff.ToString();
                appunijournal.Name = "Калькуляция [D3].[Доп.ед.изм].Коэфф";
                appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                appunijournal.Parent = parentjournal;
                listappunijournal.BiList.Add(appunijournal);

                appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                // The method is logged by its enum member name, not by its display caption.
                appunijournal.Message = costing.EnuMethodCalc.ToString();
                appunijournal.Name = "Метод";
                appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                appunijournal.Parent = parentjournal;
                listappunijournal.BiList.Add(appunijournal);

                if (costing.CostingBasis != null)
                {
                    // Base quantities are converted per base-unit coefficient and then to this
                    // costing's unit. Example: doKol 10 with base coefficient 2 and own
                    // coefficient 4 gives 10 / 2 × 4 = 20. A base coefficient of 0 gives 0 instead
                    // of a division.
                    decimal CostingBasis_KatEd_doKoeff = (costing.CostingBasis != null) ? (costing.CostingBasis.KatMCUslSP_KatEd != null ? costing.CostingBasis.KatMCUslSP_KatEd.doKoeff : 0) : 0;
                    appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                    appunijournal.Message = CostingBasis_KatEd_doKoeff.ToString();
                    appunijournal.Name = "Costing_NoDoc_Basis.Калькуляция [D3].[Доп.ед.изм].Коэфф";
                    appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                    appunijournal.Parent = parentjournal;
                    listappunijournal.BiList.Add(appunijournal);

                    // Copied rows are added, and existing rows are not replaced. The callers
                    // delete tables 2–6 beforehand so that rows are not doubled.
                    foreach (BusinessObjects.CostingSP_Trans rCostingSP_Trans in costing.CostingBasis.CostingSP_TransCollection)
                    {
                        if (string.Equals(rCostingSP_Trans.KatArtCalc_Code, "0101") || string.Equals(rCostingSP_Trans.KatArtCalc_Code, "0103") || string.Equals(rCostingSP_Trans.KatArtCalc_Code, "0109"))
                        {
                            // The new row belongs to this costing. Its KatMCUsl is looked up again
                            // by code through GetKatMCUsl, and a missing reference is left null.
                            // The quantity is scaled, while the price is copied unchanged.
                            new BusinessObjects.CostingSP_Trans(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = rCostingSP_Trans.KatArtCalc_Code != null ? rCostingSP_Trans.KatArtCalc_Code : "",
                                Tidk = "план",
                                KatMCUsl = (rCostingSP_Trans.KatMCUsl != null) ? BusinessObjects.KatMCUsl.GetKatMCUsl(rCostingSP_Trans.KatMCUsl.Code, uow, 2, false, false) : rCostingSP_Trans.KatMCUsl,
                                Document01 = rCostingSP_Trans.Document01,
                                Document02 = rCostingSP_Trans.Document02,
                                KatOrg_Name = rCostingSP_Trans.KatOrg_Name,
                                SchetSubSch = rCostingSP_Trans.SchetSubSch,
                                doKol = (CostingBasis_KatEd_doKoeff != 0) ? rCostingSP_Trans.doKol / CostingBasis_KatEd_doKoeff * KatEd_doKoeff : 0,
                                doPrice = rCostingSP_Trans.doPrice
                            }.Save();
                        }
                    }

                    // For 0102 and 0104, the quantity is scaled as for Trans, but no price is
                    // copied, so doPrice is not set by this code.
                    foreach (BusinessObjects.CostingSP_Products rCostingSP_Products in costing.CostingBasis.CostingSP_ProductsCollection)
                    {
                        if (string.Equals(rCostingSP_Products.KatArtCalc_Code, "0102") || string.Equals(rCostingSP_Products.KatArtCalc_Code, "0104"))
                        {
                            new BusinessObjects.CostingSP_Products(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = rCostingSP_Products.KatArtCalc_Code != null ? rCostingSP_Products.KatArtCalc_Code : "",
                                Tidk = "план",
                                KatMCUsl = (rCostingSP_Products.KatMCUsl != null) ? BusinessObjects.KatMCUsl.GetKatMCUsl(rCostingSP_Products.KatMCUsl.Code, uow, 2, false, false) : rCostingSP_Products.KatMCUsl,
                                KatOrg_Name = rCostingSP_Products.KatOrg_Name,
                                SchetSubSch = rCostingSP_Products.SchetSubSch,
                                doKol = (CostingBasis_KatEd_doKoeff != 0) ? rCostingSP_Products.doKol / CostingBasis_KatEd_doKoeff * KatEd_doKoeff : 0
                            }.Save();
                        }
                    }

                    foreach (BusinessObjects.CostingSP_Products rCostingSP_Products in costing.CostingBasis.CostingSP_ProductsCollection)
                    {
                        // Rows of 0105 are copied with a quantity of 1 and no price, unlike
                        // 0102/0104, whose quantities are scaled.
                        if (string.Equals(rCostingSP_Products.KatArtCalc_Code, "0105"))
                        {
                            new BusinessObjects.CostingSP_Products(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = rCostingSP_Products.KatArtCalc_Code != null ? rCostingSP_Products.KatArtCalc_Code : "",
                                Tidk = "план",
                                KatMCUsl = (rCostingSP_Products.KatMCUsl != null) ? BusinessObjects.KatMCUsl.GetKatMCUsl(rCostingSP_Products.KatMCUsl.Code, uow, 2, false, false) : rCostingSP_Products.KatMCUsl,
                                KatOrg_Name = rCostingSP_Products.KatOrg_Name,
                                SchetSubSch = rCostingSP_Products.SchetSubSch,
                                doKol = 1
                            }.Save();
                        }
                    }


                    // Goods rows for 0110, 0500 and 0701 use GetKatMCUsl with different arguments
                    // from the Trans and Products copies. Their quantities are scaled the same
                    // way.
                    foreach (BusinessObjects.CostingSP_Goods rCostingSP_Goods in costing.CostingBasis.CostingSP_GoodsCollection)
                    {
                        if (string.Equals(rCostingSP_Goods.KatArtCalc_Code, "0110") || string.Equals(rCostingSP_Goods.KatArtCalc_Code, "0500") || string.Equals(rCostingSP_Goods.KatArtCalc_Code, "0701"))
                        {
                            new BusinessObjects.CostingSP_Goods(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = rCostingSP_Goods.KatArtCalc_Code != null ? rCostingSP_Goods.KatArtCalc_Code : "",
                                Tidk = "план",
                                KatMCUsl = (rCostingSP_Goods.KatMCUsl != null) ? BusinessObjects.KatMCUsl.GetKatMCUsl(rCostingSP_Goods.KatMCUsl.Code, uow, 0, true, false) : rCostingSP_Goods.KatMCUsl,
                                KatOrg_Name = rCostingSP_Goods.KatOrg_Name,
                                SchetSubSch = rCostingSP_Goods.SchetSubSch,
                                doKol = (CostingBasis_KatEd_doKoeff != 0) ? rCostingSP_Goods.doKol / CostingBasis_KatEd_doKoeff * KatEd_doKoeff : 0
                            }.Save();
                        }
                    }
                    // Only the listed expense codes are copied. 0106, 0800, 0900 and 1800 are not
                    // among them, so their base rows are not carried over. For the listed codes,
                    // the sum is scaled with the same ratio as the quantities.
                    foreach (BusinessObjects.CostingSP_Expense rCostingSP_Expense in costing.CostingBasis.CostingSP_ExpenseCollection)
                    {
                        if (string.Equals(rCostingSP_Expense.KatArtCalc_Code, "0107")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "0108")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "0401")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "0402")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "0600")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "0702")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "1000")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "1100")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "1200")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "1400")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "1500")
                            || string.Equals(rCostingSP_Expense.KatArtCalc_Code, "1600")
                            )
                        {
                            new BusinessObjects.CostingSP_Expense(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = rCostingSP_Expense.KatArtCalc_Code != null ? rCostingSP_Expense.KatArtCalc_Code : "",
                                Tidk = "план",
                                Name = rCostingSP_Expense.Name != null ? rCostingSP_Expense.Name : "",
                                Document01 = rCostingSP_Expense.Document01,
                                SchetSubSch = rCostingSP_Expense.SchetSubSch,
                                doSumma = (CostingBasis_KatEd_doKoeff != 0) ? rCostingSP_Expense.doSumma / CostingBasis_KatEd_doKoeff * KatEd_doKoeff : 0
                            }.Save();
                        }
                    }
                }
                else
                {
                    // Without a base costing, no rows of tables 2–6 are copied. The labour rows
                    // below are still added from the requisites.
                    appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                    appunijournal.Message = "Не заполенно поле Калькуляция";
                    appunijournal.Name = "Калькуляция";
                    appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Worning;
                    appunijournal.Parent = parentjournal;
                    listappunijournal.BiList.Add(appunijournal);
                }

                // The three requisite values default to 0. A requisite that is missing from the
                // costing therefore adds no labour row below.
                decimal rPovr = 0;
                decimal rPovrЧпов = 0;
                decimal rSdel = 0;
                decimal NormaReqРабочийРазряд56 = 0;
                decimal NormaReqРабочийРазряд78 = 0;
                decimal NormaReqРабочийРазряд910 = 0;

                // When several requisite rows share a code, the last one read sets the value.
                foreach (BusinessObjects.CostingSP_KatDocReq rCDR in costing.CostingSP_KatDocReqCollection)
                {
                    if (string.Equals(rCDR.KatDocReq.Code, "ТВрМ"))
                    {
                        rPovr = rCDR.doValue;
                    }
                    if (string.Equals(rCDR.KatDocReq.Code, "ТВрЧПов"))
                    {
                        rPovrЧпов = rCDR.doValue;
                    }
                    if (string.Equals(rCDR.KatDocReq.Code, "ТВрЧСд"))
                    {
                        rSdel = rCDR.doValue;
                    }
                }
                appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                // The "N" format shows each value with the culture's default number of decimals
                // and group separators.
                appunijournal.Message = string.Format("ТВрМ = {0:N}, ТВрЧПов = {1:N}, ТВрЧСд = {2:N}", rPovr, rPovrЧпов, rSdel);
                appunijournal.Name = "ТЧ7";
                appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                appunijournal.Parent = parentjournal;
                listappunijournal.BiList.Add(appunijournal);

                // All three rates come from the same norm code "СтЧелМ", so the three labour rows
                // below share one price.
                NormaReqРабочийРазряд56 = BusinessObjects.KatEcoNorm.GetNorma("СтЧелМ", costing.dDoc, cursession);
                NormaReqРабочийРазряд78 = BusinessObjects.KatEcoNorm.GetNorma("СтЧелМ", costing.dDoc, cursession);
                NormaReqРабочийРазряд910 = BusinessObjects.KatEcoNorm.GetNorma("СтЧелМ", costing.dDoc, cursession);

                appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                appunijournal.Message = string.Format("СтЧелМ = {0:N}", NormaReqРабочийРазряд56);
                appunijournal.Name = "Нормы";
                appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                appunijournal.Parent = parentjournal;
                listappunijournal.BiList.Add(appunijournal);


                // Each non-zero requisite adds one 0201 plan row whose quantity is the requisite ×
                // the unit coefficient. Example: 3 × 4 = 12 hours at the СтЧелМ rate.
                if (rPovr != 0)
                {
                    new BusinessObjects.CostingSP_WorkCost(uow)
                    {
                        Costing = costing,
                        KatArtCalc_Code = "0201",
                        Tidk = "план",
                        Name = "Технологические трудозатраты",
                        Document02 = "Povr",
                        doKol = KatEd_doKoeff * rPovr,
                        doPrice = NormaReqРабочийРазряд56
                    }.Save();
                }

                // This row is also tagged "Povr", so CostingSp_FunD3F21 cannot tell it apart from
                // the first row. Both add to the plan of 0201.
                if (rPovrЧпов != 0)
                {
                    new BusinessObjects.CostingSP_WorkCost(uow)
                    {
                        Costing = costing,
                        KatArtCalc_Code = "0201",
                        Tidk = "план",
                        Name = "Технологические трудозатраты",
                        Document02 = "Povr",
                        doKol = KatEd_doKoeff * rPovrЧпов,
                        doPrice = NormaReqРабочийРазряд78
                    }.Save();
                }

                // The "Sdel" tag marks the third kind of labour row. CostingSp_FunD3F25 uses the
                // same tags for the actual rows.
                if (rSdel != 0)
                {
                    new BusinessObjects.CostingSP_WorkCost(uow)
                    {
                        Costing = costing,
                        KatArtCalc_Code = "0201",
                        Tidk = "план",
                        Name = "Технологические трудозатраты",
                        Document02 = "Sdel",
                        doKol = KatEd_doKoeff * rSdel,
                        doPrice = NormaReqРабочийРазряд910
                    }.Save();
                }

                // A single commit saves all copied rows and labour rows together. Nothing from
                // this method reaches the database before this point.
                uow.CommitChanges();
            }
            return ResultException;
        }
        /// <summary>
        /// Fills the actual rows of tables 2–6 for each item from accounting data for the cost
        /// cipher and item code. Amounts are converted to this costing's unit. Messages from the
        /// query and from parsing are appended to the returned text, which the caller logs as an
        /// error when it is not empty.
        /// </summary>
        public static string CostingSp_FunD3F25(int Costing_Oid, IObjectSpace nonPersistentOS, BusinessObjects.ListAppUniJournal listappunijournal, Session cursession)
        {
            // As in CostingSp_FunD3F24, this entry is the parent of all later entries of the
            // method.
            BusinessObjects.AppUniJournal appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
            appunijournal.Message = "Заполнение Калькуляция [D3].ТЧ2-ТЧ6.БУ.ХД [D3.F25]";
            appunijournal.Name = "Функция";
            appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
            listappunijournal.BiList.Add(appunijournal);
            BusinessObjects.AppUniJournal parentjournal = appunijournal;

            string ResultException = "";
            using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
            {
                BusinessObjects.Costing costing =
                    uow.FindObject<BusinessObjects.Costing>(
                    CriteriaOperator.Parse("Oid == ?", Costing_Oid));
                appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                appunijournal.Message = costing.EnuMethodCalc.ToString();
                appunijournal.Name = "Метод";
                appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                appunijournal.Parent = parentjournal;
                listappunijournal.BiList.Add(appunijournal);
                // The coefficient is 0 when the costing has no unit, and then every converted
                // value below is 0.
                decimal KatEd_doKoeff = costing.KatMCUslSP_KatEd != null ? costing.KatMCUslSP_KatEd.doKoeff : 0;
                appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                appunijournal.Message = KatEd_doKoeff.ToString();
                appunijournal.Name = "Калькуляция [D3].[Доп.ед.изм].Коэфф";
                appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                appunijournal.Parent = parentjournal;
                listappunijournal.BiList.Add(appunijournal);
                #region Получение параметров ШПЗ D4.F4
                // Quantity and coefficient of the cost cipher. When either of them is 0, every
                // converted quantity or amount below is 0.
                var ResultSOES = BusinessObjects.OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession);
                decimal KolSOES = ResultSOES.doKol;
                decimal KoeffSOES = ResultSOES.doKoeff;

                appunijournal = nonPersistentOS.CreateObject<BusinessObjects.AppUniJournal>();
                appunijournal.Message = string.Format("doKol = {0:N}, doKoeff = {1:N}", KolSOES, KoeffSOES);
                appunijournal.Name = "Получение параметров ШПЗ [D4.F4]";
                appunijournal.JournalMsgType = BusinessObjects.Enu_JournalMsgType.Ok;
                appunijournal.Parent = parentjournal;
                listappunijournal.BiList.Add(appunijournal);

                #endregion


                // Rows are added per item according to its code. An item whose code is in none of
                // the lists below gets no rows, although its query still runs.
                foreach (BusinessObjects.CostingSP i in costing.CostingSPCollection)
                {
                    #region Параграф 1
                    // One query and parse runs per item, so the number of round trips grows with
                    // the item count.
                    var UserSettings = cursession.FindObject<BusinessObjects.UserSettings>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD'"));

                    string ResultXmlSql = string.Empty;
                    // A missing cipher or item code is passed as an empty string, so the query
                    // still runs.
                    var ResultSql = IntegrationD3F9.GetSQLDataD3F9(costing.KatCipherCost == null ? "" : costing.KatCipherCost.Code, i.SpCode == null ? "" : i.SpCode, cursession);
                    // Messages are appended directly, with no separator, first the query's and
                    // then the parser's, for every item in turn.
                    ResultException += ResultSql.Item2;
                    ResultXmlSql = ResultSql.Item1;
                    var ResultParse = IntegrationD3F9.ParseXMLDataD3F9(costing.KatCipherCost == null ? "" : costing.KatCipherCost.Code, i.SpCode == null ? "" : i.SpCode, ResultXmlSql);
                    ResultException += ResultParse.Item2;
                    var exeData = ResultParse.Item1;
                    // Example: a loaded row with doKol 100 and doSumma 5000, cipher quantity 50,
                    // cipher coefficient 2 and unit coefficient 4 gives a price of 50 and a
                    // quantity of 100 / 50 / 2 × 4 = 4. Quantity × price is 200, the same as 5000
                    // / 50 / 2 × 4.
                    if (string.Equals(i.SpCode, "0101") || string.Equals(i.SpCode, "0103") || string.Equals(i.SpCode, "0109"))
                    {
                        foreach (var row in exeData)
                        {
                            // The reference is resolved from the loaded row's name, not from a
                            // code. When the row has no second document, the first document is
                            // used for both.
                            new BusinessObjects.CostingSP_Trans(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = i.SpCode,
                                Tidk = "факт",
                                KatMCUsl = BusinessObjects.KatMCUsl.GetKatMCUsl(row.Name, uow, 0, true, true),
                                Document01 = row.Document01,
                                Document02 = string.IsNullOrEmpty(row.Document02) ? row.Document01 : row.Document02,
                                KatOrg_Name = row.KatOrg_Name,
                                SchetSubSch = row.SchetSubSch,
                                doPrice = row.doKol == 0 ? 0 : row.doSumma / row.doKol,
                                doKol = (KolSOES != 0 && KoeffSOES != 0) ? row.doKol / KolSOES / KoeffSOES * KatEd_doKoeff : 0,
                            }.Save(); ;
                        }
                    }

                    // Products rows for 0102 and 0104 use the same price and quantity rules as
                    // Trans.
                    if (string.Equals(i.SpCode, "0102") || string.Equals(i.SpCode, "0104"))
                    {
                        foreach (var row in exeData)
                        {
                            new BusinessObjects.CostingSP_Products(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = i.SpCode,
                                Tidk = "факт",
                                KatMCUsl = BusinessObjects.KatMCUsl.GetKatMCUsl(row.Name, uow, 0, true, true),
                                Document01 = row.Document01,
                                Document02 = string.IsNullOrEmpty(row.Document02) ? row.Document01 : row.Document02,
                                KatOrg_Name = row.KatOrg_Name,
                                SchetSubSch = row.SchetSubSch,
                                doPrice = row.doKol != 0 ? row.doSumma / row.doKol : 0,
                                doKol = (KolSOES != 0 && KoeffSOES != 0) ? row.doKol / KolSOES / KoeffSOES * KatEd_doKoeff : 0,
                            }.Save(); ;
                        }
                    }

                    // For 0105, the quantity is fixed at 1 and the converted sum becomes the
                    // price. With the numbers above, 5000 / 50 / 2 × 4 gives a price of 200.
                    if (string.Equals(i.SpCode, "0105"))
                    {
                        foreach (var row in exeData)
                        {
                            new BusinessObjects.CostingSP_Products(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = i.SpCode,
                                Tidk = "факт",
                                KatMCUsl = BusinessObjects.KatMCUsl.GetKatMCUsl(row.Name, uow, 0, true, true),
                                Document01 = row.Document01,
                                Document02 = string.IsNullOrEmpty(row.Document02) ? row.Document01 : row.Document02,
                                KatOrg_Name = row.KatOrg_Name,
                                SchetSubSch = row.SchetSubSch,
                                doPrice = ((KolSOES != 0) && (KoeffSOES != 0)) ? row.doSumma / KolSOES / KoeffSOES * KatEd_doKoeff : 0,
                                doKol = 1,
                            }.Save(); ;
                        }
                    }

                    // Goods rows follow the Trans rules, but pass a different last argument to
                    // GetKatMCUsl.
                    if (string.Equals(i.SpCode, "0110") || string.Equals(i.SpCode, "0500") || string.Equals(i.SpCode, "0701"))
                    {
                        foreach (var row in exeData)
                        {
                            new BusinessObjects.CostingSP_Goods(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = i.SpCode,
                                Tidk = "факт",
                                KatMCUsl = BusinessObjects.KatMCUsl.GetKatMCUsl(row.Name, uow, 0, true, false),
                                Document01 = row.Document01,
                                Document02 = string.IsNullOrEmpty(row.Document02) ? row.Document01 : row.Document02,
                                KatOrg_Name = row.KatOrg_Name,
                                SchetSubSch = row.SchetSubSch,
                                doPrice = row.doKol == 0 ? 0 : row.doSumma / row.doKol,
                                doKol = (KolSOES != 0 && KoeffSOES != 0) ? row.doKol / KolSOES / KoeffSOES * KatEd_doKoeff : 0
                            }.Save(); ;
                        }
                    }

                    if (string.Equals(i.SpCode, "0201"))
                    {
                        // The three requisites are read separately. When more than one is
                        // non-zero, the later check wins for Sdel/Povr rows: ТВрМ over ТВрЧПов
                        // over ТВрЧСд.
                        decimal NDross;
                        NDross = 0;
                        foreach (BusinessObjects.CostingSP_KatDocReq rCDR in costing.CostingSP_KatDocReqCollection)
                        {
                            if (string.Equals(rCDR.KatDocReq.Code, "ТВрЧСд"))
                            {
                                NDross = rCDR.doValue;
                            }
                        }
                        decimal NDrossЧпов;
                        NDrossЧпов = 0;
                        foreach (BusinessObjects.CostingSP_KatDocReq rCDR in costing.CostingSP_KatDocReqCollection)
                        {
                            if (string.Equals(rCDR.KatDocReq.Code, "ТВрЧПов"))
                            {
                                NDrossЧпов = rCDR.doValue;
                            }
                        }
                        decimal NDrossM;
                        NDrossM = 0;
                        foreach (BusinessObjects.CostingSP_KatDocReq rCDR in costing.CostingSP_KatDocReqCollection)
                        {
                            if (string.Equals(rCDR.KatDocReq.Code, "ТВрМ"))
                            {
                                NDrossM = rCDR.doValue;
                            }
                        }
                        // One work-cost row is created per loaded row. Its quantity is decided
                        // below by its Document02 tag.
                        foreach (var row in exeData)
                        {
                            var rCostingSP_WorkCost = new BusinessObjects.CostingSP_WorkCost(uow);
                            rCostingSP_WorkCost.Costing = costing;
                            rCostingSP_WorkCost.KatArtCalc_Code = i.SpCode;
                            rCostingSP_WorkCost.Tidk = "факт";
                            // When the loaded row has no name, the item's own name is used.
                            rCostingSP_WorkCost.Name = string.IsNullOrEmpty(row.Name) ? i.SpName : row.Name;
                            rCostingSP_WorkCost.Document01 = row.Document01;
                            rCostingSP_WorkCost.Document02 = string.IsNullOrEmpty(row.Document02) ? row.Document01 : row.Document02;
                            // These lump rows count as one unit, so their whole converted amount
                            // ends up in the price.
                            if (string.Equals(rCostingSP_WorkCost.Document02, "Stim") || string.Equals(rCostingSP_WorkCost.Document02, "Rk") || string.Equals(rCostingSP_WorkCost.Document02, "OY") || string.Equals(rCostingSP_WorkCost.Document02, "SpN"))
                            {
                                rCostingSP_WorkCost.doKol = 1;
                            }

                            // Example: unit coefficient 4 and ТВрЧСд 3 give Sdel and Povr rows a
                            // quantity of 12. The later checks overwrite this when their requisite
                            // is non-zero.
                            if (NDross != 0)
                            {
                                if (string.Equals(rCostingSP_WorkCost.Document02, "Sdel") || string.Equals(rCostingSP_WorkCost.Document02, "Povr"))
                                {
                                    rCostingSP_WorkCost.doKol = KatEd_doKoeff * NDross;
                                }
                            }
                            if (NDrossЧпов != 0)
                            {
                                if (string.Equals(rCostingSP_WorkCost.Document02, "Sdel") || string.Equals(rCostingSP_WorkCost.Document02, "Povr"))
                                {
                                    rCostingSP_WorkCost.doKol = KatEd_doKoeff * NDrossЧпов;
                                }
                            }
                            if (NDrossM != 0)
                            {
                                if (string.Equals(rCostingSP_WorkCost.Document02, "Sdel") || string.Equals(rCostingSP_WorkCost.Document02, "Povr"))
                                {
                                    rCostingSP_WorkCost.doKol = KatEd_doKoeff * NDrossM;
                                }
                            }
                            // The price is the converted amount divided by the quantity, so
                            // quantity × price equals the converted sum. A row left with a
                            // quantity of 0 gets a price of 0.
                            rCostingSP_WorkCost.doPrice = (KolSOES != 0 && KoeffSOES != 0) && rCostingSP_WorkCost.doKol != 0 ? row.doSumma / KolSOES / KoeffSOES * KatEd_doKoeff / rCostingSP_WorkCost.doKol : 0;
                            rCostingSP_WorkCost.Save();
                        }
                    }
                    // 0202 and 0300 rows are always lump rows: the quantity is 1 and the price is
                    // the converted sum.
                    if (string.Equals(i.SpCode, "0202") || string.Equals(i.SpCode, "0300"))
                    {
                        foreach (var row in exeData)
                        {
                            new BusinessObjects.CostingSP_WorkCost(uow)
                            {
                                Costing = costing,
                                KatArtCalc_Code = i.SpCode,
                                Tidk = "факт",
                                Name = string.IsNullOrEmpty(row.Name) ? i.SpName : row.Name,
                                Document01 = row.Document01,
                                Document02 = string.IsNullOrEmpty(row.Document02) ? row.Document01 : row.Document02,
                                doPrice = (KolSOES != 0 && KoeffSOES != 0) ? row.doSumma / KolSOES / KoeffSOES * KatEd_doKoeff : 0,
                                doKol = 1
                            }.Save(); ;
                        }
                    }

                    // This list contains 0106, 0800, 0900 and 1800, which CostingSp_FunD3F24 does
                    // not copy from the base costing. Those codes get actual rows only from here.
                    if (string.Equals(i.SpCode, "0106")
                        || string.Equals(i.SpCode, "0107")
                        || string.Equals(i.SpCode, "0108")
                        || string.Equals(i.SpCode, "0401")
                        || string.Equals(i.SpCode, "0402")
                        || string.Equals(i.SpCode, "0600")
                        || string.Equals(i.SpCode, "0702")
                        || string.Equals(i.SpCode, "0800")
                        || string.Equals(i.SpCode, "0900")
                        || string.Equals(i.SpCode, "1000")
                        || string.Equals(i.SpCode, "1100")
                        || string.Equals(i.SpCode, "1200")
                        || string.Equals(i.SpCode, "1400")
                        || string.Equals(i.SpCode, "1500")
                        || string.Equals(i.SpCode, "1600")
                        || string.Equals(i.SpCode, "1800"))
                    {
                        foreach (var row in exeData)
                        {
                            // An empty loaded name falls back to the item name, as in the
                            // work-cost rows.
                            BusinessObjects.CostingSP_Expense rExpense = new BusinessObjects.CostingSP_Expense(uow);
                            rExpense.Costing = costing;
                            rExpense.KatArtCalc_Code = i.SpCode;
                            rExpense.Tidk = "факт";
                            rExpense.Name = string.IsNullOrEmpty(row.Name) ? i.SpName : row.Name;
                            rExpense.Document01 = row.Document01;
                            rExpense.SchetSubSch = row.SchetSubSch;
                            // Expense rows carry the converted sum directly, with no quantity or
                            // price.
                            rExpense.doSumma = (KolSOES != 0 && KoeffSOES != 0) ? row.doSumma / KolSOES / KoeffSOES * KatEd_doKoeff : 0;
                            rExpense.Save();
                        }
                    }
                    #endregion
                }
                // All rows for all items are saved in one commit at the end. The caller then sums
                // them with CostingSp_FunD3F21.
                uow.CommitChanges();
            }
            return ResultException;

        }
        /// <summary>
        /// Builds the proposed document code. It is the item code cut or padded with '0' to 8
        /// chars, then ".", a 3-letter method tag, ".", a two-digit sequence and the last digit of
        /// the year. Example: item "12345", method BU, sequence 3 gives "12345000.БУХ.03" plus the
        /// year digit. With no item the code starts "00000000".
        /// </summary>
        public static string CostingSp_FunD3F30(int Costing_Oid, Session cursession)
        {
            // The code is built in four parts: the item part, the method tag, the sequence and the
            // year digit, separated by dots after the first two.
            string CodesSummary = "";
            using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
            {
                BusinessObjects.Costing costing =
                    uow.FindObject<BusinessObjects.Costing>(
                    CriteriaOperator.Parse("Oid == ?", Costing_Oid));
                if (costing.KatMCUsl != null)
                {
                    // A code longer than eight characters is cut, and a shorter one is padded on
                    // the right. Example: "1234567890" becomes "12345678", and "123" becomes
                    // "12300000".
                    CodesSummary = costing.KatMCUsl.Code.PadRight(8, '0').Substring(0, 8).Trim();
                }
                else
                {
                    CodesSummary = "00000000";
                }
                CodesSummary += ".";

                // Methods without a listed tag, such as None, get "000".
                switch (costing.EnuMethodCalc)
                {
                    case BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_AC:
                        CodesSummary += "ИСЗ";
                        break;
                    case BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BP:
                        CodesSummary += "ИБЦ";
                        break;
                    case BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU:
                        CodesSummary += "БУХ";
                        break;
                    case BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_Z:
                        CodesSummary += "ЗТР";
                        break;
                    default:
                        CodesSummary += "000";
                        break;
                }
                CodesSummary += ".";

                // Costings that share this costing's KatMCUsl and KatPeriod form one numbering
                // group. A null KatMCUsl or KatPeriod is used in the criteria as it is.
                DevExpress.Xpo.XPCollection<BusinessObjects.Costing> rCosting_Count = new DevExpress.Xpo.XPCollection<BusinessObjects.Costing>(
         DevExpress.Xpo.PersistentCriteriaEvaluationBehavior.InTransaction
       , uow
       , CriteriaOperator.Parse(
            "[KatMCUsl] == ? && [KatPeriod] == ?"
            , costing.KatMCUsl
            , costing.KatPeriod)
       );

                int iCosting = 0;
                foreach (BusinessObjects.Costing rCosting in rCosting_Count)
                {
                    int RezCosting;
                    // This costing is left out of the scan. Running the function again therefore
                    // proposes the next number after the other costings, not after its own current
                    // code.
                    if (rCosting.Oid != costing.Oid)
                    {
                        // The sequence sits at chars 13–14 (8 + 1 + 3 + 1). Codes shorter than 16
                        // chars, or with non-numeric chars in that slot, are ignored.
                        if (rCosting.NoDoc.Length >= 16 && int.TryParse(rCosting.NoDoc.Substring(13, 2), out RezCosting))
                        {
                            if (iCosting < RezCosting)
                            {
                                iCosting = RezCosting;
                            }
                        }
                    }
                }
                // The next number is the highest one used by other costings with the same item and
                // period, plus one. When 99 is already taken, "00" is used instead.
                if (iCosting < 99)
                {
                    // Example: other costings in the group use the numbers 03 and 07, so the next
                    // number is 08.
                    iCosting = ++iCosting;
                    CodesSummary += iCosting.ToString().PadLeft(2, '0');
                }
                else
                {
                    CodesSummary += "00";
                }

                if (costing.KatPeriod != null)
                {
                    // Substring(3, 1) keeps the fourth digit, so iYear must have at least four
                    // digits.
                    CodesSummary += costing.KatPeriod.iYear.ToString().Substring(3, 1).Trim();
                }
                else
                {
                    CodesSummary += "0";
                }
            }
            // Only the built string is returned. NoDoc is written by the caller, and only after
            // the user confirms.
            return CodesSummary;
        }
    }
}
