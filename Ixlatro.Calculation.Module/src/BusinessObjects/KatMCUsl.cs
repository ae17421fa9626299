/*
 * Defines a catalogue item (KatMCUsl) with two aggregated child link types: extra units with a
 * coefficient, and document requirements with a value. It also defines a view controller that
 * marks items created through the UI New action as IsMain. When IsDSE changes during normal
 * editing, OnChanged adds a KatMCUslSP_KatDocReq row for each KatDocReq that is not yet linked.
 * GetKatMCUsl finds an item by Code and can set its price flag, follow its KatMCUslBasis chain or
 * create it. Deletion is refused while a Costing, OrderSP or Decision row references the item.
 */
using System;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    /// <summary>
    /// The save rule makes only the pair of Code and EnuTypeMCUsl unique, so one code can exist
    /// under several types. The delete rules count references inside the current transaction as
    /// well.
    /// </summary>
    [DefaultClassOptions, ImageName("BO_KatMCUsl")]
    [DevExpress.Persistent.Base.NavigationItemAttribute("Справочники")]
    [XafDisplayName("Номенклатура")]
    [XafDefaultProperty("Name")]
    [ObjectCaptionFormat("{0:Code}, {0:Name}")]    
    [RuleCombinationOfPropertiesIsUnique("KatMCUsl_Rule_01", DefaultContexts.Save, "Code, EnuTypeMCUsl")]    
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatMCUsl_ImportPriority)]
    [RuleIsReferenced("DelCon_KatMCUsl_Costing", DefaultContexts.Delete, typeof(Costing), "KatMCUsl", CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, InvertResult = true, MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах.")]
    [RuleIsReferenced("DelCon_KatMCUsl_OrderSP", DefaultContexts.Delete, typeof(OrderSP), "KatMCUsl", CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, InvertResult = true, MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах.")]
    [RuleIsReferenced("DelCon_KatMCUsl_Decision", DefaultContexts.Delete, typeof(Decision), "KatMCUsl", CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, InvertResult = true, MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах.")]

    public class KatMCUsl : XPObject
    {

        /// <summary>
        /// This field is not persisted, so every object loaded from storage starts with false.
        /// Setting it to true makes OnChanged return early, so changing IsDSE creates no document
        /// requirement rows.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [NonPersistent]
        public bool IsImport;

        //общие поля
        private string code;
        /// <summary>
        /// GetKatMCUsl looks items up by Code alone. Because a code may repeat across EnuTypeMCUsl
        /// values, that lookup can match more than one record.
        /// </summary>
        [XafDisplayName("Код"), RuleRequiredField(DefaultContexts.Save), VisibleInLookupListView(true)]
        public string Code
        {
            get { return code; }
            set { SetPropertyValue("Code", ref code, value); }
        }

        private string name;
        [XafDisplayName("Наименование")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }

        private KatGlobalEnum.Enu_TypeMCUsl enutypemcusl;
        [XafDisplayName("Тип")]
        public KatGlobalEnum.Enu_TypeMCUsl EnuTypeMCUsl
        {
            get { return enutypemcusl; }
            set { SetPropertyValue("EnuTypeMCUsl", ref enutypemcusl, value); }
        }

        private KatEd kated;
        public KatEd KatEd
        {
            get { return kated; }
            set { SetPropertyValue("KatEd", ref kated, value); }
        }

        private string okpd;
        [XafDisplayName("ОКП/ОКПД2")]
        public string OKPD
        {
            get { return okpd; }
            set { SetPropertyValue("OKPD", ref okpd, value); }
        }

        private string ekps;
        [XafDisplayName("ЕКПС")]
        public string EKPS
        {
            get { return ekps; }
            set { SetPropertyValue("EKPS", ref ekps, value); }
        }

        private string fnn;
        [XafDisplayName("ФНН")]
        public string FNN
        {
            get { return fnn; }
            set { SetPropertyValue("FNN", ref fnn, value); }
        }

        private bool isdse;
        /// <summary>
        /// ImmediatePostData posts the checkbox value as soon as it is clicked. OnChanged therefore
        /// runs while the user is still editing, and the new requirement rows appear in the same
        /// view.
        /// </summary>
        [ImmediatePostData(true)]
        [XafDisplayName("ДСЕ")]
        public bool IsDSE
        {
            get { return isdse; }
            set { SetPropertyValue("IsDSE", ref isdse, value); }
        }

        private bool bohaveprice;
        /// <summary>
        /// The UI cannot edit this flag. GetKatMCUsl sets it to true when it is called with
        /// boSetHavePrice, both on an existing item and on a new one.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("Наличие цены")]
        public bool boHavePrice
        {
            get { return bohaveprice; }
            set { SetPropertyValue("boHavePrice", ref bohaveprice, value); }
        }


        //---спец поля
        private bool ismain;
        [XafDisplayName("Эталон")]
        public bool IsMain
        {
            get { return ismain; }
            set { SetPropertyValue("IsMain", ref ismain, value); }
        }

        /// <summary>
        /// This is a self-reference to a base item. GetKatMCUsl with TypeFind 1 follows one step of
        /// it, and TypeFind 2 follows up to ten steps.
        /// </summary>
        private KatMCUsl katmcusl;
        [XafDisplayName("Базовая ТМЦ")]
        public KatMCUsl KatMCUslBasis
        {
            get { return katmcusl; }
            set { SetPropertyValue("KatMCUslBasis", ref katmcusl, value); }
        }

        //коллекции       
        [Association("KatMCUsl-KatEd")]
        [Aggregated()]
        public XPCollection<KatMCUslSP_KatEd> KatMCUslSP_KatEdCollection
        {
            get { return GetCollection<KatMCUslSP_KatEd>("KatMCUslSP_KatEdCollection"); }
        }

        /// <summary>
        /// The rows are aggregated, so they belong to this item and are edited as part of it. New
        /// and Delete are disabled for them, so in this file rows are added only by OnChanged.
        /// </summary>
        [Association("KatMCUsl-KatDocReq")]
        [Aggregated()]
        public XPCollection<KatMCUslSP_KatDocReq> KatMCUslSP_KatDocReqCollection
        {
            get { return GetCollection<KatMCUslSP_KatDocReq>("KatMCUslSP_KatDocReqCollection"); }
        }

        public KatMCUsl(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();

            if (!IsLoading && !IsSaving)
            {
                if (IsImport == true) return;

            }

        }

        /// <summary>
        /// Changes made while the object is loading or saving are ignored. Without that guard,
        /// reading IsDSE from storage would start creating requirement rows.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);

            if (!IsLoading && !IsSaving)
            {
                if (IsImport==true) return;

                // Any change of IsDSE, to true or to false, adds the missing links. Links that
                // already exist are never removed.
                if (propertyName=="IsDSE")
                {
                   XPObjectSpace ObjectSpace=(XPObjectSpace)XPObjectSpace.FindObjectSpaceByObject(this);

                    // Parsing null gives no criterion, so every KatDocReq in the object space is
                    // loaded.
                    var listKatDocReq = ObjectSpace.GetObjects<KatDocReq>(CriteriaOperator.Parse(null));
                    foreach (KatDocReq curKatDocReq in listKatDocReq)
                    {
                        // The InTransaction lookup also sees links created earlier in the same
                        // unsaved session. This keeps a second change of IsDSE from adding
                        // duplicates, which KatMCUslSP_KatDocReq_Rule_01 would reject on save.
                        if (this.Session.FindObject<KatMCUslSP_KatDocReq>(PersistentCriteriaEvaluationBehavior.InTransaction, CriteriaOperator.Parse("KatMCUsl == ? and KatDocReq == ?", this, curKatDocReq)) == null)
                        {
                            // The row is created in the same object space as this item, so it is
                            // committed together with the item.
                            KatMCUslSP_KatDocReq katmcusl_katdocreq = ObjectSpace.CreateObject<KatMCUslSP_KatDocReq>();
                            katmcusl_katdocreq.KatMCUsl = this;
                            katmcusl_katdocreq.KatDocReq = curKatDocReq;
                            katmcusl_katdocreq.Save();
                        }

                    }

                }

            }
        }


        //функции
        public static KatMCUsl GetKatMCUsl(string KatMCUsl_Code, DevExpress.Xpo.Session cursession, int TypeFind = 0, bool boCreateNew = false,bool boSetHavePrice = false)
        {
            // The price flag and TypeFind below both act only on the item found here by exact
            // Code. A null code or an unknown code leaves OutKatMCUsl as null.
            KatMCUsl OutKatMCUsl = cursession.FindObject<KatMCUsl>(CriteriaOperator.Parse("Code == ?", KatMCUsl_Code));

            // The flag is set on the item that matches the code, before any redirect to a base
            // item. When TypeFind later returns a base item, that base item's boHavePrice is not
            // changed.
            if ((OutKatMCUsl != null) && (boSetHavePrice && !OutKatMCUsl.boHavePrice))
            {
                OutKatMCUsl.boHavePrice = true;
                OutKatMCUsl.Save();
            }

            if (TypeFind == 1)
            {
                // This follows one step only. For a chain A→B→C, asking for A returns B, and an
                // item with no basis returns itself.
                OutKatMCUsl = (OutKatMCUsl == null || OutKatMCUsl.KatMCUslBasis == null) ? OutKatMCUsl : OutKatMCUsl.KatMCUslBasis;
            }

            if (TypeFind == 2)
            {
                if ((OutKatMCUsl != null) && (OutKatMCUsl.KatMCUslBasis != null))
                {
                    // The loop remembers the last non-null item. For A→B→C it gives curObjPr = A,
                    // then B, then C, after which curObjCycle becomes null and C is returned. The
                    // counter stops after ten steps. A cycle A→B→A therefore ends on the tenth
                    // item visited, which is B, and a chain longer than ten returns the tenth item
                    // rather than its end.
                    int TypeobjCycle = 0;
                    KatMCUsl curObjCycle = OutKatMCUsl;
                    KatMCUsl curObjPr = OutKatMCUsl;
                    while ((curObjCycle != null) && (TypeobjCycle < 10))
                    {
                        TypeobjCycle += 1;
                        curObjPr = curObjCycle;
                        curObjCycle = curObjCycle.KatMCUslBasis != null ? curObjCycle.KatMCUslBasis : null;
                    }

                    OutKatMCUsl = curObjPr;
                }
            }

            // Neither TypeFind branch turns a found item into null, so a new item is created only
            // when the Code lookup itself finds nothing. The new item uses the code as its name
            // and has IsMain set to false.
            if ((OutKatMCUsl == null) && (boCreateNew))
            {
                OutKatMCUsl = new KatMCUsl(cursession);
                OutKatMCUsl.Code = KatMCUsl_Code;
                OutKatMCUsl.Name = KatMCUsl_Code;
                OutKatMCUsl.IsMain = false;
                OutKatMCUsl.boHavePrice = boSetHavePrice;
                OutKatMCUsl.Save();
            }

            // The result is null when nothing matches and boCreateNew is false.
            return OutKatMCUsl;

        }


    }

    /// <summary>
    /// Each unit may appear once per item, because the KatMCUsl and KatEd pair must be unique.
    /// KatEd is required on save.
    /// </summary>
    [XafDisplayName("Дополнительные ед. изм.")]
    [XafDefaultProperty("KatEd")]    
    [RuleCombinationOfPropertiesIsUnique("KatMCUslSP_KatEd_Rule_01", DefaultContexts.Save, "KatMCUsl, KatEd")]
    public class KatMCUslSP_KatEd : XPObject
    {

        //общие поля
        private KatEd kated;
        [RuleRequiredField(DefaultContexts.Save)]
        public KatEd KatEd
        {
            get { return kated; }
            set { SetPropertyValue("KatEd", ref kated, value); }
        }

        /// <summary>
        /// The display format shows two decimals, but the decimal value is stored with its full
        /// precision.
        /// </summary>
        private decimal dokoeff;
        [XafDisplayName("Коэфф.")]
        [ModelDefault("DisplayFormat", "{0:n2}"), ModelDefault("EditMask", "N")]
        public decimal doKoeff
        {
            get { return dokoeff; }
            set { SetPropertyValue("doKoeff", ref dokoeff, value); }
        }

        //другое
        private KatMCUsl katmcusl;
        [Association("KatMCUsl-KatEd")]
        public KatMCUsl KatMCUsl
        {
            get { return katmcusl; }
            set { SetPropertyValue("KatMCUsl", ref katmcusl, value); }
        }

        public KatMCUslSP_KatEd(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

    }

    /// <summary>
    /// The New and Delete actions are disabled, so users can only edit doValue on rows that
    /// OnChanged creates. The KatMCUsl and KatDocReq pair must be unique.
    /// </summary>
    [XafDisplayName("Требования док.")]
    [XafDefaultProperty("KatDocReq")]    
    [RuleCombinationOfPropertiesIsUnique("KatMCUslSP_KatDocReq_Rule_01", DefaultContexts.Save, "KatMCUsl, KatDocReq")]
    [Appearance("Delete_KatMCUslSP_KatDocReq", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_KatMCUslSP_KatDocReq", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class KatMCUslSP_KatDocReq : XPObject
    {
        private KatDocReq katdocreq;
        [RuleRequiredField(DefaultContexts.Save)]
        public KatDocReq KatDocReq
        {
            get { return katdocreq; }
            set { SetPropertyValue("KatDocReq", ref katdocreq, value); }
        }

        /// <summary>
        /// The value is shown and entered with three decimals.
        /// </summary>
        private decimal dovalue;
        [XafDisplayName("Значение")]
        [ModelDefault("DisplayFormat", "{0:n3}"), ModelDefault("EditMask", "n3")]
        public decimal doValue
        {
            get { return dovalue; }
            set { SetPropertyValue("doValue", ref dovalue, value); }
        }

        private KatMCUsl katmcusl;
        [Association("KatMCUsl-KatDocReq")]
        public KatMCUsl KatMCUsl
        {
            get { return katmcusl; }
            set { SetPropertyValue("KatMCUsl", ref katmcusl, value); }
        }

        public KatMCUslSP_KatDocReq(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
    
    
    /// <summary>
    /// The controller subscribes to ObjectCreated when it is activated and unsubscribes when it is
    /// deactivated. Any KatMCUsl created through the frame's New action therefore starts with
    /// IsMain set to true, while items created by GetKatMCUsl get false.
    /// </summary>
    public class CreateKatMCUsl : ViewController
    {
        NewObjectViewController controller;

        protected override void OnActivated()
        {
            base.OnActivated();
            controller = Frame.GetController<NewObjectViewController>();
            if (controller != null)
            {
                controller.ObjectCreated += new EventHandler<ObjectCreatedEventArgs>(controller_ObjectCreated);

            }
        }

        protected override void OnDeactivated()
        {
            if (controller != null)
            {
                // A new delegate instance still removes the handler, because delegates compare
                // equal when their target and method match.
                controller.ObjectCreated -= new EventHandler<ObjectCreatedEventArgs>(controller_ObjectCreated);
            }
            base.OnDeactivated();
        }


        void controller_ObjectCreated(object sender, ObjectCreatedEventArgs e)
        {
            // The `is` check is already false for null. The cast then applies only to KatMCUsl
            // objects, whatever view created them.
            if ((e.CreatedObject != null) && (e.CreatedObject is KatMCUsl))
            {
                ((KatMCUsl)e.CreatedObject).IsMain = true;
            }
        }
    }
}
