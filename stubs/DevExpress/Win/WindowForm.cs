// Stand-in for the DevExpress.ExpressApp.Win.Templates window forms: one plain form shows a Window (navigation, its view, OK/Cancel for dialogs).
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Utils;

namespace DevExpress.ExpressApp.Win.Templates
{
    /// <summary>
    /// The form of a Window. The main window has the navigation tree on the left; every window shows
    /// its view (a list of object captions, or the object's properties); a dialog has OK and Cancel.
    /// Grids, detail layouts and action buttons come with the full window.
    /// </summary>
    public class WindowForm : Form
    {
        private readonly Window window;
        private readonly Panel viewPanel = new Panel { Dock = DockStyle.Fill };
        private readonly ToolStripStatusLabel messageLabel = new ToolStripStatusLabel();

        public WindowForm(Window window, string okButtonCaption, string cancelButtonCaption)
        {
            this.window = window;
            Font = AppearanceObject.DefaultFont ?? Font;
            Width = 1000;
            Height = 700;
            Controls.Add(viewPanel);
            if (window.IsMain)
                Controls.Add(CreateNavigation());
            if (okButtonCaption != null)
                Controls.Add(CreateDialogButtons(okButtonCaption, cancelButtonCaption));
            var status = new StatusStrip();
            status.Items.Add(messageLabel);
            Controls.Add(status);
            Text = window.Caption;
            window.CaptionChanged += Window_CaptionChanged;
            window.ViewChanged += Window_ViewChanged;
            ShowView();
        }

        public void ShowMessage(MessageOptions options)
        {
            messageLabel.Text = options.Win.Caption + ": " + options.Message;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            window.CaptionChanged -= Window_CaptionChanged;
            window.ViewChanged -= Window_ViewChanged;
            base.OnFormClosed(e);
        }

        private void Window_CaptionChanged(object sender, EventArgs e)
        {
            Text = window.Caption;
        }

        private void Window_ViewChanged(object sender, EventArgs e)
        {
            ShowView();
        }

        private Control CreateNavigation()
        {
            var tree = new TreeView { Dock = DockStyle.Left, Width = 250, Font = Font };
            SingleChoiceAction navigation = window.GetController<ShowNavigationItemController>().ShowNavigationItemAction;
            foreach (ChoiceActionItem group in navigation.Items.Where(i => i.Active.ResultValue))
            {
                TreeNode groupNode = tree.Nodes.Add(group.Caption);
                foreach (ChoiceActionItem item in group.Items.Where(i => i.Active.ResultValue))
                    groupNode.Nodes.Add(new TreeNode(item.Caption) { Tag = item });
            }
            tree.ExpandAll();
            tree.AfterSelect += (sender, e) => Run(() =>
            {
                if (e.Node.Tag is ChoiceActionItem item)
                    navigation.DoExecute(item);
            });
            return tree;
        }

        private Control CreateDialogButtons(string okButtonCaption, string cancelButtonCaption)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = cancelButtonCaption, DialogResult = DialogResult.Cancel, AutoSize = true };
            var ok = new Button { Text = okButtonCaption, DialogResult = DialogResult.OK, AutoSize = true };
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            return panel;
        }

        private void ShowView()
        {
            viewPanel.Controls.Clear();
            if (window.View is ListView listView)
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                foreach (object obj in listView.SortedList)
                    list.Items.Add(new ListItem(obj));
                list.SelectedIndexChanged += (sender, e) => listView.CurrentObject = (list.SelectedItem as ListItem)?.Object;
                list.DoubleClick += (sender, e) => Run(() => window.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute());
                viewPanel.Controls.Add(list);
            }
            else if (window.View != null)
                viewPanel.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = window.View.CurrentObject });
        }

        /// <summary>Runs a user's command; an error is shown to the user.</summary>
        private void Run(Action command)
        {
            try
            {
                command();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private class ListItem
        {
            public ListItem(object obj)
            {
                Object = obj;
            }

            public object Object { get; }

            public override string ToString()
            {
                return MemberHelper.GetObjectCaption(Object);
            }
        }
    }
}
