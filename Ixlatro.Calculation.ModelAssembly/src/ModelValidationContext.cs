/*
 * Represents one validation context in the application model, holding a caption and a flag that
 * allows in-place validation. Both values live in the node under keys named after the properties.
 * A static factory builds the node, and the interface Id maps straight to the node's own Id.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Validation.Model;
using DevExpress.ExpressApp.Utils;

public class ModelValidationContext : ModelNode, IModelValidationContext {
    [Description("Specifies a caption for the current Context.")]
    [Localizable(true)]
    public String Caption {
        get { return GetValue<String>("Caption"); }
        set { SetValue<String>("Caption", value); }
    }
    [DefaultValue(false), Description("Specifies whether or not in-place validation is allowed for the current context.")]
    public Boolean AllowInplaceValidation {
        get { return GetValue<Boolean>("AllowInplaceValidation"); }
        set { SetValue<Boolean>("AllowInplaceValidation", value); }
    }
    public ModelValidationContext(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelValidationContext_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelValidationContext(nodeInfo, nodeId);
    }
    /// <summary>
    /// This is an explicit interface member, so the context id seen through IModelValidationContext
    /// is the same stored value as the node id.
    /// </summary>
    String IModelValidationContext.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
