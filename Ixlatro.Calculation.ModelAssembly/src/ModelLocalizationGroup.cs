/*
 * Model node list of localization items that also carries its own Name and Value, both strings
 * kept in the base node's value store under keys equal to their property names. Value is marked
 * Localizable; construction only forwards node info and identifier.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
public class ModelLocalizationGroup : ModelNodeList<IModelLocalizationItemBase>, IModelLocalizationGroup {
	[Localizable(true)]
	[Description("Specifies the value of the current localization item.")]
	[Category("Данные")]
	public string Value {
		get { return GetValue<String>("Value"); }
		set { SetValue("Value", value); }
	}
	[Description("Specifies the name of the current localization item/group.")]
	public string Name {
		get { return GetValue<String>("Name"); }
		set { SetValue("Name", value); }
	}
	public ModelLocalizationGroup(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelLocalizationGroup_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelLocalizationGroup(nodeInfo, nodeId);
	}
}
