/*
 * Runs the jobs reached from the program's start through the application class built as Program
 * builds it. These cover new-object defaults, status-based locking, validation on save and delete,
 * the function journal window, user settings, sign-in journalling, and the main window's caption
 * and navigation. Each test gets a freshly set-up application. The static popup hook and the
 * default font are reset around each test, and the assembly attribute stops the tests from running
 * in parallel, because those values are shared by every test.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.Persistent.Validation;
using DevExpress.Utils;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.BusinessObjects.Sys;
using Ixlatro.Calculation.Module.Controllers;
using Ixlatro.Calculation.Win;
using Xunit;

// The host's test hooks (popup answers, messages) and the default font are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixlatro.Calculation.Tests
{
    /// <summary>The jobs that run from the program's start, through the application class as Program makes it.</summary>
    public class StartJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own application.
        /// </summary>
        private readonly IxlatroCalculationWindowsFormsApplication app = new IxlatroCalculationWindowsFormsApplication();

        public StartJobsTests()
        {
            ShowViewStrategyBase.PopupAnswer = view => true;
            // Cleared before Setup, so that UsersFontIsAppliedAtStart sees the font applied by
            // this Setup and not one left over from an earlier test.
            AppearanceObject.DefaultFont = null;
            app.Setup();
        }

        public void Dispose()
        {
            ShowViewStrategyBase.PopupAnswer = null;
        }

        /// <summary>
        /// Opens the list view of T in a new window. The list's object space is returned through os
        /// so that the test can find objects in it.
        /// </summary>
        private Window OpenList<T>(out IObjectSpace os)
        {
            os = app.CreateObjectSpace(typeof(T));
            return app.CreateWindow(false, null, app.CreateListView(os, typeof(T), true));
        }

        /// <summary>
        /// The window added most recently. The tests read the view that the new-object action or a
        /// function has just shown from it.
        /// </summary>
        private View LastShownView => app.ShowViewStrategy.Windows.Last().View;

        /// <summary>
        /// Each object gets its own object space and is committed straight away, so other object
        /// spaces see it as stored data.
        /// </summary>
        private T CreateAndCommit<T>(Action<T> init)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(T));
            T obj = os.CreateObject<T>();
            init(obj);
            os.CommitChanges();
            return obj;
        }

        [Fact]
        public void NewCostingIsNumberedAndGetsItsArticleLines()
        {
            CreateAndCommit<KatArtCalc>(a => { a.Code = "0100"; a.Name = "Материалы"; });
            CreateAndCommit<KatArtCalc>(a => { a.Code = "0200"; a.Name = "Оплата труда"; });
            // The new costing gets "0042", the number that follows the stored "0041.ИСЗ".
            CreateAndCommit<Costing>(c => c.NoDoc = "0041.ИСЗ");

            OpenList<Costing>(out _).GetController<NewObjectViewController>().NewObjectAction.DoExecute();

            var costing = (Costing)LastShownView.CurrentObject;
            Assert.IsType<DetailView>(LastShownView);
            Assert.Equal("0042", costing.NoDoc);
            // The new costing gets one line per stored article. The lines are sorted here because
            // their order is not checked.
            Assert.Equal(new[] { "0100", "0200" }, costing.CostingSPCollection.Select(l => l.SpCode).OrderBy(c => c));
        }

        [Fact]
        public void StatusLocksTheDocumentAndRulesRefuseASave()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(Costing));
            var costing = os.CreateObject<Costing>();
            costing.NoDoc = "0001";
            costing.EnuStatus = KatGlobalEnum.Enu_Status.Status_Open;
            Window window = app.CreateWindow(false, null, app.CreateDetailView(os, costing));
            var view = (DetailView)window.View;

            // An open document locks its number, but its status stays editable so that it can be
            // changed back. Switching to Temp unlocks the number.
            Assert.False(AppearanceRules.GetItemState(view, costing, "NoDoc").Enabled);
            Assert.True(AppearanceRules.GetItemState(view, costing, "EnuStatus").Enabled);
            costing.EnuStatus = KatGlobalEnum.Enu_Status.Status_Temp;
            Assert.True(AppearanceRules.GetItemState(view, costing, "NoDoc").Enabled);

            // Saves the costing 0001. The checks below then meet rules against a stored record.
            window.GetController<ModificationsController>().SaveAction.DoExecute();
            var twin = os.CreateObject<Costing>();
            // Each change to twin triggers a different rule: an empty number, then a number that
            // repeats 0001, then two lines with the same code under one costing.
            Assert.Equal("\"Шифр\" must not be empty.", Assert.Throws<ValidationException>(() => os.CommitChanges()).Messages.Single());
            twin.NoDoc = "0001";
            Assert.Equal("Combination of the following properties must be unique: Шифр.", Assert.Throws<ValidationException>(() => os.CommitChanges()).Messages.Single());
            twin.NoDoc = "0002";
            for (int i = 0; i < 2; i++)
                os.New<CostingSP>(l => { l.Costing = twin; l.SpCode = "0101"; });
            // Contains is used instead of Single because this commit is checked for the presence
            // of this message among the validation messages.
            Assert.Contains("Combination of the following properties must be unique: Costing, Код.", Assert.Throws<ValidationException>(() => os.CommitChanges()).Messages);
        }

        [Fact]
        public void NewEstimateGetsTheStandardLinesOfItsType()
        {
            OpenList<Estimate>(out _).GetController<NewObjectViewController>().NewObjectAction.DoExecute();

            var estimate = (Estimate)LastShownView.CurrentObject;
            Assert.Equal(KatGlobalEnum.Enu_TypeEstimate.TypeEstimate_OvrE, estimate.EnuTypeEstimate);
            // A new estimate defaults to type OvrE and is given 10 standard lines, one of them
            // 0800.10.
            Assert.Equal(10, estimate.EstimateSPCollection.Count);
            Assert.Contains(estimate.EstimateSPCollection, l => l.SpCode == "0800.10");
        }

        [Fact]
        public void NewItemIsTheMainItem()
        {
            OpenList<KatMCUsl>(out _).GetController<NewObjectViewController>().NewObjectAction.DoExecute();

            Assert.True(((KatMCUsl)LastShownView.CurrentObject).IsMain);
        }

        [Fact]
        public void ArticlesCannotBeCreatedOrDeleted()
        {
            Window window = OpenList<KatArtCalc>(out _);

            Assert.False(window.GetController<NewObjectViewController>().NewObjectAction.Available);
            Assert.False(window.GetController<DeleteObjectsViewController>().DeleteAction.Available);
            // The period list does offer creation. This shows that the hidden actions on the
            // article list belong to articles and not to every catalog.
            Assert.True(OpenList<KatPeriod>(out _).GetController<NewObjectViewController>().NewObjectAction.Available);
        }

        [Fact]
        public void ReferencedPeriodAndUnitAreNotDeleted()
        {
            var used = CreateAndCommit<KatPeriod>(p => { p.Name = "2026"; p.DStart = new DateTime(2026, 1, 1); p.DEnd = new DateTime(2026, 12, 31); });
            var unused = CreateAndCommit<KatPeriod>(p => p.Name = "2027");
            IObjectSpace costingSpace = app.CreateObjectSpace(typeof(Costing));
            var costing = costingSpace.CreateObject<Costing>();
            costing.NoDoc = "0001";
            // The period is looked up inside the costing's own object space so that the costing
            // refers to an object of that space.
            costing.KatPeriod = costingSpace.FindObject<KatPeriod>(CriteriaOperator.Parse("Oid == ?", used.Oid));
            costingSpace.CommitChanges();
            Window window = OpenList<KatPeriod>(out IObjectSpace os);
            SimpleAction delete = window.GetController<DeleteObjectsViewController>().DeleteAction;

            window.View.CurrentObject = os.FindObject<KatPeriod>(CriteriaOperator.Parse("Oid == ?", used.Oid));
            // Deleting a period that a costing uses is refused with a ValidationException. The
            // unused one is then deleted with no error.
            var refused = Assert.Throws<ValidationException>(() => delete.DoExecute());
            window.View.CurrentObject = os.FindObject<KatPeriod>(CriteriaOperator.Parse("Oid == ?", unused.Oid));
            delete.DoExecute();

            // The message names the period by its start and end dates, formatted for ru-RU.
            Assert.Equal("01.01.2026 0:00:00, 31.12.2026 0:00:00 не может быть удален. Используется в других объектах.", refused.Messages.Single());
            // A fresh object space reads what is stored: only the used period remains.
            Assert.Equal(new[] { "2026" }, app.CreateObjectSpace(typeof(KatPeriod)).GetObjects<KatPeriod>().Select(p => p.Name));

            var unit = CreateAndCommit<KatEd>(e => e.Code = "796");
            // The unit is looked up through the item's own session, so that the reference belongs
            // to the item's session.
            CreateAndCommit<KatMCUsl>(m => { m.Code = "И-1"; m.KatEd = m.Session.FindObject<KatEd>(CriteriaOperator.Parse("Oid == ?", unit.Oid)); });
            Window units = OpenList<KatEd>(out IObjectSpace unitSpace);
            units.View.CurrentObject = unitSpace.FindObject<KatEd>(CriteriaOperator.Parse("Oid == ?", unit.Oid));
            Assert.Throws<ValidationException>(() => units.GetController<DeleteObjectsViewController>().DeleteAction.DoExecute());
        }

        [Fact]
        public void TwoNewRecordsWithOneCodeAreRefused()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(KatEd));
            os.New<KatEd>(e => e.Code = "796");
            os.New<KatEd>(e => e.Code = "796");

            // Uniqueness is also checked between two new, uncommitted records in the same object
            // space, and the whole commit is refused.
            Assert.Contains("Combination of the following properties must be unique: ОКЕИ.", Assert.Throws<ValidationException>(() => os.CommitChanges()).Messages);
            Assert.Empty(app.CreateObjectSpace(typeof(KatEd)).GetObjects<KatEd>());
        }

        [Fact]
        public void JournalOfAFunctionIsShownInAModalWindow()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(Costing));
            var costing = os.CreateObject<Costing>();
            costing.NoDoc = "0001";
            os.CommitChanges();
            Window window = app.CreateWindow(false, null, app.CreateDetailView(os, costing));

            // Picks the function_d3f23 item of the costing's action. The journal of that function
            // is shown in a new window.
            window.Run("CostingAction", "function_d3f23");

            Window journal = app.ShowViewStrategy.Windows.Last();
            var list = (ListAppUniJournal)journal.View.CurrentObject;
            // The journal opens read-only and has a dialog controller. Its single entry names the
            // function.
            Assert.Equal(ViewEditMode.View, ((DetailView)journal.View).ViewEditMode);
            Assert.NotNull(journal.GetController<DialogController>());
            Assert.Equal("Заполнение заключения [D3.F23]", list.BiList.Single().Message);
        }

        [Fact]
        public void UsersFontIsAppliedAtStart()
        {
            // The constructor cleared the font, so this size was set by Setup from the user's
            // settings.
            Assert.Equal(10f, AppearanceObject.DefaultFont.Size);
        }

        [Fact]
        public void SettingRowShowsItsCaptionAndOnlyItsValueField()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(UserSettings));
            DetailView settings = app.CreateDetailView(os, os.FindObject<UserSettings>(CriteriaOperator.Parse("MnemonicCode == 'Setting.AppSettings.Font'")));
            app.CreateWindow(false, null, settings);

            // Opens the font-size row of the Font setting from its nested list, as a detail view.
            var row = (DetailView)app.OpenRow(settings, "UserSettingsSPCollection", os.FindObject<UserSettingsSP>(CriteriaOperator.Parse("MnemonicCode == 'Setting.AppSettings.Font.FontSize'"))).View;
            string[] values = { "wString", "wInteger", "wDate", "wDecimal", "wBool" };
            Assert.All(values, id => Assert.Equal("Размер шрифта", row.FindItem(id).Caption));
            // All five value editors carry the row's caption, but only the integer one is visible
            // for this row.
            Assert.Equal(new[] { "wInteger" }, values.Where(id => AppearanceRules.GetItemState(row, row.CurrentObject, id).Visible));
        }

        [Fact]
        public void SignInAndSignOutAreJournalledWhileTheSettingIsOn()
        {
            // Setup has logged on. This log-off happens while the journal setting is on, so both
            // events are recorded. After the setting is turned off, the second log-off adds no
            // row.
            app.LogOff();
            IObjectSpace os = app.CreateObjectSpace(typeof(UserSettingsSP));
            os.FindObject<UserSettingsSP>(CriteriaOperator.Parse("MnemonicCode == 'Setting.Journal.JournalInOut'")).wBool = false;
            os.CommitChanges();
            app.LogOff();

            var rows = app.CreateObjectSpace(typeof(SysUserActivity)).GetObjects<SysUserActivity>();
            Assert.Equal(new[] { "LoggedOn", "LoggedOff" }, rows.Select(r => r.Operation));
            // Every journal row records a user name, an IP address and a workstation.
            Assert.All(rows, r => Assert.False(string.IsNullOrEmpty(r.UserName) || string.IsNullOrEmpty(r.IPAddress) || string.IsNullOrEmpty(r.Workstation)));
        }

        [Fact]
        public void MainWindowCaptionShowsTheVersion()
        {
            Window main = app.CreateWindow(true, null, null);
            // The main window's caption is the application name followed by the version in
            // parentheses. Once a view is shown, the view caption replaces the name.
            Assert.Equal("Ixlatro.Calculation (1.0.0.0)", main.Caption);

            main.Run("ShowNavigationItem", "Costing_ListView");

            Assert.Equal("Калькуляция (1.0.0.0)", main.Caption);
            Assert.Equal("Ixlatro.Calculation.Module.Images.CustomLogo", AboutInfo.Instance.LogoImageName);
        }

        [Fact]
        public void DefaultAndHiddenGroupsAreHidden()
        {
            Window main = app.CreateWindow(true, null, null);

            var groups = main.GetController<ShowNavigationItemController>().ShowNavigationItemAction.Items;
            Assert.Equal(new[] { "Документы", "Справочники", "Настройки" }, groups.Where(g => g.Active.ResultValue).Select(g => g.Id));
            // The Default group is inactive but still holds the activity journal's list view, so
            // that navigation item is hidden through its group.
            Assert.Contains(groups.Single(g => g.Id == "Default").Items, i => i.Id == "SysUserActivity_ListView");
            Assert.False(groups.Single(g => g.Id == "Hidden").Active.ResultValue);
        }
    }
}
