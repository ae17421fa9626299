/*
 * Defines the organization reference record that XPO stores and XAF lists under the reference
 * navigation group, holding a code, a name and the INN, KPP and OGRN identifiers. Each property
 * writes through SetPropertyValue, so edits from views or code are tracked by the owning Session.
 * Validation runs on save and delete: a code is required, and no two records may share the same
 * INN and KPP pair.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    /// <summary>
    /// The delete rules use InvertResult, so deletion fails when any Decision or Order still refers
    /// to this record through its KatOrg property. InTransaction also counts references made in the
    /// current session that are not yet committed.
    /// </summary>
    [DefaultClassOptions,ImageName("BO_KatOrg")]
    [DevExpress.Persistent.Base.NavigationItemAttribute("Справочники")]
    [XafDisplayName("Организации")]
    [XafDefaultProperty("Name")]
    [ObjectCaptionFormat("{0:INN}, {0:Name}")]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatOrg_ImportPriority)]
    [RuleCombinationOfPropertiesIsUnique("KatOrg_Rule_01", DefaultContexts.Save, "INN, KPP")]
    [RuleIsReferenced("DelRule_KatOrg_Decision", DefaultContexts.Delete, typeof(Decision), "KatOrg", CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, InvertResult = true, MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах.")]
    [RuleIsReferenced("DelRule_KatOrg_Order", DefaultContexts.Delete, typeof(Order), "KatOrg", CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, InvertResult = true, MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах.")]
    public class KatOrg : XPObject
    {

        private string code;
        /// <summary>
        /// Only Code is required; Name, INN, KPP and OGRN may be left empty on save.
        /// </summary>
        [XafDisplayName("Код"), RuleRequiredField(DefaultContexts.Save)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string Code
        {
            get { return code; }
            // SetPropertyValue raises the change notification and marks the object modified, so
            // assigning the field directly would not be saved.
            set { SetPropertyValue("Code", ref code, value); }
        }
        private string name;
        [XafDisplayName("Наименование")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }

        private string inn;
        [XafDisplayName("ИНН")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public string INN
        {
            get { return inn; }
            set { SetPropertyValue("INN", ref inn, value); }
        }

        private string kpp;
        [XafDisplayName("КПП")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public string KPP
        {
            get { return kpp; }
            set { SetPropertyValue("KPP", ref kpp, value); }
        }

        private string ogrn;
        [XafDisplayName("ОГРН")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public string OGRN
        {
            get { return ogrn; }
            set { SetPropertyValue("OGRN", ref ogrn, value); }
        }

        /// <summary>
        /// XPO needs this Session constructor to create and load instances.
        /// </summary>
        public KatOrg(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            // Runs only for newly created objects, not ones loaded from storage, so defaults for
            // new records belong here.
            base.AfterConstruction();
        }
    }
}
