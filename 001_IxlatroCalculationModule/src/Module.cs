using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;

namespace Ixlatro.Calculation.Module {
    /// <summary>
    /// The module the application is built of: its business classes and controllers are the public
    /// ones of this assembly, and its updater seeds the settings rows.
    /// </summary>
    public sealed class IxlatroCalculationModule : ModuleBase {
        public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB) {
            ModuleUpdater updater = new DatabaseUpdate.Updater(objectSpace, versionFromDB);
            return new ModuleUpdater[] { updater };
        }
    }
}
