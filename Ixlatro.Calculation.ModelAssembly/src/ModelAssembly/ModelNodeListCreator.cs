/*
 * Declares ModelNodeListCreator, a public class in the ModelAssembly namespace that has no fields,
 * methods or other members.
 */
using Ixlatro.Calculation.Module;
using DevExpress.Data;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.FileAttachment.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Layout;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.XtraBars.Docking.Helpers;

namespace ModelAssembly {
    /// <summary>
    /// With an empty body, the class provides only a type that can be created through its implicit
    /// parameterless constructor.
    /// </summary>
    public class ModelNodeListCreator {
    }
}
