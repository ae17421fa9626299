/*
 * Describes one item of the navigation tree as an application-model node. Its settings live in the
 * node's keyed value store, read and written through GetValue and SetValue under a key that
 * matches each property name. Child items are reached through the node indexer. Caption, image
 * name, child display style and item path each have a calculator pair: an instance method passes
 * this node to a domain-logic class, and a static wrapper gives the same call a
 * ModelNode-to-object shape. A static factory creates the node.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Templates.ActionContainers;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.SystemModule;
using Ixlatro.Calculation.Module;

namespace DevExpress.ExpressApp.SystemModule {
    public class ModelNavigationItem : ModelNode, IModelNavigationItem, IModelBaseChoiceActionItem, IModelToolTip, IModelChoiceActionItemChildItemsDisplayStyle, IModelToolTipOptions, IModelNavigationItemPath, IModelNode {
        [Description("Provides access to the child Items node.")]
        public IModelNavigationItems Items {
            get {
                return (IModelNavigationItems)base["Items"];
            }
        }
        [Description("Specifies the key property value (Oid by default) of the object that is present in the navigation control.")]
        [Category("Данные")]
        public string ObjectKey {
            get {
                return base.GetValue<string>("ObjectKey");
            }
            set {
                base.SetValue<string>("ObjectKey", value);
            }
        }
        [Category("Внешний вид")]
        [Description("Specifies the View displayed when choosing the current item in the navigation control.")]
        public IModelView View {
            get {
                return base.GetValue<IModelView>("View");
            }
            set {
                base.SetValue<IModelView>("View", value);
            }
        }
        [Description("Specifies if the current navigation item is available via the QuickAccessNavigation Action Container in the ASP.NET application.")]
        [Category("Поведение")]
        public bool QuickAccessItem {
            get {
                return base.GetValue<bool>("QuickAccessItem");
            }
            set {
                base.SetValue<bool>("QuickAccessItem", value);
            }
        }
        [Category("Поведение")]
        [Description("Indicates whether the current navigation item is active.")]
        [DefaultValue(true)]
        public bool Visible {
            get {
                return base.GetValue<bool>("Visible");
            }
            set {
                base.SetValue<bool>("Visible", value);
            }
        }
        [Localizable(true)]
        [Description("Specifies the current Item caption.")]
        public string Caption {
            get {
                return base.GetValue<string>("Caption");
            }
            set {
                base.SetValue<string>("Caption", value);
            }
        }
        [Description("Specifies the name of the image that is displayed for the current Item.")]
        [Category("Внешний вид")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get {
                return base.GetValue<string>("ImageName");
            }
            set {
                base.SetValue<string>("ImageName", value);
            }
        }
        [Description("Specifies the current Item's shortcut.")]
        public string Shortcut {
            get {
                return base.GetValue<string>("Shortcut");
            }
            set {
                base.SetValue<string>("Shortcut", value);
            }
        }
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the tooltip text.")]
        [Localizable(true)]
        [DefaultValue("")]
        public string ToolTip {
            get {
                return base.GetValue<string>("ToolTip");
            }
            set {
                base.SetValue<string>("ToolTip", value);
            }
        }
        [Category("Поведение")]
        [Description("Specifies the navbar group style when the IModelRootNavigationItems.NavigationStyle property is set to NavigationStyle.NavBar. Has effect in WinForms applications only.")]
        public ItemsDisplayStyle ChildItemsDisplayStyle {
            get {
                return base.GetValue<ItemsDisplayStyle>("ChildItemsDisplayStyle");
            }
            set {
                base.SetValue<ItemsDisplayStyle>("ChildItemsDisplayStyle", value);
            }
        }
        [Description("Specifies the title of the tooltip. Has effect in Windows Forms applications only.")]
        [Localizable(true)]
        [DefaultValue("")]
        public string ToolTipTitle {
            get {
                return base.GetValue<string>("ToolTipTitle");
            }
            set {
                base.SetValue<string>("ToolTipTitle", value);
            }
        }
        [DefaultValue(ToolTipIconType.None)]
        [Description("Specifies the tooltip icon. Has effect in Windows Forms applications only.")]
        public ToolTipIconType ToolTipIconType {
            get {
                return base.GetValue<ToolTipIconType>("ToolTipIconType");
            }
            set {
                base.SetValue<ToolTipIconType>("ToolTipIconType", value);
            }
        }
        [Category("Misc")]
        [Description("")]
        public string ItemPath {
            get {
                return base.GetValue<string>("ItemPath");
            }
        }

        /// <summary>
        /// Each navigation node creates its own LayoutGroupLogic instance when it is constructed.
        /// Nothing else in this class refers to it.
        /// </summary>
        private LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new LayoutGroupLogic();

        /// <summary>
        /// The node info and id are passed unchanged to ModelNode.
        /// </summary>
        public ModelNavigationItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// The factory has the (ModelNodeInfo, string) to ModelNode shape and returns a new node on
        /// every call.
        /// </summary>
        public static ModelNode ModelNavigationItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelNavigationItem(nodeInfo, nodeId);
        }

        /// <summary>
        /// Computes the caption by passing this node to ModelNavigationItemDomainLogic.Get_Caption.
        /// The stored "Caption" value is not consulted here.
        /// </summary>
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        /// <summary>
        /// This static wrapper takes the base ModelNode and returns the caption boxed as object.
        /// Any node that is not a ModelNavigationItem makes the cast throw InvalidCastException.
        /// </summary>
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetCaptionCalculator();
        }

        /// <summary>
        /// Computes the image name through ModelNavigationItemDomainLogic.Get_ImageName, using this
        /// node as the only input.
        /// </summary>
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        /// <summary>
        /// This is the same cast-and-delegate wrapper as for the caption, applied to the image name
        /// calculator.
        /// </summary>
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetImageNameCalculator();
        }
        
        /// <summary>
        /// The display style is computed by the shared
        /// ModelChoiceActionItemChildItemsDisplayStyleDomainLogic rather than by the
        /// navigation-specific logic class.
        /// </summary>
        public ItemsDisplayStyle GetChildItemsDisplayStyleCalculator(){
            return ModelChoiceActionItemChildItemsDisplayStyleDomainLogic.Get_ChildItemsDisplayStyle(this);
        }
        /// <summary>
        /// The ItemsDisplayStyle enum value is boxed when it is returned as object. Callers must
        /// unbox it to ItemsDisplayStyle.
        /// </summary>
        public static object GetStaticChildItemsDisplayStyleCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetChildItemsDisplayStyleCalculator();
        }

        /// <summary>
        /// Builds the path string through ModelNavigationItemPathDomainLogic.Get_ItemPath, passing
        /// this node.
        /// </summary>
        public string GetItemPathCalculator() {
            return ModelNavigationItemPathDomainLogic.Get_ItemPath(this);
        }
        /// <summary>
        /// This static wrapper throws InvalidCastException when it is handed a node of another
        /// type.
        /// </summary>
        public static object GetStaticItemPathCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetItemPathCalculator();
        }

        /// <summary>
        /// The explicit implementation ties the choice-action interface's Id to the node's base Id,
        /// so both names refer to one value.
        /// </summary>
        string IModelBaseChoiceActionItem.Id {
            get {
                return base.Id;
            }
            set {
                base.Id = value;
            }
        }

    }
}
