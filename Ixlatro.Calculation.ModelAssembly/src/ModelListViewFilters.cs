/*
 * Model node list of List View filter items that also holds a CurrentFilter item, stored in the
 * base node's value store under the key "CurrentFilter" and typed with the same element interface
 * as the list. The constructor and static factory only forward node info and identifier.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
/// <summary>
/// This model node represents List View filters.
/// </summary>
public class ModelListViewFilters : ModelNodeList<IModelListViewFilterItem>, IModelListViewFilters {
	#region IModelListViewFilters Members

	[Description("Specifies a filter that must be applied to the current List View.")]
	[Category("Поведение")]
	public IModelListViewFilterItem CurrentFilter {
		get { return this.GetValue<IModelListViewFilterItem>("CurrentFilter"); }
		set { SetValue("CurrentFilter", value); }
	}
	#endregion
	public ModelListViewFilters(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelListViewFilters_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelListViewFilters(nodeInfo, nodeId);
	}
}
