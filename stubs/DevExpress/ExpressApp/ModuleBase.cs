// Stand-in for DevExpress.ExpressApp.ModuleBase: a module hands the application its business classes, controllers and updaters.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Updating;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    /// <summary>By default the business classes and controllers are the public ones of the module's own assembly.</summary>
    public class ModuleBase : Component
    {
        /// <summary>XPO persistent classes and [DomainComponent] classes.</summary>
        public virtual IEnumerable<Type> GetExportedTypes()
        {
            return GetType().Assembly.GetExportedTypes().Where(t => t.IsClass && !t.IsAbstract
                && (typeof(PersistentBase).IsAssignableFrom(t) || t.IsDefined(typeof(DomainComponentAttribute), false)));
        }

        public virtual IEnumerable<Type> GetControllerTypes()
        {
            return GetType().Assembly.GetExportedTypes().Where(t => typeof(Controller).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                && t.GetConstructor(Type.EmptyTypes) != null);
        }

        public virtual IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB)
        {
            return new ModuleUpdater[0];
        }
    }
}
