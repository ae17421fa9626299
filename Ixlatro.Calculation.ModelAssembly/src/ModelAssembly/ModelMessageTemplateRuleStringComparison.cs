/*
 * Holds the message templates of a string-comparison validation rule's model node as keyed string
 * values on the node. Five templates cover the comparison outcomes, namely contain, begin with,
 * end with, equal and not equal, and four more are shared with other rule kinds. Calculators for
 * the shared four return the matching text from the application-wide
 * Validation.ErrorMessageTemplates node under Root, and static overloads call them from a plain
 * ModelNode. This class only stores the five comparison templates and does not pick among them.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.DC;
using System.Drawing.Design;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Win.Editors;
namespace ModelAssembly
{
    /// <summary>
    /// Has no fields of its own; all nine templates sit in the ModelNode base's value store under
    /// keys equal to the property names.
    /// </summary>
    public class ModelMessageTemplateRuleStringComparison : ModelNode, IModelMessageTemplateRuleStringComparison, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode
    {
        /// <summary>
        /// Factory that forwards node info and id to the constructor and returns the new node,
        /// without caching.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleStringComparison_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelMessageTemplateRuleStringComparison(nodeInfo, nodeId);
        }
        /// <summary>
        /// Passes both arguments to ModelNode unchanged; the node id given here is the one the base
        /// keeps.
        /// </summary>
        public ModelMessageTemplateRuleStringComparison(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

        #region IModelMessageTemplateRuleStringComparison Members

        /// <summary>
        /// Per its description, this text applies when the comparison type is Contains; the default
        /// pairs {TargetPropertyName} with {OperandValue}, and both tokens stay literal here.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the StringComparisonType.Contains.")]
        [DefaultValue("\"{TargetPropertyName}\" must contain \"{OperandValue}\".")]
        public string MessageTemplateMustContain
        {
            // Stored under its own name, separate from the other four comparison templates, so
            // editing one leaves the rest unchanged.
            get { return GetValue<string>("MessageTemplateMustContain"); }
            set { SetValue<string>("MessageTemplateMustContain", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleStringComparison Members

        /// <summary>
        /// Used for the StartsWith comparison according to its description; its default follows the
        /// same token pattern as the contain template.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.StartsWith.")]
        [DefaultValue("\"{TargetPropertyName}\" must begin with \"{OperandValue}\".")]
        public string MessageTemplateMustBeginWith
        {
            get { return GetValue<string>("MessageTemplateMustBeginWith"); }
            set { SetValue<string>("MessageTemplateMustBeginWith", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleStringComparison Members

        /// <summary>
        /// Meant for EndsWith; it uses the same two tokens, so a change to token names has to be
        /// made in all five comparison defaults.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.EndsWith.")]
        [DefaultValue("\"{TargetPropertyName}\" must end with \"{OperandValue}\".")]
        public string MessageTemplateMustEndWith
        {
            get { return GetValue<string>("MessageTemplateMustEndWith"); }
            set { SetValue<string>("MessageTemplateMustEndWith", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleStringComparison Members

        /// <summary>
        /// Meant for the Equals operator type; the default wording differs from the not-equal one
        /// below only by the word "not".
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.Equals.")]
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{OperandValue}\".")]
        public string MessageTemplateMustBeEqual
        {
            get { return GetValue<string>("MessageTemplateMustBeEqual"); }
            set { SetValue<string>("MessageTemplateMustBeEqual", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleStringComparison Members

        /// <summary>
        /// Meant for NotEquals; because every comparison template has its own key, a missing
        /// override for one operator type does not fall back to another.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.NotEquals.")]
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{OperandValue}\".")]
        public string MessageTemplateMustNotBeEqual
        {
            // The key must stay identical to the property name; a mismatch compiles but reads and
            // writes an unrelated slot.
            get { return GetValue<string>("MessageTemplateMustNotBeEqual"); }
            set { SetValue<string>("MessageTemplateMustNotBeEqual", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleCollectionProperty Members

        /// <summary>
        /// Shares its default text with the other template classes; this class stores its own copy
        /// under the same key name.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleCollectionProperty Members

        /// <summary>
        /// Suffix text for rules applied to collection properties; its default refers only to the
        /// collection owner type and property name.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        public string MessageTemplateCollectionValidationMessageSuffix
        {
            get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleCollectionProperty Members
        /// <summary>
        /// Returns the shared collection-criteria text from the application model, not the value
        /// stored on this node. The chain casts Root to IModelApplicationValidation and the
        /// templates node to the extender interface; if either cast fails, it throws
        /// InvalidCastException.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        /// <summary>
        /// Static form taking a ModelNode and returning object so it can serve as a delegate; the
        /// node must be a ModelMessageTemplateRuleStringComparison or the cast throws.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        #endregion


        #region IModelMessageTemplateRuleCollectionProperty Members
        /// <summary>
        /// Same Root-based chain as the method above, ending at the suffix; the result is read
        /// fresh on every call, with nothing cached.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        #endregion
        #region IModelMessageTemplateRuleBase Members

        /// <summary>
        /// Used when a target property is empty; its default identifies the rule only by {Id}.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        public string MessageTemplateSkipNullOrEmptyValues
        {
            get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleBase Members

        /// <summary>
        /// Used when the validated object fails the rule's target criteria; it also identifies the
        /// rule only by {Id}.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }

        #endregion


        #region IModelMessageTemplateRuleBase Members
        /// <summary>
        /// Reads from the RuleBase child of the templates node, because this template belongs to
        /// the rule-base interface and not to the collection one.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }
        /// <summary>
        /// Adapter with the same shape as the other static calculators; the cast is its only check
        /// on the node's type.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        #endregion

        
        #region IModelMessageTemplateRuleBase Members
        /// <summary>
        /// Also resolved through RuleBase; the five comparison templates are served only by their
        /// own properties, with no shared calculator in this class.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        /// <summary>
        /// Like the other adapters, it lets a caller holding only a ModelNode reach the shared
        /// target-criteria text.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        #endregion


    }
}
