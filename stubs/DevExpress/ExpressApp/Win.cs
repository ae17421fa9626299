// Stand-in for DevExpress.ExpressApp.Win: the WinForms application and its message boxes.
using System;
using System.Windows.Forms;

namespace DevExpress.ExpressApp.Win
{
    public class WinApplication : XafApplication
    {
        public static Messaging Messaging { get; } = new Messaging();
    }

    /// <summary>Asks the user a question and returns the answer.</summary>
    public class Messaging
    {
        public virtual DialogResult GetUserChoice(string message, string caption, MessageBoxButtons buttons)
        {
            throw new NotImplementedException();
        }
    }
}
