/*
 * Declares report D3.O6: a display name plus three string parameters (item code, item name, report
 * year). Unlike D3.O2, it attaches no handler that loads rows itself.
 */
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D3.O6 «Расшифровка затрат на приобретение полуфабрикатов»: rows come as DataSource
    /// (eXtraRD03O6).
    /// </summary>
    public class XtraReportCostingD3O6 : XtraReport {
        public XtraReportCostingD3O6() {
            DisplayName = "Расшифровка затрат на приобретение полуфабрикатов";
            Parameters.Add(new Parameter { Name = "KatMCUsl_Code", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "KatMCUsl_Name", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "ReportYear", Type = typeof(string) });
        }
    }
}
