/*
 * Names the two kinds of data a costing load can take, with captions for the UI;
 * TypeCostingLoad_SP shares the Costing value.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base; 
using DevExpress.ExpressApp.DC;

namespace Ixlatro.Calculation.Module.Controllers {
    // тип загружаемых данных
    public enum Enu_TypeCostingLoad {
        [XafDisplayName("Калькуляция"), ImageName("State_Validation_Valid")]
        TypeCostingLoad_Costing,
        [XafDisplayName("Внешний источник"), ImageName("State_Validation_Valid")]
        TypeCostingLoad_XML,
        TypeCostingLoad_SP = TypeCostingLoad_Costing,
	}
}
