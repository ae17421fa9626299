// Stands in for the validation model interfaces of DevExpress.ExpressApp.Validation and the rule-property types of DevExpress.Persistent.Validation.
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.Validation {
    public interface IModelActionValidationContexts { }
    public interface IModelApplicationValidation {
        IModelValidation Validation { get; }
    }
    public interface IModelLayoutManagerOptionsValidation {
        string RequiredFieldMark { get; }
    }
    public interface IModelRuleBase { }
    public interface IModelRuleCombinationOfPropertiesIsUnique : IModelRuleBase, IRuleCollectionPropertyProperties { }
    public interface IModelRuleCriteria : IModelRuleBase, IRuleCollectionPropertyProperties { }
    public interface IModelRuleFromBoolProperty : IModelRuleBase, IRulePropertyValueProperties { }
    public interface IModelRuleIsReferenced : IModelRuleBase, IRuleCollectionPropertyProperties { }
    public interface IModelRuleObjectExists : IModelRuleBase, IRuleCollectionPropertyProperties { }
    public interface IModelRuleRange : IModelRuleBase, IRulePropertyValueProperties { }
    public interface IModelRuleRegularExpression : IModelRuleBase, IRulePropertyValueProperties { }
    public interface IModelRuleRequiredField : IModelRuleBase, IRulePropertyValueProperties { }
    public interface IModelRuleUniqueValue : IModelRuleBase, IRulePropertyValueProperties { }
    public interface IModelRuleValueComparison : IModelRuleBase, IRuleValueComparisonProperties { }
    public interface IModelValidation {
        IModelValidationRules Rules { get; }
        IModelValidationDefaultErrorMessageTemplates ErrorMessageTemplates { get; }
    }
    public interface IModelValidationContext {
        string Id { get; set; }
    }
    public interface IModelValidationContexts { }
    public interface IModelValidationDefaultErrorMessageTemplates { }
    public interface IModelValidationRules { }
}

namespace DevExpress.Persistent.Validation {
    /// <summary>
    /// Only Id is declared here; the library's rule properties also include the message template,
    /// target contexts, result type and target criteria.
    /// </summary>
    public interface IRuleBaseProperties {
        string Id { get; set; }
    }
    public interface IRuleCollectionPropertyProperties : IRuleBaseProperties { }
    public interface IRulePropertyValueProperties : IRuleCollectionPropertyProperties { }
    public interface IRuleStringComparisonProperties : IRulePropertyValueProperties { }
    public interface IRuleValueComparisonProperties : IRulePropertyValueProperties { }
    public enum StringComparisonType { }
    /// <summary>
    /// Only Error exists here; the library's ValidationResultType also defines Warning and
    /// Information.
    /// </summary>
    public enum ValidationResultType { Error }
    public enum ValueComparisonType { }
}
