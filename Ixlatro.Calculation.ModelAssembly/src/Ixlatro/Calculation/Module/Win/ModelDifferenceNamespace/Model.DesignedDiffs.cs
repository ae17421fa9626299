/*
 * Holds four application-model nodes that carry validation message templates: one for
 * required-field rules, one for boolean-property rules, one for range rules and one for
 * value-comparison rules. Each node keeps its templates as string values in the ModelNode store
 * through GetValue and SetValue, keyed by a literal equal to the property name.
 * System.ComponentModel attributes give each property a description, a category, a localizable
 * flag and a default text for property editors. Each class has a static _CreateNode factory that
 * builds it from a ModelNodeInfo and a node id. For the four templates all classes share,
 * calculator methods walk from the node's Root to the application's validation error-message
 * templates and read the value of the same name there; static wrappers cast an untyped ModelNode
 * back to the concrete class first.
 */
namespace Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace {
    using System.ComponentModel;
    using System.ComponentModel;
    using DevExpress.ExpressApp.Validation;
    using Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace;


    /// <summary>
    /// Besides the rule-specific MustNotBeEmpty template, this node carries the same four
    /// collection and skip templates as the other three classes in this namespace. Only those four
    /// shared templates have calculator methods below.
    /// </summary>
    public class ModelMessageTemplateRuleRequiredField : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleRequiredField, IModelMessageTemplateRuleCollectionProperty {

        /// <summary>
        /// DefaultValue is the text that property editors compare against to show the value as
        /// unchanged and to reset it. Localizable(true) marks the text for localization.
        /// {TargetPropertyName} is only a literal token in this code; nothing here substitutes it.
        /// No calculator reads a shared default for this template, unlike the four that follow.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken.")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must not be empty.")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateMustNotBeEmpty {
            // Reads the value stored under the key "MessageTemplateMustNotBeEmpty". The literal
            // has to stay identical to the property name, or the getter would address a different
            // model value than the one the node knows by this name.
            get {
                return this.GetValue<string>("MessageTemplateMustNotBeEmpty");
            }
            // Writes through SetValue under the same key the getter uses, so the two literals must
            // be edited together. A typo in either one splits reads and writes across two separate
            // values.
            set {
                this.SetValue<string>("MessageTemplateMustNotBeEmpty", value);
            }
        }

        /// <summary>
        /// This template has a calculator.
        /// GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator below reads the
        /// application-wide RuleCollectionProperty value of the same name. The default uses the
        /// {Id}, {TargetCollectionOwnerType} and {TargetCollectionPropertyName} tokens, which stay
        /// literal in this code.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the message displayed when the Validation Rule was not checked because a validated" +
            " object is not an element of the target collection.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollection" +
            "OwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            // Same keyed GetValue pattern; the key literal must track the property name exactly.
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }

        /// <summary>
        /// The default is a parenthesised fragment rather than a full sentence, which fits its
        /// description as extra text added when a rule on a collection property is broken. The
        /// paired calculator reads
        /// RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix from the
        /// application templates.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the additional text that will be displayed in the Validation Error window when the " +
            "Validation Rule applied to a collection property is broken.")]
        [System.ComponentModel.DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements)." +
            "")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }

        /// <summary>
        /// Its calculator reads RuleBase rather than RuleCollectionProperty. So this template and
        /// the target-criteria template come from the base-rule group of the application templates,
        /// while the two collection templates come from the collection group.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the target properties are not specified.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }

        /// <summary>
        /// The description points at RuleBaseProperties.TargetCriteria. The \' in the default is a
        /// C# escape that yields a plain apostrophe in the resulting string.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the criteria specified by the RuleBaseProperties.TargetCriteria property is" +
            " not satisfied by the validated object.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s tar" +
            "get criteria.")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }

        /// <summary>
        /// Only forwards nodeInfo and nodeId to ModelNode. All property storage lives in the base
        /// class, so this type declares no fields of its own.
        /// </summary>
        public ModelMessageTemplateRuleRequiredField(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) :
                base(nodeInfo, nodeId) {
        }

        /// <summary>
        /// Static factory that takes node info and id and returns the base ModelNode type, so a
        /// caller can create the node without calling this class's constructor directly. Each call
        /// returns a new instance.
        /// </summary>
        public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleRequiredField_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleRequiredField(nodeInfo, nodeId);
        }

        /// <summary>
        /// Walks from Root, the top of the model tree, and casts it to IModelApplicationValidation.
        /// It then takes Validation.ErrorMessageTemplates and casts that to
        /// IModelValidationDefaultErrorMessageTemplatesExtender to reach RuleCollectionProperty.
        /// Each explicit cast throws InvalidCastException if the object lacks the interface. A null
        /// Root or null member along the chain ends in NullReferenceException, and nothing here
        /// catches either.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// Static bridge that takes an untyped ModelNode and returns object. It casts the node to
        /// this class, so a node of another type throws InvalidCastException and a null node throws
        /// NullReferenceException on the instance call.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        /// <summary>
        /// Same root walk as the previous calculator, ending at
        /// RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix. Nothing is
        /// cached, so a change to the application-wide template shows up on the next call.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Casts to ModelMessageTemplateRuleRequiredField before delegating, with the same
        /// exceptions on a wrong type or null as the other static wrappers.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        /// <summary>
        /// Ends at RuleBase instead of RuleCollectionProperty. Example: if the shared
        /// RuleBase.MessageTemplateSkipNullOrEmptyValues holds "X", every node of this class
        /// returns "X" here whatever its own stored value is, because the method never calls this
        /// node's GetValue.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Untyped entry point for the skip-null calculator; the node must be a
        /// ModelMessageTemplateRuleRequiredField.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        /// <summary>
        /// Reads RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria through the same chain
        /// of casts. It therefore depends on Root implementing IModelApplicationValidation.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Wrapper for the target-criteria calculator; the cast fixes it to this class.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }
}

