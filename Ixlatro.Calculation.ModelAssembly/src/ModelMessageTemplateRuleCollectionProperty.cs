/*
 * Models the message templates used when a rule targets a collection property: two texts specific
 * to collections plus the two general skip texts. Each of the two general texts has a calculator
 * that reads the matching value from the RuleBase templates node, reached by walking from Root to
 * Validation.ErrorMessageTemplates. These collection templates therefore take their computed
 * values from the application-wide rule-base node. Each calculator has an instance form and a
 * static form; the static form takes a ModelNode, casts it and delegates.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Validation.Model;

public class ModelMessageTemplateRuleCollectionProperty : ModelNode, IModelMessageTemplateRuleCollectionProperty {
    /// <summary>
    /// The default text uses the {Id}, {TargetCollectionOwnerType} and
    /// {TargetCollectionPropertyName} placeholders, and each name matches a property on rule nodes
    /// such as ModelRuleCombinationOfPropertiesIsUnique.
    /// </summary>
    [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
    [Category("Формат")]
    [Localizable(true)]
    public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }
    /// <summary>
    /// This text is an addition to the broken-rule message for a collection property, not a
    /// replacement for it, so it holds only the trailing part in parentheses.
    /// </summary>
    [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
    [Localizable(true)]
    [Category("Формат")]
    [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    public String MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<String>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<String>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }
    [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
    [Localizable(true)]
    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [Category("Формат")]
    public String MessageTemplateSkipNullOrEmptyValues {
        get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
    }
    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
    [Localizable(true)]
    [Category("Формат")]
    [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
    public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }
    public ModelMessageTemplateRuleCollectionProperty(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelMessageTemplateRuleCollectionProperty_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleCollectionProperty(nodeInfo, nodeId);
    }
    public String GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        // The chain of casts requires Root to implement IModelApplicationValidation and its
        // ErrorMessageTemplates node to implement the extender interface, as
        // ModelValidationDefaultErrorMessageTemplates does. A node of another kind at either step
        // makes the cast throw InvalidCastException.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        // This static entry point takes the base ModelNode type, and the cast throws
        // InvalidCastException if it is handed a node of any other class.
        return ((ModelMessageTemplateRuleCollectionProperty)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    public String GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        // Walks the same path as the calculator above but reads the target-criteria text from the
        // RuleBase node.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleCollectionProperty)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}
