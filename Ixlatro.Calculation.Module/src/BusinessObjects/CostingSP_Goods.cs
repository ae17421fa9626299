/*
 * Persists one line of goods or own work in a Costing. The line holds quantity and price, and its
 * cost is derived as their product on every read. A second Costing can be chosen as a basis for
 * the price. When CostingBasis changes during interactive editing, OnChanged fills doPrice from
 * the basis. It sums the planned amounts of the basis rows coded "1900" and divides by the unit
 * coefficient of the basis. The automatic fill is skipped while the object is loaded, saved or
 * flagged as imported, so stored and imported prices stay as they are.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.DC;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [DevExpress.ExpressApp.DC.XafDisplayName("Изделия и работы собств.")]
    public class CostingSP_Goods : XPObject
    {
        /// <summary>
        /// Non-persistent and hidden flag. Set it to true before assigning CostingBasis during an
        /// import, so the price is not recalculated and the imported doPrice survives.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        [DevExpress.Persistent.Base.VisibleInDetailView(false)]
        [NonPersistent]
        public bool IsImport = false;

        string fKatArtCalc_Code;
        [DevExpress.ExpressApp.DC.XafDisplayName("Статья калькуляции")]
        public string KatArtCalc_Code
        {
            get { return fKatArtCalc_Code; }
            set { SetPropertyValue(nameof(KatArtCalc_Code), ref fKatArtCalc_Code, value); }
        }

        string fTidk;
        [DevExpress.ExpressApp.DC.XafDisplayName("План/факт")]
        public string Tidk
        {
            get { return fTidk; }
            set { SetPropertyValue(nameof(Tidk), ref fTidk, value); }
        }

        /// <summary>
        /// Reference to a KatMCUsl record. No caption attribute is set, so the UI shows the default
        /// name.
        /// </summary>
        KatMCUsl fKatMCUsl;
        public KatMCUsl KatMCUsl
        {
            get { return fKatMCUsl; }
            set { SetPropertyValue(nameof(KatMCUsl), ref fKatMCUsl, value); }
        }

        string fKatOrg_Name;
        [DevExpress.ExpressApp.DC.XafDisplayName("Организация")]
        public string KatOrg_Name
        {
            get { return fKatOrg_Name; }
            set { SetPropertyValue(nameof(KatOrg_Name), ref fKatOrg_Name, value); }
        }

        string fDocument01;
        [DevExpress.ExpressApp.DC.XafDisplayName("Документ")]
        public string Document01
        {
            get { return fDocument01; }
            set { SetPropertyValue(nameof(Document01), ref fDocument01, value); }
        }

        string fDocument02;
        [DevExpress.ExpressApp.DC.XafDisplayName("Обоснование")]
        public string Document02
        {
            get { return fDocument02; }
            set { SetPropertyValue(nameof(Document02), ref fDocument02, value); }
        }

        string fSchetSubSch;
        [DevExpress.ExpressApp.DC.XafDisplayName("Счёт")]
        public string SchetSubSch
        {
            get { return fSchetSubSch; }
            set { SetPropertyValue(nameof(SchetSubSch), ref fSchetSubSch, value); }
        }

        decimal fdoKol;
        [DevExpress.ExpressApp.DC.XafDisplayName("Кол-во")]
        [DevExpress.ExpressApp.Model.ModelDefault("DisplayFormat", "{0:n2}")]
        [DevExpress.ExpressApp.Model.ModelDefault("EditMask", "N")]
        public decimal doKol
        {
            get { return fdoKol; }
            set { SetPropertyValue(nameof(doKol), ref fdoKol, value); }
        }

        decimal fdoPrice;
        [DevExpress.ExpressApp.DC.XafDisplayName("Цена")]
        [DevExpress.ExpressApp.Model.ModelDefault("DisplayFormat", "{0:n2}")]
        [DevExpress.ExpressApp.Model.ModelDefault("EditMask", "N")]
        public decimal doPrice
        {
            get { return fdoPrice; }
            set { SetPropertyValue(nameof(doPrice), ref fdoPrice, value); }
        }

        /// <summary>
        /// Not stored in a field. It is recomputed from doPrice × doKol on each read, for example 4
        /// × 25.50 = 102.00. It has no setter, so change it through quantity or price.
        /// </summary>
        [NotMapped]
        [DevExpress.ExpressApp.DC.XafDisplayName("Затраты")]
        [DevExpress.ExpressApp.Model.ModelDefault("DisplayFormat", "{0:n2}")]
        [DevExpress.ExpressApp.Model.ModelDefault("EditMask", "N")]
        public decimal doSumma
        {
            get
            {
                return this.doPrice * this.doKol;
            }
        }

        /// <summary>
        /// Costing used only as a price source. Unlike Costing below, it is not part of an
        /// association, so the basis does not list this row.
        /// </summary>
        private Costing fCostingBasis;
        /// <summary>
        /// ImmediatePostData makes the editor commit the value as soon as it changes. OnChanged
        /// then runs and the recalculated doPrice appears in the view without waiting for focus to
        /// leave.
        /// </summary>
        [ImmediatePostData(true)]
        [DevExpress.ExpressApp.DC.XafDisplayName("Калькуляция")]
        public Costing CostingBasis
        {
            get { return fCostingBasis; }
            set { SetPropertyValue<Costing>(nameof(CostingBasis), ref fCostingBasis, value); }
        }
        private Costing fCosting;

        [Association("Costing-CostingSP_Goods")]
        public Costing Costing
        {
            get { return fCosting; }
            set { SetPropertyValue<Costing>(nameof(Costing), ref fCosting, value); }
        }

        /// <summary>
        /// Recalculates the price after a basis change, after the base has handled notification.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            // While XPO is loading or saving, property assignments are not user edits.
            // Recalculating then would overwrite the stored price with one from the current basis
            // data.
            if (!IsLoading && !IsSaving)
            {
                if (!IsImport)
                {
                    if (propertyName == nameof(CostingBasis))
                    {
                        // Both start at zero, so a null basis, or a basis without a unit record,
                        // ends with doPrice = 0.
                        decimal d_devis = 0;
                        decimal d_koeff = 0;

                        if (CostingBasis != null)
                        {
                            // A basis without KatMCUslSP_KatEd gives coefficient 0, which the
                            // division guard below turns into a zero price.
                            d_koeff = (CostingBasis.KatMCUslSP_KatEd != null ? CostingBasis.KatMCUslSP_KatEd.doKoeff : 0.0M);
                            foreach (CostingSP s in CostingBasis.CostingSPCollection)
                            {
                                // string.Equals is an exact ordinal match. Only SpCode exactly
                                // "1900" counts; codes with spaces or other text are ignored.
                                if (string.Equals(s.SpCode, "1900"))
                                {
                                    d_devis += s.doAppSum_Plan;
                                }
                            }
                        }

                        // Division only when the coefficient is non-zero. Example: two "1900" rows
                        // with planned 300 and 200 and coefficient 2 give 500 / 2 = 250. Any price
                        // typed in earlier is replaced, and clearing the basis resets the price to
                        // 0.
                        this.doPrice = (d_koeff != 0 ? d_devis / d_koeff : 0.0M);
                    }
                }
            }
        }

        /// <summary>
        /// XPO creates and loads every instance through this constructor, binding it to the given
        /// session.
        /// </summary>
        public CostingSP_Goods(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }

}
