/*
 * Defines the persistent XPO documents for cost estimates, orders and contracts, and the logic
 * that fills or prices their lines. An Estimate owns standard cost-item lines (EstimateSP) and
 * separate detail lines (EstimateSP_Trans). Its standard lines are seeded from a fixed code table
 * chosen by the estimate's type, in two situations: when the New action creates an Estimate,
 * through the CreateEstimate controller, and when EnuTypeEstimate changes, where
 * Estimate.OnChanged deletes the old lines and seeds the new type. Each Order owns OrderSP lines
 * that recompute their plan or fact price whenever a costing is assigned. Setting IsImport on
 * Estimate or OrderSP turns these automatic reactions off.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using Ixlatro.Calculation.Module.BusinessObjects;


namespace Ixlatro.Calculation.Module.BusinessObjects
{
    #region Estimate
    /// <summary>
    /// The Appearance rule disables every item, EnuStatus included, whenever EnuStatus is anything
    /// other than Status_Temp, so only estimates in that status can be edited in the UI. The
    /// uniqueness rule rejects a save when another estimate already has the same NoDoc.
    /// </summary>
    [NavigationItem("Документы")]
    [XafDisplayName("Смета")]
    [XafDefaultProperty(nameof(NoDoc))]
    [UAExportKind("Документ")]
    [UAImportPriority(GlobalConstant.Estimate_ImportPriority)]
    [RuleCombinationOfPropertiesIsUnique("Estimate_Rule_01", DefaultContexts.Save, nameof(NoDoc))]
    [Appearance("Estimate_Status_Temp", TargetItems = "*;EnuStatus", Criteria = "EnuStatus != 'Status_Temp'", Enabled = false)]
    public class Estimate : XPObject
    {
        #region Variable
        /// <summary>
        /// This flag is not persisted and is false on every new instance. While it is true,
        /// OnChanged skips the delete-and-reseed reaction to a type change. Bulk property
        /// assignment should set it first, so that loaded lines are not replaced.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [NonPersistent]
        public Boolean IsImport = false;
        #endregion

        #region Конструктор
        public Estimate(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Static
        /// <summary>
        /// Adds the standard cost-item lines for the given type that the estimate does not yet
        /// have. Only TypeEstimate_GenE (11 codes, 0900.xx) and TypeEstimate_PropCost (10 codes,
        /// 0800.xx) have tables, so any other type adds nothing. Existing codes are skipped, which
        /// makes repeated calls add no duplicates. This also keeps the class's Estimate/SpCode
        /// uniqueness rule satisfied. The method is called both from OnChanged and from
        /// CreateEstimate.
        /// </summary>
        public static void InsertSP(KatGlobalEnum.Enu_TypeEstimate enu_typeestimate, Estimate estimate, XPObjectSpace objectspace)
        {
            if (enu_typeestimate == KatGlobalEnum.Enu_TypeEstimate.TypeEstimate_GenE)
            {
                String[,] sps = new String[,]
                {
                    {"0900.01","Амортизация основных средств общехозяйственного назначения"},
                    {"0900.02","Амортизация нематериальных активов"},
                    {"0900.03","Содержание и ремонт основных средств общехозяйственного назначения"},
                    {"0900.04","Содержание аппарата управления организацией и прочего общехозяйственного персонала"},
                    {"0900.05","Командировочные затраты"},
                    {"0900.06","Содержание пожарной службы, охраны"},
                    {"0900.07","Испытания для определения качества материальных ресурсов собственного изготовления и приобретаемых"},
                    {"0900.08","Затраты на подготовку и переподготовку работников организации. Затраты по подбору и найму работников"},
                    {"0900.09","Изобретательство и рационализаторство"},
                    {"0900.10","Охрана труда"},
                    {"0900.11","Прочие затраты общехозяйственного назначения"}
                };
                // GetUpperBound(0) returns the last row index, which is 10 for the 11-row table,
                // so the <= comparison visits every row.
                for (int i = 0; i <= sps.GetUpperBound(0); i++)
                {
                    // Looks in the object space for a line of this estimate that already carries
                    // the current code.
                    EstimateSP esp = objectspace.FindObject<EstimateSP>(CriteriaOperator.Parse("Estimate.Oid == ? and SpCode == ?", estimate, sps[i, 0]));
                    bool flag = false;
                    // Also scans the estimate's in-memory collection, so a line that is already
                    // attached there counts as present even if the lookup above does not return
                    // it.
                    foreach (EstimateSP item in estimate.EstimateSPCollection)
                    {
                        if (String.Equals(item.SpCode, sps[i, 0])) { flag = true; }
                    }
                    // A line is created only when neither check found the code. For example, if
                    // the estimate already holds 0900.05, only the other ten codes are added.
                    if (esp == null && !flag)
                    {
                        EstimateSP nesp = objectspace.CreateObject<EstimateSP>();
                        nesp.Estimate = estimate;
                        nesp.SpCode = sps[i, 0];
                        nesp.SpName = sps[i, 1];
                        // The new line is saved into the object space. It is not committed here;
                        // that happens when the surrounding object space is committed.
                        nesp.Save();
                    }
                }
            }
            // This is a separate if rather than an else, but the two type values are distinct, so
            // at most one table is applied per call.
            if (enu_typeestimate == KatGlobalEnum.Enu_TypeEstimate.TypeEstimate_PropCost)
            {
                String[,] sps = new String[,]
                {
                    {"0800.01","Амортизация зданий, сооружений, производственного оборудования, транспортных средств (имущества)"},
                    {"0800.02","Амортизация нематериальных активов, непосредственно связанных с производством и управлением предприятием, включая программные продукты, ноу-хау,изобретения, полезные модели и промышленные образцы"},
                    {"0800.03","Ремонт зданий, сооружений, производственного оборудования, транспортных средств"},
                    {"0800.04","Содержание и эксплуатация имущества общепроизводственного назначения"},
                    {"0800.05","Содержание аппарата управления цеха"},
                    {"0800.06","Внутризаводское перемещение грузов"},
                    {"0800.07","Испытания, проводимые силами производственных подразделений и связанные с обеспечением технологического процесса"},
                    {"0800.08","Изобретательство, рационализаторство и технические усовершенствования для внедрения в производство. Проведение связанных с этим опытов, а также изготовление моделей и образцов"},
                    {"0800.09","Охрана труда"},
                    {"0800.10","Прочие затраты общепроизводственного назначения"}
                };
                for (int i = 0; i <= sps.GetUpperBound(0); i++)
                {
                    // This branch matches the estimate by comparing the Estimate reference
                    // directly; otherwise the skip-if-present logic is the same as in the first
                    // table.
                    EstimateSP esp = objectspace.FindObject<EstimateSP>(CriteriaOperator.Parse("Estimate == ? and SpCode == ?", estimate, sps[i, 0]));
                    bool flag = false;
                    foreach (EstimateSP item in estimate.EstimateSPCollection)
                    {
                        if (String.Equals(item.SpCode, sps[i, 0])) { flag = true; }
                    }
                    if (esp == null && !flag)
                    {
                        EstimateSP nesp = objectspace.CreateObject<EstimateSP>();
                        nesp.Estimate = estimate;
                        nesp.SpCode = sps[i, 0];
                        nesp.SpName = sps[i, 1];
                        nesp.Save();
                    }
                }
            }
        }
        #endregion

        #region OnChanged
        /// <summary>
        /// Reacts only to user edits: nothing happens while the object is loading, while it is
        /// saving, or while IsImport is set.
        /// </summary>
        protected override void OnChanged(String propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);

            if (!IsLoading && !IsSaving && !IsImport)
            {
                // The cast requires the estimate to belong to an XPObjectSpace, because InsertSP
                // needs that type to create the lines.
                XPObjectSpace objectspace = (XPObjectSpace)XPObjectSpace.FindObjectSpaceByObject(this);
                // A type change replaces the whole standard line set rather than merging it. For
                // example, switching from GenE to PropCost deletes the 0900 lines and creates the
                // ten 0800 lines. Switching to a type with no table leaves the estimate with no
                // standard lines. Amounts typed into the deleted lines are lost.
                if (String.Equals(propertyName, "EnuTypeEstimate") && oldValue != newValue)
                {
                    // Deletion runs before seeding. Because the new type's codes differ from the
                    // old ones, the skip checks in InsertSP do not block the new lines.
                    objectspace.Delete(EstimateSPCollection);
                    InsertSP((KatGlobalEnum.Enu_TypeEstimate)newValue, this, objectspace);
                }
            }
        }
        #endregion

        #region Property
        /// <summary>
        /// Required at save and unique across estimates, because of the class-level rule; it is
        /// also the default display property.
        /// </summary>
        [XafDisplayName("Шифр")]
        [RuleRequiredField(DefaultContexts.Save)]
        public String NoDoc
        {
            get { return nodoc; }
            set { SetPropertyValue(nameof(NoDoc), ref nodoc, value); }
        }
        String nodoc;

        [XafDisplayName("Дата")]
        public DateTime dDoc
        {
            get { return ddoc; }
            set { SetPropertyValue(nameof(dDoc), ref ddoc, value); }
        }
        DateTime ddoc;

        public KatPeriod KatPeriod
        {
            get { return katperiod; }
            set { SetPropertyValue(nameof(KatPeriod), ref katperiod, value); }
        }
        KatPeriod katperiod;

        /// <summary>
        /// ImmediatePostData posts the new value as soon as the editor changes. The line reseeding
        /// in OnChanged therefore happens while the user is still editing, before the document is
        /// saved.
        /// </summary>
        [XafDisplayName("Тип")]
        [ImmediatePostData]
        public KatGlobalEnum.Enu_TypeEstimate EnuTypeEstimate
        {
            get { return enutypeestimate; }
            set { SetPropertyValue(nameof(EnuTypeEstimate), ref enutypeestimate, value); }
        }
        KatGlobalEnum.Enu_TypeEstimate enutypeestimate;

        /// <summary>
        /// The class-level Appearance rule reads this value to decide whether the estimate can be
        /// edited.
        /// </summary>
        [XafDisplayName("Статус")]
        public KatGlobalEnum.Enu_Status EnuStatus
        {
            get { return enustatis; }
            set { SetPropertyValue(nameof(EnuStatus), ref enustatis, value); }
        }
        KatGlobalEnum.Enu_Status enustatis;

        /// <summary>
        /// Aggregated: the standard lines are treated as parts of the estimate, so they are handled
        /// together with their owner, for example when the estimate is deleted.
        /// </summary>
        [Aggregated]
        [Association("Estimate-EstimateSP")]
        public XPCollection<EstimateSP> EstimateSPCollection
        {
            get { return GetCollection<EstimateSP>(nameof(EstimateSPCollection)); }
        }

        /// <summary>
        /// Detail lines are linked to the estimate only. They do not reference an EstimateSP line;
        /// any link to a standard line is only through a matching SpCode text.
        /// </summary>
        [Aggregated]
        [Association("Estimate-EstimateSP_Trans")]
        public XPCollection<EstimateSP_Trans> EstimateSP_TransCollection
        {
            get { return GetCollection<EstimateSP_Trans>(nameof(EstimateSP_TransCollection)); }
        }
        #endregion
    }
    #endregion

    #region EstimateSP
    /// <summary>
    /// One cost-item line of an estimate. It holds plan and fact sums, both overall and for the Goz
    /// part. The save rule forbids two lines with the same SpCode in one estimate, matching the
    /// skip logic in Estimate.InsertSP.
    /// </summary>
    [XafDisplayName("Смета")]
    [RuleCombinationOfPropertiesIsUnique("EstimateSP_Rule_01", DefaultContexts.Save, "Estimate, SpCode")]
    public class EstimateSP : XPObject
    {
        #region Конструктор
        public EstimateSP(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Property
        /// <summary>
        /// Holds the code from the InsertSP tables, for example 0900.01, as plain text.
        /// </summary>
        [XafDisplayName("Код")]
        public String SpCode
        {
            get { return spcode; }
            set { SetPropertyValue(nameof(SpCode), ref spcode, value); }
        }
        String spcode;

        /// <summary>
        /// Size 500 leaves room for the longest cost-item names in the InsertSP tables.
        /// </summary>
        [XafDisplayName("Вид затрат")]
        [Size(500)]
        public String SpName
        {
            get { return spname; }
            set { SetPropertyValue(nameof(SpName), ref spname, value); }
        }
        String spname;

        [XafDisplayName("План (всего)")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doSum_PlAll
        {
            get { return dosum_plall; }
            set { SetPropertyValue(nameof(doSum_PlAll), ref dosum_plall, value); }
        }
        Decimal dosum_plall;

        [XafDisplayName("Факт (всего)")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doSum_FAll
        {
            get { return dosum_fall; }
            set { SetPropertyValue(nameof(doSum_FAll), ref dosum_fall, value); }
        }
        Decimal dosum_fall;

        [XafDisplayName("План (ГОЗ)")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doSum_PlGoz
        {
            get { return dosum_plgoz; }
            set { SetPropertyValue(nameof(doSum_PlGoz), ref dosum_plgoz, value); }
        }
        Decimal dosum_plgoz;

        [XafDisplayName("Факт (ГОЗ)")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doSum_FGoz
        {
            get { return dosum_fgoz; }
            set { SetPropertyValue(nameof(doSum_FGoz), ref dosum_fgoz, value); }
        }
        Decimal dosum_fgoz;

        [Association("Estimate-EstimateSP")]
        public Estimate Estimate
        {
            get { return estimate; }
            set { SetPropertyValue(nameof(Estimate), ref estimate, value); }
        }
        Estimate estimate;
        #endregion
    }
    #endregion

    #region EstimateSP_Trans
    /// <summary>
    /// A free-form detail record of an estimate: document reference, date, activity direction and
    /// amount for a cost code. Nothing in this class checks that the code exists among the
    /// estimate's standard lines.
    /// </summary>
    [XafDisplayName("Расшифровка")]
    public class EstimateSP_Trans : XPObject
    {
        #region Конструктор
        public EstimateSP_Trans(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Property
        [XafDisplayName("Код")]
        public String SpCode
        {
            get { return spcode; }
            set { SetPropertyValue(nameof(SpCode), ref spcode, value); }
        }
        String spcode;

        [XafDisplayName("Документ")]
        public String Document01
        {
            get { return document01; }
            set { SetPropertyValue(nameof(Document01), ref document01, value); }
        }
        String document01;

        [XafDisplayName("Дата")]
        public DateTime dDoc
        {
            get { return ddoc; }
            set { SetPropertyValue(nameof(dDoc), ref ddoc, value); }
        }
        DateTime ddoc;

        [XafDisplayName("Направление деят.")]
        public String sType
        {
            get { return stype; }
            set { SetPropertyValue(nameof(sType), ref stype, value); }
        }
        String stype;

        [XafDisplayName("Затраты")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doSumma
        {
            get { return dosumma; }
            set { SetPropertyValue(nameof(doSumma), ref dosumma, value); }
        }
        Decimal dosumma;

        [Association("Estimate-EstimateSP_Trans")]
        public Estimate Estimate
        {
            get { return estimate; }
            set { SetPropertyValue(nameof(Estimate), ref estimate, value); }
        }
        Estimate estimate;
        #endregion
    }
    #endregion

    /// <summary>
    /// Seeds the standard lines of an Estimate at the moment the New action creates it, because
    /// OnChanged does not run for a type value that was never changed.
    /// </summary>
    public class CreateEstimate : ViewController
    {
        private NewObjectViewController controller;
        protected override void OnActivated()
        {
            base.OnActivated();
            // The handler is attached only when the frame actually has a NewObjectViewController.
            controller = Frame.GetController<NewObjectViewController>();
            if (controller != null)
            {
                controller.ObjectCreated += controller_ObjectCreated;
            }
        }
        /// <summary>
        /// Detaching in OnDeactivated mirrors the attach in OnActivated, so repeated activations do
        /// not stack up handlers that would seed the same estimate more than once.
        /// </summary>
        protected override void OnDeactivated()
        {
            if (controller != null)
            {
                controller.ObjectCreated -= controller_ObjectCreated;
            }
            base.OnDeactivated();
        }
        /// <summary>
        /// Every object created by the New action arrives here, but only an Estimate is handled. At
        /// creation its EnuTypeEstimate still holds its initial value, so the table for that value,
        /// if there is one, is seeded.
        /// </summary>
        private void controller_ObjectCreated(object sender, ObjectCreatedEventArgs e)
        {
            if (e.CreatedObject != null && e.CreatedObject is Estimate est)
            {
                Estimate.InsertSP(est.EnuTypeEstimate, est, (XPObjectSpace)e.ObjectSpace);
            }
        }
    }

    #region Order
    /// <summary>
    /// An order document. Its number is required at save and unique, and its caption is built from
    /// the number and the date.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Документы")]
    [ImageName("BO_Costing")]
    [ObjectCaptionFormat("{0:NoDoc} от {0:dDoc}")]
    [XafDisplayName("Заказ")]
    [XafDefaultProperty(nameof(NoDoc))]
    [UAExportKind("Документ")]
    [UAImportPriority(GlobalConstant.Order_ImportPriority)]
    [RuleCombinationOfPropertiesIsUnique("Order_Rule_01", DefaultContexts.Save, nameof(NoDoc))]
    public class Order : XPObject
    {
        #region Конструктор
        public Order(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Property
        [XafDisplayName("Код")]
        [RuleRequiredField(DefaultContexts.Save)]
        public String NoDoc
        {
            get { return nodoc; }
            set { SetPropertyValue(nameof(NoDoc), ref nodoc, value); }
        }
        String nodoc;

        [XafDisplayName("Дата")]
        public DateTime dDoc
        {
            get { return ddoc; }
            set { SetPropertyValue(nameof(dDoc), ref ddoc, value); }
        }       
        DateTime ddoc;

        public KatOrg KatOrg
        {
            get { return katorg; }
            set { SetPropertyValue(nameof(KatOrg), ref katorg, value); }
        }
        KatOrg katorg;

        public KatDogovor KatDogovor
        {
            get { return katdogovor; }
            set { SetPropertyValue(nameof(KatDogovor), ref katdogovor, value); }
        }
        KatDogovor katdogovor;

        /// <summary>
        /// Exposes the contract date so it can be used without loading the contract. When no
        /// contract is set it returns DateTime.MinValue rather than null.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public DateTime KatDogovor_dDoc
        {
            get { return KatDogovor == null ? DateTime.MinValue : KatDogovor.dDoc; }
        }

        [XafDisplayName("Форма цены")]
        public KatGlobalEnum.Enu_TypePrice EnuTypePrice
        {
            get { return enutypeprice; }
            set { SetPropertyValue(nameof(EnuTypePrice), ref enutypeprice, value); }
        }
        KatGlobalEnum.Enu_TypePrice enutypeprice;

        [XafDisplayName("Статус")]
        public KatGlobalEnum.Enu_Status EnuStatus
        {
            get { return enustatis; }
            set { SetPropertyValue(nameof(EnuStatus), ref enustatis, value); }
        }
        KatGlobalEnum.Enu_Status enustatis;

        /// <summary>
        /// Aggregated, so the lines are treated as parts of the order.
        /// </summary>
        [Aggregated]
        [Association("Order-OrderSP")]
        public XPCollection<OrderSP> OrderSPCollection { get { return GetCollection<OrderSP>(nameof(OrderSPCollection)); } }
        #endregion
    }
    #endregion

    #region OrderSP
    /// <summary>
    /// One line of an order: an item or service, its unit, quantity, and plan and fact costings
    /// with the prices derived from them.
    /// </summary>
    [XafDisplayName("Состав")]
    [ImageName("BO_OrderSP")]
    public class OrderSP : XPObject
    {
        #region Variable
        /// <summary>
        /// This flag is not persisted. While it is true, assigning a costing does not recompute the
        /// price, so imported prices are kept as loaded.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [NonPersistent]
        public Boolean IsImport = false;
        #endregion

        #region Конструктор
        public OrderSP(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }       

        /// <summary>
        /// Runs only for a non-null new value outside loading, saving and import. Clearing a
        /// costing therefore leaves the previous price untouched.
        /// </summary>
        protected override void OnChanged(String propertyName, Object oldValue, Object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            if (!IsLoading & !IsSaving && newValue != null && !IsImport)
            {
                // The fact price is taken from the costing's line with SpCode '1900' and rescaled
                // from the costing's unit to this line's unit: price = doAppSum_Fact × this unit's
                // doKoeff ÷ costing unit's doKoeff. For example, with an amount of 5.2, this
                // coefficient 1000 and the costing coefficient 1, the price is 5200.
                if (String.Equals(propertyName, "Costing_Fact"))
                {
                    if (Costing_Fact != null)
                    {
                        // A missing unit on either side yields a coefficient of 0. On this line
                        // that makes the price 0; on the costing side the zero-divisor branch
                        // below sets the price to 0.
                        Decimal nkoeff_mcuslsp = KatMCUslSP_KatEd == null ? 0m : KatMCUslSP_KatEd.doKoeff;
                        Decimal ncoeff_mcuslsp = Costing_Fact.KatMCUslSP_KatEd == null ? 0m : Costing_Fact.KatMCUslSP_KatEd.doKoeff;
                        // Only the first costing line matching code '1900' is used. If the costing
                        // has no such line, the price becomes 0.
                        CostingSP costingsp = Session.FindObject<CostingSP>(CriteriaOperator.Parse("Costing.Oid == ? and SpCode == '1900'", Costing_Fact.Oid));
                        if (costingsp != null) { doPrice_Fact = (ncoeff_mcuslsp != 0 ? (costingsp.doAppSum_Fact * nkoeff_mcuslsp) / ncoeff_mcuslsp : 0m); }
                        else { doPrice_Fact = 0m; }
                    }
                }
                // Mirrors the fact branch but reads doAppSum_Plan and writes doPrice_Plan.
                if (String.Equals(propertyName, "Costing_Plan"))
                {
                    if (Costing_Plan != null)
                    {
                        Decimal nkoeff_mcuslsp = KatMCUslSP_KatEd == null ? 0m : KatMCUslSP_KatEd.doKoeff;
                        Decimal ncoeff_mcuslsp = Costing_Plan.KatMCUslSP_KatEd == null ? 0m : Costing_Plan.KatMCUslSP_KatEd.doKoeff;
                        CostingSP costingsp = Session.FindObject<CostingSP>(CriteriaOperator.Parse("Costing.Oid == ? and SpCode == '1900'", Costing_Plan.Oid));
                        if (costingsp != null) { doPrice_Plan = (ncoeff_mcuslsp != 0 ? (costingsp.doAppSum_Plan * nkoeff_mcuslsp) / ncoeff_mcuslsp : 0m); }
                        else { doPrice_Plan = 0m; }
                    }
                }
            }
        }
        #endregion

        #region Property
        public KatMCUsl KatMCUsl
        {
            get { return katmcusl; }
            set { SetPropertyValue(nameof(KatMCUsl), ref katmcusl, value); }
        }
        KatMCUsl katmcusl;

        /// <summary>
        /// Read-only helper for filters and criteria. It returns null when no item or service is
        /// set.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public String KatMCUsl_Code
        {
            get { return KatMCUsl == null ? null : KatMCUsl.Code; }
        }

        /// <summary>
        /// The unit lookup offers only units that belong to the currently selected KatMCUsl. After
        /// the item is changed, the previously chosen unit is not cleared here.
        /// </summary>
        [DataSourceCriteria("KatMCUsl.Oid = '@This.KatMCUsl.Oid'")]
        public KatMCUslSP_KatEd KatMCUslSP_KatEd
        {
            get { return katmcuslsp_kated; }
            set { SetPropertyValue(nameof(KatMCUslSP_KatEd), ref katmcuslsp_kated, value); }
        }
        KatMCUslSP_KatEd katmcuslsp_kated;

        [XafDisplayName("Дата")]
        public DateTime DDelivery
        {
            get { return ddelivery; }
            set { SetPropertyValue(nameof(DDelivery), ref ddelivery, value); }
        }
        DateTime ddelivery;


        /// <summary>
        /// ImmediatePostData makes the computed plan and fact sums refresh as soon as the quantity
        /// is edited.
        /// </summary>
        [XafDisplayName("Кол-во")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        [ImmediatePostData]
        public Decimal doKol
        {
            get { return dokol; }
            set { SetPropertyValue(nameof(doKol), ref dokol, value); }
        }
        Decimal dokol;

        public KatCipherCost KatCipherCost
        {
            get { return katciphercost; }
            set { SetPropertyValue(nameof(KatCipherCost), ref katciphercost, value); }
        }
        KatCipherCost katciphercost;

        /// <summary>
        /// The lookup offers only costings of the same item or service, using method Z, BP or AC,
        /// whose period contains the order date. For example, an order dated inside a period that
        /// runs from DStart to DEnd sees only costings of that period.
        /// </summary>
        [XafDisplayName("Калькуляция - план")]
        [ImmediatePostData]
        [DataSourceCriteria("KatMCUsl.Oid = '@This.KatMCUsl.Oid' && (EnuMethodCalc = 'TypeMethod_Z' || EnuMethodCalc = 'TypeMethod_BP' || EnuMethodCalc = 'TypeMethod_AC') && '@This.Order.dDoc' >= KatPeriod.DStart && '@This.Order.dDoc' <= KatPeriod.DEnd")]
        public Costing Costing_Plan
        {
            get { return costing_plan; }
            set { SetPropertyValue(nameof(Costing_Plan), ref costing_plan, value); }
        }
        Costing costing_plan;

        /// <summary>
        /// This value is set by OnChanged when Costing_Plan is assigned. It stays editable, and a
        /// later manual edit is not overwritten until the costing is reassigned.
        /// </summary>
        [XafDisplayName("Цена (план)")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doPrice_Plan
        {
            get { return doprice_plan; }
            set { SetPropertyValue(nameof(doPrice_Plan), ref doprice_plan, value); }
        }
        Decimal doprice_plan;

        /// <summary>
        /// Computed on every read as plan price times quantity, for example 5200 × 3 = 15600. It is
        /// marked NotMapped.
        /// </summary>
        [XafDisplayName("Сумма (план)")]
        [NotMapped]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doSum_Plan
        {
            get { return doPrice_Plan * doKol; }
        }

        /// <summary>
        /// Unlike Costing_Plan, this lookup has no filter, so any costing can be chosen as the fact
        /// source.
        /// </summary>
        [XafDisplayName("Калькуляция - факт")]
        [ImmediatePostData]
        public Costing Costing_Fact
        {
            get { return costing_fact; }
            set { SetPropertyValue(nameof(Costing_Fact), ref costing_fact, value); }
        }
        Costing costing_fact;

        [XafDisplayName("Цена (факт)")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doPrice_Fact
        {
            get { return doprice_fact; }
            set { SetPropertyValue(nameof(doPrice_Fact), ref doprice_fact, value); }
        }
        Decimal doprice_fact;

        /// <summary>
        /// Computed on every read as fact price times quantity, in the same way as doSum_Plan.
        /// </summary>
        [XafDisplayName("Сумма (факт)")]
        [NotMapped]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public Decimal doSum_Fact
        {
            get { return doPrice_Fact * doKol; }
        }

        /// <summary>
        /// The owning order. Its date feeds the plan costing filter, and GetOrderSPValue reads its
        /// contract through it.
        /// </summary>
        [Association("Order-OrderSP")]
        public Order Order
        {
            get { return order; }
            set { SetPropertyValue(nameof(Order), ref order, value); }
        }
        Order order;

        /// <summary>
        /// Plain value holder returned by GetOrderSPValue. A zero Oid means the related costing or
        /// contract was not set.
        /// </summary>
        [DomainComponent]
        public class dcGetOrderSPValue
        {
            public Decimal doKol { get; set; }
            public Decimal doKoeff { get; set; }
            public int Costing_Oid_Plan { get; set; }
            public int KatDogovor_Oid { get; set; }
        }
        /// <summary>
        /// Finds one order line whose KatCipherCost has the given code and copies its quantity,
        /// unit coefficient, plan costing Oid and contract Oid. The criteria do not fix which line
        /// is returned when several match. When none matches, every field keeps its default of 0.
        /// </summary>
        public static dcGetOrderSPValue GetOrderSPValue(String KatCipherCost_Code, Session cursession)
        {        
            dcGetOrderSPValue NewNPP_OrderSPValue = new dcGetOrderSPValue();
            OrderSP orderspelected = cursession.FindObject<OrderSP>(CriteriaOperator.Parse("KatCipherCost.Code == ?", KatCipherCost_Code));
            if (orderspelected != null)
            {
                NewNPP_OrderSPValue.doKol = orderspelected.doKol;
                // A line without a unit reports a coefficient of 0 rather than null.
                NewNPP_OrderSPValue.doKoeff = orderspelected.KatMCUslSP_KatEd == null ? 0m : orderspelected.KatMCUslSP_KatEd.doKoeff;
                NewNPP_OrderSPValue.Costing_Oid_Plan = orderspelected.Costing_Plan == null ? 0 : orderspelected.Costing_Plan.Oid;
                NewNPP_OrderSPValue.KatDogovor_Oid = orderspelected.Order.KatDogovor == null ? 0 : orderspelected.Order.KatDogovor.Oid;
            }
            return NewNPP_OrderSPValue;
        }
        #endregion
    }
    #endregion

    #region KatDogovor
    /// <summary>
    /// A contract reference, hidden from navigation, with a required, unique number.
    /// Order.KatDogovor_dDoc reads its date.
    /// </summary>
    [NavigationItem("Hidden")]
    [DefaultClassOptions]
    [ImageName("BO_KatDogovor")]
    [ObjectCaptionFormat("{0:NoDoc} от {0:dDoc}")]
    [XafDisplayName("Договоры")]
    [XafDefaultProperty(nameof(NoDoc))]
    [RuleCombinationOfPropertiesIsUnique("KatDogovor_Rule_01", DefaultContexts.Save, nameof(NoDoc))]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatDogovor_ImportPriority)]
    public class KatDogovor : XPObject
    {
        #region Конструктор
        public KatDogovor(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Property
        [XafDisplayName("Номер")]
        [RuleRequiredField(DefaultContexts.Save)]
        public String NoDoc
        {
            get { return nodoc; }
            set { SetPropertyValue(nameof(NoDoc), ref nodoc, value); }
        }
        String nodoc;

        [XafDisplayName("Дата")]
        public DateTime dDoc
        {
            get { return ddoc; }
            set { SetPropertyValue(nameof(dDoc), ref ddoc, value); }
        }
        DateTime ddoc;
        #endregion
    }
    #endregion
}
