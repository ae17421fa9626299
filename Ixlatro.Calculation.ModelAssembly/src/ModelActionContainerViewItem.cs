/*
 * Defines the model node for a view item that displays an action container within a view. The
 * container reference, caption, paint style and orientation are each stored under a string key
 * through GetValue and SetValue, and the view item's id is the node's own id. The container has a
 * calculator pair: the instance method passes the node to
 * ModelActionContainerViewItemLogic.Get_ActionContainer, and the static method casts a ModelNode
 * to this type before calling it.
 */
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;

public class ModelActionContainerViewItem : ModelNode, IModelActionContainerViewItem {
    [Description("Specifies the Action Container displayed by the Action Container View Item.")]
    [Category("Данные")]
    public IModelActionContainer ActionContainer {
        // The setter stores the reference directly and does not consult
        // GetActionContainerCalculator.
        get { return GetValue<IModelActionContainer>("ActionContainer"); }
        set { SetValue<IModelActionContainer>("ActionContainer", value); }
    }
    [Localizable(true)]
    [Description("Specifies the caption of the current View Item.")]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }

    [Description("Specifies how the IModelActionContainerViewItem.ActionContainer displays its Actions.")]
    [Category("Внешний вид")]
    [DefaultValue(ActionItemPaintStyle.Default)]
    public ActionItemPaintStyle PaintStyle {
        get { return GetValue<ActionItemPaintStyle>("PaintStyle"); }
        set { SetValue<ActionItemPaintStyle>("PaintStyle", value); }
    }
    [Description("Specifies how Actions displayed by the Action Container View Item are arranged.")]
    [DefaultValue(ActionContainerOrientation.Horizontal)]
    public ActionContainerOrientation Orientation {
        get { return GetValue<ActionContainerOrientation>("Orientation"); }
        set { SetValue<ActionContainerOrientation>("Orientation", value); }
    }

    public ModelActionContainerViewItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelActionContainerViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelActionContainerViewItem(nodeInfo, nodeId);
    }
    public IModelActionContainer GetActionContainerCalculator() {
        return ModelActionContainerViewItemLogic.Get_ActionContainer(this);
    }
    /// <summary>
    /// Throws InvalidCastException for any node that is not a ModelActionContainerViewItem; the
    /// container is returned as object.
    /// </summary>
    public static object GetStaticActionContainerCalculator(ModelNode node) {
        return ((ModelActionContainerViewItem)node).GetActionContainerCalculator();
    }
}
