/*
 * Holds application-wide options: lookup and data-access behavior, WinForms UI style, ribbon,
 * skins and palettes, tabbed MDI layout, printing, attachments, scheduler and dashboard child
 * nodes, and several saved layout strings. Most values go straight through GetValue and SetValue
 * under their property names. UseServerMode is written only through ModelOptionsLogic, and
 * FormStyle and RestoreTabbedMdiLayout call a BeforeSet hook before storing. Calculator pairs at
 * the end cover the server-mode flag, async loading, the skin list, the current skin and the
 * palette list. In each pair, an instance method hands this node, cast to the matching interface,
 * to a logic class, and a static wrapper takes a ModelNode and returns the result as object.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.XtraBars.Ribbon;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Office.Win;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Win;

public class ModelOptions : ModelNode,
    IModelOptions, IModelOptionsWin, IModelAsync, IModelOptionsPrintingSettings, 
    IModelApplicationOptionsSkin, IModelOptionsTabbedMdiLayout, IModelApplicationOptionsPalette, 
    IModelOptionsFileAttachments, IModelBarManagerLayout, ISpreadsheetModelBarManagerLayout, 
    IModelOptionsSchedulerModule, IModelOptionsDashboards, IModelOptionsEnableHtmlFormatting
{
    
    private ModelOptionsTabbedMdiLayoutDomainLogic logic_DevExpress_ExpressApp_Win_ModelOptionsTabbedMdiLayoutDomainLogic = new ModelOptionsTabbedMdiLayoutDomainLogic();
    public ModelOptions(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelOptions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptions(nodeInfo, nodeId);
    }

    /// <summary>
    /// Worked case per the description, with the default of 25: an expected count of 30 exceeds it,
    /// so no objects are fetched and Search is offered. An expected count of 20, or exactly 25, is
    /// not greater, so no such restriction applies.
    /// </summary>
    [DefaultValue(25)]
    [Category("Поведение")]
    [Description("Considered for reference properties that are displayed by a Lookup Property Editor in the LookupEditorMode.Auto mode (see IModelCommonMemberViewItem.LookupEditorMode). If the assumed object count in the Lookup Property Editor's data source collection is greater than this property value, none of these objects is retrieved, and the Search feature is available.")]
    public int LookupSmallCollectionItemCount {
        get { return GetValue<int>("LookupSmallCollectionItemCount"); }
        set { SetValue("LookupSmallCollectionItemCount", value); }
    }
    /// <summary>
    /// RefreshProperties.All makes a property grid re-read every property after this one changes,
    /// which keeps the displayed DataAccessMode and UseServerMode in step. The converter is named
    /// by an assembly-qualified string and resolved when needed.
    /// </summary>
    [Category("Поведение")]
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(DevExpress.ExpressApp.CollectionSourceDataAccessMode.Client)]
    [Description("Specifies the default mode used to access the collection of business objects in List Views when the IModelListView.DataAccessMode property is not initialized.")]
    [TypeConverter("DevExpress.ExpressApp.Model.DataAccessModeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public CollectionSourceDataAccessMode DataAccessMode
    {
        get { return GetValue<CollectionSourceDataAccessMode>("DataAccessMode"); }
        set { SetValue("DataAccessMode", value); }
    }
    [Category("Поведение")]
    [RefreshProperties(RefreshProperties.All)]
    [Description("For internal use. Use the IModelOptions.DataAccessMode property instead.")]
    [DefaultValue(false)]
    public bool UseServerMode
    {
        get { return GetValue<bool>("UseServerMode"); }
        // The getter reads the stored value, but the setter never calls SetValue itself. What ends
        // up stored is decided by ModelOptionsLogic.Set_UseServerMode, so reading back may not
        // return exactly the value just assigned.
        set { ModelOptionsLogic.Set_UseServerMode(this, value); }
    }
    [Description("Provides access to the LayoutManagerOptions node.")]
    public IModelLayoutManagerOptions LayoutManagerOptions {
        get { return ((IModelLayoutManagerOptions)(this["LayoutManagerOptions"])); }
    }
    [Category("Внешний вид")]
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(RibbonFormStyle.Ribbon)]
    [Description("Specifies whether the Standard UI or Ribbon UI is used in the Windows Forms Application.")]
    public RibbonFormStyle FormStyle {
        get { return GetValue<RibbonFormStyle>("FormStyle"); }
        // The hook runs before SetValue, so it receives the new style while the node still holds
        // the old one. If the hook throws, nothing is stored.
        set { ModelOptionsWinForSkin.BeforeSet_FormStyle(this, value); SetValue("FormStyle", value); }
    }
    [Description("Provides access to the RibbonOptions child node.")]
    public IModelOptionsRibbon RibbonOptions {
        get { return ((IModelOptionsRibbon)(this["RibbonOptions"])); }
    }
    [Category("Поведение")]
    [DefaultValue(NewWindowTarget.Default)]
    [Description("Specifies the kind of a Window in which new Views should be invoked, when a multiple document interface is used.")]
    public NewWindowTarget MdiDefaultNewWindowTarget {
        get { return GetValue<NewWindowTarget>("MdiDefaultNewWindowTarget"); }
        set { SetValue<NewWindowTarget>("MdiDefaultNewWindowTarget", value); }
    }
    [Category("Поведение")]
    [DefaultValue("DevExpress.ExpressApp.Win.Core.Messaging")]
    [Description("Specifies the type of messaging used in Windows Forms application.")]
    public string Messaging {
        // Messaging is a plain string whose default is a namespace-qualified name. The accessors
        // store any text without checking it.
        get { return GetValue<string>("Messaging"); }
        set { SetValue("Messaging", value); }
    }
    [Category("Внешний вид")]
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(DevExpress.ExpressApp.UIType.Default)]
    [Description("Specifies the Show View Strategy (see ShowViewStrategyBase) used in the WinForms application.")]
    public UIType UIType {
        get { return GetValue<UIType>("UIType"); }
        set { SetValue("UIType", value); }
    }
    [Category("Поведение")]
    [DefaultValue(true)]
    [Description("Specifies whether a business object's icon should be displayed in a tab in a WinForms application with the TabbedMDI UI type.")]
    public bool ShowTabImage {
        get { return GetValue<bool>("ShowTabImage"); }
        set { SetValue("ShowTabImage", value); }
    }
    [Category("Поведение")]
    [DefaultValue(false)]
    [Description("Specifies whether an XPO-based WinForms application loads a View's data asynchronously. This feature is currently available as a community technology preview (CTP).")]
    public bool UseAsyncLoading {
        get { return GetValue<bool>("UseAsyncLoading"); }
        set { SetValue("UseAsyncLoading", value); }
    }
    /// <summary>
    /// PrintingSettings has an empty Description, so property grids show no help text for it.
    /// </summary>
    [Description("")]
    public IModelPrintingSettings PrintingSettings {
        get { return ((IModelPrintingSettings)(this["PrintingSettings"])); }
    }
    /// <summary>
    /// DocumentManagerState, BarManagerLayout and SpreadsheetBarManagerLayout carry no attributes.
    /// Their accessors store and return the strings unchanged and never interpret them.
    /// </summary>
    public string DocumentManagerState {
        get { return GetValue<string>("DocumentManagerState"); }
        set { SetValue("DocumentManagerState", value); }
    }
    [DefaultValue(true)]
    public bool RestoreTabbedMdiLayout {
        get { return GetValue<bool>("RestoreTabbedMdiLayout"); }
        // This has the same order as FormStyle: the static hook on
        // ModelOptionsTabbedMdiLayoutDomainLogic sees the incoming value first, and SetValue runs
        // only if the hook returns normally.
        set { ModelOptionsTabbedMdiLayoutDomainLogic.BeforeSet_RestoreTabbedMdiLayout(this, value); SetValue("RestoreTabbedMdiLayout", value); }
    }
    /// <summary>
    /// Skins and Palettes have no setter. The calculators further down build such lists through the
    /// skin selector and palette logic classes.
    /// </summary>
    public System.Collections.Generic.List<string> Skins {
        get { return GetValue<System.Collections.Generic.List<string>>("Skins"); }
    }
    [Category("Внешний вид")]
    [RefreshProperties(RefreshProperties.All)]
    [Description("Specifies the skin currently used by the Windows Forms application.")]
    public string Skin {
        get { return GetValue<string>("Skin"); }
        set { SetValue("Skin", value); }
    }
    public System.Collections.Generic.List<string> Palettes {
        get { return GetValue<System.Collections.Generic.List<string>>("Palettes"); }
    }
    [Category("Внешний вид")]
    [Description("Specifies the palette used by a WinForms application's current SVG skin.")]
    public string Palette {
        get { return GetValue<string>("Palette"); }
        set { SetValue("Palette", value); }
    }
    [Description("Provides access to the Attachments node.")]
    public IModelOptionsFileAttachment Attachments {
        get { return ((IModelOptionsFileAttachment)(this["Attachments"])); }
    }
    public string BarManagerLayout {
        get { return GetValue<string>("BarManagerLayout"); }
        set { SetValue("BarManagerLayout", value); }
    }
    public string SpreadsheetBarManagerLayout {
        get { return GetValue<string>("SpreadsheetBarManagerLayout"); }
        set { SetValue("SpreadsheetBarManagerLayout", value); }
    }
    [Description("Provides access to the SchedulerModule node.")]
    public IModelOptionsScheduler SchedulerModule {
        get { return ((IModelOptionsScheduler)(this["SchedulerModule"])); }
    }
    [Description("Provides access to the Dashboards node.")]
    public IModelOptionsDashboard Dashboards {
        get { return ((IModelOptionsDashboard)(this["Dashboards"])); }
    }
    [Category("Внешний вид")]
    [Description("Specifies whether the HTML formatting of UI text elements is allowed.")]
    [DefaultValue(false)]
    public bool EnableHtmlFormatting {
        get { return GetValue<bool>("EnableHtmlFormatting"); }
        set { SetValue("EnableHtmlFormatting", value); }
    }

    /// <summary>
    /// Casting this to IModelOptions always succeeds because the class implements it. The cast only
    /// fixes the parameter type that the logic method receives.
    /// </summary>
    public bool GetUseServerModeCalculator() {
        return ModelOptionsLogic.Get_UseServerMode((IModelOptions)this);
    }
    /// <summary>
    /// The static wrapper casts any ModelNode to ModelOptions, which throws InvalidCastException
    /// for a node of another class. The bool result is boxed so that every wrapper shares one
    /// node-to-object shape.
    /// </summary>
    public static object GetStaticUseServerModeCalculator(ModelNode node) {
        return ((ModelOptions)node).GetUseServerModeCalculator();
    }
    public bool GetUseAsyncLoadingCalculator() {
        // The node is passed as IModelAsync, the interface through which UseAsyncLoading is
        // declared, to the async-loading logic of the WinForms view.
        return ModelViewWinLogic.Get_UseAsyncLoading((IModelAsync)this);
    }
    public static object GetStaticUseAsyncLoadingCalculator(ModelNode node) {
        return ((ModelOptions)node).GetUseAsyncLoadingCalculator();
    }
    public System.Collections.Generic.List<string> GetSkinsCalculator() {
        // The skin list is produced by the skin selector logic from this node. The wrapper below
        // returns that list as object.
        return ModelApplicationOptionsSkinSelectorLogic.Get_Skins((IModelApplicationOptionsSkin)this);
    }
    public static object GetStaticSkinsCalculator(ModelNode node) {
        return ((ModelOptions)node).GetSkinsCalculator();
    }
    public string GetSkinCalculator() {
        // The current skin comes from the same selector logic as the skin list, with the node
        // passed as IModelApplicationOptionsSkin.
        return ModelApplicationOptionsSkinSelectorLogic.Get_Skin((IModelApplicationOptionsSkin)this);
    }
    public static object GetStaticSkinCalculator(ModelNode node) {
        return ((ModelOptions)node).GetSkinCalculator();
    }
    public System.Collections.Generic.List<string> GetPalettesCalculator() {
        // The palette list comes from the palette logic, with the node passed as
        // IModelApplicationOptionsPalette. Unlike the skins, Palette has no matching single-value
        // calculator here.
        return ModelApplicationOptionsSkinPaletteLogic.Get_Palettes((IModelApplicationOptionsPalette)this);
    }
    public static object GetStaticPalettesCalculator(ModelNode node) {
        return ((ModelOptions)node).GetPalettesCalculator();
    }
}
