// Stand-in for the DevExpress namespaces that the module imports but uses nothing from: one marker type each.

namespace DevExpress.ExpressApp.Data
{
    /// <summary>
    /// Each namespace in this file holds only an empty internal marker class, so a using directive
    /// for it compiles; the library's types in these namespaces are not imitated here.
    /// </summary>
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Linq
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Office.BaseObjects
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Printing
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Reports
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Scheduler.Win
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Security
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Security.ClientServer
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Security.Strategy
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Utils.Paging
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Validation
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Win.Controls
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Win.Editors.Scheduler
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Win.Templates
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.ExpressApp.Win.Utils
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.Persistent.Base.Security
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.Xpo.DB.Helpers
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.Xpo.Metadata.Helpers
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraEditors
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraGrid
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraPrintingLinks
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraRichEdit.Layout
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraRichEdit.Layout.Engine
{
    internal static class ImportedByModule
    {
    }
}

namespace DevExpress.XtraScheduler
{
    internal static class ImportedByModule
    {
    }
}
