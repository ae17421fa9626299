/*
 * Model node holding a single DefaultDirectory string for file attachments, with a calculator that
 * derives a value from ModelOptionsFileAttachmentLogic.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
public class ModelOptionsFileAttachment : ModelNode, IModelOptionsFileAttachment {
	[Category("Данные")]
	[Description("Specifies the default directory for file attachments.")]
	public string DefaultDirectory {
		get { return GetValue<String>("DefaultDirectory"); }
		set { SetValue("DefaultDirectory", value); }
	}
	public ModelOptionsFileAttachment(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelOptionsFileAttachment_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelOptionsFileAttachment(nodeInfo, nodeId);
	}
	/// <summary>
	/// Get_DefaultDirectory is called without this node as an argument, so the result cannot depend
	/// on this instance's own values.
	/// </summary>
	public string GetDefaultDirectoryCalculator() {
		return ModelOptionsFileAttachmentLogic.Get_DefaultDirectory();
	}
	/// <summary>
	/// Direct cast, so a node of another class throws InvalidCastException.
	/// </summary>
	public static object GetStaticDefaultDirectoryCalculator(ModelNode node) {
		return ((ModelOptionsFileAttachment)node).GetDefaultDirectoryCalculator();
	}
}
