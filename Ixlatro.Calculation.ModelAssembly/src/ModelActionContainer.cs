/*
 * Defines the action container node, a list of action-link nodes that also carries a localizable
 * caption. Every new instance runs ModelActionContainerLogic.AfterConstruction, and the caption
 * has a calculator pair that hands the node to ModelActionContainerCaptionDomainLogic.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.SystemModule;

public class ModelActionContainer : ModelNodeList<IModelActionLink>, IModelActionContainer, IModelActionContainerCaption {
    [Description("")]
    [Localizable(true)]
    public new String Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    String IModelActionContainer.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    public ModelActionContainer(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) {
        // Runs after the base constructor has stored the node info and id, so the logic sees an
        // initialized node; the factory below also goes through here.
        ModelActionContainerLogic.AfterConstruction(this);
    }
    new public static ModelNode ModelActionContainer_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
        return new ModelActionContainer(nodeInfo, nodeId);
    }
    public string GetCaptionCalculator() {
        return ModelActionContainerCaptionDomainLogic.Get_Caption(this);
    }
    public static object GetStaticCaptionCalculator(ModelNode node) {
        return ((ModelActionContainer)node).GetCaptionCalculator();
    }
}
