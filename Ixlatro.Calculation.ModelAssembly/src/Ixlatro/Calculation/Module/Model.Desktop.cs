/*
 * Describes two kinds of validation rule as nodes of an application model: one that requires a
 * Boolean property to be true, and one that requires a value to fall between a minimum and a
 * maximum. Every property keeps its value in the node's own store through GetValue and SetValue,
 * keyed by a string that matches the property name. A few setters first pass the new value to a
 * shared logic class's BeforeSet_ hook, so that logic runs before anything is stored. The
 * Get...Calculator methods walk from the model's Root to the application-wide validation error
 * message templates and read the entry for the matching rule kind. Each of them has a static twin
 * that takes a plain ModelNode and casts it back to the concrete class.
 */
namespace Ixlatro.Calculation.Module {
    using System;
    using System.ComponentModel;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Security;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Scheduler.Win;
    using DevExpress.ExpressApp.Office.Win;
    using DevExpress.ExpressApp.FileAttachments.Win;
    using DevExpress.ExpressApp.Win.Templates;
    using DevExpress.Persistent.Validation;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraBars;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp.Validation;
    /// <summary>
    /// Model node for a rule on a Boolean property. It exposes the rule settings declared by
    /// IModelRuleFromBoolProperty as stored node values. The Category strings group the members
    /// into three sets in a property grid, and the same three category strings recur on
    /// ModelRuleRange.
    /// </summary>
    public class ModelRuleFromBoolProperty : ModelNode, IModelRuleFromBoolProperty {
        /// <summary>
        /// DefaultValue is only component-model metadata that designers and property grids read. It
        /// stores nothing. The application-wide text for this template comes from
        /// GetMessageTemplateMustBeTrueCalculator further down. The braces in the default text name
        /// TargetPropertyName, a property of this same node.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be set to true.")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateMustBeTrue {
            // The string key must spell the property name exactly. A typo would read and write a
            // separate slot, so the getter and the setter would stop seeing each other's value.
            get { return GetValue<String>("MessageTemplateMustBeTrue"); }
            set { SetValue<String>("MessageTemplateMustBeTrue", value); }
        }
        /// <summary>
        /// Free text with no hook in its setter. Nothing in this class checks that the names it
        /// lists exist on TargetType.
        /// </summary>
        [Description("Specifies the names of the properties to be highlighted when the Validation Rule is broken.")]
        [Category("Данные")]
        public String UsedProperties {
            get { return GetValue<String>("UsedProperties"); }
            set { SetValue<String>("UsedProperties", value); }
        }
        [Description("Specifies the property which must satisfy the Validation Rule.")]
        [Category("Данные")]
        public String TargetPropertyName {
            get { return GetValue<String>("TargetPropertyName"); }
            set {
                // The hook runs before SetValue, so while it runs the node still holds the old
                // TargetPropertyName. If the hook throws, the exception leaves the setter before
                // SetValue, and the previous value stays stored.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<String>("TargetPropertyName", value);
            }
        }
        [Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared.")]
        [Category("Данные")]
        [System.ComponentModel.TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }
        [Description("Specifies the collection property for which the current Validation Rule will be checked.")]
        [Category("Данные")]
        public String TargetCollectionPropertyName {
            get { return GetValue<String>("TargetCollectionPropertyName"); }
            set {
                // Same pattern as TargetPropertyName: the collection-property hook runs first, and
                // the value is stored only if the hook returns normally.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<String>("TargetCollectionPropertyName", value);
            }
        }
        /// <summary>
        /// The placeholders {TargetCollectionOwnerType} and {TargetCollectionPropertyName} match
        /// two properties of this node. {Id} matches the Id exposed through IRuleBaseProperties at
        /// the end of the class.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateCollectionValidationMessageSuffix {
            get { return GetValue<String>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<String>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }
        [Description("Specifies the name of the Validation Rule.")]
        [Localizable(true)]
        public String Name {
            get { return GetValue<String>("Name"); }
            set { SetValue<String>("Name", value); }
        }
        [Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties.")]
        [Category("Формат")]
        [Localizable(true)]
        public String CustomMessageTemplate {
            // Stored as plain text alongside the MessageTemplate... properties. Nothing in this
            // class chooses between it and them.
            get { return GetValue<String>("CustomMessageTemplate"); }
            set { SetValue<String>("CustomMessageTemplate", value); }
        }
        /// <summary>
        /// RefreshProperties.All makes a property grid re-read every property of this node after
        /// TargetType changes. Values and editors that depend on the target type then refresh
        /// together.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Description("Specifies the type of the object for which the Validation Rule will be checked.")]
        [Category("Данные")]
        [System.ComponentModel.TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetType {
            get { return GetValue<Type>("TargetType"); }
            set {
                // BeforeSet_TargetType receives this node and the new Type before the value is
                // stored. A throw from it leaves the old TargetType in place.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        /// <summary>
        /// ValidationResultType.Error is metadata for designers, as with the other DefaultValue
        /// attributes. Reading the property returns whatever GetValue yields for the "ResultType"
        /// key.
        /// </summary>
        [DefaultValue(ValidationResultType.Error)]
        [Category("Поведение")]
        public ValidationResultType ResultType {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }
        [Description("Specifies the Contexts for checking the current Validation Rule.")]
        [Category("Поведение")]
        [System.ComponentModel.TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public String TargetContextIDs {
            // Kept as one string. The DefaultValidationContextsConverter attribute gives a
            // property grid its conversion between that text and the contexts it offers.
            get { return GetValue<String>("TargetContextIDs"); }
            set { SetValue<String>("TargetContextIDs", value); }
        }
        [DefaultValue(false)]
        [Description("Specifies whether the Validation Rule is applied directly.")]
        [Category("Поведение")]
        public Boolean InvertResult {
            // A Boolean stored under "InvertResult", with false declared as its designer default.
            get { return GetValue<Boolean>("InvertResult"); }
            set { SetValue<Boolean>("InvertResult", value); }
        }
        [DefaultValue(true)]
        [Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
        [Category("Поведение")]
        public Boolean SkipNullOrEmptyValues {
            // Declared default is true. Its companion text is
            // MessageTemplateSkipNullOrEmptyValues, whose application-wide value comes from
            // GetMessageTemplateSkipNullOrEmptyValuesCalculator.
            get { return GetValue<Boolean>("SkipNullOrEmptyValues"); }
            set { SetValue<Boolean>("SkipNullOrEmptyValues", value); }
        }
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateSkipNullOrEmptyValues {
            get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        [Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule.")]
        [Category("Поведение")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String TargetCriteria {
            // Stored as raw criteria text, with no parsing or checking in this setter. The Editor
            // attribute names a criteria editor control and UITypeEditor as its base, so the
            // desktop model editor can offer that control for this field.
            get { return GetValue<String>("TargetCriteria"); }
            set { SetValue<String>("TargetCriteria", value); }
        }
        /// <summary>
        /// Passes the node metadata and the node id straight to ModelNode. The class adds no fields
        /// of its own, and every value lives in the base node's store.
        /// </summary>
        public ModelRuleFromBoolProperty(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        /// <summary>
        /// Static factory with the same two parameters as the constructor. Because its signature
        /// matches, a delegate can create this node type from a ModelNodeInfo and an id alone.
        /// </summary>
        public static ModelNode ModelRuleFromBoolProperty_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleFromBoolProperty(nodeInfo, nodeId);
        }
        public string GetMessageTemplateMustBeTrueCalculator() {
            // Runs a chain of explicit casts: Root to IModelApplicationValidation, then its
            // Validation.ErrorMessageTemplates to the extender interface, then
            // RuleFromBoolProperty's template. If Root lacks that interface, the cast throws
            // InvalidCastException. If Root is null, the cast yields null and the .Validation
            // access throws NullReferenceException.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty.MessageTemplateMustBeTrue;
        }
        public static object GetStaticMessageTemplateMustBeTrueCalculator(ModelNode node) {
            // Casts an untyped ModelNode back to this class and returns the string as object.
            // Passing a ModelRuleRange node here throws InvalidCastException, because the two
            // classes share only ModelNode as a base.
            return ((ModelRuleFromBoolProperty)node).GetMessageTemplateMustBeTrueCalculator();
        }
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            // The per-rule template node is cast once more, to
            // IModelMessageTemplateRuleCollectionProperty, to reach the collection-related
            // template declared on that interface.
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            // Same path as the method above, ending at the collection message suffix of the
            // Boolean-rule template node.
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleFromBoolProperty)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        public string GetNameCalculator() {
            // Unlike the template calculators, this one does not touch Root. It hands the whole
            // node to RuleBasePropertiesLogic.Get_Name and returns that result.
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node) {
            // Static twin of GetNameCalculator, with the same cast rule: the node passed in must
            // be a ModelRuleFromBoolProperty.
            return ((ModelRuleFromBoolProperty)node).GetNameCalculator();
        }
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            // Reads the skipped-on-empty template through IModelMessageTemplateRuleBase. The
            // collection-related templates go through IModelMessageTemplateRuleCollectionProperty
            // instead.
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty).MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleFromBoolProperty)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            // Same Root-to-template chain, ending at the text for a target object that fails
            // TargetCriteria.
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleFromBoolProperty).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
            // Explicit implementation, so only callers holding an IRuleBaseProperties reference
            // use it. Reading or writing Id that way reaches ModelNode's own Id directly. The rule
            // id and the node id are therefore the same value, and renaming one renames the other.
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
    
    /// <summary>
    /// Model node for a range rule. It repeats the property and calculator layout of
    /// ModelRuleFromBoolProperty and adds the minimum and maximum values, the expressions for them,
    /// and an aggregate for collections. Its calculators read the RuleRange entry of the
    /// application templates instead of RuleFromBoolProperty.
    /// </summary>
    public class ModelRuleRange : ModelNode, IModelRuleRange {
        [Description("Specifies the minimum value allowed for the property value.")]
        [Category("Данные")]
        [System.ComponentModel.TypeConverter("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")]
        public Object MinimumValue {
            get { return GetValue<Object>("MinimumValue"); }
            set { SetValue<Object>("MinimumValue", value); }
        }
        [Description("Specifies the expression whose value is treated as the minimum allowed property value.")]
        [Category("Данные")]
        public String MinimumValueExpression {
            get { return GetValue<String>("MinimumValueExpression"); }
            set {
                // The expression setter calls RuleRangePropertiesLogic before storing, while the
                // plain MinimumValue setter above stores directly with no hook. A throw from the
                // hook keeps the old expression.
                RuleRangePropertiesLogic.BeforeSet_MinimumValueExpression(this, value);
                SetValue<String>("MinimumValueExpression", value);
            }
        }
        [Description("Specifies the maximum value allowed for the property value.")]
        [Category("Данные")]
        [System.ComponentModel.TypeConverter("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")]
        public Object MaximumValue {
            // Mirror of MinimumValue: an object with a string converter and no setter hook.
            // Nothing in this class checks that it is not below MinimumValue.
            get { return GetValue<Object>("MaximumValue"); }
            set { SetValue<Object>("MaximumValue", value); }
        }
        [Description("Specifies the expression whose value is treated as the maximum allowed property value.")]
        [Category("Данные")]
        public String MaximumValueExpression {
            get { return GetValue<String>("MaximumValueExpression"); }
            set {
                // Same order as the minimum side: the hook first, then SetValue under
                // "MaximumValueExpression".
                RuleRangePropertiesLogic.BeforeSet_MaximumValueExpression(this, value);
                SetValue<String>("MaximumValueExpression", value);
            }
        }
        /// <summary>
        /// The default text refers to {MinimumValue} and {MaximumValue}, the two stored bounds
        /// above. It does not refer to the expression properties.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be within the \"{MinimumValue}\" and \"{MaximumValue}\" range, boundaries are included.")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateMustBeInRange {
            get { return GetValue<String>("MessageTemplateMustBeInRange"); }
            set { SetValue<String>("MessageTemplateMustBeInRange", value); }
        }
        [Description("Specifies the property which must satisfy the Validation Rule.")]
        [Category("Данные")]
        public String TargetPropertyName {
            get { return GetValue<String>("TargetPropertyName"); }
            set {
                // Calls the same RulePropertyValuePropertiesLogic hook that
                // ModelRuleFromBoolProperty uses for this property. A change to that hook affects
                // both rule kinds.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<String>("TargetPropertyName", value);
            }
        }
        [Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared.")]
        [Category("Данные")]
        [System.ComponentModel.TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType {
            // Stored and converted exactly as in the Boolean rule. It pairs with
            // TargetCollectionPropertyName in the collection message templates.
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }
        [Description("Specifies the collection property for which the current Validation Rule will be checked.")]
        [Category("Данные")]
        public String TargetCollectionPropertyName {
            get { return GetValue<String>("TargetCollectionPropertyName"); }
            set {
                // The shared RuleCollectionPropertyPropertiesLogic hook runs before the store, as
                // in the Boolean rule.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<String>("TargetCollectionPropertyName", value);
            }
        }
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            // Its application-wide text comes from
            // GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator, which reads the
            // RuleRange template node.
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateCollectionValidationMessageSuffix {
            get { return GetValue<String>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<String>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }
        [Description("Specifies the name of the Validation Rule.")]
        [Localizable(true)]
        public String Name {
            // Uses the same Name calculation as the Boolean rule, through
            // RuleBasePropertiesLogic.Get_Name.
            get { return GetValue<String>("Name"); }
            set { SetValue<String>("Name", value); }
        }
        [Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties.")]
        [Category("Формат")]
        [Localizable(true)]
        public String CustomMessageTemplate {
            get { return GetValue<String>("CustomMessageTemplate"); }
            set { SetValue<String>("CustomMessageTemplate", value); }
        }
        [RefreshProperties(RefreshProperties.All)]
        [Description("Specifies the type of the object for which the Validation Rule will be checked.")]
        [Category("Данные")]
        [System.ComponentModel.TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetType {
            get { return GetValue<Type>("TargetType"); }
            set {
                // Goes through the shared RuleBasePropertiesLogic.BeforeSet_TargetType before
                // storing. A type change is checked by the same code for both rule kinds.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        [DefaultValue(ValidationResultType.Error)]
        [Category("Поведение")]
        public ValidationResultType ResultType {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }
        [Description("Specifies the Contexts for checking the current Validation Rule.")]
        [Category("Поведение")]
        [System.ComponentModel.TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public String TargetContextIDs {
            // Stored as one string with the same contexts converter as the Boolean rule.
            get { return GetValue<String>("TargetContextIDs"); }
            set { SetValue<String>("TargetContextIDs", value); }
        }
        [DefaultValue(false)]
        [Description("Specifies whether the Validation Rule is applied directly.")]
        [Category("Поведение")]
        public Boolean InvertResult {
            get { return GetValue<Boolean>("InvertResult"); }
            set { SetValue<Boolean>("InvertResult", value); }
        }
        [DefaultValue(true)]
        [Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
        [Category("Поведение")]
        public Boolean SkipNullOrEmptyValues {
            // Declared default true, as in the Boolean rule.
            get { return GetValue<Boolean>("SkipNullOrEmptyValues"); }
            set { SetValue<Boolean>("SkipNullOrEmptyValues", value); }
        }
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateSkipNullOrEmptyValues {
            get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        [Category("Формат")]
        [Localizable(true)]
        public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        [Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule.")]
        [Category("Поведение")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String TargetCriteria {
            // Raw criteria text with the same criteria editor attribute. This class does not parse
            // it.
            get { return GetValue<String>("TargetCriteria"); }
            set { SetValue<String>("TargetCriteria", value); }
        }
        [Description("Specifies the aggregate function to be checked by the Validation Rule, if a Rule is applied to a collection property.")]
        [Category("Поведение")]
        public Aggregate? TargetCollectionAggregate {
            get { return GetValue<Aggregate?>("TargetCollectionAggregate"); }
            set { SetValue<Aggregate?>("TargetCollectionAggregate", value); }
        }
        /// <summary>
        /// Hands the node info and id to ModelNode. As in the Boolean rule, there are no extra
        /// fields.
        /// </summary>
        public ModelRuleRange(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        /// <summary>
        /// Factory with the constructor's shape, creating a ModelRuleRange.
        /// </summary>
        public static ModelNode ModelRuleRange_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleRange(nodeInfo, nodeId);
        }
        public string GetMessageTemplateMustBeInRangeCalculator() {
            // Follows the same Root-to-templates cast chain but picks the RuleRange member. An
            // application whose validation templates lack the extender interface makes this throw
            // InvalidCastException.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange.MessageTemplateMustBeInRange;
        }
        public static object GetStaticMessageTemplateMustBeInRangeCalculator(ModelNode node) {
            // Its node argument must be a ModelRuleRange. A ModelRuleFromBoolProperty node passed
            // here throws InvalidCastException.
            return ((ModelRuleRange)node).GetMessageTemplateMustBeInRangeCalculator();
        }
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            // Casts the RuleRange template node to IModelMessageTemplateRuleCollectionProperty and
            // reads the collection-criteria text.
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleRange)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            // Same chain, returning the suffix text for broken rules on collection elements.
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleRange)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        public string GetNameCalculator() {
            // The name comes from the same shared logic as in ModelRuleFromBoolProperty, so both
            // rule kinds name themselves the same way.
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node) {
            // Static form of GetNameCalculator, returned as object.
            return ((ModelRuleRange)node).GetNameCalculator();
        }
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            // Reads the skipped-on-empty template through IModelMessageTemplateRuleBase on the
            // RuleRange template node.
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleRange)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            // Returns the RuleRange text for an object that fails TargetCriteria.
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            // Casts the node and forwards to the instance method, as the other static twins do.
            return ((ModelRuleRange)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
            // Forwards IRuleBaseProperties.Id to ModelNode.Id, so the range rule's id is its node
            // id, exactly as in the Boolean rule.
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
