/*
 * Exports catalogs and documents of the calculation module to one XML file, started from a root
 * list view. When the popup opens, a setup object (prExport) is built in its own object space with
 * one row (prSpExport) for every persistent type that carries the export-kind attribute, and the
 * type of the current view is preselected. On confirm, the rows are walked twice, first for
 * catalogs and then for documents. For each selected type the matching public Export_<TypeName>
 * method is found by reflection and called, and its element goes under Catalogs or Documents.
 * Per-type counts are recorded in an exchange journal that is shown in a modal window after the
 * file is saved. In partial mode, GetExportList first collects the focused object and every object
 * reachable from it, and each Export_ method keeps only the items whose Oid is in that list.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Utils;
using Ixlatro.Calculation.Module.BusinessObjects;
using DevExpress.XtraEditors;
using System.Data;
using System.Collections;
using System.Reflection;

using DevExpress.Xpo.Metadata;

using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Office.BaseObjects;

using System.Xml.Linq;


namespace Ixlatro.Calculation.Module.Controllers
{
    /// <summary>
    /// Holds three actions. ActionExport runs on root list views of any type. The two select
    /// actions run on nested list views of prSpExport, which is the row list inside the popup's
    /// detail view.
    /// </summary>
    public class ExportController : ViewController
    {
        /// <summary>
        /// Container that owns the three actions created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Popup action. CustomizePopupWindowParams supplies the setup view, and Execute runs the
        /// export once the user accepts that popup.
        /// </summary>
        private PopupWindowShowAction ActionExport;
        /// <summary>
        /// Marks every setup row of the same prExport for export.
        /// </summary>
        private SimpleAction ActionExpotrSelectAll;
        /// <summary>
        /// Flips the export flag of the focused setup row only.
        /// </summary>
        private SimpleAction ActionExpotrSelectCur;

        /// <summary>
        /// InitializeComponent must run here, because the framework reads the Actions collection
        /// this controller registers, and the actions are only created and added inside that call.
        /// </summary>
        public ExportController()
        {
            InitializeComponent();

        }
        /// <summary>
        /// These lifecycle overrides only forward to the base class; the controller keeps no
        /// per-view state between activations.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        /// <summary>
        /// Builds the popup content. It creates a prExport with one prSpExport row per exportable
        /// persistent type, fills in a default file name and folder, commits the new object space,
        /// and hands back an editable detail view over that object space.
        /// </summary>
        private void ActionExport_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The CLR type of the objects in the current list view. Its Name is compared with each
            // candidate type name to preselect that row, and its names are stored so Execute can
            // start a partial export from it.
            Type curObject = View.ObjectTypeInfo.Type;
            // Oid of the focused object when it derives from XPObject, otherwise 0. With 0,
            // GetExportList returns an empty list. A partial export then selects nothing and
            // writes a file with empty Catalogs and Documents sections.
            int curObject_Oid = (View.CurrentObject is XPObject) ? (View.CurrentObject as XPObject).Oid : 0; ;

            // A new object space separate from the list view's own holds the setup object and its
            // rows. The detail view built at the end is bound to this same object space.
            IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(Ixlatro.Calculation.Module.Controllers.prExport));

            Ixlatro.Calculation.Module.Controllers.prExport prExport = objectSpace.CreateObject<Ixlatro.Calculation.Module.Controllers.prExport>();

            // These three values travel in the setup object to ActionExport_Execute, which passes
            // them to GetExportList as the root of a partial export.
            prExport.curObjectOid = curObject_Oid;
            prExport.curObjectName = curObject.Name;
            prExport.curObjectFullName = curObject.FullName;            
        
            // Walks every persistent type known to the XAF type registry; the condition below
            // decides which of them become rows.
            foreach (DevExpress.ExpressApp.DC.ITypeInfo persistentType in XafTypesInfo.Instance.PersistentTypes)
            {
                // A type qualifies only if all four hold: it has an XAF or XPO display-name
                // attribute, it is persistent, it is not a domain component, and it carries
                // UAExportKind. The non-short-circuit & evaluates every FindAttribute call, but on
                // bools it gives the same result as &&.
                if ((((persistentType.FindAttribute<XafDisplayNameAttribute>() != null) || (persistentType.FindAttribute<DevExpress.Xpo.DisplayNameAttribute>() != null)) & (persistentType.IsPersistent) & !(persistentType.FindAttribute<DomainComponentAttribute>() != null)) & (persistentType.FindAttribute<UAExportKind>() != null))
                {
                    // One setup row per qualifying type, created in the popup's object space so it
                    // is committed together with prExport.
                    prSpExport prSpExport = objectSpace.CreateObject<Ixlatro.Calculation.Module.Controllers.prSpExport>();
                    // The short type name is the key used everywhere else. Execute looks up
                    // "Export_" + Name, and matches dcExportList.Name against it. For example, a
                    // type named KatEd is handled by Export_KatEd.
                    prSpExport.Name = persistentType.Name;
                    // Prefers the XAF display name and falls back to the XPO one. The condition
                    // above guarantees that at least one of the two attributes exists, so the
                    // fallback branch never dereferences null.
                    prSpExport.HCaption = persistentType.FindAttribute<XafDisplayNameAttribute>() != null ? persistentType.FindAttribute<XafDisplayNameAttribute>().DisplayName : persistentType.FindAttribute<DevExpress.Xpo.DisplayNameAttribute>().DisplayName;
                    // The export kind decides the section. Execute treats "Справочник" as a
                    // catalog and "Документ" as a document. A row with any other kind is never
                    // exported.
                    prSpExport.KindObject = persistentType.FindAttribute<UAExportKind>().ExportKind;
                    // Preselects only the row whose type name equals the current view's type name;
                    // all other rows start with IsExport false.
                    if (string.Equals(curObject.Name, prSpExport.Name))
                        prSpExport.IsExport = true;

                    prSpExport.Save();

                    // The collection filled here is the one Execute iterates, so its order is the
                    // order of the Catalog and Document elements in the file.
                    prExport.prSpExportCollection.Add(prSpExport); 
                }
            }
            // The file name uses the current culture's short date pattern plus hour, minute and
            // second without zero padding. For example, a time of 9:05:03 yields the suffix
            // "_9_5_3.xml".
            prExport.FileName = "export_" + DateTime.Now.ToShortDateString() + "_" + DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString() + ".xml";
            // The default folder is the user's Personal (documents) folder. The user can change
            // both the folder and the file name in the popup.
            prExport.FolderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // The commit happens before the view is created, so the setup object and its rows
            // already exist in this object space when the popup opens.
            objectSpace.CommitChanges();
              

            string viewId = Application.GetDetailViewId(typeof(Ixlatro.Calculation.Module.Controllers.prExport));
            // The view is created as a root view over the popup's object space, and prExport is
            // its current object. Execute later reads that object from
            // PopupWindowViewCurrentObject.
            DevExpress.ExpressApp.DetailView dw = Application.CreateDetailView(objectSpace, viewId, true, prExport);
            // Edit mode lets the user change the file name, the folder, the partial-export switch
            // and the row flags before accepting.
            dw.ViewEditMode = ViewEditMode.Edit;
            e.View = dw;
        }



        /// <summary>
        /// Every Export_ method follows one contract that Execute relies on. It must be public and
        /// not overloaded, because it is found with GetMethod by name alone. It takes (bool
        /// isSingletonExport, List&lt;dcExportList&gt; filterlist) and returns a Tuple whose Item1
        /// is the section element and whose Item2 is the exported count as text. This one writes a
        /// Catalog element with CatalogId "KatEd" and one Item per unit with Code, Name and Abbr.
        /// </summary>
        public Tuple<XElement, string> Export_KatEd(bool isSingletonExport, List<dcExportList> filterlist)
        {
            // Counts only the items that pass the filter. It is returned as a string and shown in
            // the journal as "Выгружено - n".
            int i = 0;

            XElement root = new XElement("Catalog");
            XAttribute xCatalogId = new XAttribute("CatalogId", "KatEd");
            root.Add(xCatalogId);

            // Reads every KatEd through the list view's ObjectSpace, not the popup's, and filters
            // in memory.
            foreach (KatEd Item in ObjectSpace.GetObjects<KatEd>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                   
                    // Reached when exporting everything, or when filterlist holds an entry with
                    // this Oid. Execute has already narrowed filterlist to entries whose Name is
                    // this type, so only the Oid is compared. Example: a filter with Oids 3 and 7
                    // exports just those two rows, and i ends at 2.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("Code", Item.Code == null ? "" : Item.Code)
                         , new XAttribute("Name", Item.Name == null ? "" : Item.Name)
                         , new XAttribute("Abbr", Item.Abbr == null ? "" : Item.Abbr)
                         );

                    // Null strings were turned into empty attributes above, because XAttribute
                    // rejects a null value. An absent Abbr therefore appears as Abbr="" rather
                    // than being left out.
                    root.Add(xItemElement);
                }
            }

            // Item1 goes under Catalogs, and Item2 becomes the journal message.
            return new Tuple<XElement, string>(root, i.ToString());
        }

        /// <summary>
        /// Writes the KatMCUsl catalog. Each Item carries scalar fields, references written as the
        /// referenced object's Code, and two nested ItemSP blocks: one listing unit conversions
        /// (KatMCUslSP_KatEd) and one listing document requirements (KatMCUslSP_KatDocReq).
        /// </summary>
        public Tuple<XElement, String> Export_KatMCUsl(bool isSingletonExport, List<dcExportList> filterlist)
        {
            // The enum is written as its display caption, not as its numeric value. Whatever reads
            // the file therefore has to map captions back to enum values.
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_TypeMCUsl = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_TypeMCUsl));


            int i = 0;

            XElement MasterItem = new XElement("Catalog");
            XAttribute xCatalogId = new XAttribute("CatalogId", "KatMCUsl");
            MasterItem.Add(xCatalogId);

            // Every item is loaded, and detail rows are queried separately per exported item. The
            // cost is one extra query per spec block for each item that passes the filter.
            foreach (KatMCUsl Item in ObjectSpace.GetObjects<KatMCUsl>())
                {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                    {
                    // Uses the same filter rule as the other Export_ methods. Booleans are written
                    // as lowercase "true" or "false". The basis item and the unit are written by
                    // Code, so a null reference gives an empty attribute.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                        new XAttribute("Code", Item.Code == null ? "" : Item.Code),
                        new XAttribute("Name", Item.Name == null ? "" : Item.Name),
                        new XAttribute("EnuTypeMCUsl", enu_TypeMCUsl.GetCaption(Item.EnuTypeMCUsl)),
                        new XAttribute("KatEd_Code", Item.KatEd == null ? "" : Item.KatEd.Code),
                        new XAttribute("IsDSE", Item.IsDSE ? "true" : "false"),
                        new XAttribute("boHavePrice", Item.boHavePrice ? "true" : "false"),
                        new XAttribute("OKPD", Item.OKPD == null ? "" : Item.OKPD),
                        new XAttribute("EKPS", Item.EKPS == null ? "" : Item.EKPS),
                        new XAttribute("FNN", Item.FNN == null ? "" : Item.FNN),
                        new XAttribute("KatMCUsl_Code_Basis", Item.KatMCUslBasis == null ? "" : Item.KatMCUslBasis.Code),
                        new XAttribute("IsMain", Item.IsMain ? "true" : "false")
                        );



                    //Спецификация SPID="KatMCUslSP_KatEd"
                    //==========
                    XElement xItemSP1 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId1 = new XAttribute("SPId", "KatMCUslSP_KatEd");
                    // The SPId attribute names which detail table the nested Items belong to; each
                    // block keeps its own SPId even when it has no rows.
                    xItemSP1.Add(xSPId1);

                    //Создадим специфкацию
                    foreach (KatMCUslSP_KatEd SpItem in ObjectSpace.GetObjects<KatMCUslSP_KatEd>(DevExpress.Data.Filtering.CriteriaOperator.Parse("KatMCUsl = ?", Item)))
                        {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatEd_Code", SpItem.KatEd == null ? "" : SpItem.KatEd.Code),
                             new XAttribute("doKoeff", SpItem.doKoeff)
                            );

                        //Строка
                        xItemSP1.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP1);
                    

                    //Спецификация SPID="KatMCUslSP_KatDocReq"
                    //==========
                    XElement xItemSP = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId = new XAttribute("SPId", "KatMCUslSP_KatDocReq");
                    // The second block uses the same query pattern and lists each required
                    // document's Code with its doValue.
                    xItemSP.Add(xSPId);

                    //Создадим специфкацию
                    foreach (KatMCUslSP_KatDocReq SpItem in ObjectSpace.GetObjects<KatMCUslSP_KatDocReq>(DevExpress.Data.Filtering.CriteriaOperator.Parse("KatMCUsl = ?", Item)))
                        {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatDocReq_Code", SpItem.KatDocReq == null ? "" : SpItem.KatDocReq.Code),
                             new XAttribute("doValue", SpItem.doValue)
                            );

                        //Строка
                        xItemSP.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP);
                    


                    //Добавим в Номенклатуру КонецСпецификации        
                    MasterItem.Add(xItemElement);

                }

            }
            // The count covers only the header items; detail rows are not included in it.
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes the KatOrg catalog with Code, Name and the INN, KPP and OGRN text fields, turning
        /// null text into empty attributes.
        /// </summary>
        public Tuple<XElement, string> Export_KatOrg(bool isSingletonExport, List<dcExportList> filterlist)
        {
            int i = 0;

            XElement root = new XElement("Catalog");
            XAttribute xCatalogId = new XAttribute("CatalogId", "KatOrg");
            root.Add(xCatalogId);

            foreach (KatOrg Item in ObjectSpace.GetObjects<KatOrg>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                    
                    // Uses the same filter rule as Export_KatEd: either exporting all, or the Oid
                    // is present in the type-narrowed filter.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("Code", Item.Code == null ? "" : Item.Code)
                         , new XAttribute("Name", Item.Name == null ? "" : Item.Name)
                         , new XAttribute("INN", Item.INN == null ? "" : Item.INN)
                         , new XAttribute("KPP", Item.KPP == null ? "" : Item.KPP)
                         , new XAttribute("OGRN", Item.OGRN == null ? "" : Item.OGRN)
                         );

                    root.Add(xItemElement);
                }
            }

            return new Tuple<XElement, string>(root, i.ToString());
        }

        /// <summary>
        /// Writes the KatArtCalc catalog. The three formula texts are copied verbatim, and the
        /// parent is written as its Code in KatArtCalc_Code, so the tree is rebuilt by code; a root
        /// entry has an empty parent code.
        /// </summary>
        public Tuple<XElement, string> Export_KatArtCalc(bool isSingletonExport, List<dcExportList> filterlist)
        {
            int i = 0;

            XElement MasterItem = new XElement("Catalog");
            // Despite the variable name, the attribute written is CatalogId="KatArtCalc", like in
            // the other catalogs.
            XAttribute xRightTableId = new XAttribute("CatalogId", "KatArtCalc");
            MasterItem.Add(xRightTableId);

            foreach (KatArtCalc Item in ObjectSpace.GetObjects<KatArtCalc>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0 ) || !isSingletonExport)
                {
                    
                    // Uses the same filter rule as the other catalogs.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                     new XAttribute("Code", Item.Code == null ? "" : Item.Code),
                    new XAttribute("Name", Item.Name == null ? "" : Item.Name),
                    new XAttribute("FormulaPercent", Item.FormulaPercent == null ? "" : Item.FormulaPercent),
                    new XAttribute("FormulaPlan", Item.FormulaPlan == null ? "" : Item.FormulaPlan),
                    new XAttribute("FormulaFact", Item.FormulaFact == null ? "" : Item.FormulaFact),
                    new XAttribute("KatArtCalc_Code", Item.Parent == null ? "" : Item.Parent.Code)
                    );

                    MasterItem.Add(xItemElement);
                }
            }
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes KatPeriod as a single Item that holds the smallest and largest iYear among all
        /// periods. The output depends on neither parameter, so a partial export that reaches this
        /// type still gets the full year range.
        /// </summary>
        public Tuple<XElement, string> Export_KatPeriod(bool isSingletonExport, List<dcExportList> filterlist)
        {
            int i = 0;

            XElement MasterItem = new XElement("Catalog");
            XAttribute xCatalogId = new XAttribute("CatalogId", "KatPeriod");
            MasterItem.Add(xCatalogId);

            //Этот каталог имеет специфику - определяем только максимальный и минимальный год
            //=============
            IList<KatPeriod> KatPeriods = ObjectSpace.GetObjects<KatPeriod>();
            // Both bounds start at the current year, so the range always includes it. Example:
            // with the current year Y and periods of years Y-2 and Y-1, MinYear is Y-2 and MaxYear
            // stays Y. With no periods at all, both equal Y.
            int Min_Year = DateTime.Now.Year;
            int Max_Year = DateTime.Now.Year;
            // A single pass over all periods widens the range in both directions.
            foreach (KatPeriod Item in KatPeriods)
            {
                if (Min_Year > Item.iYear) Min_Year = Item.iYear;
                if (Max_Year < Item.iYear) Max_Year = Item.iYear;
            }

                    // The count is always 1, even when no periods exist, because exactly one Item
                    // is written.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("MinYear", Min_Year)
                         , new XAttribute("MaxYear", Max_Year)
                         );

                    MasterItem.Add(xItemElement);


            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes the KatCipherCost catalog with only each item's Code.
        /// </summary>
        public Tuple<XElement, string> Export_KatCipherCost(bool isSingletonExport, List<dcExportList> filterlist)
        {
            int i = 0;

            XElement root = new XElement("Catalog");
            XAttribute xCatalogId = new XAttribute("CatalogId", "KatCipherCost");
            root.Add(xCatalogId);

            foreach (KatCipherCost Item in ObjectSpace.GetObjects<KatCipherCost>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                    
                    // Uses the same filter rule as the other catalogs; a null Code is written as
                    // an empty attribute.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("Code", Item.Code == null ? "" : Item.Code));

                    root.Add(xItemElement);
                }
            }

            return new Tuple<XElement, string>(root, i.ToString());
        }

        /// <summary>
        /// Writes the KatDogovor catalog. Each Item holds the number and the date; other objects
        /// refer to a contract by its NoDoc in their KatDogovor_NoDoc attributes.
        /// </summary>
        public Tuple<XElement, string> Export_KatDogovor(bool isSingletonExport, List<dcExportList> filterlist)
        {
            int i = 0;

            XElement MasterItem = new XElement("Catalog");
            XAttribute xCatalogId = new XAttribute("CatalogId", "KatDogovor");
            MasterItem.Add(xCatalogId);


            foreach (KatDogovor Item in ObjectSpace.GetObjects<KatDogovor>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                   
                    // dDoc is written with ToShortDateString, so its text format follows the
                    // culture of the exporting machine.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                          new XAttribute("NoDoc", Item.NoDoc == null ? "" : Item.NoDoc),
                         new XAttribute("dDoc", Item.dDoc.ToShortDateString())
                         );

                    MasterItem.Add(xItemElement);
                }
            }
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }




        //=======================================

        public Tuple<XElement, string> Export_KatEcoNorm(bool isSingletonExport, List<dcExportList> filterlist)
        {
            // Export_KatEcoNorm writes the KatEcoNorm catalog with Code and Name per item, plus
            // one KatEcoNormSP block listing each dated value (dStart, doValue) that belongs to
            // the item.
            int i = 0;

            XElement MasterItem = new XElement("Catalog");
            XAttribute xRightTableId = new XAttribute("CatalogId", "KatEcoNorm");
            MasterItem.Add(xRightTableId);

            // All norms are loaded, and the filter below narrows them by Oid.
            foreach (KatEcoNorm Item in ObjectSpace.GetObjects<KatEcoNorm>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                    
                    // Uses the same filter rule as the other catalogs.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("Code", Item.Code == null ? "" : Item.Code),
                         new XAttribute("Name", Item.Name == null ? "" : Item.Name)
                         );

                    //Спецификация SPID="KatEcoNormSP"
                    //==========
                    XElement xItemSP = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId = new XAttribute("SPId", "KatEcoNormSP");
                    // Rows are selected with the criteria "KatEcoNorm = ?" bound to the current
                    // norm. Their dStart uses the culture's short date format, and doValue is
                    // written culture-invariantly.
                    xItemSP.Add(xSPId);

                    //Создадим специфкацию
                    foreach (KatEcoNormSP SpItem in ObjectSpace.GetObjects<KatEcoNormSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("KatEcoNorm = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("dStart", SpItem.dStart.ToShortDateString()),
                             new XAttribute("doValue", SpItem.doValue)
                            );

                        //Строка
                        xItemSP.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP);

                    MasterItem.Add(xItemElement);
                }
            }
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes the KatDocReq catalog with Code and Name. Export_KatMCUsl, Export_Costing and
        /// their spec blocks refer to these entries by Code.
        /// </summary>
        public Tuple<XElement, string> Export_KatDocReq(bool isSingletonExport, List<dcExportList> filterlist)
        {
            int i = 0;

            XElement MasterItem = new XElement("Catalog");
            XAttribute xRightTableId = new XAttribute("CatalogId", "KatDocReq");
            MasterItem.Add(xRightTableId);

            foreach (KatDocReq Item in ObjectSpace.GetObjects<KatDocReq>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                    
                    // Uses the same filter rule as the other catalogs.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                     new XAttribute("Code", Item.Code == null ? "" : Item.Code),
                    new XAttribute("Name", Item.Name == null ? "" : Item.Name)
                    );

                    MasterItem.Add(xItemElement);
                }
            }
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes Costing documents. Each Item has header attributes and then seven ItemSP blocks
        /// in fixed order: CostingSP, CostingSP_Trans, CostingSP_Products, CostingSP_Goods,
        /// CostingSP_WorkCost, CostingSP_Expense and CostingSP_KatDocReq. Each block is queried
        /// with "Costing = ?" bound to the current document.
        /// </summary>
        public Tuple<XElement, string> Export_Costing(bool isSingletonExport, List<dcExportList> filterlist)
        {
            // The three enum properties are written as captions through these descriptors, which
            // are built once per call rather than once per item.
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_Status = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_Status));
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_MethodCalc = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_MethodCalc));
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_TypeCosting = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_TypeCosting));
            
            int i = 0;


            // Documents use a Document element with DocumentId, while catalogs use Catalog with
            // CatalogId; Execute places them under Documents and Catalogs respectively.
            XElement MasterItem = new XElement("Document");
            XAttribute xDocumentId = new XAttribute("DocumentId", "Costing");
            MasterItem.Add(xDocumentId);
            
                foreach (Costing Item in ObjectSpace.GetObjects<Costing>())
                {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                    {
                    // Uses the same filter rule as the catalogs. In the header, KatEd_Code is
                    // reached through KatMCUslSP_KatEd, and both levels are checked for null. The
                    // period is written as its start and end dates in short date format, and the
                    // basis costing as its NoDoc.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("NoDoc", Item.NoDoc == null ? "" : Item.NoDoc)
                         , new XAttribute("dDoc", Item.dDoc.ToShortDateString())
                         , new XAttribute("KatCipherCost_Code", Item.KatCipherCost == null ? "" : Item.KatCipherCost.Code)
                         , new XAttribute("KatDogovor_NoDoc", Item.KatDogovor == null ? "" : Item.KatDogovor.NoDoc)
                         , new XAttribute("KatPeriod_DStart", Item.KatPeriod == null ? "" : Item.KatPeriod.DStart.ToShortDateString())
                         , new XAttribute("KatPeriod_DEnd", Item.KatPeriod == null ? "" : Item.KatPeriod.DEnd.ToShortDateString())
                         , new XAttribute("KatMCUsl_Code", Item.KatMCUsl == null ? "" : Item.KatMCUsl.Code)
                         , new XAttribute("KatEd_Code", Item.KatMCUslSP_KatEd == null || Item.KatMCUslSP_KatEd.KatEd == null ? "" : Item.KatMCUslSP_KatEd.KatEd.Code)
                         , new XAttribute("EnuStatus", enu_Status.GetCaption(Item.EnuStatus))
                         , new XAttribute("EnuMethodCalc", enu_MethodCalc.GetCaption(Item.EnuMethodCalc))
                         , new XAttribute("Costing_NoDoc_Basis", Item.CostingBasis == null ? "" : Item.CostingBasis.NoDoc)
                         , new XAttribute("EnuTypeCosting", enu_TypeCosting.GetCaption(Item.EnuTypeCosting))
                          
                         );



                    //Спецификация SPID="CostingSP"
                    //==========
                    XElement xItemSP = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId = new XAttribute("SPId", "CostingSP");
                    // CostingSP rows carry their own code and name together with percentages and
                    // plan and fact sums; the numbers are written culture-invariantly.
                    xItemSP.Add(xSPId);

                    //Создадим специфкацию
                    foreach (CostingSP SpItem in ObjectSpace.GetObjects<CostingSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Costing = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("SpCode", SpItem.SpCode == null ? "" : SpItem.SpCode),
                             new XAttribute("SpName", SpItem.SpName == null ? "" : SpItem.SpName),
                             new XAttribute("doPercent_Fact", SpItem.doPercent_Fact),
                             new XAttribute("doAppSum_Plan", SpItem.doAppSum_Plan),
                             new XAttribute("doAppSum_Fact", SpItem.doAppSum_Fact)
                            );

                        //Строка
                        xItemSP.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP);



                    //Спецификация SPID="CostingSP_Trans"
                    //==========
                    XElement xItemSP1 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId1 = new XAttribute("SPId", "CostingSP_Trans");
                    // In this block KatArtCalc_Code and KatOrg_Name are text properties of the row
                    // and are copied as they are, while KatMCUsl is a reference and is written as
                    // its Code.
                    xItemSP1.Add(xSPId1);

                    //Создадим специфкацию
                    foreach (CostingSP_Trans SpItem in ObjectSpace.GetObjects<CostingSP_Trans>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Costing = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatArtCalc_Code", SpItem.KatArtCalc_Code == null ? "" : SpItem.KatArtCalc_Code),
                             new XAttribute("Tidk", SpItem.Tidk == null ? "" : SpItem.Tidk),
                             new XAttribute("KatMCUsl_Code", SpItem.KatMCUsl == null ? "" : SpItem.KatMCUsl.Code),
                             new XAttribute("KatOrg_Name", SpItem.KatOrg_Name == null ? "" : SpItem.KatOrg_Name),
                             new XAttribute("Document01", SpItem.Document01 == null ? "" : SpItem.Document01),
                             new XAttribute("Document02", SpItem.Document02 == null ? "" : SpItem.Document02),
                             new XAttribute("SchetSubSch", SpItem.SchetSubSch == null ? "" : SpItem.SchetSubSch),
                             new XAttribute("doKol", SpItem.doKol),
                             new XAttribute("doPrice", SpItem.doPrice)

                            );

                        //Строка
                        xItemSP1.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP1);




                    //Спецификация SPID="CostingSP_Products"
                    //==========
                    XElement xItemSP2 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId2 = new XAttribute("SPId", "CostingSP_Products");
                    // The Products rows are written with the same attribute layout as the Trans
                    // rows.
                    xItemSP2.Add(xSPId2);

                    //Создадим специфкацию
                    foreach (CostingSP_Products SpItem in ObjectSpace.GetObjects<CostingSP_Products>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Costing = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatArtCalc_Code", SpItem.KatArtCalc_Code == null ? "" : SpItem.KatArtCalc_Code),
                             new XAttribute("Tidk", SpItem.Tidk == null ? "" : SpItem.Tidk),
                             new XAttribute("KatMCUsl_Code", SpItem.KatMCUsl == null ? "" : SpItem.KatMCUsl.Code),
                             new XAttribute("KatOrg_Name", SpItem.KatOrg_Name == null ? "" : SpItem.KatOrg_Name),
                             new XAttribute("Document01", SpItem.Document01 == null ? "" : SpItem.Document01),
                             new XAttribute("Document02", SpItem.Document02 == null ? "" : SpItem.Document02),
                             new XAttribute("SchetSubSch", SpItem.SchetSubSch == null ? "" : SpItem.SchetSubSch),
                             new XAttribute("doKol", SpItem.doKol),
                             new XAttribute("doPrice", SpItem.doPrice)

                            );

                        //Строка
                        xItemSP2.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP2);
                    

                    //Спецификация SPID="CostingSP_Goods"
                    //==========
                    XElement xItemSP3 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId3 = new XAttribute("SPId", "CostingSP_Goods");
                    // The Goods rows use the Trans layout plus Costing_NoDoc_Basis, which is the
                    // NoDoc of the row's basis costing or empty.
                    xItemSP3.Add(xSPId3);

                    //Создадим специфкацию
                    foreach (CostingSP_Goods SpItem in ObjectSpace.GetObjects<CostingSP_Goods>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Costing = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatArtCalc_Code", SpItem.KatArtCalc_Code == null ? "" : SpItem.KatArtCalc_Code),
                             new XAttribute("Tidk", SpItem.Tidk == null ? "" : SpItem.Tidk),
                             new XAttribute("KatMCUsl_Code", SpItem.KatMCUsl == null ? "" : SpItem.KatMCUsl.Code),
                             new XAttribute("KatOrg_Name", SpItem.KatOrg_Name == null ? "" : SpItem.KatOrg_Name),
                             new XAttribute("Document01", SpItem.Document01 == null ? "" : SpItem.Document01),
                             new XAttribute("Document02", SpItem.Document02 == null ? "" : SpItem.Document02),
                             new XAttribute("SchetSubSch", SpItem.SchetSubSch == null ? "" : SpItem.SchetSubSch),
                             new XAttribute("doKol", SpItem.doKol),
                             new XAttribute("doPrice", SpItem.doPrice),
                             new XAttribute("Costing_NoDoc_Basis", SpItem.CostingBasis == null ? "" : SpItem.CostingBasis.NoDoc)


                            );

                        //Строка
                        xItemSP3.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP3);



                    //Спецификация SPID="CostingSP_WorkCost"
                    //==========
                    XElement xItemSP4 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId4 = new XAttribute("SPId", "CostingSP_WorkCost");
                    // The WorkCost rows have a Name in place of the product and organisation
                    // fields, and they have no account field.
                    xItemSP4.Add(xSPId4);

                    //Создадим специфкацию
                    foreach (CostingSP_WorkCost SpItem in ObjectSpace.GetObjects<CostingSP_WorkCost>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Costing = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatArtCalc_Code", SpItem.KatArtCalc_Code == null ? "" : SpItem.KatArtCalc_Code),
                             new XAttribute("Tidk", SpItem.Tidk == null ? "" : SpItem.Tidk),
                             new XAttribute("Name", SpItem.Name == null ? "" : SpItem.Name),
                             new XAttribute("Document01", SpItem.Document01 == null ? "" : SpItem.Document01),
                             new XAttribute("Document02", SpItem.Document02 == null ? "" : SpItem.Document02),
                             new XAttribute("doKol", SpItem.doKol),
                             new XAttribute("doPrice", SpItem.doPrice)

                            );

                        //Строка
                        xItemSP4.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP4);


                    //Спецификация SPID="CostingSP_Expense"
                    //==========
                    XElement xItemSP5 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId5 = new XAttribute("SPId", "CostingSP_Expense");
                    // The Expense rows hold only one document field, one account field and a
                    // single doSumma amount.
                    xItemSP5.Add(xSPId5);

                    //Создадим специфкацию
                    foreach (CostingSP_Expense SpItem in ObjectSpace.GetObjects<CostingSP_Expense>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Costing = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatArtCalc_Code", SpItem.KatArtCalc_Code == null ? "" : SpItem.KatArtCalc_Code),
                             new XAttribute("Tidk", SpItem.Tidk == null ? "" : SpItem.Tidk),
                             new XAttribute("Name", SpItem.Name == null ? "" : SpItem.Name),
                             new XAttribute("Document01", SpItem.Document01 == null ? "" : SpItem.Document01),
                             new XAttribute("SchetSubSch", SpItem.SchetSubSch == null ? "" : SpItem.SchetSubSch),
                             new XAttribute("doSumma", SpItem.doSumma)
                            );

                        //Строка
                        xItemSP5.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP5);


                    //Спецификация SPID="CostingSP_KatDocReq"
                    //==========
                    XElement xItemSP6 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId6 = new XAttribute("SPId", "CostingSP_KatDocReq");
                    // This block uses the same layout as the KatMCUsl document-requirement block:
                    // a KatDocReq Code and a doValue.
                    xItemSP6.Add(xSPId6);

                    //Создадим специфкацию
                    foreach (CostingSP_KatDocReq SpItem in ObjectSpace.GetObjects<CostingSP_KatDocReq>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Costing = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatDocReq_Code", SpItem.KatDocReq == null ? "" : SpItem.KatDocReq.Code),
                             new XAttribute("doValue", SpItem.doValue)
                            );

                        //Строка
                        xItemSP6.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP6);                    


                    //Добавим документ       
                    MasterItem.Add(xItemElement);

                }

            }
            // The count covers only Costing headers that passed the filter.
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes Order documents. The header references the organisation by Code and the contract
        /// by NoDoc, and one OrderSP block lists the ordered items.
        /// </summary>
        public Tuple<XElement, string> Export_Order(bool isSingletonExport, List<dcExportList> filterlist)
        {
            // Status and price type are written as enum captions.
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_Status = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_Status));
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_TypePrice = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_TypePrice));
            
         
            int i = 0;


            // The Document element carries DocumentId "Order".
            XElement MasterItem = new XElement("Document");
            XAttribute xDocumentId = new XAttribute("DocumentId", "Order");
            MasterItem.Add(xDocumentId);

            foreach (Order Item in ObjectSpace.GetObjects<Order>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                    
                    // Uses the same filter rule as the other exports.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("NoDoc", Item.NoDoc == null ? "" : Item.NoDoc)
                         , new XAttribute("dDoc", Item.dDoc.ToShortDateString())
                         , new XAttribute("KatOrg_Code", Item.KatOrg == null ? "" : Item.KatOrg.Code)
                         , new XAttribute("EnuStatus", enu_Status.GetCaption(Item.EnuStatus))
                         , new XAttribute("KatDogovor_NoDoc", Item.KatDogovor == null ? "" : Item.KatDogovor.NoDoc)
                         , new XAttribute("EnuTypePrice", enu_TypePrice.GetCaption(Item.EnuTypePrice))

                         );



                    //Спецификация SPID="OrderSP"
                    //==========
                    XElement xItemSP = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId = new XAttribute("SPId", "OrderSP");
                    // Each OrderSP row references its fact and plan costings by NoDoc, next to the
                    // matching prices. The unit is again reached through KatMCUslSP_KatEd, with
                    // both levels checked for null.
                    xItemSP.Add(xSPId);

                    //Создадим специфкацию
                    foreach (OrderSP SpItem in ObjectSpace.GetObjects<OrderSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Order = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("KatMCUsl_Code", SpItem.KatMCUsl == null ? "" : SpItem.KatMCUsl.Code),
                             new XAttribute("DDelivery", SpItem.DDelivery.ToShortDateString()),
                             new XAttribute("KatEd_Code", SpItem.KatMCUslSP_KatEd == null || SpItem.KatMCUslSP_KatEd.KatEd == null ? "" : SpItem.KatMCUslSP_KatEd.KatEd.Code),
                             new XAttribute("doKol", SpItem.doKol),
                             new XAttribute("KatCipherCost_Code", SpItem.KatCipherCost == null ? "" : SpItem.KatCipherCost.Code),
                             new XAttribute("Costing_NoDoc_Fact", SpItem.Costing_Fact == null ? "" : SpItem.Costing_Fact.NoDoc),
                             new XAttribute("doPrice_Fact", SpItem.doPrice_Fact),
                             new XAttribute("Costing_NoDoc_Plan", SpItem.Costing_Plan == null ? "" : SpItem.Costing_Plan.NoDoc),
                             new XAttribute("doPrice_Plan", SpItem.doPrice_Plan)               
                            );

                        //Строка
                        xItemSP.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP);   

                    
                    //Добавим документ       
                    MasterItem.Add(xItemElement);

                }

            }
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes Decision documents as header-only Items with no ItemSP block.
        /// </summary>
        public Tuple<XElement, string> Export_Decision(bool isSingletonExport, List<dcExportList> filterlist)
        {
         
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_Status = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_Status));
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_TypePrice = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_TypePrice));
            
            int i = 0;


            // The Document element carries DocumentId "Decision".
            XElement MasterItem = new XElement("Document");
            XAttribute xDocumentId = new XAttribute("DocumentId", "Decision");
            MasterItem.Add(xDocumentId);

            foreach (Decision Item in ObjectSpace.GetObjects<Decision>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                    
                    // Two organisations are written by Code, one in KatOrg_Code_MA and one in
                    // KatOrg_Code. dValidityTerm is written in short date format, and IsArh as
                    // lowercase "true" or "false".
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("NoDoc", Item.NoDoc == null ? "" : Item.NoDoc)
                         , new XAttribute("dDoc", Item.dDoc.ToShortDateString())
                         , new XAttribute("KatOrg_Code_MA", Item.KatOrg_MA == null ? "" : Item.KatOrg_MA.Code)
                         , new XAttribute("KatOrg_Code", Item.KatOrg == null ? "" : Item.KatOrg.Code)
                         , new XAttribute("dValidityTerm", Item.dValidityTerm.ToShortDateString())
                         , new XAttribute("KatMCUsl_Code", Item.KatMCUsl == null ? "" : Item.KatMCUsl.Code)
                         , new XAttribute("KatEd_Code", Item.KatMCUslSP_KatEd == null || Item.KatMCUslSP_KatEd.KatEd == null ? "" : Item.KatMCUslSP_KatEd.KatEd.Code)
                         , new XAttribute("doPrice", Item.doPrice)
                         , new XAttribute("EnuTypePrice", enu_TypePrice.GetCaption(Item.EnuTypePrice))
                         , new XAttribute("IsArh", Item.IsArh ? "true" : "false")
                         );

                    //Добавим документ       
                    MasterItem.Add(xItemElement);

                }

            }
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Writes Estimate documents with a header and two blocks: EstimateSP holds plan and fact
        /// sums in two columns each, and EstimateSP_Trans holds dated transactions.
        /// </summary>
        public Tuple<XElement, string> Export_Estimate(bool isSingletonExport, List<dcExportList> filterlist)
        {
            // Status and estimate type are written as enum captions.
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_Status = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_Status));
            DevExpress.ExpressApp.Utils.EnumDescriptor enu_TypeEstimate = new DevExpress.ExpressApp.Utils.EnumDescriptor(typeof(Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_TypeEstimate));
            
            int i = 0;


            // The Document element carries DocumentId "Estimate".
            XElement MasterItem = new XElement("Document");
            XAttribute xDocumentId = new XAttribute("DocumentId", "Estimate");
            MasterItem.Add(xDocumentId);

            foreach (Estimate Item in ObjectSpace.GetObjects<Estimate>())
            {
                //Выгружать выхранным или все
                if ((isSingletonExport && filterlist.FindAll(t => t.Oid == Item.Oid).Count > 0) || !isSingletonExport)
                {
                    
                    // Uses the same filter rule as the other exports; the period is written as its
                    // start and end dates.
                    i++;

                    //Строка
                    XElement xItemElement = new XElement("Item",
                         new XAttribute("NoDoc", Item.NoDoc == null ? "" : Item.NoDoc)
                         , new XAttribute("dDoc", Item.dDoc.ToShortDateString())
                         , new XAttribute("KatPeriod_DStart", Item.KatPeriod == null ? "" : Item.KatPeriod.DStart.ToShortDateString())
                         , new XAttribute("KatPeriod_DEnd", Item.KatPeriod == null ? "" : Item.KatPeriod.DEnd.ToShortDateString())
                         , new XAttribute("EnuStatus", enu_Status.GetCaption(Item.EnuStatus))
                         , new XAttribute("EnuTypeEstimate", enu_TypeEstimate.GetCaption(Item.EnuTypeEstimate))
                         );



                    //Спецификация SPID="EstimateSP"
                    //==========
                    XElement xItemSP = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId = new XAttribute("SPId", "EstimateSP");
                    // EstimateSP rows are selected with "Estimate = ?" bound to the current
                    // estimate.
                    xItemSP.Add(xSPId);

                    //Создадим специфкацию
                    foreach (EstimateSP SpItem in ObjectSpace.GetObjects<EstimateSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Estimate = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("SpCode", SpItem.SpCode == null ? "" : SpItem.SpCode),
                             new XAttribute("SpName", SpItem.SpName == null ? "" : SpItem.SpName),
                             new XAttribute("doSum_PlAll", SpItem.doSum_PlAll),
                             new XAttribute("doSum_PlGoz", SpItem.doSum_PlGoz),                             
                             new XAttribute("doSum_FAll", SpItem.doSum_FAll),
                             new XAttribute("doSum_FGoz", SpItem.doSum_FGoz)

                            );

                        //Строка
                        xItemSP.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP);   


                    //Спецификация SPID="EstimateSP_Trans"
                    //==========
                    XElement xItemSP1 = new XElement("ItemSP");

                    //Строка
                    XAttribute xSPId1 = new XAttribute("SPId", "EstimateSP_Trans");
                    // The Trans rows add a text type, sType, and their own short-format date next
                    // to the amount.
                    xItemSP1.Add(xSPId1);

                    //Создадим специфкацию
                    foreach (EstimateSP_Trans SpItem in ObjectSpace.GetObjects<EstimateSP_Trans>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Estimate = ?", Item)))
                    {
                        //Строка
                        XElement xItem = new XElement("Item",
                             new XAttribute("SpCode", SpItem.SpCode == null ? "" : SpItem.SpCode),
                             new XAttribute("Document01", SpItem.Document01 == null ? "" : SpItem.Document01),
                             new XAttribute("sType", SpItem.sType == null ? "" : SpItem.sType),
                             new XAttribute("dDoc", SpItem.dDoc.ToShortDateString()),
                             new XAttribute("doSumma", SpItem.doSumma)
                            );

                        //Строка
                        xItemSP1.Add(xItem);
                    }
                    //Добавим в Номенклатуру
                    xItemElement.Add(xItemSP1);

                    //Добавим документ       
                    MasterItem.Add(xItemElement);

                }

            }
            return new Tuple<XElement, string>(MasterItem, i.ToString());
        }

        /// <summary>
        /// Runs the export after the popup is accepted. It builds the partial filter if needed,
        /// writes a journal header, collects catalogs and then documents by calling the matching
        /// Export_ method for each row, saves the XML, commits the journal and opens it in a modal
        /// window. The file is always written, even when no type produced output.
        /// </summary>
        private void ActionExport_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // This is the prExport created in ActionExport_CustomizePopupWindowParams, with the
            // user's edits from the popup applied.
            prExport theObjectInPopupWindowView = (prExport)e.PopupWindowViewCurrentObject;

            // The journal lives in its own new object space. Each AppUniJournal entry is created
            // there and added to the container's BiList, and nothing is committed until the XML
            // file has been saved.
            IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal));
            Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal ListAppUniJournals = objectSpace.CreateObject<Ixlatro.Calculation.Module.BusinessObjects.ListAppUniJournal>();


            //Если выбрана выгрузка частичная
            List<dcExportList> filterlist = new List<dcExportList>();
            // In partial mode the filter comes from walking the object graph of the focused
            // object. In full mode filterlist stays empty, and each Export_ method ignores it.
            if (theObjectInPopupWindowView.SingletonExport == true)
            {
                // The Session comes from the list view's object space, cast to XPObjectSpace. The
                // cast throws InvalidCastException when that object space is of another kind.
                Session session = ((XPObjectSpace)View.ObjectSpace).Session;
                // For example, if the root is an Order with Oid 5, the result lists that Order and
                // every object reachable from it.
                filterlist = GetExportList(theObjectInPopupWindowView.curObjectFullName, theObjectInPopupWindowView.curObjectName, theObjectInPopupWindowView.curObjectOid, session);
            }


            // The path is joined with a backslash between the folder and the file name exactly as
            // the user left them.
            string path = theObjectInPopupWindowView.FolderName + "\\" + theObjectInPopupWindowView.FileName;
            
            // The same row collection is walked twice below, first for catalogs and then for
            // documents.
            XPCollection<prSpExport> SpExport = theObjectInPopupWindowView.prSpExportCollection;

            //Журнал обменов - путь к файлу выгрузки            
            Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal docRoot10 = objectSpace.CreateObject<Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal>();
            // The first journal entry records the target path, so the journal shows where the file
            // was written.
            docRoot10.Message = path;
            docRoot10.Name = "PathFileExport";
            docRoot10.JournalMsgType = Ixlatro.Calculation.Module.BusinessObjects.Enu_JournalMsgType.Ok;
            ListAppUniJournals.BiList.Add(docRoot10);            

            // Final layout: root, then Catalogs with one Catalog per type, then Documents with one
            // Document per type.
            XDocument xDoc = new XDocument();
            XElement root = new XElement("root");

            //Журнал обменов - раздел каталогов            
            Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal docRoot1 = objectSpace.CreateObject<Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal>();
            // This entry is the parent node for every catalog line that follows; each of those
            // lines points to it through its Parent property.
            docRoot1.Message = "Каталоги";
            docRoot1.Name = "Каталоги";
            docRoot1.JournalMsgType = Ixlatro.Calculation.Module.BusinessObjects.Enu_JournalMsgType.Ok;
            ListAppUniJournals.BiList.Add(docRoot1);

            XElement rootCatalogs = new XElement("Catalogs");

            // Rows are visited in collection order, which sets the order of the Catalog elements
            // in the file.
            foreach (prSpExport ItemOject in SpExport)
            {
                // A catalog row is taken when its kind is "Справочник" and either it is flagged or
                // partial mode is on. In partial mode every catalog row is considered whatever its
                // flag, and the filter check below decides.
                if ((ItemOject.IsExport && string.Equals(ItemOject.KindObject, "Справочник"))
                   || (theObjectInPopupWindowView.SingletonExport && string.Equals(ItemOject.KindObject, "Справочник"))
                   )
                {
                    // The method name is "Export_" plus the short type name. A type marked for
                    // export without such a public method returns null here and is skipped without
                    // any journal line.
                    var methods = this.GetType().GetMethod("Export_" + ItemOject.Name);

                    if (methods != null)
                    {

                        // Narrows the graph list to this type's entries, so each Export_ method
                        // compares only Oid values.
                        List<dcExportList> theObjectInPopupWindowViewList = filterlist.FindAll(t => string.Equals(t.Name, ItemOject.Name));

                        // In partial mode a type is exported only if the graph walk reached at
                        // least one of its objects. Example: a walk that touched only Order and
                        // KatOrg writes only those two sections and leaves KatEd out.
                        if (
                            (theObjectInPopupWindowView.SingletonExport && theObjectInPopupWindowViewList.Count > 0)
                             || (!theObjectInPopupWindowView.SingletonExport)
                             )
                        {

                            // Passes (SingletonExport, the narrowed list) to match the Export_
                            // signature. An exception thrown inside the method arrives wrapped in
                            // TargetInvocationException and aborts the export before anything is
                            // saved.
                            Tuple<XElement, string> result = (Tuple<XElement, string>)methods.Invoke(this, new object[] { theObjectInPopupWindowView.SingletonExport, theObjectInPopupWindowViewList });

                            // Each call contributes exactly one Catalog element.
                            rootCatalogs.Add(result.Item1);


                            //Журнал обменов                       
                            Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal docUn = (Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal)objectSpace.CreateObject<Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal>();
                            // Item2 is the count the Export_ method returned, for example
                            // "Выгружено - 12".
                            docUn.Message = "Выгружено - " + result.Item2;
                            // The line shows the caption with the type name in parentheses, such
                            // as "<caption> (KatEd)".
                            docUn.Name = ItemOject.HCaption + " (" + ItemOject.Name + ")";
                            docUn.JournalMsgType = Ixlatro.Calculation.Module.BusinessObjects.Enu_JournalMsgType.Ok;
                            // Nests the line under the catalogs header entry.
                            docUn.Parent = docRoot1;
                            ListAppUniJournals.BiList.Add(docUn);
                        }



                    }



                }
            }

            // The Catalogs element is added even when it is empty.
            root.Add(rootCatalogs);

            //Журнал обменов - раздел документов            
            Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal docRoot2 = objectSpace.CreateObject<Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal>();
            // This entry is the header node that all document lines point to.
            docRoot2.Message = "Документы";
            docRoot2.Name = "Документы";
            docRoot2.JournalMsgType = Ixlatro.Calculation.Module.BusinessObjects.Enu_JournalMsgType.Ok;
            ListAppUniJournals.BiList.Add(docRoot2);

            XElement rootDocuments = new XElement("Documents");

            // This loop is the catalog loop again, applied to rows whose kind is "Документ", and
            // its lines are nested under the documents header.
            foreach (prSpExport ItemOject in SpExport)
            {
                if ((ItemOject.IsExport && string.Equals(ItemOject.KindObject, "Документ"))
                    || (theObjectInPopupWindowView.SingletonExport && string.Equals(ItemOject.KindObject, "Документ"))
                   )
                {
                    // A missing Export_ method for a document type is skipped the same way as for
                    // catalogs.
                    var methods = this.GetType().GetMethod("Export_" + ItemOject.Name);

                    if (methods != null)
                    {
                        if (methods != null)
                        {

                            // Narrows the graph list by type name, as in the catalog loop.
                            List<dcExportList> theObjectInPopupWindowViewList = filterlist.FindAll(t => string.Equals(t.Name, ItemOject.Name));

                            if (
                                (theObjectInPopupWindowView.SingletonExport && theObjectInPopupWindowViewList.Count > 0)
                                 || (!theObjectInPopupWindowView.SingletonExport)
                                 )
                            {

                                // The result becomes one Document element with its count.
                                Tuple<XElement, string> result = (Tuple<XElement, string>)methods.Invoke(this, new object[] { theObjectInPopupWindowView.SingletonExport, theObjectInPopupWindowViewList });

                                rootDocuments.Add(result.Item1);


                                //Журнал обменов                       
                                Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal docUn = (Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal)objectSpace.CreateObject<Ixlatro.Calculation.Module.BusinessObjects.AppUniJournal>();
                                docUn.Message = "Выгружено - " + result.Item2;
                                docUn.Name = ItemOject.HCaption + " (" + ItemOject.Name + ")";
                                docUn.JournalMsgType = Ixlatro.Calculation.Module.BusinessObjects.Enu_JournalMsgType.Ok;
                                // Nests the line under the documents header entry.
                                docUn.Parent = docRoot2;
                                ListAppUniJournals.BiList.Add(docUn);
                            }
                        }



                    }

                }
            }


            // The Documents element is added even when it is empty.
            root.Add(rootDocuments);

            xDoc.Add(root);
            // XDocument.Save creates or overwrites the file at the path. A failure here throws
            // before CommitChanges, so no journal entries are stored for that attempt.
            xDoc.Save(path);

            //Сохраним результат
            objectSpace.CommitChanges();

            // Shows the journal container that was just committed, read-only, in a new modal
            // window.
            DetailView detailView = Application.CreateDetailView(objectSpace, ListAppUniJournals);
            detailView.ViewEditMode = ViewEditMode.View;

            e.ShowViewParameters.CreatedView = detailView;
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            // A DialogController supplies the buttons for closing the modal journal window.
            e.ShowViewParameters.Controllers.Add(Application.CreateController<DialogController>());

            // Reloads the list view's object space after the export.
            View.ObjectSpace.Refresh();
        }

        /// <summary>
        /// Finds the objects belonging to a partial export with a breadth-first walk over
        /// references and collections. varlist is the queue, and the result list doubles as the
        /// visited set, keyed by type short name plus Oid, so cycles and shared references end the
        /// walk. Example: an Order with Oid 5 that points to KatOrg 2 and holds OrderSP 10 and 11,
        /// both pointing to KatMCUsl 4, yields Order 5, KatOrg 2, OrderSP 10, OrderSP 11 and
        /// KatMCUsl 4 once; the back-references from the rows to Order 5 are dropped.
        /// </summary>
        public static List<dcExportList> GetExportList(string inObjFullName, string inObjName, int inObjOid, Session session)
        {
            // The result list; each entry holds the full class name, the short name and the Oid.
            List<dcExportList> theObjectInPopupWindowViewList = new List<dcExportList>();

            // The work queue, seeded with the root object and processed from the front.
            List<dcExportList> varlist = new List<dcExportList>();

            //Добавим корневой элемент в выгрузку и в перечень
            varlist.Add(new dcExportList(inObjFullName, inObjName, inObjOid));

            // Ends when the queue is empty. Every pass removes the front entry, whether it was
            // processed or skipped.
            while (varlist.Count > 0)
            {
                //Если мы не выгружали представленный
                if ((theObjectInPopupWindowViewList.Find(x => string.Equals(x.Name, varlist[0].Name) & x.Oid == (varlist[0].Oid))) == null)
                {
                    // An Oid of 0 is consumed without being recorded. This is what happens to the
                    // root when the focused object was not an XPObject, and the walk then returns
                    // an empty list.
                    if (varlist[0].Oid != 0) // Если экспортируемый - не пустой!!!
                    {
                        // The entry is recorded before its members are expanded, so references
                        // back to it are recognised as visited.
                        theObjectInPopupWindowViewList.Add(new dcExportList(varlist[0].FullClassName, varlist[0].Name, varlist[0].Oid));

                        // The CLR type comes from the type registry by full name, and the live
                        // object is loaded through the session by its Oid.
                        Type objType = XafTypesInfo.Instance.FindTypeInfo(varlist[0].FullClassName).Type;
                        object obj = session.FindObject(objType, DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid == ?", varlist[0].Oid)); //Найдем представленный объект
                        
                        // XPO class metadata supplies the members to walk. Only OwnMembers are
                        // visited, so members declared on base classes are not followed.
                        var ClassInfo = session.Dictionary.GetClassInfo(varlist[0].Name, varlist[0].FullClassName);
                        //Перебираем все его свойства и заполняем о них информацию
                        foreach (XPMemberInfo xm in ClassInfo.OwnMembers)
                        {
                            // A public member with a reference type points to a single related
                            // catalog or document object.
                            if ((xm.IsPublic) && (xm.ReferenceType != null))
                            {
                                Type objMasterType = XafTypesInfo.Instance.FindTypeInfo(xm.ReferenceType.ClassType.FullName).Type;
                                // The value is read through the CLR property of the same name. If
                                // that property does not exist, the member is skipped.
                                PropertyInfo objPropertyType = objType.GetProperty(xm.Name);
                                if (objPropertyType != null)
                                {
                                    Object objMaster = objPropertyType.GetValue(obj, null); //Справочник или документ
                                    // A null reference adds nothing to the queue.
                                    if (objMaster != null) //Если имеется элемент выгрузки                                       
                                    {
                                        // The Oid is read by reflection from the referenced type
                                        // and parsed as Int32, so the walk assumes integer Oids.
                                        PropertyInfo objPropertyOid = objMasterType.GetProperty("Oid"); //Oid справочника или документа
                                        if (objPropertyOid != null) //Oid заполнен                                       
                                        {
                                            Int32 Id = Int32.Parse(objPropertyOid.GetValue(objMaster, null).ToString());
                                            //Добавим в перебираемые элементы
                                            varlist.Add(new dcExportList(xm.ReferenceType.ClassType.FullName, xm.ReferenceType.ClassType.Name, Id));
                                        }

                                    }

                                }

                            }

                            //Добавим элементы входящие в коллекцию
                            if (xm.IsPublic && xm.IsCollection)
                            {
                                Type objMasterType = XafTypesInfo.Instance.FindTypeInfo(xm.CollectionElementType.FullName).Type;

                                PropertyInfo objPropertyType = objType.GetProperty(xm.Name);
                                if (objPropertyType != null)
                                {
                                    // The value is cast to IList and enumerated. A null collection
                                    // adds nothing.
                                    IList collection = (IList)objPropertyType.GetValue(obj, null);
                                    if (collection != null)
                                    {
                                        foreach (object ob in collection)
                                        {
                                            // Each element's runtime type provides its name and
                                            // Oid property, so elements of derived types are
                                            // recorded under their own names.
                                            PropertyInfo obP = ob.GetType().GetProperty("Oid");
                                            if (obP != null)
                                            {
                                                Int32 Id = Int32.Parse(obP.GetValue(ob, null).ToString());
                                                //Добавим в перебираемые элементы
                                                varlist.Add(new dcExportList(ob.GetType().FullName, ob.GetType().Name, Id));
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    //Убираем перебранный элемент
                    varlist.RemoveAt(0);
                }
                else
                {
                    //Если выгружали - убираем перебранный элемент
                    varlist.RemoveAt(0);
                }
            }
            // The root comes first, followed by the other entries in the order they were reached.
            // Execute uses only the entries whose Name has a matching setup row and Export_
            // method.
            return theObjectInPopupWindowViewList;
        }

        /// <summary>
        /// Sets IsExport on every row of the prExport that owns the focused row, then saves each
        /// one. It runs from the nested row list inside the popup.
        /// </summary>
        private void ActinoExpotrSelectAll_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The owner is reached through the focused row's prExport reference, so the whole
            // collection is covered, not only the selected rows.
            prSpExport theObjectInPopupWindowView = (prSpExport)View.CurrentObject;

            foreach (prSpExport ItemOject in theObjectInPopupWindowView.prExport.prSpExportCollection)
            {
                ItemOject.IsExport = true;
                ItemOject.Save();
            }
        }

        /// <summary>
        /// Toggles IsExport on the focused row alone and saves it, so the next Execute reads the
        /// new flag.
        /// </summary>
        private void ActionExpotrSelectCur_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            prSpExport currObject = (prSpExport)e.CurrentObject;

             // Flips the flag: true becomes false, and false becomes true.
             currObject.IsExport = (currObject.IsExport == false ? true : false);
            currObject.Save();
        }

        /// <summary>
        /// Disposes the component container, and with it the actions it owns, when disposing is
        /// true, then lets the base controller clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three actions in the container and wires their handlers. ActionExport
        /// targets root list views of any type. The two select actions target nested list views of
        /// prSpExport, which is the row list inside the popup detail view. Adding them to Actions
        /// at the end registers them with the framework.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ActionExport = new PopupWindowShowAction(this.components);
            this.ActionExpotrSelectAll = new SimpleAction(this.components);
            this.ActionExpotrSelectCur = new SimpleAction(this.components);
            // 
            // ActionExport
            // 
            this.ActionExport.AcceptButtonCaption = null;
            this.ActionExport.CancelButtonCaption = null;
            this.ActionExport.Caption = "Экспорт";
            this.ActionExport.Category = "View";
            this.ActionExport.ConfirmationMessage = null;
            this.ActionExport.Id = "ActionExport";
            this.ActionExport.TargetViewNesting = Nesting.Root;
            this.ActionExport.TargetViewType = ViewType.ListView;
            this.ActionExport.ToolTip = null;
            this.ActionExport.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ActionExport.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(this.ActionExport_CustomizePopupWindowParams);
            this.ActionExport.Execute += new PopupWindowShowActionExecuteEventHandler(this.ActionExport_Execute);
            // 
            // ActionExpotrSelectAll
            // 
            this.ActionExpotrSelectAll.Caption = "Выбрать всё";
            this.ActionExpotrSelectAll.Category = "View";
            this.ActionExpotrSelectAll.ConfirmationMessage = null;
            this.ActionExpotrSelectAll.Id = "ActionExpotrSelectAll";
            this.ActionExpotrSelectAll.TargetObjectType = typeof(prSpExport);
            this.ActionExpotrSelectAll.TargetViewNesting = Nesting.Nested;
            this.ActionExpotrSelectAll.TargetViewType = ViewType.ListView;
            this.ActionExpotrSelectAll.ToolTip = null;
            this.ActionExpotrSelectAll.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ActionExpotrSelectAll.Execute += new SimpleActionExecuteEventHandler(this.ActinoExpotrSelectAll_Execute);
            // 
            // ActionExpotrSelectCur
            // 
            this.ActionExpotrSelectCur.Caption = "Выбрать";
            this.ActionExpotrSelectCur.Category = "View";
            this.ActionExpotrSelectCur.ConfirmationMessage = null;
            this.ActionExpotrSelectCur.Id = "ActionExpotrSelectCur";
            this.ActionExpotrSelectCur.TargetObjectType = typeof(prSpExport);
            this.ActionExpotrSelectCur.TargetViewNesting = Nesting.Nested;
            this.ActionExpotrSelectCur.TargetViewType = ViewType.ListView;
            this.ActionExpotrSelectCur.ToolTip = null;
            this.ActionExpotrSelectCur.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ActionExpotrSelectCur.Execute += new SimpleActionExecuteEventHandler(this.ActionExpotrSelectCur_Execute);
            // 
            // ExportController
            // 
            this.Actions.Add(this.ActionExport);
            this.Actions.Add(this.ActionExpotrSelectAll);
            this.Actions.Add(this.ActionExpotrSelectCur);
        }
    }
}
