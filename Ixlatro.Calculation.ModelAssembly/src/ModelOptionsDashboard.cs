using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
/// <summary>
/// Dashboard action availability; the defaults allow organizing but not creating dashboards.
/// </summary>
public class ModelOptionsDashboard : ModelNode, IModelOptionsDashboard {
	/// <summary>
	/// Specifies whether the Create Dashboard Action is available to end-users.
	/// </summary>
	[Description("Specifies whether the Create Dashboard Action is available to end-users.")]
	[DefaultValue(false)]
	public bool EnableCreation {
		get { return GetValue<bool>("EnableCreation"); }
		set { SetValue<bool>("EnableCreation", value); }
	}
	/// <summary>
	/// Specifies whether the Organize Dashboard Action is available to end-users.
	/// </summary>
	[Description("Specifies whether the Organize Dashboard Action is available to end-users.")]
	[DefaultValue(true)]
	public bool EnableCustomization {
		get { return GetValue<bool>("EnableCustomization"); }
		set { SetValue<bool>("EnableCustomization", value); }
	}
	public ModelOptionsDashboard(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	/// <summary>
	/// Factory the model framework calls by name.
	/// </summary>
	public static ModelNode ModelOptionsDashboard_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelOptionsDashboard(nodeInfo, nodeId);
	}
}
