/*
 * Declares the Application Model node interfaces that hold editable message templates for
 * validation rules: one interface per rule kind, plus one interface that groups a node of each
 * kind. The template interfaces form an inheritance chain. The base adds the two "rule skipped"
 * messages, the collection-property level adds collection wording, the search-object level adds a
 * found-objects prefix, and each leaf adds its own failure text. A leaf node therefore carries
 * every template of its ancestors. Each template is a localizable string with a default value,
 * grouped under one shared category, and its braced tokens are placeholders filled from the rule
 * when a message is built.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base.General;

namespace ModelAssembly {
    #region IModelMessageTemplateRuleBase
    /// <summary>
    /// Root of the chain. Both templates here describe a rule being skipped rather than broken, and
    /// every other template interface in this file inherits them.
    /// </summary>
    [Description("Defines common templates for the messages displayed when validation rules are broken.")]
    public interface IModelMessageTemplateRuleBase : IModelNode {
        /// <summary>
        /// Used when a target property is empty. The escaped quotes put literal double quotes
        /// around {Id}, so a rule whose Id is RequiredName yields: The "RequiredName" rule was not
        /// checked because one of the target properties is empty.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        string MessageTemplateSkipNullOrEmptyValues { get; set; }
        /// <summary>
        /// Used when the validated object fails the rule's target criteria, which makes the rule
        /// not applicable instead of broken.
        /// </summary>
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        [Localizable(true)]
        [Category("Формат")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        string MessageTemplateTargetDoesNotSatisfyTargetCriteria { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleCollectionProperty
    /// <summary>
    /// Adds wording for rules aimed at elements of a collection property. Every rule-specific
    /// interface below derives from this one, either directly or through
    /// IModelMessageTemplateRuleSearchObject.
    /// </summary>
    [Description("Defines common templates for the messages displayed when validation rules applied to collection properties are broken.")]
    public interface IModelMessageTemplateRuleCollectionProperty : IModelMessageTemplateRuleBase {
        /// <summary>
        /// The pair {TargetCollectionOwnerType}.{TargetCollectionPropertyName} names the collection
        /// as type and property, for example Order.Lines, so the skip message says which collection
        /// the object is not part of.
        /// </summary>
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        [Category("Формат")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        string MessageTemplateTargetDoesNotSatisfyCollectionCriteria { get; set; }
        /// <summary>
        /// Unlike the other templates, this is not a full message. It is a parenthesised suffix
        /// ending in a period, which the description says is shown with a broken collection rule's
        /// message in the error window.
        /// </summary>
        [Category("Формат")]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        [Localizable(true)]
        string MessageTemplateCollectionValidationMessageSuffix { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleCombinationOfPropertiesIsUnique
    /// <summary>
    /// Uniqueness across several properties is handled as a search rule, so this interface derives
    /// from the search-object level and also inherits the found-objects prefix.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleCombinationOfPropertiesIsUnique validation rules are broken.")]
    public interface IModelMessageTemplateRuleCombinationOfPropertiesIsUnique : IModelMessageTemplateRuleSearchObject {
        /// <summary>
        /// {FormattedTargetProperties} stands for the rule's target properties rendered as one
        /// string, placed after the colon.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("Combination of the following properties must be unique: {FormattedTargetProperties}.")]
        string MessageTemplateCombinationOfPropertiesMustBeUnique { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleCriteria
    /// <summary>
    /// Templates for rules that test an object against a criteria expression; the collection-level
    /// wording is inherited.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleCriteria validation rules are broken.")]
    public interface IModelMessageTemplateRuleCriteria : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// Both the object ({TargetObject}) and the criteria text ({Criteria}) appear in quotes, so
        /// the user sees which object failed which condition.
        /// </summary>
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("The \"{TargetObject}\" object must satisfy the following criteria: \"{Criteria}\".")]
        [Category("Формат")]
        [Localizable(true)]
        string MessageTemplateMustSatisfyCriteria { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleFromBoolProperty
    /// <summary>
    /// Templates for rules driven by a boolean property of the validated object.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleFromBoolProperty validation rules are broken.")]
    public interface IModelMessageTemplateRuleFromBoolProperty : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// Phrased as a requirement on the named property rather than as a description of its
        /// current value.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be set to true.")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        string MessageTemplateMustBeTrue { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleIsReferenced
    /// <summary>
    /// Reference checks search other objects, so this interface also gets the found-objects prefix.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleIsReferenced validation rules are broken.")]
    public interface IModelMessageTemplateRuleIsReferenced : IModelMessageTemplateRuleSearchObject {
        /// <summary>
        /// {TargetObject} is the object the message says must be referenced.
        /// </summary>
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("The \"{TargetObject}\" object must be referenced.")]
        [Category("Формат")]
        string MessageTemplateMustBeReferenced { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleObjectExists
    /// <summary>
    /// Existence checks look for other objects, hence the search-object base.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleObjectExists validation rules are broken.")]
    public interface IModelMessageTemplateRuleObjectExists : IModelMessageTemplateRuleSearchObject {
        /// <summary>
        /// This message quotes {Criteria}, the search condition, instead of a property name,
        /// because the rule concerns other objects that match it.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [Localizable(true)]
        [DefaultValue("The objects that satisfy the \"{Criteria}\" criteria must exist.")]
        string MessageTemplateMustExist { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleRange
    /// <summary>
    /// Templates for rules that bound a value between a minimum and a maximum.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleRange validation rules are broken.")]
    public interface IModelMessageTemplateRuleRange : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// The bounds are inclusive and the text says so. With TargetPropertyName Age, MinimumValue
        /// 18 and MaximumValue 65, it reads: "Age" must be within the "18" and "65" range,
        /// boundaries are included.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be within the \"{MinimumValue}\" and \"{MaximumValue}\" range, boundaries are included.")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        string MessageTemplateMustBeInRange { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleRegularExpression
    /// <summary>
    /// Templates for rules that check a property against a regular expression.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleRegularExpression validation rules are broken.")]
    public interface IModelMessageTemplateRuleRegularExpression : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// {Pattern} puts the expression itself into the message, shown to the user as written.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("\"{TargetPropertyName}\" must match the following pattern: \"{Pattern}\".")]
        [Localizable(true)]
        string MessageTemplateMustMatchPattern { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleRequiredField
    /// <summary>
    /// Templates for rules that require a property to be filled in.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleRequiredField validation rules are broken.")]
    public interface IModelMessageTemplateRuleRequiredField : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// The simplest template: {TargetPropertyName} is its only placeholder.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("\"{TargetPropertyName}\" must not be empty.")]
        [Localizable(true)]
        string MessageTemplateMustNotBeEmpty { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleSearchObject
    /// <summary>
    /// Middle layer for rules that look up other objects; four interfaces in this file derive from
    /// it. It is declared after some of those interfaces, which C# allows because declaration order
    /// does not matter.
    /// </summary>
    [Description("Defines common templates for the messages displayed when object searching validation rules are broken.")]
    public interface IModelMessageTemplateRuleSearchObject : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// Ends with a colon and a space because the found objects are listed directly after it, in
        /// the format the description attributes to FoundObjectMessageFormat.
        /// </summary>
        [Category("Формат")]
        [DefaultValue("The following objects are found: ")]
        [Localizable(true)]
        [Description("Specifies the text that is displayed before the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat).")]
        string MessageTemplateFoundObjects { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleStringComparison
    /// <summary>
    /// Holds five templates, one per string operator. The descriptions tie each one to a value of
    /// the rule's OperatorType, so only one applies to a given rule.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleStringComparison validation rules are broken.")]
    public interface IModelMessageTemplateRuleStringComparison : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// Used for the Contains operator. {OperandValue} is the string the property is compared
        /// against.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the StringComparisonType.Contains.")]
        [DefaultValue("\"{TargetPropertyName}\" must contain \"{OperandValue}\".")]
        string MessageTemplateMustContain { get; set; }
        /// <summary>
        /// Used for StartsWith. With TargetPropertyName Code and OperandValue AB, it reads: "Code"
        /// must begin with "AB".
        /// </summary>
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.StartsWith.")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must begin with \"{OperandValue}\".")]
        [Category("Формат")]
        string MessageTemplateMustBeginWith { get; set; }
        /// <summary>
        /// Used for EndsWith, with the same two placeholders as the StartsWith template.
        /// </summary>
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must end with \"{OperandValue}\".")]
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.EndsWith.")]
        string MessageTemplateMustEndWith { get; set; }
        /// <summary>
        /// Used for Equals. The value-comparison interface has a parallel template that uses
        /// {RightOperand} instead of {OperandValue}.
        /// </summary>
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.Equals.")]
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{OperandValue}\".")]
        [Category("Формат")]
        [Localizable(true)]
        string MessageTemplateMustBeEqual { get; set; }
        /// <summary>
        /// Used for NotEquals; it is the negated wording of the Equals template.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.NotEquals.")]
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{OperandValue}\".")]
        string MessageTemplateMustNotBeEqual { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleUniqueValue
    /// <summary>
    /// Templates for rules that forbid two objects from sharing a property value.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleUniqueValue validation rules are broken.")]
    public interface IModelMessageTemplateRuleUniqueValue : IModelMessageTemplateRuleSearchObject {
        /// <summary>
        /// {TargetPropertyName} appears in both sentences, once for the clash found and once for
        /// the rule itself.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("There is an object with the same value specified for \"{TargetPropertyName}\". \"{TargetPropertyName}\" values must be unique.")]
        string MessageTemplateMustBeUnique { get; set; }
    }
    #endregion
    #region IModelMessageTemplateRuleValueComparison
    /// <summary>
    /// Holds six templates, one per ValueComparisonType operator named in the descriptions. The
    /// compared value appears as {RightOperand}.
    /// </summary>
    [Description("Defines templates for the messages displayed when RuleValueComparison validation rules are broken.")]
    public interface IModelMessageTemplateRuleValueComparison : IModelMessageTemplateRuleCollectionProperty {
        /// <summary>
        /// Used for Equals. With TargetPropertyName Total and RightOperand 0, it reads: "Total"
        /// must be equal to "0".
        /// </summary>
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is set to ValueComparisonType.Equals.")]
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{RightOperand}\".")]
        string MessageTemplateMustBeEqualToOperand { get; set; }
        /// <summary>
        /// Strict form. The GreaterThanOrEqual template that follows differs only in its wording
        /// and operator.
        /// </summary>
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is set to ValueComparisonType.GreaterThan.")]
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must be greater than \"{RightOperand}\".")]
        [Localizable(true)]
        string MessageTemplateMustBeGreaterThanOperand { get; set; }
        /// <summary>
        /// Inclusive counterpart of the GreaterThan template.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be greater than or equal to \"{RightOperand}\".")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is set to ValueComparisonType.GreaterThanOrEqual.")]
        string MessageTemplateMustBeGreaterThanOrEqualToOperand { get; set; }
        /// <summary>
        /// Strict less-than; its inclusive form follows.
        /// </summary>
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is set to ValueComparisonType.LessThan.")]
        [DefaultValue("\"{TargetPropertyName}\" must be less than \"{RightOperand}\".")]
        [Category("Формат")]
        string MessageTemplateMustBeLessThanOperand { get; set; }
        /// <summary>
        /// Inclusive counterpart of the LessThan template.
        /// </summary>
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is set to ValueComparisonType.LessThanOrEqual.")]
        [DefaultValue("\"{TargetPropertyName}\" must be less than or equal to \"{RightOperand}\".")]
        [Localizable(true)]
        [Category("Формат")]
        string MessageTemplateMustBeLessThanOrEqualToOperand { get; set; }
        /// <summary>
        /// Used for NotEquals, the negated wording of the Equals template above.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{RightOperand}\".")]
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is set to ValueComparisonType.NotEquals.")]
        string MessageTemplateMustNotBeEqualToOperand { get; set; }
    }
    #endregion
    #region IModelValidationDefaultErrorMessageTemplatesExtender
    /// <summary>
    /// Groups one template node per rule kind, fourteen in all, so each kind's messages can be
    /// edited separately. Every property is get-only: in the XAF Application Model, a get-only
    /// property typed as a node interface appears as a child node supplied by the model instead of
    /// being assigned in code.
    /// </summary>
    public interface IModelValidationDefaultErrorMessageTemplatesExtender {
        /// <summary>
        /// Exposes only the two skip templates; every node below also carries them through
        /// inheritance.
        /// </summary>
        IModelMessageTemplateRuleBase RuleBase { get; }
        /// <summary>
        /// Base-level node types get their own entries here, alongside the leaf rule kinds.
        /// </summary>
        IModelMessageTemplateRuleCollectionProperty RuleCollectionProperty { get; }
        IModelMessageTemplateRuleRequiredField RuleRequiredField { get; }
        IModelMessageTemplateRuleFromBoolProperty RuleFromBoolProperty { get; }
        IModelMessageTemplateRuleRange RuleRange { get; }
        IModelMessageTemplateRuleValueComparison RuleValueComparison { get; }
        IModelMessageTemplateRuleStringComparison RuleStringComparison { get; }
        IModelMessageTemplateRuleRegularExpression RuleRegularExpression { get; }
        IModelMessageTemplateRuleCriteria RuleCriteria { get; }
        /// <summary>
        /// Like RuleCollectionProperty, this intermediate level has its own node in addition to its
        /// four derived search-rule nodes.
        /// </summary>
        IModelMessageTemplateRuleSearchObject RuleSearchObject { get; }
        IModelMessageTemplateRuleObjectExists RuleObjectExists { get; }
        IModelMessageTemplateRuleUniqueValue RuleUniqueValue { get; }
        IModelMessageTemplateRuleIsReferenced RuleIsReferenced { get; }
        IModelMessageTemplateRuleCombinationOfPropertiesIsUnique RuleCombinationOfPropertiesIsUnique { get; }
    }
    #endregion
}
