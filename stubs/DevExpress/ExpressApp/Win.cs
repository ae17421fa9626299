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
            return Answer != null ? Answer(message) : MessageBox.Show(message, caption, buttons);
        }
    }

    /// <summary>Puts windows on screen as WindowForm: the main form runs the message loop, modal windows are dialogs, messages go to the main form's status line.</summary>
    public class WinShowViewStrategy : ShowViewStrategyBase
    {
        private WindowForm mainForm;

        public WinShowViewStrategy(XafApplication application) : base(application)
        {
        }

        public override void ShowMainWindow(Window window)
        {
            using (mainForm = new WindowForm(window, null, null))
                System.Windows.Forms.Application.Run(mainForm);
            mainForm = null;
        }

        protected override bool ShowModalOnScreen(Window window, string okButtonCaption, string cancelButtonCaption)
        {
            using (var form = new WindowForm(window, okButtonCaption ?? "OK", cancelButtonCaption ?? "Отмена"))
                return form.ShowDialog(mainForm) == DialogResult.OK;
        }

        protected override void ShowWindowOnScreen(Window window)
        {
            var form = new WindowForm(window, null, null);
            form.FormClosed += (sender, e) => window.Close();
            form.Show(mainForm);
        }

        protected override void ShowMessageOnScreen(MessageOptions options)
        {
            if (mainForm != null)
                mainForm.ShowMessage(options);
            else
                MessageBox.Show(options.Message, options.Win.Caption);
        }
    }
}
