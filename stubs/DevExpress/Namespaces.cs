// Stand-in for the DevExpress namespaces that the module (001) imports but uses nothing from: one marker type each.

namespace DevExpress.ExpressApp.Data
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Linq
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Office.BaseObjects
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Printing
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Reports
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Scheduler.Win
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Security
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Security.ClientServer
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Security.Strategy
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Utils.Paging
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Validation
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Win.Controls
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Win.Editors.Scheduler
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Win.Templates
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.ExpressApp.Win.Utils
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.Persistent.Base.Security
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.Xpo.DB.Helpers
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.Xpo.Metadata.Helpers
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraEditors
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraGrid
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraPrintingLinks
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraRichEdit.Layout
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraRichEdit.Layout.Engine
{
    internal static class ImportedBy001
    {
    }
}

namespace DevExpress.XtraScheduler
{
    internal static class ImportedBy001
    {
    }
}
