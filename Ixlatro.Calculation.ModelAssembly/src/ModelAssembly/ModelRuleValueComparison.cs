/*
 * Holds the settings of one value-comparison validation rule as a node of the application model.
 * Every public property reads and writes its value through the node's GetValue and SetValue, keyed
 * by a string that matches the property's own name. Setters for TargetType, TargetPropertyName,
 * TargetCollectionPropertyName and RightOperandExpression first hand this node and the new value
 * to a library logic hook. The paired calculator methods build default message templates and the
 * Name: an instance method reads them from the application root or from library logic, and a
 * static wrapper casts a base ModelNode and calls it. Nodes are built through the static factory,
 * which only forwards to the constructor.
 */
namespace ModelAssembly {
    using System;
    using System.ComponentModel;
    using DevExpress.Utils;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.CloneObject;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.FileAttachment.Win;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DiffBuilder;
    using DevExpress.ExpressApp.Office.Win;
    using DevExpress.ExpressApp.Scheduler.Win;
    using DevExpress.ExpressApp.Security.Strategy;
    using DevExpress.ExpressApp.TreeListEditors.Win;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.Validation;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Base.General;
    using DevExpress.Persistent.Base.ReportsV2;
    /// <summary>
    /// Implements IModelRuleValueComparison on top of ModelNode, so all state lives in the node's
    /// keyed value store rather than in fields; the class declares no fields of its own.
    /// </summary>
    public class ModelRuleValueComparison : ModelNode, IModelRuleValueComparison {
        /// <summary>
        /// Only passes the node info and id to ModelNode; no property values are set here, so every
        /// getter returns whatever the base store yields until a setter runs.
        /// </summary>
        public ModelRuleValueComparison(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Returns the node typed as the base ModelNode, so a caller holding only node info and an
        /// id can create this rule node without naming the concrete class.
        /// </summary>
        public static ModelNode ModelRuleValueComparison_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleValueComparison(nodeInfo, nodeId);
        }
        /// <summary>
        /// The default text keeps {TargetPropertyName} and {RightOperand} as literal placeholders;
        /// the escaped quotes make them appear in double quotes, for example "Price" must not be
        /// equal to "0".
        /// </summary>
        [DefaultValueAttribute("\"{TargetPropertyName}\" must not be equal to \"{RightOperand}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the V" +
            "alidation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorTyp" +
            "e is set to ValueComparisonType.NotEquals.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateMustNotBeEqualToOperand {
            get {
                // The key string must stay identical in getter and setter; if only one were
                // renamed, reads and writes would go to different slots and a set value would seem
                // lost.
                return GetValue<string>("MessageTemplateMustNotBeEqualToOperand");
            }
            set {
                SetValue<string>("MessageTemplateMustNotBeEqualToOperand", value);
            }
        }
        /// <summary>
        /// Same placeholder scheme as the not-equal template, used when the operator is Equals
        /// according to the description.
        /// </summary>
        [DefaultValueAttribute("\"{TargetPropertyName}\" must be equal to \"{RightOperand}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the V" +
            "alidation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorTyp" +
            "e is set to ValueComparisonType.Equals.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateMustBeEqualToOperand {
            get {
                return GetValue<string>("MessageTemplateMustBeEqualToOperand");
            }
            set {
                SetValue<string>("MessageTemplateMustBeEqualToOperand", value);
            }
        }
        /// <summary>
        /// Reads as "Price" must be greater than "0" once the placeholders are filled with a
        /// property name and an operand.
        /// </summary>
        [DefaultValueAttribute("\"{TargetPropertyName}\" must be greater than \"{RightOperand}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the V" +
            "alidation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorTyp" +
            "e is set to ValueComparisonType.GreaterThan.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateMustBeGreaterThanOperand {
            get {
                return GetValue<string>("MessageTemplateMustBeGreaterThanOperand");
            }
            set {
                SetValue<string>("MessageTemplateMustBeGreaterThanOperand", value);
            }
        }
        /// <summary>
        /// Inclusive counterpart of the greater-than template; only the wording differs, the
        /// placeholders are the same.
        /// </summary>
        [DefaultValueAttribute("\"{TargetPropertyName}\" must be greater than or equal to \"{RightOperand}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the V" +
            "alidation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorTyp" +
            "e is set to ValueComparisonType.GreaterThanOrEqual.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateMustBeGreaterThanOrEqualToOperand {
            get {
                return GetValue<string>("MessageTemplateMustBeGreaterThanOrEqualToOperand");
            }
            set {
                SetValue<string>("MessageTemplateMustBeGreaterThanOrEqualToOperand", value);
            }
        }
        /// <summary>
        /// Strict less-than message; like the others it is marked localizable so each language can
        /// hold its own text.
        /// </summary>
        [DefaultValueAttribute("\"{TargetPropertyName}\" must be less than \"{RightOperand}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the V" +
            "alidation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorTyp" +
            "e is set to ValueComparisonType.LessThan.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateMustBeLessThanOperand {
            get {
                return GetValue<string>("MessageTemplateMustBeLessThanOperand");
            }
            set {
                SetValue<string>("MessageTemplateMustBeLessThanOperand", value);
            }
        }
        /// <summary>
        /// Inclusive less-than message, with the same two placeholders as the other comparison
        /// templates.
        /// </summary>
        [DefaultValueAttribute("\"{TargetPropertyName}\" must be less than or equal to \"{RightOperand}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the V" +
            "alidation Rule is broken. In effect if the RuleValueComparisonProperties.OperatorTyp" +
            "e is set to ValueComparisonType.LessThanOrEqual.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateMustBeLessThanOrEqualToOperand {
            get {
                return GetValue<string>("MessageTemplateMustBeLessThanOrEqualToOperand");
            }
            set {
                SetValue<string>("MessageTemplateMustBeLessThanOrEqualToOperand", value);
            }
        }
        /// <summary>
        /// A suffix rather than a whole message: it names the owner type and collection property
        /// through {TargetCollectionOwnerType} and {TargetCollectionPropertyName}.
        /// </summary>
        [DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection " +
            "elements).")]
        [DescriptionAttribute("Specifies the additional text that will be displayed in the Validation Error win" +
            "dow when the Validation Rule applied to a collection property is broken.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        /// <summary>
        /// Uses {Id} so the skipped-rule message names the rule itself, plus the collection owner
        /// and property placeholders.
        /// </summary>
        [DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{Tar" +
            "getCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [DescriptionAttribute("Specifies the message displayed when the Validation Rule was not checked because" +
            " a validated object is not an element of the target collection.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        /// <summary>
        /// RefreshProperties.All asks a property grid to re-read every property after this one
        /// changes, since the choice of target type can affect what the others offer.
        /// </summary>
        [RefreshPropertiesAttribute(RefreshProperties.All)]
        [DescriptionAttribute("Specifies the type of the object for which the Validation Rule will be checked.")]
        [TypeConverterAttribute("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.P" +
            "ersistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [CategoryAttribute("Данные")]
        public Type TargetType {
            get {
                return GetValue<Type>("TargetType");
            }
            set {
                // The hook receives this node, viewed as IRuleBaseProperties, together with the
                // incoming type before SetValue runs; if it throws, the new type is never stored.
                RuleBasePropertiesLogic.BeforeSet_TargetType((DevExpress.Persistent.Validation.IRuleBaseProperties)this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        /// <summary>
        /// Names the property whose value is compared; the comparison templates insert this name
        /// where they show {TargetPropertyName}.
        /// </summary>
        [DescriptionAttribute("Specifies the property which must satisfy the Validation Rule.")]
        [CategoryAttribute("Данные")]
        public string TargetPropertyName {
            get {
                return GetValue<string>("TargetPropertyName");
            }
            set {
                // Runs before storing, with this node seen as IRulePropertyValueProperties; an
                // exception here leaves the old name in place.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName((DevExpress.Persistent.Validation.IRulePropertyValueProperties)this, value);
                SetValue<string>("TargetPropertyName", value);
            }
        }
        /// <summary>
        /// The type converter is named by an assembly-qualified string, so it is looked up by name
        /// rather than referenced at compile time.
        /// </summary>
        [DescriptionAttribute("If the Validation Rule is applied to a collection property, specifies the type i" +
            "n which the collection property is declared.")]
        [TypeConverterAttribute("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v" +
            "20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [CategoryAttribute("Данные")]
        public Type TargetCollectionOwnerType {
            get {
                return GetValue<Type>("TargetCollectionOwnerType");
            }
            set {
                // Unlike the other target setters, this one stores the type directly with no
                // preceding logic hook.
                SetValue<Type>("TargetCollectionOwnerType", value);
            }
        }
        [DescriptionAttribute("Specifies the collection property for which the current Validation Rule will be c" +
            "hecked.")]
        [CategoryAttribute("Данные")]
        public string TargetCollectionPropertyName {
            get {
                return GetValue<string>("TargetCollectionPropertyName");
            }
            set {
                // The collection-property hook runs first with this node as
                // IRuleCollectionPropertyProperties, then the name is stored; the order means the
                // hook sees the value before it is committed.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName((DevExpress.Persistent.Validation.IRuleCollectionPropertyProperties)this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }
        [DescriptionAttribute("Specifies the aggregate function to be checked by the Validation Rule, if a Rule " +
            "is applied to a collection property.")]
        [CategoryAttribute("Поведение")]
        public System.Nullable<DevExpress.Data.Filtering.Aggregate> TargetCollectionAggregate {
            get {
                return GetValue<System.Nullable<DevExpress.Data.Filtering.Aggregate>>("TargetCollectionAggregate");
            }
            set {
                SetValue<System.Nullable<DevExpress.Data.Filtering.Aggregate>>("TargetCollectionAggregate", value);
            }
        }
        /// <summary>
        /// Defaults to false, so a new rule is not inverted unless this is set.
        /// </summary>
        [DefaultValueAttribute(false)]
        [DescriptionAttribute("Specifies whether the Validation Rule is applied directly.")]
        [CategoryAttribute("Поведение")]
        public bool InvertResult {
            get {
                return GetValue<bool>("InvertResult");
            }
            set {
                SetValue<bool>("InvertResult", value);
            }
        }
        /// <summary>
        /// Defaults to true: by its description null, empty strings and minimal dates are skipped
        /// unless this is cleared.
        /// </summary>
        [DefaultValueAttribute(true)]
        [DescriptionAttribute("Specifies whether the Validation Rule is checked for the properties that are set" +
            " to null (Nothing in VB), an empty string (for string type properties) or a minim" +
            "al date (for DateTime type properties).")]
        [CategoryAttribute("Поведение")]
        public bool SkipNullOrEmptyValues {
            get {
                return GetValue<bool>("SkipNullOrEmptyValues");
            }
            set {
                SetValue<bool>("SkipNullOrEmptyValues", value);
            }
        }
        /// <summary>
        /// Template shown when a rule is skipped for an empty target; {Id} is replaced by the
        /// rule's id.
        /// </summary>
        [DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was no" +
            "t checked because the target properties are not specified.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        /// <summary>
        /// Message for the case where TargetCriteria is not met by the validated object, again
        /// keyed to the rule by {Id}.
        /// </summary>
        [DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s" +
            " target criteria.")]
        [DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was no" +
            "t checked because the criteria specified by the RuleBaseProperties.TargetCriteria" +
            " property is not satisfied by the validated object.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        /// <summary>
        /// The editor is given as two assembly-qualified type names, a criteria editor control and
        /// the UITypeEditor base it is used as, so a designer can open a criteria builder for this
        /// string.
        /// </summary>
        [DescriptionAttribute("Specifies the criteria that must be satisfied by the validated object to allow ch" +
            "ecking the Validation Rule.")]
        [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.E" +
            "xpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d" +
            "700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, " +
            "PublicKeyToken=b03f5f7f11d50a3a")]
        [CategoryAttribute("Поведение")]
        public string TargetCriteria {
            // Stored as a plain string; nothing here parses or checks it, so a malformed criteria
            // text is accepted on set.
            get {
                return GetValue<string>("TargetCriteria");
            }
            set {
                SetValue<string>("TargetCriteria", value);
            }
        }
        /// <summary>
        /// A single string holds the context ids; the converter named here handles turning it to
        /// and from the values offered in a designer.
        /// </summary>
        [TypeConverterAttribute("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.P" +
            "ersistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d175" +
            "4d700e49a")]
        [DescriptionAttribute("Specifies the Contexts for checking the current Validation Rule.")]
        [CategoryAttribute("Поведение")]
        public string TargetContextIDs {
            get {
                return GetValue<string>("TargetContextIDs");
            }
            set {
                SetValue<string>("TargetContextIDs", value);
            }
        }
        /// <summary>
        /// Without an explicit value the rule reports an Error result, per the default attribute.
        /// </summary>
        [DefaultValueAttribute(DevExpress.Persistent.Validation.ValidationResultType.Error)]
        [CategoryAttribute("Поведение")]
        public DevExpress.Persistent.Validation.ValidationResultType ResultType {
            get {
                return GetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType");
            }
            set {
                SetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType", value);
            }
        }
        /// <summary>
        /// Free text that, by its description, replaces the MessageTemplate properties above when a
        /// rule is broken; it has no default attribute.
        /// </summary>
        [DescriptionAttribute("Specifies a custom informational text that is displayed in a validation error me" +
            "ssage for a broken Validation Rule, instead of the default message templates spec" +
            "ified by the MessageTemplate... properties.")]
        [CategoryAttribute("Формат")]
        [LocalizableAttribute(true)]
        public string CustomMessageTemplate {
            get {
                return GetValue<string>("CustomMessageTemplate");
            }
            set {
                SetValue<string>("CustomMessageTemplate", value);
            }
        }
        /// <summary>
        /// Name carries no category attribute, unlike the other properties; its computed value
        /// comes from GetNameCalculator below.
        /// </summary>
        [LocalizableAttribute(true)]
        [DescriptionAttribute("Specifies the name of the Validation Rule.")]
        public string Name {
            get {
                return GetValue<string>("Name");
            }
            set {
                SetValue<string>("Name", value);
            }
        }
        /// <summary>
        /// Walks from the model root: it casts Root to IModelApplicationValidation, takes
        /// Validation.ErrorMessageTemplates, views that as
        /// IModelValidationDefaultErrorMessageTemplatesExtender and reads the equal template from
        /// its RuleValueComparison node. Any failed cast throws InvalidCastException, so the root
        /// must offer these interfaces.
        /// </summary>
        public string GetMessageTemplateMustBeEqualToOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeEqualToOperand;
        }
        /// <summary>
        /// Takes the base ModelNode and casts it to this class before delegating; passing a node of
        /// another type throws InvalidCastException. The result is boxed as object.
        /// </summary>
        public static object GetStaticMessageTemplateMustBeEqualToOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeEqualToOperandCalculator();
        }
        /// <summary>
        /// Same root walk as the equal calculator, ending at the application-wide greater-than
        /// template, so a rule node without its own text can show the shared one.
        /// </summary>
        public string GetMessageTemplateMustBeGreaterThanOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeGreaterThanOperand;
        }
        /// <summary>
        /// Static adapter for the greater-than calculator, with the same cast requirement on node.
        /// </summary>
        public static object GetStaticMessageTemplateMustBeGreaterThanOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeGreaterThanOperandCalculator();
        }
        /// <summary>
        /// Reads the shared greater-than-or-equal template through the same chain of casts from
        /// Root.
        /// </summary>
        public string GetMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeGreaterThanOrEqualToOperand;
        }
        /// <summary>
        /// Static adapter for the inclusive greater-than calculator; the string comes back typed as
        /// object.
        /// </summary>
        public static object GetStaticMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator();
        }
        /// <summary>
        /// Reads the shared less-than template from the root's error message templates.
        /// </summary>
        public string GetMessageTemplateMustBeLessThanOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeLessThanOperand;
        }
        /// <summary>
        /// Static adapter for the less-than calculator; node must be a ModelRuleValueComparison.
        /// </summary>
        public static object GetStaticMessageTemplateMustBeLessThanOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeLessThanOperandCalculator();
        }
        /// <summary>
        /// Reads the shared less-than-or-equal template via the same route.
        /// </summary>
        public string GetMessageTemplateMustBeLessThanOrEqualToOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeLessThanOrEqualToOperand;
        }
        /// <summary>
        /// Static adapter for the inclusive less-than calculator.
        /// </summary>
        public static object GetStaticMessageTemplateMustBeLessThanOrEqualToOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustBeLessThanOrEqualToOperandCalculator();
        }
        /// <summary>
        /// Reads the shared not-equal template; together with the five above it covers each
        /// comparison-message property of this class.
        /// </summary>
        public string GetMessageTemplateMustNotBeEqualToOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustNotBeEqualToOperand;
        }
        /// <summary>
        /// Static adapter for the not-equal calculator.
        /// </summary>
        public static object GetStaticMessageTemplateMustNotBeEqualToOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateMustNotBeEqualToOperandCalculator();
        }
        /// <summary>
        /// The collection templates are reached by casting the shared RuleValueComparison node to
        /// IModelMessageTemplateRuleCollectionProperty, so that node must implement this interface
        /// too or the cast throws.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleValueComparison)).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        /// <summary>
        /// Static adapter for the collection-criteria template calculator.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Same collection-interface cast as above, reading the shared suffix that is appended for
        /// collection properties.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleValueComparison)).MessageTemplateCollectionValidationMessageSuffix;
        }
        /// <summary>
        /// Static adapter for the suffix calculator, boxing the string as object.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Unlike the template calculators, the name is not read from the root; library logic
        /// derives it from this node viewed as IRuleBaseProperties.
        /// </summary>
        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name((DevExpress.Persistent.Validation.IRuleBaseProperties)this);
        }
        /// <summary>
        /// Static adapter for the name calculator; node must be of this class.
        /// </summary>
        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetNameCalculator();
        }
        /// <summary>
        /// Here the shared node is viewed as IModelMessageTemplateRuleBase, the interface that
        /// carries the skip-empty-values template.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleValueComparison)).MessageTemplateSkipNullOrEmptyValues;
        }
        /// <summary>
        /// Static adapter for the skip-empty-values calculator.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Uses the same IModelMessageTemplateRuleBase view to read the shared target-criteria
        /// template.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleValueComparison)).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        /// <summary>
        /// Static adapter for the target-criteria calculator; like the others it returns object so
        /// all wrappers share one signature.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        /// <summary>
        /// Explicit interface member: code holding this node as IRuleBaseProperties reads and
        /// writes the node's own base Id, so both views always share one identifier.
        /// </summary>
        string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
            get {
                return base.Id;
            }
            set {
                base.Id = value;
            }
        }
        /// <summary>
        /// Typed object but edited through a StringConverter, so a designer shows and accepts the
        /// operand as text; the comparison templates show it where {RightOperand} appears.
        /// </summary>
        [TypeConverterAttribute("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, " +
            "PublicKeyToken=b77a5c561934e089")]
        [DescriptionAttribute("Specifies the value to be compared with the target property\'s value.")]
        [CategoryAttribute("Данные")]
        public object RightOperand {
            get {
                return GetValue<object>("RightOperand");
            }
            set {
                SetValue<object>("RightOperand", value);
            }
        }
        /// <summary>
        /// An expression alternative to the literal RightOperand; both are stored under separate
        /// keys and nothing here clears one when the other is set.
        /// </summary>
        [DescriptionAttribute("Specifies the value to be compared with the target property\'s value.")]
        [CategoryAttribute("Данные")]
        public string RightOperandExpression {
            get {
                return GetValue<string>("RightOperandExpression");
            }
            set {
                // The logic hook sees this node as IRuleValueComparisonProperties and the new
                // expression before it is stored.
                RuleValueComparisonPropertiesLogic.BeforeSet_RightOperandExpression((DevExpress.Persistent.Validation.IRuleValueComparisonProperties)this, value);
                SetValue<string>("RightOperandExpression", value);
            }
        }
        /// <summary>
        /// Chooses which comparison the rule applies; per the template descriptions each value
        /// lines up with one of the six MessageTemplateMust... properties.
        /// </summary>
        [DescriptionAttribute("Specifies the operator type to be used for comparison.")]
        [CategoryAttribute("Данные")]
        public DevExpress.Persistent.Validation.ValueComparisonType OperatorType {
            get {
                return GetValue<DevExpress.Persistent.Validation.ValueComparisonType>("OperatorType");
            }
            set {
                SetValue<DevExpress.Persistent.Validation.ValueComparisonType>("OperatorType", value);
            }
        }
    }
}
