/*
 * Imports catalogue and document objects from an XML file into the current list's data and records
 * every step in a tree-shaped journal. ActionImport_CustomizePopupWindowParams builds a prImport
 * parameter object in a popup. It has one prSpImport row for each persistent type that carries
 * UAExportKind, and a preselected file. When the user accepts, ActionImport_Execute sorts the
 * ticked rows by ImportPriority and calls the matching public static Import_<TypeName> method by
 * reflection, passing the same file, journal and two object spaces to each. Each Import_ method
 * selects its own Catalog or Document node, looks objects up by a key attribute and creates those
 * not yet stored. Import_KatArtCalc also rewrites existing articles, and the update mode of
 * Import_Costing adds rows to an existing costing. Data is committed after each kind and the
 * journal once at the end, so a later kind can resolve codes that an earlier kind stored.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using static Ixlatro.Calculation.Module.BusinessObjects.CostingSP_KatDocReq;
using static Ixlatro.Calculation.Module.BusinessObjects.KatEcoNorm;

namespace Ixlatro.Calculation.Module.Controllers {

    /// 
    /// Для получения более подробной информации о контроллере, пожалуйста, перейдите на страницу
    /// https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.aspx.
    /// 
    public partial class ImportController: ViewController {
        /// <summary>
        /// InitializeComponent runs before XAF activates the controller, so anything it creates
        /// exists by the time OnActivated is called.
        /// </summary>
        public ImportController() {
            InitializeComponent();
        }
        /// <summary>
        /// Only forwards to the base class. The controller keeps no fields, and every handler reads
        /// what it needs from View, ObjectSpace, Application or its event arguments.
        /// </summary>
        protected override void OnActivated() {
            base.OnActivated();
        }
        /// <summary>
        /// Only forwards to the base class; no view controls are customised.
        /// </summary>
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        /// <summary>
        /// Only forwards to the base class. OnActivated subscribes to nothing, so there is nothing
        /// to release here.
        /// </summary>
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }
        /// <summary>
        /// Prepares the popup before it opens. A new object space holds a prImport, one prSpImport
        /// per importable type and a prFileName, all committed before the detail view is built, and
        /// ActionImport_Execute later receives that prImport as the popup's current object. The
        /// cast of View to ListView means the action has to be started from a list view; any other
        /// view type throws InvalidCastException here.
        /// </summary>
        private void ActionImport_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
            // The type of the list the action was started from is used to preselect the matching
            // import kind.
            Type curlisttype = ((ListView)View).ObjectTypeInfo.Type;
            // A separate object space keeps the parameter objects out of the list's ObjectSpace.
            // Committing them below therefore commits no pending edits in the list, and the import
            // data later written to ObjectSpace stays apart from them.
            IObjectSpace fnobjectspace = Application.CreateObjectSpace(typeof(prImport));
            // prc is the root parameter object. Its row collection and file reference are filled
            // below, and it becomes the popup's current object.
            prImport prc = fnobjectspace.CreateObject<prImport>();
            // The candidate list is rebuilt from type attributes every time the popup opens, so a
            // new persistent type with the right attributes appears without any registration. A
            // matching public static Import_ method must still exist for the import to do anything
            // with it.
            foreach (DevExpress.ExpressApp.DC.ITypeInfo ITypeInfo in DevExpress.ExpressApp.XafTypesInfo.Instance.PersistentTypes) {
                // Offered kinds are persistent, non-domain-component types that carry a display
                // name and UAExportKind. Non-short-circuit | and & evaluate every FindAttribute
                // call.
                if ((ITypeInfo.FindAttribute<DevExpress.ExpressApp.DC.XafDisplayNameAttribute>() != null | ITypeInfo.FindAttribute<DevExpress.Xpo.DisplayNameAttribute>() != null) & ITypeInfo.IsPersistent & ITypeInfo.FindAttribute<DevExpress.ExpressApp.DC.DomainComponentAttribute>() == null & ITypeInfo.FindAttribute<UAExportKind>() != null) {
                    // The row's Name is the short type name, for example KatEd, which
                    // ActionImport_Execute turns into the method name by putting "Import_" in
                    // front.
                    prSpImport SpImport = fnobjectspace.CreateObject<prSpImport>();
                    SpImport.Name = ITypeInfo.Name;
                    // The caption is taken from XafDisplayNameAttribute, and the priority from
                    // UAImportPriority.
                    SpImport.HCaption= ITypeInfo.FindAttribute<DevExpress.ExpressApp.DC.XafDisplayNameAttribute>() != null ? ITypeInfo.FindAttribute<DevExpress.ExpressApp.DC.XafDisplayNameAttribute>().DisplayName : ITypeInfo.FindAttribute<DevExpress.Xpo.DisplayNameAttribute>().DisplayName;
                    // UAExportKind is known to be present because the filter above required it, so
                    // this FindAttribute call cannot return null.
                    SpImport.KindObject = ITypeInfo.FindAttribute<UAExportKind>().ExportKind;
                    // UAImportPriority is not part of the filter and is read without a null check.
                    // A type carrying UAExportKind must therefore also carry UAImportPriority;
                    // otherwise this property access throws and the popup does not open.
                    SpImport.ImportPriority = ITypeInfo.FindAttribute<UAImportPriority>().ImportPriority;
                    // Only the kind that matches the current list is ticked at first; the user can
                    // change the selection in the popup.
                    if (String.Equals(curlisttype.Name, SpImport.Name)) SpImport.IsImport = true;
                    // Rows are saved in the popup's own object space and committed below, so the
                    // popup detail view works with stored objects.
                    SpImport.Save();
                    // Adding the row to prSpImportCollection ties it to prc; ActionImport_Execute
                    // later sorts and walks exactly this collection.
                    prc.prSpImportCollection.Add(SpImport);
                }
            }
            // dir2 is the only folder searched for candidate files, and GetFiles with a pattern
            // looks at its top level only, not at subfolders.
            string dir2;   
            // XML files are offered from the user's Personal (Documents) folder.
            dir2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
            // A single prFileName is created whatever the folder contains, so prc.FileName always
            // refers to an object inside the popup's object space.
            prFileName fn = fnobjectspace.CreateObject<prFileName>();
            // Each pass overwrites the same prFileName, so the last file returned by
            // Directory.GetFiles remains. With no xml files, FileName and FullName stay unset.
            foreach (string curfile in Directory.GetFiles(dir2, "*.xml")) {
                // FileName and FullName both receive the full path returned by GetFiles. GetFiles
                // does not promise any order, so which file stays preselected when there are
                // several is not fixed.
                fn.FileName = curfile;
                fn.FullName = curfile;
            }
            // The file object is saved before it is assigned, so that it and prc are both
            // registered in fnobjectspace for the commit below.
            fn.Save();
            prc.FileName = fn;
            // The commit stores the import parameters before the detail view is built on the same
            // object space.
            fnobjectspace.CommitChanges();
            // The model's default detail view id for prImport decides the popup layout, including
            // how the prSpImport rows and the file are shown.
            string cdetailviewid = Application.GetDetailViewId(typeof(prImport));
            // The third argument marks the view as root, which makes it own fnobjectspace; prc has
            // to belong to that same object space, as it does here.
            DetailView dtview = Application.CreateDetailView(fnobjectspace, cdetailviewid, true, prc);
            // The popup opens in edit mode so the user can change the file and tick kinds.
            dtview.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
            // The assigned view is what the popup window displays. When the user accepts,
            // ActionImport_Execute receives prc as PopupWindowViewCurrentObject.
            e.View = dtview;
        }
        /// <summary>
        /// Creates KatEd units from the KatEd catalogue, one for each Code not yet stored, and
        /// copies Name and Abbr. Journal nodes go into fnobjectspace and data objects into
        /// ObjectSpace. Nothing is committed here: ActionImport_Execute commits ObjectSpace right
        /// after this call and fnobjectspace after all kinds. An existing Code gets only its key
        /// line in the journal, with no warning.
        /// </summary>
        public static void Import_KatEd(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            // Every routine writes the same journal head: a "Функция" node with the method name,
            // and a "Параметры" child with the file and parameters.
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            // GetCurrentMethod returns the running method, so the function node reads Import_KatEd
            // here, and each copy of this head further down writes its own method name without a
            // literal to keep in step.
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            // The function node has no Parent, so it sits at the top of the journal tree next to
            // the PathFileImport line written by ActionImport_Execute.
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            // InParamsXML is appended as given. From ActionImport_Execute it is always an empty
            // string, so the text ends right after the label.
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            // Setting Parent nests the parameters line under the function node; the element nodes
            // below hang from the same parent.
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            XmlDocument xDoc = new XmlDocument();
            // Load reads the whole file into memory. A missing file or malformed XML throws out of
            // this method, and ActionImport_Execute does not catch it, so the run stops with the
            // earlier kinds already committed.
            xDoc.Load(_FileName);
            // Only items inside a Catalog whose CatalogId is 'KatEd' are read. A file without a
            // root element makes SelectSingleNode return null and the call throws.
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatEd']/Item");
            // Each item gets an "Element" journal node under the function node. Key and action
            // lines hang beneath it.
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                // intCounter is 1-based and counts every selected Item, including rejected ones.
                // "Номер элемента" therefore matches the item's position within this catalogue,
                // not within the whole file.
                intCounter++;
                // The element node is written before any check, so even a rejected item appears in
                // the journal with its number.
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                // An item needs a non-empty Code. Items without one are counted as errors and get
                // no key line in the journal.
                if (xCatalog.Attributes["Code"] != null) {
                    // IsNullOrEmpty rejects Code="" but accepts whitespace, so Code=" " becomes a
                    // real key.
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["Code"].Value)) {
                        string CurCode = xCatalog.Attributes["Code"].Value;
                        // The key line repeats the code under the element node and is written for
                        // existing codes as well as new ones.
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // The code is the identity key. An existing code is counted as old and is
                        // not changed.
                        var curBaseObject = ObjectSpace.FindObject<KatEd>(CriteriaOperator.Parse($"Code == ?", CurCode));
                        if (curBaseObject == null) {
                            KatEd NewKatEd = ObjectSpace.CreateObject<KatEd>();
                            // Code is read again from the attribute; it holds the same value as
                            // CurCode.
                            NewKatEd.Code = xCatalog.Attributes["Code"].Value;
                            // Name and Abbr default to "" when the attributes are absent.
                            NewKatEd.Name = xCatalog.Attributes["Name"] == null ? "" : xCatalog.Attributes["Name"].Value;
                            // Abbr, like Name, is copied verbatim, including any leading or
                            // trailing spaces.
                            NewKatEd.Abbr = xCatalog.Attributes["Abbr"] == null ? "" : xCatalog.Attributes["Abbr"].Value;
                            // Save registers the new unit with ObjectSpace; it reaches the
                            // database with the caller's CommitChanges after this method returns.
                            NewKatEd.Save();
                            intNew++;
                        } else intOld++;
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Creates KatMCUsl items from the KatMCUsl catalogue, keyed by Code, together with their
        /// unit rows and requisite rows. Unlike Import_KatEd, it journals the outcome of each item:
        /// an "added" line, a warning for a code already stored, or an error when the key is absent
        /// or empty. Unit, requisite and basis references are resolved by code against stored
        /// objects, so KatEd and KatDocReq need a lower ImportPriority for these links to be set.
        /// </summary>
        public static void Import_KatMCUsl(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);
            // The descriptor is built once per call and reused to map every item's EnuTypeMCUsl
            // caption.
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemTypeEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_TypeMCUsl));
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            // Only the KatMCUsl catalogue of the file is read here; the nested ItemSP parts are
            // selected per item further down.
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatMCUsl']/Item");
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xCatalog.Attributes["Code"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["Code"].Value)) {
                        string CurCode = xCatalog.Attributes["Code"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // The existence check searches ObjectSpace, the space the new item is
                        // created in below; the journal object space is never searched.
                        var curBaseObject = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", CurCode));
                        // Existing items are never updated. Only new codes are created, together
                        // with their unit and requisite rows.
                        if (curBaseObject == null) {
                            // lastAction is reused for a second journal line under the same
                            // element step.
                            lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                            // This second line under the element marks a new item. An existing
                            // item gets the "Объект присутствует" warning instead.
                            lastAction.Message = "Добавление объекта: " + CurCode;
                            lastAction.Name = "Ключ";
                            lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                            lastAction.Parent = curRunStep;
                            listAppUniJnrl.BiList.Add(lastAction);
                            // The item is created in ObjectSpace, the data space, while every
                            // journal line goes to fnobjectspace.
                            KatMCUsl curKatMCUsl = ObjectSpace.CreateObject<KatMCUsl>();
                            // IsImport marks objects created by this routine.
                            curKatMCUsl.IsImport = true;
                            curKatMCUsl.Code = xCatalog.Attributes["Code"].Value;
                            // Name defaults to "" when it is missing, so an item may be stored
                            // with a Code but no name.
                            curKatMCUsl.Name = xCatalog.Attributes["Name"] == null ? "" : xCatalog.Attributes["Name"].Value;
                            // The enum is set only when the attribute exists; otherwise
                            // EnuTypeMCUsl keeps whatever value a new KatMCUsl starts with.
                            if (xCatalog.Attributes["EnuTypeMCUsl"] != null) {
                                // The file carries the enum's display caption and not the member
                                // name, so ParseCaption has to match the caption text.
                                curKatMCUsl.EnuTypeMCUsl = (KatGlobalEnum.Enu_TypeMCUsl)ItemTypeEnumDescriptor.ParseCaption(xCatalog.Attributes["EnuTypeMCUsl"].Value);
                            }
                            //Ед
                            if (xCatalog.Attributes["KatEd_Code"] != null) {
                                // References are linked only when the target code already exists.
                                // An unknown code leaves the field empty without a journal entry.
                                var prClKatEd = ObjectSpace.FindObject<KatEd>(CriteriaOperator.Parse($"Code == ?", xCatalog.Attributes["KatEd_Code"].Value));
                                if (prClKatEd != null) {
                                    curKatMCUsl.KatEd = prClKatEd;
                                }
                            }
                            //KatMCUsl_Basis
                            if (xCatalog.Attributes["KatMCUsl_Code_Basis"] != null) {
                                // The basis item is looked up before the current item's rows are
                                // added. A basis that appears later in the same file is not found
                                // on this pass.
                                var prClKatMCUsl = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xCatalog.Attributes["KatMCUsl_Code_Basis"].Value));
                                if (prClKatMCUsl != null) {
                                    curKatMCUsl.KatMCUslBasis = prClKatMCUsl;
                                }
                            }
                            if (xCatalog.Attributes["IsMain"] != null) {
                                // Only the exact lowercase "true" sets the flag. "True", "1" or
                                // any other value gives false, and a missing attribute leaves the
                                // default.
                                curKatMCUsl.IsMain = string.Equals(xCatalog.Attributes["IsMain"].Value, "true") ? true : false;
                            }
                            if (xCatalog.Attributes["IsDSE"] != null) {
                                // IsDSE follows the same rule as IsMain: exactly "true" sets it,
                                // and any other value that is present clears it.
                                curKatMCUsl.IsDSE = string.Equals(xCatalog.Attributes["IsDSE"].Value, "true") ? true : false;
                            }
                            if (xCatalog.Attributes["boHavePrice"] != null) {
                                // boHavePrice follows the same rule: "true" sets it, and any other
                                // value that is present clears it.
                                curKatMCUsl.boHavePrice = string.Equals(xCatalog.Attributes["boHavePrice"].Value, "true") ? true : false;
                            }
                            // OKPD, EKPS and FNN default to "" when absent, so the stored value is
                            // never null for these fields.
                            curKatMCUsl.OKPD = xCatalog.Attributes["OKPD"] == null ? "" : xCatalog.Attributes["OKPD"].Value;
                            curKatMCUsl.EKPS = xCatalog.Attributes["EKPS"] == null ? "" : xCatalog.Attributes["EKPS"].Value;
                            curKatMCUsl.FNN = xCatalog.Attributes["FNN"] == null ? "" : xCatalog.Attributes["FNN"].Value;
                            // The item is saved before its table rows are built. The rows link to
                            // curKatMCUsl directly rather than through a lookup, so they do not
                            // depend on a commit.
                            curKatMCUsl.Save();
                            //TP2
                            foreach (XmlNode xClassifSP in xCatalog.SelectNodes("ItemSP[@SPId = 'KatMCUslSP_KatEd']/Item ")) {
                                // A unit row is created for every nested Item, even when its
                                // KatEd_Code is missing or unknown. Such a row keeps an empty
                                // KatEd but still stores its coefficient.
                                var NewItem = ObjectSpace.CreateObject<KatMCUslSP_KatEd>();
                                NewItem.KatMCUsl = curKatMCUsl;
                                if (xClassifSP.Attributes["KatEd_Code"] != null) {
                                    KatEd prCl = ObjectSpace.FindObject<KatEd>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatEd_Code"].Value));
                                    if (prCl != null) {
                                        NewItem.KatEd = prCl;
                                    }
                                }
                                // Decimal.Parse uses the invariant culture. Commas are turned
                                // into dots, so a file value such as "12,5" is read as "12.5",
                                // which equals 12.5 in any thread culture. A missing attribute
                                // gives 0.
                                NewItem.doKoeff = xClassifSP.Attributes["doKoeff"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKoeff"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                NewItem.Save();
                            }
                            //TP3
                            foreach (XmlNode xClassifSP in xCatalog.SelectNodes("ItemSP[@SPId = 'KatMCUslSP_KatDocReq']/Item ")) {
                                // Requisite rows follow the same pattern as unit rows: one row per
                                // nested Item, with the KatDocReq reference set only when the code
                                // resolves.
                                var NewItem = ObjectSpace.CreateObject<KatMCUslSP_KatDocReq>();
                                NewItem.KatMCUsl = curKatMCUsl;
                                if (xClassifSP.Attributes["KatDocReq_Code"] != null) {
                                    KatDocReq prCl = ObjectSpace.FindObject<KatDocReq>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatDocReq_Code"].Value));
                                    if (prCl != null) {
                                        NewItem.KatDocReq = prCl;
                                    }
                                }
                                // doValue defaults to 0 when missing and follows the same
                                // comma-to-dot rule, so "0,75" is stored as 0.75.
                                NewItem.doValue = xClassifSP.Attributes["doValue"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doValue"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                NewItem.Save();
                            }
                        } else {
                            // For a code already stored, nothing in the object or its rows is
                            // compared or changed; only this warning line records that the item
                            // was met.
                            lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                            lastAction.Message = "Объект присутствует: " + CurCode;
                            lastAction.Name = "Ключ";
                            lastAction.JournalMsgType = Enu_JournalMsgType.Worning;
                            lastAction.Parent = curRunStep;
                            listAppUniJnrl.BiList.Add(lastAction);
                        }
                    } else {
                        // A Code that is present but empty lands here. An absent Code attribute
                        // goes to the else branch below and gets the same error line, so the
                        // journal does not tell the two apart.
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "В XML нет ключа";
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Error;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                    }
                } else {
                    var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                    lastAction.Message = "В XML нет ключа";
                    lastAction.Name = "Ключ";
                    lastAction.JournalMsgType = Enu_JournalMsgType.Error;
                    lastAction.Parent = curRunStep;
                    listAppUniJnrl.BiList.Add(lastAction);
                }
            }
        }
        /// <summary>
        /// Creates KatOrg organisations from the KatOrg catalogue, keyed by Name rather than Code.
        /// Code, INN, KPP and OGRN are copied as text, with "" for any that is missing. An existing
        /// name leaves the stored organisation unchanged, and its only journal entry is the key
        /// line. Order and Decision later resolve organisations through their Code.
        /// </summary>
        public static void Import_KatOrg(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatOrg']/Item");
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                // Organisations are keyed by Name, not by Code. Two items with the same name but
                // different codes create only one object.
                if (xCatalog.Attributes["Name"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["Name"].Value)) {
                        // CurCode holds the organisation's Name here, so the journal key line
                        // shows the name.
                        string CurCode = xCatalog.Attributes["Name"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // The name is compared as given, without trimming or normalising in this
                        // code, so names that differ in surrounding spaces are treated as
                        // different organisations.
                        var curBaseObject = ObjectSpace.FindObject<KatOrg>(CriteriaOperator.Parse($"Name == ?", CurCode));
                        if (curBaseObject == null) {
                            KatOrg NewKatOrg = ObjectSpace.CreateObject<KatOrg>();
                            // Code may be stored as "" here. Order and Decision look organisations
                            // up by Code, so an organisation without one cannot be linked from
                            // them.
                            NewKatOrg.Code = xCatalog.Attributes["Code"] == null ? "" : xCatalog.Attributes["Code"].Value;
                            // The null test repeats the guard above; Name is always present and
                            // non-empty at this point.
                            NewKatOrg.Name = xCatalog.Attributes["Name"] == null ? "" : xCatalog.Attributes["Name"].Value;
                            // INN, KPP and OGRN are stored as strings, so leading zeros and any
                            // formatting in the file are kept.
                            NewKatOrg.INN = xCatalog.Attributes["INN"] == null ? "" : xCatalog.Attributes["INN"].Value;
                            NewKatOrg.KPP = xCatalog.Attributes["KPP"] == null ? "" : xCatalog.Attributes["KPP"].Value;
                            NewKatOrg.OGRN = xCatalog.Attributes["OGRN"] == null ? "" : xCatalog.Attributes["OGRN"].Value;
                            NewKatOrg.Save();
                            intNew++;
                        } else intOld++;
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Loads calculation articles from the KatArtCalc catalogue in two passes over the same
        /// node list. The first pass creates an article for each new Code, with Name and three
        /// formulas, or overwrites only the formulas of an article already stored. The second pass
        /// sets each article's Parent from KatArtCalc_Code. It finds both ends through FindObject
        /// in ObjectSpace instead of reusing the objects from the first pass. Unlike the other
        /// catalogue routines, this one changes existing objects.
        /// </summary>
        public static void Import_KatArtCalc(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatArtCalc']/Item");
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xCatalog.Attributes["Code"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["Code"].Value)) {
                        string CurCode = xCatalog.Attributes["Code"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        var curBaseObject = ObjectSpace.FindObject<KatArtCalc>(CriteriaOperator.Parse($"Code == ?", CurCode));
                        if (curBaseObject == null) {
                            KatArtCalc NewKatArtCalc = ObjectSpace.CreateObject<KatArtCalc>();
                            // The null check repeats the guard above; Code is always present at
                            // this point.
                            NewKatArtCalc.Code = xCatalog.Attributes["Code"] == null ? "" : xCatalog.Attributes["Code"].Value;
                            // Name is set only on creation; the update branch below leaves a
                            // stored name as it is.
                            NewKatArtCalc.Name = xCatalog.Attributes["Name"] == null ? "" : xCatalog.Attributes["Name"].Value;
                            // The formulas are stored as plain text and are not checked or
                            // evaluated during import.
                            NewKatArtCalc.FormulaPlan = xCatalog.Attributes["FormulaPlan"] == null ? "" : xCatalog.Attributes["FormulaPlan"].Value;
                            NewKatArtCalc.FormulaFact = xCatalog.Attributes["FormulaFact"] == null ? "" : xCatalog.Attributes["FormulaFact"].Value;
                            NewKatArtCalc.FormulaPercent = xCatalog.Attributes["FormulaPercent"] == null ? "" : xCatalog.Attributes["FormulaPercent"].Value;
                            NewKatArtCalc.Save();
                            intNew++;
                        } else {intOld++;
                            // For an existing article each formula is overwritten, and an absent
                            // attribute clears it to "". A file item carrying only Code and Name
                            // therefore empties all three formulas of a stored article.
                            curBaseObject.FormulaPlan = xCatalog.Attributes["FormulaPlan"] == null ? "" : xCatalog.Attributes["FormulaPlan"].Value;
                            curBaseObject.FormulaFact = xCatalog.Attributes["FormulaFact"] == null ? "" : xCatalog.Attributes["FormulaFact"].Value;
                            curBaseObject.FormulaPercent = xCatalog.Attributes["FormulaPercent"] == null ? "" : xCatalog.Attributes["FormulaPercent"].Value;
                            curBaseObject.Save();
                        }
                    } else intError++;
                } else intError++;
            }
            //загрузка ссылок
            foreach (XmlNode xCatalog in xCatalogList) {
                // Both Code and KatArtCalc_Code must be non-empty. If either article cannot be
                // found, Parent is left as it was.
                if (xCatalog.Attributes["Code"] != null && !string.IsNullOrEmpty(xCatalog.Attributes["Code"].Value) && xCatalog.Attributes["KatArtCalc_Code"] != null && !string.IsNullOrEmpty(xCatalog.Attributes["KatArtCalc_Code"].Value)) {
                    // curProizv is the article named by Code and curParent the one named by
                    // KatArtCalc_Code; both are looked up again rather than taken from the first
                    // pass.
                    var curProizv = ObjectSpace.FindObject<KatArtCalc>(CriteriaOperator.Parse($"Code == ?", xCatalog.Attributes["Code"].Value));
                    var curParent = ObjectSpace.FindObject<KatArtCalc>(CriteriaOperator.Parse($"Code == ?", xCatalog.Attributes["KatArtCalc_Code"].Value));
                    if (curProizv != null && curParent != null) {
                        // Save marks the object for the commit made by the caller; nothing is
                        // written to the database here.
                        curProizv.Parent = curParent;
                        curProizv.Save();
                    }
                }
            }
        }
        /// <summary>
        /// Reads MinYear and MaxYear from each KatPeriod item and passes the resulting span to
        /// KatPeriod.CteateKatPeriod, on the XPO session behind ObjectSpace; which periods come out
        /// of a span is decided there. It writes one "Период" node per valid item instead of
        /// element and key nodes. An item with a missing or empty year leaves no journal trace.
        /// </summary>
        public static void Import_KatPeriod(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intError = 0;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatPeriod']/Item");
            // Periods carry no key of their own. Each item with both years becomes a call to
            // CteateKatPeriod over the whole span.
            foreach (XmlNode xCatalog in xCatalogList) {
                // An item missing either attribute is skipped without a journal line.
                if (xCatalog.Attributes["MinYear"] != null && xCatalog.Attributes["MaxYear"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["MinYear"].Value) && !string.IsNullOrEmpty(xCatalog.Attributes["MaxYear"].Value)) {
                        // The year is turned into 1 January and 31 December strings that
                        // DateTime.Parse reads with the current culture, which has to accept
                        // day-first order. For example, MinYear 2019 and MaxYear 2020 give
                        // 01/01/2019 and 31/12/2020.
                        var dateMin = DateTime.Parse("01/01/" + xCatalog.Attributes["MinYear"].Value);
                        // A year that DateTime.Parse cannot read, such as "20x9", throws
                        // FormatException, which ends this import and the rest of the run.
                        var dateMax = DateTime.Parse("31/12/" + xCatalog.Attributes["MaxYear"].Value);
                        var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                        // {0:d} uses the current culture's short date pattern, so the same span
                        // can appear as 01.01.2019 or 1/1/2019 depending on the server culture.
                        curRunStep.Message = string.Format("с {0:d} по {1:d}", dateMin, dateMax);
                        curRunStep.Name = "Период";
                        curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                        curRunStep.Parent = prMethod;
                        listAppUniJnrl.BiList.Add(curRunStep);
                        // CteateKatPeriod works on the XPO Session, so the cast requires
                        // ObjectSpace to be an XPObjectSpace.
                        Session curSession = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)ObjectSpace).Session;
                        // The session is the one behind ObjectSpace, not a new one, so
                        // CteateKatPeriod works in the same data space that the other routines
                        // write to.
                        KatPeriod.CteateKatPeriod(dateMin, dateMax, curSession);
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Creates KatCipherCost entries from the KatCipherCost catalogue. Each new Code becomes an
        /// entry holding only that Code, and no other attribute of the item is read. Costing
        /// headers and OrderSP positions later find these entries by Code through
        /// KatCipherCost_Code.
        /// </summary>
        public static void Import_KatCipherCost(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatCipherCost']/Item");
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xCatalog.Attributes["Code"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["Code"].Value)) {
                        string CurCode = xCatalog.Attributes["Code"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // Only the code is stored for a new cost cipher; an existing code is
                        // skipped.
                        var curBaseObject = ObjectSpace.FindObject<KatCipherCost>(CriteriaOperator.Parse($"Code == ?", CurCode));
                        if (curBaseObject == null) {
                            KatCipherCost NewKatCipherCost = ObjectSpace.CreateObject<KatCipherCost>();
                            // The code is the whole content of a new entry, so a stored cipher
                            // never carries a name from the file.
                            NewKatCipherCost.Code = xCatalog.Attributes["Code"].Value;
                            NewKatCipherCost.Save();
                            intNew++;
                        } else intOld++;
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Creates contracts from the KatDogovor catalogue, keyed by NoDoc, with an optional dDoc.
        /// Import_Costing and Import_Order find these contracts by the same NoDoc through
        /// KatDogovor_NoDoc, so a contract has to be stored before those kinds run for the link to
        /// be set.
        /// </summary>
        public static void Import_KatDogovor(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatDogovor']/Item");
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xCatalog.Attributes["NoDoc"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["NoDoc"].Value)) {
                        string CurCode = xCatalog.Attributes["NoDoc"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // Contracts are keyed by NoDoc, and dDoc is parsed with the current
                        // culture.
                        var curBaseObject = ObjectSpace.FindObject<KatDogovor>(CriteriaOperator.Parse($"NoDoc == ?", CurCode));
                        if (curBaseObject == null) {
                            KatDogovor NewKatDogovor = ObjectSpace.CreateObject<KatDogovor>();
                            NewKatDogovor.NoDoc = xCatalog.Attributes["NoDoc"].Value;
                            if (xCatalog.Attributes["dDoc"] != null) {
                                // DateTime.Parse uses the current culture here, while the decimals
                                // elsewhere use the invariant culture. "03/04/2020" is therefore
                                // read as 3 April or 4 March depending on the server culture, and
                                // an unreadable date throws and stops the run.
                                NewKatDogovor.dDoc = DateTime.Parse(xCatalog.Attributes["dDoc"].Value);
                            }
                            NewKatDogovor.Save();
                            intNew++;
                        } else intOld++;
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Creates economic norms from the KatEcoNorm catalogue, keyed by Code, each with dated
        /// value rows read from its nested KatEcoNormSP part. Import_Costing's update mode asks
        /// KatEcoNorm.GetNorma for rates by code and document date, so the norms and rows stored
        /// here are what that lookup has to work with.
        /// </summary>
        public static void Import_KatEcoNorm(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            DevExpress.ExpressApp.Utils.EnumDescriptor EnuNormEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_MethodCalc));
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatEcoNorm']/Item");
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xCatalog.Attributes["Code"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["Code"].Value)) {
                        string CurCode = xCatalog.Attributes["Code"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // Norm value rows are created only together with a new norm. An existing
                        // code gets no new dated values.
                        var curBaseObject = ObjectSpace.FindObject<KatEcoNorm>(CriteriaOperator.Parse($"Code == ?", CurCode));
                        if (curBaseObject == null) {
                            KatEcoNorm curKatEcoNorm = ObjectSpace.CreateObject<KatEcoNorm>();
                            curKatEcoNorm.Code = xCatalog.Attributes["Code"].Value;
                            curKatEcoNorm.Name = xCatalog.Attributes["Name"] == null ? "" : xCatalog.Attributes["Name"].Value;
                            // The norm is saved before its rows; each row links to curKatEcoNorm
                            // directly.
                            curKatEcoNorm.Save();
                            intNew++;
                            //TP1
                            foreach (XmlNode xClassifSP in xCatalog.SelectNodes("ItemSP[@SPId = 'KatEcoNormSP']/Item ")) {
                                var NewItem = ObjectSpace.CreateObject<KatEcoNormSP>();
                                NewItem.KatEcoNorm = curKatEcoNorm;
                                // dStart stays at its default when absent. GetNorma in
                                // Import_Costing selects values by date, so rows without dStart
                                // are still stored but carry that default date.
                                if (xClassifSP.Attributes["dStart"] != null) {
                                    NewItem.dStart = DateTime.Parse(xClassifSP.Attributes["dStart"].Value);
                                }
                                // doValue defaults to 0 when missing; "12,5" is stored as 12.5.
                                NewItem.doValue = xClassifSP.Attributes["doValue"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doValue"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                NewItem.Save();
                            }
                        } else intOld++;
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Creates requisite definitions from the KatDocReq catalogue, keyed by Code, with an
        /// optional Name. An existing code is left unchanged and only its key line is journaled.
        /// </summary>
        public static void Import_KatDocReq(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xCatalogList = xDoc.SelectSingleNode("root").SelectNodes("Catalogs/Catalog[@CatalogId = 'KatDocReq']/Item");
            int intCounter = 0; foreach (XmlNode xCatalog in xCatalogList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xCatalog.Attributes["Code"] != null) {
                    if (!string.IsNullOrEmpty(xCatalog.Attributes["Code"].Value)) {
                        string CurCode = xCatalog.Attributes["Code"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // Requisites are keyed by Code. These codes are what CostingSP_KatDocReq
                        // rows and the ТВр... lookups in Import_Costing refer to.
                        var curBaseObject = ObjectSpace.FindObject<KatDocReq>(CriteriaOperator.Parse($"Code == ?", CurCode));
                        if (curBaseObject == null) {
                            KatDocReq NewKatDocReq = ObjectSpace.CreateObject<KatDocReq>();
                            NewKatDocReq.Code = xCatalog.Attributes["Code"].Value;
                            // Name defaults to "" when missing; Code alone identifies the
                            // requisite for later lookups.
                            NewKatDocReq.Name = xCatalog.Attributes["Name"] == null ? "" : xCatalog.Attributes["Name"].Value;
                            NewKatDocReq.Save();
                            intNew++;
                        } else intOld++;
                    } else intError++;
                } else intError++;
            }
        }
        public static void Import_Costing(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры импорта: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);
            // All flags start false, so without parameters the routine runs in creation mode.
            bool boUpdateCalc = false, boLoadTP2 = false, boLoadTP3 = false, boLoadTP4 = false, boLoadTP5 = false, boLoadTP6 = false;
            // intOid stays 0 unless a CostingOid item is present; zero or a negative value
            // disables update mode below.
            int intOid = 0;
            // InParamsXML is expected as <root><Item Name="..." Value="..."/>...</root>. Items
            // with a missing or empty Name or Value are skipped. An empty string means default
            // creation mode with every table loaded.
            if(!string.IsNullOrEmpty(InParamsXML)) {
                XmlDocument xDocX = new XmlDocument();
                // LoadXml throws on malformed parameter text. A root element with another name
                // makes SelectSingleNode return null, so the next line throws. Either way the
                // import stops.
                xDocX.LoadXml(InParamsXML);
                foreach(XmlNode xClassifSP in xDocX.SelectSingleNode("root").SelectNodes("Item")) {
                    if (xClassifSP.Attributes["Name"] != null && xClassifSP.Attributes["Value"] != null && !string.IsNullOrEmpty(xClassifSP.Attributes["Name"].Value) && !string.IsNullOrEmpty(xClassifSP.Attributes["Value"].Value)) {
                        // Names and values are compared exactly and case-sensitively.
                        // Value="impupdatesingleton" does not switch modes, and TP2 needs exactly
                        // Value="1"; "true" or "yes" leave the flag false.
                        if (String.Equals(xClassifSP.Attributes["Name"].Value, "Type") && String.Equals(xClassifSP.Attributes["Value"].Value, "ImpUpdateSingleton")) boUpdateCalc = true;//Обновляем расчет
                        // TP2 to TP6 only matter in update mode. In creation mode every table part
                        // is loaded regardless of these flags.
                        if (String.Equals(xClassifSP.Attributes["Name"].Value, "TP2") && String.Equals(xClassifSP.Attributes["Value"].Value, "1")) boLoadTP2 = true;//CostingSP_Trans
                        if (String.Equals(xClassifSP.Attributes["Name"].Value, "TP3") && String.Equals(xClassifSP.Attributes["Value"].Value, "1")) boLoadTP3 = true;//CostingSP_Products
                        if (String.Equals(xClassifSP.Attributes["Name"].Value, "TP4") && String.Equals(xClassifSP.Attributes["Value"].Value, "1")) boLoadTP4 = true;//CostingSP_Goods
                        if (String.Equals(xClassifSP.Attributes["Name"].Value, "TP5") && String.Equals(xClassifSP.Attributes["Value"].Value, "1")) boLoadTP5 = true;//CostingSP_WorkCost,CostingSP_KatDocReq
                        if (String.Equals(xClassifSP.Attributes["Name"].Value, "TP6") && String.Equals(xClassifSP.Attributes["Value"].Value, "1")) boLoadTP6 = true;//CostingSP_Expense
                        // int.Parse throws on a non-numeric CostingOid, which aborts the whole
                        // import call.
                        if (String.Equals(xClassifSP.Attributes["Name"].Value, "CostingOid")) intOid = int.Parse(xClassifSP.Attributes["Value"].Value);
                    }
                }
            }
            // Update mode needs a positive CostingOid. Without one, a "Type = ImpUpdateSingleton"
            // item is ignored and the call falls back to ordinary creation by NoDoc.
            if (intOid <= 0) boUpdateCalc = false;

            // These descriptors are built once per call and reused to map the status, method and
            // type captions of every costing.
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemStatusEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_Status));
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemMethodCalcEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_MethodCalc));
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemTypeCostiEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_TypeCosting));
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            // Costing items live under Documents, not Catalogs, in the same file format as the
            // catalogue kinds.
            XmlNodeList xDocumentList = xDoc.SelectSingleNode("root").SelectNodes("Documents/Document[@DocumentId = 'Costing']/Item");
            // Counter numbers every Costing item, matching the element lines of the other
            // routines.
            int Counter = 0; 
            foreach (XmlNode xСostin in xDocumentList) {
                Counter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + Counter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                // The non-short-circuit | keeps this branch open in update mode even when the item
                // has no NoDoc, because the target is then found by Oid instead.
                if (xСostin.Attributes["NoDoc"] != null | boUpdateCalc) {
                    // ?. is needed because in update mode the NoDoc attribute may be absent.
                    // CurCode is then null and is used only for the journal text.
                    if (!string.IsNullOrEmpty(xСostin.Attributes["NoDoc"]?.Value) | boUpdateCalc) {
                        string CurCode = xСostin.Attributes["NoDoc"]?.Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // In update mode the costing is selected by the Oid from the parameters
                        // and the item's NoDoc is ignored. Otherwise NoDoc is the key.
                        var curBaseObject = boUpdateCalc ? ObjectSpace.FindObject<Costing>(CriteriaOperator.Parse($"Oid == ?", intOid)): ObjectSpace.FindObject<Costing>(CriteriaOperator.Parse($"NoDoc == ?", CurCode));
                        // In update mode an existing costing is the intended target, so the branch
                        // is taken even when the object is found. In creation mode an existing
                        // NoDoc leads to the "object present" warning instead.
                        if (curBaseObject == null | boUpdateCalc) {
                            lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                            // In update mode the message takes NoDoc from the stored costing, so
                            // the journal names the costing being changed, not the file item.
                            lastAction.Message = boUpdateCalc ? "Обновление объекта: " + curBaseObject.NoDoc : "Добавление объекта: " + CurCode;
                            lastAction.Name = "Ключ";
                            lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                            lastAction.Parent = curRunStep;
                            listAppUniJnrl.BiList.Add(lastAction);
                            // curCosting starts as the costing that was found, and in creation
                            // mode it is replaced by a new one. Every step after the header
                            // therefore writes to curCosting in either mode.
                            Costing curCosting = curBaseObject;
                            // Header fields are filled only for new costings. An update run keeps
                            // the existing header and only adds table rows.
                            if (!boUpdateCalc) {
                                // A new costing is created only in creation mode, and IsImport
                                // marks it as coming from a file.
                                curCosting = ObjectSpace.CreateObject<Costing>();
                                curCosting.IsImport = true;
                                curCosting.NoDoc = xСostin.Attributes["NoDoc"].Value;
                                if (xСostin.Attributes["dDoc"] != null) {
                                    // dDoc is parsed with the current culture. The stored dDoc is
                                    // what GetNorma uses for the norm dates in a later update run.
                                    curCosting.dDoc = DateTime.Parse(xСostin.Attributes["dDoc"].Value);
                                }
                                //шифр статьи затрат
                                if (xСostin.Attributes["KatCipherCost_Code"] != null) {
                                    // Each header reference is resolved by an exact key lookup
                                    // against stored objects. It is left empty, without a journal
                                    // line, when nothing matches.
                                    var curParent = ObjectSpace.FindObject<KatCipherCost>(CriteriaOperator.Parse($"Code == ?", xСostin.Attributes["KatCipherCost_Code"].Value));
                                    if (curParent != null) {
                                        curCosting.KatCipherCost = curParent;
                                    }
                                }
                                //договор
                                if (xСostin.Attributes["KatDogovor_NoDoc"] != null) {
                                    var curParent = ObjectSpace.FindObject<KatDogovor>(CriteriaOperator.Parse($"NoDoc == ?", xСostin.Attributes["KatDogovor_NoDoc"].Value));
                                    if (curParent != null) {
                                        curCosting.KatDogovor = curParent;
                                    }
                                }
                                //период
                                if (xСostin.Attributes["KatPeriod_DStart"] != null && xСostin.Attributes["KatPeriod_DEnd"] != null && !string.IsNullOrEmpty(xСostin.Attributes["KatPeriod_DStart"].Value) && !string.IsNullOrEmpty(xСostin.Attributes["KatPeriod_DEnd"].Value)) {
                                    // Period bounds are parsed with the current culture, and the
                                    // period is matched only when both DStart and DEnd are exactly
                                    // equal to stored values. A period that is not found leaves
                                    // KatPeriod empty.
                                    var dateMin = DateTime.Parse(xСostin.Attributes["KatPeriod_DStart"].Value);
                                    var dateMax = DateTime.Parse(xСostin.Attributes["KatPeriod_DEnd"].Value);
                                    var curPeriod = ObjectSpace.FindObject<KatPeriod>(CriteriaOperator.Parse($"DStart == ? and DEnd == ?", dateMin, dateMax));
                                    if (curPeriod != null) {
                                        curCosting.KatPeriod = curPeriod;
                                    }
                                }
                                //TP2
                                if (xСostin.Attributes["KatMCUsl_Code"] != null) {
                                    // The costing's item is set only when KatMCUsl_Code resolves,
                                    // and the unit lookup below depends on it.
                                    var curKatMCUsl = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xСostin.Attributes["KatMCUsl_Code"].Value));
                                    if (curKatMCUsl != null) {
                                        curCosting.KatMCUsl = curKatMCUsl;
                                    }
                                }
                                //TP2 вычисляем ед
                                if (xСostin.Attributes["KatEd_Code"] != null && curCosting.KatMCUsl != null) {
                                    // The unit row is the KatMCUslSP_KatEd that pairs this item
                                    // with this unit, as stored by Import_KatMCUsl. For example,
                                    // item A1 with KatEd_Code kg needs a stored A1/kg row;
                                    // otherwise KatMCUslSP_KatEd stays empty and decDop is later
                                    // 0.
                                    var curKatMCUsl = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xСostin.Attributes["KatMCUsl_Code"].Value));
                                    var prKatEd = ObjectSpace.FindObject<KatEd>(CriteriaOperator.Parse($"Code == ?", xСostin.Attributes["KatEd_Code"].Value));
                                    if (prKatEd != null && curKatMCUsl != null) {
                                        var curKatMCUslSP_KatEd = ObjectSpace.FindObject<KatMCUslSP_KatEd>(CriteriaOperator.Parse($"KatMCUsl == ? and KatEd == ?", curKatMCUsl, prKatEd));
                                        if (curKatMCUslSP_KatEd != null) {
                                            curCosting.KatMCUslSP_KatEd = curKatMCUslSP_KatEd;
                                        }
                                    }
                                }
                                //статус
                                if (xСostin.Attributes["EnuStatus"] != null) {
                                    // ParseCaption maps the status caption from the file to an
                                    // Enu_Status member.
                                    curCosting.EnuStatus = (KatGlobalEnum.Enu_Status)ItemStatusEnumDescriptor.ParseCaption(xСostin.Attributes["EnuStatus"].Value);
                                }
                                //метод расчёта
                                if (xСostin.Attributes["EnuMethodCalc"] != null) {
                                    curCosting.EnuMethodCalc = (KatGlobalEnum.Enu_MethodCalc)ItemMethodCalcEnumDescriptor.ParseCaption(xСostin.Attributes["EnuMethodCalc"].Value);
                                }
                                //калькуляция-основание
                                if (xСostin.Attributes["Costing_NoDoc_Basis"] != null) {
                                    // The basis costing is found by NoDoc among stored costings; a
                                    // basis given earlier in this same file is not yet committed
                                    // when this lookup runs.
                                    var curCosBasis = ObjectSpace.FindObject<Costing>(CriteriaOperator.Parse($"NoDoc == ?", xСostin.Attributes["Costing_NoDoc_Basis"].Value));
                                    if (curCosBasis != null) {
                                        curCosting.CostingBasis = curCosBasis;
                                    }
                                }
                                //Тип калькуляция 
                                if (xСostin.Attributes["EnuTypeCosting"] != null) {
                                    curCosting.EnuTypeCosting = (KatGlobalEnum.Enu_TypeCosting)ItemTypeCostiEnumDescriptor.ParseCaption(xСostin.Attributes["EnuTypeCosting"].Value);
                                }
                                // The header is saved before the table parts, which link to
                                // curCosting directly.
                                curCosting.Save();
                            }
                            // decDop is the conversion coefficient of the costing's additional
                            // unit, or 0 when no unit row is set. In update mode every imported
                            // quantity is multiplied by it. For example, doKol 2.5 with
                            // coefficient 4 gives 10, and with no unit row gives 0.
                            decimal decDop = curCosting.KatMCUslSP_KatEd != null ? curCosting.KatMCUslSP_KatEd.doKoeff : 0;
                            // The coefficient is journaled in both modes. {0:N} formats it with
                            // the current culture's group separator and default decimals, so 4 may
                            // show as 4.00 or 4,00.
                            lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                            lastAction.Message = string.Format("Калькуляция [D3].[Доп.ед.изм].Коэфф = {0:N}", decDop);
                            lastAction.Name = "";
                            lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                            lastAction.Parent = curRunStep;
                            listAppUniJnrl.BiList.Add(lastAction);
                            //TP1
                            if (!boUpdateCalc) {
                                // TP1 rows (CostingSP) are created only in creation mode; an
                                // update run never adds them.
                                foreach (XmlNode xClassifSP in xСostin.SelectNodes("ItemSP[@SPId = 'CostingSP']/Item ")){
                                    var NewItem = ObjectSpace.CreateObject<CostingSP>();
                                    NewItem.Costing = curCosting;
                                    NewItem.SpCode = xClassifSP.Attributes["SpCode"] == null ? "" : xClassifSP.Attributes["SpCode"].Value;
                                    NewItem.SpName = xClassifSP.Attributes["SpName"] == null ? "" : xClassifSP.Attributes["SpName"].Value;
                                    // The percentage and both sums default to 0 when absent and
                                    // follow the comma-to-dot rule, so "15,5" is stored as 15.5.
                                    NewItem.doPercent_Fact = xClassifSP.Attributes["doPercent_Fact"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doPercent_Fact"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    NewItem.doAppSum_Plan = xClassifSP.Attributes["doAppSum_Plan"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doAppSum_Plan"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    NewItem.doAppSum_Fact = xClassifSP.Attributes["doAppSum_Fact"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doAppSum_Fact"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    NewItem.Save();
                                }
                            }
                            //TP2
                            if (!boUpdateCalc || (boUpdateCalc & boLoadTP2)) {
                                // Transaction rows are always read in creation mode, and in update
                                // mode only when TP2=1 was passed.
                                foreach (XmlNode xClassifSP in xСostin.SelectNodes("ItemSP[@SPId = 'CostingSP_Trans']/Item ")) {
                                    var NewItem = ObjectSpace.CreateObject<CostingSP_Trans>();
                                    NewItem.Costing = curCosting;
                                    // KatArtCalc_Code, Tidk and KatOrg_Name are stored as plain
                                    // text, not as references, so no KatArtCalc or KatOrg needs to
                                    // exist for these rows.
                                    NewItem.KatArtCalc_Code = xClassifSP.Attributes["KatArtCalc_Code"] == null ? "" : xClassifSP.Attributes["KatArtCalc_Code"].Value;
                                    NewItem.Tidk = xClassifSP.Attributes["Tidk"] == null ? "" : xClassifSP.Attributes["Tidk"].Value;
                                    if (xClassifSP.Attributes["KatMCUsl_Code"] != null) {
                                        // In update mode the item is resolved through
                                        // KatMCUsl.GetKatMCUsl on the XPO session. In creation
                                        // mode only an existing code is linked, and an unknown
                                        // code leaves KatMCUsl empty.
                                        if (boUpdateCalc) {
                                            Session curSession = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)ObjectSpace).Session;
                                            // GetKatMCUsl receives the code, the session and
                                            // further fixed arguments; what it returns for an
                                            // unknown code is decided there, not here.
                                            NewItem.KatMCUsl = KatMCUsl.GetKatMCUsl(xClassifSP.Attributes["KatMCUsl_Code"].Value, curSession,2,true,false);
                                        }else {
                                            // Creation mode links only an item that is already
                                            // stored, so an unknown code leaves KatMCUsl empty.
                                            var prBaseObject = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatMCUsl_Code"].Value));
                                            if (prBaseObject != null) {
                                                NewItem.KatMCUsl = prBaseObject;
                                            }
                                        }
                                    }
                                    NewItem.KatOrg_Name = xClassifSP.Attributes["KatOrg_Name"] == null ? "" : xClassifSP.Attributes["KatOrg_Name"].Value;
                                    NewItem.Document01 = xClassifSP.Attributes["Document01"] == null ? "" : xClassifSP.Attributes["Document01"].Value;
                                    NewItem.Document02 = xClassifSP.Attributes["Document02"] == null ? "" : xClassifSP.Attributes["Document02"].Value;
                                    NewItem.SchetSubSch = xClassifSP.Attributes["SchetSubSch"] == null ? "" : xClassifSP.Attributes["SchetSubSch"].Value;
                                    // Only update mode scales the quantity by decDop. In creation
                                    // mode the file quantity is stored as is.
                                    if (boUpdateCalc) {
                                        NewItem.doKol = (xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture))*decDop;
                                    } else {
                                        NewItem.doKol = xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    }
                                    // doPrice comes from the file in both modes for these rows;
                                    // only the TP5 labour rows replace the price in update mode.
                                    NewItem.doPrice = xClassifSP.Attributes["doPrice"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doPrice"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    NewItem.Save();
                                }
                            }
                            //TP3
                            if (!boUpdateCalc || (boUpdateCalc & boLoadTP3)) {
                                // Product rows use the same fields and the same mode rules as the
                                // transaction rows above, gated by TP3.
                                foreach (XmlNode xClassifSP in xСostin.SelectNodes("ItemSP[@SPId = 'CostingSP_Products']/Item ")) {
                                    var NewItem = ObjectSpace.CreateObject<CostingSP_Products>();
                                    NewItem.Costing = curCosting;
                                    NewItem.KatArtCalc_Code = xClassifSP.Attributes["KatArtCalc_Code"] == null ? "" : xClassifSP.Attributes["KatArtCalc_Code"].Value;
                                    NewItem.Tidk = xClassifSP.Attributes["Tidk"] == null ? "" : xClassifSP.Attributes["Tidk"].Value;
                                    if (xClassifSP.Attributes["KatMCUsl_Code"] != null) {
                                        if (boUpdateCalc) {
                                            Session curSession = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)ObjectSpace).Session;
                                            NewItem.KatMCUsl = KatMCUsl.GetKatMCUsl(xClassifSP.Attributes["KatMCUsl_Code"].Value, curSession, 2, true, false);
                                        } else {
                                            var prBaseObject = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatMCUsl_Code"].Value));
                                            if (prBaseObject != null) {
                                                NewItem.KatMCUsl = prBaseObject;
                                            }
                                        }
                                    }
                                    NewItem.KatOrg_Name = xClassifSP.Attributes["KatOrg_Name"] == null ? "" : xClassifSP.Attributes["KatOrg_Name"].Value;
                                    NewItem.Document01 = xClassifSP.Attributes["Document01"] == null ? "" : xClassifSP.Attributes["Document01"].Value;
                                    NewItem.Document02 = xClassifSP.Attributes["Document02"] == null ? "" : xClassifSP.Attributes["Document02"].Value;
                                    NewItem.SchetSubSch = xClassifSP.Attributes["SchetSubSch"] == null ? "" : xClassifSP.Attributes["SchetSubSch"].Value;
                                    if (boUpdateCalc) {
                                        NewItem.doKol = (xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture)) * decDop;
                                    } else {
                                        NewItem.doKol = xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    }
                                    NewItem.doPrice = xClassifSP.Attributes["doPrice"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doPrice"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    NewItem.Save();
                                }
                            }
                            //TP4
                            if (!boUpdateCalc || (boUpdateCalc & boLoadTP4)) {
                                // Goods rows are gated by TP4. Unlike transaction and product
                                // rows, they are flagged IsImport and may name a basis costing.
                                foreach (XmlNode xClassifSP in xСostin.SelectNodes("ItemSP[@SPId = 'CostingSP_Goods']/Item ")) {
                                    var NewItem = ObjectSpace.CreateObject<CostingSP_Goods>();
                                    NewItem.IsImport = true;
                                    NewItem.Costing = curCosting;
                                    NewItem.KatArtCalc_Code = xClassifSP.Attributes["KatArtCalc_Code"] == null ? "" : xClassifSP.Attributes["KatArtCalc_Code"].Value;
                                    NewItem.Tidk = xClassifSP.Attributes["Tidk"] == null ? "" : xClassifSP.Attributes["Tidk"].Value;
                                    if (xClassifSP.Attributes["KatMCUsl_Code"] != null) {
                                        if (boUpdateCalc) {
                                            Session curSession = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)ObjectSpace).Session;
                                            NewItem.KatMCUsl = KatMCUsl.GetKatMCUsl(xClassifSP.Attributes["KatMCUsl_Code"].Value, curSession, 2, true, false);
                                        } else {
                                            var prBaseObject = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatMCUsl_Code"].Value));
                                            if (prBaseObject != null) {
                                                NewItem.KatMCUsl = prBaseObject;
                                            }
                                        }
                                    }
                                    NewItem.KatOrg_Name = xClassifSP.Attributes["KatOrg_Name"] == null ? "" : xClassifSP.Attributes["KatOrg_Name"].Value;
                                    NewItem.Document01 = xClassifSP.Attributes["Document01"] == null ? "" : xClassifSP.Attributes["Document01"].Value;
                                    NewItem.Document02 = xClassifSP.Attributes["Document02"] == null ? "" : xClassifSP.Attributes["Document02"].Value;
                                    NewItem.SchetSubSch = xClassifSP.Attributes["SchetSubSch"] == null ? "" : xClassifSP.Attributes["SchetSubSch"].Value;
                                    if (boUpdateCalc) {
                                        NewItem.doKol = (xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture)) * decDop;
                                    } else {
                                        NewItem.doKol = xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    }
                                    NewItem.doPrice = xClassifSP.Attributes["doPrice"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doPrice"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    // A basis costing is linked only if one with that NoDoc
                                    // already exists. A basis that appears later in the same file
                                    // is not found.
                                    if (xClassifSP.Attributes["Costing_NoDoc_Basis"] != null) {
                                        var curCosBasis = ObjectSpace.FindObject<Costing>(CriteriaOperator.Parse($"NoDoc == ?", xClassifSP.Attributes["Costing_NoDoc_Basis"].Value));
                                        if (curCosBasis != null) {
                                            NewItem.CostingBasis = curCosBasis;
                                        }
                                    }
                                    NewItem.Save();
                                }
                            }
                            //TP5
                            if (!boUpdateCalc || (boUpdateCalc & boLoadTP5)) {
                                // All five values start at 0. In creation mode they stay 0 and are
                                // not used, since the file's price is kept there.
                                decimal doKatDocReqTVrM = 0;
                                decimal doKatDocReqTVrCPOV = 0;
                                decimal doKatDocReqTVrCSD = 0;
                                decimal doStCHelM = 0;
                                decimal doStCHelL = 0;

                                // Before the labour rows are read in update mode, the time
                                // requisites ТВрМ, ТВрЧПов and ТВрЧСд are collected from the
                                // target costing. The rates СтЧелМ and СтЧелЧ are then looked up
                                // for the costing's document date.
                                if (boUpdateCalc & boLoadTP5) {
                                    // The session is taken here only so it can be passed to
                                    // GetNorma below.
                                    Session curSession = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)ObjectSpace).Session;
                                    // If several requisite rows share a code, the last one in the
                                    // collection wins. A code that is not present keeps its value
                                    // of 0.
                                    foreach (CostingSP_KatDocReq curR in curBaseObject.CostingSP_KatDocReqCollection) {
                                        // curR.KatDocReq is read without a null check, so every
                                        // requisite row of the target costing must reference a
                                        // KatDocReq.
                                        if (String.Equals(curR.KatDocReq.Code, "ТВрМ")) doKatDocReqTVrM = curR.doValue;
                                        if (String.Equals(curR.KatDocReq.Code, "ТВрЧПов")) doKatDocReqTVrCPOV = curR.doValue;
                                        if (String.Equals(curR.KatDocReq.Code, "ТВрЧСд")) doKatDocReqTVrCSD = curR.doValue;
                                    }
                                    lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                                    // The three values are journaled under the "ТЧ7" node; a 0
                                    // there means that code was not among the costing's
                                    // requisites.
                                    lastAction.Message = String.Format("ТВрМ = {0:N}, ТВрЧПов = {1:N}, ТВрЧСд = {2:N}", doKatDocReqTVrM, doKatDocReqTVrCPOV, doKatDocReqTVrCSD);
                                    lastAction.Name = "ТЧ7";
                                    lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                                    lastAction.Parent = curRunStep;
                                    listAppUniJnrl.BiList.Add(lastAction);
                                    //Нормы
                                    string vCode = "СтЧелМ";
                                    // GetNorma receives the costing's dDoc, so the rates follow
                                    // that document date and not the import date.
                                    doStCHelM = KatEcoNorm.GetNorma(vCode, curBaseObject.dDoc, curSession);
                                    vCode = "СтЧелЧ";
                                    doStCHelL = KatEcoNorm.GetNorma(vCode, curBaseObject.dDoc, curSession);
                                    lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                                    // Both rates are journaled, and each labour row below receives
                                    // one of them as its price.
                                    lastAction.Message = String.Format("СтЧелМ = {0:N}, СтЧелЧ = {1:N}", doStCHelM, doStCHelL);
                                    lastAction.Name = "Нормы";
                                    lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                                    lastAction.Parent = curRunStep;
                                    listAppUniJnrl.BiList.Add(lastAction);
                                }
                                // Labour rows are read in both modes once TP5 applies; the values
                                // gathered above matter only in the update branch.
                                foreach (XmlNode xClassifSP in xСostin.SelectNodes("ItemSP[@SPId = 'CostingSP_WorkCost']/Item ")) {
                                    var NewItem = ObjectSpace.CreateObject<CostingSP_WorkCost>();
                                    NewItem.Costing = curCosting;
                                    NewItem.KatArtCalc_Code = xClassifSP.Attributes["KatArtCalc_Code"] == null ? "" : xClassifSP.Attributes["KatArtCalc_Code"].Value;
                                    NewItem.Tidk = xClassifSP.Attributes["Tidk"] == null ? "" : xClassifSP.Attributes["Tidk"].Value;
                                    // Name and the two document fields are plain text; a labour
                                    // row carries no item or organisation reference.
                                    NewItem.Name = xClassifSP.Attributes["Name"] == null ? "" : xClassifSP.Attributes["Name"].Value;
                                    NewItem.Document01 = xClassifSP.Attributes["Document01"] == null ? "" : xClassifSP.Attributes["Document01"].Value;
                                    NewItem.Document02 = xClassifSP.Attributes["Document02"] == null ? "" : xClassifSP.Attributes["Document02"].Value;
                                    if (boUpdateCalc) {
                                        NewItem.doKol = (xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture)) * decDop;
                                        // In update mode the file price is ignored. The price is
                                        // СтЧелМ when ТВрМ is non-zero, otherwise СтЧелЧ. For
                                        // example, ТВрМ 3, СтЧелМ 500 and СтЧелЧ 420 give a price
                                        // of 500; ТВрМ 0 gives 420.
                                        NewItem.doPrice = doKatDocReqTVrM != 0 ? doStCHelM : doStCHelL;
                                    } else {
                                        // In creation mode quantity and price are copied from the
                                        // file, and a missing price gives 0.
                                        NewItem.doKol = xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                        NewItem.doPrice = xClassifSP.Attributes["doPrice"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doPrice"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    }
                                    NewItem.Save();
                                }
                            }
                            //TP6
                            if (!boUpdateCalc || (boUpdateCalc & boLoadTP6)) {
                                // Expense rows are gated by TP6 in update mode and are always read
                                // in creation mode.
                                foreach (XmlNode xClassifSP in xСostin.SelectNodes("ItemSP[@SPId = 'CostingSP_Expense']/Item ")){
                                    var NewItem = ObjectSpace.CreateObject<CostingSP_Expense>();
                                    NewItem.Costing = curCosting;
                                    NewItem.KatArtCalc_Code = xClassifSP.Attributes["KatArtCalc_Code"] == null ? "" : xClassifSP.Attributes["KatArtCalc_Code"].Value;
                                    NewItem.Tidk = xClassifSP.Attributes["Tidk"] == null ? "" : xClassifSP.Attributes["Tidk"].Value;
                                    NewItem.Name = xClassifSP.Attributes["Name"] == null ? "" : xClassifSP.Attributes["Name"].Value;
                                    NewItem.Document01 = xClassifSP.Attributes["Document01"] == null ? "" : xClassifSP.Attributes["Document01"].Value;
                                    NewItem.SchetSubSch = xClassifSP.Attributes["SchetSubSch"] == null ? "" : xClassifSP.Attributes["SchetSubSch"].Value;
                                    // doSumma is never scaled by decDop, in either mode; "2500,50"
                                    // is stored as 2500.50.
                                    NewItem.doSumma = xClassifSP.Attributes["doSumma"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doSumma"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    NewItem.Save();
                                }
                            }
                            //TP7
                            if (!boUpdateCalc) {
                                // Unlike the other tables, a requisite row is created only when
                                // its KatDocReq_Code resolves. A missing or unknown code drops the
                                // row entirely, value included.
                                foreach (XmlNode xClassifSP in xСostin.SelectNodes("ItemSP[@SPId = 'CostingSP_KatDocReq']/Item ")) {
                                    if (xClassifSP.Attributes["KatDocReq_Code"] != null) {
                                        var prCl = ObjectSpace.FindObject<KatDocReq>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatDocReq_Code"].Value));
                                        if (prCl != null) {
                                            var NewItem = ObjectSpace.CreateObject<CostingSP_KatDocReq>();
                                            NewItem.Costing = curCosting;
                                            NewItem.KatDocReq = prCl;
                                            NewItem.doValue = xClassifSP.Attributes["doValue"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doValue"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                            NewItem.Save();
                                        }
                                    }
                                }
                            }

                        } else {
                            lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                            // Reached only in creation mode, when the NoDoc is already stored.
                            // Nothing is changed, and the warning records which costing was kept.
                            lastAction.Message = "Объект присутствует: " + CurCode;
                            lastAction.Name = "Ключ";
                            lastAction.JournalMsgType = Enu_JournalMsgType.Worning;
                            lastAction.Parent = curRunStep;
                            listAppUniJnrl.BiList.Add(lastAction);
                        }
                    } else {
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        // Reached when NoDoc is present but empty in creation mode; update mode
                        // never gets here, because its flag keeps both conditions true.
                        lastAction.Message = "В XML нет ключа";
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Error;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                    }
                } else {
                    var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                    // Reached when the item has no NoDoc attribute in creation mode; it gets the
                    // same error text as an empty NoDoc.
                    lastAction.Message = "В XML нет ключа";
                    lastAction.Name = "Ключ";
                    lastAction.JournalMsgType = Enu_JournalMsgType.Error;
                    lastAction.Parent = curRunStep;
                    listAppUniJnrl.BiList.Add(lastAction);
                }
                // In update mode only the first Costing item of the file is processed, because all
                // items would target the same Oid.
                if(boUpdateCalc) return;
            }
        }
        /// <summary>
        /// Creates Order documents from the Order document set, keyed by NoDoc. The header links an
        /// organisation (by Code) and a contract (by NoDoc) and carries a price type and a status.
        /// Positions (OrderSP) come from the nested OrderSP part, and each can link an item, its
        /// unit row, a cost cipher and fact and plan costings, all found among stored objects. An
        /// existing NoDoc leaves the order and its positions untouched.
        /// </summary>
        public static void Import_Order(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            // Both descriptors are built once per call and reused to map the captions of every
            // order.
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemStatusEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_Status));
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemTypePriceEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_TypePrice));
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xDocumentList = xDoc.SelectSingleNode("root").SelectNodes("Documents/Document[@DocumentId = 'Order']/Item");
            int intCounter = 0; foreach (XmlNode xDocum in xDocumentList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xDocum.Attributes["NoDoc"] != null) {
                    if (!string.IsNullOrEmpty(xDocum.Attributes["NoDoc"].Value)) {
                        string CurCode = xDocum.Attributes["NoDoc"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // Orders are keyed by NoDoc, and existing orders are left untouched
                        // together with their positions.
                        var curBaseObject = ObjectSpace.FindObject<Order>(CriteriaOperator.Parse($"NoDoc == ?", CurCode));
                        if (curBaseObject == null) {
                            // The order is created in ObjectSpace. IsImport is not set here,
                            // unlike for Costing, Estimate and Decision.
                            Order NewOrder = ObjectSpace.CreateObject<Order>();
                            NewOrder.NoDoc = xDocum.Attributes["NoDoc"].Value;
                            if (xDocum.Attributes["dDoc"] != null) {
                                // dDoc is parsed with the current culture, and an unreadable date
                                // stops the run.
                                NewOrder.dDoc = DateTime.Parse(xDocum.Attributes["dDoc"].Value);
                            }
                            //организация
                            if (xDocum.Attributes["KatOrg_Code"] != null) {
                                // The organisation is resolved by Code, while Import_KatOrg
                                // deduplicates by Name.
                                var prCurNc = ObjectSpace.FindObject<KatOrg>(CriteriaOperator.Parse($"Code == ?", xDocum.Attributes["KatOrg_Code"].Value));
                                if (prCurNc != null) {
                                    NewOrder.KatOrg = prCurNc;
                                }
                            }
                            //договор
                            if (xDocum.Attributes["KatDogovor_NoDoc"] != null) {
                                var prCurNc = ObjectSpace.FindObject<KatDogovor>(CriteriaOperator.Parse($"NoDoc == ?", xDocum.Attributes["KatDogovor_NoDoc"].Value));
                                if (prCurNc != null) {
                                    NewOrder.KatDogovor = prCurNc;
                                }
                            }
                            //Тип цены 
                            if (xDocum.Attributes["EnuTypePrice"] != null) {
                                // The price type caption from the file is mapped to Enu_TypePrice
                                // by ParseCaption.
                                NewOrder.EnuTypePrice = (KatGlobalEnum.Enu_TypePrice)ItemTypePriceEnumDescriptor.ParseCaption(xDocum.Attributes["EnuTypePrice"].Value);
                            }
                            //статус
                            if (xDocum.Attributes["EnuStatus"] != null) {
                                NewOrder.EnuStatus = (KatGlobalEnum.Enu_Status)ItemStatusEnumDescriptor.ParseCaption(xDocum.Attributes["EnuStatus"].Value);
                            }
                            // The order is saved and counted before its positions are read; each
                            // position links to NewOrder directly.
                            NewOrder.Save();
                            intNew++;
                            //TP1: Позиции заказа
                            foreach (XmlNode xClassifSP in xDocum.SelectNodes("ItemSP[@SPId = 'OrderSP']/Item ")) {
                                // A position is created for every nested Item. Any reference that
                                // does not resolve stays empty, while the numeric fields are still
                                // stored.
                                var NewItem = ObjectSpace.CreateObject<OrderSP>();
                                NewItem.Order = NewOrder;
                                if (xClassifSP.Attributes["KatMCUsl_Code"] != null) {
                                    var prCl = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatMCUsl_Code"].Value));
                                    if (prCl != null) {
                                        NewItem.KatMCUsl = prCl;
                                    }
                                }
                                //Дата поставки 
                                if (xClassifSP.Attributes["DDelivery"] != null) {
                                    // DDelivery is parsed with the current culture and keeps its
                                    // default when absent.
                                    NewItem.DDelivery = DateTime.Parse(xClassifSP.Attributes["DDelivery"].Value);
                                }
                                //ед
                                if (xClassifSP.Attributes["KatEd_Code"] != null && NewItem.KatMCUsl != null) {
                                    // The same item-plus-unit lookup as in Import_Costing picks
                                    // the KatMCUslSP_KatEd row. It is set only when both codes
                                    // resolve and that pair was stored by Import_KatMCUsl.
                                    var prKatMCUsl = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatMCUsl_Code"].Value));
                                    var prKatEd = ObjectSpace.FindObject<KatEd>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatEd_Code"].Value));
                                    if (prKatEd != null && prKatMCUsl != null) {
                                        var prClKatMCUslSP_KatEd = ObjectSpace.FindObject<KatMCUslSP_KatEd>(CriteriaOperator.Parse($"KatMCUsl == ? and KatEd == ?", prKatMCUsl, prKatEd));
                                        if (prClKatMCUslSP_KatEd != null) {
                                            NewItem.KatMCUslSP_KatEd = prClKatMCUslSP_KatEd;
                                        }
                                    }
                                }
                                // doKol is stored as given; unlike in Import_Costing's update
                                // mode, it is not multiplied by any coefficient.
                                NewItem.doKol=xClassifSP.Attributes["doKol"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doKol"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                //шифр статьи затрат
                                if (xClassifSP.Attributes["KatCipherCost_Code"] != null) {
                                    var curParent = ObjectSpace.FindObject<KatCipherCost>(CriteriaOperator.Parse($"Code == ?", xClassifSP.Attributes["KatCipherCost_Code"].Value));
                                    if (curParent != null) {
                                        NewItem.KatCipherCost = curParent;
                                    }
                                }
                                // Fact and plan costings are linked only if they already exist,
                                // which is why Costing has a lower position in the import order
                                // than Order is expected to have.
                                if (xClassifSP.Attributes["Costing_NoDoc_Fact"] != null) {
                                    var prCur = ObjectSpace.FindObject<Costing>(CriteriaOperator.Parse($"NoDoc == ?", xClassifSP.Attributes["Costing_NoDoc_Fact"].Value));
                                    if (prCur != null) {
                                        NewItem.Costing_Fact = prCur;
                                    }
                                }
                                // The fact price is read whether or not the fact costing was
                                // found, so a position can carry a price without its costing.
                                NewItem.doPrice_Fact = xClassifSP.Attributes["doPrice_Fact"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doPrice_Fact"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                if (xClassifSP.Attributes["Costing_NoDoc_Plan"] != null) {
                                    var prCur = ObjectSpace.FindObject<Costing>(CriteriaOperator.Parse($"NoDoc == ?", xClassifSP.Attributes["Costing_NoDoc_Plan"].Value));
                                    if (prCur != null) {
                                        NewItem.Costing_Plan = prCur;
                                    }
                                }
                                // The plan price follows the same rule as the fact price.
                                NewItem.doPrice_Plan = xClassifSP.Attributes["doPrice_Plan"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doPrice_Plan"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                NewItem.Save();
                            }
                        } else {
                            intOld++;
                        }
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Creates Estimate documents keyed by NoDoc, with a period, a type and a status, plus two
        /// nested tables. EstimateSP lines hold four sums, and EstimateSP_Trans lines hold a date,
        /// an amount and a type text. An existing NoDoc leaves the estimate and its lines
        /// untouched.
        /// </summary>
        public static void Import_Estimate(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace) {
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            // Both descriptors are built once per call and reused for every estimate's type and
            // status captions.
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemStatusEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_Status));
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemTypeEstimateEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_TypeEstimate));
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xDocumentList = xDoc.SelectSingleNode("root").SelectNodes("Documents/Document[@DocumentId = 'Estimate']/Item");
            int intCounter = 0; foreach (XmlNode xDocum in xDocumentList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xDocum.Attributes["NoDoc"] != null) {
                    if (!string.IsNullOrEmpty(xDocum.Attributes["NoDoc"].Value)) {
                        string CurCode = xDocum.Attributes["NoDoc"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        var curBaseObject = ObjectSpace.FindObject<Estimate>(CriteriaOperator.Parse($"NoDoc == ?", CurCode));
                        if (curBaseObject == null) {
                            Estimate NewEstimate = ObjectSpace.CreateObject<Estimate>();
                            // IsImport marks estimates created by import.
                            NewEstimate.IsImport = true;
                            NewEstimate.NoDoc = xDocum.Attributes["NoDoc"].Value;
                            if (xDocum.Attributes["dDoc"] != null) {
                                NewEstimate.dDoc = DateTime.Parse(xDocum.Attributes["dDoc"].Value);
                            }
                            //период
                            if (xDocum.Attributes["KatPeriod_DStart"] != null && xDocum.Attributes["KatPeriod_DEnd"] != null && !string.IsNullOrEmpty(xDocum.Attributes["KatPeriod_DStart"].Value) && !string.IsNullOrEmpty(xDocum.Attributes["KatPeriod_DEnd"].Value)) {
                                // The period is matched only when both bounds equal stored values,
                                // the same rule as in Import_Costing. An estimate whose bounds
                                // match no stored period keeps KatPeriod empty.
                                var dateMin = DateTime.Parse(xDocum.Attributes["KatPeriod_DStart"].Value);
                                var dateMax = DateTime.Parse(xDocum.Attributes["KatPeriod_DEnd"].Value);
                                var curPeriod = ObjectSpace.FindObject<KatPeriod>(CriteriaOperator.Parse($"DStart == ? and DEnd == ?", dateMin, dateMax));
                                if (curPeriod != null) {
                                    NewEstimate.KatPeriod = curPeriod;
                                }
                            }
                            //тип 
                            if (xDocum.Attributes["EnuTypeEstimate"] != null) {
                                // The type caption from the file is mapped to Enu_TypeEstimate by
                                // ParseCaption.
                                NewEstimate.EnuTypeEstimate = (KatGlobalEnum.Enu_TypeEstimate)ItemTypeEstimateEnumDescriptor.ParseCaption(xDocum.Attributes["EnuTypeEstimate"].Value);
                            }
                            //статус
                            if (xDocum.Attributes["EnuStatus"] != null) {
                                NewEstimate.EnuStatus = (KatGlobalEnum.Enu_Status)ItemStatusEnumDescriptor.ParseCaption(xDocum.Attributes["EnuStatus"].Value);
                            }
                            // The estimate is saved and counted before its lines, which link to
                            // NewEstimate directly.
                            NewEstimate.Save();
                            intNew++;
                            //TP1
                            foreach (XmlNode xClassifSP in xDocum.SelectNodes("ItemSP[@SPId = 'EstimateSP']/Item")){
                                // One EstimateSP line is created for each nested Item of the
                                // EstimateSP part; an Item without attributes still gives a line
                                // with "" and zeros.
                                var NewItem = ObjectSpace.CreateObject<EstimateSP>();
                                NewItem.Estimate = NewEstimate;
                                //Код
                                NewItem.SpCode = xClassifSP.Attributes["SpCode"] == null ? "" : xClassifSP.Attributes["SpCode"].Value;
                                //Наименование
                                NewItem.SpName = xClassifSP.Attributes["SpName"] == null ? "" : xClassifSP.Attributes["SpName"].Value;
                                //Итого
                                NewItem.doSum_PlAll = xClassifSP.Attributes["doSum_PlAll"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doSum_PlAll"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                // Each of the four sums defaults to 0 when absent and follows the
                                // comma-to-dot rule, so "1500,75" is stored as 1500.75.
                                NewItem.doSum_PlGoz = xClassifSP.Attributes["doSum_PlGoz"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doSum_PlGoz"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                NewItem.doSum_FAll = xClassifSP.Attributes["doSum_FAll"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doSum_FAll"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                NewItem.doSum_FGoz = xClassifSP.Attributes["doSum_FGoz"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doSum_FGoz"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                NewItem.Save();
                            }
                            //TP2
                            foreach (XmlNode xClassifSP in xDocum.SelectNodes("ItemSP[@SPId = 'EstimateSP_Trans']/Item")) {
                                // Transaction lines come from the separate EstimateSP_Trans part
                                // of the same item.
                                var NewItem = ObjectSpace.CreateObject<EstimateSP_Trans>();
                                NewItem.Estimate = NewEstimate;
                                //Код
                                NewItem.SpCode = xClassifSP.Attributes["SpCode"] == null ? "" : xClassifSP.Attributes["SpCode"].Value;
                                //Наименование
                                NewItem.Document01 = xClassifSP.Attributes["Document01"] == null ? "" : xClassifSP.Attributes["Document01"].Value;
                                // The row date is parsed with the current culture and stays at its
                                // default when absent.
                                if (xClassifSP.Attributes["dDoc"] != null) {
                                    NewItem.dDoc = DateTime.Parse(xClassifSP.Attributes["dDoc"].Value);
                                }
                                NewItem.doSumma = xClassifSP.Attributes["doSumma"] == null ? 0 : Decimal.Parse(xClassifSP.Attributes["doSumma"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                // sType is stored as free text and is not mapped to an enum.
                                NewItem.sType = xClassifSP.Attributes["sType"] == null ? "" : xClassifSP.Attributes["sType"].Value;
                                NewItem.Save();
                            }
                        } else {
                            intOld++;
                        }
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Creates Decision documents keyed by NoDoc and flagged IsImport. Each has two
        /// organisation references, KatOrg_MA and KatOrg (both by Code), a validity date, an item
        /// with its unit row, a price, a price type and an archive flag. Decisions have no nested
        /// tables, and an existing NoDoc leaves the decision unchanged.
        /// </summary>
        public static void Import_Decision(string _FileName, Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal listAppUniJnrl, string InParamsXML, IObjectSpace fnobjectspace, IObjectSpace ObjectSpace){
            var prMethod = fnobjectspace.CreateObject<AppUniJournal>();
            prMethod.Message = MethodBase.GetCurrentMethod().Name;
            prMethod.Name = "Функция";
            prMethod.JournalMsgType = Enu_JournalMsgType.Ok;
            listAppUniJnrl.BiList.Add(prMethod);
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = "Файл: " + _FileName + ". Параметры: " + InParamsXML;
            prMethodP.Name = "Параметры";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            prMethodP.Parent = prMethod;
            listAppUniJnrl.BiList.Add(prMethodP);

            int intNew = 0, intOld = 0, intError = 0;
            // The descriptor is built once per call and reused for every decision's price type
            // caption.
            DevExpress.ExpressApp.Utils.EnumDescriptor ItemTypePriceEnumDescriptor = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(KatGlobalEnum.Enu_TypePrice));
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_FileName);
            XmlNodeList xDocumentList = xDoc.SelectSingleNode("root").SelectNodes("Documents/Document[@DocumentId = 'Decision']/Item");
            int intCounter = 0; foreach (XmlNode xDocum in xDocumentList) {
                intCounter++;
                var curRunStep = fnobjectspace.CreateObject<AppUniJournal>();
                curRunStep.Message = "Номер элемента в файле: " + intCounter;
                curRunStep.Name = "Элемент";
                curRunStep.JournalMsgType = Enu_JournalMsgType.Ok;
                curRunStep.Parent = prMethod;
                listAppUniJnrl.BiList.Add(curRunStep);
                if (xDocum.Attributes["NoDoc"] != null) {
                    if (!string.IsNullOrEmpty(xDocum.Attributes["NoDoc"].Value)) {
                        string CurCode = xDocum.Attributes["NoDoc"].Value;
                        var lastAction = fnobjectspace.CreateObject<AppUniJournal>();
                        lastAction.Message = "Ключ объекта: " + CurCode;
                        lastAction.Name = "Ключ";
                        lastAction.JournalMsgType = Enu_JournalMsgType.Ok;
                        lastAction.Parent = curRunStep;
                        listAppUniJnrl.BiList.Add(lastAction);
                        // Decisions are keyed by NoDoc; an existing decision is not changed.
                        var curBaseObject = ObjectSpace.FindObject<Decision>(CriteriaOperator.Parse($"NoDoc == ?", CurCode));
                        if (curBaseObject == null) {
                            Decision curDecision = ObjectSpace.CreateObject<Decision>();
                            curDecision.IsImport = true;
                            curDecision.NoDoc = xDocum.Attributes["NoDoc"].Value;
                            if (xDocum.Attributes["dDoc"] != null) {
                                curDecision.dDoc = DateTime.Parse(xDocum.Attributes["dDoc"].Value);
                            }
                            //Нвп 
                            if (xDocum.Attributes["KatOrg_Code_MA"] != null) {
                                // The two organisation attributes are resolved independently by
                                // Code, so both may point to the same organisation.
                                var curKatOrg = ObjectSpace.FindObject<KatOrg>(CriteriaOperator.Parse($"Code == ?", xDocum.Attributes["KatOrg_Code_MA"].Value));
                                if (curKatOrg != null) {
                                    curDecision.KatOrg_MA = curKatOrg;
                                }
                            }
                            //наименование огради
                            if (xDocum.Attributes["KatOrg_Code"] != null) {
                                var curKatOrg = ObjectSpace.FindObject<KatOrg>(CriteriaOperator.Parse($"Code == ?", xDocum.Attributes["KatOrg_Code"].Value));
                                if (curKatOrg != null) {
                                    curDecision.KatOrg = curKatOrg;
                                }
                            }
                            //Срок действия до 
                            if (xDocum.Attributes["dValidityTerm"] != null) {
                                // dValidityTerm is parsed with the current culture and keeps its
                                // default when absent.
                                curDecision.dValidityTerm = DateTime.Parse(xDocum.Attributes["dValidityTerm"].Value);
                            }
                            //TP2
                            if (xDocum.Attributes["KatMCUsl_Code"] != null) {
                                var curKatMCUsl = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xDocum.Attributes["KatMCUsl_Code"].Value));
                                if (curKatMCUsl != null) {
                                    curDecision.KatMCUsl = curKatMCUsl;
                                }
                            }
                            //TP2 вычисляем ед
                            if (xDocum.Attributes["KatEd_Code"] != null && curDecision.KatMCUsl != null) {
                                // This is the same item-plus-unit lookup as in Import_Costing and
                                // Import_Order; the unit row is set only when that pair is stored.
                                var curKatMCUsl = ObjectSpace.FindObject<KatMCUsl>(CriteriaOperator.Parse($"Code == ?", xDocum.Attributes["KatMCUsl_Code"].Value));
                                var prKatEd = ObjectSpace.FindObject<KatEd>(CriteriaOperator.Parse($"Code == ?", xDocum.Attributes["KatEd_Code"].Value));
                                if (prKatEd != null && curKatMCUsl != null) {
                                    var curKatMCUslSP_KatEd = ObjectSpace.FindObject<KatMCUslSP_KatEd>(CriteriaOperator.Parse($"KatMCUsl == ? and KatEd == ?", curKatMCUsl, prKatEd));
                                    if (curKatMCUslSP_KatEd != null) {
                                        curDecision.KatMCUslSP_KatEd = curKatMCUslSP_KatEd;
                                    }
                                }
                            }
                            //Цена
                            curDecision.doPrice = xDocum.Attributes["doPrice"] == null ? 0 : Decimal.Parse(xDocum.Attributes["doPrice"].Value.Replace(",", "."), CultureInfo.InvariantCulture);
                            //Тип цены 
                            if (xDocum.Attributes["EnuTypePrice"] != null) {
                                // The price type caption is mapped to Enu_TypePrice. doPrice, just
                                // above, defaults to 0 and follows the comma-to-dot rule.
                                curDecision.EnuTypePrice = (KatGlobalEnum.Enu_TypePrice)ItemTypePriceEnumDescriptor.ParseCaption(xDocum.Attributes["EnuTypePrice"].Value);
                            }
                            //Архив
                            if (xDocum.Attributes["IsArh"] != null) {
                                // Only the exact lowercase "true" marks the decision as archived.
                                curDecision.IsArh = string.Equals(xDocum.Attributes["IsArh"].Value, "true") ? true : false;
                            }
                            // The decision is saved and counted, and it reaches the database with
                            // the caller's commit after this kind.
                            curDecision.Save();
                            intNew++;
                        } else intOld++;
                    } else intError++;
                } else intError++;
            }
        }
        /// <summary>
        /// Runs the import when the user accepts the popup. The ticked kinds are called one by one
        /// through reflection, and each gets the same file, the journal, an empty parameter string
        /// and both object spaces. The view's ObjectSpace is committed after each kind and the
        /// journal space once at the end. The finished journal is then shown in a modal window and
        /// the list is refreshed.
        /// </summary>
        private void ActionImport_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            // The popup's current object carries the chosen file and the selected kinds.
            prImport CurrentDetailViewObject = (prImport)e.PopupWindowViewCurrentObject;
            // The journal lives in its own object space. It is committed once after all kinds have
            // run, separately from the imported data, which is committed per kind in the view's
            // ObjectSpace.
            IObjectSpace fnobjectspace = Application.CreateObjectSpace(typeof(ListAppUniJournal));
            // One ListAppUniJournal collects the nodes of every kind in this run, and each Import_
            // call appends its own function node to BiList.
            var listAppUniJnrl = fnobjectspace.CreateObject<ListAppUniJournal>();
            // FullName is used as the path that every import routine loads.
            string _FileName = CurrentDetailViewObject.FileName.FullName;
            // Kinds run in ascending ImportPriority order. Documents resolve their references by
            // looking up catalogue codes, so a catalogue has to be imported before the kinds that
            // point to it. If it is not, those references stay empty and no error is raised.
            CurrentDetailViewObject.prSpImportCollection.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("ImportPriority", DevExpress.Xpo.DB.SortingDirection.Ascending));
            // This node has no Parent, like the function nodes, so it sits at the top of the
            // journal tree.
            var prMethodP = fnobjectspace.CreateObject<AppUniJournal>();
            prMethodP.Message = _FileName;
            prMethodP.Name = "PathFileImport";
            prMethodP.JournalMsgType = Enu_JournalMsgType.Ok;
            // The first journal line records the file path, before any function node.
            listAppUniJnrl.BiList.Add(prMethodP);
            // The loop walks the sorted collection; kinds with equal priority run in whatever
            // order the sorted collection yields.
            foreach (prSpImport Imp in CurrentDetailViewObject.prSpImportCollection) {
                // Unticked kinds are skipped. Ticked kinds without a matching Import_ method do
                // nothing.
                if (Imp.IsImport) {
                    // The import routine is found by reflection from "Import_" plus the type name
                    // stored in prSpImport.Name, for example "Import_KatEd" for KatEd. Renaming a
                    // persistent type or one of the public static Import_ methods silently drops
                    // that kind, because a null Method is skipped without a journal entry.
                    MethodInfo Method = GetType().GetMethod("Import_" + Imp.Name);
                    if (Method != null) {
                        var InParamsXML = "";
                        //проверим входные параметры, не проверяем на соответсвие имен параметров имени функции
                        ParameterInfo[] paramInfos = Method.GetParameters();
                        // The argument order must match the shared Import_ signature (file,
                        // journal, params XML, journal object space, data object space).
                        // InParamsXML is always empty on this path, so Import_Costing never enters
                        // its update mode from this action.
                        object[] parametersArray = { _FileName, listAppUniJnrl, InParamsXML, fnobjectspace, ObjectSpace };
                        // Invoke gets this as its target although the Import_ methods are static,
                        // so the target is ignored. An exception inside arrives wrapped in
                        // TargetInvocationException and ends the loop: earlier kinds stay
                        // committed and later kinds do not run.
                        Method.Invoke(this, parametersArray);
                        // Changes are committed after each kind, so the next kind's FindObject
                        // lookups by criteria can see the rows just stored. Without this, for
                        // example, units created by Import_KatEd would not be found when KatMCUsl
                        // or Costing resolves KatEd_Code.
                        ObjectSpace.CommitChanges();
                    }
                }
            }
            // The journal is committed only at this point, so if an import throws before here, the
            // journal collected so far is not stored.
            fnobjectspace.CommitChanges();
            // The journal view is built on fnobjectspace, so it shows the tree just committed.
            DetailView dtviewL = Application.CreateDetailView(fnobjectspace, listAppUniJnrl);
            // View mode keeps the journal read-only.
            dtviewL.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.View;
            e.ShowViewParameters.CreatedView = dtviewL;
            // The journal opens as a modal read-only window with a DialogController, which gives
            // the user a button to close the result.
            e.ShowViewParameters.TargetWindow = DevExpress.ExpressApp.TargetWindow.NewModalWindow;
            e.ShowViewParameters.Controllers.Add(Application.CreateController<DevExpress.ExpressApp.SystemModule.DialogController>());
            // Refreshing reloads the root list so it shows the objects committed by the import
            // routines.
            ObjectSpace.Refresh();
        }
        /// <summary>
        /// Ticks every kind of the prImport that the current row belongs to. It needs a current
        /// prSpImport row: with none, the cast gives null and reading prImport throws.
        /// </summary>
        private void ActionImportSelectAll_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // The current row is used only to reach its parent prImport, after which every kind in
            // it is ticked.
            foreach (prSpImport prc in ((prSpImport)View.CurrentObject).prImport.prSpImportCollection) {
                prc.IsImport = true;
                // Save is called for each row so each change is registered with the row's object
                // space; nothing is committed here.
                prc.Save();
            }
        }
        /// <summary>
        /// Toggles only the row in e.CurrentObject, so pressing twice restores the earlier tick;
        /// other rows are not affected.
        /// </summary>
        private void ActionImportSelectCur_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // Flips the tick of the current row only.
            prSpImport prc = (prSpImport)e.CurrentObject; prc.IsImport = prc.IsImport == true ? false : true;
            // Save registers the toggled value; it is not committed here.
            prc.Save();
        }
    }
}
