/*
 * Persists one expense row of a Costing through XPO. Each setter goes through SetPropertyValue,
 * which records the change for the session and raises change notification for bound views. The
 * cost amount doSumma is typed in and stored directly. In the goods, products and work-cost rows
 * it is instead computed from quantity and price. The Costing property links the row to its parent
 * through the named association.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.DC;


 namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [DevExpress.ExpressApp.DC.XafDisplayName("Статьи расходов")]
    public class CostingSP_Expense : XPObject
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

        string fSchetSubSch;
        [DevExpress.ExpressApp.DC.XafDisplayName("Счёт")]
        public string SchetSubSch
        {
            get { return fSchetSubSch; }
            set { SetPropertyValue(nameof(SchetSubSch), ref fSchetSubSch, value); }
        }

        /// <summary>
        /// Backing field of the stored amount. Nothing in this class derives or checks it, so any
        /// decimal, including a negative one, is kept as entered.
        /// </summary>
        decimal dosumma;
        /// <summary>
        /// Shown with two decimals (n2) and edited with a numeric mask. Display formatting does not
        /// round the stored value.
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("Затраты")]
        [DevExpress.ExpressApp.Model.ModelDefault("DisplayFormat", "{0:n2}")]
        [DevExpress.ExpressApp.Model.ModelDefault("EditMask", "N")]
        public decimal doSumma
        {
            get { return dosumma; }
            set { SetPropertyValue(nameof(doSumma), ref dosumma, value); }
        }


        /// <summary>
        /// Parent reference. The string in the Association attribute must be identical on both ends
        /// for XPO to pair this reference with the collection on Costing.
        /// </summary>
        private Costing fCosting;
        [Association("Costing-CostingSP_Expense")]
        public Costing Costing
        {
            get { return fCosting; }
            set { SetPropertyValue<Costing>(nameof(Costing), ref fCosting, value); }
        }

        /// <summary>
        /// XPO creates and loads every instance through this constructor, binding it to the given
        /// session.
        /// </summary>
        public CostingSP_Expense(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Only calls the base, so a new row starts with null strings, a zero amount and no parent.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }

}
