/*
 * A typed list node for IModelValidationContext children that adds nothing to ModelNodeList except
 * a constructor and a static factory building it from node info and an id.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Validation.Model;

public class ModelValidationContexts : ModelNodeList<IModelValidationContext>, IModelValidationContexts { 
    public ModelValidationContexts(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelValidationContexts_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelValidationContexts(nodeInfo, nodeId);
    }
}
