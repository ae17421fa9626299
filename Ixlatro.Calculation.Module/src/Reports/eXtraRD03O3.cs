/*
 * Declares a flat report row with no logic: one class of public auto-properties holding an integer
 * key, text columns and decimal amounts, with no constructor, methods or validation. Callers fill
 * it through the setters and read it back through the getters.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.ExpressApp.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.XtraEditors;
using System.ComponentModel.DataAnnotations;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// The DomainComponent attribute lets the XAF type system register this plain class without an
    /// XPO base class, so it has no persistence of its own.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute]
    public class eXtraRD03O3 {
        /// <summary>
        /// Defaults to 0 when unassigned, so a key of 0 cannot be told apart from an unset one.
        /// </summary>
        public int KatMCUsl_Oid { get; set; }
        /// <summary>
        /// Every string property defaults to null, not an empty string, until it is set.
        /// </summary>
        public string KatMCUsl_Name { get; set; }
        public string KatMCUsl_OKPD { get; set; }
        public string KatMCUsl_EKPS { get; set; }
        public string KatMCUsl_FNN { get; set; }
        public string KatEd_Abbr { get; set; }
        public string KatOrg_Name { get; set; }
        public string KatOrg_INN { get; set; }
        public string Document01 { get; set; }
        public string Document02 { get; set; }
        public string SchetSubSch { get; set; }
        /// <summary>
        /// The two triples ending in Price, Kol and Summa are independent values. Nothing here
        /// computes Summa from Price and Kol, so keeping them consistent is up to whoever fills the
        /// row, and unset ones stay 0.
        /// </summary>
        public decimal doPlPrice { get; set; }
        public decimal doPlKol { get; set; }
        public decimal doPlSumma { get; set; }
        public decimal doFaPrice { get; set; }
        public decimal doFaKol { get; set; }
        public decimal doFaSumma { get; set; }
        public decimal doCostsFact { get; set; }
        public decimal doCosts { get; set; }
        public string sGroup { get; set; }
    }
}
