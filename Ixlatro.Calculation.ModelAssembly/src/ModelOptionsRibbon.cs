/*
 * Model node holding two Ribbon display options, a RibbonControlStyle and a minimized flag, each
 * kept in the base node's value store under a key equal to its property name. The constructor and
 * static factory only forward node info and identifier.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraBars.Ribbon;
public class ModelOptionsRibbon : ModelNode, IModelOptionsRibbon {
	/// <summary>
	/// Specifies the style of the Ribbon UI when it is enabled via the IModelOptionsWin.FormStyle property.
	/// </summary>
	[Category("Внешний вид")]
	[Description("Specifies the style of the Ribbon UI when it is enabled via the IModelOptionsWin.FormStyle property.")]
	[DefaultValue(RibbonControlStyle.Default)]
	public RibbonControlStyle RibbonControlStyle {
		// The DefaultValue attribute above only tells designers which value counts as unchanged;
		// the getter returns whatever GetValue supplies from the node store.
		get { return GetValue<RibbonControlStyle>("RibbonControlStyle"); }
		set { SetValue<RibbonControlStyle>("RibbonControlStyle", value); }
	}
	[Category("Внешний вид")]
	[Description("Indicates whether the Ribbon is minimized.")]
	[DefaultValue(false)]
	public bool MinimizeRibbon {
		get { return GetValue<bool>("MinimizeRibbon"); }
		set { SetValue("MinimizeRibbon", value); }
	}
	public ModelOptionsRibbon(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelOptionsRibbon_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelOptionsRibbon(nodeInfo, nodeId);
	}
}
