using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// D3.O2 «Отчетная калькуляция»: when its document is built, the report loads from the
    /// program's data the article lines (code, name, plan and actual sums) of the costing whose Oid
    /// is in xtraParamCosting, as they are stored, in the order of their codes.
    /// </summary>
    public class XtraReportCostingD3O2 : XtraReport {
        public XtraReportCostingD3O2() {
            DisplayName = "Отчетная калькуляция";
            Parameters.Add(new Parameter { Name = "xtraParamCosting", Type = typeof(int) });
            DataSourceDemanded += (sender, e) => {
                var lines = new XPCollection<CostingSP>(PersistentCriteriaEvaluationBehavior.InTransaction, new UnitOfWork(IxlatroCalculationModule.DataLayer),
                    CriteriaOperator.Parse("Costing.Oid == ?", Parameters["xtraParamCosting"].Value));
                DataSource = lines.OrderBy(l => l.SpCode).Select(l => new { l.SpCode, l.SpName, l.doAppSum_Plan, l.doAppSum_Fact }).ToList();
            };
        }
    }
}
