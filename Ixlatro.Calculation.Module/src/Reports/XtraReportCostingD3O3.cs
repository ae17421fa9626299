using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D3.O3 «Расшифровка затрат на приобретение сырья, материалов, вспомогательных материалов»:
    /// rows come as DataSource (eXtraRD03O3).
    /// </summary>
    public class XtraReportCostingD3O3 : XtraReport {
        public XtraReportCostingD3O3() {
            DisplayName = "Расшифровка затрат на приобретение сырья, материалов, вспомогательных материалов";
            Parameters.Add(new Parameter { Name = "KatMCUsl_Code", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "KatMCUsl_Name", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "ReportYear", Type = typeof(string) });
        }
    }
}
