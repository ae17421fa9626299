/*
 * Represents one list view entry of the application model as a model node, and exposes it through
 * the list view, object view, view and several module interfaces at once. Plain settings are
 * stored and read under string keys that match the property names, using the base node's GetValue
 * and SetValue. Child sections such as columns, sorting, filters and hidden actions are fetched
 * through the node indexer and are never replaced from here. Each Get…Calculator method derives a
 * value from other settings or from a domain logic class, and each static twin does the same for a
 * bare ModelNode.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.TreeListEditors;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Core;
using DevExpress.ExpressApp.Win;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using System.Collections.Generic;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.XtraScheduler;
using System.Drawing.Design;
using DevExpress.Persistent.Base.ModelAdapter;
using DevExpress.Persistent.Base.ReportsV2;

/// <summary>
/// One node class answers every listed interface, so each interface member resolves to the same
/// keyed storage. Implementing a further interface here means adding members that read and write
/// under the matching key name.
/// </summary>
public class ModelListView : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Model.IModelListView, DevExpress.ExpressApp.Model.IModelObjectView, DevExpress.ExpressApp.Model.IModelView, DevExpress.ExpressApp.SystemModule.IModelListViewShowAutoFilterRow, DevExpress.ExpressApp.SystemModule.IModelListViewShowFindPanel, DevExpress.ExpressApp.Win.SystemModule.IModelOptionsPrintingSettings, DevExpress.ExpressApp.Scheduler.IModelListViewScheduler, DevExpress.ExpressApp.SystemModule.IModelListViewFilter, DevExpress.ExpressApp.SystemModule.IModelListViewPreviewColumn, DevExpress.ExpressApp.SystemModule.IModelListViewNewItemRow, DevExpress.ExpressApp.Model.IModelAsync, DevExpress.ExpressApp.SystemModule.IModelViewHiddenActions, DevExpress.ExpressApp.Model.IModelNode {
    public DevExpress.ExpressApp.Model.IModelBandsLayout BandsLayout {
        get {
            // Child node owned by the node tree, so there is no setter. The cast throws if the
            // indexer returns a node of another kind, while a null result passes through as null.
            return ((DevExpress.ExpressApp.Model.IModelBandsLayout)this["BandsLayout"]);
        }
    }

    /// <summary>
    /// The type converter is named by string and resolved only when a designer needs it, which lets
    /// the editor turn text into a Type. RefreshProperties.All makes a property grid re-read every
    /// property after a change, because settings such as DetailView can be derived from the class
    /// and editor in use.
    /// </summary>
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Внешний вид")]
    [Description("Specifies the List Editor that displays the current List View in a UI.")]
    public System.Type EditorType {
        get { return GetValue<System.Type>("EditorType"); }
        set { SetValue<System.Type>("EditorType", value); }
    }

    /// <summary>
    /// GetDetailViewCalculator below offers the model class's default detail view for this slot,
    /// and MasterDetailView in turn takes its calculated value from here.
    /// </summary>
    [Category("Внешний вид")]
    [Description("Specifies the List View's Detail View.")]
    public DevExpress.ExpressApp.Model.IModelDetailView DetailView {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelDetailView>("DetailView"); }
        set { SetValue<DevExpress.ExpressApp.Model.IModelDetailView>("DetailView", value); }
    }

    /// <summary>
    /// Its calculator returns DetailView, so with nothing else set the chain runs
    /// ModelClass.DefaultDetailView → DetailView → MasterDetailView.
    /// </summary>
    [Category("Внешний вид")]
    [Description("Specifies the Detail View that is displayed in MasterDetailMode.ListViewAndDetailView mode.")]
    public DevExpress.ExpressApp.Model.IModelDetailView MasterDetailView {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelDetailView>("MasterDetailView"); }
        set { SetValue<DevExpress.ExpressApp.Model.IModelDetailView>("MasterDetailView", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether to display the Detail View of the currently selected object near the current List View.")]
    public DevExpress.ExpressApp.MasterDetailMode MasterDetailMode {
        get { return GetValue<DevExpress.ExpressApp.MasterDetailMode>("MasterDetailMode"); }
        set { SetValue<DevExpress.ExpressApp.MasterDetailMode>("MasterDetailMode", value); }
    }

    /// <summary>
    /// The converter restricts and formats the choices shown in an editor. The calculated value
    /// comes from ModelListViewLogic.Get_DataAccessMode rather than from this class.
    /// </summary>
    [TypeConverter("DevExpress.ExpressApp.Model.DataAccessModeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Поведение")]
    [Description("Specifies the mode used to access the collection of business objects displayed in the current List View.")]
    public DevExpress.ExpressApp.CollectionSourceDataAccessMode DataAccessMode {
        get { return GetValue<DevExpress.ExpressApp.CollectionSourceDataAccessMode>("DataAccessMode"); }
        set { SetValue<DevExpress.ExpressApp.CollectionSourceDataAccessMode>("DataAccessMode", value); }
    }

    /// <summary>
    /// The getter reads the stored key directly, but the setter does not call SetValue itself.
    /// Whatever is stored on write is left to ModelListViewLogic.Set_UseServerMode, so reading the
    /// property back after setting it depends on that method.
    /// </summary>
    [Category("Поведение")]
    [RefreshProperties(RefreshProperties.All)]
    [Description("For internal use. Use the IModelListView.DataAccessMode property instead.")]
    public bool UseServerMode {
        get { return GetValue<bool>("UseServerMode"); }
        set { ModelListViewLogic.Set_UseServerMode(this, value); }
    }

    /// <summary>
    /// DefaultValue is component-model metadata for designers and serializers. It does not by
    /// itself put a value into the node.
    /// </summary>
    [DefaultValue(false)]
    [Category("Поведение")]
    [Description("Specifies whether the group panel of a grid that displays the current List View is visible.")]
    public bool IsGroupPanelVisible {
        get { return GetValue<bool>("IsGroupPanelVisible"); }
        set { SetValue<bool>("IsGroupPanelVisible", value); }
    }

    [DefaultValue(false)]
    [Category("Поведение")]
    [Description("Specifies whether all group rows displayed within the List View are automatically expanded after each grouping operation.")]
    public bool AutoExpandAllGroups {
        get { return GetValue<bool>("AutoExpandAllGroups"); }
        set { SetValue<bool>("AutoExpandAllGroups", value); }
    }

    [DefaultValue(false)]
    [Category("Поведение")]
    [Description("Specifies whether the footer of a grid that displays the current List View is visible.")]
    public bool IsFooterVisible {
        get { return GetValue<bool>("IsFooterVisible"); }
        set { SetValue<bool>("IsFooterVisible", value); }
    }

    /// <summary>
    /// Free-form string with no parsing or validation in this class.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies the current List View's group summary.")]
    public string GroupSummary {
        get { return GetValue<string>("GroupSummary"); }
        set { SetValue<string>("GroupSummary", value); }
    }

    [Description("Provides access to the Columns node.")]
    public DevExpress.ExpressApp.Model.IModelColumns Columns {
        get {
            return ((DevExpress.ExpressApp.Model.IModelColumns)this["Columns"]);
        }
    }

    [Description("Provides access to the SplitLayout node.")]
    public DevExpress.ExpressApp.Model.IModelListViewSplitLayout SplitLayout {
        get {
            return ((DevExpress.ExpressApp.Model.IModelListViewSplitLayout)this["SplitLayout"]);
        }
    }

    /// <summary>
    /// Same split as UseServerMode: the value is read from the key, and writes go through
    /// ModelListViewLogic.Set_FreezeColumnIndices.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies whether automatic update of the List Views's column indices is disabled.")]
    public bool FreezeColumnIndices {
        get { return GetValue<bool>("FreezeColumnIndices"); }
        set { ModelListViewLogic.Set_FreezeColumnIndices(this, value); }
    }

    /// <summary>
    /// The editor control is named by string together with its UITypeEditor base type, so that
    /// assembly is needed only when the property is edited in a designer.
    /// </summary>
    [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    [Category("Данные")]
    [Description("Specifies the criteria according to which the current List View is filtered.")]
    public string Criteria {
        get { return GetValue<string>("Criteria"); }
        set { SetValue<string>("Criteria", value); }
    }

    /// <summary>
    /// Filter and Criteria are separate keys edited with the same criteria editor. Nothing in this
    /// class combines them.
    /// </summary>
    [DefaultValue("")]
    [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    [Category("Данные")]
    [Description("Specifies the current filter criteria which represent a combination of the individual column filters.")]
    public string Filter {
        get { return GetValue<string>("Filter"); }
        set { SetValue<string>("Filter", value); }
    }

    /// <summary>
    /// No attributes, so designers show it uncategorized. GetFilterEnabledCalculator obtains its
    /// computed value from ModelListViewLogic.Get_FilterEnabled.
    /// </summary>
    public bool FilterEnabled {
        get { return GetValue<bool>("FilterEnabled"); }
        set { SetValue<bool>("FilterEnabled", value); }
    }

    /// <summary>
    /// Stored as given, and this class does no range check, so a negative count reaches the node
    /// unchanged.
    /// </summary>
    [DefaultValue(0)]
    [Category("Данные")]
    [Description("Specifies the number of objects retrieved by the collection of the List View's Collection Source from the database.")]
    public int TopReturnedObjects {
        get { return GetValue<int>("TopReturnedObjects"); }
        set { SetValue<int>("TopReturnedObjects", value); }
    }

    [Category("Данные")]
    [Description("Provides access to the Sorting node.")]
    public DevExpress.ExpressApp.Model.IModelSorting Sorting {
        get {
            return ((DevExpress.ExpressApp.Model.IModelSorting)this["Sorting"]);
        }
    }

    /// <summary>
    /// Its calculator mirrors AllowNew: when AllowNew is true, the calculated AllowLink is true as
    /// well.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies whether or not the associated objects can be linked in the in the current Nested List View.")]
    public bool AllowLink {
        get { return GetValue<bool>("AllowLink"); }
        set { SetValue<bool>("AllowLink", value); }
    }

    /// <summary>
    /// Its calculator mirrors AllowDelete in the same way AllowLink follows AllowNew.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies whether or not the associated objects can be unlinked in the current Nested List View.")]
    public bool AllowUnlink {
        get { return GetValue<bool>("AllowUnlink"); }
        set { SetValue<bool>("AllowUnlink", value); }
    }

    /// <summary>
    /// Several calculators read this node (EditorType, DetailView, MasterDetailMode, ImageName).
    /// RefreshProperties.All lets a property grid update those dependent values after the class
    /// changes.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [Category("Данные")]
    [Description("Specifies the type of object(s) displayed in the current View.")]
    public DevExpress.ExpressApp.Model.IModelClass ModelClass {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelClass>("ModelClass"); }
        set { SetValue<DevExpress.ExpressApp.Model.IModelClass>("ModelClass", value); }
    }

    /// <summary>
    /// Localizable(true) marks the caption as text for localization in component-model tooling. Its
    /// calculated value comes from ModelObjectViewLogic.Get_Caption.
    /// </summary>
    [Localizable(true)]
    [Description("Specifies the caption of the current View.")]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether objects displayed in the current View can be edited when the View is Object View.")]
    public bool AllowEdit {
        get { return GetValue<bool>("AllowEdit"); }
        set { SetValue<bool>("AllowEdit", value); }
    }

    /// <summary>
    /// AllowDelete and AllowNew are also the sources for the AllowUnlink and AllowLink calculators.
    /// </summary>
    [DefaultValue(true)]
    [Category("Поведение")]
    [Description("Specifies whether objects displayed in the current View can be deleted when the View is Object View.")]
    public bool AllowDelete {
        get { return GetValue<bool>("AllowDelete"); }
        set { SetValue<bool>("AllowDelete", value); }
    }

    [DefaultValue(true)]
    [Category("Поведение")]
    [Description("Specifies whether new objects can be created in the current View when the View is Object View.")]
    public bool AllowNew {
        get { return GetValue<bool>("AllowNew"); }
        set { SetValue<bool>("AllowNew", value); }
    }

    [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    [Category("Внешний вид")]
    [Description("Specifies the name of the image that is displayed for the current View.")]
    public string ImageName {
        get { return GetValue<string>("ImageName"); }
        set { SetValue<string>("ImageName", value); }
    }

    /// <summary>
    /// Read-only key with no setter. Its calculated value comes from
    /// ModelViewDomainLogic.Get_AsObjectView.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelObjectView AsObjectView {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelObjectView>("AsObjectView"); }
    }

    [Category("Поведение")]
    [Description("Specifies whether the auto filter row is visible in the grid that displays the current List View.")]
    public bool ShowAutoFilterRow {
        get { return GetValue<bool>("ShowAutoFilterRow"); }
        set { SetValue<bool>("ShowAutoFilterRow", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether a List View's GridListEditor and ASPxGridListEditor show the Find Panel (WinForms) and Search Panel (ASP.NET) at runtime.")]
    public bool ShowFindPanel {
        get { return GetValue<bool>("ShowFindPanel"); }
        set { SetValue<bool>("ShowFindPanel", value); }
    }

    [Description("")]
    public DevExpress.ExpressApp.Win.SystemModule.IModelPrintingSettings PrintingSettings {
        get {
            return ((DevExpress.ExpressApp.Win.SystemModule.IModelPrintingSettings)this["PrintingSettings"]);
        }
    }

    /// <summary>
    /// Read-only list filled through ResourceClassDomainLogic.Get_ResourceClasses in its
    /// calculator.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelClass> ResourceClasses {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelClass>>("ResourceClasses"); }
    }

    [Category("Данные")]
    [Description("Specifies the type of the objects that will serve as a resource data source for the Scheduler List Editor.")]
    public DevExpress.ExpressApp.Model.IModelClass ResourceClass {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelClass>("ResourceClass"); }
        set { SetValue<DevExpress.ExpressApp.Model.IModelClass>("ResourceClass", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies the view type used by the Scheduler List Editor.")]
    public DevExpress.XtraScheduler.SchedulerViewType SchedulerViewType {
        get { return GetValue<DevExpress.XtraScheduler.SchedulerViewType>("SchedulerViewType"); }
        set { SetValue<DevExpress.XtraScheduler.SchedulerViewType>("SchedulerViewType", value); }
    }

    /// <summary>
    /// Designers treat 5 as the default count. No bounds are enforced here.
    /// </summary>
    [DefaultValue(5)]
    [Category("Внешний вид")]
    [Description("Specifies the count of resources shown at one time on a scheduler.")]
    public int VisibleResourcesCount {
        get { return GetValue<int>("VisibleResourcesCount"); }
        set { SetValue<int>("VisibleResourcesCount", value); }
    }

    /// <summary>
    /// Start and end are stored independently. Nothing in this class checks that the start lies
    /// before the end.
    /// </summary>
    [Category("Внешний вид")]
    [Description("Specifies the starting point of the time interval selected in the scheduler's active view.")]
    public System.DateTime SelectedIntervalStart {
        get { return GetValue<System.DateTime>("SelectedIntervalStart"); }
        set { SetValue<System.DateTime>("SelectedIntervalStart", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies the ending point of the time interval selected in the scheduler's active view.")]
    public System.DateTime SelectedIntervalEnd {
        get { return GetValue<System.DateTime>("SelectedIntervalEnd"); }
        set { SetValue<System.DateTime>("SelectedIntervalEnd", value); }
    }

    /// <summary>
    /// Shared base scale: the day, work-week and full-week calculators each return it. With
    /// TimeScale at 00:30, all three calculators return 00:30.
    /// </summary>
    public System.TimeSpan TimeScale {
        get { return GetValue<System.TimeSpan>("TimeScale"); }
        set { SetValue<System.TimeSpan>("TimeScale", value); }
    }

    public System.TimeSpan DayViewTimeScale {
        get { return GetValue<System.TimeSpan>("DayViewTimeScale"); }
        set { SetValue<System.TimeSpan>("DayViewTimeScale", value); }
    }

    public System.TimeSpan WorkWeekViewTimeScale {
        get { return GetValue<System.TimeSpan>("WorkWeekViewTimeScale"); }
        set { SetValue<System.TimeSpan>("WorkWeekViewTimeScale", value); }
    }

    public System.TimeSpan FullWeekViewTimeScale {
        get { return GetValue<System.TimeSpan>("FullWeekViewTimeScale"); }
        set { SetValue<System.TimeSpan>("FullWeekViewTimeScale", value); }
    }

    [Description("Provides access to the Filters node.")]
    public DevExpress.ExpressApp.SystemModule.IModelListViewFilters Filters {
        get {
            return ((DevExpress.ExpressApp.SystemModule.IModelListViewFilters)this["Filters"]);
        }
    }

    /// <summary>
    /// Despite the name, it holds a column node rather than a string. Localizable(false) keeps it
    /// out of localization.
    /// </summary>
    [Localizable(false)]
    [Category("Данные")]
    [Description("Specifies the column whose content must be displayed in the preview section.")]
    public DevExpress.ExpressApp.Model.IModelColumn PreviewColumnName {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelColumn>("PreviewColumnName"); }
        set { SetValue<DevExpress.ExpressApp.Model.IModelColumn>("PreviewColumnName", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether to display the new item row in the current List View.")]
    public DevExpress.ExpressApp.NewItemRowPosition NewItemRowPosition {
        get { return GetValue<DevExpress.ExpressApp.NewItemRowPosition>("NewItemRowPosition"); }
        set { SetValue<DevExpress.ExpressApp.NewItemRowPosition>("NewItemRowPosition", value); }
    }

    /// <summary>
    /// Its calculated value comes from ModelViewWinLogic.Get_UseAsyncLoading.
    /// </summary>
    [DefaultValue(false)]
    [Category("Поведение")]
    [Description("Specifies whether an XPO-based WinForms application loads a View's data asynchronously. This feature is currently available as a community technology preview (CTP).")]
    public bool UseAsyncLoading {
        get { return GetValue<bool>("UseAsyncLoading"); }
        set { SetValue<bool>("UseAsyncLoading", value); }
    }

    [Description("Provides access to the HiddenActions node.")]
    public DevExpress.ExpressApp.SystemModule.IModelHiddenActions HiddenActions {
        get {
            return ((DevExpress.ExpressApp.SystemModule.IModelHiddenActions)this["HiddenActions"]);
        }
    }

    /// <summary>
    /// Node identity and metadata are handed to the base node unchanged. All storage lives in the
    /// base class.
    /// </summary>
    public ModelListView(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }

    /// <summary>
    /// Static factory returning the base node type, so it can be called wherever a plain ModelNode
    /// creator is expected.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelListView_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelListView(nodeInfo, nodeId);
    }

    /// <summary>
    /// Returns null when no model class is set. Otherwise it returns the class's EditorType, so the
    /// list editor follows the class unless set here.
    /// </summary>
    public System.Type GetEditorTypeCalculator() {
        if (this.ModelClass == null) {
            return null;
        }
        return this.ModelClass.EditorType;
    }

    /// <summary>
    /// Each static wrapper casts the node and calls the instance calculator. A node of another type
    /// throws InvalidCastException, and a null node throws NullReferenceException on the call.
    /// </summary>
    public static object GetStaticEditorTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetEditorTypeCalculator();
    }

    /// <summary>
    /// Null without a model class, otherwise the class's DefaultDetailView.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelDetailView GetDetailViewCalculator() {
        if (this.ModelClass == null) {
            return null;
        }
        return this.ModelClass.DefaultDetailView;
    }

    public static object GetStaticDetailViewCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetDetailViewCalculator();
    }

    /// <summary>
    /// Returns the DetailView property, which may itself be calculated from ModelClass.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelDetailView GetMasterDetailViewCalculator() {
        if (this == null) {
            return null;
        }
        return this.DetailView;
    }

    public static object GetStaticMasterDetailViewCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetMasterDetailViewCalculator();
    }

    /// <summary>
    /// ListViewOnly is the fallback when ModelClass is null, so a view without a class shows no
    /// side detail view.
    /// </summary>
    public DevExpress.ExpressApp.MasterDetailMode GetMasterDetailModeCalculator() {
        if (this.ModelClass == null) {
            return DevExpress.ExpressApp.MasterDetailMode.ListViewOnly;
        }
        return this.ModelClass.DefaultListViewMasterDetailMode;
    }

    public static object GetStaticMasterDetailModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetMasterDetailModeCalculator();
    }

    /// <summary>
    /// Delegates the whole decision to ModelListViewLogic. Nothing here inspects the node first.
    /// </summary>
    public DevExpress.ExpressApp.CollectionSourceDataAccessMode GetDataAccessModeCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelListViewLogic.Get_DataAccessMode(this);
    }

    public static object GetStaticDataAccessModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetDataAccessModeCalculator();
    }

    /// <summary>
    /// Read side of the UseServerMode pair whose setter also lives in ModelListViewLogic.
    /// </summary>
    public bool GetUseServerModeCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelListViewLogic.Get_UseServerMode(this);
    }

    public static object GetStaticUseServerModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetUseServerModeCalculator();
    }

    /// <summary>
    /// Delegates to ModelListViewLogic.Get_FilterEnabled.
    /// </summary>
    public bool GetFilterEnabledCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelListViewLogic.Get_FilterEnabled(this);
    }

    public static object GetStaticFilterEnabledCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetFilterEnabledCalculator();
    }

    /// <summary>
    /// Linking follows the AllowNew property, so setting AllowNew to false makes this calculator
    /// return false too.
    /// </summary>
    public bool GetAllowLinkCalculator() {
        if (this == null) {
            return false;
        }
        return this.AllowNew;
    }

    public static object GetStaticAllowLinkCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetAllowLinkCalculator();
    }

    /// <summary>
    /// Unlinking follows AllowDelete: with AllowDelete at its true default, this returns true.
    /// </summary>
    public bool GetAllowUnlinkCalculator() {
        if (this == null) {
            return false;
        }
        return this.AllowDelete;
    }

    public static object GetStaticAllowUnlinkCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetAllowUnlinkCalculator();
    }

    /// <summary>
    /// Uses the object-view logic, not the list-view logic, for the caption.
    /// </summary>
    public string GetCaptionCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelObjectViewLogic.Get_Caption(this);
    }

    public static object GetStaticCaptionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetCaptionCalculator();
    }

    /// <summary>
    /// Delegates to ModelListViewLogic.Get_AllowEdit.
    /// </summary>
    public bool GetAllowEditCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelListViewLogic.Get_AllowEdit(this);
    }

    public static object GetStaticAllowEditCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetAllowEditCalculator();
    }

    /// <summary>
    /// Null without a model class, otherwise the class's DefaultListViewImage rather than a general
    /// class image.
    /// </summary>
    public string GetImageNameCalculator() {
        if (this.ModelClass == null) {
            return null;
        }
        return this.ModelClass.DefaultListViewImage;
    }

    public static object GetStaticImageNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetImageNameCalculator();
    }

    /// <summary>
    /// Delegates to ModelViewDomainLogic.Get_AsObjectView with this node.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelObjectView GetAsObjectViewCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelViewDomainLogic.Get_AsObjectView(this);
    }

    public static object GetStaticAsObjectViewCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetAsObjectViewCalculator();
    }

    /// <summary>
    /// Delegates to ShowAutoFilterRowDomainLogic.
    /// </summary>
    public bool GetShowAutoFilterRowCalculator() {
        return DevExpress.ExpressApp.SystemModule.ShowAutoFilterRowDomainLogic.Get_ShowAutoFilterRow(this);
    }

    public static object GetStaticShowAutoFilterRowCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetShowAutoFilterRowCalculator();
    }

    /// <summary>
    /// Delegates to ShowFindPanelDomainLogic.
    /// </summary>
    public bool GetShowFindPanelCalculator() {
        return DevExpress.ExpressApp.SystemModule.ShowFindPanelDomainLogic.Get_ShowFindPanel(this);
    }

    public static object GetStaticShowFindPanelCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetShowFindPanelCalculator();
    }

    /// <summary>
    /// Builds the resource class list through the scheduler's ResourceClassDomainLogic.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelClass> GetResourceClassesCalculator() {
        return DevExpress.ExpressApp.Scheduler.ResourceClassDomainLogic.Get_ResourceClasses(this);
    }

    public static object GetStaticResourceClassesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetResourceClassesCalculator();
    }

    /// <summary>
    /// Also resolved through ResourceClassDomainLogic, the same helper that builds ResourceClasses.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelClass GetResourceClassCalculator() {
        return DevExpress.ExpressApp.Scheduler.ResourceClassDomainLogic.Get_ResourceClass(this);
    }

    public static object GetStaticResourceClassCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetResourceClassCalculator();
    }

    /// <summary>
    /// Reads TimeScale, so changing TimeScale changes this calculated value.
    /// </summary>
    public System.TimeSpan GetDayViewTimeScaleCalculator() {
        return this.TimeScale;
    }

    public static object GetStaticDayViewTimeScaleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetDayViewTimeScaleCalculator();
    }

    /// <summary>
    /// Same source as the day view: TimeScale.
    /// </summary>
    public System.TimeSpan GetWorkWeekViewTimeScaleCalculator() {
        return this.TimeScale;
    }

    public static object GetStaticWorkWeekViewTimeScaleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetWorkWeekViewTimeScaleCalculator();
    }

    /// <summary>
    /// Same source again, TimeScale.
    /// </summary>
    public System.TimeSpan GetFullWeekViewTimeScaleCalculator() {
        return this.TimeScale;
    }

    public static object GetStaticFullWeekViewTimeScaleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetFullWeekViewTimeScaleCalculator();
    }

    /// <summary>
    /// Delegates to NewItemRowPositionDomainLogic.
    /// </summary>
    public DevExpress.ExpressApp.NewItemRowPosition GetNewItemRowPositionCalculator() {
        return DevExpress.ExpressApp.SystemModule.NewItemRowPositionDomainLogic.Get_NewItemRowPosition(this);
    }

    public static object GetStaticNewItemRowPositionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetNewItemRowPositionCalculator();
    }

    /// <summary>
    /// Delegates to ModelViewWinLogic.Get_UseAsyncLoading.
    /// </summary>
    public bool GetUseAsyncLoadingCalculator() {
        return DevExpress.ExpressApp.Model.ModelViewWinLogic.Get_UseAsyncLoading(this);
    }

    public static object GetStaticUseAsyncLoadingCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelListView)(node)).GetUseAsyncLoadingCalculator();
    }

    /// <summary>
    /// Explicit IModelView.Id forwards both reads and writes to the base node's Id, so renaming
    /// through the interface renames the node itself.
    /// </summary>
    string DevExpress.ExpressApp.Model.IModelView.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}
