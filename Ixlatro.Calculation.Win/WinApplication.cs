using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Ixlatro.Calculation.Module;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.BusinessObjects.Sys;

namespace Ixlatro.Calculation.Win {
    /// <summary>
    /// The WinForms application: the module over an in-memory XPO store that the module's updater
    /// seeds at start, and non-persistent object spaces for the [DomainComponent] classes (the
    /// journal AppUniJournal/ListAppUniJournal, the popup parameters). On logon the user's font is
    /// applied; sign-in and sign-out are written to SysUserActivity while the journal setting is on.
    /// </summary>
    public class IxlatroCalculationWindowsFormsApplication : WinApplication {
        public IxlatroCalculationWindowsFormsApplication() {
            ApplicationName = "Ixlatro.Calculation";
            Modules.Add(new IxlatroCalculationModule());
            ModelAssemblies.Add(typeof(ModelApplication).Assembly);
            IxlatroCalculationModule.DataLayer = new SimpleDataLayer(new InMemoryDataStore());
            ObjectSpaceProviders.Add(new XPObjectSpaceProvider(IxlatroCalculationModule.DataLayer));
            ObjectSpaceProviders.Add(new NonPersistentObjectSpaceProvider());
            LoggedOn += (sender, e) => {
                IObjectSpace objectSpace = CreateObjectSpace(typeof(UserSettings));
                UserSettings.SetUserAppFont(((XPObjectSpace)objectSpace).Session);
                WriteUserActivity("LoggedOn");
            };
            LoggingOff += (sender, e) => WriteUserActivity("LoggedOff");
        }

        /// <summary>
        /// One row per sign-in or sign-out, while the Setting.Journal.JournalInOut row's wBool is on.
        /// </summary>
        private void WriteUserActivity(string operation) {
            IObjectSpace objectSpace = CreateObjectSpace(typeof(SysUserActivity));
            UserSettingsSP journalInOut = objectSpace.FindObject<UserSettingsSP>(CriteriaOperator.Parse("MnemonicCode == 'Setting.Journal.JournalInOut'"));
            if (journalInOut == null || !journalInOut.wBool)
                return;
            SysUserActivity activity = objectSpace.CreateObject<SysUserActivity>();
            activity.Operation = operation;
            activity.UserName = Environment.UserName;
            activity.Date = DateTime.Now;
            activity.IPAddress = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork).OrderBy(IPAddress.IsLoopback).FirstOrDefault()?.ToString();
            activity.Workstation = Environment.MachineName;
            objectSpace.CommitChanges();
        }
    }
}