namespace Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace {
    using System.ComponentModel;
    using System.ComponentModel;
    using DevExpress.ExpressApp.Validation;
    using Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace;


    /// <summary>
    /// Node for the templates of a rule that checks a boolean property. Apart from the MustBeTrue
    /// template, it repeats the four shared templates and calculators of
    /// ModelMessageTemplateRuleRequiredField and differs only in the class named by its static
    /// casts.
    /// </summary>
    public class ModelMessageTemplateRuleFromBoolProperty : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleFromBoolProperty, IModelMessageTemplateRuleCollectionProperty {

        /// <summary>
        /// No calculator exists for MustBeTrue, so within this code its only default is the
        /// DefaultValue attribute text.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken.")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be set to true.")]
        public string MessageTemplateMustBeTrue {
            // Reads the MustBeTrue value under its literal key, which must match the property
            // name.
            get {
                return this.GetValue<string>("MessageTemplateMustBeTrue");
            }
            // Stores under the same key the getter reads; keep both literals in step.
            set {
                this.SetValue<string>("MessageTemplateMustBeTrue", value);
            }
        }

        /// <summary>
        /// The attribute order differs from the required-field class, but the set of attributes and
        /// their values are the same, and order has no effect on how they are read.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the message displayed when the Validation Rule was not checked because a validated" +
            " object is not an element of the target collection.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollection" +
            "OwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            // Keyed read of the collection-criteria template; a companion calculator below reads
            // the shared value of the same name.
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }

        /// <summary>
        /// The suffix template matches the one in the required-field class in key, attributes and
        /// default text.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the additional text that will be displayed in the Validation Error window when the " +
            "Validation Rule applied to a collection property is broken.")]
        [System.ComponentModel.DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements)." +
            "")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }

        /// <summary>
        /// The attributes are listed in yet another order here with the same values; only their
        /// values matter.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the target properties are not specified.")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }

        /// <summary>
        /// The target-criteria template's default text is identical across all four classes.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the criteria specified by the RuleBaseProperties.TargetCriteria property is" +
            " not satisfied by the validated object.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s tar" +
            "get criteria.")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }

        /// <summary>
        /// Forwards both arguments to ModelNode and does nothing else.
        /// </summary>
        public ModelMessageTemplateRuleFromBoolProperty(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) :
                base(nodeInfo, nodeId) {
        }

        /// <summary>
        /// Returns a new ModelMessageTemplateRuleFromBoolProperty typed as ModelNode, so callers
        /// can hold it without knowing the concrete class.
        /// </summary>
        public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleFromBoolProperty_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleFromBoolProperty(nodeInfo, nodeId);
        }

        /// <summary>
        /// The body matches the required-field version. Because the result comes from the
        /// application root and not from this node, all four classes return the same string for
        /// this template under a given root.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// The cast names ModelMessageTemplateRuleFromBoolProperty, so this wrapper is not
        /// interchangeable with the same-named wrapper of another class, even though their bodies
        /// read alike.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        /// <summary>
        /// Reads the shared collection suffix from RuleCollectionProperty; the value on this node
        /// is not consulted.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Casts and delegates; a node of another class throws InvalidCastException.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        /// <summary>
        /// Reads from the RuleBase group, like every skip-null calculator in this namespace.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Static form of the skip-null calculator for this class.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        /// <summary>
        /// Reads RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria. A root without
        /// validation settings fails at the first cast.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Static form of the target-criteria calculator; a null node throws
        /// NullReferenceException.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }
}

