/*
 * Stores a unit of measure as an XPO record with a code, a name and an abbreviation. A save is
 * refused unless the code is filled in and no other unit has the same code. A delete is refused
 * while any KatMCUsl or KatMCUslSP_KatEd object points to this unit through its KatEd property,
 * checked against the data as it stood before the current transaction. Lookups show the
 * abbreviation, and captions join the code and the name.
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
    /// <summary>
    /// Unit of measure, keyed by a unique required code and shown by its abbreviation.
    /// </summary>
    [NavigationItem("Справочники")]
    [DefaultClassOptions]
    [ImageName("BO_KatEd")]
    [ObjectCaptionFormat("{0:Code}, {0:Name}")]
    [XafDisplayName("Единицы измерения")]
    [XafDefaultProperty("Abbr")]
    [RuleCombinationOfPropertiesIsUnique("KatEd_Rule_01", DefaultContexts.Save, "Code")]
    [RuleIsReferenced("DelCon_KatEd_KatMCUsl",
        DefaultContexts.Delete,
        typeof(KatMCUsl),
        "KatEd",
        InvertResult = true,
        CriteriaEvaluationBehavior = DevExpress.Persistent.Validation.CriteriaEvaluationBehavior.BeforeTransaction
        , MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах."
    )]
    [RuleIsReferenced("DelCon_KatEd_KatMCUslSP_KatEd",
        DefaultContexts.Delete,
        typeof(KatMCUslSP_KatEd),
        "KatEd",
        InvertResult = true,
        CriteriaEvaluationBehavior = DevExpress.Persistent.Validation.CriteriaEvaluationBehavior.BeforeTransaction
        , MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах."
    )]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatEd_ImportPriority)]
    public class KatEd : XPObject
    {
        string code;
        /// <summary>
        /// Unique and required; the caption labels it as the OKEI code.
        /// </summary>
        [XafDisplayName("ОКЕИ")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            // Reads the backing field directly, so a value assigned but not yet saved is returned
            // as is.
            get { return code; }
            // SetPropertyValue marks the object as changed, so the new code is written on the next
            // commit and the uniqueness rule checks it again.
            set { SetPropertyValue("Code", ref code, value); }
        }

        string name;
        [XafDisplayName("Наименование")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }

        /// <summary>
        /// Abbr is the class default property, so this is the text shown wherever another object
        /// refers to a unit, even though it is neither required nor unique.
        /// </summary>
        string abbr;
        [XafDisplayName("Аббр.")]
        public string Abbr
        {
            get { return abbr; }
            set { SetPropertyValue("Abbr", ref abbr, value); }
        }

        /// <summary>
        /// Each instance belongs to the session passed in, and its reads and saves go through that
        /// session.
        /// </summary>
        public KatEd(Session session) : base(session) { }
        /// <summary>
        /// XPO calls this only for newly created objects and not for loaded ones; it sets nothing,
        /// so all three strings start as null.
        /// </summary>
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
