/*
 * Runs the "Функции" actions the way a user does. Data is built in os, committed, and opened again
 * in a detail or list view of its own window, where an action item is run. The static hooks
 * PopupAnswer and Messaging.Answer answer for the user: by default they accept every popup and
 * reply Yes, unless a test swaps in a lambda that fills parameters or records the question.
 * Results are read from the store through Stored, from the message list, or from the last window
 * shown, usually the journal or a transcript.
 */
using System;
using System.IO;
using System.Linq;
using DialogResult = System.Windows.Forms.DialogResult;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.Controllers;
using Ixlatro.Calculation.Win;
using Xunit;
using Method = Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_MethodCalc;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>
    /// The "Функции" of costings, their lines, estimates and catalogues, each run from its
    /// action in its view, through the application class as Program makes it.
    /// </summary>
    public class FunctionJobsTests : IDisposable
    {
        private readonly IxlatroCalculationWindowsFormsApplication app = new IxlatroCalculationWindowsFormsApplication();
        private readonly IObjectSpace os;

        public FunctionJobsTests()
        {
            // By default every popup is accepted and every question is answered Yes.
            ShowViewStrategyBase.PopupAnswer = view => true;
            Messaging.Answer = text => DialogResult.Yes;
            app.Setup();
            // The space where tests build data; Open and OpenList commit it.
            os = app.CreateObjectSpace(typeof(Costing));
        }

        public void Dispose()
        {
            ShowViewStrategyBase.PopupAnswer = null;
            // Both hooks are static, so they are reset after each test.
            Messaging.Answer = null;
        }

        private Costing NewCosting(string noDoc, Method method)
        {
            // Every test costing has the date 1 March 2026 and an explicit calculation method.
            return os.New<Costing>(c => { c.IsImport = true; c.NoDoc = noDoc; c.dDoc = new DateTime(2026, 3, 1); c.EnuMethodCalc = method; });
        }

        private CostingSP Line(Costing costing, string code, decimal plan = 0, decimal fact = 0, decimal percent = 0)
        {
            return os.New<CostingSP>(l => { l.Costing = costing; l.SpCode = code; l.doAppSum_Plan = plan; l.doAppSum_Fact = fact; l.doPercent_Fact = percent; });
        }

        private KatMCUslSP_KatEd Unit(decimal koeff)
        {
            // Reuses a unit with code 796 if os finds one, otherwise creates it.
            KatEd piece = os.FindObject<KatEd>(CriteriaOperator.Parse("Code == '796'")) ?? os.New<KatEd>(e => e.Code = "796");
            return os.New<KatMCUslSP_KatEd>(u => { u.KatEd = piece; u.doKoeff = koeff; });
        }

        private void Trans(Costing costing, string tidk, decimal kol, decimal price, KatMCUsl item = null)
        {
            // Every transaction goes to article 0101.
            os.New<CostingSP_Trans>(t => { t.Costing = costing; t.KatArtCalc_Code = "0101"; t.Tidk = tidk; t.doKol = kol; t.doPrice = price; t.KatMCUsl = item; });
        }

        /// <summary>Commits the data and opens the object in a detail view of its own window, as a user opens a document.</summary>
        private Window Open<T>(T obj) where T : XPObject
        {
            // Committing first lets the new space find the object in the store by its Oid.
            os.CommitChanges();
            IObjectSpace space = app.CreateObjectSpace(typeof(T));
            // The window works on its own copy, so later reads go through Stored rather than
            // through obj.
            return app.CreateWindow(false, null, app.CreateDetailView(space, space.FindObject<T>(CriteriaOperator.Parse("Oid == ?", obj.Oid))));
        }

        private Window OpenList<T>()
        {
            os.CommitChanges();
            return app.CreateWindow(false, null, app.CreateListView(app.CreateObjectSpace(typeof(T)), typeof(T), true));
        }

        /// <summary>
        /// The window shown most recently, typically the journal or transcript that an action
        /// opened.
        /// </summary>
        private View LastShownView => app.ShowViewStrategy.Windows.Last().View;

        private T Stored<T>(T obj) where T : XPObject
        {
            // Each call opens a new space, so it returns the values the action saved.
            return app.CreateObjectSpace(typeof(T)).FindObject<T>(CriteriaOperator.Parse("Oid == ?", obj.Oid));
        }

        private static decimal[] Column(Costing costing, Func<CostingSP, decimal> column, params string[] codes)
        {
            // Single throws if the costing has no line, or several lines, with a given code.
            return codes.Select(code => column(costing.CostingSPCollection.Single(l => l.SpCode == code))).ToArray();
        }

        [Fact]
        public void CodeIsProposedAndSetOnYes()
        {
            var item = os.New<KatMCUsl>(m => m.Code = "12345");
            var period = os.New<KatPeriod>(p => { p.Name = "2026"; p.iYear = 2026; });
            Costing costing = NewCosting("0001", Method.TypeMethod_BU);
            // Both the existing costing 12345000.БУХ.026 and the test costing get the same item
            // and period.
            foreach (Costing c in new[] { NewCosting("12345000.БУХ.026", Method.TypeMethod_BU), costing })
            {
                c.KatMCUsl = item;
                c.KatPeriod = period;
            }
            string asked = null;
            // Records the question text and answers Yes.
            Messaging.Answer = text => { asked = text; return DialogResult.Yes; };

            Open(costing).Run("CostingAction", "function_d3f31");

            // The proposed number is asserted literally, and the Yes answer saves it.
            Assert.Equal("(1) Да - Заменить [0001] на [12345000.БУХ.036]", asked);
            Assert.Equal("12345000.БУХ.036", Stored(costing).NoDoc);
        }

        [Fact]
        public void EditsAreSavedThenPlanAndThenFactFormulasApplied()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_Z);
            Line(costing, "0101", plan: 10, fact: 3);
            Line(costing, "1900");
            os.New<KatArtCalc>(a => { a.Code = "1900"; a.FormulaPlan = "+ [0101] * [D2.0]"; a.FormulaFact = "+ [0101] + [C2.0101]"; });
            Window window = Open(costing);
            ((Costing)window.View.CurrentObject).CostingSPCollection.Single(l => l.SpCode == "0101").doAppSum_Plan = 20;

            // In the open window, 0101's plan was changed to 20 without saving before the function
            // runs.
            window.Run("CostingAction", "function_d3f2");

            Costing stored = Stored(costing);
            // The 1900 plan is the edited 20 × 2 = 40, so the edit was saved before the formulas
            // ran; the fact 23 equals fact 3 plus that same 20.
            Assert.Equal(new[] { 40m, 23m }, Column(stored, l => l.doAppSum_Plan, "1900").Concat(Column(stored, l => l.doAppSum_Fact, "1900")));
        }

        [Fact]
        public void StatusGuard_OpenCostingIsRefusedWithAMessage()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_Z);
            // Status_Open is the status the function must refuse.
            costing.EnuStatus = KatGlobalEnum.Enu_Status.Status_Open;
            Line(costing, "1900", plan: 5);
            os.New<KatArtCalc>(a => { a.Code = "1900"; a.FormulaPlan = "+ [D7.0]"; });

            Open(costing).Run("CostingAction", "function_d3f2");

            MessageOptions message = app.ShowViewStrategy.Messages.Single();
            // A single error message is shown, and the 1900 plan stays 5 because the formula
            // +[D7.0] was not applied.
            Assert.Equal(("Переведите статус в 'Оформляемый'", InformationType.Error), (message.Message, message.Type));
            Assert.Equal(new[] { 5m }, Column(Stored(costing), l => l.doAppSum_Plan, "1900"));
        }

        [Fact]
        public void PlanIsCopiedFromThePlanCostingOfTheCipher()
        {
            Costing plan = NewCosting("0002", Method.TypeMethod_Z);
            Line(plan, "0101", plan: 40, percent: 5);
            Line(plan, "0301", plan: 10, percent: 4);
            var cipher = os.New<KatCipherCost>(c => c.Code = "Ш-1");
            // The order line ties cipher Ш-1 to plan costing 0002.
            os.New<OrderSP>(l => { l.Order = os.New<Order>(o => o.NoDoc = "З-1"); l.KatCipherCost = cipher; l.Costing_Plan = plan; });
            Costing costing = NewCosting("0001", Method.TypeMethod_BU);
            costing.KatCipherCost = cipher;
            Line(costing, "0101", plan: 99);
            Line(costing, "0201", plan: 7);

            Open(costing).Run("CostingAction", "function_d3f16");

            Costing stored = Stored(costing);
            // 0101 takes plan 40 and percent 5 from the plan costing in place of 99; 0201, which
            // the plan costing lacks, is set to 0.
            Assert.Equal(new[] { 40m, 0m, 5m }, Column(stored, l => l.doAppSum_Plan, "0101", "0201").Concat(Column(stored, l => l.doPercent_Fact, "0101")));
        }

        [Fact]
        public void XmlLoadReplacesTheChosenTablesAndSumsThemIntoTheItems()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_None);
            costing.KatMCUslSP_KatEd = Unit(1);
            Line(costing, "0101");
            Line(costing, "0401");
            Trans(costing, "факт", 1, 1000);
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<root><Documents><Document DocumentId=\"Costing\"><Item>"
                + "<ItemSP SPId=\"CostingSP_Trans\"><Item KatArtCalc_Code=\"0101\" Tidk=\"факт\" KatMCUsl_Code=\"М-1\" doKol=\"3\" doPrice=\"233\"/></ItemSP>"
                + "<ItemSP SPId=\"CostingSP_Expense\"><Item KatArtCalc_Code=\"0401\" Tidk=\"факт\" doSumma=\"3000.00\"/></ItemSP>"
                + "</Item></Document></Documents></root>");
            // For the load parameters the hook chooses XML, the temporary file and the tables
            // LoadTP2 and LoadTP6; other popups are just accepted.
            ShowViewStrategyBase.PopupAnswer = view =>
            {
                if (view.CurrentObject is Params_D3F19 load)
                {
                    load.EnuTypeCostingLoad = Enu_TypeCostingLoad.TypeCostingLoad_XML;
                    load.FileName = view.ObjectSpace.CreateObject<prFileName>();
                    load.FileName.FullName = file;
                    load.LoadTP2 = load.LoadTP6 = true;
                }
                return true;
            };

            // The finally block deletes the temporary file even if the run throws.
            try
            {
                Open(costing).Run("CostingAction", "function_d3f19");
            }
            finally
            {
                File.Delete(file);
            }

            Costing stored = Stored(costing);
            // The file's transaction, 3 × 233 = 699, replaces the 1 × 1000 one for 0101, and its
            // expense line gives 0401 its 3000.
            Assert.Equal(new[] { 699m, 3000m }, Column(stored, l => l.doAppSum_Fact, "0101", "0401"));
            // One transaction remains, the one from the file, and its item has the code М-1 given
            // there.
            Assert.Equal("М-1", Assert.Single(stored.CostingSP_TransCollection).KatMCUsl.Code);
        }

        [Fact]
        public void PercentsAreResetAndRecalculated()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_None);
            Line(costing, "0101", percent: 3);
            Line(costing, "0201", percent: 7);
            // Only 0101 has a percent formula.
            os.New<KatArtCalc>(a => { a.Code = "0101"; a.FormulaPercent = "+ [D12.5]"; });

            Open(costing).Run("CostingAction", "function_d3f20");

            // 0101 gets 12.5 from its formula; 0201, which has none, is reset from 7 to 0.
            Assert.Equal(new[] { 12.5m, 0m }, Column(Stored(costing), l => l.doPercent_Fact, "0101", "0201"));
        }

        [Fact]
        public void ProductPriceComesFromTheValidDecision()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_None);
            var item = os.New<KatMCUsl>(m => { m.Code = "М-1"; m.Name = "Болт"; });
            var org = os.New<KatOrg>(o => { o.Code = "1"; o.Name = "Завод"; });
            // The decision is valid from 1 Jan to 31 Dec 2026 for the same item and organisation
            // name as the product row.
            os.New<Decision>(d => { d.NoDoc = "Р-1"; d.KatMCUsl = item; d.KatOrg = org; d.dDoc = new DateTime(2026, 1, 1); d.dValidityTerm = new DateTime(2026, 12, 31); d.doPrice = 12; });
            os.New<CostingSP_Products>(p => { p.Costing = costing; p.KatMCUsl = item; p.KatOrg_Name = "Завод"; p.doPrice = 5; });

            Open(costing).Run("CostingAction", "function_d3f23");

            var product = Assert.Single(Stored(costing).CostingSP_ProductsCollection);
            // The price 5 is replaced by the decision's 12, and Document02 shows the decision
            // number with its validity end date, not its document date.
            Assert.Equal(("Р-1 от 31.12.2026", 12m), (product.Document02, product.doPrice));
        }

        [Fact]
        public void TablesAreSummedThenFormulasApplied()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_BU);
            Line(costing, "0101");
            Line(costing, "1900");
            // The transaction gives 3 × 233 = 699.
            Trans(costing, "факт", 3, 233);
            os.New<KatArtCalc>(a => { a.Code = "1900"; a.FormulaFact = "+ [0101]"; });

            Open(costing).Run("CostingAction", "function_d3f22");

            // 0101 is summed from the table to 699, and then the formula +[0101] copies that into
            // 1900.
            Assert.Equal(new[] { 699m, 699m }, Column(Stored(costing), l => l.doAppSum_Fact, "0101", "1900"));
            // The journal holds a single line, the function's title.
            Assert.Equal("Заполнение Калькуляции [D3.F22]", ((ListAppUniJournal)LastShownView.CurrentObject).BiList.Single().Message);
        }

        [Fact]
        public void TranscriptOfALineOpenedFromTheCosting()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_None);
            Line(costing, "0101");
            // A fact transaction of item М-1, 4 at 25, and a plan transaction without an item, 2
            // at 10.
            Trans(costing, "факт", 4, 25, os.New<KatMCUsl>(m => m.Code = "М-1"));
            Trans(costing, "план", 2, 10);
            var norm = os.New<KatEcoNorm>(n => n.Code = "ИД");
            os.New<KatEcoNormSP>(r => { r.KatEcoNorm = norm; r.dStart = new DateTime(2026, 1, 1); r.doValue = 1.5m; });
            Window window = Open(costing);

            app.OpenRow(window.View, "CostingSPCollection", ((Costing)window.View.CurrentObject).CostingSPCollection.Single()).Run("CostingSPAction", "function_d3f10");

            // Plan price: 20 / 2 × norm ИД 1.5.
            var transcript = (dcListdcElementD3F10)LastShownView.CurrentObject;
            // Each row reads as name, price and costs: the fact row is 25 × 4 = 100, and the plan
            // row, with an empty name, is price 15 × quantity 2 = 30.
            Assert.Equal(new[] { "М-1 25 100", " 15 30" }, transcript.prTranscripts.Select(r => r.Name + " " + r.doPrice.ToString("0.##") + " " + r.doCosts.ToString("0.##")));
        }

        [Fact]
        public void ManHoursOfACostingWithoutAUnitArePricedAtTheManHourRate()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_UU);
            Line(costing, "0201");
            // The costing has no unit; its requirements are ТВрМ 3 and ТВрЧ 2.
            foreach (var (code, hours) in new[] { ("ТВрМ", 3m), ("ТВрЧ", 2m) })
                os.New<CostingSP_KatDocReq>(r => { r.Costing = costing; r.KatDocReq = os.New<KatDocReq>(d => d.Code = code); r.doValue = hours; });
            // The rates Sn_StCHelM 500 and Sn_StCHelCh 420 apply from 1 Jan 2026.
            foreach (var (code, rate) in new[] { (KatEcoNorm.Sn_StCHelM, 500m), (KatEcoNorm.Sn_StCHelCh, 420m) })
                os.New<KatEcoNormSP>(r => { r.KatEcoNorm = os.New<KatEcoNorm>(n => n.Code = code); r.dStart = new DateTime(2026, 1, 1); r.doValue = rate; });
            Window window = Open(costing);

            app.OpenRow(window.View, "CostingSPCollection", ((Costing)window.View.CurrentObject).CostingSPCollection.Single()).Run("CostingSPAction", "function_d3f10");

            var transcript = (dcListdcElementD3F10)LastShownView.CurrentObject;
            // A single row is expected, 2 hours at 420 = 840; the ТВрМ requirement and the 500
            // rate give no row.
            Assert.Equal("2 420 840", string.Join(",", transcript.prTranscripts.Select(r => r.doCostsFact.ToString("0.##") + " " + r.doPrice.ToString("0.##") + " " + r.doCosts.ToString("0.##"))));
        }

        [Fact]
        public void BaseChosenFromTheLookupIsAppliedOnOk()
        {
            Costing costing = NewCosting("0001", Method.TypeMethod_VU);
            var item = os.New<KatMCUsl>(m => { m.Code = "М-1"; m.Name = "Болт"; });
            os.New<KatMCUsl>(m => { m.Code = "М-2"; m.Name = "Болт М8"; m.IsMain = true; });
            os.New<CostingSP_Products>(p => { p.Costing = costing; p.KatMCUsl = item; });
            string[] offered = null;
            // In the parameter list popup, the hook opens its only row, records the items that
            // row's space offers, and picks М-2 as the basis.
            ShowViewStrategyBase.PopupAnswer = view =>
            {
                if (view.CurrentObject is ListParams_D3F27 rows)
                {
                    View row = app.OpenRow(view, "prParams_d3f27", rows.prParams_d3f27.Single()).View;
                    offered = row.ObjectSpace.GetObjects<KatMCUsl>().Select(m => m.Code).ToArray();
                    ((Params_D3F27)row.CurrentObject).KatMCUslBasis = row.ObjectSpace.GetObjects<KatMCUsl>().Single(m => m.Code == "М-2");
                }
                return true;
            };
            Window window = Open(costing);

            app.OpenRow(window.View, "CostingSP_ProductsCollection", ((Costing)window.View.CurrentObject).CostingSP_ProductsCollection.Single()).Run("CostingSPProductsAction", "function_d3f27");

            // Both items are offered, the plain М-1 and М-2, which is flagged IsMain.
            Assert.Equal(new[] { "М-1", "М-2" }, offered);
            // The chosen basis is stored on the product's item.
            Assert.Equal("М-2", Stored(item).KatMCUslBasis.Code);
        }

        [Fact]
        public void EstimateGetsActualTotalsAndTheDistributedPlan()
        {
            // The period covers 2026, which contains the order line's delivery date of 1 June.
            var period = os.New<KatPeriod>(p => { p.Name = "2026"; p.DStart = new DateTime(2026, 1, 1); p.DEnd = new DateTime(2026, 12, 31); });
            var estimate = os.New<Estimate>(e => { e.IsImport = true; e.NoDoc = "С-1"; e.KatPeriod = period; });
            foreach (var (code, planned) in new[] { ("0800.10", 100m), ("0800.20", 300m) })
                os.New<EstimateSP>(l => { l.Estimate = estimate; l.SpCode = code; l.doSum_PlAll = planned; l.doSum_FAll = 9; });
            foreach (var (type, sum) in new[] { ("ГОЗ", 50m), ("", 20m) })
                os.New<EstimateSP_Trans>(t => { t.Estimate = estimate; t.SpCode = "0800.10"; t.sType = type; t.doSumma = sum; });
            Costing plan = NewCosting("0002", Method.TypeMethod_Z);
            plan.KatMCUslSP_KatEd = Unit(2);
            Line(plan, "0800", plan: 80);
            // The order line has quantity 5 and unit factor 1, and its plan costing has factor 2
            // and an 0800 line of 80.
            os.New<OrderSP>(l => { l.Order = os.New<Order>(o => o.NoDoc = "З-1"); l.DDelivery = new DateTime(2026, 6, 1); l.Costing_Plan = plan; l.doKol = 5; l.KatMCUslSP_KatEd = Unit(1); });

            // FAll of 0800.10 becomes 50 + 20 = 70, and its FGoz takes only the ГОЗ transaction,
            // 50; 0800.20 has no transactions, so its earlier 9 drops to 0.
            Open(estimate).Run("EstimateAction", "function_d8f2");

            // ГОЗ plan 80 / 2 × 1 × 5 = 200, shared 100 : 300.
            Assert.Equal(new[] { "0800.10 70 50 50", "0800.20 0 0 150" }, Stored(estimate).EstimateSPCollection.OrderBy(l => l.SpCode)
                .Select(l => string.Join(" ", new[] { l.SpCode }.Concat(new[] { l.doSum_FAll, l.doSum_FGoz, l.doSum_PlGoz }.Select(v => v.ToString("0.##"))))));
        }

        [Fact]
        public void HierarchyIsFlattenedAfterConfirmation()
        {
            // Builds the chain A → B → C in one statement.
            var item = os.New<KatMCUsl>(m => { m.Code = "A"; m.KatMCUslBasis = os.New<KatMCUsl>(b => { b.Code = "B"; b.KatMCUslBasis = os.New<KatMCUsl>(c => c.Code = "C"); }); });
            Window window = OpenList<KatMCUsl>();
            // The list's first item is made current before the action runs.
            window.View.CurrentObject = window.View.ObjectSpace.GetObjects<KatMCUsl>().First();
            string asked = null;
            Messaging.Answer = text => { asked = text; return DialogResult.Yes; };

            window.Run("KatMCUslAction", "function_s2f3");

            // The confirmation names the field to be updated and the function.
            Assert.Equal("Будет обновлено поле 'Номенклатура.Базовая МЦ'. Запустить Устранение иерархии [S2.F3]?", asked);
            // A's basis now skips B and points at C.
            Assert.Equal("C", Stored(item).KatMCUslBasis.Code);
            Assert.Equal("Устранение иерархии [S2.F3]", ((ListAppUniJournal)LastShownView.CurrentObject).BiList.First().Message);
        }

        [Fact]
        public void PeriodsOfTheChosenDatesAreCreated()
        {
            // The only popup is the date range, 1 Jan to 28 Feb 2026.
            ShowViewStrategyBase.PopupAnswer = view =>
            {
                var dates = (prPeriodDate)view.CurrentObject;
                dates.DStart = new DateTime(2026, 1, 1);
                dates.DEnd = new DateTime(2026, 2, 28);
                return true;
            };
            Window window = OpenList<KatPeriod>();

            window.Actions.OfType<PopupWindowShowAction>().Single(a => a.Id == "ActionCreatePeriod").DoExecute();

            // The year, the first quarter, January and February are created, and no month outside
            // the chosen range.
            Assert.Equal(new[] { "20260000", "20260100", "20260101", "20260102" }, window.View.ObjectSpace.GetObjects<KatPeriod>().Select(p => p.Code).OrderBy(c => c));
        }
    }
}
