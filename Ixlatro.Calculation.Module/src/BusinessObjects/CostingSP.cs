/*
 * Holds one costing article line of a Costing: a code, a name, a rate, and plan and fact sums. The
 * code is unique within its document. A rule method shades header lines gray in list views.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    /// <summary>
    /// The same SpCode may repeat across different costings but not within one document.
    /// </summary>
    [XafDisplayName("Калькуляция")]
    [RuleCombinationOfPropertiesIsUnique("CostingSP_Rule_01", DefaultContexts.Save, "Costing, SpCode")]
    public class CostingSP : XPObject
    {
        string spcode;
        string spname;
        decimal dopercent_fact;
        decimal doappsum_plan;
        decimal doappsum_fact;
        Costing costing;

        public CostingSP(Session session) : base(session){}
        public override void AfterConstruction(){ base.AfterConstruction(); }
        [XafDisplayName("Код")]
        public string SpCode
        {
            get { return spcode; }
            set { SetPropertyValue("SpCode", ref spcode, value); }
        }

        [XafDisplayName("Статьи калькуляции")]
        public string SpName
        {
            get { return spname; }
            set { SetPropertyValue("SpName", ref spname, value); }
        }

        /// <summary>
        /// The rate is shown and edited with three decimals, while the plan and fact sums use two.
        /// </summary>
        [XafDisplayName("Норматив")]
        [ModelDefault("DisplayFormat", "{0:n3}")]
        [ModelDefault("EditMask", "n3")]
        public decimal doPercent_Fact
        {
            get { return dopercent_fact; }
            set { SetPropertyValue("doPercent_Fact", ref dopercent_fact, value); }
        }

        [XafDisplayName("План")]
	    [ModelDefault("DisplayFormat", "{0:n2}")]
	    [ModelDefault("EditMask", "N")]
        public decimal doAppSum_Plan
        {
            get { return doappsum_plan; }
            set { SetPropertyValue("doAppSum_Plan", ref doappsum_plan, value); }
        }

        [XafDisplayName("Факт")]
	    [ModelDefault("DisplayFormat", "{0:n2}")]
	    [ModelDefault("EditMask", "N")]
        public decimal doAppSum_Fact
        {
            get { return doappsum_fact; }
            set { SetPropertyValue("doAppSum_Fact", ref doappsum_fact, value); }
        }

        /// <summary>
        /// Pairs with Costing.CostingSPCollection, which is aggregated, so these lines are deleted
        /// with their document.
        /// </summary>
        [Association("Costing-CostingSP")]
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

        /// <summary>
        /// XAF calls this method for each row in list views and paints the whole row gray when it
        /// returns true. For SpCode "0100", Substring(2, 2) is "00", so the row is gray. For "0105"
        /// it is not. A null code, or one shorter than four characters, never matches.
        /// </summary>
        [Appearance("RuleMethod_CostingSP", AppearanceItemType = "ViewItem", TargetItems = "*",
                     Context = "ListView",
                     BackColor = "LightGray",
                     FontColor = "Black")]
        public bool RuleMethod_CostingSP()
        {
            if(this.SpCode != null && this.SpCode.Length >= 4 && string.Equals(this.SpCode.Substring(2, 2), "00"))
                return true;
            else
                return false;           
        }
    }
}
