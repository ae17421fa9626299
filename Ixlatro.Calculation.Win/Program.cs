/*
 * Starts the WinForms application: visual styles first, then Setup and Start. An exception from
 * either is shown in an error box titled with the application's title, after which Main returns.
 */
using System;
using System.Windows.Forms;

namespace Ixlatro.Calculation.Win {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            IxlatroCalculationWindowsFormsApplication winApplication = new IxlatroCalculationWindowsFormsApplication();
            try {
                winApplication.Setup();
                winApplication.Start();
            }
            catch (Exception e) {
                MessageBox.Show(e.ToString(), winApplication.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
