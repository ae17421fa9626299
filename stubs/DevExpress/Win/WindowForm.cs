// Stand-in for the DevExpress.ExpressApp.Win.Templates window forms: one plain form shows a Window (navigation, actions, its view, OK/Cancel for dialogs).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Utils;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Win.Templates
{
    /// <summary>
    /// The form of a Window, captioned as the window's Caption. The main window has the navigation
    /// tree (active groups and items) on the left. A window shows its view (ListViewControl or
    /// DetailViewControl) and a status line; a dialog (popup) has OK and Cancel, any other window its
    /// frame's actions on a tool strip (plus Refresh for a root list, Save and Close for a detail
    /// view). After each command of the user, and whenever the form is activated, the view is read
    /// again.
    /// </summary>
    public class WindowForm : Form
    {
        private static int commandsRunning;
        private readonly Window window;
        private readonly bool isDialog;
        private readonly Panel viewPanel = new Panel { Dock = DockStyle.Fill };
        private readonly ActionBar actionBar;
        private readonly ToolStripStatusLabel messageLabel = new ToolStripStatusLabel();
        private Control viewControl;

        public WindowForm(Window window, string okButtonCaption, string cancelButtonCaption)
        {
            this.window = window;
            isDialog = okButtonCaption != null;
            Font = AppearanceObject.DefaultFont ?? Font;
            Size = window.IsMain ? new Size(1150, 750) : isDialog ? new Size(850, 560) : new Size(950, 700);
            StartPosition = window.IsMain ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.CenterParent;
            Controls.Add(viewPanel);
            if (window.IsMain)
                Controls.Add(CreateNavigation());
            actionBar = new ActionBar(window, Run);
            actionBar.AddCommand("Обновить", RefreshObjects, () => window.View is ListView && window.View.IsRoot);
            actionBar.AddCommand("Сохранить и закрыть", SaveAndClose, () => !isDialog && window.View is DetailView && SaveAction.Available);
            if (!isDialog)
                Controls.Add(actionBar);
            if (isDialog)
                Controls.Add(CreateDialogButtons(okButtonCaption, cancelButtonCaption));
            var status = new StatusStrip();
            status.Items.Add(messageLabel);
            Controls.Add(status);
            Text = window.Caption;
            window.CaptionChanged += Window_CaptionChanged;
            window.ViewChanged += Window_ViewChanged;
            ShowView();
        }

        private SimpleAction SaveAction => window.GetController<ModificationsController>().SaveAction;

        /// <summary>Writes the message to the status line.</summary>
        public void ShowMessage(MessageOptions options)
        {
            messageLabel.Text = options.Win.Caption + ": " + options.Message;
        }

        /// <summary>Runs a user's command: what it throws is shown; then the window reads its view again (or closes when its object was deleted).</summary>
        internal void Run(Action command)
        {
            commandsRunning++;
            try
            {
                command();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                commandsRunning--;
            }
            if (IsDisposed)
                return;
            if (!window.IsMain && window.View is DetailView && window.View.CurrentObject is PersistentBase persistent && persistent.IsDeleted)
                Close();
            else
                RefreshView();
        }

        private void RefreshView()
        {
            window.UpdateActions();
            actionBar.UpdateState();
            (viewControl as ListViewControl)?.RefreshView();
            (viewControl as DetailViewControl)?.RefreshView();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (commandsRunning == 0 && viewControl != null)
                RefreshView();
        }

        /// <summary>A root detail window with unsaved changes asks whether to save them; «Нет» drops them.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || isDialog || !(window.View is DetailView view) || !view.IsRoot || view.ViewEditMode != ViewEditMode.Edit || !view.ObjectSpace.IsModified)
                return;
            DialogResult answer = MessageBox.Show(this, "Сохранить изменения?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
                Run(SaveAction.DoExecute);
            else if (answer == DialogResult.No)
                view.ObjectSpace.Refresh();
            e.Cancel = answer == DialogResult.Cancel || view.ObjectSpace.IsModified;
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

        private void RefreshObjects()
        {
            window.View.ObjectSpace.Refresh();
        }

        private void SaveAndClose()
        {
            SaveAction.DoExecute();
            if (!window.View.ObjectSpace.IsModified)
                Close();
        }

        /// <summary>The navigation items the navigation controller left active, grouped; choosing one shows its list.</summary>
        private Control CreateNavigation()
        {
            var tree = new TreeView { Dock = DockStyle.Left, Width = 250, HideSelection = false };
            SingleChoiceAction navigation = window.GetController<ShowNavigationItemController>().ShowNavigationItemAction;
            foreach (ChoiceActionItem group in navigation.Items.Where(i => i.Active.ResultValue))
            {
                TreeNode groupNode = tree.Nodes.Add(group.Caption);
                foreach (ChoiceActionItem item in group.Items.Where(i => i.Active.ResultValue))
                    groupNode.Nodes.Add(new TreeNode(item.Caption) { Tag = item });
            }
            tree.ExpandAll();
            tree.AfterSelect += (sender, e) =>
            {
                if (e.Node.Tag is ChoiceActionItem item)
                    Run(() => navigation.DoExecute(item));
            };
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).FirstOrDefault();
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
            viewControl?.Dispose();
            viewControl = null;
            if (window.View is ListView)
                viewControl = new ListViewControl(window, Run, false);
            else if (window.View is DetailView detailView)
                viewControl = new DetailViewControl(detailView, Run, () => BeginInvoke((Action)RefreshView));
            if (viewControl != null)
                viewPanel.Controls.Add(viewControl);
            actionBar.UpdateState();
        }
    }

    /// <summary>A message that does not block: a small window over the active one with the message's caption and text, closing itself after the message's Duration.</summary>
    internal class NoticeForm : Form
    {
        public NoticeForm(MessageOptions options)
        {
            Text = options.Win.Caption;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(420, 130);
            Color color = options.Type == InformationType.Error ? Color.Firebrick : options.Type == InformationType.Warning ? Color.DarkOrange : Color.SteelBlue;
            Controls.Add(new Label { Text = options.Message, Dock = DockStyle.Fill, Padding = new Padding(10), ForeColor = color });
            Controls.Add(new Panel { Dock = DockStyle.Left, Width = 6, BackColor = color });
            var timer = new Timer { Interval = Math.Max(options.Duration, 1000) };
            timer.Tick += (sender, e) => Close();
            timer.Start();
            FormClosed += (sender, e) => timer.Dispose();
        }

        protected override bool ShowWithoutActivation => true;

        /// <summary>Shows the notice at the bottom right of the owner (the active window).</summary>
        public new void Show(Form owner)
        {
            Rectangle area = owner != null ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 20, area.Bottom - Height - 40);
            base.Show(owner);
        }
    }
}
