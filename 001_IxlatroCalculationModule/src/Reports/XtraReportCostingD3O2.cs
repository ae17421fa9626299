using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D3.O2 «Отчетная калькуляция»: the report loads the data of the costing whose Oid is in
    /// xtraParamCosting.
    /// </summary>
    public class XtraReportCostingD3O2 : XtraReport {
        public XtraReportCostingD3O2() {
            Parameters.Add(new Parameter { Name = "xtraParamCosting", Type = typeof(int) });
        }
    }
}
