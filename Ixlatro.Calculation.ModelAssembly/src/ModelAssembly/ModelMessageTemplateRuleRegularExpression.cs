/*
 * Keeps the message templates of a regular-expression validation rule's model node, using the same
 * layout as the criteria node above. Five string properties are stored on the node under their own
 * names, one of them specific to pattern rules and four shared with other rule kinds. The four
 * shared ones also have calculators that look up the application-wide text under Root's
 * Validation.ErrorMessageTemplates node, split between its RuleCollectionProperty and RuleBase
 * children. Static wrappers cast a plain ModelNode back to this class and call those calculators.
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
    /// Holds no fields of its own; everything it exposes is a keyed value in the ModelNode base, so
    /// a new template must go through GetValue and SetValue with a unique key.
    /// </summary>
    public class ModelMessageTemplateRuleRegularExpression : ModelNode, IModelMessageTemplateRuleRegularExpression, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode
    {
        /// <summary>
        /// Returns a freshly constructed node from the node info and id; it keeps no registry or
        /// cache, so every call yields a new instance.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleRegularExpression_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelMessageTemplateRuleRegularExpression(nodeInfo, nodeId);
        }
        public ModelMessageTemplateRuleRegularExpression(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        #region IModelMessageTemplateRuleRegularExpression Members

        /// <summary>
        /// The default text quotes {TargetPropertyName} and {Pattern}; those tokens reach the
        /// stored value untouched, since this class does no substitution.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("\"{TargetPropertyName}\" must match the following pattern: \"{Pattern}\".")]
        public string MessageTemplateMustMatchPattern
        {
            // Uses the exact property name as its key, which is also the key the other template
            // classes use for their own rule-specific texts.
            get { return GetValue<string>("MessageTemplateMustMatchPattern"); }
            set { SetValue<string>("MessageTemplateMustMatchPattern", value); }
        }

        #endregion

        #region IModelMessageTemplateRuleCollectionProperty Members

        /// <summary>
        /// Identical default to the collection-criteria template in the other classes; each class
        /// stores its own copy, so editing one does not change the rest.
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
        /// Uses the key "MessageTemplateCollectionValidationMessageSuffix"; renaming the property
        /// without the key, or the reverse, splits the read and write paths.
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

        #region IModelMessageTemplateRuleBase Members

        /// <summary>
        /// Covers the case in which a target property is empty; its default refers to the rule only
        /// by {Id}, not by any property name.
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


        #region IModelMessageTemplateRuleCollectionProperty Members
        /// <summary>
        /// Returns the collection-criteria text from the application's shared templates, not this
        /// node's value. If Root is not an IModelApplicationValidation, or the templates node lacks
        /// the extender interface, the explicit cast throws InvalidCastException.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        /// <summary>
        /// Takes a ModelNode and returns object so it fits a delegate shape; the downcast to
        /// ModelMessageTemplateRuleRegularExpression is the only type check.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        #endregion


        #region IModelMessageTemplateRuleCollectionProperty Members
        /// <summary>
        /// Same chain as the method above, ending at the RuleCollectionProperty suffix; a change to
        /// that shared value shows up here on the next call, since nothing is cached.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        #endregion


        #region IModelMessageTemplateRuleBase Members
        /// <summary>
        /// Switches to the RuleBase child because the skip-empty template belongs to the rule-base
        /// interface.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        #endregion

        #region IModelMessageTemplateRuleBase Members
        /// <summary>
        /// Last of the four shared lookups, again through RuleBase; the pattern-specific template
        /// is served only by its own property.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node)
        {
            return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        #endregion

    }
}
