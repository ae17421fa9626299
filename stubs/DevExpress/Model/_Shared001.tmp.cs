// TEMPORARY (model branch only): stands in for the non-model types 001 and 002 share and the namespaces both import, which the issue-2 stand-in declares on main; delete at the merge.
using System;

namespace DevExpress.Data { public enum ColumnSortOrder { None, Ascending } }
namespace DevExpress.Persistent.Validation { public enum CriteriaEvaluationBehavior { BeforeTransaction, InTransaction } }
namespace DevExpress.ExpressApp {
    public enum Nesting { }
    public enum ViewType { }
    public enum WindowType { }
}
namespace DevExpress.ExpressApp.Editors { public enum ViewItemVisibility { } }
namespace DevExpress.ExpressApp.Actions { public enum ImageMode { } }
namespace DevExpress.Xpo.DB { public enum SortingDirection { } }
namespace DevExpress.ExpressApp.DC { public interface ITypeInfo { Type Type { get; } } }

namespace DevExpress.ExpressApp.Model.NodeGenerators { internal static class SharedTmpNamespace { } }
namespace DevExpress.ExpressApp.Security { internal static class SharedTmpNamespace { } }
namespace DevExpress.ExpressApp.Security.Strategy { internal static class SharedTmpNamespace { } }
namespace DevExpress.ExpressApp.Utils { internal static class SharedTmpNamespace { } }
namespace DevExpress.ExpressApp.Win { internal static class SharedTmpNamespace { } }
namespace DevExpress.ExpressApp.Win.Controls { internal static class SharedTmpNamespace { } }
namespace DevExpress.ExpressApp.Win.Editors { internal static class SharedTmpNamespace { } }
namespace DevExpress.ExpressApp.Win.Templates { internal static class SharedTmpNamespace { } }
namespace DevExpress.Persistent.Base.General { internal static class SharedTmpNamespace { } }
namespace DevExpress.Persistent.Base.Security { internal static class SharedTmpNamespace { } }
