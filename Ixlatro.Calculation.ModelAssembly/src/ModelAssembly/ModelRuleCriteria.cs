/*
 * Describes one criteria-based validation rule as a node of the application model. Each setting is
 * kept in the node's value store, read and written through the inherited GetValue and SetValue
 * under a key spelled like the property. Attributes give designers descriptions, categories,
 * editors, converters and built-in default texts. The calculator methods at the end walk from the
 * model root to the shared ErrorMessageTemplates node and return the criteria-rule templates held
 * there. Two setters hand the incoming value to a logic helper before storing it, and the
 * interface Id reuses the node's own Id.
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
    /// Declares no fields, so all state sits in the ModelNode base. The getter and setter of each
    /// property must use the identical key string, or they would address different stored entries.
    /// </summary>
    public class ModelRuleCriteria : ModelNode, IModelRuleCriteria {
        public ModelRuleCriteria(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Static factory with the constructor's parameters, returned as the base type ModelNode.
        /// It lets node creation be passed as a method group of that shape instead of calling new
        /// on this class.
        /// </summary>
        public static ModelNode ModelRuleCriteria_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleCriteria(nodeInfo, nodeId);
        }
        /// <summary>
        /// Stores the criteria as raw text; nothing here parses or checks it. The editor is named
        /// by an assembly-qualified string rather than by typeof, so this class needs no
        /// compile-time reference to the Windows editor assembly.
        /// </summary>
        [DescriptionAttribute("Specifies the criteria that must be satisfied by the objects of the type set for" +
            " the RuleBaseProperties.TargetType property.")]
        [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress" +
            ".ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754" +
            "d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neu" +
            "tral, PublicKeyToken=b03f5f7f11d50a3a")]
        [CategoryAttribute("Данные")]
        public string Criteria {
            get {
                return GetValue<string>("Criteria");
            }
            set {
                SetValue<string>("Criteria", value);
            }
        }
        /// <summary>
        /// The default text uses the brace placeholders {TargetObject} and {Criteria}.
        /// GetMessageTemplateMustSatisfyCriteriaCalculator further down reads a same-named template
        /// from the application-wide ErrorMessageTemplates node, so the attribute text below and
        /// that shared node are two separate sources of a default.
        /// </summary>
        [DefaultValueAttribute("The \"{TargetObject}\" object must satisfy the following criteria: \"{Criteria}\".")]
        [DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the " +
            "Validation Rule is broken.")]
        [LocalizableAttribute(true)]
        [CategoryAttribute("Формат")]
        public string MessageTemplateMustSatisfyCriteria {
            get {
                return GetValue<string>("MessageTemplateMustSatisfyCriteria");
            }
            set {
                SetValue<string>("MessageTemplateMustSatisfyCriteria", value);
            }
        }
        /// <summary>
        /// One string holds all the property names to highlight. This class neither splits nor
        /// checks it, so any separator convention is set by the code that reads it.
        /// </summary>
        [DescriptionAttribute("Specifies the names of the properties to be highlighted when the Validation Rule i" +
            "s broken.")]
        [CategoryAttribute("Данные")]
        public string UsedProperties {
            get {
                return GetValue<string>("UsedProperties");
            }
            set {
                SetValue<string>("UsedProperties", value);
            }
        }
        /// <summary>
        /// The value is a System.Type. StringToTypeConverter, named by string, converts it to and
        /// from text in an editor. It pairs with TargetCollectionPropertyName, and both names
        /// appear as placeholders in the collection message templates.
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
                // The logic helper runs before SetValue, so anything it checks or changes happens
                // while the node still holds the previous collection property name. If it throws,
                // the new value is never stored.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }
        /// <summary>
        /// The default text refers to {Id}, {TargetCollectionOwnerType} and
        /// {TargetCollectionPropertyName}. The first is the Id exposed through IRuleBaseProperties
        /// at the end of the class.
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
        /// The placeholders join owner type and property name with a dot. For example, an owner
        /// type Order and a property Lines would read Order.Lines in the filled-in text.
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
        /// Carries no default attribute. The matching GetNameCalculator further down hands the work
        /// to RuleBasePropertiesLogic.Get_Name.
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
        /// RefreshProperties.All makes a property grid re-query every property after this one
        /// changes.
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
                // RuleBasePropertiesLogic.BeforeSet_TargetType sees the new type before it is
                // stored. A throw from it leaves the old TargetType in place.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        /// <summary>
        /// DefaultValueAttribute only declares Error as the default for designers and
        /// serialization. It does not by itself write anything to the store.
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
        /// All context identifiers travel as one string. DefaultValidationContextsConverter, named
        /// by string, supplies the conversion used when the value is edited.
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
        /// Declared default is true. MessageTemplateSkipNullOrEmptyValues below holds the text for
        /// the case where the rule is skipped over an empty target.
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
        /// The default text names only {Id}. Its shared counterpart is read by
        /// GetMessageTemplateSkipNullOrEmptyValuesCalculator through IModelMessageTemplateRuleBase.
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
        /// Paired with TargetCriteria below. This text covers objects that fail that gate, while
        /// MessageTemplateMustSatisfyCriteria covers a failed Criteria.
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
        /// A second criteria string, separate from Criteria. By its description it decides whether
        /// the rule is checked at all, and it sits in a different designer category.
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
        /// Casts Root to IModelApplicationValidation and takes Validation.ErrorMessageTemplates. It
        /// then casts that to IModelValidationDefaultErrorMessageTemplatesExtender and reads its
        /// RuleCriteria node. A root or templates node lacking the interface raises
        /// InvalidCastException, and a null along the chain raises NullReferenceException.
        /// </summary>
        public string GetMessageTemplateMustSatisfyCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCriteria.MessageTemplateMustSatisfyCriteria;
        }
        /// <summary>
        /// Static wrapper returning object over the instance method. A node that is not a
        /// ModelRuleCriteria throws InvalidCastException, and a null node throws
        /// NullReferenceException.
        /// </summary>
        public static object GetStaticMessageTemplateMustSatisfyCriteriaCalculator(ModelNode node) {
            return ((ModelRuleCriteria)(node)).GetMessageTemplateMustSatisfyCriteriaCalculator();
        }
        /// <summary>
        /// Same path as above, but RuleCriteria is also cast to
        /// IModelMessageTemplateRuleCollectionProperty. That template node must therefore implement
        /// this interface too.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCriteria)).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleCriteria)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Reads the collection suffix through the same IModelMessageTemplateRuleCollectionProperty
        /// cast as the previous calculator.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCriteria)).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleCriteria)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Unlike the template calculators, this one does not consult the shared templates node.
        /// RuleBasePropertiesLogic.Get_Name receives this node and produces the name.
        /// </summary>
        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleCriteria)(node)).GetNameCalculator();
        }
        /// <summary>
        /// Reads through IModelMessageTemplateRuleBase rather than the collection interface,
        /// starting from the same RuleCriteria node.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCriteria)).MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleCriteria)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Follows the same base-interface path as the previous calculator and returns the
        /// target-criteria template.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCriteria)).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleCriteria)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        /// <summary>
        /// Explicit implementation that stores nothing itself: get and set forward to ModelNode.Id.
        /// The rule identifier and the node identifier are therefore one value.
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
