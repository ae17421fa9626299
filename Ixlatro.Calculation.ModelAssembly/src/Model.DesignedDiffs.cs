/*
 * Defines Application Model node classes for controllers, their action lists, and the items of
 * choice-style actions: plain choice items, creatable items and list-view filter items. Each class
 * is a ModelNode or ModelNodeList and keeps its values on the node. Properties read or write a
 * named value through GetValue/SetValue, or fetch a named child node through the indexer. A static
 * *_CreateNode method per class builds the node from a ModelNodeInfo and an id. Where a property
 * has a computed value, an instance Get...Calculator forwards to a static logic class, and a
 * static GetStatic...Calculator casts a plain ModelNode and calls that instance method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.SystemModule;

    /// <summary>
    /// Controller node that exposes Name and BaseController as read-only values and Actions as a
    /// child list of action links.
    /// </summary>
    public class ModelController : ModelNode, IModelController {
        [System.ComponentModel.Description("Indicates the Controller type name.")]
        [System.ComponentModel.Category("Данные")]
        public String Name {
            // The string key passed to GetValue must stay equal to the property name, because
            // renaming one without the other splits them apart.
            get { return GetValue<String>("Name"); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Specifies the Controller from which the current Controller is inherited.")]
        public DevExpress.ExpressApp.Model.IModelController BaseController {
            // No setter, so BaseController cannot be assigned through this class;
            // GetBaseControllerCalculator below is the matching computed source for this value.
            get { return GetValue<DevExpress.ExpressApp.Model.IModelController>("BaseController"); }
        }
        [System.ComponentModel.Description("Specifies Actions declared in the current Controller.")]
        public IModelControllerActions Actions {
            // The indexer fetches the child node whose id is "Actions" on every access. A null
            // result stays null through the cast, while a node of another type throws
            // InvalidCastException.
            get { return ((IModelControllerActions)(this["Actions"])); }
        }
        /// <summary>
        /// Passes nodeInfo and nodeId straight to ModelNode and adds no setup of its own.
        /// </summary>
        public ModelController(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Has the (ModelNodeInfo, string) to ModelNode shape, so it can serve as a creation
        /// delegate. It returns a new node on each call.
        /// </summary>
        public static ModelNode ModelController_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelController(nodeInfo, nodeId);
        }
        /// <summary>
        /// Hands this node to ModelControllerLogic.Get_BaseController, so the computed base
        /// controller is worked out from this node's own data.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelController GetBaseControllerCalculator() {
            return ModelControllerLogic.Get_BaseController(this);
        }
        /// <summary>
        /// Takes ModelNode and returns object, so one delegate shape fits every property type. A
        /// node that is not a ModelController throws InvalidCastException, and a null node casts to
        /// null and then throws NullReferenceException on the call.
        /// </summary>
        public static object GetStaticBaseControllerCalculator(ModelNode node) {
            return ((ModelController)(node)).GetBaseControllerCalculator();
        }
    }
    /// <summary>
    /// List node whose items are IModelActionLink. It adds only a constructor and a factory, so all
    /// list behaviour comes from ModelNodeList.
    /// </summary>
    public class ModelControllerActions : ModelNodeList<DevExpress.ExpressApp.SystemModule.IModelActionLink>, IModelControllerActions {
        public ModelControllerActions(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelControllerActions_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelControllerActions(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// Derives from ModelNode directly, not from ModelController, so Name, BaseController and
    /// Actions are repeated here. A change to those members in ModelController has to be copied
    /// here and into ModelWindowController by hand.
    /// </summary>
    public class ModelViewController : ModelNode, IModelViewController {
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Indicates the type of View for which the Controller is activated.")]
        public ViewType TargetViewType {
            // Read-only; GetTargetViewTypeCalculator supplies the computed value through
            // ModelViewControllerLogic.
            get { return GetValue<ViewType>("TargetViewType"); }
        }
        [System.ComponentModel.Description("Indicates the type of View for which the Controller is activated.")]
        [System.ComponentModel.Category("Поведение")]
        public Nesting TargetViewNesting {
            // Read-only nesting filter for the target view, computed through
            // ModelViewControllerLogic.Get_TargetViewNesting.
            get { return GetValue<Nesting>("TargetViewNesting"); }
        }
        [System.ComponentModel.Description("Indicates the type of objects for which the Controller is activated.")]
        [System.ComponentModel.Category("Поведение")]
        public String TargetObjectType {
            // Held as a string rather than a System.Type, so callers that need a Type must resolve
            // the name themselves.
            get { return GetValue<String>("TargetObjectType"); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Gets the identifier of the View for which the View Controller is activated, or a semicolon-separated list of identifiers if a View Controller targets multiple Views.")]
        public String TargetViewId {
            // The getter returns the raw string without splitting it, so a value such as "A;B"
            // comes back as "A;B" and callers must split on ';' themselves.
            get { return GetValue<String>("TargetViewId"); }
        }
        [System.ComponentModel.Description("Indicates the Controller type name.")]
        [System.ComponentModel.Category("Данные")]
        public String Name {
            get { return GetValue<String>("Name"); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Specifies the Controller from which the current Controller is inherited.")]
        public DevExpress.ExpressApp.Model.IModelController BaseController {
            // Same read-only base-controller value as in ModelController; its computed form still
            // comes from the shared ModelControllerLogic.
            get { return GetValue<DevExpress.ExpressApp.Model.IModelController>("BaseController"); }
        }
        [System.ComponentModel.Description("Specifies Actions declared in the current Controller.")]
        public IModelControllerActions Actions {
            // Same child lookup as ModelController.Actions: a null result stays null and a wrong
            // node type throws InvalidCastException.
            get { return ((IModelControllerActions)(this["Actions"])); }
        }
        public ModelViewController(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelViewController_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            // Creation delegate for view-controller nodes; a new instance on each call.
            return new ModelViewController(nodeInfo, nodeId);
        }
        /// <summary>
        /// The four target calculators each forward to their own Get_ method on
        /// ModelViewControllerLogic, passing this node.
        /// </summary>
        public DevExpress.ExpressApp.ViewType GetTargetViewTypeCalculator() {
            return ModelViewControllerLogic.Get_TargetViewType(this);
        }
        public static object GetStaticTargetViewTypeCalculator(ModelNode node) {
            // Casts to ModelViewController, so a ModelController or ModelWindowController node
            // passed here throws InvalidCastException even though they share IModelController.
            return ((ModelViewController)(node)).GetTargetViewTypeCalculator();
        }
        public DevExpress.ExpressApp.Nesting GetTargetViewNestingCalculator() {
            return ModelViewControllerLogic.Get_TargetViewNesting(this);
        }
        public static object GetStaticTargetViewNestingCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetTargetViewNestingCalculator();
        }
        public string GetTargetObjectTypeCalculator() {
            return ModelViewControllerLogic.Get_TargetObjectType(this);
        }
        public static object GetStaticTargetObjectTypeCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetTargetObjectTypeCalculator();
        }
        public string GetTargetViewIdCalculator() {
            return ModelViewControllerLogic.Get_TargetViewId(this);
        }
        public static object GetStaticTargetViewIdCalculator(ModelNode node) {
            return ((ModelViewController)(node)).GetTargetViewIdCalculator();
        }
        /// <summary>
        /// BaseController is computed by the same ModelControllerLogic.Get_BaseController that the
        /// other controller classes call.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelController GetBaseControllerCalculator() {
            return ModelControllerLogic.Get_BaseController(this);
        }
        public static object GetStaticBaseControllerCalculator(ModelNode node) {
            // Static form for delegate use; a null or wrongly typed node fails as in the other
            // static calculators.
            return ((ModelViewController)(node)).GetBaseControllerCalculator();
        }
    }
    /// <summary>
    /// Window-controller node with one window-specific value, TargetWindowType, plus the same three
    /// controller members repeated from ModelController.
    /// </summary>
    public class ModelWindowController : ModelNode, IModelWindowController {
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Indicates the type of the Window for which the current Controller is activated.")]
        public WindowType TargetWindowType {
            // Read-only; its computed value comes from ModelWindowControllerLogic via
            // GetTargetWindowTypeCalculator.
            get { return GetValue<WindowType>("TargetWindowType"); }
        }
        [System.ComponentModel.Description("Indicates the Controller type name.")]
        [System.ComponentModel.Category("Данные")]
        public String Name {
            get { return GetValue<String>("Name"); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Specifies the Controller from which the current Controller is inherited.")]
        public DevExpress.ExpressApp.Model.IModelController BaseController {
            get { return GetValue<DevExpress.ExpressApp.Model.IModelController>("BaseController"); }
        }
        [System.ComponentModel.Description("Specifies Actions declared in the current Controller.")]
        public IModelControllerActions Actions {
            get { return ((IModelControllerActions)(this["Actions"])); }
        }
        public ModelWindowController(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelWindowController_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelWindowController(nodeInfo, nodeId);
        }
        public DevExpress.ExpressApp.WindowType GetTargetWindowTypeCalculator() {
            // Passes this node to ModelWindowControllerLogic.Get_TargetWindowType and returns the
            // result unchanged.
            return ModelWindowControllerLogic.Get_TargetWindowType(this);
        }
        public static object GetStaticTargetWindowTypeCalculator(ModelNode node) {
            return ((ModelWindowController)(node)).GetTargetWindowTypeCalculator();
        }
        public DevExpress.ExpressApp.Model.IModelController GetBaseControllerCalculator() {
            // Shares ModelControllerLogic.Get_BaseController with the other two controller node
            // classes.
            return ModelControllerLogic.Get_BaseController(this);
        }
        public static object GetStaticBaseControllerCalculator(ModelNode node) {
            return ((ModelWindowController)(node)).GetBaseControllerCalculator();
        }
    }
    /// <summary>
    /// List of choice items that also carries one writable string, QuickAccessItems, stored on the
    /// list node itself rather than on any item.
    /// </summary>
    public class ModelChoiceActionItems : ModelNodeList<DevExpress.ExpressApp.Model.IModelChoiceActionItem>, IModelChoiceActionItems {
        /// <summary>
        /// The empty Description means a property grid shows no help text for QuickAccessItems.
        /// </summary>
        [System.ComponentModel.Description("")]
        public String QuickAccessItems {
            // Stored and returned as a single string; no parsing or checking against the list's
            // items happens here.
            get { return GetValue<String>("QuickAccessItems"); }
            set { SetValue<String>("QuickAccessItems", value); }
        }
        public ModelChoiceActionItems(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelChoiceActionItems_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelChoiceActionItems(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// A single choice item. Its ChoiceActionItems child holds further items of the same list type,
    /// so items can nest into a tree.
    /// </summary>
    public class ModelChoiceActionItem : ModelNode, IModelChoiceActionItem {
        [System.ComponentModel.Description("Provides access to the ChoiceActionItems child node.")]
        public DevExpress.ExpressApp.Model.IModelChoiceActionItems ChoiceActionItems { get { return ((DevExpress.ExpressApp.Model.IModelChoiceActionItems)(this["ChoiceActionItems"])); } }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the current Item caption.")]
        public String Caption {
            // Writable; GetCaptionCalculator below supplies the computed caption.
            get { return GetValue<String>("Caption"); }
            set { SetValue<String>("Caption", value); }
        }
        /// <summary>
        /// The Editor attribute names the image-gallery editor by an assembly-qualified string. The
        /// compiler does not check it, so a misspelt type name only shows up when a designer tries
        /// to load the editor.
        /// </summary>
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies the name of the image that is displayed for the current Item.")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get { return GetValue<String>("ImageName"); }
            // Stored under "ImageName"; the computed image name comes from
            // ModelNavigationItemDomainLogic.Get_ImageName.
            set { SetValue<String>("ImageName", value); }
        }
        [System.ComponentModel.Description("Specifies the current Item's shortcut.")]
        public String Shortcut {
            get { return GetValue<String>("Shortcut"); }
            // Kept as plain text; nothing here parses or checks the shortcut format.
            set { SetValue<String>("Shortcut", value); }
        }
        /// <summary>
        /// DefaultValue("") lets a property grid treat an empty tooltip as the default. The
        /// MultilineStringEditor lets the text span several lines.
        /// </summary>
        [System.ComponentModel.Description("Specifies the tooltip text.")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String ToolTip {
            get { return GetValue<String>("ToolTip"); }
            set { SetValue<String>("ToolTip", value); }
        }
        private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();
        public ModelChoiceActionItem(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelChoiceActionItem_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            // Creation delegate for single choice items; a new node on each call.
            return new ModelChoiceActionItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Computes the caption through ModelNavigationItemDomainLogic, shared with
        /// ModelBaseChoiceActionItem and ModelListViewFilterItem.
        /// </summary>
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            // Casts to ModelChoiceActionItem, so a ModelBaseChoiceActionItem node passed here
            // throws InvalidCastException despite the shared interface.
            return ((ModelChoiceActionItem)(node)).GetCaptionCalculator();
        }
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelChoiceActionItem)(node)).GetImageNameCalculator();
        }
        /// <summary>
        /// Explicit interface member that maps IModelBaseChoiceActionItem.Id onto the node's own
        /// ModelNode.Id. Reading or writing through the interface therefore touches the node
        /// identifier itself, not a separately stored value.
        /// </summary>
        String DevExpress.ExpressApp.Model.IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
    /// <summary>
    /// Same caption, image, shortcut and tooltip members as ModelChoiceActionItem, but without the
    /// ChoiceActionItems child, so nothing nests beneath it.
    /// </summary>
    public class ModelBaseChoiceActionItem : ModelNode, IModelBaseChoiceActionItem {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the current Item caption.")]
        public String Caption {
            // Writable caption; its computed form comes from
            // ModelNavigationItemDomainLogic.Get_Caption.
            get { return GetValue<String>("Caption"); }
            set { SetValue<String>("Caption", value); }
        }
        [System.ComponentModel.Description("Specifies the name of the image that is displayed for the current Item.")]
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get { return GetValue<String>("ImageName"); }
            set { SetValue<String>("ImageName", value); }
        }
        [System.ComponentModel.Description("Specifies the current Item's shortcut.")]
        public String Shortcut {
            get { return GetValue<String>("Shortcut"); }
            set { SetValue<String>("Shortcut", value); }
        }
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the tooltip text.")]
        public String ToolTip {
            // Empty string counts as the default; see the DefaultValue attribute above.
            get { return GetValue<String>("ToolTip"); }
            set { SetValue<String>("ToolTip", value); }
        }
        private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();
        public ModelBaseChoiceActionItem(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelBaseChoiceActionItem_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelBaseChoiceActionItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Both calculators here forward to the same ModelNavigationItemDomainLogic methods as
        /// ModelChoiceActionItem.
        /// </summary>
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelBaseChoiceActionItem)(node)).GetCaptionCalculator();
        }
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelBaseChoiceActionItem)(node)).GetImageNameCalculator();
        }
        /// <summary>
        /// Same Id mapping as ModelChoiceActionItem: the interface Id and the node's own Id are one
        /// value.
        /// </summary>
        String DevExpress.ExpressApp.Model.IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
    /// <summary>
    /// Item node for creating objects of a chosen class. Unlike the other items, its ModelClass,
    /// Caption and ImageName calculators all go to ModelCreatableItemLogic.
    /// </summary>
    public class ModelCreatableItem : ModelNode, IModelCreatableItem {
        [System.ComponentModel.Description("Specifies the Application Model's Class node representing the class whose instance is created when choosing the current item in the New Action.")]
        [System.ComponentModel.Category("Данные")]
        public DevExpress.ExpressApp.Model.IModelClass ModelClass {
            get { return GetValue<DevExpress.ExpressApp.Model.IModelClass>("ModelClass"); }
            // Assignment does not call SetValue here; it passes the value to
            // ModelCreatableItemLogic.Set_ModelClass, so whatever storing takes place happens
            // there. The getter still reads "ModelClass" directly.
            set { ModelCreatableItemLogic.Set_ModelClass(this, value); }
        }
        /// <summary>
        /// Stored under its own "ClassName" key; nothing in this class keeps it in step with
        /// ModelClass.
        /// </summary>
        public String ClassName {
            get { return GetValue<String>("ClassName"); }
            set { SetValue<String>("ClassName", value); }
        }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the current Item caption.")]
        public String Caption {
            // Writable caption; its computed value comes from ModelCreatableItemLogic.Get_Caption
            // rather than the navigation-item logic the other items use.
            get { return GetValue<String>("Caption"); }
            set { SetValue<String>("Caption", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies the name of the image that is displayed for the current Item.")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get { return GetValue<String>("ImageName"); }
            set { SetValue<String>("ImageName", value); }
        }
        [System.ComponentModel.Description("Specifies the current Item's shortcut.")]
        public String Shortcut {
            get { return GetValue<String>("Shortcut"); }
            set { SetValue<String>("Shortcut", value); }
        }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the tooltip text.")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String ToolTip {
            get { return GetValue<String>("ToolTip"); }
            set { SetValue<String>("ToolTip", value); }
        }
        private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();
        public ModelCreatableItem(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelCreatableItem_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            // Creation delegate for creatable items; a new node on each call.
            return new ModelCreatableItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Passes this node to ModelCreatableItemLogic.Get_ModelClass; the result is the computed
        /// counterpart of the ModelClass getter.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelClass GetModelClassCalculator() {
            return ModelCreatableItemLogic.Get_ModelClass(this);
        }
        public static object GetStaticModelClassCalculator(ModelNode node) {
            return ((ModelCreatableItem)(node)).GetModelClassCalculator();
        }
        public string GetCaptionCalculator() {
            return ModelCreatableItemLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelCreatableItem)(node)).GetCaptionCalculator();
        }
        /// <summary>
        /// Image name is computed by ModelCreatableItemLogic.Get_ImageName, not by
        /// ModelNavigationItemDomainLogic.
        /// </summary>
        public string GetImageNameCalculator() {
            return ModelCreatableItemLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelCreatableItem)(node)).GetImageNameCalculator();
        }
        /// <summary>
        /// Same Id mapping as the other choice items: interface reads and writes go to base.Id.
        /// </summary>
        String DevExpress.ExpressApp.Model.IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
    /// <summary>
    /// Filter entry for a list view: a read-only TargetType, a criteria string, a description, and
    /// the usual caption, image, shortcut and tooltip values.
    /// </summary>
    public class ModelListViewFilterItem : ModelNode, IModelListViewFilterItem {
        public Type TargetType {
            // Read-only System.Type; GetTargetTypeCalculator supplies it through
            // ModelListViewFilterItemLogic.
            get { return GetValue<Type>("TargetType"); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Specifies the criteria applied to the List View when the current filter is applied.")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String Criteria {
            get { return GetValue<String>("Criteria"); }
            // Stored as raw text; this class does not parse it into a criteria object, so
            // malformed text is kept exactly as written.
            set { SetValue<String>("Criteria", value); }
        }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the current filter description.")]
        public String Description {
            get { return GetValue<String>("Description"); }
            // Localizable description text, stored under "Description" with no computed
            // counterpart in this class.
            set { SetValue<String>("Description", value); }
        }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the current Item caption.")]
        public String Caption {
            get { return GetValue<String>("Caption"); }
            set { SetValue<String>("Caption", value); }
        }
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies the name of the image that is displayed for the current Item.")]
        public string ImageName {
            get { return GetValue<String>("ImageName"); }
            set { SetValue<String>("ImageName", value); }
        }
        [System.ComponentModel.Description("Specifies the current Item's shortcut.")]
        public String Shortcut {
            get { return GetValue<String>("Shortcut"); }
            set { SetValue<String>("Shortcut", value); }
        }
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Specifies the tooltip text.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String ToolTip {
            get { return GetValue<String>("ToolTip"); }
            set { SetValue<String>("ToolTip", value); }
        }
        private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();
        public ModelListViewFilterItem(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelListViewFilterItem_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            // Creation delegate for filter items; a new node on each call.
            return new ModelListViewFilterItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// TargetType comes from ModelListViewFilterItemLogic, while Caption and ImageName below
        /// use the navigation-item logic shared with the choice items.
        /// </summary>
        public Type GetTargetTypeCalculator() {
            return ModelListViewFilterItemLogic.Get_TargetType(this);
        }
        public static object GetStaticTargetTypeCalculator(ModelNode node) {
            // Casts to ModelListViewFilterItem; any other node type throws InvalidCastException
            // and a null node throws NullReferenceException.
            return ((ModelListViewFilterItem)(node)).GetTargetTypeCalculator();
        }
        /// <summary>
        /// Forwards to ModelNavigationItemDomainLogic.Get_Caption with this filter item.
        /// </summary>
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)(node)).GetCaptionCalculator();
        }
        /// <summary>
        /// Forwards to ModelNavigationItemDomainLogic.Get_ImageName with this filter item.
        /// </summary>
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)(node)).GetImageNameCalculator();
        }
        /// <summary>
        /// Same Id mapping as the other items: the interface Id is the node's own identifier.
        /// </summary>
        String DevExpress.ExpressApp.Model.IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
