/*
 * Defines application-model node classes for view layouts: labels, tabbed groups, WinForms layout
 * groups and items, column lists and list/detail split layouts, each built on the DevExpress
 * ModelNode or ModelNodeList base. Every property keeps its data in the node's own value store
 * through GetValue and SetValue, keyed by a string equal to the property name, so the string and
 * the property name must stay in step. Where a value can be worked out rather than stored, an
 * instance Get...Calculator method passes the node to a DevExpress logic class. A static twin of
 * each calculator casts a plain ModelNode back to the concrete class and returns the result boxed
 * as object. Each class also has a static ..._CreateNode factory that only calls its constructor
 * with the node info and id.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Utils;
using DevExpress.XtraLayout;

/// <summary>
/// Label element of a view layout, holding text, size limits and content alignment in the node
/// store; it has no calculator methods, so each property returns exactly what GetValue finds for
/// its key.
/// </summary>
public class ModelLabel : ModelNode, IModelLabel, IModelLabelBase, IModelLayoutItem, IModelViewLayoutElement, ISupportControlAlignment, IModelNode {
    /// <summary>
    /// Localizable marks the text as translatable, and the Category strings used throughout are
    /// Russian group names (data, layout, appearance, behavior) that a property grid uses to group
    /// properties; they do not affect the stored value.
    /// </summary>
    [Localizable(true)]
    [Category("Данные")]
    [Description("")]
    public string Text {
        // The key "Text" must match the property name, since the key is what locates the value; a
        // mismatch would silently read and write a different entry.
        get { return base.GetValue<string>("Text"); }
        set { base.SetValue<string>("Text", value); }
    }

    [Description("Specifies the layout item's size constraints type.")]
    [Category("Макет")]
    public DevExpress.ExpressApp.Layout.XafSizeConstraintsType SizeConstraintsType {
        // The enum is stored as given; nothing here checks it against MinSize or MaxSize below, so
        // the three can be set in any order.
        get { return base.GetValue<DevExpress.ExpressApp.Layout.XafSizeConstraintsType>("SizeConstraintsType"); }
        set { base.SetValue<DevExpress.ExpressApp.Layout.XafSizeConstraintsType>("SizeConstraintsType", value); }
    }

    [Category("Макет")]
    [Description("Specifies the layout item's minimum size.")]
    public System.Drawing.Size MinSize {
        // Size is a struct, so the getter hands back a copy; changing Width or Height on the
        // result leaves the node unchanged, and a whole new Size must be assigned through the
        // setter.
        get { return base.GetValue<System.Drawing.Size>("MinSize"); }
        set { base.SetValue<System.Drawing.Size>("MinSize", value); }
    }

    [Description("Specifies the layout item's maximum size.")]
    [Category("Макет")]
    public System.Drawing.Size MaxSize {
        // Same copy rule as MinSize; no check here keeps MaxSize at or above MinSize.
        get { return base.GetValue<System.Drawing.Size>("MaxSize"); }
        set { base.SetValue<System.Drawing.Size>("MaxSize", value); }
    }

    /// <summary>
    /// The double is stored without a range check; per its description it is a percentage of the
    /// parent group's height, or width for a horizontal group, so 25 would mean a quarter of it.
    /// </summary>
    [Category("Макет")]
    [Description("Specifies the height (width, in the case of a horizontal direction) of the current layout element referenced to the height (width) of its group, in percentage terms.")]
    public double RelativeSize {
        get { return base.GetValue<double>("RelativeSize"); }
        set { base.SetValue<double>("RelativeSize", value); }
    }

    /// <summary>
    /// DefaultValue(NotSet) tells designers and serializers which value counts as unchanged; the
    /// attribute does not itself assign NotSet to the stored value.
    /// </summary>
    [Category("Внешний вид")]
    [DefaultValue(StaticHorizontalAlign.NotSet)]
    [Description("Specifies the horizontal content position within the layout item.")]
    public StaticHorizontalAlign HorizontalAlign {
        get { return base.GetValue<StaticHorizontalAlign>("HorizontalAlign"); }
        set { base.SetValue<StaticHorizontalAlign>("HorizontalAlign", value); }
    }

    [DefaultValue(StaticVerticalAlign.NotSet)]
    [Description("Specifies the vertical content position within the layout item.")]
    [Category("Внешний вид")]
    public StaticVerticalAlign VerticalAlign {
        get { return base.GetValue<StaticVerticalAlign>("VerticalAlign"); }
        set { base.SetValue<StaticVerticalAlign>("VerticalAlign", value); }
    }

    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();

    /// <summary>
    /// The constructor only forwards the node info and id to the base class; all state of the node
    /// lives in the base store, not in fields of this class.
    /// </summary>
    public ModelLabel(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The factory has the shape (ModelNodeInfo, string) returning ModelNode, so a caller holding
    /// only that delegate shape can create a ModelLabel without naming the type.
    /// </summary>
    public static ModelNode ModelLabel_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLabel(nodeInfo, nodeId);
    }
    /// <summary>
    /// Explicit interface implementation: reading or writing Id through IModelViewLayoutElement
    /// reaches the same base Id, so renaming through the interface renames the node itself.
    /// </summary>
    string IModelViewLayoutElement.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}

/// <summary>
/// Tabbed group that is both a list of layout groups (its tabs) and a captioned layout element; its
/// caption-related values can be read from the store or computed through the calculator methods
/// below.
/// </summary>
public class ModelTabbedGroup : ModelNodeList<IModelLayoutGroup>, IModelTabbedGroup, IModelViewLayoutElement, IModelList<IModelLayoutGroup>, IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions, IModelNode {
    [Category("Внешний вид")]
    [Description("Specifies whether a tabbed group should be displayed as multi-line, when the tab page headers do not fit in the available space. Has effect in WinForms applications only.")]
    public bool MultiLine {
        // A plain bool stored under "MultiLine"; per the description it only matters in WinForms
        // applications.
        get { return base.GetValue<bool>("MultiLine"); }
        set { base.SetValue<bool>("MultiLine", value); }
    }

    [Category("Поведение")]
    [Description("Specifyies the direction of a tabbed group.")]
    [DefaultValue(DevExpress.ExpressApp.Layout.FlowDirection.Vertical)]
    public DevExpress.ExpressApp.Layout.FlowDirection Direction {
        get { return base.GetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction"); }
        set { base.SetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction", value); }
    }

    [Description("Specifies the height (width, in the case of a horizontal direction) of the current layout element referenced to the height (width) of its group, in percentage terms.")]
    [Category("Макет")]
    public double RelativeSize {
        get { return base.GetValue<double>("RelativeSize"); }
        set { base.SetValue<double>("RelativeSize", value); }
    }

    [Description("Specifies a layout element's caption.")]
    [Localizable(true)]
    public string Caption {
        get { return base.GetValue<string>("Caption"); }
        set { base.SetValue<string>("Caption", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether to show the caption specified by the IModelLayoutElementWithCaption.Caption property.")]
    public bool? ShowCaption {
        get { return base.GetValue<bool?>("ShowCaption"); }
        set { base.SetValue<bool?>("ShowCaption", value); }
    }

    [Description("Specifies a layout element's caption location.")]
    [Category("Внешний вид")]
    public DevExpress.Persistent.Base.Locations CaptionLocation {
        get { return base.GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
        set { base.SetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies the horizontal alignment of a layout element's caption.")]
    public HorzAlignment CaptionHorizontalAlignment {
        get { return base.GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
        set { base.SetValue<HorzAlignment>("CaptionHorizontalAlignment", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies the vertical alignment of a layout element's caption.")]
    public VertAlignment CaptionVerticalAlignment {
        get { return base.GetValue<VertAlignment>("CaptionVerticalAlignment"); }
        set { base.SetValue<VertAlignment>("CaptionVerticalAlignment", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies a layout element's caption wrapping mode.")]
    public WordWrap CaptionWordWrap {
        get { return base.GetValue<WordWrap>("CaptionWordWrap"); }
        set { base.SetValue<WordWrap>("CaptionWordWrap", value); }
    }

    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();

    public ModelTabbedGroup(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelTabbedGroup_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelTabbedGroup(nodeInfo, nodeId);
    }
    /// <summary>
    /// Computes the caption location by handing this node to
    /// ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation; it does not call the
    /// CaptionLocation getter of this class itself.
    /// </summary>
    public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }
    /// <summary>
    /// Static twin of the calculator: the cast means any node that is not a ModelTabbedGroup throws
    /// InvalidCastException, and the enum result is boxed to object.
    /// </summary>
    public static object GetStaticCaptionLocationCalculator(ModelNode node) {
        return ((ModelTabbedGroup)node).GetCaptionLocationCalculator();
    }
    /// <summary>
    /// Same pattern as the caption location calculator, delegating to
    /// Get_CaptionHorizontalAlignment of the shared caption-options logic.
    /// </summary>
    public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }
    public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
        return ((ModelTabbedGroup)node).GetCaptionHorizontalAlignmentCalculator();
    }
    /// <summary>
    /// Delegates to Get_CaptionVerticalAlignment; the static twin below requires a ModelTabbedGroup
    /// for its cast.
    /// </summary>
    public VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }
    public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
        return ((ModelTabbedGroup)node).GetCaptionVerticalAlignmentCalculator();
    }
    /// <summary>
    /// Delegates to Get_CaptionWordWrap; like the other calculators it passes this node, so the
    /// logic sees the whole node, not just one stored value.
    /// </summary>
    public WordWrap GetCaptionWordWrapCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }
    public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
        return ((ModelTabbedGroup)node).GetCaptionWordWrapCalculator();
    }
    /// <summary>
    /// Bridges IModelViewLayoutElement.Id to the base Id, as in ModelLabel, so both routes read and
    /// write the same identifier.
    /// </summary>
    string IModelViewLayoutElement.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}

/// <summary>
/// WinForms layout group: adds text alignment mode and group style to the caption settings; unlike
/// ModelTabbedGroup it is a plain ModelNode rather than a list and has no Id bridge.
/// </summary>
public class ModelWinLayoutGroup : ModelNode, IModelWinLayoutGroup, IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions, IModelNode {
    [DefaultValue(TextAlignModeGroup.UseParentOptions)]
    [Category("Поведение")]
    [Description("Specifies the alignment settings of the controls displayed in the current group.")]
    public DevExpress.XtraLayout.TextAlignModeGroup TextAlignMode {
        get { return base.GetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignMode"); }
        set { base.SetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignMode", value); }
    }

    [Category("Макет")]
    [Description("Specifies the layout group's border and header style (see LayoutGroup.GroupStyle).")]
    [DefaultValue(DevExpress.Utils.GroupStyle.Default)]
    public DevExpress.Utils.GroupStyle GroupStyle {
        get { return base.GetValue<DevExpress.Utils.GroupStyle>("GroupStyle"); }
        set { base.SetValue<DevExpress.Utils.GroupStyle>("GroupStyle", value); }
    }

    [Localizable(true)]
    [Description("Specifies a layout element's caption.")]
    public string Caption {
        get { return base.GetValue<string>("Caption"); }
        set { base.SetValue<string>("Caption", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether to show the caption specified by the IModelLayoutElementWithCaption.Caption property.")]
    public bool? ShowCaption {
        get { return base.GetValue<bool?>("ShowCaption"); }
        set { base.SetValue<bool?>("ShowCaption", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies a layout element's caption location.")]
    public DevExpress.Persistent.Base.Locations CaptionLocation {
        get { return base.GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
        set { base.SetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation", value); }
    }

    [Description("Specifies the horizontal alignment of a layout element's caption.")]
    [Category("Внешний вид")]
    public HorzAlignment CaptionHorizontalAlignment {
        get { return base.GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
        set { base.SetValue<HorzAlignment>("CaptionHorizontalAlignment", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies the vertical alignment of a layout element's caption.")]
    public VertAlignment CaptionVerticalAlignment {
        get { return base.GetValue<VertAlignment>("CaptionVerticalAlignment"); }
        set { base.SetValue<VertAlignment>("CaptionVerticalAlignment", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies a layout element's caption wrapping mode.")]
    public WordWrap CaptionWordWrap {
        get { return base.GetValue<WordWrap>("CaptionWordWrap"); }
        set { base.SetValue<WordWrap>("CaptionWordWrap", value); }
    }

    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();

    public ModelWinLayoutGroup(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelWinLayoutGroup_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelWinLayoutGroup(nodeInfo, nodeId);
    }
    /// <summary>
    /// The text alignment calculator goes to ModelWinLayoutGroupLogic, not to the caption-options
    /// logic used by the Caption calculators further down.
    /// </summary>
    public DevExpress.XtraLayout.TextAlignModeGroup GetTextAlignModeCalculator() {
        return DevExpress.ExpressApp.Win.SystemModule.ModelWinLayoutGroupLogic.Get_TextAlignMode(this);
    }
    /// <summary>
    /// Casts the node to ModelWinLayoutGroup; passing any other node type throws
    /// InvalidCastException, and the enum result is boxed.
    /// </summary>
    public static object GetStaticTextAlignModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelWinLayoutGroup)node).GetTextAlignModeCalculator();
    }
    /// <summary>
    /// Group style is likewise computed by ModelWinLayoutGroupLogic, from this whole node.
    /// </summary>
    public DevExpress.Utils.GroupStyle GetGroupStyleCalculator() {
        return DevExpress.ExpressApp.Win.SystemModule.ModelWinLayoutGroupLogic.Get_GroupStyle(this);
    }
    public static object GetStaticGroupStyleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelWinLayoutGroup)node).GetGroupStyleCalculator();
    }
    /// <summary>
    /// Caption calculators here match those of ModelTabbedGroup and delegate to the same
    /// ModelLayoutElementWithCaptionOptionsLogic methods.
    /// </summary>
    public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }
    /// <summary>
    /// The static twins of this class differ from ModelTabbedGroup's only in the cast target.
    /// </summary>
    public static object GetStaticCaptionLocationCalculator(ModelNode node) {
        return ((ModelWinLayoutGroup)node).GetCaptionLocationCalculator();
    }
    public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }
    public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
        return ((ModelWinLayoutGroup)node).GetCaptionHorizontalAlignmentCalculator();
    }
    public VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }
    public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
        return ((ModelWinLayoutGroup)node).GetCaptionVerticalAlignmentCalculator();
    }
    public WordWrap GetCaptionWordWrapCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }
    public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
        return ((ModelWinLayoutGroup)node).GetCaptionWordWrapCalculator();
    }
}

/// <summary>
/// WinForms layout item: item-level text alignment plus caption options, but with no Caption text
/// property of its own; its caption calculators still use the shared caption-options logic.
/// </summary>
public class ModelWinLayoutItem : ModelNode, IModelWinLayoutItem, IModelLayoutElementWithCaptionOptions, IModelNode {
    [Category("Поведение")]
    [DefaultValue(TextAlignModeItem.UseParentOptions)]
    [Description("Specifies the alignment settings of the layout item's control.")]
    public DevExpress.XtraLayout.TextAlignModeItem TextAlignMode {
        get { return base.GetValue<DevExpress.XtraLayout.TextAlignModeItem>("TextAlignMode"); }
        set { base.SetValue<DevExpress.XtraLayout.TextAlignModeItem>("TextAlignMode", value); }
    }

    [Category("Поведение")]
    [Description("Specifies whether to show the caption specified by the IModelLayoutElementWithCaption.Caption property.")]
    public bool? ShowCaption {
        get { return base.GetValue<bool?>("ShowCaption"); }
        set { base.SetValue<bool?>("ShowCaption", value); }
    }

    [Description("Specifies a layout element's caption location.")]
    [Category("Внешний вид")]
    public DevExpress.Persistent.Base.Locations CaptionLocation {
        get { return base.GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
        set { base.SetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation", value); }
    }

    [Description("Specifies the horizontal alignment of a layout element's caption.")]
    [Category("Внешний вид")]
    public HorzAlignment CaptionHorizontalAlignment {
        get { return base.GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
        set { base.SetValue<HorzAlignment>("CaptionHorizontalAlignment", value); }
    }

    [Description("Specifies the vertical alignment of a layout element's caption.")]
    [Category("Внешний вид")]
    public VertAlignment CaptionVerticalAlignment {
        get { return base.GetValue<VertAlignment>("CaptionVerticalAlignment"); }
        set { base.SetValue<VertAlignment>("CaptionVerticalAlignment", value); }
    }

    [Category("Внешний вид")]
    [Description("Specifies a layout element's caption wrapping mode.")]
    public WordWrap CaptionWordWrap {
        get { return base.GetValue<WordWrap>("CaptionWordWrap"); }
        set { base.SetValue<WordWrap>("CaptionWordWrap", value); }
    }

    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();

    public ModelWinLayoutItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelWinLayoutItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelWinLayoutItem(nodeInfo, nodeId);
    }
    /// <summary>
    /// Item text alignment is computed by WinLayoutItemLogic, a different class from the one that
    /// serves layout groups.
    /// </summary>
    public DevExpress.XtraLayout.TextAlignModeItem GetTextAlignModeCalculator() {
        return DevExpress.ExpressApp.Win.SystemModule.WinLayoutItemLogic.Get_TextAlignMode(this);
    }
    /// <summary>
    /// Casts to ModelWinLayoutItem; any other node type throws InvalidCastException.
    /// </summary>
    public static object GetStaticTextAlignModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelWinLayoutItem)node).GetTextAlignModeCalculator();
    }
    /// <summary>
    /// Caption calculators follow the same delegation as in the two group classes.
    /// </summary>
    public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }
    public static object GetStaticCaptionLocationCalculator(ModelNode node) {
        return ((ModelWinLayoutItem)node).GetCaptionLocationCalculator();
    }
    public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }
    public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
        return ((ModelWinLayoutItem)node).GetCaptionHorizontalAlignmentCalculator();
    }
    public VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }
    public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
        return ((ModelWinLayoutItem)node).GetCaptionVerticalAlignmentCalculator();
    }
    public WordWrap GetCaptionWordWrapCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }
    public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
        return ((ModelWinLayoutItem)node).GetCaptionWordWrapCalculator();
    }
}

/// <summary>
/// List of column nodes that adds a visible-column query and an index calculator; it has no stored
/// properties of its own.
/// </summary>
public class ModelColumns : ModelNodeList<IModelColumn>, IModelColumns, IModelList<IModelColumn>, IModelNode {
    public ModelColumns(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Passes the whole column list to ModelColumnsDomainLogic.GetVisibleColumns; which columns
    /// count as visible is decided there, not in this class.
    /// </summary>
    public System.Collections.Generic.IList<IModelColumn> GetVisibleColumns() {
        return ModelColumnsDomainLogic.GetVisibleColumns(this);
    }
    public static ModelNode ModelColumns_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelColumns(nodeInfo, nodeId);
    }
    /// <summary>
    /// The int? return type lets the computed index be null, so callers must handle null before
    /// using it as a position.
    /// </summary>
    public int? GetIndexCalculator() {
        return ModelColumnsDomainLogic.Get_Index(this);
    }
    /// <summary>
    /// Static twin: casts to ModelColumns and boxes the nullable result, so a null index comes back
    /// as a null object.
    /// </summary>
    public static object GetStaticIndexCalculator(ModelNode node) {
        return ((ModelColumns)node).GetIndexCalculator();
    }
}

/// <summary>
/// Split layout of a list view and its detail view: order, direction and splitter position, held in
/// the node store.
/// </summary>
public class ModelListViewSplitLayout : ModelNode, IModelListViewSplitLayout, IModelSplitLayout, IModelNode {
    [Description("Specifies the display order of the List View and its Detail View.")]
    [Category("Поведение")]
    [DefaultValue(ViewsOrder.ListViewFirst)]
    public ViewsOrder ViewsOrder {
        get { return base.GetValue<ViewsOrder>("ViewsOrder"); }
        set { base.SetValue<ViewsOrder>("ViewsOrder", value); }
    }

    [DefaultValue(DevExpress.ExpressApp.Layout.FlowDirection.Vertical)]
    [Description("Specifies the Detail View location, in relation to the current List View.")]
    [Category("Поведение")]
    public DevExpress.ExpressApp.Layout.FlowDirection Direction {
        // Per its description, Direction here places the detail view relative to the list view.
        get { return base.GetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction"); }
        set { base.SetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction", value); }
    }

    /// <summary>
    /// DefaultValue(150) marks 150 as the unchanged value for designers; per the description it is
    /// the distance from the list view's left or top border, and no range check is made.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(150)]
    [Description("Specifies the distance between a splitter and the current List View left (top) border.")]
    public int SplitterPosition {
        get { return base.GetValue<int>("SplitterPosition"); }
        set { base.SetValue<int>("SplitterPosition", value); }
    }

    public ModelListViewSplitLayout(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelListViewSplitLayout_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelListViewSplitLayout(nodeInfo, nodeId);
    }
    /// <summary>
    /// Computes the splitter position by passing this node to
    /// ModelSplitLayoutLogic.Get_SplitterPosition; the result is a plain int, never null.
    /// </summary>
    public int GetSplitterPositionCalculator() {
        return DevExpress.ExpressApp.Model.ModelSplitLayoutLogic.Get_SplitterPosition(this);
    }
    /// <summary>
    /// Casts to ModelListViewSplitLayout and boxes the int; any other node type throws
    /// InvalidCastException.
    /// </summary>
    public static object GetStaticSplitterPositionCalculator(ModelNode node) {
        return ((ModelListViewSplitLayout)node).GetSplitterPositionCalculator();
    }
}
