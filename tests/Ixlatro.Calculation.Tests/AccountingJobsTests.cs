using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using Ixlatro.Calculation.HD;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.Controllers;
using Ixlatro.Calculation.Win;
using Xunit;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>
    /// The jobs that call the accounting server, with its stand-in running on
    /// a free port and the settings pointed at it in the settings editor; the rows are those of stubs/HD/hd.xml.
    /// </summary>
    public class AccountingJobsTests : IDisposable
    {
        private readonly IxlatroCalculationWindowsFormsApplication app = new IxlatroCalculationWindowsFormsApplication();
        /// <summary>
        /// Port 0 lets the listener take a free port. Field initializers run before the constructor
        /// body, so Port is already known when SetServer reads it.
        /// </summary>
        private readonly TdsServer server = new TdsServer(0, TdsServer.DefaultDataFile);

        public AccountingJobsTests()
        {
            // Accepts every popup the setup or the jobs show. The hook is static, so Dispose
            // clears it to keep it from reaching other tests.
            ShowViewStrategyBase.PopupAnswer = view => true;
            app.Setup();
            SetServer("127.0.0.1," + server.Port);
        }

        public void Dispose()
        {
            // Both hooks are static and outlive this instance; clearing them leaves later tests
            // without this test's answers.
            ShowViewStrategyBase.PopupAnswer = null;
            Messaging.Answer = null;
            // Stops the listener and closes the open connections, which ends the background accept
            // and serve threads.
            server.Dispose();
        }

        /// <summary>The user opens the connection settings, opens the server row, types the address and saves.</summary>
        private void SetServer(string dataSource)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(UserSettings));
            // Finds the HD connection setting by its mnemonic code; the data source is one of its
            // child rows.
            DetailView settings = app.CreateDetailView(os, os.FindObject<UserSettings>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD'")));
            app.CreateWindow(false, null, settings);
            // Opens the child row in its own window, as a user would from the collection, so
            // saving goes through that row's ModificationsController.
            Window row = app.OpenRow(settings, "UserSettingsSPCollection", os.FindObject<UserSettingsSP>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD.DataSource'")));
            ((UserSettingsSP)row.View.CurrentObject).wString = dataSource;
            // Executes Save as the toolbar button would, committing the typed address.
            row.GetController<ModificationsController>().SaveAction.DoExecute();
        }

        /// <summary>
        /// The newest message the show-view strategy collected; the jobs report their connection
        /// string and results there.
        /// </summary>
        private string LastMessage => app.ShowViewStrategy.Messages.Last().Message;

        private T Stored<T>(string criteria, params object[] parameters)
        {
            // A fresh object space reads only what was committed, so a passing assertion shows the
            // job saved its changes rather than only changing objects in the window's space.
            return app.CreateObjectSpace(typeof(T)).FindObject<T>(CriteriaOperator.Parse(criteria, parameters));
        }

        private static KatMCUsl Item(IObjectSpace os, string code)
        {
            // Not committed here; callers commit it along with the rest of their objects.
            var item = os.CreateObject<KatMCUsl>();
            item.Code = code;
            item.Name = code;
            return item;
        }

        /// <summary>A draft costing of cipher "ШПЗ-101" (ordered 5 times, unit coefficient 2) with the given article lines.</summary>
        private Window OpenCosting(KatGlobalEnum.Enu_MethodCalc method, string[] articles, out Costing costing, Action<IObjectSpace, Costing, OrderSP> more = null)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(Costing));
            var cipher = os.CreateObject<KatCipherCost>();
            cipher.Code = "ШПЗ-101";
            var line = os.CreateObject<OrderSP>();
            line.Order = os.CreateObject<Order>();
            line.Order.NoDoc = "З-1";
            line.KatCipherCost = cipher;
            // The ordered quantity 5 and the unit coefficient 2 below are what the jobs scale the
            // accounting totals by.
            line.doKol = 5;
            line.KatMCUslSP_KatEd = os.CreateObject<KatMCUslSP_KatEd>();
            line.KatMCUslSP_KatEd.doKoeff = 2;
            line.KatMCUslSP_KatEd.KatEd = os.CreateObject<KatEd>();
            line.KatMCUslSP_KatEd.KatEd.Code = "шт";
            costing = os.CreateObject<Costing>();
            costing.NoDoc = "0001";
            costing.EnuMethodCalc = method;
            costing.KatCipherCost = cipher;
            // The costing shares the order line's unit object, so its own coefficient is also 2;
            // the breakdown test counts that coefficient a second time.
            costing.KatMCUslSP_KatEd = line.KatMCUslSP_KatEd;
            foreach (string code in articles)
            {
                var article = os.CreateObject<CostingSP>();
                article.Costing = costing;
                article.SpCode = code;
            }
            // Runs before the commit, so objects the caller adds are saved by the same
            // CommitChanges as the costing.
            more?.Invoke(os, costing, line);
            os.CommitChanges();
            return app.CreateWindow(false, null, app.CreateDetailView(os, costing));
        }

        [Fact]
        public void FillCostsTakesTheCiphersTotalsPerArticle()
        {
            Window window = OpenCosting(KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU, new[] { "0101", "0201", "0300" }, out Costing costing);

            window.Run("CostingAction", "function_d3f14");

            // 1200 + 300 and 800 of ШПЗ-101 per the 5 ordered, times the coefficient 2; 0300 has no postings.
            Assert.Equal(new[] { 600m, 320m, 0m }, costing.CostingSPCollection.OrderBy(l => l.SpCode).Select(l => l.doAppSum_Fact));
            Assert.StartsWith("Data Source=127.0.0.1," + server.Port + "; Initial Catalog=HD; User ID=calc; Password=calc;\nКол-во (ШПЗ) = 5,00", LastMessage);
        }

        [Fact]
        public void UnreachableServerIsReportedAndNothingIsAdded()
        {
            Window window = OpenCosting(KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU, new[] { "0101" }, out Costing costing);
            // Built while the server still listens, with the port it had.
            string connection = "Data Source=127.0.0.1," + server.Port + "; Initial Catalog=HD; User ID=calc; Password=calc;";
            // Stopping the listener makes the connection fail before any procedure runs.
            server.Dispose();

            window.Run("CostingAction", "function_d3f14");

            // The first message reports the failed connection; the job then goes on and ends with
            // a no-data message for the cipher.
            Assert.Equal(connection + "\nНеверная строка подключения или отсутствует функция ", app.ShowViewStrategy.Messages.First().Message);
            Assert.EndsWith("Нет данных по ШПЗ: ШПЗ-101", LastMessage);
            // The article's sum stays at its default 0.
            Assert.Equal(0m, costing.CostingSPCollection.Single().doAppSum_Fact);
        }

        [Fact]
        public void BreakdownOfAnAccountingCostingComesFromThePostings()
        {
            Window window = OpenCosting(KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU, new[] { "0101", "0800" }, out Costing costing);

            window.Run("CostingAction", "function_d3f19");

            // Read back from a fresh space, so the transactions and expenses must have been
            // committed.
            var stored = Stored<Costing>("Oid == ?", costing.Oid);
            // Quantities per the 5 ordered and the coefficient 2, times the costing's own coefficient 2; Document02 defaults to Document01.
            Assert.Equal(new[] { "М-001 8 30 Требование 12 True", "М-002 2 30 Накладная 7 True" },
                stored.CostingSP_TransCollection.OrderBy(t => t.KatMCUsl.Code).Select(t => $"{t.KatMCUsl.Code} {t.doKol:0.##} {t.doPrice:0.##} {t.Document02} {t.KatMCUsl.boHavePrice}"));
            Assert.Equal(120m, stored.CostingSP_ExpenseCollection.Single().doSumma);
        }

        [Fact]
        public void EstimateLoadTakesThePostingsOfItsTypeInItsPeriod()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(Estimate));
            var estimate = os.CreateObject<Estimate>();
            estimate.NoDoc = "С-1";
            estimate.KatPeriod = os.CreateObject<KatPeriod>();
            estimate.KatPeriod.Name = "1 кв. 2026";
            estimate.KatPeriod.DStart = new DateTime(2026, 1, 1);
            estimate.KatPeriod.DEnd = new DateTime(2026, 3, 31);
            os.CommitChanges();
            Window window = app.CreateWindow(false, null, app.CreateDetailView(os, estimate));

            window.Run("EstimateAction", "function_d8f3");

            // Dates and sums are formatted with the current culture; the expected strings assume
            // day.month.year dates and a decimal comma.
            Assert.Equal(new[] { "0800.10 20.01.2026 1000,50 ГОЗ", "0800.20 31.03.2026 400,00 Прочие" },
                Stored<Estimate>("Oid == ?", estimate.Oid).EstimateSP_TransCollection.OrderBy(t => t.SpCode).Select(t => $"{t.SpCode} {t.dDoc:d} {t.doSumma} {t.sType}"));
        }

        [Fact]
        public void PriceFlagsComeFromTheAccountingPrices()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(KatMCUsl));
            foreach (string code in new[] { "М-001", "М-004", "М-005", "М-009" })
                Item(os, code);
            os.CommitChanges();
            Window window = app.CreateWindow(false, null, app.CreateListView(os, typeof(KatMCUsl), true));
            window.View.CurrentObject = os.GetObjects<KatMCUsl>().First();
            // Answers Yes to the job's question; Dispose clears this static hook.
            Messaging.Answer = question => DialogResult.Yes;

            window.Run("KatMCUslAction", "function_s2f6");

            // Only М-001 and М-005 end up flagged; М-004 and М-009 stay false.
            Assert.Equal(new[] { "М-001", "М-005" }, app.CreateObjectSpace(typeof(KatMCUsl)).GetObjects<KatMCUsl>().Where(i => i.boHavePrice).Select(i => i.Code).OrderBy(c => c));
        }

        [Fact]
        public void MatchingAMaterialLineSetsItsBaseAndThePriceFlags()
        {
            KatMCUsl basis = null;
            Window window = OpenCosting(KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU, new[] { "0101" }, out Costing costing, (os, fact, line) =>
            {
                // A plan costing 0000 is linked to the order line. Its article 0101 line uses
                // М-001, while the fact costing's line uses М-002.
                line.Costing_Plan = os.CreateObject<Costing>();
                line.Costing_Plan.NoDoc = "0000";
                // The tuple assigns М-001 to basis as it is built, so the popup handler below can
                // pick it.
                foreach (var (owner, item) in new[] { (line.Costing_Plan, basis = Item(os, "М-001")), (fact, Item(os, "М-002")) })
                {
                    var trans = os.CreateObject<CostingSP_Trans>();
                    trans.Costing = owner;
                    trans.KatArtCalc_Code = "0101";
                    trans.KatMCUsl = item;
                }
                // An extra item with no line in either costing; the last assertion shows it stays
                // unflagged.
                Item(os, "М-004");
            });
            // Opens the fact costing's single material line, М-002, in its own window.
            Window line = app.OpenRow(window.View, "CostingSP_TransCollection", costing.CostingSP_TransCollection.Single());
            // Replaces the accept-all answer: every row of the parameter list shown gets М-001 as
            // its base, and then the popup is accepted.
            ShowViewStrategyBase.PopupAnswer = view =>
            {
                foreach (var row in (view.CurrentObject as ListParams_D3F27)?.prParams_d3f27 ?? Enumerable.Empty<Params_D3F27>())
                    row.KatMCUslBasis = basis;
                return true;
            };

            line.Run("CostingSPTransAction", "function_d3f27");

            Assert.Equal("М-001", Stored<KatMCUsl>("Code == 'М-002'").KatMCUslBasis.Code);
            // М-002 is flagged as well; М-004 is not.
            Assert.Equal(new[] { "М-001", "М-002" }, app.CreateObjectSpace(typeof(KatMCUsl)).GetObjects<KatMCUsl>().Where(i => i.boHavePrice).Select(i => i.Code).OrderBy(c => c));
        }
    }
}
