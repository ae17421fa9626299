/*
 * Model node list of action links; the constructor and its static factory only forward node info
 * and identifier to the base list.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
public class ModelHiddenActions : ModelNodeList<IModelActionLink>, IModelHiddenActions {
	public ModelHiddenActions(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelHiddenActions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelHiddenActions(nodeInfo, nodeId);
	}
}
