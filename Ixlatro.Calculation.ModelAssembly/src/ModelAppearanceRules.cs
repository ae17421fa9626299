using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
/// <summary>
/// This model node represents conditional appearance rules of a List View.
/// </summary>
public class ModelAppearanceRules : ModelNodeList<IModelAppearanceRule>, IModelAppearanceRules {
	/// <summary>
	/// Holds the rules for one view; several rules may target the same element, with Priority
	/// deciding between them.
	/// </summary>
	public ModelAppearanceRules(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	/// <summary>
	/// Factory the model framework calls by name.
	/// </summary>
	public static ModelNode ModelAppearanceRules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelAppearanceRules(nodeInfo, nodeId);
	}
}
