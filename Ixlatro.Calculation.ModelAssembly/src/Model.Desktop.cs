/*
 * Defines the application-model node for a rich text column in list views. The same node can also
 * be used through the many column, member view item, banded layout, tooltip and link view
 * interfaces it implements. Most properties keep their value in the node's own store: the getter
 * calls GetValue and the setter calls SetValue, using a string key equal to the property name.
 * Summary is the exception and is read through the node indexer. The Get...Calculator methods work
 * out fallback values. Some forward to the framework's domain logic classes. Others copy the
 * setting from ModelMember, or return a fixed default when that member is null. Each calculator
 * has a static twin that takes an untyped ModelNode, casts it to this class and returns the result
 * as object. A static factory builds new nodes from node info and an id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Office.Win;

/// <summary>
/// The only state added over the base node is two logic fields. Every other value lives in the base
/// node's keyed store, so this class holds no per-property fields that could fall out of step with
/// that store. Casting a node to any of the listed interfaces gives the same object and the same
/// stored values.
/// </summary>
public class ModelRichTextColumn : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Office.Win.IModelRichTextColumn, DevExpress.ExpressApp.Model.IModelBandedColumn, DevExpress.ExpressApp.Model.IModelColumn, DevExpress.ExpressApp.Model.IModelMemberViewItem, DevExpress.ExpressApp.Model.IModelCommonMemberViewItem, DevExpress.ExpressApp.Model.IModelToolTip, DevExpress.ExpressApp.Win.Model.IModelBandedColumnWin, DevExpress.ExpressApp.Model.IModelBandedLayoutItem, DevExpress.ExpressApp.Model.IModelLayoutElement, DevExpress.ExpressApp.Win.SystemModule.IModelColumnWin, DevExpress.ExpressApp.TreeListEditors.Win.IModelColumnTreeListWin, DevExpress.ExpressApp.SystemModule.IModelPropertyEditorLinkView, DevExpress.ExpressApp.Model.IModelToolTipOptions, DevExpress.ExpressApp.Model.IModelNode {
    /// <summary>
    /// The description gives -1 as the "size to content" value. The getter applies no range check,
    /// so -1, 0 or any other int passes through unchanged to whatever editor reads it.
    /// </summary>
    [Description("Specifies the Rich Text Editor cell height in pixels. When set to -1, the editor's height is calculated automatically based on the editor's contents.")]
    [Category("Office Settings")]
    public int CustomHeight {
        get {
            // The literal key must match, character for character, the name under which the value
            // is stored. If the property is renamed and this string is not, reads and writes split
            // away from values that were saved earlier.
            return GetValue<int>("CustomHeight");
        }
        set {
            // The setter must use the same key and the same type argument as the getter, or a
            // value written here would not be the one read back.
            SetValue<int>("CustomHeight", value);
        }
    }
    /// <summary>
    /// The category strings on this and the later properties are display labels for property-grid
    /// grouping only. No code here reads them.
    /// </summary>
    [Description("Specifies the width of the current column in Windows Forms applications.")]
    [Category("Макет")]
    public int Width {
        get {
            return GetValue<int>("Width");
        }
        set {
            SetValue<int>("Width", value);
        }
    }
    /// <summary>
    /// DefaultValueAttribute does not assign anything. Designers and property grids only compare
    /// against it to decide whether a value counts as changed and can be reset. The stored value
    /// still comes from GetValue.
    /// </summary>
    [Description("Specifies the sorting type for the current column.")]
    [DefaultValue(DevExpress.Data.ColumnSortOrder.None)]
    [Category("Поведение")]
    public DevExpress.Data.ColumnSortOrder SortOrder {
        get {
            return GetValue<DevExpress.Data.ColumnSortOrder>("SortOrder");
        }
        set {
            SetValue<DevExpress.Data.ColumnSortOrder>("SortOrder", value);
        }
    }
    /// <summary>
    /// A DefaultValue of -1 marks "not part of the sort sequence". Non-negative values give a
    /// position in the sort order, so two sorted columns would carry 0 and 1.
    /// </summary>
    [Category("Поведение")]
    [DefaultValue(-1)]
    [Description("Specifies the sequence of column sorting.")]
    public int SortIndex {
        get {
            return GetValue<int>("SortIndex");
        }
        set {
            SetValue<int>("SortIndex", value);
        }
    }
    /// <summary>
    /// As with SortIndex, -1 is the declared default. A value of 0 or more places this column at
    /// that level of nested grouping.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies the sequence of column grouping, when nested grouping is applied.")]
    [DefaultValue(-1)]
    public int GroupIndex {
        get {
            return GetValue<int>("GroupIndex");
        }
        set {
            SetValue<int>("GroupIndex", value);
        }
    }
    /// <summary>
    /// The value read here may differ from the declared None default. GetGroupIntervalCalculator
    /// further down supplies a value worked out by the column domain logic.
    /// </summary>
    [DefaultValue(DevExpress.ExpressApp.Model.GroupInterval.None)]
    [Description("Specifies the group interval.")]
    [Category("Поведение")]
    public DevExpress.ExpressApp.Model.GroupInterval GroupInterval {
        get {
            return GetValue<DevExpress.ExpressApp.Model.GroupInterval>("GroupInterval");
        }
        set {
            SetValue<DevExpress.ExpressApp.Model.GroupInterval>("GroupInterval", value);
        }
    }
    /// <summary>
    /// This property has no setter and no calculator in this class. Its value is a child node
    /// rather than a scalar setting.
    /// </summary>
    [Description("Provides access to the Summary child node.")]
    public DevExpress.ExpressApp.Model.IModelColumnSummary Summary {
        get {
            // Reads the child through the node's string indexer instead of GetValue, then casts
            // it. A missing child gives null through the reference cast, while a child of another
            // type throws InvalidCastException.
            return (DevExpress.ExpressApp.Model.IModelColumnSummary)this["Summary"];
        }
    }
    /// <summary>
    /// This property is read-only, so code holding this node cannot assign a field name. A value
    /// comes either from the store or from GetFieldNameCalculator.
    /// </summary>
    public string FieldName {
        get {
            return GetValue<string>("FieldName");
        }
    }
    [Category("Данные")]
    [Description("Specifies the property that the current Property Editor displays in a UI.")]
    public DevExpress.ExpressApp.Model.IModelMember ModelMember {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelMember>("ModelMember");
        }
    }
    [Category("Данные")]
    [Description("Specifies the property that the current Property Editor must display, instead of its predefined property.")]
    public string DataSourceProperty {
        get {
            return GetValue<string>("DataSourceProperty");
        }
        set {
            SetValue<string>("DataSourceProperty", value);
        }
    }
    [Category("Данные")]
    [Description("Specifies the name of the property of the CriteriaOperator type, whose value is used to filter a Lookup Property Editor displayed for the current property.")]
    public string DataSourceCriteriaProperty {
        get {
            return GetValue<string>("DataSourceCriteriaProperty");
        }
        set {
            SetValue<string>("DataSourceCriteriaProperty", value);
        }
    }
    [Category("Данные")]
    [Description("Specifies the name of the property that the current column displays in a UI.")]
    public string PropertyName {
        get {
            return GetValue<string>("PropertyName");
        }
        set {
            SetValue<string>("PropertyName", value);
        }
    }
    [Category("Макет")]
    [Description("Specifies the maximum number of characters that can be stored in the database column corresponding to the property displayed by the current Property Editor.")]
    public int MaxLength {
        get {
            return GetValue<int>("MaxLength");
        }
        set {
            SetValue<int>("MaxLength", value);
        }
    }
    /// <summary>
    /// The Views list and ParentView have no setters. Both rely on the store or on their
    /// domain-logic calculators.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelView> Views {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelView>>("Views");
        }
    }
    [Category("Внешний вид")]
    [Description("Specifies a View  for a Property Editor to display. Has effect for the ListPropertyEditor, DetailPropertyEditor, ObjectPropertyEditor, and LookupPropertyEditor types.")]
    public DevExpress.ExpressApp.Model.IModelView View {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelView>("View");
        }
        set {
            SetValue<DevExpress.ExpressApp.Model.IModelView>("View", value);
        }
    }
    public DevExpress.ExpressApp.Model.IModelView ParentView {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelView>("ParentView");
        }
    }
    /// <summary>
    /// The three image editor size settings are plain ints with no bounds applied here. Each has
    /// its own calculator further down that forwards to the member view item domain logic.
    /// </summary>
    [Category("Макет")]
    [Description("Specifies the height of inplace Image Property Editors.")]
    public int ImageEditorCustomHeight {
        get {
            return GetValue<int>("ImageEditorCustomHeight");
        }
        set {
            SetValue<int>("ImageEditorCustomHeight", value);
        }
    }
    [Category("Внешний вид")]
    [Description("Specifies the repository item used to display the current property in List Views.")]
    public DevExpress.Persistent.Base.ImageEditorMode ImageEditorMode {
        get {
            return GetValue<DevExpress.Persistent.Base.ImageEditorMode>("ImageEditorMode");
        }
        set {
            SetValue<DevExpress.Persistent.Base.ImageEditorMode>("ImageEditorMode", value);
        }
    }
    [Category("Макет")]
    [Description("Specifies the fixed width of the current Property Editor.")]
    public int ImageEditorFixedWidth {
        get {
            return GetValue<int>("ImageEditorFixedWidth");
        }
        set {
            SetValue<int>("ImageEditorFixedWidth", value);
        }
    }
    [Category("Макет")]
    [Description("Specifies the fixed height of the current Property Editor.")]
    public int ImageEditorFixedHeight {
        get {
            return GetValue<int>("ImageEditorFixedHeight");
        }
        set {
            SetValue<int>("ImageEditorFixedHeight", value);
        }
    }
    /// <summary>
    /// The Editor attribute names its UI type editor by an assembly-qualified string. That editor
    /// is only resolved by name when a designer opens the property, so a wrong name breaks only the
    /// designer, not the compiled build.
    /// </summary>
    [Category("Формат")]
    [Description("Specifies the edit mask of a value in the current Property Editor.")]
    [Localizable(true)]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    public string EditMask {
        get {
            return GetValue<string>("EditMask");
        }
        set {
            SetValue<string>("EditMask", value);
        }
    }
    [Category("Формат")]
    [Description("Specifies the edit mask type of a value in the current Property Editor.")]
    public DevExpress.ExpressApp.Editors.EditMaskType EditMaskType {
        get {
            return GetValue<DevExpress.ExpressApp.Editors.EditMaskType>("EditMaskType");
        }
        set {
            SetValue<DevExpress.ExpressApp.Editors.EditMaskType>("EditMaskType", value);
        }
    }
    /// <summary>
    /// When ModelMember is null, GetIsPasswordCalculator falls back to false, which means plain
    /// text display.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies whether the current Property Editor displays a password to determine whether its value should be typed as a password.")]
    public bool IsPassword {
        get {
            return GetValue<bool>("IsPassword");
        }
        set {
            SetValue<bool>("IsPassword", value);
        }
    }
    [Category("Формат")]
    [Description("Specifies the display format of a value in the current Property Editor.")]
    [Localizable(true)]
    public string DisplayFormat {
        get {
            return GetValue<string>("DisplayFormat");
        }
        set {
            SetValue<string>("DisplayFormat", value);
        }
    }
    /// <summary>
    /// Localizable marks Caption and the other text settings as translatable. The caption
    /// calculator copies the member's caption, so an unset column caption follows the member's.
    /// </summary>
    [Description("Specifies the caption of the current Property Editor.")]
    [Localizable(true)]
    public string Caption {
        get {
            return GetValue<string>("Caption");
        }
        set {
            SetValue<string>("Caption", value);
        }
    }
    [Category("Макет")]
    [Description("Specifies the row count of a Property Editor.")]
    public int RowCount {
        get {
            return GetValue<int>("RowCount");
        }
        set {
            SetValue<int>("RowCount", value);
        }
    }
    /// <summary>
    /// If no member is bound, GetAllowEditCalculator returns false, so the column's fallback is not
    /// editable.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies whether or not the current Property Editor should be read-only.")]
    public bool AllowEdit {
        get {
            return GetValue<bool>("AllowEdit");
        }
        set {
            SetValue<bool>("AllowEdit", value);
        }
    }
    [Category("Данные")]
    [Description("Specifies the property whose value is displayed in the text editor of the current Property Editor, if it represents a Lookup Property Editor.")]
    public string LookupProperty {
        get {
            return GetValue<string>("LookupProperty");
        }
        set {
            SetValue<string>("LookupProperty", value);
        }
    }
    /// <summary>
    /// GetDataSourcePropertyIsNullModeCalculator falls back to SelectAll when ModelMember is null.
    /// </summary>
    [Category("Данные")]
    [Description("Specifies objects displayed in the current Lookup Property Editor, when the IModelMemberViewItem.DataSourceProperty property is null (Nothing in VB).")]
    public DevExpress.Persistent.Base.DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode {
        get {
            return GetValue<DevExpress.Persistent.Base.DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode");
        }
        set {
            SetValue<DevExpress.Persistent.Base.DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode", value);
        }
    }
    [Category("Данные")]
    [Description("Specifies the criteria upon which a list of objects is formed in the current lookup Property Editor.")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    public string DataSourcePropertyIsNullCriteria {
        get {
            return GetValue<string>("DataSourcePropertyIsNullCriteria");
        }
        set {
            SetValue<string>("DataSourcePropertyIsNullCriteria", value);
        }
    }
    [Category("Данные")]
    [Description("Specifies filtering criteria for the current Property Editor, if it displays a reference property.")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    public string DataSourceCriteria {
        get {
            return GetValue<string>("DataSourceCriteria");
        }
        set {
            SetValue<string>("DataSourceCriteria", value);
        }
    }
    [Category("Внешний вид")]
    [Description("Specifies the caption for the true value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
    [Localizable(true)]
    public string CaptionForTrue {
        get {
            return GetValue<string>("CaptionForTrue");
        }
        set {
            SetValue<string>("CaptionForTrue", value);
        }
    }
    [Category("Внешний вид")]
    [Description("Specifies the caption for the false value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
    [Localizable(true)]
    public string CaptionForFalse {
        get {
            return GetValue<string>("CaptionForFalse");
        }
        set {
            SetValue<string>("CaptionForFalse", value);
        }
    }
    [Category("Внешний вид")]
    [Description("Specifies the name of the image that is displayed for the property's True value.")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    public string ImageForTrue {
        get {
            return GetValue<string>("ImageForTrue");
        }
        set {
            SetValue<string>("ImageForTrue", value);
        }
    }
    [Category("Внешний вид")]
    [Description("Specifies the name of the image that is displayed for the property's False value.")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    public string ImageForFalse {
        get {
            return GetValue<string>("ImageForFalse");
        }
        set {
            SetValue<string>("ImageForFalse", value);
        }
    }
    /// <summary>
    /// The attribute declares Zoom as the default for designers. The calculator's fallback when no
    /// member is bound is a separate path, shown below.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies how the current Property Editor must resize images.")]
    [DefaultValue(DevExpress.Persistent.Base.ImageSizeMode.Zoom)]
    public DevExpress.Persistent.Base.ImageSizeMode ImageSizeMode {
        get {
            return GetValue<DevExpress.Persistent.Base.ImageSizeMode>("ImageSizeMode");
        }
        set {
            SetValue<DevExpress.Persistent.Base.ImageSizeMode>("ImageSizeMode", value);
        }
    }
    /// <summary>
    /// The description gives semicolons as the separator for the list of values. This class stores
    /// and copies the string without splitting or checking it.
    /// </summary>
    [Category("Данные")]
    [Description("Specifies predefined values for the current Property Editor, separated by semicolons.")]
    [Localizable(true)]
    public string PredefinedValues {
        get {
            return GetValue<string>("PredefinedValues");
        }
        set {
            SetValue<string>("PredefinedValues", value);
        }
    }
    [Category("Поведение")]
    [Description("Specifies the mode of the current Lookup Property Editor.")]
    public DevExpress.Persistent.Base.LookupEditorMode LookupEditorMode {
        get {
            return GetValue<DevExpress.Persistent.Base.LookupEditorMode>("LookupEditorMode");
        }
        set {
            SetValue<DevExpress.Persistent.Base.LookupEditorMode>("LookupEditorMode", value);
        }
    }
    [Category("Поведение")]
    [Description("Specifies whether the property editor's control value should be passed to the property of a bound object as soon as possible when the value is changed by user. For instance, it allows you to enforce updating other displayed values that are calculated based on the current property.")]
    public bool ImmediatePostData {
        get {
            return GetValue<bool>("ImmediatePostData");
        }
        set {
            SetValue<bool>("ImmediatePostData", value);
        }
    }
    /// <summary>
    /// This property is read-only. When ModelMember is null its calculator returns null rather than
    /// an empty sequence, so code that enumerates it must check for null first.
    /// </summary>
    public System.Collections.Generic.IEnumerable<System.Type> PropertyEditorTypes {
        get {
            return GetValue<System.Collections.Generic.IEnumerable<System.Type>>("PropertyEditorTypes");
        }
    }
    /// <summary>
    /// The TypeConverter turns the type name typed in a property grid into a Type.
    /// RefreshProperties.All tells the grid to re-read every property after a change, because other
    /// settings may depend on the chosen editor type.
    /// </summary>
    [Category("Внешний вид")]
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [RefreshProperties(RefreshProperties.All)]
    [Description("Specifies the Property Editor that is used for the current property in a UI.")]
    public System.Type PropertyEditorType {
        get {
            return GetValue<System.Type>("PropertyEditorType");
        }
        set {
            SetValue<System.Type>("PropertyEditorType", value);
        }
    }
    [Category("Поведение")]
    [Description("Specifies whether or not a user can clear a value in the lookup editor.")]
    public bool AllowClear {
        get {
            return GetValue<bool>("AllowClear");
        }
        set {
            SetValue<bool>("AllowClear", value);
        }
    }
    /// <summary>
    /// The description says null, empty string and, on WinForms, DBNull all display this text. The
    /// fallback from GetNullTextCalculator is null when no member is bound.
    /// </summary>
    [Category("Misc")]
    [Description("Specifies the text that a Property Editor displays when its value is null or String.Empty. WinForms Property Editors also show this text if their value is DBNull.Value")]
    [Localizable(true)]
    public string NullText {
        get {
            return GetValue<string>("NullText");
        }
        set {
            SetValue<string>("NullText", value);
        }
    }
    /// <summary>
    /// The declared default is an empty string, but GetToolTipCalculator yields null when there is
    /// no member. Callers should treat null and empty the same.
    /// </summary>
    [Description("Specifies the tooltip text.")]
    [DefaultValue("")]
    [Localizable(true)]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
    public string ToolTip {
        get {
            return GetValue<string>("ToolTip");
        }
        set {
            SetValue<string>("ToolTip", value);
        }
    }
    /// <summary>
    /// OwnerBand is both readable and writable. The Bands list that goes with it has no setter and
    /// gets its calculated value from the banded layout domain logic.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelBand OwnerBand {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelBand>("OwnerBand");
        }
        set {
            SetValue<DevExpress.ExpressApp.Model.IModelBand>("OwnerBand", value);
        }
    }
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelBand> Bands {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelBand>>("Bands");
        }
    }
    /// <summary>
    /// RowIndex places the column header vertically inside its band. BandColumnRowCount, below,
    /// defaults to 1, giving a header one row tall.
    /// </summary>
    [Category("Макет")]
    [Description("Specifies the vertical position of the column header within a band.")]
    public int RowIndex {
        get {
            return GetValue<int>("RowIndex");
        }
        set {
            SetValue<int>("RowIndex", value);
        }
    }
    [Category("Макет")]
    [Description("Specifies the Band Header height in rows.")]
    [DefaultValue(1)]
    public int BandColumnRowCount {
        get {
            return GetValue<int>("BandColumnRowCount");
        }
        set {
            SetValue<int>("BandColumnRowCount", value);
        }
    }
    /// <summary>
    /// This property and the two after it carry no Category attribute. A property grid therefore
    /// lists them under CategoryAttribute's default "Misc" group.
    /// </summary>
    public DevExpress.ExpressApp.Model.SummaryType GroupSummaryType {
        get {
            return GetValue<DevExpress.ExpressApp.Model.SummaryType>("GroupSummaryType");
        }
        set {
            SetValue<DevExpress.ExpressApp.Model.SummaryType>("GroupSummaryType", value);
        }
    }
    public string GroupSummaryFieldName {
        get {
            return GetValue<string>("GroupSummaryFieldName");
        }
        set {
            SetValue<string>("GroupSummaryFieldName", value);
        }
    }
    public DevExpress.Data.ColumnSortOrder GroupSummarySortOrder {
        get {
            return GetValue<DevExpress.Data.ColumnSortOrder>("GroupSummarySortOrder");
        }
        set {
            SetValue<DevExpress.Data.ColumnSortOrder>("GroupSummarySortOrder", value);
        }
    }
    /// <summary>
    /// This is stored as a plain bool with no calculator in this class.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies whether the current column's summary is calculated against all tree list nodes or against root nodes only.")]
    public bool AllNodesSummary {
        get {
            return GetValue<bool>("AllNodesSummary");
        }
        set {
            SetValue<bool>("AllNodesSummary", value);
        }
    }
    /// <summary>
    /// LinkViews and LinkView get their calculated values from the link view domain logic. Only
    /// LinkView can be assigned.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelListView> LinkViews {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelListView>>("LinkViews");
        }
    }
    [Category("Внешний вид")]
    public DevExpress.ExpressApp.Model.IModelListView LinkView {
        get {
            return GetValue<DevExpress.ExpressApp.Model.IModelListView>("LinkView");
        }
        set {
            SetValue<DevExpress.ExpressApp.Model.IModelListView>("LinkView", value);
        }
    }
    [Localizable(true)]
    [DefaultValue("")]
    [Description("Specifies the title of the tooltip. Has effect in Windows Forms applications only.")]
    public string ToolTipTitle {
        get {
            return GetValue<string>("ToolTipTitle");
        }
        set {
            SetValue<string>("ToolTipTitle", value);
        }
    }
    /// <summary>
    /// The declared default is None. When ModelMember does not implement the tooltip options
    /// interface, the calculator returns Application instead.
    /// </summary>
    [Description("Specifies the tooltip icon. Has effect in Windows Forms applications only.")]
    [DefaultValue(DevExpress.Persistent.Base.ToolTipIconType.None)]
    public DevExpress.Persistent.Base.ToolTipIconType ToolTipIconType {
        get {
            return GetValue<DevExpress.Persistent.Base.ToolTipIconType>("ToolTipIconType");
        }
        set {
            SetValue<DevExpress.Persistent.Base.ToolTipIconType>("ToolTipIconType", value);
        }
    }
    /// <summary>
    /// One instance of this logic object is created per node. Only GetModelMemberCalculator uses
    /// it. Every other member view item calculation here calls static methods on the same logic
    /// type.
    /// </summary>
    private DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic = new DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic();
    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();
    /// <summary>
    /// The constructor passes node info and id straight to the base. Nothing else is set up apart
    /// from the two field initializers, which run before this body.
    /// </summary>
    public ModelRichTextColumn(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The factory takes only node info and an id and returns the base node type. Callers can
    /// therefore create this column through a creation function without referring to
    /// ModelRichTextColumn directly.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelRichTextColumn_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRichTextColumn(nodeInfo, nodeId);
    }
    /// <summary>
    /// Forwards to the column domain logic, passing this node, so the calculated group interval
    /// comes from the framework's column rules rather than from code in this class.
    /// </summary>
    public DevExpress.ExpressApp.Model.GroupInterval GetGroupIntervalCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelColumnDomainLogic.Get_GroupInterval(this);
    }
    /// <summary>
    /// The cast throws InvalidCastException for a node of any other class. A null node passes the
    /// cast and then fails with NullReferenceException. The enum result is boxed to object.
    /// </summary>
    public static object GetStaticGroupIntervalCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetGroupIntervalCalculator();
    }
    /// <summary>
    /// The field name is worked out by the column domain logic from this node. The FieldName getter
    /// has no setter to override it.
    /// </summary>
    public string GetFieldNameCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelColumnDomainLogic.Get_FieldName(this);
    }
    public static object GetStaticFieldNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetFieldNameCalculator();
    }
    /// <summary>
    /// This is the only calculator that goes through the instance field. It resolves the member
    /// that all the member-copy calculators below depend on.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelMember GetModelMemberCalculator() {
        return this.logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic.Get_ModelMember(this);
    }
    public static object GetStaticModelMemberCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetModelMemberCalculator();
    }
    /// <summary>
    /// From here, several calculators simply pass this node to static member view item domain logic
    /// and return the result unchanged. No null handling happens at this level.
    /// </summary>
    public string GetDataSourcePropertyCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_DataSourceProperty(this);
    }
    public static object GetStaticDataSourcePropertyCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetDataSourcePropertyCalculator();
    }
    public string GetDataSourceCriteriaPropertyCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_DataSourceCriteriaProperty(this);
    }
    public static object GetStaticDataSourceCriteriaPropertyCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetDataSourceCriteriaPropertyCalculator();
    }
    /// <summary>
    /// The int result is boxed when returned through the static wrapper, so callers of that wrapper
    /// must unbox it to int.
    /// </summary>
    public int GetMaxLengthCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_MaxLength(this);
    }
    public static object GetStaticMaxLengthCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetMaxLengthCalculator();
    }
    /// <summary>
    /// Returns the list of views from the domain logic. The Views property has no setter, so this
    /// is how a value is supplied when none is stored.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelView> GetViewsCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_Views(this);
    }
    public static object GetStaticViewsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetViewsCalculator();
    }
    public DevExpress.ExpressApp.Model.IModelView GetParentViewCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ParentView(this);
    }
    public static object GetStaticParentViewCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetParentViewCalculator();
    }
    public int GetImageEditorCustomHeightCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ImageEditorCustomHeight(this);
    }
    public static object GetStaticImageEditorCustomHeightCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImageEditorCustomHeightCalculator();
    }
    /// <summary>
    /// Unlike the image size calculators around it, this one uses the column domain logic rather
    /// than the member view item logic. Column-specific rules therefore decide the image editor
    /// mode.
    /// </summary>
    public DevExpress.Persistent.Base.ImageEditorMode GetImageEditorModeCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelColumnDomainLogic.Get_ImageEditorMode(this);
    }
    public static object GetStaticImageEditorModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImageEditorModeCalculator();
    }
    public int GetImageEditorFixedWidthCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ImageEditorFixedWidth(this);
    }
    public static object GetStaticImageEditorFixedWidthCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImageEditorFixedWidthCalculator();
    }
    public int GetImageEditorFixedHeightCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ImageEditorFixedHeight(this);
    }
    public static object GetStaticImageEditorFixedHeightCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImageEditorFixedHeightCalculator();
    }
    /// <summary>
    /// This is the first of the member-copy calculators. Each returns a fixed fallback when
    /// ModelMember is null and otherwise returns the member's own setting. For example, a member
    /// with EditMask "n2" gives "n2" here, and no member gives null.
    /// </summary>
    public string GetEditMaskCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.EditMask;
    }
    public static object GetStaticEditMaskCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetEditMaskCalculator();
    }
    /// <summary>
    /// The fallback is EditMaskType.Default. The null check is needed because the member's property
    /// is dereferenced right after it.
    /// </summary>
    public DevExpress.ExpressApp.Editors.EditMaskType GetEditMaskTypeCalculator() {
        if ((this.ModelMember == null)) {
            return DevExpress.ExpressApp.Editors.EditMaskType.Default;
        }
        return this.ModelMember.EditMaskType;
    }
    public static object GetStaticEditMaskTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetEditMaskTypeCalculator();
    }
    /// <summary>
    /// Without a member the column reports false, so values are not masked as passwords.
    /// </summary>
    public bool GetIsPasswordCalculator() {
        if ((this.ModelMember == null)) {
            return false;
        }
        return this.ModelMember.IsPassword;
    }
    public static object GetStaticIsPasswordCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetIsPasswordCalculator();
    }
    public string GetDisplayFormatCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.DisplayFormat;
    }
    public static object GetStaticDisplayFormatCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetDisplayFormatCalculator();
    }
    public string GetCaptionCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.Caption;
    }
    public static object GetStaticCaptionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetCaptionCalculator();
    }
    /// <summary>
    /// default(int) is 0, so a column with no member reports a row count of 0, not 1.
    /// </summary>
    public int GetRowCountCalculator() {
        if ((this.ModelMember == null)) {
            return default(int);
        }
        return this.ModelMember.RowCount;
    }
    public static object GetStaticRowCountCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetRowCountCalculator();
    }
    /// <summary>
    /// Without a member this gives false, so an unbound column falls back to not editable.
    /// </summary>
    public bool GetAllowEditCalculator() {
        if ((this.ModelMember == null)) {
            return false;
        }
        return this.ModelMember.AllowEdit;
    }
    public static object GetStaticAllowEditCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetAllowEditCalculator();
    }
    /// <summary>
    /// Returns null when no member is bound, otherwise the member's lookup property name unchanged.
    /// </summary>
    public string GetLookupPropertyCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.LookupProperty;
    }
    public static object GetStaticLookupPropertyCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetLookupPropertyCalculator();
    }
    /// <summary>
    /// Without a member the fallback is SelectAll. With a member, its own mode is copied.
    /// </summary>
    public DevExpress.Persistent.Base.DataSourcePropertyIsNullMode GetDataSourcePropertyIsNullModeCalculator() {
        if ((this.ModelMember == null)) {
            return DevExpress.Persistent.Base.DataSourcePropertyIsNullMode.SelectAll;
        }
        return this.ModelMember.DataSourcePropertyIsNullMode;
    }
    public static object GetStaticDataSourcePropertyIsNullModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetDataSourcePropertyIsNullModeCalculator();
    }
    public string GetDataSourcePropertyIsNullCriteriaCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.DataSourcePropertyIsNullCriteria;
    }
    public static object GetStaticDataSourcePropertyIsNullCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetDataSourcePropertyIsNullCriteriaCalculator();
    }
    /// <summary>
    /// The criteria text is copied as a string. Nothing here parses or checks it.
    /// </summary>
    public string GetDataSourceCriteriaCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.DataSourceCriteria;
    }
    public static object GetStaticDataSourceCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetDataSourceCriteriaCalculator();
    }
    /// <summary>
    /// The true and false captions and images each fall back to null independently when there is no
    /// member.
    /// </summary>
    public string GetCaptionForTrueCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.CaptionForTrue;
    }
    public static object GetStaticCaptionForTrueCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetCaptionForTrueCalculator();
    }
    public string GetCaptionForFalseCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.CaptionForFalse;
    }
    public static object GetStaticCaptionForFalseCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetCaptionForFalseCalculator();
    }
    public string GetImageForTrueCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.ImageForTrue;
    }
    public static object GetStaticImageForTrueCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImageForTrueCalculator();
    }
    public string GetImageForFalseCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.ImageForFalse;
    }
    public static object GetStaticImageForFalseCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImageForFalseCalculator();
    }
    /// <summary>
    /// Without a member this returns Normal. With a member, the member's setting is returned.
    /// </summary>
    public DevExpress.Persistent.Base.ImageSizeMode GetImageSizeModeCalculator() {
        if ((this.ModelMember == null)) {
            return DevExpress.Persistent.Base.ImageSizeMode.Normal;
        }
        return this.ModelMember.ImageSizeMode;
    }
    public static object GetStaticImageSizeModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImageSizeModeCalculator();
    }
    public string GetPredefinedValuesCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.PredefinedValues;
    }
    public static object GetStaticPredefinedValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetPredefinedValuesCalculator();
    }
    /// <summary>
    /// The fallback is Auto. A bound member's mode overrides it.
    /// </summary>
    public DevExpress.Persistent.Base.LookupEditorMode GetLookupEditorModeCalculator() {
        if ((this.ModelMember == null)) {
            return DevExpress.Persistent.Base.LookupEditorMode.Auto;
        }
        return this.ModelMember.LookupEditorMode;
    }
    public static object GetStaticLookupEditorModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetLookupEditorModeCalculator();
    }
    /// <summary>
    /// Returns false when no member is bound, so edits are not posted immediately by default.
    /// </summary>
    public bool GetImmediatePostDataCalculator() {
        if ((this.ModelMember == null)) {
            return false;
        }
        return this.ModelMember.ImmediatePostData;
    }
    public static object GetStaticImmediatePostDataCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetImmediatePostDataCalculator();
    }
    /// <summary>
    /// A null member yields null here, not an empty enumerable.
    /// </summary>
    public System.Collections.Generic.IEnumerable<System.Type> GetPropertyEditorTypesCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.PropertyEditorTypes;
    }
    public static object GetStaticPropertyEditorTypesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetPropertyEditorTypesCalculator();
    }
    /// <summary>
    /// Forwards to the column domain logic, which picks the editor type for this column.
    /// </summary>
    public System.Type GetPropertyEditorTypeCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelColumnDomainLogic.Get_PropertyEditorType(this);
    }
    public static object GetStaticPropertyEditorTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetPropertyEditorTypeCalculator();
    }
    /// <summary>
    /// Unlike most member-backed settings, AllowClear is worked out by the domain logic from this
    /// node, not copied from ModelMember.
    /// </summary>
    public bool GetAllowClearCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_AllowClear(this);
    }
    public static object GetStaticAllowClearCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetAllowClearCalculator();
    }
    public string GetNullTextCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.NullText;
    }
    public static object GetStaticNullTextCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetNullTextCalculator();
    }
    public string GetToolTipCalculator() {
        if ((this.ModelMember == null)) {
            return null;
        }
        return this.ModelMember.ToolTip;
    }
    public static object GetStaticToolTipCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetToolTipCalculator();
    }
    /// <summary>
    /// Returns the bands list from the banded layout domain logic. The Bands property has no
    /// setter.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelBand> GetBandsCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelBandedLayoutItemDomainLogic.Get_Bands(this);
    }
    public static object GetStaticBandsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetBandsCalculator();
    }
    /// <summary>
    /// The link view list and the single link view both come from the link view domain logic.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelListView> GetLinkViewsCalculator() {
        return DevExpress.ExpressApp.SystemModule.ModelPropertyEditorLinkViewDomainLogic.Get_LinkViews(this);
    }
    public static object GetStaticLinkViewsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetLinkViewsCalculator();
    }
    public DevExpress.ExpressApp.Model.IModelListView GetLinkViewCalculator() {
        return DevExpress.ExpressApp.SystemModule.ModelPropertyEditorLinkViewDomainLogic.Get_LinkView(this);
    }
    public static object GetStaticLinkViewCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetLinkViewCalculator();
    }
    /// <summary>
    /// The is check is false both for a null member and for a member that lacks the tooltip options
    /// interface. Both cases return null, and the cast that follows only runs once the check has
    /// passed.
    /// </summary>
    public string GetToolTipTitleCalculator() {
        if (!(this.ModelMember is DevExpress.ExpressApp.Model.IModelToolTipOptions)) {
            return null;
        }
        return ((DevExpress.ExpressApp.Model.IModelToolTipOptions)(this.ModelMember)).ToolTipTitle;
    }
    public static object GetStaticToolTipTitleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetToolTipTitleCalculator();
    }
    /// <summary>
    /// The same is check as for ToolTipTitle applies. Members without tooltip options, including
    /// null, give Application.
    /// </summary>
    public DevExpress.Persistent.Base.ToolTipIconType GetToolTipIconTypeCalculator() {
        if (!(this.ModelMember is DevExpress.ExpressApp.Model.IModelToolTipOptions)) {
            return DevExpress.Persistent.Base.ToolTipIconType.Application;
        }
        return ((DevExpress.ExpressApp.Model.IModelToolTipOptions)(this.ModelMember)).ToolTipIconType;
    }
    public static object GetStaticToolTipIconTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetToolTipIconTypeCalculator();
    }
    /// <summary>
    /// A Nullable&lt;int&gt; with no value becomes a null object reference when the static wrapper
    /// below boxes it. Callers of that wrapper see null rather than a boxed empty value.
    /// </summary>
    public System.Nullable<int> GetIndexCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelColumnDomainLogic.Get_Index(this);
    }
    public static object GetStaticIndexCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelRichTextColumn)(node)).GetIndexCalculator();
    }
    /// <summary>
    /// The explicit interface implementation makes the layout element Id read and write the base
    /// node Id. A rename through IModelLayoutElement therefore changes the node's identity itself.
    /// </summary>
    string DevExpress.ExpressApp.Model.IModelLayoutElement.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}
