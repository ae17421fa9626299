// Stand-in for the print preview window of DevExpress.XtraPrinting: a report's document shown plainly, with no page layout.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.ExpressApp.Win.Templates
{
    /// <summary>The document's caption as the window's, its parameters' values above and its rows in a read-only grid, one column per member.</summary>
    internal class PreviewForm : Form
    {
        public PreviewForm(Document document)
        {
            Text = document.Caption;
            Font = AppearanceObject.DefaultFont ?? Font;
            Size = new Size(950, 600);
            StartPosition = FormStartPosition.CenterParent;
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                BackgroundColor = SystemColors.Window
            };
            foreach (string column in document.Columns)
                grid.Columns.Add(column, column);
            foreach (var row in document.Rows)
                grid.Rows.Add(document.Columns.Select(c => DisplayText.Value(row[c], null)).ToArray());
            var parameters = new Label
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                Padding = new Padding(6),
                Text = string.Join(Environment.NewLine, document.Parameters.Select(p => p.Key + ": " + DisplayText.Of(p.Value)))
            };
            Controls.Add(grid);
            Controls.Add(parameters);
        }
    }
}
