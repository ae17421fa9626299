/*
 * Model node list of localization groups; the constructor and static factory only forward node
 * info and identifier to the base list.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
public class ModelLocalization : ModelNodeList<IModelLocalizationGroup>, IModelLocalization {
	public ModelLocalization(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelLocalization_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelLocalization(nodeInfo, nodeId);
	}
}
