/*
 * Persists one line of purchased products or work in a Costing. Each line holds quantity, price,
 * supplier organisation name, documents and account as typed in. Its cost, doSumma, is derived
 * from price and quantity on every read rather than stored. Unlike the own-goods row, there is no
 * basis costing and no automatic price fill, so doPrice is only what the user or an import sets.
 * The Costing property joins the row to its parent through the named association.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.DC;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [DevExpress.ExpressApp.DC.XafDisplayName("Изделия и работы приобр.")]
    public class CostingSP_Products : XPObject
    {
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

        /// <summary>
        /// Organisation kept as plain text rather than as a reference, so later changes to a
        /// catalog record do not reach it.
        /// </summary>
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

        /// <summary>
        /// Stored price with no checks in this class; zero or negative values are kept.
        /// </summary>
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
        /// Not stored in a field. It is recomputed from doPrice × doKol on each read, for example 3
        /// × 12.50 = 37.50. With no setter, the cost changes only through price or quantity.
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
        /// Parent reference. The association name must match the one on the Costing side for XPO to
        /// pair the two ends.
        /// </summary>
        private Costing fCosting;
        [Association("Costing-CostingSP_Products")]
        public Costing Costing
        {
            get { return fCosting; }
            set { SetPropertyValue<Costing>(nameof(Costing), ref fCosting, value); }
        }

        /// <summary>
        /// XPO creates and loads every instance through this constructor, binding it to the given
        /// session.
        /// </summary>
        public CostingSP_Products(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Only calls the base, so new rows start with zero quantity and price, hence zero cost.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }

}
