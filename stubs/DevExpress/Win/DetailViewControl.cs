// Stand-in for the DevExpress.ExpressApp.Win detail view layout: the object's items in a PropertyGrid, its collections as nested lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Utils;

namespace DevExpress.ExpressApp.Win.Templates
{
    /// <summary>
    /// A detail view: its property items in a PropertyGrid (DetailObject) above, one tab per
    /// collection item below with the nested frame's list and actions. Refreshing reads the values
    /// and the appearance rules again: a hidden collection item loses its tab, a disabled one keeps
    /// its rows but not its actions.
    /// </summary>
    internal class DetailViewControl : Panel
    {
        private readonly DetailView view;
        private readonly Action valueChanged;
        private readonly PropertyGrid propertyGrid;
        private readonly TabControl tabs;
        private readonly List<KeyValuePair<ListPropertyEditor, TabPage>> nestedItems = new List<KeyValuePair<ListPropertyEditor, TabPage>>();

        /// <param name="valueChanged">Called after the user changed a value in the grid.</param>
        public DetailViewControl(DetailView view, Action<Action> run, Action valueChanged)
        {
            this.view = view;
            this.valueChanged = valueChanged;
            Dock = DockStyle.Fill;
            bool hasProperties = view.Items.OfType<PropertyEditor>().Any(i => !(i is ListPropertyEditor));
            List<ListPropertyEditor> lists = view.Items.OfType<ListPropertyEditor>().Where(i => i.Frame != null).ToList();
            if (hasProperties)
                propertyGrid = new PropertyGrid
                {
                    Dock = DockStyle.Fill, PropertySort = PropertySort.NoSort, ToolbarVisible = false, HelpVisible = false
                };
            if (lists.Count > 0)
            {
                tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (ListPropertyEditor item in lists)
                {
                    var page = new TabPage(item.Caption);
                    page.Controls.Add(new ListViewControl(item.Frame, run, true));
                    nestedItems.Add(new KeyValuePair<ListPropertyEditor, TabPage>(item, page));
                }
            }
            if (propertyGrid != null && tabs != null)
            {
                var split = new SplitContainer { Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel1, Size = new System.Drawing.Size(800, 1000) };
                split.Panel1.Controls.Add(propertyGrid);
                split.Panel2.Controls.Add(tabs);
                int rowHeight = (AppearanceObject.DefaultFont ?? DefaultFont).Height + 7;
                split.SplitterDistance = Math.Min(30 + rowHeight * view.Items.Count(i => !(i is ListPropertyEditor)), 16 * rowHeight);
                split.Dock = DockStyle.Fill;
                Controls.Add(split);
            }
            else
                Controls.Add((Control)propertyGrid ?? tabs);
            RefreshView();
        }

        /// <summary>Reads the values, the nested lists and the appearance rules again.</summary>
        public void RefreshView()
        {
            if (propertyGrid != null)
            {
                string selected = propertyGrid.SelectedGridItem?.Label;
                propertyGrid.SelectedObject = new DetailObject(view, valueChanged);
                GridItem item = propertyGrid.SelectedGridItem?.Parent?.GridItems.Cast<GridItem>().FirstOrDefault(i => i.Label == selected);
                if (item != null)
                    propertyGrid.SelectedGridItem = item;
            }
            if (tabs == null)
                return;
            int position = 0;
            foreach (var pair in nestedItems)
            {
                AppearanceState state = AppearanceRules.GetItemState(view, view.CurrentObject, pair.Key.Id);
                if (state.Visible && !tabs.TabPages.Contains(pair.Value))
                    tabs.TabPages.Insert(position, pair.Value);
                else if (!state.Visible && tabs.TabPages.Contains(pair.Value))
                    tabs.TabPages.Remove(pair.Value);
                if (state.Visible)
                    position++;
                var list = (ListViewControl)pair.Value.Controls[0];
                list.AllowEdit = state.Enabled && view.ViewEditMode == ViewEditMode.Edit;
                list.RefreshView();
            }
        }
    }
}
