/*
 * Drives XML export and import through the popup actions of a list view, in a fully set-up Windows
 * Forms application, with popups answered through ShowViewStrategyBase.PopupAnswer. Export writes
 * into a temporary folder made for each test. Import reads that file, or a hand-written one, into
 * a second application or the same one. Results are compared as one flattened string of catalogues
 * and documents, or through the journal window the import leaves open last.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Utils;
using DevExpress.ExpressApp.Editors;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.Controllers;
using Ixlatro.Calculation.Win;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>The XML exchange file: Export and Import from a root list, their popups answered through the host's hooks.</summary>
    public class ExchangeJobsTests : IDisposable
    {
        /// <summary>
        /// A unique folder for each test instance, created in the constructor and deleted with its
        /// contents in Dispose.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ixlatro-exchange-" + Guid.NewGuid().ToString("N"));
        private readonly IxlatroCalculationWindowsFormsApplication app = NewApplication();

        public ExchangeJobsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // PopupAnswer is static, so it is cleared to keep this test's answers from reaching
            // other tests.
            ShowViewStrategyBase.PopupAnswer = null;
            Directory.Delete(folder, true);
        }

        private static IxlatroCalculationWindowsFormsApplication NewApplication()
        {
            AppearanceObject.DefaultFont = null;
            var application = new IxlatroCalculationWindowsFormsApplication();
            application.Setup();
            return application;
        }

        private static Window OpenList<T>(XafApplication application, Func<IObjectSpace, object> current = null)
        {
            IObjectSpace os = application.CreateObjectSpace(typeof(T));
            Window window = application.CreateWindow(false, null, application.CreateListView(os, typeof(T), true));
            // current chooses the list's current object from the list's own space; without it the
            // current object is set to null.
            window.View.CurrentObject = current?.Invoke(os);
            return window;
        }

        /// <summary>Runs the popup action of the list; the popup's view is edited, then accepted, and so is the journal window after it.</summary>
        private static void RunPopup(Window list, string actionId, Action<DetailView> edit)
        {
            // Every popup is accepted; only the export or import parameter view is edited first,
            // and the journal popup that follows is simply answered true.
            ShowViewStrategyBase.PopupAnswer = view =>
            {
                if (view.CurrentObject is prExport || view.CurrentObject is prImport)
                    edit((DetailView)view);
                return true;
            };
            // Single fails the test if the list has no popup action with that id, or has more than
            // one.
            list.Actions.OfType<PopupWindowShowAction>().Single(a => a.Id == actionId).DoExecute();
        }

        /// <summary>Presses "Выбрать всё" on the popup's list of kinds.</summary>
        private static void SelectAll(DetailView popup, string collection, string actionId)
        {
            Frame kinds = ((ListPropertyEditor)popup.FindItem(collection)).Frame;
            // The first kind becomes the current row of the nested list before the action runs.
            kinds.View.CurrentObject = ((ListView)kinds.View).CollectionSource.List[0];
            kinds.Actions.OfType<SimpleAction>().Single(a => a.Id == actionId).DoExecute();
        }

        private static void Edit(DetailView view, string member, object value)
        {
            ((PropertyEditor)view.FindItem(member)).WriteValue(view, value);
        }

        /// <summary>
        /// Single also checks that the export wrote exactly one XML file.
        /// </summary>
        private string ExportedFile => Directory.GetFiles(folder, "*.xml").Single();

        private void Import(XafApplication application, string file)
        {
            // Opens a KatEd list in the given application and answers the import popup with the
            // file path and every kind selected.
            RunPopup(OpenList<KatEd>(application), "ActionImport", popup =>
            {
                ((prImport)popup.CurrentObject).FileName.FullName = file;
                SelectAll(popup, "prSpImportCollection", "ActionImportSelectAll");
            });
        }

        private static string Show(XafApplication application)
        {
            IObjectSpace os = application.CreateObjectSpace(typeof(KatEd));
            // Each group is sorted on its own, so creation order does not matter; estimate lines
            // are left unsorted.
            return string.Join("; ", os.GetObjects<KatArtCalc>().Select(a => a.Code + "<" + a.Parent?.Code).OrderBy(s => s)
                .Concat(os.GetObjects<KatMCUsl>().Select(m => m.Code + " " + m.Name + " " + m.KatEd?.Code + "<" + m.KatMCUslBasis?.Code).OrderBy(s => s))
                .Concat(os.GetObjects<Costing>().Select(c => c.NoDoc + "<" + c.CostingBasis?.NoDoc).OrderBy(s => s))
                .Concat(os.GetObjects<EstimateSP>().Select(l => l.Estimate.NoDoc + "/" + l.SpCode + " " + l.doSum_FAll + " " + l.doSum_FGoz)));
        }

        [Fact]
        public void WhatIsExportedIsImportedIntoAnEmptyStore()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(KatEd));
            var ed = os.New<KatEd>(e => { e.Code = "796"; e.Name = "шт"; });
            var head = os.New<KatArtCalc>(a => { a.Code = "0100"; a.Name = "Материалы"; });
            os.New<KatArtCalc>(a => { a.Code = "0101"; a.Name = "Сырьё"; a.Parent = head; });
            var basis = os.New<KatMCUsl>(m => { m.Code = "Б1"; m.Name = "Основа"; });
            os.New<KatMCUsl>(m => { m.Code = "И1"; m.Name = "Изделие"; m.KatEd = ed; m.KatMCUslBasis = basis; });
            var plan = os.New<Costing>(c => c.NoDoc = "0001");
            os.New<Costing>(c => { c.NoDoc = "0002"; c.CostingBasis = plan; });
            var estimate = os.New<Estimate>(e => e.NoDoc = "С1");
            os.New<EstimateSP>(l => { l.Estimate = estimate; l.SpCode = "0800.01"; l.doSum_FAll = 10.5m; l.doSum_FGoz = 4.25m; });
            os.CommitChanges();

            RunPopup(OpenList<KatEd>(app), "ActionExport", popup =>
            {
                Edit(popup, "FolderName", folder);
                SelectAll(popup, "prSpExportCollection", "ActionExpotrSelectAll");
            });
            // The import runs in a second application made by NewApplication.
            IxlatroCalculationWindowsFormsApplication second = NewApplication();
            Import(second, ExportedFile);

            // Parents, units, bases and costing bases are matched again by code after import;
            // decimals are joined in the current culture, so "10,5" expects a comma as the
            // separator.
            Assert.Equal("0100<; 0101<0100; Б1 Основа <; И1 Изделие 796<Б1; 0001<; 0002<0001; С1/0800.01 10,5 4,25", Show(second));
            Assert.Equal(Show(app), Show(second));
            var journal = (ListAppUniJournal)second.ShowViewStrategy.Windows.Last().View.CurrentObject;
            // One "Функция" journal line for each imported kind, in this fixed order.
            Assert.Equal(new[] { "Import_KatDocReq", "Import_KatEd", "Import_KatMCUsl", "Import_KatOrg", "Import_KatArtCalc", "Import_KatPeriod", "Import_KatDogovor",
                "Import_KatEcoNorm", "Import_KatCipherCost", "Import_Costing", "Import_Order", "Import_Estimate", "Import_Decision" },
                journal.BiList.Where(j => j.Name == "Функция").Select(j => j.Message));
        }

        [Fact]
        public void TickingTheCurrentElementOnlyExportsItAndWhatItReferences()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(KatMCUsl));
            var ed = os.New<KatEd>(e => e.Code = "796");
            var basis = os.New<KatMCUsl>(m => m.Code = "Б1");
            os.New<KatMCUsl>(m => { m.Code = "И1"; m.KatEd = ed; m.KatMCUslBasis = basis; });
            os.New<KatMCUsl>(m => m.Code = "Д1");
            os.New<KatEd>(e => e.Code = "006");
            os.CommitChanges();
            string[] shownKinds = null;

            // The list's current row is И1, the element the export is narrowed to.
            RunPopup(OpenList<KatMCUsl>(app, s => s.GetObjects<KatMCUsl>().Single(m => m.Code == "И1")), "ActionExport", popup =>
            {
                Edit(popup, "FolderName", folder);
                Edit(popup, "SingletonExport", true);
                shownKinds = ((ListPropertyEditor)popup.FindItem("prSpExportCollection")).ListView.CollectionSource.List
                    .Cast<prSpExport>().Select(k => k.Name + (k.IsExport ? "+" : "-")).ToArray();
            });

            // With SingletonExport on, the only kind offered is the list's own kind, already
            // ticked.
            Assert.Equal(new[] { "KatMCUsl+" }, shownKinds);
            XElement catalogs = XDocument.Load(ExportedFile).Root.Element("Catalogs");
            // Besides И1, the file holds its basis Б1 and its unit 796, but not Д1 or unit 006,
            // which И1 does not reference.
            Assert.Equal(new[] { "KatEd:796", "KatMCUsl:Б1,И1" }, catalogs.Elements("Catalog").Select(c => c.Attribute("CatalogId").Value + ":"
                + string.Join(",", c.Elements("Item").Select(i => i.Attribute("Code").Value).OrderBy(code => code))));
        }

        [Fact]
        public void AnItemWithoutAKeyIsAnErrorLineOfTheJournal()
        {
            string file = Path.Combine(folder, "import.xml");
            // The first item has no Code attribute, and the second has one.
            File.WriteAllText(file, "<root><Catalogs><Catalog CatalogId='KatMCUsl'><Item Name='Без кода'/><Item Code='И1'/></Catalog></Catalogs></root>");

            Import(app, file);

            var journal = (ListAppUniJournal)app.ShowViewStrategy.Windows.Last().View.CurrentObject;
            // Exactly one error line is expected.
            AppUniJournal error = journal.BiList.Single(j => j.JournalMsgType == Enu_JournalMsgType.Error);
            Assert.Equal("В XML нет ключа", error.Message);
            // Its parent line names the keyless first item as number 1, so items are counted from
            // 1.
            Assert.Equal("Номер элемента в файле: 1", error.Parent.Message);
            // The bad item does not stop the import: И1 is still stored.
            Assert.Equal(new[] { "И1" }, app.CreateObjectSpace(typeof(KatMCUsl)).GetObjects<KatMCUsl>().Select(m => m.Code));
        }
    }
}
