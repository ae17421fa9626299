/*
 * Groups enumerations used across the module as nested types of a persistent class that holds no
 * fields of its own. The display-name attributes give the text shown for each member, and
 * Enu_Status also sets an icon for each state. Two of the enums declare aliases whose values match
 * an existing member, so some names differ in source but are equal once compared or stored.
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
    /// Holder for enums shared by the module; the class carries no data of its own.
    /// </summary>
    [DomainComponent]
    [XafDisplayName("Глобальные перечисления")]
    public class KatGlobalEnum : XPObject
    {
        /// <summary>
        /// Members count up from 0 in the order declared, so inserting or reordering members
        /// changes the meaning of numbers already stored.
        /// </summary>
        public enum Enu_TypePrice
        {
            [XafDisplayName("Ориентировочная")]
            TypePric_Approx,
            [XafDisplayName("Лимитная")]
            TypePric_Limit,
            [XafDisplayName("Твердо-фиксированная")]
            TypePric_Fix
        }
        /// <summary>
        /// Document states; the image names set the icon shown for each state.
        /// </summary>
        public enum Enu_Status
        {
            [ImageName("State_Validation_Skipped")]
            [XafDisplayName("оформляемый")]
            Status_Temp,
            [ImageName("State_Validation_Valid")]
            [XafDisplayName("исполняемый")]
            Status_Open,
            [ImageName("State_Validation_Invalid")]
            [XafDisplayName("закрытый")]
            Status_Close
        }
        /// <summary>
        /// Z is 0, BP 1, AC 2, BU 3 and UU 4, counting in the order declared.
        /// </summary>
        public enum Enu_MethodCalc
        {
            [XafDisplayName("Затратный")]
            TypeMethod_Z,
            [XafDisplayName("Индексация базовой цены")]
            TypeMethod_BP,
            [XafDisplayName("Индексация по статьям затрат")]
            TypeMethod_AC,
            [XafDisplayName("Бухгалтерский учет")]
            TypeMethod_BU,
            [XafDisplayName("Управленческий учёт")]
            TypeMethod_UU,
            /// <summary>
            /// These three aliases have no value of their own: each equals TypeMethod_UU (4), so a
            /// value set through any of them cannot be told apart from UU once it is stored or
            /// compared.
            /// </summary>
            TypeMethod_None = TypeMethod_UU, TypeMethod_Standart = TypeMethod_UU, TypeMethod_VU = TypeMethod_UU
        }

        /// <summary>
        /// Display names are single letters, so list columns stay narrow.
        /// </summary>
        public enum Enu_TypeMCUsl
        {
            [XafDisplayName("М")]
            TypeMC,
            [XafDisplayName("У")]
            TypeUsl
        }

        public enum Enu_TypeEstimate
        {
            [XafDisplayName("ОПР")]
            TypeEstimate_OvrE,
            [XafDisplayName("ОХР")]
            TypeEstimate_GenE,
            /// <summary>
            /// Both aliases equal TypeEstimate_OvrE (0), which is also the default value of any
            /// field of this enum type.
            /// </summary>
            TypeEstimate_PropCost = TypeEstimate_OvrE, TypeEstimate_CE = TypeEstimate_OvrE
        }

        /// <summary>
        /// TypeCosting_Private is 0, so a field of this type that was never set reads as private.
        /// </summary>
        public enum Enu_TypeCosting
        {
            [XafDisplayName("Собственная")]
            TypeCosting_Private,
            [XafDisplayName("Сторонняя")]
            TypeCosting_Stranger
        }

        /// <summary>
        /// Needs a session like any XPObject, even though the class persists no data.
        /// </summary>
        public KatGlobalEnum(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
