/*
 * Defines the application-model nodes that describe an action, the list of reasons that can
 * disable it, and a single reason. Every property reads and writes through the node's GetValue and
 * SetValue under a string key spelled like the property, while child collections are fetched
 * through the node indexer by id. Most action properties also have a calculator pair. An instance
 * method passes the node to the matching ModelActionLogic getter, and a static wrapper accepts any
 * ModelNode, casts it to ModelAction and returns that result as object.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;

/// <summary>
/// Action node that also implements IModelToolTip and IModelActionValidationContexts, so the
/// tooltip and validation contexts sit on the same node and use the same key-based storage as the
/// action settings.
/// </summary>
public class ModelAction : ModelNode, IModelAction, IModelToolTip, IModelActionValidationContexts {
    /// <summary>
    /// Factory with the same parameters as the constructor; it only constructs the node, so any
    /// setup a new action needs belongs in the constructor.
    /// </summary>
    new public static ModelNode ModelAction_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
        return new ModelAction(nodeInfo, nodeId);
    }
    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();
    /// <summary>
    /// Hides the base Caption rather than overriding it, so code that holds this node through a
    /// base-typed reference reaches the base member, not this key-based one.
    /// </summary>
    [Description("Specifies the Action's caption.")]
    [Localizable(true)]
    public new String Caption {
        // The literal is the storage key; if it is changed, this accessor reads and writes a
        // different entry from values already stored under the old key.
        get { return GetValue<String>("Caption"); }
        set { SetValue<String>("Caption", value); }
    }
    [Description("Specifies the caption for a Parametrized Action's button.")]
    [Localizable(true)]
    public String ShortCaption {
        get { return GetValue<String>("ShortCaption"); }
        set { SetValue<String>("ShortCaption", value); }
    }
    [Description("Specifies the default text that is displayed in the Parametrized Action's control.")]
    [Localizable(true)]
    public String NullValuePrompt {
        get { return GetValue<String>("NullValuePrompt"); }
        set { SetValue<String>("NullValuePrompt", value); }
    }
    [Description("Specifies the name of the image that is displayed on the current action's control.")]
    [Category("Внешний вид")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public String ImageName {
        get { return GetValue<String>("ImageName"); }
        set { SetValue<String>("ImageName", value); }
    }
    [Description("Specifies a context for enabling the Action.")]
    [Category("Поведение")]
    public SelectionDependencyType SelectionDependencyType {
        get { return GetValue<SelectionDependencyType>("SelectionDependencyType"); }
        set { SetValue<SelectionDependencyType>("SelectionDependencyType", value); }
    }
    [Description("Indicates the current Action category.")]
    [Category("Внешний вид")]
    public String Category {
        get { return GetValue<String>("Category"); }
        set { SetValue<String>("Category", value); }
    }
    [Localizable(true)]
    [Description("Specifies the message displayed when an end-user executes the current Action.")]
    public String ConfirmationMessage {
        get { return GetValue<String>("ConfirmationMessage"); }
        set { SetValue<String>("ConfirmationMessage", value); }
    }

    [Description("Defines the keyboard shortcut used to execute the current Action. Has effect in WinForms applications only.")]
    public String Shortcut {
        get { return GetValue<String>("Shortcut"); }
        set { SetValue<String>("Shortcut", value); }
    }
    [Description("Indicates the type of the View for which the Action is activated.")]
    [Category("Поведение")]
    public ViewType TargetViewType {
        get { return GetValue<ViewType>("TargetViewType"); }
        set { SetValue<ViewType>("TargetViewType", value); }
    }
    [Category("Поведение")]
    [Description("Indicates the type of the View for which the Action is activated.")]
    public Nesting TargetViewNesting {
        get { return GetValue<Nesting>("TargetViewNesting"); }
        set { SetValue<Nesting>("TargetViewNesting", value); }
    }
    [Category("Поведение")]
    [Description("Indicates the type of objects for which the current Action is available.")]
    public String TargetObjectType {
        get { return GetValue<String>("TargetObjectType"); }
        set { SetValue<String>("TargetObjectType", value); }
    }
    [Category("Поведение")]
    [Description("Specifies the identifier of the View for which the Action is activated, or a semicolon-separated list of identifiers if the Action targets multiple Views.")]
    public String TargetViewId {
        get { return GetValue<String>("TargetViewId"); }
        set { SetValue<String>("TargetViewId", value); }
    }
    /// <summary>
    /// Stored as plain text; the setter does not parse it, so a malformed criteria string is
    /// accepted here, and any failure shows up only where the string is evaluated.
    /// </summary>
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    [Description("Specifies the criteria that must be satisfied by the selected object(s) to make the current Action enabled.")]
    [Category("Поведение")]
    public String TargetObjectsCriteria {
        get { return GetValue<String>("TargetObjectsCriteria"); }
        set { SetValue<String>("TargetObjectsCriteria", value); }
    }
    [Description("Specifies whether all the currently selected objects must satisfy the IModelAction.TargetObjectsCriteria criteria to make the Action enabled.")]
    [Category("Поведение")]
    public TargetObjectsCriteriaMode TargetObjectsCriteriaMode {
        get { return GetValue<TargetObjectsCriteriaMode>("TargetObjectsCriteriaMode"); }
        set { SetValue<TargetObjectsCriteriaMode>("TargetObjectsCriteriaMode", value); }
    }
    [Description("Specifies how the current Action is displayed in Detail and List Views.")]
    [Category("Внешний вид")]
    [DefaultValue(ActionItemPaintStyle.Default)]
    public ActionItemPaintStyle PaintStyle {
        get { return GetValue<ActionItemPaintStyle>("PaintStyle"); }
        set { SetValue<ActionItemPaintStyle>("PaintStyle", value); }
    }
    [Description("Specifies whether the current Action is accessible via the Quick Access Toolbar (this toolbar is available when the Ribbon UI is used in Windows Forms application).")]
    [Category("Поведение")]
    public Boolean QuickAccess {
        get { return GetValue<Boolean>("QuickAccess"); }
        set { SetValue<Boolean>("QuickAccess", value); }
    }
    [Description("Specifies whether to execute the Action when clicking it, or show its drop-down with items.")]
    [Category("Поведение")]
    public Boolean ShowItemsOnClick {
        get { return GetValue<Boolean>("ShowItemsOnClick"); }
        set { SetValue<Boolean>("ShowItemsOnClick", value); }
    }
    [Description("Specifies the format for a SingleChoiceAction caption.")]
    [DefaultValue("{0}")]
    public String CaptionFormat {
        get { return GetValue<String>("CaptionFormat"); }
        set { SetValue<String>("CaptionFormat", value); }
    }
    [Category("Поведение")]
    [Description("Specifies the Choice Action Item that is executed when an end-user clicks the Choice Action.")]
    public DefaultItemMode DefaultItemMode {
        get { return GetValue<DefaultItemMode>("DefaultItemMode"); }
        set { SetValue<DefaultItemMode>("DefaultItemMode", value); }
    }
    [Description("Specifies the type of the image that is displayed by the current Action's control.")]
    [Category("Внешний вид")]
    public ImageMode ImageMode {
        get { return GetValue<ImageMode>("ImageMode"); }
        set { SetValue<ImageMode>("ImageMode", value); }
    }
    /// <summary>
    /// Explicit implementation that forwards to the node's own Id, so the interface and the node
    /// never hold separate ids; setting it to Save through IModelAction also makes base.Id Save.
    /// </summary>
    string IModelAction.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    [Description("Provides access to the child DisableReasons node.")]
    public IModelDisableReasons DisableReasons {
        // The child is looked up by id through the indexer and cast to the interface; a child of
        // another type under that id throws InvalidCastException, and a null result passes through
        // the cast as null.
        get { return (IModelDisableReasons)this["DisableReasons"]; }
    }
    [Description("Indicates the Controller in which the current Action is contained.")]
    [Category("Данные")]
    public IModelController Controller {
        // There is no setter, so this class gives no way to assign the controller; it is only read
        // through GetValue, and GetControllerCalculator offers the value computed by the logic
        // class.
        get { return GetValue<IModelController>("Controller"); }
    }
    [Description("Provides acess to the child ChoiceActionItems node.")]
    public IModelChoiceActionItems ChoiceActionItems {
        get { return (IModelChoiceActionItems)this["ChoiceActionItems"]; }
    }
    [Description("Specifies the tooltip text.")]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    [Localizable(true)]
    [DefaultValue("")]
    public String ToolTip {
        get { return GetValue<String>("ToolTip"); }
        set { SetValue<String>("ToolTip", value); }
    }
    [Description("Specifies validation context IDs separated by a semicolon.")]
    [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [Category("Поведение")]
    public String ValidationContexts {
        get { return GetValue<String>("ValidationContexts"); }
        set { SetValue<String>("ValidationContexts", value); }
    }
    /// <summary>
    /// Passes the node info and id to the base and adds no setup of its own.
    /// </summary>
    public ModelAction(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) { }
    /// <summary>
    /// Instance calculator that hands this node to ModelActionLogic.Get_ShortCaption and returns
    /// the result unchanged, so the computed value depends wholly on what that getter reads from
    /// the node.
    /// </summary>
    public String GetShortCaptionCalculator() {
        return ModelActionLogic.Get_ShortCaption(this);
    }
    /// <summary>
    /// Static form for callers that hold only a ModelNode; the cast to ModelAction throws
    /// InvalidCastException for any other node type, and the string is returned as object. Each
    /// later static wrapper in this class follows the same pattern.
    /// </summary>
    public static object GetStaticShortCaptionCalculator(ModelNode node) {
        return ((ModelAction)node).GetShortCaptionCalculator();
    }
    public String GetNullValuePromptCalculator() {
        return ModelActionLogic.Get_NullValuePrompt(this);
    }
    public static object GetStaticNullValuePromptCalculator(ModelNode node) {
        return ((ModelAction)node).GetNullValuePromptCalculator();
    }
    public String GetImageNameCalculator() {
        return ModelActionLogic.Get_ImageName(this);
    }
    public static object GetStaticImageNameCalculator(ModelNode node) {
        return ((ModelAction)node).GetImageNameCalculator();
    }
    /// <summary>
    /// The enum result of the logic getter is returned as it is; only the static wrapper below
    /// boxes it.
    /// </summary>
    public SelectionDependencyType GetSelectionDependencyTypeCalculator() {
        return ModelActionLogic.Get_SelectionDependencyType(this);
    }
    /// <summary>
    /// Returns the enum boxed as object, so a caller must unbox it as SelectionDependencyType to
    /// use it as an enum again.
    /// </summary>
    public static object GetStaticSelectionDependencyTypeCalculator(ModelNode node) {
        return ((ModelAction)node).GetSelectionDependencyTypeCalculator();
    }
    public String GetCategoryCalculator() {
        return ModelActionLogic.Get_Category(this);
    }
    public static object GetStaticCategoryCalculator(ModelNode node) {
        return ((ModelAction)node).GetCategoryCalculator();
    }
    public String GetConfirmationMessageCalculator() {
        return ModelActionLogic.Get_ConfirmationMessage(this);
    }
    public static object GetStaticConfirmationMessageCalculator(ModelNode node) {
        return ((ModelAction)node).GetConfirmationMessageCalculator();
    }
    public String GetShortcutCalculator() {
        return ModelActionLogic.Get_Shortcut(this);
    }
    public static object GetStaticShortcutCalculator(ModelNode node) {
        return ((ModelAction)node).GetShortcutCalculator();
    }
    /// <summary>
    /// This calculator and the others down to ToolTip repeat the same delegation, each to the
    /// ModelActionLogic getter named after its property.
    /// </summary>
    public ViewType GetTargetViewTypeCalculator() {
        return ModelActionLogic.Get_TargetViewType(this);
    }
    public static object GetStaticTargetViewTypeCalculator(ModelNode node) {
        return ((ModelAction)node).GetTargetViewTypeCalculator();
    }
    public Nesting GetTargetViewNestingCalculator() {
        return ModelActionLogic.Get_TargetViewNesting(this);
    }
    public static object GetStaticTargetViewNestingCalculator(ModelNode node) {
        return ((ModelAction)node).GetTargetViewNestingCalculator();
    }
    public String GetTargetObjectTypeCalculator() {
        return ModelActionLogic.Get_TargetObjectType(this);
    }
    public static object GetStaticTargetObjectTypeCalculator(ModelNode node) {
        return ((ModelAction)node).GetTargetObjectTypeCalculator();
    }
    public String GetTargetViewIdCalculator() {
        return ModelActionLogic.Get_TargetViewId(this);
    }
    public static object GetStaticTargetViewIdCalculator(ModelNode node) {
        return ((ModelAction)node).GetTargetViewIdCalculator();
    }
    public String GetTargetObjectsCriteriaCalculator() {
        return ModelActionLogic.Get_TargetObjectsCriteria(this);
    }
    public static object GetStaticTargetObjectsCriteriaCalculator(ModelNode node) {
        return ((ModelAction)node).GetTargetObjectsCriteriaCalculator();
    }
    public TargetObjectsCriteriaMode GetTargetObjectsCriteriaModeCalculator() {
        return ModelActionLogic.Get_TargetObjectsCriteriaMode(this);
    }
    public static object GetStaticTargetObjectsCriteriaModeCalculator(ModelNode node) {
        return ((ModelAction)node).GetTargetObjectsCriteriaModeCalculator();
    }
    public ActionItemPaintStyle GetPaintStyleCalculator() {
        return ModelActionLogic.Get_PaintStyle(this);
    }
    public static object GetStaticPaintStyleCalculator(ModelNode node) {
        return ((ModelAction)node).GetPaintStyleCalculator();
    }
    /// <summary>
    /// Boolean result; the static form below boxes it, so comparing two returned objects with ==
    /// checks references rather than true or false.
    /// </summary>
    public Boolean GetQuickAccessCalculator() {
        return ModelActionLogic.Get_QuickAccess(this);
    }
    public static object GetStaticQuickAccessCalculator(ModelNode node) {
        return ((ModelAction)node).GetQuickAccessCalculator();
    }
    public Boolean GetShowItemsOnClickCalculator() {
        return ModelActionLogic.Get_ShowItemsOnClick(this);
    }
    public static object GetStaticShowItemsOnClickCalculator(ModelNode node) {
        return ((ModelAction)node).GetShowItemsOnClickCalculator();
    }
    public DefaultItemMode GetDefaultItemModeCalculator() {
        return ModelActionLogic.Get_DefaultItemMode(this);
    }
    public static object GetStaticDefaultItemModeCalculator(ModelNode node) {
        return ((ModelAction)node).GetDefaultItemModeCalculator();
    }
    public ImageMode GetImageModeCalculator() {
        return ModelActionLogic.Get_ImageMode(this);
    }
    public static object GetStaticImageModeCalculator(ModelNode node) {
        return ((ModelAction)node).GetImageModeCalculator();
    }
    /// <summary>
    /// Computed counterpart of Controller, which has no setter; the result comes from
    /// ModelActionLogic.Get_Controller.
    /// </summary>
    public IModelController GetControllerCalculator() {
        return ModelActionLogic.Get_Controller(this);
    }
    public static object GetStaticControllerCalculator(ModelNode node) {
        return ((ModelAction)node).GetControllerCalculator();
    }
    public String GetToolTipCalculator() {
        return ModelActionLogic.Get_ToolTip(this);
    }
    public static object GetStaticToolTipCalculator(ModelNode node) {
        return ((ModelAction)node).GetToolTipCalculator();
    }
}
/// <summary>
/// List node whose children are IModelReason nodes; it declares nothing beyond construction, so
/// adding, removing and enumerating reasons all come from ModelNodeList.
/// </summary>
public class ModelDisableReasons : ModelNodeList<IModelReason>, IModelDisableReasons {
    public ModelDisableReasons(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) { }
    /// <summary>
    /// Factory that takes the same arguments as the constructor and adds no setup.
    /// </summary>
    new public static ModelNode ModelDisableReasons_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
        return new ModelDisableReasons(nodeInfo, nodeId);
    }
}
/// <summary>
/// A single reason under DisableReasons; its id is the node's own id, and its caption is the hint
/// text for actions disabled by it.
/// </summary>
public class ModelReason : ModelNode, IModelReason {
    [Localizable(true), Description("Specifies the hint for the Actions disabled by the current reason.")]
    public new String Caption {
        get { return GetValue<String>("Caption"); }
        set { SetValue<String>("Caption", value); }
    }
    /// <summary>
    /// Forwards to base.Id, so the reason's interface id and its node id are one value.
    /// </summary>
    string IModelReason.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    public ModelReason(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) { }
    new public static ModelNode ModelReason_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
        return new ModelReason(nodeInfo, nodeId);
    }
}
