using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D4.O1 «Уведомление об открытии ШПЗ»: the report loads the data of the order whose Oid is in
    /// xtraParamOrder.
    /// </summary>
    public class XtraReportCostingD4O1 : XtraReport {
        public XtraReportCostingD4O1() {
            Parameters.Add(new Parameter { Name = "xtraParamOrder", Type = typeof(int) });
        }
    }
}
