/*
 * Holds one materials-and-works line of a Costing. The line carries descriptive strings, an item
 * reference, a quantity and a price, and derives its cost as their product. No validation rules
 * apply, so every field may be empty or zero.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [XafDisplayName("Материалы и работы")]
    public class CostingSP_Trans : XPObject
    {
        /// <summary>
        /// The article is stored as a plain code string, not as a reference, so nothing checks it
        /// against a catalog.
        /// </summary>
        string katartcalc_code;
        string tidk;
        KatMCUsl katmcusl;
        string katorg_name;
        string document01;
        string document02;
        string schetsubsch;
        decimal dokol;
        decimal doprice;
        Costing costing;

        public CostingSP_Trans(Session session) : base(session){}
        public override void AfterConstruction(){ base.AfterConstruction(); }
        [XafDisplayName("Статья калькуляции")]
        public string KatArtCalc_Code
        {
            get { return katartcalc_code; }
            set { SetPropertyValue("KatArtCalc_Code", ref katartcalc_code, value); }
        }

        [XafDisplayName("План/факт")]
        public string Tidk
        {
            get { return tidk; }
            set { SetPropertyValue("Tidk", ref tidk, value); }
        }

        /// <summary>
        /// This item reference has no display name or lookup filter, unlike Costing.KatMCUsl, so
        /// any item can be chosen.
        /// </summary>
        public KatMCUsl KatMCUsl
        {
            get { return katmcusl; }
            set { SetPropertyValue<KatMCUsl>("KatMCUsl", ref katmcusl, value); }
        }

        [XafDisplayName("Организация")]
        public string KatOrg_Name
        {
            get { return katorg_name; }
            set { SetPropertyValue("KatOrg_Name", ref katorg_name, value); }
        }

        [XafDisplayName("Документ")]
        public string Document01
        {
            get { return document01; }
            set { SetPropertyValue("Document01", ref document01, value); }
        }

        [XafDisplayName("Обоснование")]
        public string Document02
        {
            get { return document02; }
            set { SetPropertyValue("Document02", ref document02, value); }
        }

        [XafDisplayName("Счёт")]
        public string SchetSubSch
        {
            get { return schetsubsch; }
            set { SetPropertyValue("SchetSubSch", ref schetsubsch, value); }
        }

        /// <summary>
        /// Quantity and price use the "N" mask and show two decimals. doSumma multiplies them at
        /// full decimal precision.
        /// </summary>
        [XafDisplayName("Кол-во")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public decimal doKol
        {
            get { return dokol; }
            set { SetPropertyValue("doKol", ref dokol, value); }
        }

        [XafDisplayName("Цена")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public decimal doPrice
        {
            get { return doprice; }
            set { SetPropertyValue("doPrice", ref doprice, value); }
        }

        /// <summary>
        /// Computed on every read and never stored, since the property has no setter. For example,
        /// doKol 2.5 and doPrice 40.00 give 100.00, and a zero in either field gives 0.
        /// </summary>
        [NotMapped]
        [XafDisplayName("Затраты")]
        [ModelDefault("DisplayFormat", "{0:n2}")]
        [ModelDefault("EditMask", "N")]
        public decimal doSumma
        {
            get { return doPrice * doKol; }
        }

        /// <summary>
        /// Pairs with Costing.CostingSP_TransCollection. Because that side is aggregated, these
        /// lines are removed with their document.
        /// </summary>
        [Association("Costing-CostingSP_Trans")]
        public Costing Costing
        {
            get
            {
                return costing;
            }
            set
            {
                SetPropertyValue<Costing>("Costing", ref costing, value);
            }
        }
    }
}
