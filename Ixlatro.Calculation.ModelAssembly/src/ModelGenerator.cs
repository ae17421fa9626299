/*
 * Defines application-model node classes for layout elements. Each property stores and reads its
 * value through ModelNode's keyed GetValue and SetValue, using a string key identical to the
 * property name. For properties whose value is computed, a class pairs an instance calculator
 * method with a static wrapper. The instance method forwards to a static method of a separate
 * logic class, and the wrapper casts a plain ModelNode back to the concrete class and returns the
 * result as object. Each class has a static CreateNode method that builds an instance from a
 * ModelNodeInfo and a node id. The three view-layout classes route the explicit
 * IModelViewLayoutElement.Id to the node's own Id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.XtraLayout;
using DevExpress.Persistent.Base;
using DevExpress.Utils;
using DevExpress.ExpressApp.Win.SystemModule;
using Ixlatro.Calculation.Module;

/// <summary>
/// Node that holds only caption settings: whether to show the caption, plus its location,
/// alignments and word wrap. Four of these five have a calculator pair below. ShowCaption has none,
/// so it carries only what is stored on the node.
/// </summary>
public class ModelLayoutElementWithCaptionOptions : ModelNode, IModelLayoutElementWithCaptionOptions, IModelNode {
    [Description("Specifies whether to show the caption specified by the IModelLayoutElementWithCaption.Caption property.")]
    [Category("Поведение")]
    public bool? ShowCaption {
        // The getter and setter must pass the same key string; if they differed, a value written
        // by the setter would never be read back by the getter.
        get { return GetValue<bool?>("ShowCaption"); }
        set { SetValue("ShowCaption", value); }
    }
    [Description("Specifies a layout element's caption location.")]
    [Category("Внешний вид")]
    public DevExpress.Persistent.Base.Locations CaptionLocation {
        get { return GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
        set { SetValue("CaptionLocation", value); }
    }
    [Description("Specifies the horizontal alignment of a layout element's caption.")]
    [Category("Внешний вид")]
    public HorzAlignment CaptionHorizontalAlignment {
        get { return GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
        set { SetValue("CaptionHorizontalAlignment", value); }
    }
    [Description("Specifies the vertical alignment of a layout element's caption.")]
    [Category("Внешний вид")]
    public VertAlignment CaptionVerticalAlignment {
        get { return GetValue<VertAlignment>("CaptionVerticalAlignment"); }
        set { SetValue("CaptionVerticalAlignment", value); }
    }
    [Description("Specifies a layout element's caption wrapping mode.")]
    [Category("Внешний вид")]
    public WordWrap CaptionWordWrap {
        get { return GetValue<WordWrap>("CaptionWordWrap"); }
        set { SetValue("CaptionWordWrap", value); }
    }
    private LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new LayoutGroupLogic();
    /// <summary>
    /// Passes nodeInfo and nodeId straight to ModelNode and adds no state of its own.
    /// </summary>
    public ModelLayoutElementWithCaptionOptions(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory typed to return the ModelNode base, so a caller can create the node without
    /// referring to this class by name.
    /// </summary>
    public static ModelNode ModelLayoutElementWithCaptionOptions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLayoutElementWithCaptionOptions(nodeInfo, nodeId);
    }
    /// <summary>
    /// The returned location is decided by
    /// ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation, which receives this node as
    /// its argument.
    /// </summary>
    public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }
    /// <summary>
    /// The cast throws InvalidCastException if the node is of any other class, and a null node
    /// fails on the method call. The enum result is boxed to object, so each static wrapper shares
    /// the same ModelNode-to-object shape.
    /// </summary>
    public static object GetStaticCaptionLocationCalculator(ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)node).GetCaptionLocationCalculator();
    }
    /// <summary>
    /// Horizontal caption alignment comes from the same logic class as the caption location.
    /// </summary>
    public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }
    public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)node).GetCaptionHorizontalAlignmentCalculator();
    }
    /// <summary>
    /// Vertical caption alignment, again from ModelLayoutElementWithCaptionOptionsLogic.
    /// </summary>
    public VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }
    public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)node).GetCaptionVerticalAlignmentCalculator();
    }
    /// <summary>
    /// Word-wrap mode, from the same logic class as the other caption calculators.
    /// </summary>
    public WordWrap GetCaptionWordWrapCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }
    public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)node).GetCaptionWordWrapCalculator();
    }
}

/// <summary>
/// Layout item that joins sizing, content alignment, caption options, tooltip settings and
/// text-align mode. Its four caption calculators call the same logic methods as
/// ModelLayoutElementWithCaptionOptions, so both classes compute caption values through one shared
/// path.
/// </summary>
public class ModelLayoutViewItem : ModelNode, IModelLayoutViewItem, IModelLayoutItem, IModelViewLayoutElement, ISupportControlAlignment, IModelToolTip, IModelToolTipOptions, IModelWinLayoutItem, IModelLayoutElementWithCaptionOptions, IModelNode {
    [Category("Макет")]
    [Description("")]
    public IModelViewItem ViewItem {
        get { return GetValue<IModelViewItem>("ViewItem"); }
        set { SetValue("ViewItem", value); }
    }
    /// <summary>
    /// Read-only: there is no setter, so callers can only read the list. Its contents come from the
    /// calculator pair that calls ModelLayoutViewItemLogic.Get_ViewItems.
    /// </summary>
    public IModelList<IModelViewItem> ViewItems {
        get { return GetValue<IModelList<IModelViewItem>>("ViewItems"); }
    }
    [Category("Макет")]
    [Description("Specifies the layout item's size constraints type.")]
    public XafSizeConstraintsType SizeConstraintsType {
        get { return GetValue<XafSizeConstraintsType>("SizeConstraintsType"); }
        set { SetValue("SizeConstraintsType", value); }
    }
    [Category("Макет")]
    [Description("Specifies the layout item's minimum size.")]
    public Size MinSize {
        get { return GetValue<Size>("MinSize"); }
        set { SetValue("MinSize", value); }
    }
    [Category("Макет")]
    [Description("Specifies the layout item's maximum size.")]
    public Size MaxSize {
        get { return GetValue<Size>("MaxSize"); }
        set { SetValue("MaxSize", value); }
    }
    [Category("Макет")]
    [Description("Specifies the height (width, in the case of a horizontal direction) of the current layout element referenced to the height (width) of its group, in percentage terms.")]
    public double RelativeSize {
        get { return GetValue<double>("RelativeSize"); }
        set { SetValue("RelativeSize", value); }
    }
    /// <summary>
    /// NotSet is the declared default, and the value used is computed by
    /// GetHorizontalAlignCalculator.
    /// </summary>
    [DefaultValue(StaticHorizontalAlign.NotSet)]
    [Description("Specifies the horizontal content position within the layout item.")]
    [Category("Внешний вид")]
    public StaticHorizontalAlign HorizontalAlign {
        get { return GetValue<StaticHorizontalAlign>("HorizontalAlign"); }
        set { SetValue("HorizontalAlign", value); }
    }
    [DefaultValue(StaticVerticalAlign.NotSet)]
    [Description("Specifies the vertical content position within the layout item.")]
    [Category("Внешний вид")]
    public StaticVerticalAlign VerticalAlign {
        get { return GetValue<StaticVerticalAlign>("VerticalAlign"); }
        set { SetValue("VerticalAlign", value); }
    }
    [Description("Specifies whether to show the caption specified by the IModelLayoutElementWithCaption.Caption property.")]
    [Category("Поведение")]
    public bool? ShowCaption {
        get { return GetValue<bool?>("ShowCaption"); }
        set { SetValue("ShowCaption", value); }
    }
    [Description("Specifies a layout element's caption location.")]
    [Category("Внешний вид")]
    public DevExpress.Persistent.Base.Locations CaptionLocation {
        get { return GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
        set { SetValue("CaptionLocation", value); }
    }
    [Description("Specifies the horizontal alignment of a layout element's caption.")]
    [Category("Внешний вид")]
    public HorzAlignment CaptionHorizontalAlignment {
        get { return GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
        set { SetValue("CaptionHorizontalAlignment", value); }
    }
    [Description("Specifies the vertical alignment of a layout element's caption.")]
    [Category("Внешний вид")]
    public VertAlignment CaptionVerticalAlignment {
        get { return GetValue<VertAlignment>("CaptionVerticalAlignment"); }
        set { SetValue("CaptionVerticalAlignment", value); }
    }
    [Description("Specifies a layout element's caption wrapping mode.")]
    [Category("Внешний вид")]
    public WordWrap CaptionWordWrap {
        get { return GetValue<WordWrap>("CaptionWordWrap"); }
        set { SetValue("CaptionWordWrap", value); }
    }
    /// <summary>
    /// The Editor attribute names a multiline string editor by assembly-qualified type names, so a
    /// designer can edit multi-line tooltip text. Localizable marks the text as translatable per
    /// culture.
    /// </summary>
    [DefaultValue("")]
    [Localizable(true)]
    [Description("Specifies the tooltip text.")]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string ToolTip {
        get { return GetValue<string>("ToolTip"); }
        set { SetValue("ToolTip", value); }
    }
    /// <summary>
    /// Per its Description, the title takes effect only in Windows Forms applications.
    /// </summary>
    [DefaultValue("")]
    [Localizable(true)]
    [Description("Specifies the title of the tooltip. Has effect in Windows Forms applications only.")]
    public string ToolTipTitle {
        get { return GetValue<string>("ToolTipTitle"); }
        set { SetValue("ToolTipTitle", value); }
    }
    /// <summary>
    /// Per its Description, the icon takes effect only in Windows Forms applications. None is the
    /// declared default.
    /// </summary>
    [DefaultValue(DevExpress.Persistent.Base.ToolTipIconType.None)]
    [Description("Specifies the tooltip icon. Has effect in Windows Forms applications only.")]
    public DevExpress.Persistent.Base.ToolTipIconType ToolTipIconType {
        get { return GetValue<DevExpress.Persistent.Base.ToolTipIconType>("ToolTipIconType"); }
        set { SetValue("ToolTipIconType", value); }
    }
    /// <summary>
    /// UseParentOptions is the declared default. The computed value comes from WinLayoutItemLogic,
    /// not from ModelLayoutViewItemLogic.
    /// </summary>
    [Category("Поведение")]
    [DefaultValue(TextAlignModeItem.UseParentOptions)]
    [Description("Specifies the alignment settings of the layout item's control.")]
    public TextAlignModeItem TextAlignMode {
        get { return GetValue<TextAlignModeItem>("TextAlignMode"); }
        set { SetValue("TextAlignMode", value); }
    }
    private LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new LayoutGroupLogic();
    public ModelLayoutViewItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelLayoutViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLayoutViewItem(nodeInfo, nodeId);
    }
    /// <summary>
    /// Builds the ViewItems list by handing this node to ModelLayoutViewItemLogic.Get_ViewItems.
    /// This is the only way that list gets its contents, because the property has no setter.
    /// </summary>
    public IModelList<IModelViewItem> GetViewItemsCalculator() {
        return ModelLayoutViewItemLogic.Get_ViewItems(this);
    }
    /// <summary>
    /// The cast expects a ModelLayoutViewItem and throws for any other node class.
    /// </summary>
    public static object GetStaticViewItemsCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetViewItemsCalculator();
    }
    /// <summary>
    /// Content alignment is computed by ModelLayoutViewItemLogic. This differs from the caption
    /// values, which use the shared caption logic class.
    /// </summary>
    public StaticHorizontalAlign GetHorizontalAlignCalculator() {
        return ModelLayoutViewItemLogic.Get_HorizontalAlign(this);
    }
    public static object GetStaticHorizontalAlignCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetHorizontalAlignCalculator();
    }
    public StaticVerticalAlign GetVerticalAlignCalculator() {
        return ModelLayoutViewItemLogic.Get_VerticalAlign(this);
    }
    public static object GetStaticVerticalAlignCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetVerticalAlignCalculator();
    }
    /// <summary>
    /// Shares its logic with ModelLayoutElementWithCaptionOptions.GetCaptionLocationCalculator, so
    /// changing ModelLayoutElementWithCaptionOptionsLogic affects both classes.
    /// </summary>
    public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }
    public static object GetStaticCaptionLocationCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetCaptionLocationCalculator();
    }
    public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }
    public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetCaptionHorizontalAlignmentCalculator();
    }
    public VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }
    public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetCaptionVerticalAlignmentCalculator();
    }
    public WordWrap GetCaptionWordWrapCalculator() {
        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }
    public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetCaptionWordWrapCalculator();
    }
    /// <summary>
    /// Tooltip text, title and icon type all come from ModelLayoutViewItemLogic.
    /// </summary>
    public string GetToolTipCalculator() {
        return ModelLayoutViewItemLogic.Get_ToolTip(this);
    }
    public static object GetStaticToolTipCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetToolTipCalculator();
    }
    public string GetToolTipTitleCalculator() {
        return ModelLayoutViewItemLogic.Get_ToolTipTitle(this);
    }
    public static object GetStaticToolTipTitleCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetToolTipTitleCalculator();
    }
    public DevExpress.Persistent.Base.ToolTipIconType GetToolTipIconTypeCalculator() {
        return ModelLayoutViewItemLogic.Get_ToolTipIconType(this);
    }
    public static object GetStaticToolTipIconTypeCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetToolTipIconTypeCalculator();
    }
    /// <summary>
    /// This is the only calculator in the class that draws on WinLayoutItemLogic.
    /// </summary>
    public TextAlignModeItem GetTextAlignModeCalculator() {
        return WinLayoutItemLogic.Get_TextAlignMode(this);
    }
    public static object GetStaticTextAlignModeCalculator(ModelNode node) {
        return ((ModelLayoutViewItem)node).GetTextAlignModeCalculator();
    }
    /// <summary>
    /// Explicit implementation that forwards both get and set to ModelNode.Id. A read or write
    /// through the interface therefore reaches the same node id as one through the node itself.
    /// </summary>
    string IModelViewLayoutElement.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}

/// <summary>
/// Layout element with size constraints, relative size and content alignment, but no caption,
/// tooltip or calculator members. Every property here returns only what is stored on the node.
/// </summary>
public class ModelSplitter : ModelNode, IModelSplitter, IModelSplitterBase, IModelLayoutItem, IModelViewLayoutElement, ISupportControlAlignment, IModelNode {
    [Category("Макет")]
    [Description("Specifies the layout item's size constraints type.")]
    public XafSizeConstraintsType SizeConstraintsType {
        get { return GetValue<XafSizeConstraintsType>("SizeConstraintsType"); }
        set { SetValue("SizeConstraintsType", value); }
    }
    [Category("Макет")]
    [Description("Specifies the layout item's minimum size.")]
    public Size MinSize {
        get { return GetValue<Size>("MinSize"); }
        set { SetValue("MinSize", value); }
    }
    [Category("Макет")]
    [Description("Specifies the layout item's maximum size.")]
    public Size MaxSize {
        get { return GetValue<Size>("MaxSize"); }
        set { SetValue("MaxSize", value); }
    }
    [Category("Макет")]
    [Description("Specifies the height (width, in the case of a horizontal direction) of the current layout element referenced to the height (width) of its group, in percentage terms.")]
    public double RelativeSize {
        get { return GetValue<double>("RelativeSize"); }
        set { SetValue("RelativeSize", value); }
    }
    [Category("Внешний вид")]
    [DefaultValue(StaticHorizontalAlign.NotSet)]
    [Description("Specifies the horizontal content position within the layout item.")]
    public StaticHorizontalAlign HorizontalAlign {
        get { return GetValue<StaticHorizontalAlign>("HorizontalAlign"); }
        set { SetValue("HorizontalAlign", value); }
    }
    [Category("Внешний вид")]
    [DefaultValue(StaticVerticalAlign.NotSet)]
    [Description("Specifies the vertical content position within the layout item.")]
    public StaticVerticalAlign VerticalAlign {
        get { return GetValue<StaticVerticalAlign>("VerticalAlign"); }
        set { SetValue("VerticalAlign", value); }
    }
    private LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new LayoutGroupLogic();
    /// <summary>
    /// Passes nodeInfo and nodeId to ModelNode and adds no state of its own.
    /// </summary>
    public ModelSplitter(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory typed to return the ModelNode base.
    /// </summary>
    public static ModelNode ModelSplitter_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelSplitter(nodeInfo, nodeId);
    }
    /// <summary>
    /// Forwards to ModelNode.Id, so the interface and the node share one id.
    /// </summary>
    string IModelViewLayoutElement.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}

/// <summary>
/// Same members and behaviour as ModelSplitter; the two classes differ only in which separator or
/// splitter interfaces they implement. No property here has a calculator.
/// </summary>
public class ModelSeparator : ModelNode, IModelSeparator, IModelSeparatorBase, IModelLayoutItem, IModelViewLayoutElement, ISupportControlAlignment, IModelNode {
    [Category("Макет")]
    [Description("Specifies the layout item's size constraints type.")]
    public XafSizeConstraintsType SizeConstraintsType {
        get { return GetValue<XafSizeConstraintsType>("SizeConstraintsType"); }
        set { SetValue("SizeConstraintsType", value); }
    }
    [Description("Specifies the layout item's minimum size.")]
    [Category("Макет")]
    public Size MinSize {
        get { return GetValue<Size>("MinSize"); }
        set { SetValue("MinSize", value); }
    }
    [Category("Макет")]
    [Description("Specifies the layout item's maximum size.")]
    public Size MaxSize {
        get { return GetValue<Size>("MaxSize"); }
        set { SetValue("MaxSize", value); }
    }
    [Category("Макет")]
    [Description("Specifies the height (width, in the case of a horizontal direction) of the current layout element referenced to the height (width) of its group, in percentage terms.")]
    public double RelativeSize {
        get { return GetValue<double>("RelativeSize"); }
        set { SetValue("RelativeSize", value); }
    }
    [Category("Внешний вид")]
    [Description("Specifies the horizontal content position within the layout item.")]
    [DefaultValue(StaticHorizontalAlign.NotSet)]
    public StaticHorizontalAlign HorizontalAlign {
        get { return GetValue<StaticHorizontalAlign>("HorizontalAlign"); }
        set { SetValue("HorizontalAlign", value); }
    }
    [Category("Внешний вид")]
    [DefaultValue(StaticVerticalAlign.NotSet)]
    [Description("Specifies the vertical content position within the layout item.")]
    public StaticVerticalAlign VerticalAlign {
        get { return GetValue<StaticVerticalAlign>("VerticalAlign"); }
        set { SetValue("VerticalAlign", value); }
    }
    private LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new LayoutGroupLogic();
    /// <summary>
    /// Passes nodeInfo and nodeId to ModelNode and adds no state of its own.
    /// </summary>
    public ModelSeparator(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory typed to return the ModelNode base.
    /// </summary>
    public static ModelNode ModelSeparator_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelSeparator(nodeInfo, nodeId);
    }
    /// <summary>
    /// Forwards to ModelNode.Id, so the interface and the node share one id.
    /// </summary>
    string IModelViewLayoutElement.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
