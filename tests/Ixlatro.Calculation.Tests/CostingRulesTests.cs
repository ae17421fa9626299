/*
 * Tests what business objects do on their own when a property is set or a space is committed:
 * filling related fields, computed sums, replacing standard lines, refusing a cyclic parent and
 * rebuilding a connection string. Each test sets up objects in one space and often commits them.
 * It then changes one property and reads the result from the live object or through Reread, which
 * goes to a new space on the same store.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>What the business objects do by themselves when a value is edited or saved.</summary>
    public class CostingRulesTests
    {
        private readonly XpoStore store = new XpoStore();

        /// <summary>
        /// Opens a new space on each call and finds the one object that matches the criteria, with
        /// the ? placeholders filled in order from parameters.
        /// </summary>
        private T Reread<T>(string criteria, params object[] parameters)
        {
            return store.NewSpace().FindObject<T>(CriteriaOperator.Parse(criteria, parameters));
        }

        [Fact]
        public void CipherFillsTheContractOfItsOrder()
        {
            var os = store.NewSpace();
            var contract = os.New<KatDogovor>(d => d.NoDoc = "Д-1");
            var cipher = os.New<KatCipherCost>(c => c.Code = "Ш-1");
            var order = os.New<Order>(o => { o.NoDoc = "З-1"; o.KatDogovor = contract; });
            os.New<OrderSP>(l => { l.Order = order; l.KatCipherCost = cipher; });
            os.CommitChanges();

            // The costing's contract is never set directly; it must come from the order whose line
            // carries the cipher.
            var costing = os.New<Costing>(c => c.KatCipherCost = cipher);

            Assert.Same(contract, costing.KatDogovor);
        }

        [Fact]
        public void ItemFillsUnitAndRequirementsAndSavesTheDocument()
        {
            var os = store.NewSpace();
            var unit = os.New<KatEd>(e => e.Code = "шт");
            var item = os.New<KatMCUsl>(m => { m.Code = "И-1"; m.KatEd = unit; });
            var itemUnit = os.New<KatMCUslSP_KatEd>(u => { u.KatMCUsl = item; u.KatEd = unit; u.doKoeff = 1; });
            foreach (var (code, value) in new[] { ("ТВрМ", 3m), ("ТВрЧСд", 5m) })
            {
                var req = os.New<KatDocReq>(r => r.Code = code);
                os.New<KatMCUslSP_KatDocReq>(r => { r.KatMCUsl = item; r.KatDocReq = req; r.doValue = value; });
            }
            os.CommitChanges();

            // Setting the item alone is expected to pick the item's unit row and copy its
            // requirement rows.
            var costing = os.New<Costing>(c => { c.NoDoc = "0001"; c.KatMCUsl = item; });

            Assert.Same(itemUnit, costing.KatMCUslSP_KatEd);
            // False means the space has no pending changes, so the costing was already saved when
            // the item was set.
            Assert.False(os.IsModified);
            // Rereading from the store shows that the copied requirement rows, ТВрМ 3 and ТВрЧСд
            // 5, were stored as well.
            var stored = Reread<Costing>("NoDoc == ?", "0001");
            Assert.Equal(new[] { "ТВрМ 3", "ТВрЧСд 5" },
                stored.CostingSP_KatDocReqCollection.Select(r => r.KatDocReq.Code + " " + r.doValue).OrderBy(s => s));
        }

        [Fact]
        public void BaseCostingGivesTheGoodsPrice()
        {
            var os = store.NewSpace();
            var basis = os.New<Costing>(c => c.KatMCUslSP_KatEd = os.New<KatMCUslSP_KatEd>(u => u.doKoeff = 4));
            foreach (var (code, sum) in new[] { ("1900", 1200m), ("1900", 300m), ("0100", 999m) })
                os.New<CostingSP>(l => { l.Costing = basis; l.SpCode = code; l.doAppSum_Plan = sum; });

            var goods = os.New<CostingSP_Goods>(g => g.CostingBasis = basis);

            // The two 1900 lines add up to 1200 + 300 = 1500, and dividing by the unit factor 4
            // gives 375; the 0100 line with 999 is left out.
            Assert.Equal(375m, goods.doPrice);
        }

        [Fact]
        public void ComputedValues()
        {
            var os = store.NewSpace();
            var trans = os.New<CostingSP_Trans>(t => { t.doKol = 2; t.doPrice = 30; });
            var line = os.New<OrderSP>(l => { l.doKol = 40; l.doPrice_Plan = 2.5m; l.doPrice_Fact = 3; });
            var costing = os.New<Costing>(c => c.KatMCUsl = null);

            // The transaction sum is quantity times price: 2 × 30 = 60.
            Assert.Equal(60m, trans.doSumma);
            // Order line sums are quantity times price: 40 × 2.5 = 100 plan and 40 × 3 = 120 fact.
            Assert.Equal((100m, 120m), (line.doSum_Plan, line.doSum_Fact));
            // With no item the item code is null rather than an error.
            Assert.Null(costing.KatMCUsl_Code);
            // An order without a contract reports DateTime.MinValue as the contract date.
            Assert.Equal(DateTime.MinValue, os.New<Order>(o => o.NoDoc = "З").KatDogovor_dDoc);
        }

        [Fact]
        public void CostingGivesTheOrderLinePrice()
        {
            var os = store.NewSpace();
            var costing = os.New<Costing>(c => c.KatMCUslSP_KatEd = os.New<KatMCUslSP_KatEd>(u => u.doKoeff = 1000));
            os.New<CostingSP>(l => { l.Costing = costing; l.SpCode = "1900"; l.doAppSum_Plan = 1200; l.doAppSum_Fact = 2400; });
            os.CommitChanges();

            var line = os.New<OrderSP>(l => l.KatMCUslSP_KatEd = os.New<KatMCUslSP_KatEd>(u => u.doKoeff = 1));
            line.Costing_Plan = costing;
            line.Costing_Fact = costing;

            // Plan 1200 and fact 2400 divided by the costing's factor 1000 give 1.2 and 2.4 per
            // unit, times the line's factor 1.
            Assert.Equal((1.2m, 2.4m), (line.doPrice_Plan, line.doPrice_Fact));
        }

        [Fact]
        public void TypeChangeReplacesTheStandardLines()
        {
            var os = store.NewSpace();
            var estimate = os.New<Estimate>(e => e.NoDoc = "С-1");

            // Choosing GenE fills eleven lines, 0900.01 to 0900.11, before any commit.
            estimate.EnuTypeEstimate = KatGlobalEnum.Enu_TypeEstimate.TypeEstimate_GenE;
            Assert.Equal(Enumerable.Range(1, 11).Select(i => $"0900.{i:00}"), estimate.EstimateSPCollection.Select(l => l.SpCode));
            os.CommitChanges();

            estimate.EnuTypeEstimate = KatGlobalEnum.Enu_TypeEstimate.TypeEstimate_OvrE;
            os.CommitChanges();

            // After the switch to OvrE and a commit, the stored estimate holds only the ten 0800
            // lines; the 0900 lines are gone.
            Assert.Equal(Enumerable.Range(1, 10).Select(i => $"0800.{i:00}"),
                Reread<Estimate>("NoDoc == ?", "С-1").EstimateSPCollection.Select(l => l.SpCode));
        }

        [Fact]
        public void DseAddsTheMissingRequirementRows()
        {
            var os = store.NewSpace();
            var reqs = new[] { "ТВрМ", "ТВрЧПов", "ТВрЧСд" }.Select(code => os.New<KatDocReq>(r => r.Code = code)).ToList();
            var item = os.New<KatMCUsl>(m => m.Code = "И-1");
            os.New<KatMCUslSP_KatDocReq>(r => { r.KatMCUsl = item; r.KatDocReq = reqs[0]; r.doValue = 7; });
            os.CommitChanges();

            item.IsDSE = true;
            // The store still has no zero rows here, because setting IsDSE does not save by
            // itself.
            Assert.DoesNotContain(Reread<KatMCUsl>("Code == ?", "И-1").KatMCUslSP_KatDocReqCollection, r => r.doValue == 0);
            item.IsDSE = false;
            os.CommitChanges();

            // The rows added when IsDSE was turned on stay after it is turned off again: ТВрМ
            // keeps its 7, and the two missing requirements arrive with 0.
            Assert.Equal(new[] { "ТВрМ 7", "ТВрЧПов 0", "ТВрЧСд 0" },
                Reread<KatMCUsl>("Code == ?", "И-1").KatMCUslSP_KatDocReqCollection.Select(r => r.KatDocReq.Code + " " + r.doValue).OrderBy(s => s));
        }

        [Fact]
        public void CyclicParentIsRefusedAndNothingIsStored()
        {
            var os = store.NewSpace();
            var top = os.New<KatArtCalc>(a => a.Code = "0100");
            var child = os.New<KatArtCalc>(a => { a.Code = "0101"; a.Parent = top; });
            os.New<KatArtCalc>(a => { a.Code = "0102"; a.Parent = child; });
            os.CommitChanges();

            // 0102 is a grandchild of top, so this closes the loop 0100 → 0101 → 0102 → 0100.
            top.Parent = os.FindObject<KatArtCalc>(CriteriaOperator.Parse("Code == ?", "0102"));

            // The commit fails with a message for the user, and the store still holds top without
            // a parent.
            Assert.Equal("Цикл...", Assert.Throws<UserFriendlyException>(() => os.CommitChanges()).Message);
            Assert.Null(Reread<KatArtCalc>("Code == ?", "0100").Parent);
        }

        [Fact]
        public void SavingAConnectionRowRebuildsTheHeader()
        {
            var os = store.NewSpace();
            var header = os.New<UserSettings>(h => h.MnemonicCode = "Setting.ConnectionString.HD");
            var rows = new[] { "DataSource", "InitialCatalog", "UserPassword" }.Select(name =>
                os.New<UserSettingsSP>(r => { r.UserSettings = header; r.MnemonicCode = "Setting.ConnectionString.HD." + name; })).ToList();
            os.CommitChanges();

            rows[0].wString = "srv";
            rows[1].wString = "calc";
            os.CommitChanges();
            // While the password row is empty, the string ends with Integrated Security=SSPI.
            Assert.Equal("Data Source=srv; Initial Catalog=calc; Integrated Security=SSPI;",
                Reread<UserSettings>("MnemonicCode == 'Setting.ConnectionString.HD'").Content);

            rows[2].wString = "User ID=u; Password=p;";
            os.CommitChanges();
            // Once that row has text, the text replaces the SSPI part word for word.
            Assert.Equal("Data Source=srv; Initial Catalog=calc; User ID=u; Password=p;",
                Reread<UserSettings>("MnemonicCode == 'Setting.ConnectionString.HD'").Content);
        }
    }
}
