/*
 * Saved XPO catalog whose only data is a Code, which must be filled and unique on save. It is
 * hidden from navigation, but it takes part in export as a reference catalog and has an import
 * priority from GlobalConstant.
 */
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base.Security;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [NavigationItem("Hidden")]
    [DefaultClassOptions]
    [ImageName("BO_KatCipherCost")]
    [ObjectCaptionFormat("{0:Code}")]
    [XafDisplayName("ШПЗ")]
    [XafDefaultProperty("Code")]
    [RuleCombinationOfPropertiesIsUnique("KatCipherCost_Rule_01", DefaultContexts.Save, "Code")]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatCipherCost_ImportPriority)]
    public class KatCipherCost : XPObject
    {
        string code;
        [XafDisplayName("Код")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return code; }
            set { SetPropertyValue("Code", ref code, value); }
        }

        /// <summary>
        /// XPO creates instances through this session constructor when it loads or creates records.
        /// </summary>
        public KatCipherCost(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
