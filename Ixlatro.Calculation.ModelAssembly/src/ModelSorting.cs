using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
/// <summary>
/// This model node allows you to specify and sort properties for the List View.
/// </summary>
public class ModelSorting : ModelNodeList<IModelSortProperty>, IModelSorting {
	/// <summary>
	/// A list of sort property nodes; the list order is the order in which sorting is applied.
	/// </summary>
	public ModelSorting(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	/// <summary>
	/// Factory the model framework calls by name.
	/// </summary>
	public static ModelNode ModelSorting_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelSorting(nodeInfo, nodeId);
	}
}
