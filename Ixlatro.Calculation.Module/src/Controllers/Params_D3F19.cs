/*
 * Holds the options for one load as a single object: a load method, an exchange file and five
 * on/off flags, one per section to load. The display names are the captions shown in the
 * application UI. The method and file sit in the left column of the detail view and the flags in
 * the right.
 */
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.Controllers;
using DevExpress.ExpressApp.Model;

namespace Ixlatro.Calculation.Module.Controllers
{
    [DomainComponent]
    [XafDisplayName("Параметры")]
    public class Params_D3F19 : XPObject
    {
        /// <summary>
        /// XPO creates and loads its persistent objects through this session-taking constructor.
        /// </summary>
        public Params_D3F19(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [XafDisplayName("Метод загрузки")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public Enu_TypeCostingLoad EnuTypeCostingLoad { get; set; }

        [XafDisplayName("Файл обмена")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [FileTypeFilter("XML", 2, "*.xml")]
        public prFileName FileName { get; set; }

        /// <summary>
        /// Each flag turns loading of the named section on or off independently.
        /// </summary>
        [XafDisplayName("Материалы (ТЧ2)")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public bool LoadTP2 { get; set; }

        [XafDisplayName("Изделия и работы приобр. (ТЧ3)")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public bool LoadTP3 { get; set; }

        [XafDisplayName("Изделия и работы собств. (ТЧ4)")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public bool LoadTP4 { get; set; }

        [XafDisplayName("Трудозатраты (ТЧ5)")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public bool LoadTP5 { get; set; }

        [XafDisplayName("Статьи расходов (ТЧ6)")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public bool LoadTP6 { get; set; }
    }
}
