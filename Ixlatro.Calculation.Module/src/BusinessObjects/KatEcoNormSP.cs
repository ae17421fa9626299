/*
 * One dated value of a KatEcoNorm: the day it takes effect and the number that applies from then
 * on. A validation rule on save allows only one value per norm and start date.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [XafDisplayName("Показатели")]
    [ImageName("BO_KatEcoNormSP")]
    [RuleCombinationOfPropertiesIsUnique("KatEcoNormSP_Rule_01", DefaultContexts.Save, "KatEcoNorm, dStart")]
    public class KatEcoNormSP : XPObject
    {
        /// <summary>
        /// GetNorma treats this as the first day the value applies. The value lasts until the day
        /// before the next later start of the same norm.
        /// </summary>
        DateTime dstart;
        [XafDisplayName("Дата")]
        public DateTime dStart
        {
            get { return dstart; }
            set { SetPropertyValue("dStart", ref dstart, value); }
        }

        /// <summary>
        /// The UI shows and edits the value with three decimal places. Storage precision is not
        /// changed by this.
        /// </summary>
        decimal dovalue;
        [XafDisplayName("Значение")]
        [ModelDefault("DisplayFormat", "{0:n3}")]
        [ModelDefault("EditMask", "n3")]
        public decimal doValue
        {
            get { return dovalue; }
            set { SetPropertyValue("doValue", ref dovalue, value); }
        }

        /// <summary>
        /// Back reference of the aggregated KatEcoNormSPCollection. GetNorma filters on this
        /// reference's Oid.
        /// </summary>
        KatEcoNorm kateconorm;
        [Association("KatEcoNorm-KatEcoNormSP")]
        public KatEcoNorm KatEcoNorm
        {
            get { return kateconorm; }
            set { SetPropertyValue<KatEcoNorm>("KatEcoNorm", ref kateconorm, value); }
        }

        public KatEcoNormSP(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
