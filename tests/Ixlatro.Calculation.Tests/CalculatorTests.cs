/*
 * Calls the costing calculators of CostingController and CostingFunction directly on an XPO store,
 * with no window. Each test builds rows in one object space around a costing dated 15 February
 * 2024 and commits them. It then calls one calculator with the costing's Oid and the space's
 * session. Results are read back through a new space on the same store, so only committed values
 * are asserted. Norm creates a norm with a single value row starting 1 January 2024.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.Controllers;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>The costing calculators the Costing functions call, on stored data.</summary>
    public class CalculatorTests
    {
        private readonly XpoStore store = new XpoStore();
        private readonly XPObjectSpace os;
        private readonly Costing costing;

        public CalculatorTests()
        {
            os = store.NewSpace();
            // The date falls after Norm's 1 January 2024 start. It also falls between the validity
            // ends of the two decisions in ProductPricesComeFromValidDecisions.
            costing = os.New<Costing>(c => { c.NoDoc = "0001"; c.dDoc = new DateTime(2024, 2, 15); });
        }

        private void Norm(string code, decimal value)
        {
            var norm = os.New<KatEcoNorm>(n => n.Code = code);
            os.New<KatEcoNormSP>(r => { r.KatEcoNorm = norm; r.dStart = new DateTime(2024, 1, 1); r.doValue = value; });
        }

        private CostingSP Line(string code, decimal plan = 0, decimal fact = 0)
        {
            // Lines start uncommitted; plan and fact default to 0.
            return os.New<CostingSP>(l => { l.Costing = costing; l.SpCode = code; l.doAppSum_Plan = plan; l.doAppSum_Fact = fact; });
        }

        private Costing Stored()
        {
            return store.NewSpace().FindObject<Costing>(CriteriaOperator.Parse("Oid == ?", costing.Oid));
        }

        private static decimal Column(Costing stored, string code, Func<CostingSP, decimal> column)
        {
            // Single throws when a code has no line or several, so each test creates exactly one
            // line per code.
            return column(stored.CostingSPCollection.Single(l => l.SpCode == code));
        }

        [Fact]
        public void FormulaTokensAreResolvedFromCommittedData()
        {
            var item = Line("0101", plan: 10);
            Line("0102", fact: 3);
            Line("1900");
            os.New<KatArtCalc>(a => { a.Code = "1900"; a.FormulaPlan = "+ [0101] * [D1.5] + [C3.0102] + [NНорма] - [TТВрМ]"; });
            Norm("Норма", 2);
            // Requirement ТВрМ with value 1 on this costing is the term the formula subtracts.
            os.New<CostingSP_KatDocReq>(r => { r.Costing = costing; r.KatDocReq = os.New<KatDocReq>(q => q.Code = "ТВрМ"); r.doValue = 1; });
            os.CommitChanges();
            // Changed after the commit, so the committed plan of 0101 stays 10.
            item.doAppSum_Plan = 1000;

            CostingController.Costing_ReCalcSum(costing.Oid, "Plan", os.Session);

            // 10 × 1.5 + 3 + 2 − 1: the unsaved 1000 is not seen.
            Assert.Equal(19m, Column(Stored(), "1900", l => l.doAppSum_Plan));
        }

        [Fact]
        public void TablesAreSummedIntoTheItems()
        {
            Norm("ИД", 1.2m);
            foreach (string code in new[] { "0101", "0201", "0800" })
                Line(code);
            // 1900 starts at 5 and 5 but appears in no table, and the expected values show both
            // reset to 0.
            Line("1900", plan: 5, fact: 5);
            // 0101 fact is 2 × 30 + 1 × 15 = 75. Its plan is 10 × 5 = 50, and multiplied by norm
            // ИД 1.2 it gives 60.
            os.New<CostingSP_Trans>(t => { t.Costing = costing; t.KatArtCalc_Code = "0101"; t.Tidk = "факт"; t.doKol = 2; t.doPrice = 30; });
            os.New<CostingSP_Trans>(t => { t.Costing = costing; t.KatArtCalc_Code = "0101"; t.Tidk = "факт"; t.doKol = 1; t.doPrice = 15; });
            os.New<CostingSP_Trans>(t => { t.Costing = costing; t.KatArtCalc_Code = "0101"; t.Tidk = "план"; t.doKol = 10; t.doPrice = 5; });
            // 0201 plan: 3 × 4 = 12.
            os.New<CostingSP_WorkCost>(w => { w.Costing = costing; w.KatArtCalc_Code = "0201"; w.Tidk = "план"; w.doKol = 3; w.doPrice = 4; });
            os.New<CostingSP_Expense>(x => { x.Costing = costing; x.KatArtCalc_Code = "0800"; x.Tidk = "факт"; x.doSumma = 100; });
            // This plan expense of 50 is not among the expected values; 0800's plan stays 0.
            os.New<CostingSP_Expense>(x => { x.Costing = costing; x.KatArtCalc_Code = "0800"; x.Tidk = "план"; x.doSumma = 50; });
            os.CommitChanges();

            CostingController.CostingSp_FunD3F21(costing.Oid, os.Session);

            // (fact, plan) per item: 0101 plan × norm ИД 1.2; 0201 plan only; 0800 fact only; 1900 is in no table.
            Costing stored = Stored();
            Assert.Equal(new[] { 75m, 60m, 0m, 12m, 100m, 0m, 0m, 0m }, new[] { "0101", "0201", "0800", "1900" }
                .SelectMany(code => new[] { Column(stored, code, l => l.doAppSum_Fact), Column(stored, code, l => l.doAppSum_Plan) }));
        }

        [Fact]
        public void PlanTablesAreFilledFromTheBaseCosting()
        {
            Norm("СтЧелМ", 500);
            var top = os.New<KatMCUsl>(m => m.Code = "Y");
            var item = os.New<KatMCUsl>(m => { m.Code = "X"; m.KatMCUslBasis = top; });
            // The base costing's unit coefficient is 2 and this costing's is 4. The base holds one
            // material line of item X and expenses of articles 1000 and 0106.
            var basis = os.New<Costing>(c => { c.NoDoc = "0000"; c.KatMCUslSP_KatEd = os.New<KatMCUslSP_KatEd>(u => u.doKoeff = 2); });
            os.New<CostingSP_Trans>(t => { t.Costing = basis; t.KatArtCalc_Code = "0101"; t.KatMCUsl = item; t.doKol = 10; t.doPrice = 7; });
            os.New<CostingSP_Expense>(x => { x.Costing = basis; x.KatArtCalc_Code = "1000"; x.doSumma = 100; });
            os.New<CostingSP_Expense>(x => { x.Costing = basis; x.KatArtCalc_Code = "0106"; x.doSumma = 50; });
            costing.CostingBasis = basis;
            costing.KatMCUslSP_KatEd = os.New<KatMCUslSP_KatEd>(u => u.doKoeff = 4);
            os.New<CostingSP_KatDocReq>(r => { r.Costing = costing; r.KatDocReq = os.New<KatDocReq>(q => q.Code = "ТВрМ"); r.doValue = 3; });
            os.CommitChanges();

            // An empty string means the calculator reported nothing.
            Assert.Equal("", CostingController.CostingSp_FunD3F24(costing.Oid, os, new ListAppUniJournal(), os.Session));

            Costing stored = Stored();
            var trans = Assert.Single(stored.CostingSP_TransCollection);
            // The plan line carries item Y, the base item of X, with quantity 20 and the base
            // price 7.
            Assert.Equal(("план", "Y", 20m, 7m), (trans.Tidk, trans.KatMCUsl.Code, trans.doKol, trans.doPrice));
            // Only one of the base's two expenses is carried over.
            Assert.Equal(200m, Assert.Single(stored.CostingSP_ExpenseCollection).doSumma);
            var work = Assert.Single(stored.CostingSP_WorkCostCollection);
            Assert.Equal(("0201", "Povr", 12m, 500m), (work.KatArtCalc_Code, work.Document02, work.doKol, work.doPrice));
        }

        [Fact]
        public void ProductPricesComeFromValidDecisions()
        {
            var item = os.New<KatMCUsl>(m => m.Name = "Болт");
            var org = os.New<KatOrg>(o => o.Name = "Завод");
            // Р-0's term ends 31 January 2024, before the costing's date; Р-1's term still runs.
            foreach (var (no, end, price) in new[] { ("Р-1", new DateTime(2024, 12, 31), 12m), ("Р-0", new DateTime(2024, 1, 31), 99m) })
                os.New<Decision>(d => { d.NoDoc = no; d.KatMCUsl = item; d.KatOrg = org; d.dDoc = new DateTime(2024, 1, 1); d.dValidityTerm = end; d.doPrice = price; });
            // One line is for the decisions' organisation and one for an organisation without
            // decisions. Both start with a document and a price that the calculator replaces.
            foreach (string orgName in new[] { "Завод", "Другой" })
                os.New<CostingSP_Products>(p => { p.Costing = costing; p.KatMCUsl = item; p.KatOrg_Name = orgName; p.Document02 = "old"; p.doPrice = 5; });
            os.CommitChanges();

            CostingController.CostingSp_FunD3F23(costing.Oid, os.Session);

            // The matched line shows the decision number with its validity end and the price 12.
            // The other line is cleared to an empty document and price 0.
            Assert.Equal(new[] { "Р-1 от 31.12.2024 12", " 0" },
                Stored().CostingSP_ProductsCollection.Select(p => p.Document02 + " " + p.doPrice.ToString("0.##")));
        }

        [Fact]
        public void CodeProposalTakesTheNextSequence()
        {
            var item = os.New<KatMCUsl>(m => m.Code = "12345");
            var period = os.New<KatPeriod>(p => p.iYear = 2024);
            // An imported costing of the same item and period already holds a code with this
            // prefix.
            os.New<Costing>(c => { c.NoDoc = "12345000.БУХ.024"; c.KatMCUsl = item; c.KatPeriod = period; c.IsImport = true; });
            costing.IsImport = true;
            costing.KatMCUsl = item;
            costing.KatPeriod = period;
            costing.EnuMethodCalc = KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU;
            os.CommitChanges();

            Assert.Equal("12345000.БУХ.034", CostingController.CostingSp_FunD3F30(costing.Oid, os.Session));
        }

        [Fact]
        public void ItemsOfATableByPriceFlag()
        {
            // B is priced; A is priced and has B as its base; C is unpriced. The table holds lines
            // of A and C.
            var top = os.New<KatMCUsl>(m => { m.Code = "B"; m.boHavePrice = true; });
            var priced = os.New<KatMCUsl>(m => { m.Code = "A"; m.boHavePrice = true; m.KatMCUslBasis = top; });
            var unpriced = os.New<KatMCUsl>(m => m.Code = "C");
            foreach (var item in new[] { priced, unpriced })
                os.New<CostingSP_Trans>(t => { t.Costing = costing; t.KatMCUsl = item; });
            os.CommitChanges();

            string Codes(string mode, int flag) =>
                string.Join(",", CostingFunction.GetKatMCUslD3F26(costing.Oid, 2, mode, os.Session, flag).Select(m => m.Code));

            // A appears as its base B in every mode. Flag 1 keeps only priced items, flag 2 only
            // unpriced ones, and flag 0 keeps both.
            Assert.Equal(new[] { "B,C", "B", "C", "B,C", "C", "B,C" },
                new[] { Codes("PLAN", 0), Codes("plan", 1), Codes("PLAN", 2), Codes("PLANBASE", 0), Codes("PLANBASE", 2), Codes("FACT", 0) });
        }
    }
}
