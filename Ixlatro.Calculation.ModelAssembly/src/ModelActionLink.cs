/*
 * Defines the model node that places one action into a container, holding an action id string and
 * an action reference. Reading Action goes straight to GetValue, while assigning it and computing
 * it both go through IModelActionLinkLogic.
 */
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using System;
using DevExpress.ExpressApp.SystemModule;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.ExpressApp.DC;

public class ModelActionLink : ModelNode, IModelActionLink {
    public string ActionId {
        get { return GetValue<string>("ActionId"); }
        set { SetValue<string>("ActionId", value); }
    }
    [Category("Данные")]
    [Description("Specifies the current Action.")]
    public IModelAction Action {
        get { return GetValue<IModelAction>("Action"); }
        // The setter does not call SetValue itself; storing the value, and anything else an
        // assignment does, is left to IModelActionLinkLogic.Set_Action.
        set {
            IModelActionLinkLogic.Set_Action(this, value);
        }
    }
    public ModelActionLink(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelActionLink_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
        return new ModelActionLink(nodeInfo, nodeId);
    }
    public IModelAction GetActionCalculator() {
        return IModelActionLinkLogic.Get_Action(this);
    }
    public static object GetStaticActionCalculator(ModelNode node) {
        return ((ModelActionLink)node).GetActionCalculator();
    }
}
