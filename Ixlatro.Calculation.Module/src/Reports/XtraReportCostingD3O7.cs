using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D3.O7 «Расшифровка затрат на приобретение комплектующих изделий»: rows come as DataSource
    /// (eXtraRD03O7).
    /// </summary>
    public class XtraReportCostingD3O7 : XtraReport {
        public XtraReportCostingD3O7() {
            DisplayName = "Расшифровка затрат на приобретение комплектующих изделий";
            Parameters.Add(new Parameter { Name = "KatMCUsl_Code", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "KatMCUsl_Name", Type = typeof(string) });
            Parameters.Add(new Parameter { Name = "ReportYear", Type = typeof(string) });
        }
    }
}
