/*
 * Persists one document requirement attached to a Costing, with a numeric value. Validation on
 * save demands a KatDocReq. It also rejects a second row with the same Costing and KatDocReq pair,
 * so each requirement appears at most once per costing.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [DevExpress.ExpressApp.DC.XafDisplayName("Требования док.")]
    [RuleCombinationOfPropertiesIsUnique("CostingSP_KatDocReq_Rule_01", DefaultContexts.Save, "Costing, KatDocReq")]
    public class CostingSP_KatDocReq : XPObject
    {
        /// <summary>
        /// Required on save. Combined with Costing, it forms the key that the uniqueness rule
        /// checks.
        /// </summary>
        private KatDocReq fKatDocReq;
        [RuleRequiredField(DefaultContexts.Save)]
        public KatDocReq KatDocReq
        {
            get { return fKatDocReq; }
            set { SetPropertyValue<KatDocReq>(nameof(KatDocReq), ref fKatDocReq, value); }
        }

        /// <summary>
        /// Shown and edited with three decimals (n3), unlike the n2 amounts of the other costing
        /// rows.
        /// </summary>
        private decimal fdoValue;
        [DevExpress.ExpressApp.DC.XafDisplayName("Значение")]
        [ModelDefault("DisplayFormat", "{0:n3}")]
        [ModelDefault("EditMask", "n3")]
        public decimal doValue
        {
            get { return fdoValue; }
            set { SetPropertyValue(nameof(doValue), ref fdoValue, value); }
        }

        /// <summary>
        /// Parent link. Rows without a parent are also compared by the uniqueness rule on the null
        /// Costing value.
        /// </summary>
        private Costing fCosting;
        [Association("Costing-KatDocReq")]
        public Costing Costing
        {
            get { return fCosting; }
            set { SetPropertyValue<Costing>(nameof(Costing), ref fCosting, value); }
        }

        public CostingSP_KatDocReq(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
