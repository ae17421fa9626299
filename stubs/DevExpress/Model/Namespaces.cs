// Stands in for DevExpress namespaces that only the model assembly imports and from which it uses no type: a marker type makes each exist.
namespace DevExpress.ExpressApp.Core { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.FileAttachment.Win { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.FileAttachments { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Filtering { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Model.DiffBuilder { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Office { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.ReportsV2 { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Templates.ActionContainers { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.TreeListEditors { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Validation.Model { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Win.Core.ModelEditor { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Win.Templates.Bars { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Win.Templates.Navigation { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Win.Templates.Ribbon { internal static class ModelStubNamespace { } }
namespace DevExpress.ExpressApp.Win.Templates.Utils { internal static class ModelStubNamespace { } }
namespace DevExpress.Persistent.Base.ModelAdapter { internal static class ModelStubNamespace { } }
namespace DevExpress.Persistent.Base.ReportsV2 { internal static class ModelStubNamespace { } }
namespace DevExpress.XtraBars { internal static class ModelStubNamespace { } }
namespace DevExpress.XtraBars.Docking { internal static class ModelStubNamespace { } }
namespace DevExpress.XtraBars.Docking.Helpers { internal static class ModelStubNamespace { } }

namespace DevExpress.ExpressApp.Model.NodeGenerators
{
    /// <summary>Only makes the namespace exist: the module imports it and uses nothing from it.</summary>
    internal static class ImportedByModule
    {
    }
}
