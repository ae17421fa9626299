/*
 * Lists the three message categories for journal entries, each with a Russian display caption and
 * a validation-state icon shown in the UI.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base; 
using DevExpress.ExpressApp.DC;

namespace Ixlatro.Calculation.Module.BusinessObjects {
    // Категория сообщений
    public enum Enu_JournalMsgType {
        [XafDisplayName("Норма"), ImageName("State_Validation_Valid")]
        Ok,
        [XafDisplayName("Предупреждение"), ImageName("State_Validation_Skipped")]
        Worning,
        [XafDisplayName("Ошибка"), ImageName("State_Validation_Invalid")]
        Error,
	}
}
