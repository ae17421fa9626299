/*
 * Describes one list-view column in the application model as a model node whose settings live in
 * the node's value store under string keys, read and written through ModelNode.GetValue and
 * SetValue. The class implements the column, banded-column, layout, tooltip, tree-list, rich-text
 * and link-view model interfaces at once, so one node answers to all of them and a value set
 * through one interface is seen through the others. Most settings have a pair of calculators: an
 * instance method that works out a value for the setting, and a static wrapper that takes a plain
 * ModelNode, casts it back to ModelColumn and returns the result as object. About half of the
 * instance calculators read the ModelMember property and copy the matching setting from the bound
 * member. The rest hand the node to domain logic classes, so their results depend on that logic,
 * not on anything stored in this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.Persistent.Base;
using ColumnSortOrder = DevExpress.Data.ColumnSortOrder;
using LinkViewLogic = DevExpress.ExpressApp.SystemModule.ModelPropertyEditorLinkViewDomainLogic;

/// <summary>
/// Members with the same name across the implemented interfaces, such as Caption, ToolTip or
/// PropertyEditorType, are all satisfied by one public property and therefore one store key.
/// IModelLayoutElement.Id is the only member implemented explicitly.
/// </summary>
public class ModelColumn : ModelNode,
    IModelBandedColumn,
    DevExpress.ExpressApp.Win.Model.IModelBandedColumnWin,
    IModelBandedLayoutItem,
    DevExpress.ExpressApp.Win.SystemModule.IModelColumnWin,
    DevExpress.ExpressApp.Office.Win.IModelRichTextColumn,
    IModelColumn,
    IModelMemberViewItem,
    IModelCommonMemberViewItem,
    IModelToolTip,
    IModelLayoutElement,
    DevExpress.ExpressApp.TreeListEditors.Win.IModelColumnTreeListWin,
    DevExpress.ExpressApp.SystemModule.IModelPropertyEditorLinkView,
    IModelToolTipOptions,
    IModelNode {

    /// <summary>
    /// Appended to the model editor control type names in the Editor attributes below. Attribute
    /// arguments must be compile-time constants, which is why this is a const and the concatenation
    /// is allowed. Because the editors are named by string, a wrong value is not caught at build
    /// time; it only shows when a designer tries to load the editor.
    /// </summary>
    private const string EditorAssembly = "DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a";
    /// <summary>
    /// Passed as the second EditorAttribute argument on every property that has a custom editor, so
    /// each of those editors is resolved against this base editor type.
    /// </summary>
    private const string UITypeEditorName = "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

    /// <summary>
    /// Used only by GetModelMemberCalculator, which resolves the bound member through an instance
    /// method. The other member-view-item calculators call static methods of the same class and do
    /// not touch this field.
    /// </summary>
    private readonly ModelMemberViewItemDomainLogic memberViewItemLogic = new ModelMemberViewItemDomainLogic();
    private readonly Ixlatro.Calculation.Module.LayoutGroupLogic layoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();

    /// <summary>
    /// Assigns no settings of its own; every property below reads the node store on demand, so a
    /// fresh node reports whatever the store and calculators yield.
    /// </summary>
    public ModelColumn(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }

    /// <summary>
    /// Factory with a (ModelNodeInfo, string) shape that returns a new ModelColumn. Code that holds
    /// only node info and an id can create a column node this way without calling the constructor
    /// directly.
    /// </summary>
    public static ModelNode ModelColumn_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelColumn(nodeInfo, nodeId);
    }

    #region Properties

    [Description("Specifies the width of the current column in Windows Forms applications.")]
    [Category("Макет")]
    public int Width {
        // Each value-store property here uses a key equal to its own name. Renaming the property
        // without changing the key string, or the reverse, makes reads and writes miss each other,
        // and the compiler cannot catch it.
        get { return GetValue<int>("Width"); }
        set { SetValue<int>("Width", value); }
    }

    [Description("Specifies the sorting type for the current column.")]
    [DefaultValue(ColumnSortOrder.None)]
    [Category("Поведение")]
    public ColumnSortOrder SortOrder {
        // A DefaultValue attribute, here and on SortIndex (-1), GroupIndex (-1) and
        // BandColumnRowCount (1), only tells designers which value counts as unchanged. It does
        // not put that value into the store.
        get { return GetValue<ColumnSortOrder>("SortOrder"); }
        set { SetValue<ColumnSortOrder>("SortOrder", value); }
    }

    [Description("Specifies the sequence of column sorting.")]
    [Category("Поведение")]
    [DefaultValue(-1)]
    public int SortIndex {
        get { return GetValue<int>("SortIndex"); }
        set { SetValue<int>("SortIndex", value); }
    }

    [Description("Specifies the sequence of column grouping, when nested grouping is applied.")]
    [DefaultValue(-1)]
    [Category("Поведение")]
    public int GroupIndex {
        // GroupIndex and SortIndex are separate keys, so grouping order and sorting order are kept
        // independently of each other.
        get { return GetValue<int>("GroupIndex"); }
        set { SetValue<int>("GroupIndex", value); }
    }

    [Category("Поведение")]
    [DefaultValue(default(GroupInterval))]
    [Description("Specifies the group interval.")]
    public GroupInterval GroupInterval {
        // GetGroupIntervalCalculator computes this setting through
        // ModelColumnDomainLogic.Get_GroupInterval, not from ModelMember.
        get { return GetValue<GroupInterval>("GroupInterval"); }
        set { SetValue<GroupInterval>("GroupInterval", value); }
    }

    [Description("Provides access to the Summary child node.")]
    public IModelColumnSummary Summary {
        // Found as a child node through the indexer rather than the value store, then cast. A
        // child of another type under the "Summary" id would throw InvalidCastException, while a
        // null result passes through the cast unchanged.
        get { return (IModelColumnSummary)this["Summary"]; }
    }

    public string FieldName {
        // Has no setter. Its calculator gets the value from ModelColumnDomainLogic.Get_FieldName.
        get { return GetValue<string>("FieldName"); }
    }

    [Category("Данные")]
    [Description("Specifies the property that the current Property Editor displays in a UI.")]
    public IModelMember ModelMember {
        // Read-only access to the bound member. Twenty-four calculators below read this property
        // and treat null as "no member", so they fall back to null strings, false, 0 or an enum's
        // zero value instead of throwing.
        get { return GetValue<IModelMember>("ModelMember"); }
    }

    [Category("Данные")]
    [Description("Specifies the property that the current Property Editor must display, instead of its predefined property.")]
    public string DataSourceProperty {
        get { return GetValue<string>("DataSourceProperty"); }
        set { SetValue<string>("DataSourceProperty", value); }
    }

    [Description("Specifies the name of the property of the CriteriaOperator type, whose value is used to filter a Lookup Property Editor displayed for the current property.")]
    [Category("Данные")]
    public string DataSourceCriteriaProperty {
        get { return GetValue<string>("DataSourceCriteriaProperty"); }
        set { SetValue<string>("DataSourceCriteriaProperty", value); }
    }

    [Category("Данные")]
    [Description("Specifies the name of the property that the current column displays in a UI.")]
    public string PropertyName {
        get { return GetValue<string>("PropertyName"); }
        set { SetValue<string>("PropertyName", value); }
    }

    [Category("Макет")]
    [Description("Specifies the maximum number of characters that can be stored in the database column corresponding to the property displayed by the current Property Editor.")]
    public int MaxLength {
        // The calculator for this key is ModelMemberViewItemDomainLogic.Get_MaxLength, not a
        // direct copy from ModelMember like most member-related settings.
        get { return GetValue<int>("MaxLength"); }
        set { SetValue<int>("MaxLength", value); }
    }

    public IModelList<IModelView> Views {
        // Read-only list. Its calculator fills it from ModelMemberViewItemDomainLogic.Get_Views,
        // so its contents are decided by that logic.
        get { return GetValue<IModelList<IModelView>>("Views"); }
    }

    [Category("Внешний вид")]
    [Description("Specifies a View  for a Property Editor to display. Has effect for the ListPropertyEditor, DetailPropertyEditor, ObjectPropertyEditor, and LookupPropertyEditor types.")]
    public IModelView View {
        get { return GetValue<IModelView>("View"); }
        set { SetValue<IModelView>("View", value); }
    }

    public IModelView ParentView {
        get { return GetValue<IModelView>("ParentView"); }
    }

    [Description("Specifies the height of inplace Image Property Editors.")]
    [Category("Макет")]
    public int ImageEditorCustomHeight {
        get { return GetValue<int>("ImageEditorCustomHeight"); }
        set { SetValue<int>("ImageEditorCustomHeight", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies the repository item used to display the current property in List Views.")]
    public ImageEditorMode ImageEditorMode {
        get { return GetValue<ImageEditorMode>("ImageEditorMode"); }
        set { SetValue<ImageEditorMode>("ImageEditorMode", value); }
    }

    [Category("Макет")]
    [Description("Specifies the fixed width of the current Property Editor.")]
    public int ImageEditorFixedWidth {
        get { return GetValue<int>("ImageEditorFixedWidth"); }
        set { SetValue<int>("ImageEditorFixedWidth", value); }
    }

    [Description("Specifies the fixed height of the current Property Editor.")]
    [Category("Макет")]
    public int ImageEditorFixedHeight {
        get { return GetValue<int>("ImageEditorFixedHeight"); }
        set { SetValue<int>("ImageEditorFixedHeight", value); }
    }

    /// <summary>
    /// The mask editor control is named as a string plus EditorAssembly, so it is only loaded when
    /// someone edits this property in a designer.
    /// </summary>
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, " + EditorAssembly, UITypeEditorName)]
    [Category("Формат")]
    [Localizable(true)]
    [Description("Specifies the edit mask of a value in the current Property Editor.")]
    public string EditMask {
        get { return GetValue<string>("EditMask"); }
        set { SetValue<string>("EditMask", value); }
    }

    [Category("Формат")]
    [Description("Specifies the edit mask type of a value in the current Property Editor.")]
    public EditMaskType EditMaskType {
        get { return GetValue<EditMaskType>("EditMaskType"); }
        set { SetValue<EditMaskType>("EditMaskType", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether the current Property Editor displays a password to determine whether its value should be typed as a password.")]
    public bool IsPassword {
        get { return GetValue<bool>("IsPassword"); }
        set { SetValue<bool>("IsPassword", value); }
    }

    [Category("Формат")]
    [Localizable(true)]
    [Description("Specifies the display format of a value in the current Property Editor.")]
    public string DisplayFormat {
        get { return GetValue<string>("DisplayFormat"); }
        set { SetValue<string>("DisplayFormat", value); }
    }

    [Localizable(true)]
    [Description("Specifies the caption of the current Property Editor.")]
    public string Caption {
        // Marked Localizable. Its calculator copies ModelMember.Caption, so when no member is
        // bound the calculated caption is null.
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }

    [Category("Макет")]
    [Description("Specifies the row count of a Property Editor.")]
    public int RowCount {
        get { return GetValue<int>("RowCount"); }
        set { SetValue<int>("RowCount", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether or not the current Property Editor should be read-only.")]
    public bool AllowEdit {
        get { return GetValue<bool>("AllowEdit"); }
        set { SetValue<bool>("AllowEdit", value); }
    }

    [Description("Specifies the property whose value is displayed in the text editor of the current Property Editor, if it represents a Lookup Property Editor.")]
    [Category("Данные")]
    public string LookupProperty {
        get { return GetValue<string>("LookupProperty"); }
        set { SetValue<string>("LookupProperty", value); }
    }

    [Description("Specifies objects displayed in the current Lookup Property Editor, when the IModelMemberViewItem.DataSourceProperty property is null (Nothing in VB).")]
    [Category("Данные")]
    public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode {
        get { return GetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode"); }
        set { SetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode", value); }
    }

    [Category("Данные")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, " + EditorAssembly, UITypeEditorName)]
    [Description("Specifies the criteria upon which a list of objects is formed in the current lookup Property Editor.")]
    public string DataSourcePropertyIsNullCriteria {
        get { return GetValue<string>("DataSourcePropertyIsNullCriteria"); }
        set { SetValue<string>("DataSourcePropertyIsNullCriteria", value); }
    }

    [Description("Specifies filtering criteria for the current Property Editor, if it displays a reference property.")]
    [Category("Данные")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, " + EditorAssembly, UITypeEditorName)]
    public string DataSourceCriteria {
        get { return GetValue<string>("DataSourceCriteria"); }
        set { SetValue<string>("DataSourceCriteria", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies the caption for the true value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
    [Localizable(true)]
    public string CaptionForTrue {
        get { return GetValue<string>("CaptionForTrue"); }
        set { SetValue<string>("CaptionForTrue", value); }
    }

    [Description("Specifies the caption for the false value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
    [Localizable(true)]
    [Category("Внешний вид")]
    public string CaptionForFalse {
        get { return GetValue<string>("CaptionForFalse"); }
        set { SetValue<string>("CaptionForFalse", value); }
    }

    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, " + EditorAssembly, UITypeEditorName)]
    [Description("Specifies the name of the image that is displayed for the property's True value.")]
    [Category("Внешний вид")]
    public string ImageForTrue {
        get { return GetValue<string>("ImageForTrue"); }
        set { SetValue<string>("ImageForTrue", value); }
    }

    [Category("Внешний вид")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, " + EditorAssembly, UITypeEditorName)]
    [Description("Specifies the name of the image that is displayed for the property's False value.")]
    public string ImageForFalse {
        get { return GetValue<string>("ImageForFalse"); }
        set { SetValue<string>("ImageForFalse", value); }
    }

    [DefaultValue(ImageSizeMode.Zoom)]
    [Description("Specifies how the current Property Editor must resize images.")]
    [Category("Поведение")]
    public ImageSizeMode ImageSizeMode {
        get { return GetValue<ImageSizeMode>("ImageSizeMode"); }
        set { SetValue<ImageSizeMode>("ImageSizeMode", value); }
    }

    [Description("Specifies predefined values for the current Property Editor, separated by semicolons.")]
    [Localizable(true)]
    [Category("Данные")]
    public string PredefinedValues {
        // Held as a single string. This class does not split it at the separators; it only stores
        // it or copies it from ModelMember.
        get { return GetValue<string>("PredefinedValues"); }
        set { SetValue<string>("PredefinedValues", value); }
    }

    [Category("Поведение")]
    [Description("Specifies the mode of the current Lookup Property Editor.")]
    public LookupEditorMode LookupEditorMode {
        get { return GetValue<LookupEditorMode>("LookupEditorMode"); }
        set { SetValue<LookupEditorMode>("LookupEditorMode", value); }
    }

    [Description("Specifies whether the property editor's control value should be passed to the property of a bound object as soon as possible when the value is changed by user. For instance, it allows you to enforce updating other displayed values that are calculated based on the current property.")]
    [Category("Поведение")]
    public bool ImmediatePostData {
        get { return GetValue<bool>("ImmediatePostData"); }
        set { SetValue<bool>("ImmediatePostData", value); }
    }

    public IEnumerable<Type> PropertyEditorTypes {
        // Read-only. Its calculator passes on ModelMember.PropertyEditorTypes as it is, so the
        // value is null when no member is bound.
        get { return GetValue<IEnumerable<Type>>("PropertyEditorTypes"); }
    }

    [RefreshProperties(RefreshProperties.All)]
    [Category("Внешний вид")]
    [Description("Specifies the Property Editor that is used for the current property in a UI.")]
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public Type PropertyEditorType {
        // RefreshProperties.All makes a property grid re-query all properties after this one
        // changes. The TypeConverter lets the Type be edited as a type-name string. Its calculator
        // uses ModelColumnDomainLogic, not ModelMember.
        get { return GetValue<Type>("PropertyEditorType"); }
        set { SetValue<Type>("PropertyEditorType", value); }
    }

    [Description("Specifies whether or not a user can clear a value in the lookup editor.")]
    [Category("Поведение")]
    public bool AllowClear {
        // The calculator comes from ModelMemberViewItemDomainLogic.Get_AllowClear, so its value
        // depends on that static logic and not on a ModelMember copy.
        get { return GetValue<bool>("AllowClear"); }
        set { SetValue<bool>("AllowClear", value); }
    }

    [Category("Misc")]
    [Localizable(true)]
    [Description("Specifies the text that a Property Editor displays when its value is null or String.Empty. WinForms Property Editors also show this text if their value is DBNull.Value")]
    public string NullText {
        get { return GetValue<string>("NullText"); }
        set { SetValue<string>("NullText", value); }
    }

    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", UITypeEditorName)]
    [DefaultValue("")]
    [Description("Specifies the tooltip text.")]
    [Localizable(true)]
    public string ToolTip {
        // DefaultValue("") makes an empty tooltip count as unchanged in designers. The multiline
        // editor is named by string from a separate assembly, with the same UITypeEditorName base
        // type as the others.
        get { return GetValue<string>("ToolTip"); }
        set { SetValue<string>("ToolTip", value); }
    }

    public IModelBand OwnerBand {
        // Settable reference to one band. Bands, below, is the read-only list computed by
        // ModelBandedLayoutItemDomainLogic.Get_Bands.
        get { return GetValue<IModelBand>("OwnerBand"); }
        set { SetValue<IModelBand>("OwnerBand", value); }
    }

    public IModelList<IModelBand> Bands {
        get { return GetValue<IModelList<IModelBand>>("Bands"); }
    }

    [Description("Specifies the vertical position of the column header within a band.")]
    [Category("Макет")]
    public int RowIndex {
        // Together with BandColumnRowCount, this places the header inside its band. RowIndex is
        // the vertical position, and BandColumnRowCount is how many rows the header spans.
        get { return GetValue<int>("RowIndex"); }
        set { SetValue<int>("RowIndex", value); }
    }

    [Category("Макет")]
    [Description("Specifies the Band Header height in rows.")]
    [DefaultValue(1)]
    public int BandColumnRowCount {
        get { return GetValue<int>("BandColumnRowCount"); }
        set { SetValue<int>("BandColumnRowCount", value); }
    }

    public SummaryType GroupSummaryType {
        // No calculator is defined in this class for GroupSummaryType, GroupSummaryFieldName or
        // GroupSummarySortOrder. Their values come only from what the store holds under these
        // keys.
        get { return GetValue<SummaryType>("GroupSummaryType"); }
        set { SetValue<SummaryType>("GroupSummaryType", value); }
    }

    public string GroupSummaryFieldName {
        get { return GetValue<string>("GroupSummaryFieldName"); }
        set { SetValue<string>("GroupSummaryFieldName", value); }
    }

    public ColumnSortOrder GroupSummarySortOrder {
        get { return GetValue<ColumnSortOrder>("GroupSummarySortOrder"); }
        set { SetValue<ColumnSortOrder>("GroupSummarySortOrder", value); }
    }

    [Category("Office Settings")]
    [Description("Specifies the Rich Text Editor cell height in pixels. When set to -1, the editor's height is calculated automatically based on the editor's contents.")]
    public int CustomHeight {
        get { return GetValue<int>("CustomHeight"); }
        set { SetValue<int>("CustomHeight", value); }
    }

    [Description("Specifies whether the current column's summary is calculated against all tree list nodes or against root nodes only.")]
    [Category("Поведение")]
    public bool AllNodesSummary {
        // Also has no calculator here, so its value depends on the store alone.
        get { return GetValue<bool>("AllNodesSummary"); }
        set { SetValue<bool>("AllNodesSummary", value); }
    }

    public IModelList<IModelListView> LinkViews {
        // Read-only list filled by the LinkViewLogic alias, which is
        // ModelPropertyEditorLinkViewDomainLogic.
        get { return GetValue<IModelList<IModelListView>>("LinkViews"); }
    }

    [Category("Внешний вид")]
    public IModelListView LinkView {
        // Its calculator also goes through LinkViewLogic, via Get_LinkView, rather than
        // ModelMember.
        get { return GetValue<IModelListView>("LinkView"); }
        set { SetValue<IModelListView>("LinkView", value); }
    }

    [DefaultValue("")]
    [Localizable(true)]
    [Description("Specifies the title of the tooltip. Has effect in Windows Forms applications only.")]
    public string ToolTipTitle {
        // Its calculator reads the title only if the bound member also implements
        // IModelToolTipOptions, otherwise the result is null.
        get { return GetValue<string>("ToolTipTitle"); }
        set { SetValue<string>("ToolTipTitle", value); }
    }

    [DefaultValue(ToolTipIconType.None)]
    [Description("Specifies the tooltip icon. Has effect in Windows Forms applications only.")]
    public ToolTipIconType ToolTipIconType {
        // When the member lacks IModelToolTipOptions or is null, the calculator gives the enum's
        // zero value.
        get { return GetValue<ToolTipIconType>("ToolTipIconType"); }
        set { SetValue<ToolTipIconType>("ToolTipIconType", value); }
    }

    /// <summary>
    /// Implemented explicitly so the layout interface's Id reads and writes the node's own base Id.
    /// Setting it through IModelLayoutElement renames this node, not a separate stored value.
    /// </summary>
    string IModelLayoutElement.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }

    #endregion

    #region Calculators

    /// <summary>
    /// Hands the whole node to ModelColumnDomainLogic.Get_GroupInterval, so the result can depend
    /// on any of this node's settings, not just one key.
    /// </summary>
    public GroupInterval GetGroupIntervalCalculator() {
        return ModelColumnDomainLogic.Get_GroupInterval(this);
    }

    /// <summary>
    /// Each static wrapper in this region takes the base ModelNode, casts it to ModelColumn and
    /// returns the instance calculator's result as object. Passing a node of any other type throws
    /// InvalidCastException. Value-type results such as GroupInterval, int or bool are boxed.
    /// </summary>
    public static object GetStaticGroupIntervalCalculator(ModelNode node) {
        return ((ModelColumn)node).GetGroupIntervalCalculator();
    }

    public string GetFieldNameCalculator() {
        return ModelColumnDomainLogic.Get_FieldName(this);
    }

    public static object GetStaticFieldNameCalculator(ModelNode node) {
        return ((ModelColumn)node).GetFieldNameCalculator();
    }

    /// <summary>
    /// The only calculator that goes through the memberViewItemLogic instance. All
    /// ModelMember-based calculators below depend on the value that the ModelMember property
    /// returns.
    /// </summary>
    public IModelMember GetModelMemberCalculator() {
        return memberViewItemLogic.Get_ModelMember(this);
    }

    public static object GetStaticModelMemberCalculator(ModelNode node) {
        return ((ModelColumn)node).GetModelMemberCalculator();
    }

    /// <summary>
    /// Calls a static method of ModelMemberViewItemDomainLogic with this node. The same pattern is
    /// used for DataSourceCriteriaProperty, MaxLength, Views, ParentView and the image size
    /// calculators that follow.
    /// </summary>
    public string GetDataSourcePropertyCalculator() {
        return ModelMemberViewItemDomainLogic.Get_DataSourceProperty(this);
    }

    public static object GetStaticDataSourcePropertyCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourcePropertyCalculator();
    }

    public string GetDataSourceCriteriaPropertyCalculator() {
        return ModelMemberViewItemDomainLogic.Get_DataSourceCriteriaProperty(this);
    }

    public static object GetStaticDataSourceCriteriaPropertyCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourceCriteriaPropertyCalculator();
    }

    public int GetMaxLengthCalculator() {
        return ModelMemberViewItemDomainLogic.Get_MaxLength(this);
    }

    public static object GetStaticMaxLengthCalculator(ModelNode node) {
        return ((ModelColumn)node).GetMaxLengthCalculator();
    }

    public IModelList<IModelView> GetViewsCalculator() {
        return ModelMemberViewItemDomainLogic.Get_Views(this);
    }

    public static object GetStaticViewsCalculator(ModelNode node) {
        return ((ModelColumn)node).GetViewsCalculator();
    }

    public IModelView GetParentViewCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ParentView(this);
    }

    public static object GetStaticParentViewCalculator(ModelNode node) {
        return ((ModelColumn)node).GetParentViewCalculator();
    }

    public int GetImageEditorCustomHeightCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorCustomHeight(this);
    }

    public static object GetStaticImageEditorCustomHeightCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorCustomHeightCalculator();
    }

    /// <summary>
    /// Goes to ModelColumnDomainLogic rather than the member-view-item logic, like GroupInterval,
    /// FieldName, PropertyEditorType and Index.
    /// </summary>
    public ImageEditorMode GetImageEditorModeCalculator() {
        return ModelColumnDomainLogic.Get_ImageEditorMode(this);
    }

    public static object GetStaticImageEditorModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorModeCalculator();
    }

    public int GetImageEditorFixedWidthCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedWidth(this);
    }

    public static object GetStaticImageEditorFixedWidthCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorFixedWidthCalculator();
    }

    public int GetImageEditorFixedHeightCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedHeight(this);
    }

    public static object GetStaticImageEditorFixedHeightCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorFixedHeightCalculator();
    }

    /// <summary>
    /// The null-conditional read means a column with no bound member yields a null mask instead of
    /// throwing NullReferenceException.
    /// </summary>
    public string GetEditMaskCalculator() {
        return ModelMember?.EditMask;
    }

    public static object GetStaticEditMaskCalculator(ModelNode node) {
        return ((ModelColumn)node).GetEditMaskCalculator();
    }

    /// <summary>
    /// ModelMember?.EditMaskType is a nullable enum, so "?? default" turns a missing member into
    /// the enum's zero value, which lets the method return a plain EditMaskType.
    /// </summary>
    public EditMaskType GetEditMaskTypeCalculator() {
        return ModelMember?.EditMaskType ?? default(EditMaskType);
    }

    public static object GetStaticEditMaskTypeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetEditMaskTypeCalculator();
    }

    /// <summary>
    /// Example: with a bound member whose IsPassword is true the result is true; with ModelMember
    /// null the chain gives null and "?? false" returns false.
    /// </summary>
    public bool GetIsPasswordCalculator() {
        return ModelMember?.IsPassword ?? false;
    }

    public static object GetStaticIsPasswordCalculator(ModelNode node) {
        return ((ModelColumn)node).GetIsPasswordCalculator();
    }

    public string GetDisplayFormatCalculator() {
        return ModelMember?.DisplayFormat;
    }

    public static object GetStaticDisplayFormatCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDisplayFormatCalculator();
    }

    /// <summary>
    /// Copies the member's caption with no changes; a member whose Caption is null or empty passes
    /// that value through.
    /// </summary>
    public string GetCaptionCalculator() {
        return ModelMember?.Caption;
    }

    public static object GetStaticCaptionCalculator(ModelNode node) {
        return ((ModelColumn)node).GetCaptionCalculator();
    }

    /// <summary>
    /// Example: a member with RowCount 3 gives 3; with no member, ModelMember?.RowCount is null and
    /// the method returns 0.
    /// </summary>
    public int GetRowCountCalculator() {
        return ModelMember?.RowCount ?? 0;
    }

    public static object GetStaticRowCountCalculator(ModelNode node) {
        return ((ModelColumn)node).GetRowCountCalculator();
    }

    /// <summary>
    /// Returns false when no member is bound, so the fallback for a member-less column is "not
    /// editable".
    /// </summary>
    public bool GetAllowEditCalculator() {
        return ModelMember?.AllowEdit ?? false;
    }

    public static object GetStaticAllowEditCalculator(ModelNode node) {
        return ((ModelColumn)node).GetAllowEditCalculator();
    }

    public string GetLookupPropertyCalculator() {
        return ModelMember?.LookupProperty;
    }

    public static object GetStaticLookupPropertyCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLookupPropertyCalculator();
    }

    /// <summary>
    /// The same zero-value fallback as EditMaskType applies here, and to ImageSizeMode and
    /// LookupEditorMode below.
    /// </summary>
    public DataSourcePropertyIsNullMode GetDataSourcePropertyIsNullModeCalculator() {
        return ModelMember?.DataSourcePropertyIsNullMode ?? default(DataSourcePropertyIsNullMode);
    }

    public static object GetStaticDataSourcePropertyIsNullModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourcePropertyIsNullModeCalculator();
    }

    public string GetDataSourcePropertyIsNullCriteriaCalculator() {
        return ModelMember?.DataSourcePropertyIsNullCriteria;
    }

    public static object GetStaticDataSourcePropertyIsNullCriteriaCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourcePropertyIsNullCriteriaCalculator();
    }

    public string GetDataSourceCriteriaCalculator() {
        return ModelMember?.DataSourceCriteria;
    }

    public static object GetStaticDataSourceCriteriaCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourceCriteriaCalculator();
    }

    public string GetCaptionForTrueCalculator() {
        return ModelMember?.CaptionForTrue;
    }

    public static object GetStaticCaptionForTrueCalculator(ModelNode node) {
        return ((ModelColumn)node).GetCaptionForTrueCalculator();
    }

    public string GetCaptionForFalseCalculator() {
        return ModelMember?.CaptionForFalse;
    }

    public static object GetStaticCaptionForFalseCalculator(ModelNode node) {
        return ((ModelColumn)node).GetCaptionForFalseCalculator();
    }

    public string GetImageForTrueCalculator() {
        return ModelMember?.ImageForTrue;
    }

    public static object GetStaticImageForTrueCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageForTrueCalculator();
    }

    public string GetImageForFalseCalculator() {
        return ModelMember?.ImageForFalse;
    }

    public static object GetStaticImageForFalseCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageForFalseCalculator();
    }

    /// <summary>
    /// Returns default(ImageSizeMode) when ModelMember is null; a bound member's value is returned
    /// as it is.
    /// </summary>
    public ImageSizeMode GetImageSizeModeCalculator() {
        return ModelMember?.ImageSizeMode ?? default(ImageSizeMode);
    }

    public static object GetStaticImageSizeModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageSizeModeCalculator();
    }

    public string GetPredefinedValuesCalculator() {
        return ModelMember?.PredefinedValues;
    }

    public static object GetStaticPredefinedValuesCalculator(ModelNode node) {
        return ((ModelColumn)node).GetPredefinedValuesCalculator();
    }

    public LookupEditorMode GetLookupEditorModeCalculator() {
        return ModelMember?.LookupEditorMode ?? default(LookupEditorMode);
    }

    public static object GetStaticLookupEditorModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLookupEditorModeCalculator();
    }

    /// <summary>
    /// Copies the member's ImmediatePostData, or returns false when there is no member.
    /// </summary>
    public bool GetImmediatePostDataCalculator() {
        return ModelMember?.ImmediatePostData ?? false;
    }

    public static object GetStaticImmediatePostDataCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImmediatePostDataCalculator();
    }

    /// <summary>
    /// Returns the member's sequence object itself rather than a copy made here, and null when no
    /// member is bound.
    /// </summary>
    public IEnumerable<Type> GetPropertyEditorTypesCalculator() {
        return ModelMember?.PropertyEditorTypes;
    }

    public static object GetStaticPropertyEditorTypesCalculator(ModelNode node) {
        return ((ModelColumn)node).GetPropertyEditorTypesCalculator();
    }

    /// <summary>
    /// Worked out by ModelColumnDomainLogic.Get_PropertyEditorType from the whole node, not copied
    /// from ModelMember like most neighbouring settings.
    /// </summary>
    public Type GetPropertyEditorTypeCalculator() {
        return ModelColumnDomainLogic.Get_PropertyEditorType(this);
    }

    public static object GetStaticPropertyEditorTypeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetPropertyEditorTypeCalculator();
    }

    public bool GetAllowClearCalculator() {
        return ModelMemberViewItemDomainLogic.Get_AllowClear(this);
    }

    public static object GetStaticAllowClearCalculator(ModelNode node) {
        return ((ModelColumn)node).GetAllowClearCalculator();
    }

    /// <summary>
    /// Copies the member's NullText, so the value is null when there is no member.
    /// </summary>
    public string GetNullTextCalculator() {
        return ModelMember?.NullText;
    }

    public static object GetStaticNullTextCalculator(ModelNode node) {
        return ((ModelColumn)node).GetNullTextCalculator();
    }

    /// <summary>
    /// Uses a direct cast, not "as". A null member passes through and gives null, but a non-null
    /// member that does not implement IModelToolTip throws InvalidCastException here. ToolTipTitle
    /// and ToolTipIconType use "as" instead, and fall back to null or zero.
    /// </summary>
    public string GetToolTipCalculator() {
        return ((IModelToolTip)ModelMember)?.ToolTip;
    }

    public static object GetStaticToolTipCalculator(ModelNode node) {
        return ((ModelColumn)node).GetToolTipCalculator();
    }

    /// <summary>
    /// Passes this node to ModelBandedLayoutItemDomainLogic.Get_Bands, which computes the list of
    /// bands available to the column.
    /// </summary>
    public IModelList<IModelBand> GetBandsCalculator() {
        return ModelBandedLayoutItemDomainLogic.Get_Bands(this);
    }

    public static object GetStaticBandsCalculator(ModelNode node) {
        return ((ModelColumn)node).GetBandsCalculator();
    }

    /// <summary>
    /// Both link-view calculators use the same domain logic class, through the LinkViewLogic alias
    /// declared in the using directives.
    /// </summary>
    public IModelList<IModelListView> GetLinkViewsCalculator() {
        return LinkViewLogic.Get_LinkViews(this);
    }

    public static object GetStaticLinkViewsCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLinkViewsCalculator();
    }

    public IModelListView GetLinkViewCalculator() {
        return LinkViewLogic.Get_LinkView(this);
    }

    public static object GetStaticLinkViewCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLinkViewCalculator();
    }

    /// <summary>
    /// The "as" cast means a member that lacks IModelToolTipOptions gives null, the same result as
    /// having no member at all.
    /// </summary>
    public string GetToolTipTitleCalculator() {
        return (ModelMember as IModelToolTipOptions)?.ToolTipTitle;
    }

    public static object GetStaticToolTipTitleCalculator(ModelNode node) {
        return ((ModelColumn)node).GetToolTipTitleCalculator();
    }

    /// <summary>
    /// Both the "as" cast and the null-conditional can produce null, and "?? default" turns either
    /// case into the enum's zero value.
    /// </summary>
    public ToolTipIconType GetToolTipIconTypeCalculator() {
        return (ModelMember as IModelToolTipOptions)?.ToolTipIconType ?? default(ToolTipIconType);
    }

    public static object GetStaticToolTipIconTypeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetToolTipIconTypeCalculator();
    }

    /// <summary>
    /// Returns a nullable int from ModelColumnDomainLogic.Get_Index. The static wrapper below turns
    /// null into a null object and any number, such as 2, into a boxed int.
    /// </summary>
    public int? GetIndexCalculator() {
        return ModelColumnDomainLogic.Get_Index(this);
    }

    public static object GetStaticIndexCalculator(ModelNode node) {
        return ((ModelColumn)node).GetIndexCalculator();
    }

    #endregion
}
