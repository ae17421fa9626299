/*
 * Catalog entry for a documentation requirement, with a code and a name. The Code is required and
 * unique. Both fields are read-only in views, and the New and Delete actions are disabled, so
 * entries can only be created by code. CostingSP_KatDocReq rows refer to these entries.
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
using DevExpress.ExpressApp.Editors;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [NavigationItem("Hidden")]
    [DefaultClassOptions]
    [ImageName("BO_KatDocReq")]
    [ObjectCaptionFormat("{0:Code}, {0:Name}")]
    [XafDisplayName("Требования документации")]
    [XafDefaultProperty("Name")]
    [RuleCombinationOfPropertiesIsUnique("KatDocReq_Rule_01", DefaultContexts.Save, "Code")]
    [Appearance("Delete_KatDocReq", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_KatDocReq", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatDocReq_ImportPriority)]
    public class KatDocReq : XPObject
    {
        string code;
        string name;
    
        public KatDocReq(Session session)
            : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Required and unique across all entries on save. AllowEdit False keeps users from
        /// changing it after creation.
        /// </summary>
        [XafDisplayName("Код")]
        [ModelDefault("AllowEdit", "False")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return code; }
            set { SetPropertyValue("Code", ref code, value); }
        }
        /// <summary>
        /// Read-only in views; XafDefaultProperty and the caption format display it.
        /// </summary>
        [XafDisplayName("Наименование")]
        [ModelDefault("AllowEdit", "False")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }
    }
}
