// Stand-in for the DevExpress.ExpressApp.Win action containers: a frame's actions on a tool strip.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp.Win.Templates
{
    /// <summary>
    /// The actions of a frame's controllers: a SimpleAction or PopupWindowShowAction as a button, a
    /// SingleChoiceAction as a drop-down of its active items. An action shows while Active and can be
    /// pressed while Enabled. The navigation action (the tree) and the open-object action (double-click,
    /// Enter) have no button. The window may add its own commands (Refresh, Save and Close).
    /// </summary>
    internal class ActionBar : ToolStrip
    {
        private static readonly string[] actionsWithoutButton = { "ShowNavigationItem", "ListViewShowObject" };
        private readonly Action<Action> run;
        private readonly List<KeyValuePair<ToolStripItem, ActionBase>> actionItems = new List<KeyValuePair<ToolStripItem, ActionBase>>();
        private readonly List<KeyValuePair<ToolStripItem, Func<bool>>> commandItems = new List<KeyValuePair<ToolStripItem, Func<bool>>>();

        /// <param name="run">Runs a user's command (errors shown, window refreshed afterwards).</param>
        public ActionBar(Frame frame, Action<Action> run)
        {
            this.run = run;
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.Top;
            foreach (ActionBase action in frame.Actions.Where(a => !actionsWithoutButton.Contains(a.Id)))
            {
                ToolStripItem item = CreateItem(action);
                actionItems.Add(new KeyValuePair<ToolStripItem, ActionBase>(item, action));
                Items.Add(item);
            }
        }

        /// <summary>A button of the window's own, shown while available() is true.</summary>
        public void AddCommand(string caption, Action command, Func<bool> available)
        {
            var item = new ToolStripButton(caption);
            item.Click += (sender, e) => run(command);
            commandItems.Add(new KeyValuePair<ToolStripItem, Func<bool>>(item, available));
            Items.Add(item);
        }

        /// <summary>Shows and enables the buttons as the actions' Active and Enabled say now.</summary>
        public void UpdateState()
        {
            foreach (var pair in actionItems)
            {
                pair.Key.Visible = pair.Value.Active.ResultValue;
                pair.Key.Enabled = pair.Value.Enabled.ResultValue;
            }
            foreach (var pair in commandItems)
                pair.Key.Visible = pair.Value();
        }

        private ToolStripItem CreateItem(ActionBase action)
        {
            string caption = action.Caption ?? action.Id;
            if (action is SingleChoiceAction choice)
            {
                var dropDown = new ToolStripDropDownButton(caption) { ToolTipText = action.ToolTip };
                dropDown.DropDownOpening += (sender, e) => FillChoiceItems(dropDown.DropDownItems, choice, choice.Items);
                FillChoiceItems(dropDown.DropDownItems, choice, choice.Items);
                return dropDown;
            }
            var button = new ToolStripButton(caption) { ToolTipText = action.ToolTip };
            button.Click += (sender, e) => run(() => Execute(action));
            return button;
        }

        private void FillChoiceItems(ToolStripItemCollection menu, SingleChoiceAction action, ChoiceActionItemCollection items)
        {
            menu.Clear();
            foreach (ChoiceActionItem item in items.Where(i => i.Active.ResultValue))
            {
                var menuItem = new ToolStripMenuItem(item.Caption);
                if (item.Items.Count > 0)
                    FillChoiceItems(menuItem.DropDownItems, action, item.Items);
                else
                    menuItem.Click += (sender, e) => run(() => action.DoExecute(item));
                menu.Add(menuItem);
            }
        }

        /// <summary>Runs a simple or popup action; a ConfirmationMessage is asked first.</summary>
        private void Execute(ActionBase action)
        {
            if (!action.Available)
                return;
            if (!string.IsNullOrEmpty(action.ConfirmationMessage)
                && MessageBox.Show(FindForm(), action.ConfirmationMessage, action.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (action is SimpleAction simple)
                simple.DoExecute();
            else if (action is PopupWindowShowAction popup)
                popup.DoExecute();
        }
    }
}
