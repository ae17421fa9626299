// Stand-in for DevExpress.ExpressApp.Updating.ModuleUpdater: a module's hook to fill the database after its schema is updated.
using System;

namespace DevExpress.ExpressApp.Updating
{
    public class ModuleUpdater
    {
        public ModuleUpdater(IObjectSpace objectSpace, Version currentDBVersion)
        {
            ObjectSpace = objectSpace;
            CurrentDBVersion = currentDBVersion;
        }

        public IObjectSpace ObjectSpace { get; }

        /// <summary>The version of the module that last updated the database.</summary>
        public Version CurrentDBVersion { get; }

        public virtual void UpdateDatabaseAfterUpdateSchema()
        {
        }
    }
}
