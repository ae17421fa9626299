/*
 * Persists a document record shown in the navigation group, captioned by its code and issue date.
 * On save, validation requires NoDoc and rejects a second record with the same NoDoc. Besides
 * dates and an archive flag, the record links two organisations and a KatMCUsl. It also holds a
 * unit record restricted to that KatMCUsl, a price and a price-form enum value. The class also
 * carries UAExportKind and UAImportPriority attributes, with the priority taken from a shared
 * constant.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.SystemModule;
using Ixlatro.Calculation.Module;
using DevExpress.Xpo.DB;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [DefaultClassOptions]
    [NavigationItem("Документы")]
    [DevExpress.Persistent.Base.ImageName("BO_Decision")]
    [DevExpress.ExpressApp.DC.XafDisplayName("Заключение ВП")]
    [DevExpress.ExpressApp.DC.XafDefaultProperty("NoDoc")]
    [DevExpress.Persistent.Base.ObjectCaptionFormat("{0:NoDoc} от {0:dDoc}")]
    [UAExportKind("Документ")]
    [UAImportPriority(GlobalConstant.Decision_ImportPriority)]
    [RuleCombinationOfPropertiesIsUnique("Decision_Rule_01", DefaultContexts.Save, "NoDoc")]
    public class Decision : XPObject
    {
        /// <summary>
        /// Non-persistent and hidden in list and detail views; it is neither read nor set inside
        /// this class.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        [DevExpress.Persistent.Base.VisibleInDetailView(false)]
        [NonPersistent]
        public bool IsImport = false;

        string nodoc;

        /// <summary>
        /// Required and unique on save. Both rules live on the class and this property, so an empty
        /// or duplicate code blocks saving.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [DevExpress.ExpressApp.DC.XafDisplayName("Шифр")]
        public string NoDoc
        {
            get { return nodoc; }
            set
            {
                // The literal must equal the property name. A rename that misses it would send
                // change notification under a name no property has.
                SetPropertyValue("NoDoc", ref nodoc, value);
            }
        }

        /// <summary>
        /// A default DateTime holds DateTime.MinValue until set, and no rule here requires a date.
        /// </summary>
        DateTime ddoc;
        [DevExpress.ExpressApp.DC.XafDisplayName("Дата выдачи")]
        public DateTime dDoc
        {
            get { return ddoc; }
            set { SetPropertyValue("dDoc", ref ddoc, value); }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("Заключение ВП")]
        public KatOrg KatOrg_MA
        {
            get { return katorg_ma; }
            set { SetPropertyValue<KatOrg>(nameof(KatOrg_MA), ref katorg_ma, value); }
        }
        private KatOrg katorg_ma;

        public KatOrg KatOrg
        {
            get { return katorg; }
            set { SetPropertyValue<KatOrg>(nameof(KatOrg), ref katorg, value); }
        }
        private KatOrg katorg;

        DateTime dvalidityterm;
        [DevExpress.ExpressApp.DC.XafDisplayName("Срок действия")]
        public DateTime dValidityTerm
        {
            get { return dvalidityterm; }
            set { SetPropertyValue("dValidityTerm", ref dvalidityterm, value); }
        }

        public KatMCUsl KatMCUsl
        {
            get { return katmcusl; }
            set { SetPropertyValue<KatMCUsl>(nameof(KatMCUsl), ref katmcusl, value); }
        }
        private KatMCUsl katmcusl;

        /// <summary>
        /// The lookup for this property lists only unit records whose KatMCUsl matches this
        /// record's KatMCUsl. With no KatMCUsl chosen, the filter compares against a null Oid.
        /// Changing KatMCUsl afterwards does not clear an already chosen unit.
        /// </summary>
        [DataSourceCriteria("KatMCUsl.Oid = '@This.KatMCUsl.Oid'")]
        public KatMCUslSP_KatEd KatMCUslSP_KatEd
        {
            get { return katmcuslsp_kated; }
            set { SetPropertyValue<KatMCUslSP_KatEd>(nameof(KatMCUslSP_KatEd), ref katmcuslsp_kated, value); }
        }
        private KatMCUslSP_KatEd katmcuslsp_kated;

        decimal doprice;
        [DevExpress.ExpressApp.DC.XafDisplayName("Цена")]
        [DevExpress.ExpressApp.Model.ModelDefault("DisplayFormat", "{0:n2}")]
        [DevExpress.ExpressApp.Model.ModelDefault("EditMask", "N")]
        public decimal doPrice
        {
            get { return doprice; }
            set { SetPropertyValue("doPrice", ref doprice, value); }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("Форма цены")]
        public KatGlobalEnum.Enu_TypePrice EnuTypePrice
        {
            get { return enutypeprice; }
            set { SetPropertyValue<KatGlobalEnum.Enu_TypePrice>(nameof(EnuTypePrice), ref enutypeprice, value); }
        }
        private KatGlobalEnum.Enu_TypePrice enutypeprice;

        /// <summary>
        /// Archive flag; stored only, with no filtering or effect inside this class.
        /// </summary>
        bool isarh;
        [DevExpress.ExpressApp.DC.XafDisplayName("Архив")]
        public bool IsArh
        {
            get { return isarh; }
            set { SetPropertyValue("IsArh", ref isarh, value); }
        }
        /// <summary>
        /// XPO creates and loads every instance through this constructor, binding it to the given
        /// session.
        /// </summary>
        public Decision(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
