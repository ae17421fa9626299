// Stand-in for the DevExpress.ExpressApp.Win grid list editor: a list view's objects in a DataGridView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;

namespace DevExpress.ExpressApp.Win.Templates
{
    /// <summary>
    /// A list view in a grid: one column per column of the view's model, rows sorted by the columns'
    /// SortIndex; enum values by caption, references by their caption, colours from the appearance
    /// rules; tree nodes (ITreeNode) indented under their parents. The selected row is the view's
    /// current object; double-click or Enter opens it. A nested list has its frame's actions above.
    /// </summary>
    internal class ListViewControl : Panel
    {
        private readonly Frame frame;
        private readonly Action<Action> run;
        private readonly ActionBar actionBar;
        private readonly Grid grid = new Grid();
        private bool loading;

        public ListViewControl(Frame frame, Action<Action> run, bool nested)
        {
            this.frame = frame;
            this.run = run;
            Dock = DockStyle.Fill;
            Controls.Add(grid);
            if (nested)
                Controls.Add(actionBar = new ActionBar(frame, run));
            grid.SelectionChanged += (sender, e) => SetCurrentObject();
            grid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) Open(); };
            grid.EnterPressed += Open;
            RefreshView();
        }

        private ListView View => (ListView)frame.View;

        /// <summary>False while the owning item is disabled: the list can be read and opened, its actions cannot run.</summary>
        public bool AllowEdit { get; set; } = true;

        /// <summary>Reads the objects again, keeps the current one selected and updates the actions.</summary>
        public void RefreshView()
        {
            loading = true;
            try
            {
                LoadRows();
            }
            finally
            {
                loading = false;
            }
            SetCurrentObject();
            if (actionBar != null)
            {
                frame.UpdateActions();
                actionBar.UpdateState();
                actionBar.Enabled = AllowEdit;
            }
        }

        private void LoadRows()
        {
            List<Column> columns = GetColumns();
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (Column column in columns)
            {
                DataGridViewColumn gridColumn = column.IsBool ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.HeaderText = column.Caption;
                gridColumn.Tag = column;
                grid.Columns.Add(gridColumn);
            }
            foreach (var entry in GetObjects())
            {
                object obj = entry.Key;
                var row = new DataGridViewRow { Tag = obj };
                row.CreateCells(grid);
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = MemberHelper.GetValue(obj, columns[i].PropertyName);
                    row.Cells[i].Value = i == 0 && entry.Value > 0 ? new string(' ', 4 * entry.Value) + DisplayText.Of(value) : DisplayText.Value(value, columns[i].DisplayFormat);
                    AppearanceState state = AppearanceRules.GetItemState(View, obj, columns[i].PropertyName);
                    if (state.BackColor != null)
                        row.Cells[i].Style.BackColor = state.BackColor.Value;
                    if (state.FontColor != null)
                        row.Cells[i].Style.ForeColor = state.FontColor.Value;
                }
                grid.Rows.Add(row);
            }
            DataGridViewRow current = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == View.CurrentObject) ?? (grid.Rows.Count > 0 ? grid.Rows[0] : null);
            if (current != null && grid.Columns.Count > 0)
                grid.CurrentCell = current.Cells[0];
        }

        /// <summary>The visible columns of the view's model, in their Index order.</summary>
        private List<Column> GetColumns()
        {
            return View.Model.Columns.GetVisibleColumns().Select(c => new Column(View.ObjectTypeInfo.Type, c)).ToList();
        }

        /// <summary>The objects in order, each with its depth: as the view sorts them, or as a tree.</summary>
        private IEnumerable<KeyValuePair<object, int>> GetObjects()
        {
            List<object> objects = View.SortedList.Cast<object>().ToList();
            if (typeof(ITreeNode).IsAssignableFrom(View.ObjectTypeInfo.Type))
                return objects.Where(o => !objects.Contains(((ITreeNode)o).Parent)).SelectMany(o => Flatten((ITreeNode)o, 0));
            return objects.Select(o => new KeyValuePair<object, int>(o, 0));
        }

        private static IEnumerable<KeyValuePair<object, int>> Flatten(ITreeNode node, int depth)
        {
            yield return new KeyValuePair<object, int>(node, depth);
            foreach (ITreeNode child in node.Children)
                foreach (var entry in Flatten(child, depth + 1))
                    yield return entry;
        }

        private void SetCurrentObject()
        {
            if (loading || frame.View == null)
                return;
            View.CurrentObject = grid.CurrentRow?.Tag;
            actionBar?.UpdateState();
        }

        /// <summary>Opens the current row as the list's open-object action does.</summary>
        private void Open()
        {
            Actions.SimpleAction action = frame.GetController<ListViewProcessCurrentObjectController>()?.ProcessCurrentObjectAction;
            if (action != null && action.Available && View.CurrentObject != null)
                run(action.DoExecute);
        }

        /// <summary>A column of the model: the member path, its caption and display format; flags show as check boxes.</summary>
        private class Column
        {
            public Column(Type objectType, IModelColumn model)
            {
                PropertyName = model.PropertyName;
                Caption = model.Caption;
                DisplayFormat = model.DisplayFormat;
                IsBool = DisplayText.FindProperty(objectType, PropertyName)?.PropertyType == typeof(bool);
            }

            public string PropertyName { get; }

            public string Caption { get; }

            public bool IsBool { get; }

            public string DisplayFormat { get; }
        }

        /// <summary>A read-only grid with whole-row selection that reports Enter instead of moving down.</summary>
        private class Grid : DataGridView
        {
            public Grid()
            {
                Dock = DockStyle.Fill;
                ReadOnly = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                MultiSelect = false;
                RowHeadersVisible = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                BackgroundColor = SystemColors.Window;
            }

            public event Action EnterPressed;

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Enter)
                {
                    EnterPressed?.Invoke();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }

    /// <summary>How the window writes a member's value: enum values by caption, references by their caption, files by their full name.</summary>
    internal static class DisplayText
    {
        public static string Of(object value)
        {
            return Convert.ToString(Value(value, null));
        }

        /// <summary>Plain values (numbers, dates, text, flags) as they are, formatted by a "{0:n2}" display format (an unset date as nothing); other values as text.</summary>
        public static object Value(object value, string displayFormat)
        {
            if (value == null)
                return null;
            if (value is Enum)
                return new EnumDescriptor(value.GetType()).GetCaption(value);
            if (value is FileData file)
                return Convert.ToString(file.GetType().GetProperty("FullName")?.GetValue(file)) is string fullName && fullName != "" ? fullName : file.FileName;
            if (value is DateTime date)
                return date == DateTime.MinValue ? null : string.Format(displayFormat ?? "{0:d}", date);
            if (value is string || value is bool || value.GetType().IsPrimitive || value is decimal)
                return displayFormat != null && !(value is bool) ? string.Format(displayFormat, value) : value;
            return MemberHelper.GetObjectCaption(value);
        }

        /// <summary>The property at the end of a dotted path, or null.</summary>
        public static PropertyInfo FindProperty(Type type, string path)
        {
            PropertyInfo property = null;
            foreach (string name in path.Split('.'))
            {
                property = type?.GetProperty(name);
                type = property?.PropertyType;
            }
            return property;
        }
    }
}
