// Stand-in for DevExpress.ExpressApp.Win: the WinForms application, its message boxes and the way it puts windows on screen.
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win.Templates;

namespace DevExpress.ExpressApp.Win
{
    public class WinApplication : XafApplication
    {
        public WinApplication()
        {
            ShowViewStrategy = new WinShowViewStrategy(this);
        }

        public static Messaging Messaging { get; } = new Messaging();
    }

    /// <summary>Asks the user a question and returns the answer.</summary>
    public class Messaging
    {
        /// <summary>Tests only: answers every question (given its text) in place of the user.</summary>
        public static Func<string, DialogResult> Answer { get; set; }

        public virtual DialogResult GetUserChoice(string message, string caption, MessageBoxButtons buttons)
        {
            return Answer != null ? Answer(message) : MessageBox.Show(Form.ActiveForm, message, caption, buttons, MessageBoxIcon.Question);
        }
    }

    /// <summary>
    /// Puts windows on screen as WindowForm: the main form runs the message loop; modal windows are
    /// dialogs over the active form; other windows stay open beside the main one; a message goes to
    /// the main form's status line and shows as a notice over the active form.
    /// </summary>
    public class WinShowViewStrategy : ShowViewStrategyBase
    {
        private WindowForm mainForm;

        public WinShowViewStrategy(XafApplication application) : base(application)
        {
        }

        /// <summary>The window form the user works in now (a notice does not count).</summary>
        private Form ActiveWindowForm => Form.ActiveForm as WindowForm ?? mainForm;

        /// <summary>Runs the main form; an error a window's event handler lets through is shown, and the program goes on.</summary>
        public override void ShowMainWindow(Window window)
        {
            System.Windows.Forms.Application.ThreadException += (sender, e) =>
                MessageBox.Show(ActiveWindowForm, e.Exception.Message, Application.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            using (mainForm = new WindowForm(window, null, null))
                System.Windows.Forms.Application.Run(mainForm);
            mainForm = null;
        }

        protected override bool ShowModalOnScreen(Window window, string okButtonCaption, string cancelButtonCaption)
        {
            using (var form = new WindowForm(window, okButtonCaption ?? "OK", cancelButtonCaption ?? "Отмена"))
                return form.ShowDialog(ActiveWindowForm) == DialogResult.OK;
        }

        protected override void ShowWindowOnScreen(Window window)
        {
            Form active = ActiveWindowForm;
            var form = new WindowForm(window, null, null);
            if (active != null)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new System.Drawing.Point(active.Left + 40, active.Top + 40);
            }
            form.FormClosed += (sender, e) => window.Close();
            form.Show(mainForm);
        }

        protected override void ShowMessageOnScreen(MessageOptions options)
        {
            mainForm?.ShowMessage(options);
            new NoticeForm(options).Show(ActiveWindowForm);
        }
    }
}
