/*
 * Describes, as a node of the application model, the settings of a validation rule that checks
 * whether an object is referenced by objects of another type. Each public property reads and
 * writes ModelNode's value store through GetValue and SetValue, keyed by a string equal to the
 * property's name. The setters for TargetType and TargetCollectionPropertyName first pass the
 * incoming value to a logic helper. The Get…Calculator methods supply default message texts by
 * walking from the model Root to the shared RuleIsReferenced error-template entry, or, for Name,
 * by asking RuleBasePropertiesLogic. Each calculator has a static twin that takes a plain
 * ModelNode, casts it and forwards the call.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Core;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Win.Core.ModelEditor;

namespace DevExpress.ExpressApp.Validation {
    /// <summary>
    /// The class has no fields of its own: every setting lives in the base node's value store. The
    /// string key in each GetValue/SetValue pair must match the property name exactly, or the
    /// getter and setter would address a different slot than the property suggests.
    /// </summary>
    public class ModelRuleIsReferenced : ModelNode, IModelRuleIsReferenced {
        /// <summary>
        /// Category, Description, DefaultValue and Localizable are component-model metadata for
        /// designers and property grids. They change nothing about how a value is stored or
        /// returned.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies the property which is checked as to whether it contains a reference to an o" +
            "bject of the type specified by the RuleBaseProperties.TargetType property. The" +
            " specified property must belong to the class specified by the RuleIsReferenced" +
            "Properties.LooksFor property.")]
        public String ReferencePropertyName {
            get { return GetValue<String>("ReferencePropertyName"); }
            set { SetValue<String>("ReferencePropertyName", value); }
        }
        /// <summary>
        /// The TypeConverter is named by an assembly-qualified string rather than by typeof. This
        /// class therefore compiles without that assembly, but the name must resolve exactly for
        /// the converter to be found when the Type value is edited as text.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies the type of the objects which are checked as to whether they have a referenc" +
            "e to the object of the type specified by the RuleBaseProperties.TargetType pro" +
            "perty.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type LooksFor {
            // Kept as a System.Type rather than a type name. It pairs with ReferencePropertyName,
            // which names a property on this type.
            get { return GetValue<Type>("LooksFor"); }
            set { SetValue<Type>("LooksFor", value); }
        }
        /// <summary>
        /// DefaultValue does not assign anything. The getter still returns whatever the store
        /// holds. The curly-brace token is part of the literal text.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Vali" +
            "dation Rule is broken.")]
        [DefaultValue("The \"{TargetObject}\" object must be referenced.")]
        [Localizable(true)]
        public String MessageTemplateMustBeReferenced {
            get { return GetValue<String>("MessageTemplateMustBeReferenced"); }
            set { SetValue<String>("MessageTemplateMustBeReferenced", value); }
        }
        /// <summary>
        /// The declared default "{0}" has the form of a composite-format placeholder for a single
        /// argument.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the format for the list of found objects.")]
        [DefaultValue("{0}")]
        [Localizable(true)]
        public String FoundObjectMessageFormat {
            get { return GetValue<String>("FoundObjectMessageFormat"); }
            set { SetValue<String>("FoundObjectMessageFormat", value); }
        }
        /// <summary>
        /// The declared default is two characters, a comma followed by a space, not a single
        /// character.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the character used to separate objects in the list of found objects (see Rule" +
            "SearchObjectProperties.FoundObjectMessageFormat).")]
        [DefaultValue(", ")]
        [Localizable(true)]
        public String FoundObjectMessagesSeparator {
            get { return GetValue<String>("FoundObjectMessagesSeparator"); }
            set { SetValue<String>("FoundObjectMessagesSeparator", value); }
        }
        /// <summary>
        /// The declared default is an enum member, so a designer can mark any other choice as
        /// changed from the default.
        /// </summary>
        [Category("Поведение")]
        [Description("Specifies whether to look for objects that are currently retrieved from the database," +
            " in addition to the objects in the database itself.")]
        [DefaultValue(CriteriaEvaluationBehavior.InTransaction)]
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
            get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
            set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
        }
        /// <summary>
        /// Unlike InvertResult and SkipNullOrEmptyValues below, this Boolean declares no
        /// DefaultValue, so designers have no declared default to compare it with.
        /// </summary>
        [Category("Поведение")]
        [Description("Specifies whether to check the current business object by the Validation Rule.")]
        public Boolean IncludeCurrentObject {
            get { return GetValue<Boolean>("IncludeCurrentObject"); }
            set { SetValue<Boolean>("IncludeCurrentObject", value); }
        }
        [Category("Формат")]
        [Description("Specifies the text that is displayed before the list of found objects (see RuleSearchO" +
            "bjectProperties.FoundObjectMessageFormat).")]
        [DefaultValue("The following objects are found: ")]
        [Localizable(true)]
        public String MessageTemplateFoundObjects {
            get { return GetValue<String>("MessageTemplateFoundObjects"); }
            set { SetValue<String>("MessageTemplateFoundObjects", value); }
        }
        [Category("Данные")]
        [Description("Specifies the collection property for which the current Validation Rule will be checked.")]
        public String TargetCollectionPropertyName {
            get { return GetValue<String>("TargetCollectionPropertyName"); }
            set {
                // The logic helper runs before SetValue, so it sees the node still holding the
                // previous value along with the incoming one. If the helper throws, the new value
                // is never stored.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<String>("TargetCollectionPropertyName", value);
            }
        }
        /// <summary>
        /// Uses the same string-named converter as LooksFor, so the same name-resolution
        /// requirement applies.
        /// </summary>
        [Category("Данные")]
        [Description("If the Validation Rule is applied to a collection property, specifies the type in whi" +
            "ch the collection property is declared.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }
        /// <summary>
        /// The declared default text holds three tokens, {Id}, {TargetCollectionOwnerType} and
        /// {TargetCollectionPropertyName}, which match names of properties on this node.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the message displayed when the Validation Rule was not checked because a val" +
            "idated object is not an element of the target collection.")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{Targe" +
            "tCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Localizable(true)]
        public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }
        [Category("Формат")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window w" +
            "hen the Validation Rule applied to a collection property is broken.")]
        [Localizable(true)]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection ele" +
            "ments).")]
        public String MessageTemplateCollectionValidationMessageSuffix {
            get { return GetValue<String>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<String>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }
        /// <summary>
        /// Name has no Category, so a property grid lists it apart from the grouped settings. Its
        /// computed counterpart is GetNameCalculator.
        /// </summary>
        [Description("Specifies the name of the Validation Rule.")]
        [Localizable(true)]
        public String Name {
            get { return GetValue<String>("Name"); }
            set { SetValue<String>("Name", value); }
        }
        [Category("Формат")]
        [Description("Specifies a custom informational text that is displayed in a validation error message " +
            "for a broken Validation Rule, instead of the default message templates specifie" +
            "d by the MessageTemplate... properties.")]
        [Localizable(true)]
        public String CustomMessageTemplate {
            get { return GetValue<String>("CustomMessageTemplate"); }
            set { SetValue<String>("CustomMessageTemplate", value); }
        }
        /// <summary>
        /// RefreshProperties.All makes a property grid re-read every property after TargetType
        /// changes, so values shown for other settings are refreshed too.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies the type of the object for which the Validation Rule will be checked.")]
        [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [RefreshProperties(RefreshProperties.All)]
        public Type TargetType {
            get { return GetValue<Type>("TargetType"); }
            set {
                // As with the collection property name, the helper sees the old and new type
                // before the store changes. An exception here leaves the old TargetType in place.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        /// <summary>
        /// ResultType declares a default but no Description, so a property grid shows it without
        /// help text.
        /// </summary>
        [DefaultValue(ValidationResultType.Error)]
        [Category("Поведение")]
        public ValidationResultType ResultType {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }
        /// <summary>
        /// The contexts are held as one string. The named converter governs how it is offered for
        /// editing.
        /// </summary>
        [Category("Поведение")]
        [Description("Specifies the Contexts for checking the current Validation Rule.")]
        [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public String TargetContextIDs {
            get { return GetValue<String>("TargetContextIDs"); }
            set { SetValue<String>("TargetContextIDs", value); }
        }
        [DefaultValue(false)]
        [Category("Поведение")]
        [Description("Specifies whether the Validation Rule is applied directly.")]
        public Boolean InvertResult {
            get { return GetValue<Boolean>("InvertResult"); }
            set { SetValue<Boolean>("InvertResult", value); }
        }
        [DefaultValue(true)]
        [Category("Поведение")]
        [Description("Specifies whether the Validation Rule is checked for the properties that are set to n" +
            "ull (Nothing in VB), an empty string (for string type properties) or a minimal" +
            " date (for DateTime type properties).")]
        public Boolean SkipNullOrEmptyValues {
            get { return GetValue<Boolean>("SkipNullOrEmptyValues"); }
            set { SetValue<Boolean>("SkipNullOrEmptyValues", value); }
        }
        [Category("Формат")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not che" +
            "cked because the target properties are not specified.")]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Localizable(true)]
        public String MessageTemplateSkipNullOrEmptyValues {
            get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        [Category("Формат")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not che" +
            "cked because the criteria specified by the RuleBaseProperties.TargetCriteria p" +
            "roperty is not satisfied by the validated object.")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's ta" +
            "rget criteria.")]
        [Localizable(true)]
        public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        /// <summary>
        /// The Editor attribute names its editor by string with UITypeEditor as the base type, so
        /// the editor loads only in a designer. The stored value stays a plain criteria string.
        /// </summary>
        [Category("Поведение")]
        [Description("Specifies the criteria that must be satisfied by the validated object to allow checki" +
            "ng the Validation Rule.")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressAp" +
            "p.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public String TargetCriteria {
            get { return GetValue<String>("TargetCriteria"); }
            set { SetValue<String>("TargetCriteria", value); }
        }
        /// <summary>
        /// The constructor only forwards nodeInfo and nodeId. All state comes from the base node
        /// and its value store.
        /// </summary>
        public ModelRuleIsReferenced(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        /// <summary>
        /// A static factory with a fixed (ModelNodeInfo, string) to ModelNode shape. Callers can
        /// therefore hold node creation as a method reference instead of invoking the constructor
        /// directly.
        /// </summary>
        public static ModelNode ModelRuleIsReferenced_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleIsReferenced(nodeInfo, nodeId);
        }
        /// <summary>
        /// Walks Root, cast to IModelApplicationValidation, then Validation.ErrorMessageTemplates,
        /// cast to the extender interface, and reads the RuleIsReferenced entry. Every step is a
        /// hard cast or a member access, so a root without the interface throws
        /// InvalidCastException, and a null Validation or ErrorMessageTemplates throws
        /// NullReferenceException.
        /// </summary>
        public string GetMessageTemplateMustBeReferencedCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateMustBeReferenced;
        }
        /// <summary>
        /// Adapts the instance calculator to a static signature taking the base ModelNode and
        /// returning object. The hard cast means a node of any other class throws
        /// InvalidCastException instead of yielding null.
        /// </summary>
        public static object GetStaticMessageTemplateMustBeReferencedCalculator(ModelNode node) {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateMustBeReferencedCalculator();
        }
        /// <summary>
        /// Same path as the must-be-referenced template, but the RuleIsReferenced entry is also
        /// cast to IModelMessageTemplateRuleSearchObject, which carries the found-objects text. An
        /// entry without that interface throws.
        /// </summary>
        public string GetMessageTemplateFoundObjectsCalculator() {
            return ((IModelMessageTemplateRuleSearchObject)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateFoundObjects;
        }
        /// <summary>
        /// Forwards to the instance method after the same hard cast as the other static wrappers.
        /// </summary>
        public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateFoundObjectsCalculator();
        }
        /// <summary>
        /// The two collection-related defaults, this one and the suffix below, both come through
        /// IModelMessageTemplateRuleCollectionProperty on the shared entry.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        /// <summary>
        /// Same adapter pattern: cast the node, call the instance calculator, and return the string
        /// as object.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Reads the suffix from the same collection-property interface and entry as the method
        /// above. Both fail the same way if the entry lacks that interface.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Unlike the template calculators, this does not read the shared templates. It asks
        /// RuleBasePropertiesLogic.Get_Name to derive a name from this node.
        /// </summary>
        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        /// <summary>
        /// Boxes nothing, since string is already a reference type. The object return type only
        /// matches the static calculator shape.
        /// </summary>
        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleIsReferenced)node).GetNameCalculator();
        }
        /// <summary>
        /// The two base-rule defaults, skip-null and target-criteria, are read through
        /// IModelMessageTemplateRuleBase on the same RuleIsReferenced entry.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Same route as the skip-null template, differing only in the member read at the end.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        /// <summary>
        /// Last of the static wrappers; it keeps the same cast-and-forward contract as the others.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleIsReferenced)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        /// <summary>
        /// Explicit interface implementation: IRuleBaseProperties.Id forwards get and set to
        /// ModelNode.Id. Reading or renaming the rule through the interface therefore changes the
        /// node's own identifier, with no separate copy to keep in sync.
        /// </summary>
        String IRuleBaseProperties.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
