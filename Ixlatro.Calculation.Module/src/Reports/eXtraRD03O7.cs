/*
 * Plain data record with text fields, two decimal triples and a group label and number. It holds
 * no logic, so every value is set by the code that fills it.
 */
using DevExpress.ExpressApp.DC;

namespace Ixlatro.Calculation.Module.Reports {
  /// <summary>
  /// XAF's DomainComponent attribute exposes this non-persistent class to the XAF type system.
  /// </summary>
  [DomainComponent]
  public class eXtraRD03O7 {
    public string KatMCUsl_Name { get; set; }
    public string SchetSubSch { get; set; }
    public string OKPD { get; set; }
    public string EKPS { get; set; }
    public string FNN { get; set; }
    public string Abbr { get; set; }
    public string Document02 { get; set; }
    public string KatOrg_Name { get; set; }
    public string KatOrg_INN { get; set; }
    /// <summary>
    /// Nothing here keeps Summa equal to Kol times Price; each triple keeps whatever values are
    /// assigned.
    /// </summary>
    public decimal doFaKol { get; set; }
    public decimal doFaPrice { get; set; }
    public decimal doFaSumma { get; set; }
    public decimal doPlKol { get; set; }
    public decimal doPlPrice { get; set; }
    public decimal doPlSumma { get; set; }
    /// <summary>
    /// Nothing here ties sGroup to nGroup.
    /// </summary>
    public string sGroup { get; set; }
    public int nGroup { get; set; }
  }
}
