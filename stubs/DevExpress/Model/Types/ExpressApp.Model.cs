// Stands in for the node interfaces and enums of DevExpress.ExpressApp.Model that the model assembly and the module use.
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Utils;

namespace DevExpress.ExpressApp.Model {
    public enum GroupInterval { None }
    /// <summary>
    /// Declares only Id and no base interface, unlike the framework's IModelAction, which derives
    /// from IModelNode and also exposes Caption, ToolTip and the other action settings; most
    /// interfaces here are likewise cut down or empty.
    /// </summary>
    public interface IModelAction {
        string Id { get; set; }
    }
    public interface IModelActionContainer {
        string Id { get; set; }
    }
    public interface IModelActionContainerCaption { }
    public interface IModelActionDesign { }
    public interface IModelActionDesignContainerMapping { }
    public interface IModelActionToContainerMapping { }
    public interface IModelActions { }
    public interface IModelApplication {
        IModelOptions Options { get; }
        string Title { get; set; }
        string Company { get; set; }
        string Description { get; set; }
        string VersionFormat { get; set; }
        IModelBOModel BOModel { get; }
        IModelViews Views { get; }
    }
    public interface IModelAsync { }
    public interface IModelBOModel : IEnumerable<IModelClass> { }
    public interface IModelBOModelClassMembers { }
    public interface IModelBand : IModelBandedLayoutItem { }
    public interface IModelBandedColumn { }
    public interface IModelBandedLayoutItem : IModelLayoutElement { }
    public interface IModelBandsLayout { }
    public interface IModelBaseChoiceActionItem {
        string Id { get; set; }
    }
    public interface IModelChoiceActionItem : IModelBaseChoiceActionItem { }
    public interface IModelChoiceActionItemChildItemsDisplayStyle { }
    public interface IModelChoiceActionItems { }
    /// <summary>
    /// Unlike the framework's IModelClass, this one has no IModelNode base and no Caption or
    /// ImageName property; the logic classes read those through the node's values instead.
    /// </summary>
    public interface IModelClass {
        string Name { get; }
        DC.ITypeInfo TypeInfo { get; }
        IModelListView DefaultListView { get; }
        IModelDetailView DefaultDetailView { get; }
        string DefaultDetailViewImage { get; }
        string DefaultListViewImage { get; }
        MasterDetailMode DefaultListViewMasterDetailMode { get; }
        Type EditorType { get; }
        string KeyProperty { get; }
        string ObjectCaptionFormat { get; }
    }
    public interface IModelClassDesignable { }
    public interface IModelClassInterfaces { }
    public interface IModelClassReportsVisibility { }
    public interface IModelColumn {
        string PropertyName { get; set; }
        string Caption { get; set; }
        string DisplayFormat { get; set; }
        int? Index { get; set; }
        int SortIndex { get; set; }
        ColumnSortOrder SortOrder { get; set; }
    }
    public interface IModelColumnSummary { }
    public interface IModelColumns : IEnumerable<IModelColumn> {
        IList<IModelColumn> GetVisibleColumns();
    }
    public interface IModelCommonMemberViewItem { }
    public interface IModelCompositeView { }
    public interface IModelController { }
    public interface IModelControllerActions { }
    public interface IModelControllers { }
    public interface IModelDashboardView { }
    public interface IModelDashboardViewItem : IModelViewItem { }
    public interface IModelDetailView : IModelView, IModelObjectView { }
    public interface IModelDisableReasons { }
    public interface IModelLabel { }
    public interface IModelLabelBase { }
    public interface IModelLayoutElement {
        string Id { get; set; }
    }
    public interface IModelLayoutElementWithCaption { }
    public interface IModelLayoutElementWithCaptionOptions { }
    public interface IModelLayoutGroup { }
    public interface IModelLayoutItem { }
    public interface IModelLayoutManagerOptions {
        string CaptionColon { get; }
        HorzAlignment CaptionHorizontalAlignment { get; }
        Locations CaptionLocation { get; }
        VertAlignment CaptionVerticalAlignment { get; }
        WordWrap CaptionWordWrap { get; }
        bool EnableCaptionColon { get; }
        bool EnableLayoutGroupImages { get; }
    }
    public interface IModelLayoutViewItem { }
    public interface IModelListView : IModelView, IModelObjectView {
        IModelColumns Columns { get; }
    }
    public interface IModelListViewSplitLayout { }
    public interface IModelList<T> : IEnumerable<T> { }
    public interface IModelLocalization { }
    public interface IModelLocalizationGroup : IModelLocalizationItemBase { }
    public interface IModelLocalizationItem : IModelLocalizationItemBase { }
    public interface IModelLocalizationItemBase { }
    public interface IModelMember {
        bool AllowEdit { get; }
        string Caption { get; }
        string CaptionForFalse { get; }
        string CaptionForTrue { get; }
        string DataSourceCriteria { get; }
        string DataSourcePropertyIsNullCriteria { get; }
        DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode { get; }
        string DisplayFormat { get; }
        string EditMask { get; }
        EditMaskType EditMaskType { get; }
        string ImageForFalse { get; }
        string ImageForTrue { get; }
        ImageSizeMode ImageSizeMode { get; }
        bool ImmediatePostData { get; }
        bool IsPassword { get; }
        LookupEditorMode LookupEditorMode { get; }
        string LookupProperty { get; }
        string NullText { get; }
        string PredefinedValues { get; }
        Type PropertyEditorType { get; }
        IEnumerable<Type> PropertyEditorTypes { get; }
        int RowCount { get; }
        string ToolTip { get; }
    }
    public interface IModelMemberViewItem { }
    /// <summary>
    /// Empty, unlike the framework's IModelNode, which exposes the node's parent, application,
    /// index and value access such as GetValue and SetValue.
    /// </summary>
    public interface IModelNode { }
    public interface IModelObjectView {
        string Caption { get; set; }
        IModelClass ModelClass { get; set; }
    }
    public interface IModelOptions {
        IModelLayoutManagerOptions LayoutManagerOptions { get; }
    }
    public interface IModelPropertyEditor { }
    public interface IModelReason {
        string Id { get; set; }
    }
    public interface IModelRegisteredPropertyEditor { }
    public interface IModelRegisteredPropertyEditors { }
    public interface IModelRegisteredViewItem { }
    public interface IModelRegisteredViewItems { }
    public interface IModelSeparator { }
    public interface IModelSeparatorBase { }
    public interface IModelSortProperty { }
    public interface IModelSorting { }
    public interface IModelSplitLayout { }
    public interface IModelSplitter { }
    public interface IModelSplitterBase { }
    public interface IModelTabbedGroup { }
    public interface IModelToolTip {
        string ToolTip { get; }
    }
    public interface IModelToolTipOptions {
        ToolTipIconType ToolTipIconType { get; }
        string ToolTipTitle { get; }
    }
    public interface IModelView {
        string Id { get; set; }
    }
    public interface IModelViewController : IModelController { }
    public interface IModelViewItem {
        string Id { get; set; }
    }
    public interface IModelViewItems { }
    public interface IModelViewLayout { }
    public interface IModelViewLayoutElement {
        string Id { get; set; }
    }
    public interface IModelViews : IEnumerable<IModelView> { }
    public interface IModelWinOfficeMenuManagerSettings { }
    public interface IModelWindowController : IModelController { }
    public interface ISpreadsheetModelBarManagerLayout { }
    public interface ISupportControlAlignment { }
    /// <summary>
    /// Declares no values, unlike the framework's enum, which names summary kinds such as Sum,
    /// Count and Average.
    /// </summary>
    public enum SummaryType { }

    // [ModelDefault("AllowEdit", "False")] on a business-class member: a model value given in code.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public sealed class ModelDefaultAttribute : Attribute {
        public ModelDefaultAttribute(string propertyName, string propertyValue) {
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }
        public string PropertyName { get; }
        public string PropertyValue { get; }
    }
}
