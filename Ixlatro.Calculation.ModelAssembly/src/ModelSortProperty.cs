using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Xpo.DB;

/// <summary>
/// This model node allows you to configure a single sort property.
/// </summary>
public class ModelSortProperty : ModelNode, IModelSortProperty
{
	/// <summary>
	/// Specifies the name of the property to sort against.
	/// </summary>
	[Category("Данные")]
	[Description("Specifies the name of the property to sort against.")]
	public string PropertyName
	{
		// Returns null while no property name is set, so consumers must handle a missing sort
		// target.
		get { return GetValue<string>("PropertyName"); }
		set { SetValue("PropertyName", value); }
	}

	/// <summary>
	/// No default attribute is declared, so an unset value reads as the enum's zero member.
	/// </summary>
	[Description("Specifies the property's sort order.")]
	[Category("Поведение")]
	public SortingDirection Direction {
		get { return GetValue<SortingDirection>("Direction"); }
		set { SetValue<SortingDirection>("Direction", value); }
	}

	public ModelSortProperty(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

	/// <summary>
	/// Factory the model framework calls by name to build a single sort entry.
	/// </summary>
	public static ModelNode ModelSortProperty_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
	{
		return new ModelSortProperty(nodeInfo, nodeId);
	}
}
