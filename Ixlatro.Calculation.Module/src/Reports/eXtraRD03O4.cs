/*
 * Holds one row of report data as an XAF domain component; its properties carry values only, so
 * the caller must compute the sums and groupings.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;


namespace Ixlatro.Calculation.Module.Reports
{
    /// <summary>
    /// DomainComponent lets XAF show this plain class in views even though it is not a persisted
    /// entity.
    /// </summary>
    [DomainComponent]
    public class eXtraRD03O4
    {
        public string Name { get; set; }
        public string Document02 { get; set; }
        public decimal doPlKol { get; set; }
        public decimal doPlPrice { get; set; }
        public decimal doPlSumma { get; set; }
        public decimal doFaKol { get; set; }
        public decimal doFaPrice { get; set; }
        public decimal doFaSumma { get; set; }
        public string sGroup { get; set; }
        public int nGroup { get; set; }

   
    }
}
