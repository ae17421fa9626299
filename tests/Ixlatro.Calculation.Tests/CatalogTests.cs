/*
 * Tests catalogue routines on stored data: KatMCUsl items linked through KatMCUslBasis, norms with
 * dated values, the first order line of a cipher, and the year, quarter and month period tree.
 * Each test builds objects in os and commits them. It then calls a static routine with os.Session
 * and compares the result with a one-line string read back through a separate space of the same
 * store.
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
    /// <summary>The catalogue calculators, on stored data.</summary>
    public class CatalogTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own store and
        /// sees no rows from other tests.
        /// </summary>
        private readonly XpoStore store = new XpoStore();
        private readonly XPObjectSpace os;

        public CatalogTests()
        {
            os = store.NewSpace();
        }

        private KatMCUsl Item(string code, bool priced = false, KatMCUsl basis = null)
        {
            // Nested calls create the innermost basis first, so Item("A", basis: Item("B", basis:
            // Item("C"))) creates C, then B, then A; the expected strings below list items in that
            // order.
            return os.New<KatMCUsl>(m => { m.Code = code; m.boHavePrice = priced; m.KatMCUslBasis = basis; });
        }

        private string StoredItems(Func<KatMCUsl, string> show)
        {
            // Joins the shown form of each item with commas, in the order the new space returns
            // them.
            return string.Join(",", store.NewSpace().GetObjects<KatMCUsl>().Select(show));
        }

        [Fact]
        public void BasesAreRelinkedToTheTopOfTheChain()
        {
            Item("A", basis: Item("B", basis: Item("C")));
            os.CommitChanges();

            // A fresh journal list and journal entry are passed in; only the stored basis links
            // are checked afterwards.
            KatMCUslControllers.UpdateBasisKatMCUslS2F2(new ListAppUniJournal(), new AppUniJournal(), os, os.Session);

            // C keeps no basis and B keeps C, while A, which pointed at B, now points at C, the
            // end of its chain.
            Assert.Equal("C-,B-C,A-C", StoredItems(m => m.Code + "-" + m.KatMCUslBasis?.Code));
        }

        [Fact]
        public void PriceFlagGoesOneLevelUpThenOneLevelDown()
        {
            Item("A", priced: true, basis: Item("B"));
            Item("F", basis: Item("E", basis: Item("D", priced: true)));
            os.CommitChanges();

            KatMCUslControllers.UpdateboHavePriceS2F7(new ListAppUniJournal(), new AppUniJournal(), os, os.Session);

            // A is priced, so its basis B becomes priced (one level up); D is priced, so E, whose
            // basis is D, becomes priced (one level down), but F, two levels below D, stays
            // unpriced.
            Assert.Equal("B+,A+,D+,E+,F-", StoredItems(m => m.Code + (m.boHavePrice ? "+" : "-")));
        }

        [Fact]
        public void NormValidOnADate()
        {
            var norm = os.New<KatEcoNorm>(n => n.Code = "ИД");
            foreach (var (start, value) in new[] { (new DateTime(2024, 1, 1), 1.1m), (new DateTime(2024, 3, 1), 1.2m) })
                os.New<KatEcoNormSP>(r => { r.KatEcoNorm = norm; r.dStart = start; r.doValue = value; });
            os.CommitChanges();

            decimal On(string code, DateTime date) => KatEcoNorm.GetNorma(code, date, os.Session);

            // With rows from 1 Jan (1.1) and 1 Mar (1.2), 29 Feb still gives 1.1, while 1 Mar
            // itself and any later date give 1.2; a date before the first row, DateTime.MinValue
            // and a code with no rows all give 1.
            Assert.Equal(new[] { 1.1m, 1.2m, 1.2m, 1m, 1m, 1m }, new[]
            {
                On("ИД", new DateTime(2024, 2, 29)), On("ИД", new DateTime(2024, 3, 1)), On("ИД", new DateTime(2030, 1, 1)),
                On("ИД", new DateTime(2023, 12, 31)), On("ИД", DateTime.MinValue), On("СтЧелМ", new DateTime(2024, 2, 1))
            });
        }

        [Fact]
        public void FirstOrderLineOfACipher()
        {
            var contract = os.New<KatDogovor>(d => d.NoDoc = "Д-1");
            var plan = os.New<Costing>(c => c.NoDoc = "0001");
            var cipher = os.New<KatCipherCost>(c => c.Code = "Ш-1");
            var order = os.New<Order>(o => o.KatDogovor = contract);
            // The first line carries the plan costing and a unit with factor 2; the second line of
            // the same cipher, with quantity 9, must not be the one returned.
            os.New<OrderSP>(l => { l.Order = order; l.KatCipherCost = cipher; l.doKol = 5; l.Costing_Plan = plan; l.KatMCUslSP_KatEd = os.New<KatMCUslSP_KatEd>(u => u.doKoeff = 2); });
            os.New<OrderSP>(l => { l.Order = order; l.KatCipherCost = cipher; l.doKol = 9; });
            os.CommitChanges();

            var found = OrderSP.GetOrderSPValue("Ш-1", os.Session);
            var missing = OrderSP.GetOrderSPValue("Ш-2", os.Session);

            Assert.Equal((5m, 2m, plan.Oid, contract.Oid), (found.doKol, found.doKoeff, found.Costing_Oid_Plan, found.KatDogovor_Oid));
            // An unknown cipher returns a value whose members are all zero rather than null, since
            // its members are read without a check.
            Assert.Equal((0m, 0m, 0, 0), (missing.doKol, missing.doKoeff, missing.Costing_Oid_Plan, missing.KatDogovor_Oid));
        }

        [Fact]
        public void ItemByCodeBaseTopOrNew()
        {
            Item("A", basis: Item("B", basis: Item("C")));
            os.CommitChanges();

            // A third argument of 1 gives the direct basis B, and 2 gives C, two levels up.
            Assert.Equal("B", KatMCUsl.GetKatMCUsl("A", os.Session, 1).Code);
            Assert.Equal("C", KatMCUsl.GetKatMCUsl("A", os.Session, 2, false, true).Code);
            // Without the create flag an unknown code yields null.
            Assert.Null(KatMCUsl.GetKatMCUsl("N", os.Session));
            var created = KatMCUsl.GetKatMCUsl("N", os.Session, 0, true, true);
            os.CommitChanges();

            Assert.Equal(("N", "N", false, true), (created.Code, created.Name, created.IsMain, created.boHavePrice));
            // Only A and N end priced, the two codes passed in calls whose last argument is true.
            Assert.Equal("C-,B-,A+,N+", StoredItems(m => m.Code + (m.boHavePrice ? "+" : "-")));
        }

        [Fact]
        public void PeriodTreeIsMadeOnceAMonth()
        {
            // Ranges Feb–Apr, then April alone, then 15 Apr–1 May: April is made only once and May
            // is added, all under one year row and one row per quarter.
            KatPeriod.CteateKatPeriod(new DateTime(2024, 2, 1), new DateTime(2024, 4, 1), os.Session);
            KatPeriod.CteateKatPeriod(new DateTime(2024, 4, 1), new DateTime(2024, 4, 1), os.Session);
            KatPeriod.CteateKatPeriod(new DateTime(2024, 4, 15), new DateTime(2024, 5, 1), os.Session);

            var periods = store.NewSpace().GetObjects<KatPeriod>();
            // A code is the year, a two-digit quarter and a two-digit month; month 0 marks the
            // year row (quarter 00) and the quarter rows, the only rows whose names are checked.
            Assert.Equal("20240000 2024 г.,20240100 1 квартал 2024 г.,20240102,20240103,20240200 2 квартал 2024 г.,20240204,20240205",
                string.Join(",", periods.Select(p => p.Code + (p.iMonth == 0 ? " " + p.Name : ""))));
            Assert.All(periods.Where(p => p.iMonth > 0), p => Assert.Equal(p.Code.Substring(0, 6) + "00", p.Parent.Code));
            // February ends on the 29th because 2024 is a leap year.
            Assert.Equal(new DateTime(2024, 2, 29), periods.Single(p => p.Code == "20240102").DEnd);
        }
    }
}