namespace Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace {
    using System.ComponentModel;
    using System.ComponentModel;
    using DevExpress.ExpressApp.Validation;
    using Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace;


    /// <summary>
    /// Node for range-rule templates. Beyond the four shared templates, its only rule-specific
    /// member is MustBeInRange.
    /// </summary>
    public class ModelMessageTemplateRuleRange : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleRange, IModelMessageTemplateRuleCollectionProperty {

        /// <summary>
        /// The default names {MinimumValue} and {MaximumValue} and says the boundaries are
        /// included, so the message describes an inclusive range. Example: with 1 and 10 as bounds,
        /// the text states that both 1 and 10 are accepted. This code only stores the wording; no
        /// comparison is made here.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken.")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be within the \"{MinimumValue}\" and \"{MaximumValue}\" range, bou" +
            "ndaries are included.")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateMustBeInRange {
            // Keyed read of the range template; it has no calculator, so only the DefaultValue
            // attribute supplies its default in this code.
            get {
                return this.GetValue<string>("MessageTemplateMustBeInRange");
            }
            // Writes the range template under the same literal key as the getter.
            set {
                this.SetValue<string>("MessageTemplateMustBeInRange", value);
            }
        }

        /// <summary>
        /// Same collection-criteria template as in the other classes, with a calculator below.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the message displayed when the Validation Rule was not checked because a validated" +
            " object is not an element of the target collection.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollection" +
            "OwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }

        /// <summary>
        /// Same suffix template; its calculator reads RuleCollectionProperty.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the additional text that will be displayed in the Validation Error window when the " +
            "Validation Rule applied to a collection property is broken.")]
        [System.ComponentModel.DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements)." +
            "")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }

        /// <summary>
        /// Same skip-null template; its calculator reads RuleBase.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the target properties are not specified.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }

        /// <summary>
        /// Same target-criteria template; its calculator reads RuleBase.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the criteria specified by the RuleBaseProperties.TargetCriteria property is" +
            " not satisfied by the validated object.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s tar" +
            "get criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }

        /// <summary>
        /// Forwards nodeInfo and nodeId to ModelNode; the range node keeps no fields of its own.
        /// </summary>
        public ModelMessageTemplateRuleRange(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) :
                base(nodeInfo, nodeId) {
        }

        /// <summary>
        /// Factory returning a new ModelMessageTemplateRuleRange as ModelNode.
        /// </summary>
        public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleRange_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleRange(nodeInfo, nodeId);
        }

        /// <summary>
        /// Follows the same Root-to-ErrorMessageTemplates chain as the other classes and fails the
        /// same way when Root lacks IModelApplicationValidation.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// The cast to ModelMessageTemplateRuleRange ties this wrapper to range nodes.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRange)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        /// <summary>
        /// Returns the shared collection suffix; editing this node's own suffix does not change
        /// what this returns.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Static form of the suffix calculator for range nodes.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRange)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        /// <summary>
        /// Example: if the root's RuleBase skip-null template is empty, this returns that empty
        /// string as is; nothing here substitutes another default.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Static form of the skip-null calculator for range nodes.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRange)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        /// <summary>
        /// Reads the shared target-criteria template from RuleBase.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Static form of the target-criteria calculator; a wrong node type throws
        /// InvalidCastException.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleRange)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }
}

namespace Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace {
    using System.ComponentModel;
    using System.ComponentModel;
    using DevExpress.ExpressApp.Validation;
    using Ixlatro.Calculation.Module.Win.ModelDifferenceNamespace;


    /// <summary>
    /// Node for value-comparison templates. It has six operator-specific templates, one for each
    /// ValueComparisonType named in their descriptions, plus the four shared templates and
    /// calculators.
    /// </summary>
    public class ModelMessageTemplateRuleValueComparison : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleValueComparison, IModelMessageTemplateRuleCollectionProperty {

