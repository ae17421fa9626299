/*
 * Holds one costing document: a header with code, date, catalog references, status and method,
 * plus aggregated detail collections. OnChanged reacts only to edits made outside loading, saving
 * and import (IsImport). Setting KatCipherCost looks up an OrderSP value by the cipher's code and
 * fills KatDogovor from it. Setting KatMCUsl picks the item's unit link for its default KatEd. It
 * also copies the item's documentation requirements into CostingSP_KatDocReq rows and commits the
 * object space.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using Ixlatro.Calculation.Module.Controllers;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace Ixlatro.Calculation.Module.BusinessObjects {
    /// <summary>
    /// While EnuStatus is anything other than Status_Temp, every view item, EnuStatus included, is
    /// disabled, so the document can no longer be edited in its views. NoDoc must be unique across
    /// all costings when saving.
    /// </summary>
    [NavigationItem("Документы")]
    [DefaultClassOptions]
    [ImageName("BO_Costing")]  
    [ObjectCaptionFormat("{0:NoDoc} от {0:dDoc}, {0:KatMCUsl.Name}")]
    [XafDisplayName("Калькуляция")]
    [XafDefaultProperty("NoDoc")]
    [UAExportKind("Документ")]
    [UAImportPriority(GlobalConstant.Costing_ImportPriority)]
    [RuleCombinationOfPropertiesIsUnique("Costing_Rule_01", DefaultContexts.Save, "NoDoc")]   
    [Appearance("Costing_Status_Temp", TargetItems = "*;EnuStatus", Criteria = "EnuStatus != 'Status_Temp'", Enabled = false)]
    public class Costing : XPObject {
        public Costing(Session session)
            : base(session) { }

        /// <summary>
        /// A plain in-memory field that is not stored, so it is false on every instance until code
        /// sets it. While true, OnChanged performs none of its automatic fills.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [NonPersistent]
        public bool IsImport = false;

        public override void AfterConstruction() {
            base.AfterConstruction(); 
        }

        /// <summary>
        /// обрабатывет свойства обновления
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            // The base call comes first, so the change notification is raised even when the
            // automatic fills below are skipped.
            base.OnChanged(propertyName, oldValue, newValue);
            // Without this guard, XPO filling properties from the database or during a save would
            // rerun the lookups and the commit below.
            if (!this.IsLoading && !this.IsSaving && !IsImport )
            {

                // авто договор
                if (propertyName == "KatCipherCost")
                {
                    // A null cipher is looked up with an empty code. A KatDogovor_Oid of zero or
                    // less means no contract, and the current KatDogovor is then kept, not
                    // cleared.
                    int i = OrderSP.GetOrderSPValue(this.KatCipherCost != null? this.KatCipherCost.Code : "", Session ).KatDogovor_Oid;
                    if (i > 0)
                    {
                        // If no contract has that Oid, FindObject returns null and KatDogovor is
                        // cleared.
                        KatDogovor ktd = Session.FindObject<KatDogovor>(CriteriaOperator.Parse("Oid == ?", i));
                        this.KatDogovor = ktd;
                    }
                }

                // авто выбор - ед изм
                if (propertyName == "KatMCUsl")
                {
                    // The result is assigned even when it is null. An item with no link for its
                    // default unit therefore leaves KatMCUslSP_KatEd empty.
                    KatMCUslSP_KatEd ukme = Session.FindObject<KatMCUslSP_KatEd>(CriteriaOperator.Parse("KatMCUsl == ? and KatEd == ?", this.KatMCUsl, this.KatMCUsl != null? this.KatMCUsl.KatEd : null));
                    this.KatMCUslSP_KatEd = ukme;
                    if (this.KatMCUsl != null)
                    {
                        // Загружаем требования документации
                        XPObjectSpace os = (XPObjectSpace)XPObjectSpace.FindObjectSpaceByObject(this);
                        foreach (KatMCUslSP_KatDocReq rt in this.KatMCUsl.KatMCUslSP_KatDocReqCollection)
                        {
                            // An existing row for the same costing and KatDocReq is updated
                            // instead of duplicated. Picking the same item twice therefore
                            // refreshes doValue and does not add rows.
                            CostingSP_KatDocReq ukdrs = Session.FindObject<CostingSP_KatDocReq>(CriteriaOperator.Parse("Costing == ? and KatDocReq == ?", this, rt.KatDocReq));
                            if (ukdrs == null)
                            {
                                CostingSP_KatDocReq itm = os.CreateObject<CostingSP_KatDocReq>();
                                itm.Costing = this;
                                itm.KatDocReq = rt.KatDocReq;
                                itm.doValue = rt.doValue;
                                itm.Save();
                            }
                            else
                            {
                                ukdrs.doValue = rt.doValue;
                                ukdrs.Save();
                            }
                        }
                        // This commits every pending change in that object space, not only the
                        // requirement rows, so the document itself is written when an item is
                        // picked. Refresh then reloads the objects from storage.
                        os.CommitChanges();
                        os.Refresh();
                    }
                }
            }

        }

        /// <summary>
        /// Required and unique on save; ObjectCaptionFormat and XafDefaultProperty use it as the
        /// document's caption.
        /// </summary>
        string nodoc;
        [XafDisplayName("Шифр")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string NoDoc
        {
            get { return nodoc; }
            set { SetPropertyValue("NoDoc", ref nodoc, value); }
        }

        DateTime ddoc;
        [XafDisplayName("Дата")]
        public DateTime dDoc
        {
            get { return ddoc; }
            set { SetPropertyValue("dDoc", ref ddoc, value); }
        }

        /// <summary>
        /// ImmediatePostData sends the value to the object as soon as it is picked, so OnChanged
        /// fills KatDogovor while the view is still open.
        /// </summary>
        KatCipherCost katciphercost;
        [ImmediatePostData]
        public KatCipherCost KatCipherCost
        {
            get { return katciphercost; }
            set { SetPropertyValue<KatCipherCost>("KatCipherCost", ref katciphercost, value); }
        }

        KatDogovor katdogovor;
        public KatDogovor KatDogovor
        {
            get { return katdogovor; }
            set { SetPropertyValue<KatDogovor>("KatDogovor", ref katdogovor, value); }
        }

        KatPeriod katperiod;
        public KatPeriod KatPeriod
        {
            get { return katperiod; }
            set { SetPropertyValue<KatPeriod>("KatPeriod", ref katperiod, value); }
        }

        /// <summary>
        /// The lookup lists only items whose IsDSE is true. Picking one immediately triggers the
        /// unit and requirement fills in OnChanged.
        /// </summary>
        KatMCUsl katmcusl;
        [ImmediatePostData(true)]
        [DataSourceCriteria("IsDSE")]
        public KatMCUsl KatMCUsl
        {
            get { return katmcusl; }
            set { SetPropertyValue<KatMCUsl>("KatMCUsl", ref katmcusl, value); }
        }

        /// <summary>
        /// This read-only value has no setter, so XPO does not store it. It returns null when no
        /// item is selected.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public string KatMCUsl_Code
        {
            get
            {
                return (this.KatMCUsl != null ? this.KatMCUsl.Code : null);
            }
        }

        KatMCUslSP_KatEd katmcuslsp_kated;
        /// <summary>
        /// The lookup offers only unit links that belong to the currently selected KatMCUsl.
        /// </summary>
        [DataSourceCriteria("KatMCUsl.Oid = '@This.KatMCUsl.Oid'")]
        public KatMCUslSP_KatEd KatMCUslSP_KatEd
        {
            get { return katmcuslsp_kated; }
            set { SetPropertyValue<KatMCUslSP_KatEd>("KatMCUslSP_KatEd", ref katmcuslsp_kated, value); }
        }

        /// <summary>
        /// The Appearance rule on the class reads this value to decide whether the document is
        /// editable.
        /// </summary>
        KatGlobalEnum.Enu_Status enustatis;
        [XafDisplayName("Статус")]
        public KatGlobalEnum.Enu_Status EnuStatus
        {
            get { return enustatis; }
            set { SetPropertyValue<KatGlobalEnum.Enu_Status>("EnuStatus", ref enustatis, value); }
        }

        KatGlobalEnum.Enu_MethodCalc enumethodcalc;
        [XafDisplayName("Метод")]
        public KatGlobalEnum.Enu_MethodCalc EnuMethodCalc
        {
            get { return enumethodcalc; }
            set { SetPropertyValue<KatGlobalEnum.Enu_MethodCalc>("EnuMethodCalc", ref enumethodcalc, value); }
        }

        KatGlobalEnum.Enu_TypeCosting enutypecosting;
        [XafDisplayName("Вид")]
        [ImmediatePostData(true)]
        public KatGlobalEnum.Enu_TypeCosting EnuTypeCosting
        {
            get { return enutypecosting; }
            set { SetPropertyValue<KatGlobalEnum.Enu_TypeCosting>("EnuTypeCosting", ref enutypecosting, value); }
        }

       /// <summary>
       /// Refers to another Costing of the same type; the code shown neither sets it nor reads it.
       /// </summary>
       Costing costingbasis;
        [XafDisplayName("Калькуляция")]
        public Costing CostingBasis
        {
            get { return costingbasis; }
            set { SetPropertyValue<Costing>("CostingBasis", ref costingbasis, value); }
        }

        /// <summary>
        /// Each aggregated collection pairs by association name with the Costing property of its
        /// child type. Deleting the document deletes its children.
        /// </summary>
        [Association("Costing-CostingSP"), Aggregated]
        public XPCollection<CostingSP> CostingSPCollection
        {
            get
            {
                return GetCollection<CostingSP>("CostingSPCollection");
            }
        }

        [Association("Costing-CostingSP_Trans"), Aggregated]
        public XPCollection<CostingSP_Trans> CostingSP_TransCollection
        {
            get
            {
                return GetCollection<CostingSP_Trans>("CostingSP_TransCollection");
            }
        }

        [Association("Costing-CostingSP_Products"), Aggregated]
        public XPCollection<CostingSP_Products> CostingSP_ProductsCollection
        {
            get
            {
                return GetCollection<CostingSP_Products>("CostingSP_ProductsCollection");
            }
        }

        [Association("Costing-CostingSP_Goods"), Aggregated]
        public XPCollection<CostingSP_Goods> CostingSP_GoodsCollection
        {
            get
            {
                return GetCollection<CostingSP_Goods>("CostingSP_GoodsCollection");
            }
        }

        [Association("Costing-CostingSP_WorkCost"), Aggregated]
        public XPCollection<CostingSP_WorkCost> CostingSP_WorkCostCollection
        {
            get
            {
                return GetCollection<CostingSP_WorkCost>("CostingSP_WorkCostCollection");
            }
        }

        [Association("Costing-CostingSP_Expense"), Aggregated]
        public XPCollection<CostingSP_Expense> CostingSP_ExpenseCollection
        {
            get
            {
                return GetCollection<CostingSP_Expense>("CostingSP_ExpenseCollection");
            }
        }

        /// <summary>
        /// The association name breaks the "Costing-" + type pattern, so CostingSP_KatDocReq must
        /// declare "Costing-KatDocReq" exactly. OnChanged fills these rows from the selected item.
        /// </summary>
        [Association("Costing-KatDocReq"), Aggregated]
        public XPCollection<CostingSP_KatDocReq> CostingSP_KatDocReqCollection
        {
            get
            {
                return GetCollection<CostingSP_KatDocReq>("CostingSP_KatDocReqCollection");
            }
        }

    }
}
