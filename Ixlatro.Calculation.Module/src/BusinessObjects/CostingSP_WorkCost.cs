/*
 * Persists one labour-cost line of a Costing. The line holds a name, two document fields, quantity
 * and price. Its cost is derived from quantity and price whenever it is read, not kept in a field.
 * No price is filled automatically, and no account field exists, unlike the products and goods
 * rows. The Costing property ties the row to its parent through the named association.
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
    [DevExpress.ExpressApp.DC.XafDisplayName("Трудозатраты")]
    public class CostingSP_WorkCost : XPObject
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
        /// Free-text name of the labour item, stored as entered with no required-field rule.
        /// </summary>
        string name;
        [DevExpress.ExpressApp.DC.XafDisplayName("Наименование")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue(nameof(Name), ref name, value); }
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

        /// <summary>
        /// Quantity, for example hours. Decimal, so fractional amounts are allowed, and nothing
        /// here rejects zero or negative values.
        /// </summary>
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
        /// Not stored in a field. It is recomputed from doPrice × doKol on each read, so 7.5 × 200
        /// gives 1500.00. It has no setter.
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

        [Association("Costing-CostingSP_WorkCost")]
        public Costing Costing
        {
            get { return fCosting; }
            set { SetPropertyValue<Costing>(nameof(Costing), ref fCosting, value); }
        }

        /// <summary>
        /// XPO creates and loads every instance through this constructor, binding it to the given
        /// session.
        /// </summary>
        public CostingSP_WorkCost(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Only calls the base; no defaults are assigned to new rows.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }

}
