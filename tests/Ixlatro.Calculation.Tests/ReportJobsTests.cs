/*
 * Runs the reports offered in the "Отчёты" actions of a costing, of its nested products list and
 * of an order. It then checks the document each report produces: caption, parameters and the rows'
 * values. Every test fills one shared object space, and Run commits it before opening the detail
 * view. The reports therefore read stored data, and records of other costings or orders are
 * present so that the tests can check they are left out. Static hooks answer popups and collect
 * the previewed documents. Dispose clears those hooks so that other test classes do not inherit
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraPrinting;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Win;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>The reports of a costing and of an order, picked in their "Отчёты" actions: the document each one shows.</summary>
    public class ReportJobsTests : IDisposable
    {
        private readonly IxlatroCalculationWindowsFormsApplication app = new IxlatroCalculationWindowsFormsApplication();
        /// <summary>
        /// Filled by the PrintTool.Preview hook, one entry per previewed document, in order.
        /// </summary>
        private readonly List<Document> shown = new List<Document>();
        /// <summary>
        /// One object space per test is used for creating the data and for opening views. Records
        /// created in it stay visible to RunFromProducts after Run has committed them.
        /// </summary>
        private readonly XPObjectSpace os;

        public ReportJobsTests()
        {
            // Every popup shown during a report run is answered with true.
            ShowViewStrategyBase.PopupAnswer = view => true;
            // Each previewed document is appended to shown, so a test can inspect it.
            PrintTool.Preview = shown.Add;
            app.Setup();
            os = (XPObjectSpace)app.CreateObjectSpace(typeof(Costing));
        }

        public void Dispose()
        {
            ShowViewStrategyBase.PopupAnswer = null;
            PrintTool.Preview = null;
        }

        /// <summary>Saves, opens the object's detail view and picks the item of its action; the document shown.</summary>
        private Document Run(object obj, string actionId, string itemId)
        {
            // Commits first so that the report sees the records the test created as stored data.
            os.CommitChanges();
            DetailView view = app.CreateDetailView(os, obj);
            app.CreateWindow(false, null, view).Run(actionId, itemId);
            // The preview hook appends in order, so the last document is the one this run
            // produced.
            return shown.Last();
        }

        /// <summary>Picks the item in the costing's nested products list, with one of its rows current; the document shown.</summary>
        private Document RunFromProducts(Costing costing, string itemId)
        {
            // This does not commit. Each test calls it after Run, which has already saved the same
            // data.
            DetailView view = app.CreateDetailView(os, costing);
            app.CreateWindow(false, null, view);
            NestedFrame products = ((ListPropertyEditor)view.FindItem("CostingSP_ProductsCollection")).Frame;
            // The action works on the current row of the products list, so the first product line
            // is made current before the item is picked.
            products.View.CurrentObject = costing.CostingSP_ProductsCollection[0];
            products.Run("CostingSPProductsReportsAction", itemId);
            return shown.Last();
        }

        /// <summary>
        /// Joins the named columns of each row with spaces. For example, SpCode, SpName,
        /// doAppSum_Plan and doAppSum_Fact give "0100 Материалы 5 6".
        /// </summary>
        private static IEnumerable<string> Rows(Document document, params string[] columns)
        {
            return document.Rows.Select(r => string.Join(" ", columns.Select(c => r[c])));
        }

        private Costing NewCosting(string noDoc, KatGlobalEnum.Enu_MethodCalc method)
        {
            return os.New<Costing>(c => { c.NoDoc = noDoc; c.EnuMethodCalc = method; });
        }

        private void AddProduct(Costing costing, string article, KatMCUsl item, string account, decimal kol, decimal price)
        {
            os.New<CostingSP_Products>(l => { l.Costing = costing; l.KatArtCalc_Code = article; l.KatMCUsl = item; l.SchetSubSch = account; l.doKol = kol; l.doPrice = price; });
        }

        [Fact]
        public void ReportingCostingListsTheStoredArticleLinesOfTheCosting()
        {
            Costing costing = NewCosting("0001", KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU);
            os.New<CostingSP>(l => { l.Costing = costing; l.SpCode = "0200"; l.SpName = "Оплата труда"; l.doAppSum_Plan = 10; l.doAppSum_Fact = 12; });
            os.New<CostingSP>(l => { l.Costing = costing; l.SpCode = "0100"; l.SpName = "Материалы"; l.doAppSum_Plan = 5; l.doAppSum_Fact = 6; });
            // This line belongs to costing 0002. The expected rows leave it out, which shows that
            // the report is filtered by the costing passed in xtraParamCosting.
            os.New<CostingSP>(l => { l.Costing = NewCosting("0002", KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU); l.SpCode = "0300"; });

            Document document = Run(costing, "CostingReportsAction", "reportD3O2");

            Assert.Equal("Отчетная калькуляция", document.Caption);
            Assert.Equal(costing.Oid, document.Parameters["xtraParamCosting"]);
            // The lines were created as 0200 and then 0100, but the rows come out sorted by
            // SpCode.
            Assert.Equal(new[] { "0100 Материалы 5 6", "0200 Оплата труда 10 12" }, Rows(document, "SpCode", "SpName", "doAppSum_Plan", "doAppSum_Fact"));
        }

        [Fact]
        public void MaterialsAreGroupedByAccount()
        {
            Costing costing = NewCosting("0001", KatGlobalEnum.Enu_MethodCalc.TypeMethod_UU);
            costing.KatPeriod = os.New<KatPeriod>(p => { p.Name = "2026"; p.iYear = 2026; });
            costing.KatMCUsl = os.New<KatMCUsl>(m => { m.Code = "И-1"; m.Name = "Изделие"; });
            os.New<KatOrg>(o => { o.Code = "1"; o.Name = "Поставщик"; o.INN = "7701"; });
            // Every line is 2 × 5, so each listed row's doPlSumma is 10. The expected rows map
            // account 10.01 to group 1, 10.05 to group 2 and 10.20.1 to group 3. The article 0102
            // line, although it is on 10.01, gives no row.
            foreach (var (article, account) in new[] { ("0101", "10.01"), ("0101", "10.05"), ("0101", "10.20.1"), ("0102", "10.01") })
                os.New<CostingSP_Trans>(t => { t.Costing = costing; t.KatArtCalc_Code = article; t.SchetSubSch = account; t.KatOrg_Name = "Поставщик"; t.doKol = 2; t.doPrice = 5; });

            Document document = Run(costing, "CostingReportsAction", "reportD3O3");

            // The report parameters come from the costing's item and from its period's name.
            Assert.Equal(new object[] { "И-1", "Изделие", "2026" }, new[] { "KatMCUsl_Code", "KatMCUsl_Name", "ReportYear" }.Select(p => document.Parameters[p]));
            Assert.Equal(new[] { "1. Сырьё и основные материалы 10 7701", "2. Вспомогательные материалы 10 7701", "3. Возвратыне отходы 10 7701" },
                Rows(document, "sGroup", "doPlSumma", "KatOrg_INN"));
        }

        [Fact]
        public void WagesByPieceAndTimeAreListedAndTheOtherGroupsCollapsed()
        {
            Costing costing = NewCosting("0001", KatGlobalEnum.Enu_MethodCalc.TypeMethod_UU);
            // As the expected rows show, SDEL and POVR lines are listed one by one under their own
            // names. "stim" 30 and "STIM" 20 are merged into one row of 50, so the code match
            // ignores case. RK becomes the regional-regulation row. The 0202 line is left out.
            foreach (var (article, code, name, sum) in new[] { ("0201", "SDEL", "Токарь", 200m), ("0201", "stim", "Премия", 30m), ("0201", "POVR", "Слесарь", 50m),
                ("0201", "STIM", "Премия квартальная", 20m), ("0201", "RK", "Районный", 5m), ("0202", "SDEL", "Фрезеровщик", 70m) })
                os.New<CostingSP_WorkCost>(w => { w.Costing = costing; w.KatArtCalc_Code = article; w.Document02 = code; w.Name = name; w.doKol = 1; w.doPrice = sum; });

            Document document = Run(costing, "CostingReportsAction", "reportD3O4");

            Assert.Equal(new[] { "Токарь 200", "Начисления стимулирующего характера 50", "Слесарь 50", "Начисления, обусловленные районным регулированием 5" },
                Rows(document, "Name", "doPlSumma"));
        }

        [Fact]
        public void SemiFinishedGoodsOfABuCostingGetThePlanCostingsRows()
        {
            KatMCUsl block = os.New<KatMCUsl>(m => { m.Code = "А"; m.Name = "Блок"; });
            KatMCUsl body = os.New<KatMCUsl>(m => { m.Code = "Б"; m.Name = "Корпус"; });
            KatMCUsl board = os.New<KatMCUsl>(m => { m.Code = "В"; m.Name = "Плата"; });
            KatCipherCost cipher = os.New<KatCipherCost>(c => c.Code = "Ш-1");
            // The plan costing is found only through the order line below: both that line and the
            // reported costing carry cipher Ш-1.
            Costing plan = NewCosting("0001", KatGlobalEnum.Enu_MethodCalc.TypeMethod_UU);
            AddProduct(plan, "0102", block, "10.01", 3, 9);
            AddProduct(plan, "0102", board, "10.02", 1, 4);
            os.New<OrderSP>(l => { l.Order = os.New<Order>(o => o.NoDoc = "З-1"); l.KatCipherCost = cipher; l.Costing_Plan = plan; });
            Costing costing = NewCosting("0002", KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU);
            costing.KatCipherCost = cipher;
            AddProduct(costing, "0102", block, "10.01", 2, 10);
            AddProduct(costing, "0102", body, "20", 1, 3);
            AddProduct(costing, "0102", board, "41.01", 1, 8);
            // As the expected rows show, rows are keyed by item and account. Блок on 10.01 has
            // plan 3×9=27 and fact 2×10=20. Корпус on account 20 falls into "2. Возвратные отходы"
            // with plan 0 and fact 3. Блок on 10.02 has only fact 1×6=6. Плата on 10.02 has only
            // plan 1×4=4. The Плата line on 41.01 (1×8) gives no row.
            AddProduct(costing, "0102", block, "10.02", 1, 6);

            Document document = Run(costing, "CostingReportsAction", "reportD3O6");

            Assert.Equal("Расшифровка затрат на приобретение полуфабрикатов", document.Caption);
            Assert.Equal(new[] { "1. Покупные полуфабрикаты Блок 27 20", "2. Возвратные отходы Корпус 0 3", "1. Покупные полуфабрикаты Блок 0 6", "1. Покупные полуфабрикаты Плата 4 0" },
                Rows(document, "sGroup", "KatMCUsl_Name", "doPlSumma", "doFaSumma"));
            // Running the same report from the products list must produce identical rows.
            Assert.Equal(Rows(document, "sGroup", "KatMCUsl_Name", "doPlSumma", "doFaSumma"), Rows(RunFromProducts(costing, "reportD3O6"), "sGroup", "KatMCUsl_Name", "doPlSumma", "doFaSumma"));
        }

        [Fact]
        public void ComponentsAreListedInOneGroup()
        {
            Costing costing = NewCosting("0001", KatGlobalEnum.Enu_MethodCalc.TypeMethod_UU);
            AddProduct(costing, "0104", os.New<KatMCUsl>(m => { m.Code = "А"; m.Name = "Блок"; }), "10.01", 2, 10);
            AddProduct(costing, "0104", os.New<KatMCUsl>(m => { m.Code = "Б"; m.Name = "Корпус"; }), "41.01", 1, 3);
            // This line is under article 0102, not 0104, and it has no item. The expected rows do
            // not include it.
            AddProduct(costing, "0102", null, "10.01", 1, 1);

            Document document = Run(costing, "CostingReportsAction", "reportD3O7");

            // The two lines are on accounts 10.01 and 41.01, yet both fall into the one components
            // group. Their sums are 2×10=20 and 1×3=3.
            string[] expected = { "1. Приобретение комплектующих изделий Блок 20", "1. Приобретение комплектующих изделий Корпус 3" };
            Assert.Equal(expected, Rows(document, "sGroup", "KatMCUsl_Name", "doPlSumma"));
            Assert.Equal(expected, Rows(RunFromProducts(costing, "reportD3O7"), "sGroup", "KatMCUsl_Name", "doPlSumma"));
        }

        [Fact]
        public void NoticeListsTheStoredLinesOfTheOrder()
        {
            Order order = os.New<Order>(o => { o.NoDoc = "З-1"; o.KatOrg = os.New<KatOrg>(k => { k.Code = "1"; k.Name = "Заказчик"; }); });
            foreach (var (cipher, name, kol) in new[] { ("Ш-1", "Блок", 5m), ("Ш-2", "Корпус", 2m) })
                os.New<OrderSP>(l => { l.Order = order; l.KatCipherCost = os.New<KatCipherCost>(c => c.Code = cipher); l.KatMCUsl = os.New<KatMCUsl>(m => { m.Code = name; m.Name = name; }); l.doKol = kol; });
            // This line belongs to order З-2. The expected rows leave it out, which shows that the
            // notice is filtered by the order in xtraParamOrder.
            os.New<OrderSP>(l => { l.Order = os.New<Order>(o => o.NoDoc = "З-2"); l.doKol = 9; });

            Document document = Run(order, "OrderReportAction", "reportD4O1");

            Assert.Equal(order.Oid, document.Parameters["xtraParamOrder"]);
            Assert.Equal(new[] { "З-1 Заказчик Ш-1 Блок 5", "З-1 Заказчик Ш-2 Корпус 2" }, Rows(document, "NoDoc", "KatOrg", "KatCipherCost", "KatMCUsl_Name", "doKol"));
        }
    }
}
