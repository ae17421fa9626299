/*
 * Leaf model node for one localization entry, holding a Name and a Localizable Value string in the
 * base node's value store. It has the same two properties as ModelLocalizationGroup but holds no
 * child items.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
public class ModelLocalizationItem : ModelNode, IModelLocalizationItem {
	[Category("Данные")]
	[Localizable(true)]
	[Description("Specifies the value of the current localization item.")]
	public string Value {
		get { return GetValue<String>("Value"); }
		set { SetValue("Value", value); }
	}
	[Description("Specifies the name of the current localization item/group.")]
	public string Name {
		get { return GetValue<String>("Name"); }
		set { SetValue("Name", value); }
	}
	public ModelLocalizationItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelLocalizationItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelLocalizationItem(nodeInfo, nodeId);
	}
}
