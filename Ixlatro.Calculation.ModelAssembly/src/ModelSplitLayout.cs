using System.ComponentModel;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
/// <summary>
/// This model node allows you to configure the List View and Detail View layout.
/// </summary>
public class ModelSplitLayout : ModelNode, IModelSplitLayout {
	/// <summary>
	/// Specifies the distance between the splitter and List View's left (top) border.
	/// </summary>
	[DefaultValue(150)]
	[Description("Specifies the distance between a splitter and the current List View left (top) border.")]
	[Category("Макет")]
	public int SplitterPosition {
		// The string key must match the property name exactly; the model stores values by this
		// key, so renaming one without the other loses saved settings.
		get { return GetValue<int>("SplitterPosition"); }
		set { SetValue<int>("SplitterPosition", value); }
	}
	/// <summary>
	/// The default applies only while no value is set in the model; changing it shifts every layout
	/// that relies on it.
	/// </summary>
	[DefaultValue(FlowDirection.Vertical)]
	[Description("Specifies the Detail View location, in relation to the current List View.")]
	[Category("Поведение")]
	public FlowDirection Direction {
		get { return GetValue<FlowDirection>("Direction"); }
		set { SetValue<FlowDirection>("Direction", value); }
	}
	public ModelSplitLayout(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	/// <summary>
	/// Static factory the model framework calls by name to create this node; keep the signature and
	/// name pattern unchanged.
	/// </summary>
	public static ModelNode ModelSplitLayout_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelSplitLayout(nodeInfo, nodeId);
	}
	/// <summary>
	/// Supplies the computed splitter position used when no explicit value is stored.
	/// </summary>
	public int GetSplitterPositionCalculator() {
		return ModelSplitLayoutLogic.Get_SplitterPosition(this);
	}
	/// <summary>
	/// Static wrapper so the framework can invoke the calculator with a plain ModelNode; the node
	/// must be a ModelSplitLayout or the cast throws.
	/// </summary>
	public static object GetStaticSplitterPositionCalculator(ModelNode node) {
		return ((ModelSplitLayout)node).GetSplitterPositionCalculator();
	}
}
