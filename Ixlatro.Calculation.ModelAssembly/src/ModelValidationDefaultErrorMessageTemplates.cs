/*
 * Groups the application-wide default message templates as one child node per rule kind and
 * exposes each child through a typed read-only property. Each getter looks up the child by name
 * through the node indexer and casts it to that rule kind's template interface. The rule classes'
 * calculators reach this node through Root's Validation.ErrorMessageTemplates. They then cast it
 * to IModelValidationDefaultErrorMessageTemplatesExtender, which this class implements alongside
 * the base templates interface.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Validation.Model;

public class ModelValidationDefaultErrorMessageTemplates : ModelNode, IModelValidationDefaultErrorMessageTemplates, IModelValidationDefaultErrorMessageTemplatesExtender { 
    public IModelMessageTemplateRuleBase RuleBase {
        // The indexer key has to equal the child's node name, and a child of another type makes
        // the cast throw InvalidCastException.
        get { return (IModelMessageTemplateRuleBase)this["RuleBase"]; }
    }
    public IModelMessageTemplateRuleCollectionProperty RuleCollectionProperty {
        get { return (IModelMessageTemplateRuleCollectionProperty)this["RuleCollectionProperty"]; }
    }
    public IModelMessageTemplateRuleRequiredField RuleRequiredField {
        get { return (IModelMessageTemplateRuleRequiredField)this["RuleRequiredField"]; }
    }
    public IModelMessageTemplateRuleFromBoolProperty RuleFromBoolProperty {
        get { return (IModelMessageTemplateRuleFromBoolProperty)this["RuleFromBoolProperty"]; }
    }
    public IModelMessageTemplateRuleRange RuleRange {
        get { return (IModelMessageTemplateRuleRange)this["RuleRange"]; }
    }
    public IModelMessageTemplateRuleValueComparison RuleValueComparison {
        get { return (IModelMessageTemplateRuleValueComparison)this["RuleValueComparison"]; }
    }
    public IModelMessageTemplateRuleStringComparison RuleStringComparison {
        get { return (IModelMessageTemplateRuleStringComparison)this["RuleStringComparison"]; }
    }
    public IModelMessageTemplateRuleRegularExpression RuleRegularExpression {
        get { return (IModelMessageTemplateRuleRegularExpression)this["RuleRegularExpression"]; }
    }
    public IModelMessageTemplateRuleCriteria RuleCriteria {
        get { return (IModelMessageTemplateRuleCriteria)this["RuleCriteria"]; }
    }
    public IModelMessageTemplateRuleSearchObject RuleSearchObject {
        get { return (IModelMessageTemplateRuleSearchObject)this["RuleSearchObject"]; }
    }
    public IModelMessageTemplateRuleObjectExists RuleObjectExists {
        get { return (IModelMessageTemplateRuleObjectExists)this["RuleObjectExists"]; }
    }
    public IModelMessageTemplateRuleUniqueValue RuleUniqueValue {
        get { return (IModelMessageTemplateRuleUniqueValue)this["RuleUniqueValue"]; }
    }
    public IModelMessageTemplateRuleIsReferenced RuleIsReferenced {
        get { return (IModelMessageTemplateRuleIsReferenced)this["RuleIsReferenced"]; }
    }
    /// <summary>
    /// ModelRuleCombinationOfPropertiesIsUnique reads this child and also casts it to the
    /// search-object, collection-property and rule-base template interfaces, so the child must
    /// implement all of them.
    /// </summary>
    public IModelMessageTemplateRuleCombinationOfPropertiesIsUnique RuleCombinationOfPropertiesIsUnique {
        get { return (IModelMessageTemplateRuleCombinationOfPropertiesIsUnique)this["RuleCombinationOfPropertiesIsUnique"]; }
    }
    public ModelValidationDefaultErrorMessageTemplates(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    /// <summary>
    /// This factory has the same (ModelNodeInfo, string) shape as the other model node classes.
    /// </summary>
    public static ModelNode ModelValidationDefaultErrorMessageTemplates_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelValidationDefaultErrorMessageTemplates(nodeInfo, nodeId);
    }
}
