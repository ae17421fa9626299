/*
 * Models a regular-expression validation rule as an application-model node. The pattern, the
 * target property, optional collection settings and the common rule settings are all kept in the
 * node's store through GetValue and SetValue, keyed by property name. Designer attributes supply
 * descriptions, categories, converters, editors and default message texts. The calculators near
 * the end climb to the model root, reach the shared ErrorMessageTemplates node and return
 * templates from its RuleRegularExpression entry. Setters for TargetPropertyName,
 * TargetCollectionPropertyName and TargetType call a logic helper first, and the interface Id is
 * the node's own Id.
 */
namespace ModelAssembly
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Validation;
    using DevExpress.Persistent.Validation;

    /// <summary>
    /// All state lives in the ModelNode base. Each property's getter and setter share one key
    /// string, and that string must stay identical for both to reach the same stored value.
    /// </summary>
    public class ModelRuleRegularExpression : ModelNode, IModelRuleRegularExpression {
        public ModelRuleRegularExpression(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Wraps the constructor in a static method returning ModelNode, so creation can be
        /// supplied as a method group with the (ModelNodeInfo, string) shape.
        /// </summary>
        public static ModelNode ModelRuleRegularExpression_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleRegularExpression(nodeInfo, nodeId);
        }
        /// <summary>
        /// The pattern is kept as text and is neither compiled nor checked here, so an invalid
        /// expression is stored as is. LocalizableAttribute(true) marks it as a value that may
        /// differ per language.
        /// </summary>
        [DescriptionAttribute("Specifies the pattern which the target property must match.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Данные")]
        public string Pattern {
            get {
                return GetValue<string>("Pattern");
            }
            set {
                SetValue<string>("Pattern", value);
            }
        }
        /// <summary>
        /// The default text uses {TargetPropertyName} and {Pattern}, both properties of this node.
        /// GetMessageTemplateMustMatchPatternCalculator reads the shared counterpart from the
        /// RuleRegularExpression templates entry.
        /// </summary>
        [DefaultValueAttribute("\"{TargetPropertyName}\" must match the following pattern: \"{Pattern}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the " +
            "Validation Rule is broken.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Формат")]
        public string MessageTemplateMustMatchPattern {
            get {
                return GetValue<string>("MessageTemplateMustMatchPattern");
            }
            set {
                SetValue<string>("MessageTemplateMustMatchPattern", value);
            }
        }
        [DescriptionAttribute("Specifies the property which must satisfy the Validation Rule.")]
        [CategoryAttribute("Данные")]
        public string TargetPropertyName {
            get {
                return GetValue<string>("TargetPropertyName");
            }
            set {
                // RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName runs ahead of
                // SetValue and still sees the old property name in the node. If it throws, nothing
                // is stored.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value);
            }
        }
        /// <summary>
        /// Holds a System.Type. StringToTypeConverter, named by string so no editor assembly is
        /// referenced at compile time, turns it to and from text in an editor.
        /// </summary>
        [DescriptionAttribute("If the Validation Rule is applied to a collection property, specifies the type in " +
            "which the collection property is declared.")]
        [TypeConverterAttribute("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1" +
            ", Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [CategoryAttribute("Данные")]
        public Type TargetCollectionOwnerType {
            get {
                return GetValue<Type>("TargetCollectionOwnerType");
            }
            set {
                SetValue<Type>("TargetCollectionOwnerType", value);
            }
        }
        [DescriptionAttribute("Specifies the collection property for which the current Validation Rule will be ch" +
            "ecked.")]
        [CategoryAttribute("Данные")]
        public string TargetCollectionPropertyName {
            get {
                return GetValue<string>("TargetCollectionPropertyName");
            }
            set {
                // Same ordering as TargetPropertyName: the collection logic helper runs first, and
                // the store is written second.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }
        /// <summary>
        /// The default uses {Id} plus the owner type and collection property name, so it reads
        /// sensibly only once both collection properties above are set.
        /// </summary>
        [DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{Targe" +
            "tCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [DescriptionAttribute("Specifies the message displayed when the Validation Rule was not checked because a v" +
            "alidated object is not an element of the target collection.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Формат")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        /// <summary>
        /// The placeholders join owner type and property with a dot. For example, owner Customer
        /// and property Phones would read Customer.Phones once filled in.
        /// </summary>
        [DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection " +
            "elements).")]
        [DescriptionAttribute("Specifies the additional text that will be displayed in the Validation Error windo" +
            "w when the Validation Rule applied to a collection property is broken.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Формат")]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        /// <summary>
        /// No attribute default. GetNameCalculator below derives the name through
        /// RuleBasePropertiesLogic.Get_Name instead.
        /// </summary>
        [DescriptionAttribute("Specifies the name of the Validation Rule.")]
        [LocalizableAttribute(true)]
        public string Name {
            get {
                return GetValue<string>("Name");
            }
            set {
                SetValue<string>("Name", value);
            }
        }
        /// <summary>
        /// Declares no default and has no calculator in this class, unlike the MessageTemplate
        /// properties.
        /// </summary>
        [DescriptionAttribute("Specifies a custom informational text that is displayed in a validation error mess" +
            "age for a broken Validation Rule, instead of the default message templates speci" +
            "fied by the MessageTemplate... properties.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Формат")]
        public string CustomMessageTemplate {
            get {
                return GetValue<string>("CustomMessageTemplate");
            }
            set {
                SetValue<string>("CustomMessageTemplate", value);
            }
        }
        /// <summary>
        /// RefreshProperties.All asks a property grid to reload every property after this one
        /// changes. The two converter and editor names are strings, resolved only by whatever reads
        /// the attributes.
        /// </summary>
        [RefreshPropertiesAttribute(RefreshProperties.All)]
        [TypeConverterAttribute("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress" +
            ".Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d17" +
            "54d700e49a")]
        [DescriptionAttribute("Specifies the type of the object for which the Validation Rule will be checked.")]
        [CategoryAttribute("Данные")]
        public Type TargetType {
            get {
                return GetValue<Type>("TargetType");
            }
            set {
                // The base-properties helper gets the new type before SetValue writes it. An
                // exception there keeps the previous TargetType.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        /// <summary>
        /// Declared default is ValidationResultType.Error. DefaultValueAttribute informs designers
        /// and serialization but never writes the value into the store.
        /// </summary>
        [DefaultValueAttribute(ValidationResultType.Error)]
        [CategoryAttribute("Поведение")]
        public ValidationResultType ResultType {
            get {
                return GetValue<ValidationResultType>("ResultType");
            }
            set {
                SetValue<ValidationResultType>("ResultType", value);
            }
        }
        /// <summary>
        /// Contexts are one string value. DefaultValidationContextsConverter handles its conversion
        /// when edited.
        /// </summary>
        [TypeConverterAttribute("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.P" +
            "ersistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754" +
            "d700e49a")]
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
        /// Declared default is true. Its companion text is MessageTemplateSkipNullOrEmptyValues
        /// just below.
        /// </summary>
        [DefaultValueAttribute(true)]
        [DescriptionAttribute("Specifies whether the Validation Rule is checked for the properties that are set t" +
            "o null (Nothing in VB), an empty string (for string type properties) or a minima" +
            "l date (for DateTime type properties).")]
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
        /// The default text names only {Id}. The shared version is read through
        /// IModelMessageTemplateRuleBase by the matching calculator.
        /// </summary>
        [DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not ch" +
            "ecked because the target properties are not specified.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Формат")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        /// <summary>
        /// Text for an object that fails TargetCriteria, the only criteria string this rule type
        /// has.
        /// </summary>
        [DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rul" +
            "e\'s target criteria.")]
        [DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not ch" +
            "ecked because the criteria specified by the RuleBaseProperties.TargetCriteria pr" +
            "operty is not satisfied by the validated object.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Формат")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        /// <summary>
        /// Gates whether the rule is checked at all, by its description. It is stored as raw text,
        /// and its editor is referenced by name only.
        /// </summary>
        [DescriptionAttribute("Specifies the criteria that must be satisfied by the validated object to allow chec" +
            "king the Validation Rule.")]
        [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress" +
            ".ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754" +
            "d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neu" +
            "tral, PublicKeyToken=b03f5f7f11d50a3a")]
        [CategoryAttribute("Поведение")]
        public string TargetCriteria {
            get {
                return GetValue<string>("TargetCriteria");
            }
            set {
                SetValue<string>("TargetCriteria", value);
            }
        }
        /// <summary>
        /// Casts Root to IModelApplicationValidation, takes Validation.ErrorMessageTemplates, casts
        /// it to IModelValidationDefaultErrorMessageTemplatesExtender and reads
        /// RuleRegularExpression. A missing interface raises InvalidCastException, and a null link
        /// raises NullReferenceException.
        /// </summary>
        public string GetMessageTemplateMustMatchPatternCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRegularExpression.MessageTemplateMustMatchPattern;
        }
        /// <summary>
        /// Returns the instance result as object. A node of any other class throws
        /// InvalidCastException, and a null node throws NullReferenceException.
        /// </summary>
        public static object GetStaticMessageTemplateMustMatchPatternCalculator(ModelNode node) {
            return ((ModelRuleRegularExpression)(node)).GetMessageTemplateMustMatchPatternCalculator();
        }
        /// <summary>
        /// Also casts the RuleRegularExpression node to
        /// IModelMessageTemplateRuleCollectionProperty, which that node must implement.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRegularExpression)).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleRegularExpression)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Same collection-interface cast as the previous calculator, reading the suffix template.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRegularExpression)).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleRegularExpression)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// The name is not read from shared templates; RuleBasePropertiesLogic.Get_Name computes it
        /// from this node.
        /// </summary>
        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleRegularExpression)(node)).GetNameCalculator();
        }
        /// <summary>
        /// Uses IModelMessageTemplateRuleBase on the same RuleRegularExpression node, not the
        /// collection interface.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRegularExpression)).MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleRegularExpression)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Base-interface path again, returning the target-criteria template.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRegularExpression)).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleRegularExpression)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        /// <summary>
        /// Explicit implementation with no storage of its own. Both accessors forward to
        /// ModelNode.Id, so rule Id and node Id never diverge.
        /// </summary>
        string IRuleBaseProperties.Id {
            get {
                return base.Id;
            }
            set {
                base.Id = value;
            }
        }
    }
}
