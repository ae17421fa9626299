/*
 * Non-persistent rows for choosing a base cost item for each cost item, plus the list that holds
 * them. Each Params_D3F27 pairs a read-only item with an editable base and exposes both codes,
 * null when the reference is empty. ListParams_D3F27 keeps the rows in a BindingList, and
 * UpdateKatMCUslD3F27 processes only the rows whose base is set.
 */
using System;
using System.ComponentModel;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Editors.Scheduler;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
using DevExpress.Utils;
using Ixlatro.Calculation.Module.BusinessObjects;
using DevExpress.ExpressApp.Scheduler.Win;

namespace Ixlatro.Calculation.Module.Controllers
{
    /// <summary>
    /// New and Delete are disabled, so rows come only from code that fills the list, and the user
    /// edits just the base.
    /// </summary>
    [DomainComponent]
    [DefaultClassOptions]
    [XafDisplayName("Параметры")]
    [Appearance("Delete_Params_D3F27", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_Params_D3F27", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class Params_D3F27 : IObjectSpaceLink
    {
        [XafDisplayName("Номенклатура")]
        [ModelDefault("AllowEdit", "False")]
        public Ixlatro.Calculation.Module.BusinessObjects.KatMCUsl KatMCUsl { get; set; }

        [XafDisplayName("Номенклатура.Код")]
        public string KatMCUsl_Code
        {
            get
            {
                return KatMCUsl == null ? null : KatMCUsl.Code;
            }
        }

        /// <summary>
        /// Editable in the UI; a row left without a base is skipped by the update.
        /// </summary>
        [XafDisplayName("Базовая МЦ")]
        public Ixlatro.Calculation.Module.BusinessObjects.KatMCUsl KatMCUslBasis { get; set; }


        [XafDisplayName("Базовая МЦ.Код")]
        public string KatMCUslBasis_Code
        {
            get
            {
                return KatMCUslBasis == null ? null : KatMCUslBasis.Code;
            }
        }

        /// <summary>
        /// Held for the framework through IObjectSpaceLink; the class itself does not read it.
        /// </summary>
        private IObjectSpace objectSpace;

        [Browsable(false)]
        public IObjectSpace ObjectSpace
        {
            get
            {
                return objectSpace;
            }
            set
            {
                objectSpace = value;
            }
        }
    }

    [DomainComponent]
    [DefaultClassOptions]
    [XafDisplayName("Параметры")]
    public class ListParams_D3F27 : IObjectSpaceLink
    {
        [XafDisplayName("Спецификация")]
        public BindingList<Params_D3F27> prParams_d3f27 { get { return prparams_d3f27; } }
        /// <summary>
        /// Created in the constructor and exposed without a setter, so the list is never null and
        /// never replaced.
        /// </summary>
        private BindingList<Params_D3F27> prparams_d3f27;
        public ListParams_D3F27()
        {
            prparams_d3f27 = new BindingList<Params_D3F27>();
        }
        private IObjectSpace objectSpace;

        [Browsable(false)]
        public IObjectSpace ObjectSpace
        {
            get
            {
                return objectSpace;
            }
            set
            {
                objectSpace = value;
            }
        }
    }
}