        /// <summary>
        /// Each description ties its template to one OperatorType value; this one applies to
        /// ValueComparisonType.Equals. Choosing among the six by operator happens outside this
        /// class; here they are only stored.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is s" +
            "et to ValueComparisonType.Equals.")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be equal to \"{RightOperand}\".")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateMustBeEqualToOperand {
            // Keyed read of the equals template; none of the six operator templates has a
            // calculator.
            get {
                return this.GetValue<string>("MessageTemplateMustBeEqualToOperand");
            }
            set {
                this.SetValue<string>("MessageTemplateMustBeEqualToOperand", value);
            }
        }

        /// <summary>
        /// Template for ValueComparisonType.GreaterThan; like the others, it uses the
        /// {TargetPropertyName} and {RightOperand} tokens.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be greater than \"{RightOperand}\".")]
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is s" +
            "et to ValueComparisonType.GreaterThan.")]
        public string MessageTemplateMustBeGreaterThanOperand {
            // The getter and setter share the key "MessageTemplateMustBeGreaterThanOperand"; the
            // strict and or-equal variants use distinct keys and must not be confused.
            get {
                return this.GetValue<string>("MessageTemplateMustBeGreaterThanOperand");
            }
            set {
                this.SetValue<string>("MessageTemplateMustBeGreaterThanOperand", value);
            }
        }

        /// <summary>
        /// Template for GreaterThanOrEqual. Example: with a right operand of 5, a value of 5
        /// passes, which is why its wording differs from the strict greater-than template.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is s" +
            "et to ValueComparisonType.GreaterThanOrEqual.")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be greater than or equal to \"{RightOperand}\".")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateMustBeGreaterThanOrEqualToOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeGreaterThanOrEqualToOperand");
            }
            set {
                this.SetValue<string>("MessageTemplateMustBeGreaterThanOrEqualToOperand", value);
            }
        }

        /// <summary>
        /// Template for ValueComparisonType.LessThan.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is s" +
            "et to ValueComparisonType.LessThan.")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be less than \"{RightOperand}\".")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateMustBeLessThanOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeLessThanOperand");
            }
            set {
                this.SetValue<string>("MessageTemplateMustBeLessThanOperand", value);
            }
        }

        /// <summary>
        /// Template for LessThanOrEqual.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must be less than or equal to \"{RightOperand}\".")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is s" +
            "et to ValueComparisonType.LessThanOrEqual.")]
        public string MessageTemplateMustBeLessThanOrEqualToOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeLessThanOrEqualToOperand");
            }
            set {
                this.SetValue<string>("MessageTemplateMustBeLessThanOrEqualToOperand", value);
            }
        }

        /// <summary>
        /// Template for NotEquals, the negation of the equals template above.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the text that will be displayed in the Validation Error window when the Validation" +
            " Rule is broken. In effect if the RuleValueComparisonProperties.OperatorType is s" +
            "et to ValueComparisonType.NotEquals.")]
        [System.ComponentModel.DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{RightOperand}\".")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateMustNotBeEqualToOperand {
            // Reads the not-equal template under its own literal key.
            get {
                return this.GetValue<string>("MessageTemplateMustNotBeEqualToOperand");
            }
            set {
                this.SetValue<string>("MessageTemplateMustNotBeEqualToOperand", value);
            }
        }

        /// <summary>
        /// The shared collection-criteria template follows the six operator templates and has a
        /// calculator below.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the message displayed when the Validation Rule was not checked because a validated" +
            " object is not an element of the target collection.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollection" +
            "OwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }

        /// <summary>
        /// Shared suffix template; same key and default as in the other three classes.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the additional text that will be displayed in the Validation Error window when the " +
            "Validation Rule applied to a collection property is broken.")]
        [System.ComponentModel.DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements)." +
            "")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }

        /// <summary>
        /// Shared skip-null template, paired with a RuleBase calculator.
        /// </summary>
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the target properties are not specified.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }

        /// <summary>
        /// Shared target-criteria template, paired with a RuleBase calculator.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("Specifies the template for the message displayed when the Validation Rule was not checked bec" +
            "ause the criteria specified by the RuleBaseProperties.TargetCriteria property is" +
            " not satisfied by the validated object.")]
        [System.ComponentModel.DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s tar" +
            "get criteria.")]
        [System.ComponentModel.Category("Формат")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }

        /// <summary>
        /// Forwards to ModelNode; all ten templates live in the base class's value store.
        /// </summary>
        public ModelMessageTemplateRuleValueComparison(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) :
                base(nodeInfo, nodeId) {
        }

        /// <summary>
        /// Factory returning a new ModelMessageTemplateRuleValueComparison typed as ModelNode.
        /// </summary>
        public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleValueComparison_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleValueComparison(nodeInfo, nodeId);
        }

        /// <summary>
        /// Same chain of casts as in the other classes; the result depends only on the root, not on
        /// this node's operator templates.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// Casts to ModelMessageTemplateRuleValueComparison before delegating.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        /// <summary>
        /// Returns RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix from the
        /// application templates.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Static form of the suffix calculator for comparison nodes.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        /// <summary>
        /// Reads the RuleBase skip-null template, fresh on every call.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Static form of the skip-null calculator; a null node throws NullReferenceException.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        /// <summary>
        /// Reads RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria. With the same root,
        /// all four classes return the same value for it.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Static form of the target-criteria calculator for comparison nodes.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }
}
