using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D3.O4 «Расшифровка затрат на основную заработную плату»: rows come as DataSource
    /// (eXtraRD03O4).
    /// </summary>
    public class XtraReportCostingD3O4 : XtraReport {
        public XtraReportCostingD3O4() {
            DisplayName = "Расшифровка затрат на основную заработную плату";
            Parameters.Add(new Parameter { Name = "KatMCUsl_Code", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "KatMCUsl_Name", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "ReportYear", Type = typeof(string) });
        }
    }
}
