using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using Ixlatro.Calculation.HD;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Win;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>
    /// The jobs that call the accounting server (J47-J50 through J03, J05, J10, J12, J13), with its stand-in running on
    /// a free port and the settings pointed at it in the settings editor; the rows are those of stubs/HD/hd.xml.
    /// </summary>
    public class AccountingJobsTests : IDisposable
    {
        private readonly IxlatroCalculationWindowsFormsApplication app = new IxlatroCalculationWindowsFormsApplication();
        private readonly TdsServer server = new TdsServer(0, TdsServer.DefaultDataFile);

        public AccountingJobsTests()
        {
            ShowViewStrategyBase.PopupAnswer = view => true;
            app.Setup();
            SetServer("127.0.0.1," + server.Port);
        }

        public void Dispose()
        {
            ShowViewStrategyBase.PopupAnswer = null;
            server.Dispose();
        }

        /// <summary>The user opens the connection settings, opens the server row, types the address and saves.</summary>
        private void SetServer(string dataSource)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(UserSettings));
            DetailView settings = app.CreateDetailView(os, os.FindObject<UserSettings>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD'")));
            app.CreateWindow(false, null, settings);
            NestedFrame rows = ((ListPropertyEditor)settings.FindItem("UserSettingsSPCollection")).Frame;
            rows.View.CurrentObject = os.FindObject<UserSettingsSP>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD.DataSource'"));
            rows.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
            Window row = app.ShowViewStrategy.Windows.Last();
            ((UserSettingsSP)row.View.CurrentObject).wString = dataSource;
            row.GetController<ModificationsController>().SaveAction.DoExecute();
        }

        private string LastMessage => app.ShowViewStrategy.Messages.Last().Message;

        /// <summary>A draft costing of cipher "ШПЗ-101" (ordered 5 times, unit coefficient 2) with the given article lines.</summary>
        private Window OpenCosting(KatGlobalEnum.Enu_MethodCalc method, out Costing costing, params string[] articles)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(Costing));
            var cipher = os.CreateObject<KatCipherCost>();
            cipher.Code = "ШПЗ-101";
            var line = os.CreateObject<OrderSP>();
            line.Order = os.CreateObject<Order>();
            line.Order.NoDoc = "З-1";
            line.KatCipherCost = cipher;
            line.doKol = 5;
            line.KatMCUslSP_KatEd = os.CreateObject<KatMCUslSP_KatEd>();
            line.KatMCUslSP_KatEd.doKoeff = 2;
            line.KatMCUslSP_KatEd.KatEd = os.CreateObject<KatEd>();
            line.KatMCUslSP_KatEd.KatEd.Code = "шт";
            costing = os.CreateObject<Costing>();
            costing.NoDoc = "0001";
            costing.EnuMethodCalc = method;
            costing.KatCipherCost = cipher;
            costing.KatMCUslSP_KatEd = line.KatMCUslSP_KatEd;
            foreach (string code in articles)
            {
                var article = os.CreateObject<CostingSP>();
                article.Costing = costing;
                article.SpCode = code;
            }
            os.CommitChanges();
            return app.CreateWindow(false, null, app.CreateDetailView(os, costing));
        }

        private static void Run(Window window, string actionId, string itemId)
        {
            window.Actions.OfType<SingleChoiceAction>().Single(a => a.Id == actionId).DoExecute(itemId);
        }

        [Fact]
        public void J47_FillCostsTakesTheCiphersTotalsPerArticle()
        {
            Window window = OpenCosting(KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU, out Costing costing, "0101", "0201", "0300");

            Run(window, "CostingAction", "function_d3f14");

            // 1200 + 300 and 800 of ШПЗ-101 per the 5 ordered, times the coefficient 2; 0300 has no postings.
            Assert.Equal(new[] { 600m, 320m, 0m }, costing.CostingSPCollection.OrderBy(l => l.SpCode).Select(l => l.doAppSum_Fact));
            Assert.StartsWith("Data Source=127.0.0.1," + server.Port + "; Initial Catalog=HD; User ID=calc; Password=calc;\nКол-во (ШПЗ) = 5,00", LastMessage);
        }
    }
}
