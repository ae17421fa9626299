using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
using DevExpress.Xpo;

namespace Ixlatro.Calculation.Module {
    /// <summary>
    /// The module the application is built of: its business classes and controllers are the public
    /// ones of this assembly, and its updater seeds the settings rows.
    /// </summary>
    public sealed class IxlatroCalculationModule : ModuleBase {
        /// <summary>
        /// The program's data, set by the application: the reports that get only a document's Oid
        /// (D3.O2, D4.O1) read it from here.
        /// </summary>
        public static IDataLayer DataLayer { get; set; }

        public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB) {
            ModuleUpdater updater = new DatabaseUpdate.Updater(objectSpace, versionFromDB);
            return new ModuleUpdater[] { updater };
        }
    }
}
