// Stands in for the option enums and small model interfaces of the other DevExpress namespaces the model assembly names (editors, layout, templates, scheduler, office, utilities).
using System.Drawing;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.Data.Filtering {
    /// <summary>
    /// Aggregate has no members in this stub; the library's enum names aggregate kinds such as
    /// Count, Sum and Exists.
    /// </summary>
    public enum Aggregate { }
}

namespace DevExpress.ExpressApp {
    /// <summary>
    /// Only Client is defined here; the library's enum also has server-side and instant-feedback
    /// modes.
    /// </summary>
    public enum CollectionSourceDataAccessMode { Client }
    public enum MasterDetailMode { ListViewOnly }
    public enum NewItemRowPosition { None }
    public enum UIType { Default }
}

namespace DevExpress.ExpressApp.Actions {
    /// <summary>
    /// These three enums are empty here, whereas the library's versions have values such as
    /// RequireSingleObject for SelectionDependencyType and TrueForAll for
    /// TargetObjectsCriteriaMode.
    /// </summary>
    public enum DefaultItemMode { }
    public enum SelectionDependencyType { }
    public enum TargetObjectsCriteriaMode { }
}

namespace DevExpress.ExpressApp.CloneObject {
    public interface IModelClassCloneable {
        bool IsCloneable { get; }
    }
}

namespace DevExpress.ExpressApp.ConditionalAppearance {
    public interface IAppearanceRuleProperties {
        Color? BackColor { get; }
        string Criteria { get; }
        bool? Enabled { get; }
        Color? FontColor { get; }
        FontStyle? FontStyle { get; }
        string Method { get; }
        int Priority { get; }
        string TargetItems { get; }
        ViewItemVisibility? Visibility { get; }
    }
    public interface IModelAppearanceRule { }
    public interface IModelAppearanceRules { }
    public interface IModelConditionalAppearance { }
}

namespace DevExpress.ExpressApp.Editors {
    public enum EditMaskType { Default }
    public enum StaticHorizontalAlign { NotSet, Left }
    public enum StaticVerticalAlign { NotSet, Top }
}

namespace DevExpress.ExpressApp.FileAttachments.Win {
    public interface IModelCommonFileTypeFilters { }
    public interface IModelFileTypeFilters { }
    public interface IModelOptionsFileAttachment { }
    public interface IModelOptionsFileAttachments { }
}

namespace DevExpress.ExpressApp.Layout {
    public enum FlowDirection { Vertical, Horizontal }
    public enum XafSizeConstraintsType { }
}

namespace DevExpress.ExpressApp.Office.Win {
    public enum DefaultMenuManagerType { }
    public interface IModelRichTextColumn { }
    public interface IModelSpreadsheetPropertyEditorSettings { }
}

namespace DevExpress.ExpressApp.Scheduler {
    public interface IModelListViewScheduler { }
}

namespace DevExpress.ExpressApp.Scheduler.Win {
    public interface IModelOptionsScheduler { }
    public interface IModelOptionsSchedulerModule { }
}

namespace DevExpress.ExpressApp.Templates {
    public enum ActionContainerOrientation { Horizontal }
    public enum ActionItemPaintStyle { Default }
    public enum ActionsToolbarVisibility { Default }
    public enum NavigationStyle { AccordionControl }
    public enum RootGroupsStyle { }
}

namespace DevExpress.ExpressApp.TreeListEditors.Win {
    public interface IModelColumnTreeListWin { }
}

namespace DevExpress.Persistent.Base {
    public enum DataSourcePropertyIsNullMode { SelectAll }
    public enum ImageEditorMode { }
    public enum ImageSizeMode { Normal, Zoom }
    public enum Locations { Default }
    public enum LookupEditorMode { Auto }
    public enum ToolTipIconType { None, Application }
}

namespace DevExpress.Utils {
    public enum GroupStyle { Default, Inherited }
    public enum HorzAlignment { Default }
    public enum VertAlignment { Default }
    public enum WordWrap { Default }
}

namespace DevExpress.XtraBars.Ribbon {
    public enum RibbonControlStyle { Default }
}

namespace DevExpress.XtraLayout {
    public enum TextAlignModeGroup { UseParentOptions }
    public enum TextAlignModeItem { UseParentOptions }
}

namespace DevExpress.XtraScheduler {
    public enum RecurrentAppointmentAction { Ask }
    public enum SchedulerViewType { }
}
