using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D4.O1 «Уведомление об открытии ШПЗ»: when its document is built, the report loads from the
    /// program's data the order whose Oid is in xtraParamOrder and its lines, as they are stored:
    /// one row per line with the order's number, date, customer and contract, and the line's cost
    /// cipher, item, quantity and delivery date.
    /// </summary>
    public class XtraReportCostingD4O1 : XtraReport {
        public XtraReportCostingD4O1() {
            DisplayName = "Уведомление об открытии ШПЗ";
            Parameters.Add(new Parameter { Name = "xtraParamOrder", Type = typeof(int) });
            DataSourceDemanded += (sender, e) => {
                var lines = new XPCollection<OrderSP>(PersistentCriteriaEvaluationBehavior.InTransaction, new UnitOfWork(IxlatroCalculationModule.DataLayer),
                    CriteriaOperator.Parse("Order.Oid == ?", Parameters["xtraParamOrder"].Value));
                DataSource = lines.Select(l => new {
                    l.Order.NoDoc, l.Order.dDoc, KatOrg = l.Order.KatOrg?.Name, KatDogovor = l.Order.KatDogovor?.NoDoc,
                    KatCipherCost = l.KatCipherCost?.Code, l.KatMCUsl_Code, KatMCUsl_Name = l.KatMCUsl?.Name, l.doKol, l.DDelivery
                }).ToList();
            };
        }
    }
}
