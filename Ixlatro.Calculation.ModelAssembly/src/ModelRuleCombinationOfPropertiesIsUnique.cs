/*
 * Describes one combination-of-properties-is-unique validation rule as an application model node:
 * its target type, properties, collection and contexts, how and when it is evaluated, and the
 * texts shown when it breaks or is skipped. Plain properties store values in the node through
 * GetValue and SetValue, keyed by property name. The TargetType and TargetCollectionPropertyName
 * setters first pass the new value to RuleBasePropertiesLogic or
 * RuleCollectionPropertyPropertiesLogic. Each template calculator fetches its text from the
 * RuleCombinationOfPropertiesIsUnique node under Root's Validation.ErrorMessageTemplates, and the
 * Name calculator delegates to RuleBasePropertiesLogic.Get_Name.
 */
using System.ComponentModel;
using System;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Validation.Model;

public class ModelRuleCombinationOfPropertiesIsUnique : ModelNode, IModelRuleCombinationOfPropertiesIsUnique {
    /// <summary>
    /// Held as one String, so several property names share a single stored value, and nothing in
    /// this class parses it.
    /// </summary>
    [Category("Данные")]
    [Description("Specifies the properties which must satisfy the current Validation Rule.")]
    public String TargetProperties {
        get { return GetValue<String>("TargetProperties"); }
        set { SetValue<String>("TargetProperties", value); }
    }
    /// <summary>
    /// This is the main broken-rule text; its calculator further down returns the text held by the
    /// application-wide templates node for this rule kind.
    /// </summary>
    [DefaultValue("Combination of the following properties must be unique: {FormattedTargetProperties}.")]
    [Category("Формат")]
    [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
    [Localizable(true)]
    public String MessageTemplateCombinationOfPropertiesMustBeUnique {
        get { return GetValue<String>("MessageTemplateCombinationOfPropertiesMustBeUnique"); }
        set { SetValue<String>("MessageTemplateCombinationOfPropertiesMustBeUnique", value); }
    }
    /// <summary>
    /// The default is a comma followed by a space, which places found objects one after another
    /// separated by commas.
    /// </summary>
    [Category("Формат")]
    [DefaultValue(", ")]
    [Description("Specifies the character used to separate objects in the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat).")]
    [Localizable(true)]
    public String FoundObjectMessagesSeparator {
        get { return GetValue<String>("FoundObjectMessagesSeparator"); }
        set { SetValue<String>("FoundObjectMessagesSeparator", value); }
    }
    /// <summary>
    /// The default {0} has a single placeholder and no surrounding text.
    /// </summary>
    [Category("Формат")]
    [DefaultValue("{0}")]
    [Description("Specifies the format for the list of found objects.")]
    [Localizable(true)]
    public String FoundObjectMessageFormat {
        get { return GetValue<String>("FoundObjectMessageFormat"); }
        set { SetValue<String>("FoundObjectMessageFormat", value); }
    }
    /// <summary>
    /// The property and the enum share the name CriteriaEvaluationBehavior. C# resolves that name
    /// to the enum type inside the attribute argument and the generic arguments below, so
    /// BeforeTransaction is an enum value.
    /// </summary>
    [DefaultValue(CriteriaEvaluationBehavior.BeforeTransaction)]
    [Description("Specifies whether to look for objects that are currently retrieved from the database, in addition to the objects in the database itself.")]
    [Category("Поведение")]
    public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
        get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
        set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
    }
    /// <summary>
    /// Unlike the neighbouring behaviour flags, this one has no DefaultValue attribute, so an unset
    /// value is whatever GetValue&lt;Boolean&gt; yields for this node.
    /// </summary>
    [Category("Поведение")]
    [Description("Specifies whether to check the current business object by the Validation Rule.")]
    public Boolean IncludeCurrentObject {
        get { return GetValue<Boolean>("IncludeCurrentObject"); }
        set { SetValue<Boolean>("IncludeCurrentObject", value); }
    }
    [Category("Формат")]
    [Description("Specifies the text that is displayed before the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat).")]
    [DefaultValue("The following objects are found: ")]
    [Localizable(true)]
    public String MessageTemplateFoundObjects {
        get { return GetValue<String>("MessageTemplateFoundObjects"); }
        set { SetValue<String>("MessageTemplateFoundObjects", value); }
    }
    /// <summary>
    /// The converter is named by a string, so this class needs no compile-time reference to the
    /// assembly that defines it; the stored value is still a System.Type.
    /// </summary>
    [Category("Данные")]
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared.")]
    public Type TargetCollectionOwnerType {
        get { return GetValue<Type>("TargetCollectionOwnerType"); }
        set { SetValue<Type>("TargetCollectionOwnerType", value); }
    }
    [Category("Данные")]
    [Description("Specifies the collection property for which the current Validation Rule will be checked.")]
    public String TargetCollectionPropertyName {
        get { return GetValue<String>("TargetCollectionPropertyName"); }
        set {
            // This call runs before the value is stored, so if it throws, SetValue is never
            // reached and the previous name stays in place.
            RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
            SetValue<String>("TargetCollectionPropertyName", value);
        }
    }
    [Category("Формат")]
    [Localizable(true)]
    [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
    [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }
    [Category("Формат")]
    [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
    [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    [Localizable(true)]
    public String MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<String>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<String>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }
    /// <summary>
    /// Name has no Category attribute, so a property grid lists it under its default group rather
    /// than with the Формат, Данные and Поведение groups used elsewhere here.
    /// </summary>
    [Localizable(true)]
    [Description("Specifies the name of the Validation Rule.")]
    public String Name {
        get { return GetValue<String>("Name"); }
        set { SetValue<String>("Name", value); }
    }
    /// <summary>
    /// Unlike the MessageTemplate properties, this one has neither a DefaultValue nor a calculator
    /// in this class.
    /// </summary>
    [Category("Формат")]
    [Localizable(true)]
    [Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties.")]
    public String CustomMessageTemplate {
        get { return GetValue<String>("CustomMessageTemplate"); }
        set { SetValue<String>("CustomMessageTemplate", value); }
    }
    /// <summary>
    /// RefreshProperties.All makes a property grid re-read every property after TargetType changes.
    /// </summary>
    [Description("Specifies the type of the object for which the Validation Rule will be checked.")]
    [Category("Данные")]
    [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [RefreshProperties(RefreshProperties.All)]
    public Type TargetType {
        get { return GetValue<Type>("TargetType"); }
        set {
            // The type-specific logic runs first, so a throw there leaves the stored TargetType
            // unchanged.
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
    /// <summary>
    /// Context ids are kept as one string, and the converter is named by string like the type
    /// converters above.
    /// </summary>
    [Category("Поведение")]
    [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [Description("Specifies the Contexts for checking the current Validation Rule.")]
    public String TargetContextIDs {
        get { return GetValue<String>("TargetContextIDs"); }
        set { SetValue<String>("TargetContextIDs", value); }
    }
    [Description("Specifies whether the Validation Rule is applied directly.")]
    [DefaultValue(false)]
    [Category("Поведение")]
    public Boolean InvertResult {
        get { return GetValue<Boolean>("InvertResult"); }
        set { SetValue<Boolean>("InvertResult", value); }
    }
    /// <summary>
    /// With the default of true, MessageTemplateSkipNullOrEmptyValues is the text reported for such
    /// a skip.
    /// </summary>
    [Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
    [Category("Поведение")]
    [DefaultValue(true)]
    public Boolean SkipNullOrEmptyValues {
        get { return GetValue<Boolean>("SkipNullOrEmptyValues"); }
        set { SetValue<Boolean>("SkipNullOrEmptyValues", value); }
    }
    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [Category("Формат")]
    [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
    [Localizable(true)]
    public String MessageTemplateSkipNullOrEmptyValues {
        get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
    }
    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
    [Category("Формат")]
    [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
    [Localizable(true)]
    public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }
    /// <summary>
    /// The editor and its base type are named by assembly-qualified strings, so this assembly
    /// compiles without referencing the Windows editor assembly.
    /// </summary>
    [Category("Поведение")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule.")]
    public String TargetCriteria {
        get { return GetValue<String>("TargetCriteria"); }
        set { SetValue<String>("TargetCriteria", value); }
    }
    public ModelRuleCombinationOfPropertiesIsUnique(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    /// <summary>
    /// This static factory has the (ModelNodeInfo, string) shape and does nothing beyond calling
    /// the constructor.
    /// </summary>
    public static ModelNode ModelRuleCombinationOfPropertiesIsUnique_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRuleCombinationOfPropertiesIsUnique(nodeInfo, nodeId);
    }
    public String GetMessageTemplateCombinationOfPropertiesMustBeUniqueCalculator() {
        // The path casts Root to IModelApplicationValidation, casts its
        // Validation.ErrorMessageTemplates to the extender interface, then takes the
        // RuleCombinationOfPropertiesIsUnique child; each cast throws InvalidCastException if the
        // node is of another kind.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCombinationOfPropertiesIsUnique.MessageTemplateCombinationOfPropertiesMustBeUnique;
    }
    public static object GetStaticMessageTemplateCombinationOfPropertiesMustBeUniqueCalculator(ModelNode node) {
        // Like the other static wrappers, this one takes the base ModelNode and casts it to this
        // class before delegating, so any other node type throws InvalidCastException.
        return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateCombinationOfPropertiesMustBeUniqueCalculator();
    }
    public String GetMessageTemplateFoundObjectsCalculator() {
        // The per-rule templates node is also cast to IModelMessageTemplateRuleSearchObject to
        // reach the found-objects text, so that node must implement this interface as well.
        return ((IModelMessageTemplateRuleSearchObject)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCombinationOfPropertiesIsUnique).MessageTemplateFoundObjects;
    }
    public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
        return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateFoundObjectsCalculator();
    }
    public String GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        // Uses the same per-rule node, this time viewed as
        // IModelMessageTemplateRuleCollectionProperty to reach the collection texts.
        return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCombinationOfPropertiesIsUnique).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    public String GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCombinationOfPropertiesIsUnique).MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    public String GetNameCalculator() {
        // Unlike the template calculators, this one derives Name from this node through
        // RuleBasePropertiesLogic instead of reading the shared templates tree.
        return RuleBasePropertiesLogic.Get_Name(this);
    }
    public static object GetStaticNameCalculator(ModelNode node) {
        return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetNameCalculator();
    }
    public String GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        // The skip and target-criteria calculators view the per-rule node as
        // IModelMessageTemplateRuleBase. This rule therefore takes those two texts from its own
        // kind's node, not from the RuleBase node that ModelMessageTemplateRuleCollectionProperty
        // reads.
        return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCombinationOfPropertiesIsUnique).MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    public String GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCombinationOfPropertiesIsUnique).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
    /// <summary>
    /// This explicit implementation forwards to the node's own Id, so the rule id seen through
    /// IRuleBaseProperties and the node id are one stored value.
    /// </summary>
    String IRuleBaseProperties.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
