// Stand-in for DevExpress.XtraReports (reports, their parameters and documents, the print preview tool); no layout engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public ParameterCollection Parameters { get; } = new ParameterCollection();

        public object DataSource { get; set; }

        /// <summary>The caption of the report's document.</summary>
        public string DisplayName { get; set; }

        /// <summary>Raised when the document is built, so that a report can load its data by its parameters.</summary>
        public event EventHandler DataSourceDemanded;

        internal Document Document { get; private set; }

        /// <summary>Builds the document: the caption, the parameters' values and the DataSource's rows with the values of their members.</summary>
        public void CreateDocument()
        {
            DataSourceDemanded?.Invoke(this, EventArgs.Empty);
            List<PropertyDescriptor> members = ListBindingHelper.GetListItemProperties(DataSource).Cast<PropertyDescriptor>().ToList();
            IEnumerable rows = DataSource == null ? new object[0] : (IEnumerable)ListBindingHelper.GetList(DataSource);
            Document = new Document(DisplayName ?? GetType().Name, Parameters.ToDictionary(p => p.Name, p => p.Value), members.Select(m => m.Name).ToList(),
                rows.Cast<object>().Select(row => (IDictionary<string, object>)members.ToDictionary(m => m.Name, m => m.GetValue(row))).ToList());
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

        protected override Document Document => Report.Document;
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
    /// <summary>A report's document as built: its caption, its parameters' values, the member names of its rows and the rows' values by member.</summary>
    public class Document
    {
        public Document(string caption, IDictionary<string, object> parameters, IList<string> columns, IList<IDictionary<string, object>> rows)
        {
            Caption = caption;
            Parameters = parameters;
            Columns = columns;
            Rows = rows;
        }

        public string Caption { get; }

        public IDictionary<string, object> Parameters { get; }

        public IList<string> Columns { get; }

        public IList<IDictionary<string, object>> Rows { get; }
    }

    public abstract class PrintTool
    {
        /// <summary>Tests only: gets every document the preview would show, and then nothing is put on screen.</summary>
        public static Action<Document> Preview { get; set; }

        public bool AutoShowParametersPanel { get; set; }

        protected abstract Document Document { get; }

        /// <summary>Shows the document in a modal preview window over the active form.</summary>
        public void ShowPreviewDialog()
        {
            if (Preview != null)
                Preview(Document);
            else
                using (var form = new DevExpress.ExpressApp.Win.Templates.PreviewForm(Document))
                    form.ShowDialog(Form.ActiveForm);
        }
    }
}
