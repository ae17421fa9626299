// Stand-in for DevExpress.XtraReports (reports, their parameters and the print preview tool).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public ParameterCollection Parameters { get; } = new ParameterCollection();

        public object DataSource { get; set; }

        public void CreateDocument()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>Shows a report's document in a preview window.</summary>
    public class ReportPrintTool : PrintTool
    {
        public ReportPrintTool(XtraReport report)
        {
            Report = report;
        }

        /// <summary>The second argument is not read by the project's code.</summary>
        public ReportPrintTool(XtraReport report, bool flag) : this(report)
        {
        }

        public XtraReport Report { get; }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }

        public Type Type { get; set; }

        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);
    }
}

namespace DevExpress.XtraPrinting
{
    public class PrintTool
    {
        public bool AutoShowParametersPanel { get; set; }

        public void ShowPreviewDialog()
        {
            throw new NotImplementedException();
        }
    }
}
