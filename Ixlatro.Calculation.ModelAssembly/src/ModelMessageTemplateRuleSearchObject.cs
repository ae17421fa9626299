/*
 * Holds the validation message templates for three rule kinds as Application Model nodes:
 * object-exists, unique-value and is-referenced. Each class keeps six template strings in its node
 * storage through GetValue and SetValue, keyed by the property name. For five of the six, an
 * instance method reads the matching template from the application's
 * Validation.ErrorMessageTemplates node, and a static wrapper casts a bare ModelNode to reach it.
 * Nodes come from a public constructor or a static factory. The three classes differ only in their
 * rule-specific template and in the concrete type their static wrappers cast to.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.FileAttachments;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Office;
using DevExpress.ExpressApp.Office.Win;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraBars;
using DevExpress.ExpressApp.Layout;
using DevExpress.XtraLayout;
using DevExpress.ExpressApp.TreeListEditors.Win;


/// <summary>
/// Model node for the object-exists rule's message texts. It implements the rule-specific interface
/// plus the search-object, collection-property and rule-base template interfaces, so one node
/// carries every template those groups declare. Its lookup methods all climb to the model root,
/// which means they only work on a node attached to a tree whose root implements
/// IModelApplicationValidation.
/// </summary>
public class ModelMessageTemplateRuleObjectExists : ModelNode, IModelMessageTemplateRuleObjectExists, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
    
    /// <summary>
    /// The braces in the default text, such as {Criteria}, mark placeholder names to be filled in
    /// later, so keep them unchanged when localizing. This is the only template in the class
    /// without a lookup pair further down.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The objects that satisfy the \"{Criteria}\" criteria must exist.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the Valida" +
        "tion Rule is broken.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateMustExist {
        get {
            // The key string passed to GetValue must match the one passed to SetValue below. If
            // only one of the two is renamed, reads and writes go to different stored values and
            // the setting appears to be lost.
            return this.GetValue<string>("MessageTemplateMustExist");
        }
        set {
            // Stores the value under the same key the getter reads. Assigning null is passed
            // straight to SetValue, with nothing in this class checking or replacing it.
            this.SetValue<string>("MessageTemplateMustExist", value);
        }
    }
    
    /// <summary>
    /// Shares its key with the RuleSearchObject group read by
    /// GetMessageTemplateFoundObjectsCalculator, so this text and that group's text are exposed
    /// under one name.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The following objects are found: ")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the text that is displayed before the list of found objects (see RuleSearchObje" +
        "ctProperties.FoundObjectMessageFormat).")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateFoundObjects {
        get {
            return this.GetValue<string>("MessageTemplateFoundObjects");
        }
        set {
            this.SetValue<string>("MessageTemplateFoundObjects", value);
        }
    }
    
    /// <summary>
    /// Uses the {Id}, {TargetCollectionOwnerType} and {TargetCollectionPropertyName} placeholders.
    /// Its counterpart in the application defaults lives under RuleCollectionProperty, not
    /// RuleSearchObject.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{Target" +
        "CollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the message displayed when the Validation Rule was not checked because a valida" +
        "ted object is not an element of the target collection.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    
    /// <summary>
    /// Short suffix text whose default is wrapped in parentheses. Like the template above, it is
    /// looked up in the RuleCollectionProperty group by its calculator method.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elem" +
        "ents).")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the additional text that will be displayed in the Validation Error window wh" +
        "en the Validation Rule applied to a collection property is broken.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get {
            return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
        }
        set {
            this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
        }
    }
    
    /// <summary>
    /// Template from the rule-base group, built only on the {Id} placeholder. Its calculator reads
    /// the RuleBase group of the application defaults.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not checke" +
        "d because the target properties are not specified.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateSkipNullOrEmptyValues {
        get {
            return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
        }
        set {
            this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
        }
    }
    
    /// <summary>
    /// Second rule-base template. It is paired with
    /// GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator, which reads the same-named
    /// property from RuleBase.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s ta" +
        "rget criteria.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not check" +
        "ed because the criteria specified by the RuleBaseProperties.TargetCriteria property is not " +
        "satisfied by the validated object.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    
    /// <summary>
    /// Passes the node metadata and identifier to ModelNode unchanged. No template value is set
    /// here, so every property starts from whatever the base storage yields for its key.
    /// </summary>
    public ModelMessageTemplateRuleObjectExists(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    
    /// <summary>
    /// Static factory with a (ModelNodeInfo, string) to ModelNode shape, so it can be handed around
    /// as a creation delegate. It returns a new instance each call and caches nothing.
    /// </summary>
    public static ModelNode ModelMessageTemplateRuleObjectExists_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleObjectExists(nodeInfo, nodeId);
    }
    
    /// <summary>
    /// Walks this.Root cast to IModelApplicationValidation, then Validation.ErrorMessageTemplates
    /// cast to the extender interface, then RuleSearchObject. Either cast throws
    /// InvalidCastException if the root or the templates node lacks that interface, and the result
    /// is a fresh read each time.
    /// </summary>
    public string GetMessageTemplateFoundObjectsCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
    }
    
    /// <summary>
    /// Adapter that takes the node as ModelNode and returns object. A node of another concrete type
    /// throws InvalidCastException. A null node casts to null, and the instance call on it then
    /// throws NullReferenceException.
    /// </summary>
    public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateFoundObjectsCalculator();
    }
    
    /// <summary>
    /// Same root walk as the found-objects lookup, but it reads from the RuleCollectionProperty
    /// group, so a change to that group's default shows up here on the next call.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    
    /// <summary>
    /// Reads the collection suffix from RuleCollectionProperty. For example, if that default is set
    /// to "(elements)", this method returns "(elements)" for every node under the same root.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }
    
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    
    /// <summary>
    /// Reads from the RuleBase group of the defaults, the third group these lookups touch after
    /// RuleSearchObject and RuleCollectionProperty.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    
    /// <summary>
    /// Last RuleBase lookup. Like the others it returns the string from the defaults node, never
    /// this node's own stored value.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    
    /// <summary>
    /// Static wrapper for the target-criteria lookup, with the same cast rules as the other
    /// wrappers.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}

/// <summary>
/// Model node for the unique-value rule's message texts. Its members mirror the object-exists node
/// one for one, with MessageTemplateMustBeUnique in place of MessageTemplateMustExist. The static
/// wrappers cast to this class, so passing an object-exists node to them fails.
/// </summary>
public class ModelMessageTemplateRuleUniqueValue : ModelNode, IModelMessageTemplateRuleUniqueValue, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
    
    /// <summary>
    /// The {TargetPropertyName} placeholder appears twice in the default text, and both occurrences
    /// name the same property.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("There is an object with the same value specified for \"{TargetPropertyName}\". \"{TargetProp" +
        "ertyName}\" values must be unique.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the Valida" +
        "tion Rule is broken.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateMustBeUnique {
        get {
            // Same keying rule as the other getters: the literal must stay in step with the setter
            // and with the property name.
            return this.GetValue<string>("MessageTemplateMustBeUnique");
        }
        set {
            this.SetValue<string>("MessageTemplateMustBeUnique", value);
        }
    }
    
    /// <summary>
    /// Same default text and key name as the found-objects template on the other two nodes, but
    /// each node instance keeps its own stored value.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The following objects are found: ")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the text that is displayed before the list of found objects (see RuleSearchObje" +
        "ctProperties.FoundObjectMessageFormat).")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateFoundObjects {
        get {
            return this.GetValue<string>("MessageTemplateFoundObjects");
        }
        set {
            this.SetValue<string>("MessageTemplateFoundObjects", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{Target" +
        "CollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the message displayed when the Validation Rule was not checked because a valida" +
        "ted object is not an element of the target collection.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elem" +
        "ents).")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the additional text that will be displayed in the Validation Error window wh" +
        "en the Validation Rule applied to a collection property is broken.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get {
            return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
        }
        set {
            this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not checke" +
        "d because the target properties are not specified.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateSkipNullOrEmptyValues {
        get {
            return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
        }
        set {
            this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s ta" +
        "rget criteria.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not check" +
        "ed because the criteria specified by the RuleBaseProperties.TargetCriteria property is not " +
        "satisfied by the validated object.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    
    /// <summary>
    /// Forwards both arguments to ModelNode with no extra setup.
    /// </summary>
    public ModelMessageTemplateRuleUniqueValue(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    
    /// <summary>
    /// Factory matching the object-exists one, returning a ModelMessageTemplateRuleUniqueValue.
    /// </summary>
    public static ModelNode ModelMessageTemplateRuleUniqueValue_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleUniqueValue(nodeInfo, nodeId);
    }
    
    /// <summary>
    /// Reads RuleSearchObject.MessageTemplateFoundObjects through the root's validation templates.
    /// The path is identical to the object-exists class, so both nodes return the same string under
    /// one root.
    /// </summary>
    public string GetMessageTemplateFoundObjectsCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
    }
    
    public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
        // Throws InvalidCastException unless the node is a ModelMessageTemplateRuleUniqueValue,
        // even though the other two classes expose the same method.
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateFoundObjectsCalculator();
    }
    
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        // Reads the collection-criteria default from the RuleCollectionProperty group.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }
    
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    
    /// <summary>
    /// Reads the skip-empty default from RuleBase. It needs the node to be attached to a tree whose
    /// Root supports IModelApplicationValidation, otherwise the cast fails.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        // Reads the target-criteria default from RuleBase, using the same path as the other two
        // classes.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}

/// <summary>
/// Model node for the is-referenced rule's message texts. Its rule-specific template is
/// MessageTemplateMustBeReferenced. The five shared templates and their lookups match the other two
/// nodes except for the cast type.
/// </summary>
public class ModelMessageTemplateRuleIsReferenced : ModelNode, IModelMessageTemplateRuleIsReferenced, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
    
    /// <summary>
    /// Uses the {TargetObject} placeholder, unlike the other rule-specific defaults, which use
    /// {Criteria} or {TargetPropertyName}.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{TargetObject}\" object must be referenced.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the text that will be displayed in the Validation Error window when the Valida" +
        "tion Rule is broken.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateMustBeReferenced {
        get {
            // Keyed by "MessageTemplateMustBeReferenced". A typo in this literal alone would read
            // a different stored value than the setter writes.
            return this.GetValue<string>("MessageTemplateMustBeReferenced");
        }
        set {
            this.SetValue<string>("MessageTemplateMustBeReferenced", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("The following objects are found: ")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the text that is displayed before the list of found objects (see RuleSearchObje" +
        "ctProperties.FoundObjectMessageFormat).")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateFoundObjects {
        get {
            return this.GetValue<string>("MessageTemplateFoundObjects");
        }
        set {
            this.SetValue<string>("MessageTemplateFoundObjects", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{Target" +
        "CollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the message displayed when the Validation Rule was not checked because a valida" +
        "ted object is not an element of the target collection.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elem" +
        "ents).")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the additional text that will be displayed in the Validation Error window wh" +
        "en the Validation Rule applied to a collection property is broken.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get {
            return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
        }
        set {
            this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not checke" +
        "d because the target properties are not specified.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateSkipNullOrEmptyValues {
        get {
            return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
        }
        set {
            this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s ta" +
        "rget criteria.")]
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DescriptionAttribute("Specifies the template for the message displayed when the Validation Rule was not check" +
        "ed because the criteria specified by the RuleBaseProperties.TargetCriteria property is not " +
        "satisfied by the validated object.")]
    [System.ComponentModel.CategoryAttribute("Формат")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    
    /// <summary>
    /// Plain pass-through constructor, the same as in the other two classes.
    /// </summary>
    public ModelMessageTemplateRuleIsReferenced(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    
    /// <summary>
    /// Returns a new ModelMessageTemplateRuleIsReferenced typed as ModelNode.
    /// </summary>
    public static ModelNode ModelMessageTemplateRuleIsReferenced_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleIsReferenced(nodeInfo, nodeId);
    }
    
    public string GetMessageTemplateFoundObjectsCalculator() {
        // RuleSearchObject lookup. The chained casts run on every call with no caching, so a later
        // change to the application defaults is seen straight away.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
    }
    
    public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
        // Casts to ModelMessageTemplateRuleIsReferenced before delegating, so it accepts only this
        // node type.
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateFoundObjectsCalculator();
    }
    
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        // Reads RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria from
        // the application defaults.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        // Returns the collection suffix from RuleCollectionProperty, the same string the other two
        // classes return under one root.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }
    
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        // Reads RuleBase.MessageTemplateSkipNullOrEmptyValues. The value comes from the shared
        // defaults, not from this node's own property.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        // Final RuleBase lookup. It reads the same default as the matching methods on the
        // object-exists and unique-value nodes.
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        // Static wrapper for the target-criteria lookup. A wrong node type fails at the cast, and
        // a null node fails at the instance call.
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}
