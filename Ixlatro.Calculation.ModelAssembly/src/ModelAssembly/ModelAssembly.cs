/*
 * Defines typed application-model nodes: validation message templates for a
 * combination-of-properties-is-unique rule, a list of creatable items, and the root of the
 * navigation tree. Each property keeps its value in the base ModelNode under a string key that
 * matches the property name, through GetValue and SetValue. Paired calculator methods derive
 * default values: they walk from Root to the application-wide validation error message templates,
 * or they hand the node to ModelNavigationItemsDomainLogic. Each calculator has a static twin that
 * takes a plain ModelNode, casts it and forwards the call. Each class also has a static factory
 * with the constructor's signature.
 */
namespace ModelAssembly {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Filtering;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.Office.Win;
    using DevExpress.ExpressApp.ReportsV2;
    using DevExpress.ExpressApp.Scheduler;
    using DevExpress.ExpressApp.Scheduler.Win;
    using DevExpress.ExpressApp.Security;
    using DevExpress.ExpressApp.SystemModule;
    using DevExpress.ExpressApp.Templates;
    using DevExpress.ExpressApp.Templates.ActionContainers;
    using DevExpress.ExpressApp.TreeListEditors.Win;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.Validation;
    using DevExpress.ExpressApp.Win;
    using DevExpress.ExpressApp.Win.SystemModule;
    using DevExpress.ExpressApp.Win.Templates;
    using DevExpress.ExpressApp.Win.Templates.Bars;
    using DevExpress.ExpressApp.Win.Templates.Navigation;
    using DevExpress.ExpressApp.Win.Templates.Ribbon;
    using DevExpress.Persistent.Validation;
    
    
    // MessageTemplateRuleCombinationOfPropertiesIsUnique
    public class ModelMessageTemplateRuleCombinationOfPropertiesIsUnique : ModelNode, IModelMessageTemplateRuleCombinationOfPropertiesIsUnique, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase {
        /// <summary>
        /// The getter and setter share one key, so a value written through the setter is read back
        /// by the getter. The {FormattedTargetProperties} placeholder stays in the text as written,
        /// because nothing in this class substitutes it.
        /// </summary>
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        [DefaultValue("Combination of the following properties must be unique: {FormattedTargetProperties}.")]
        [Category("Формат")]
        public String MessageTemplateCombinationOfPropertiesMustBeUnique {
            get {
                // GetValue is typed to String, so the stored node value comes back without any
                // cast at the call site.
                return GetValue<String>("MessageTemplateCombinationOfPropertiesMustBeUnique");
            }
            set {
                // Writes under the same key that the getter reads. Changing either string alone
                // would split the property into two unrelated values.
                SetValue("MessageTemplateCombinationOfPropertiesMustBeUnique", value);
            }
        }
        /// <summary>
        /// The text goes before the list of found objects. GetMessageTemplateFoundObjectsCalculator
        /// derives it from the RuleSearchObject group of the global templates.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the text that is displayed before the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat).")]
        [DefaultValue("The following objects are found: ")]
        public String MessageTemplateFoundObjects {
            get {
                return GetValue<String>("MessageTemplateFoundObjects");
            }
            set {
                SetValue("MessageTemplateFoundObjects", value);
            }
        }
        /// <summary>
        /// The {Id}, {TargetCollectionOwnerType} and {TargetCollectionPropertyName} placeholders
        /// stay literal here. The value that matches by name comes from the RuleCollectionProperty
        /// group.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Localizable(true)]
        public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        /// <summary>
        /// This suffix is appended only for collection-property rules. It comes from the same
        /// RuleCollectionProperty group as the property above, but through its own calculator.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        public String MessageTemplateCollectionValidationMessageSuffix {
            get {
                return GetValue<String>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                SetValue("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        /// <summary>
        /// Used when the rule is skipped because a target property is empty. Its name-matched
        /// calculator reads the RuleBase group rather than a rule-specific one.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Localizable(true)]
        public String MessageTemplateSkipNullOrEmptyValues {
            get {
                return GetValue<String>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                SetValue("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        /// <summary>
        /// Also backed by the RuleBase group. Together with the property above, it covers the two
        /// "rule was not checked" cases shared by all rule kinds.
        /// </summary>
        [Localizable(true)]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        [Category("Формат")]
        public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        /// <summary>
        /// Passes nodeInfo and nodeId straight to ModelNode and adds no state of its own, so every
        /// value lives in the base node's storage.
        /// </summary>
        public ModelMessageTemplateRuleCombinationOfPropertiesIsUnique(ModelNodeInfo nodeInfo, String nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Static factory with the constructor's parameters that returns the base type ModelNode.
        /// This lets it be referenced through a delegate that does not know the concrete class.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleCombinationOfPropertiesIsUnique_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelMessageTemplateRuleCombinationOfPropertiesIsUnique(nodeInfo, nodeId);
        }
        /// <summary>
        /// The cast chain goes Root, then IModelApplicationValidation, then
        /// Validation.ErrorMessageTemplates, then the extender interface, then RuleSearchObject. If
        /// Root or the templates node does not implement the cast interface, this throws
        /// InvalidCastException instead of returning null.
        /// </summary>
        public String GetMessageTemplateFoundObjectsCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
        }
        /// <summary>
        /// The cast fails with InvalidCastException for a node of another class. A null node passes
        /// the cast but then throws NullReferenceException on the instance call. The String result
        /// is boxed into Object.
        /// </summary>
        public static Object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateFoundObjectsCalculator();
        }
        /// <summary>
        /// Same path as the found-objects calculator, except that it ends at
        /// RuleCollectionProperty. The rule-specific node thus inherits the collection-rule wording
        /// unless a value is set on it directly.
        /// </summary>
        public String GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        /// <summary>
        /// Same cast-and-forward pattern as the other static calculators, with the same exceptions
        /// for a wrong or null node.
        /// </summary>
        public static Object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Reads the suffix from RuleCollectionProperty, the same group as the collection-criteria
        /// template.
        /// </summary>
        public String GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }
        /// <summary>
        /// Forwards to the instance calculator after casting to this exact class, so subclasses
        /// work but sibling node types do not.
        /// </summary>
        public static Object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Reads from RuleBase, the group whose templates apply to every rule kind, not to the
        /// unique-combination rule alone.
        /// </summary>
        public String GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }
        /// <summary>
        /// Static wrapper with the same cast behaviour as its siblings.
        /// </summary>
        public static Object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// The last RuleBase template. Both RuleBase-backed calculators read properties on the same
        /// node, so changing that node's values changes both defaults here.
        /// </summary>
        public String GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        /// <summary>
        /// Static wrapper; it returns Object so that its signature matches the other static
        /// calculators.
        /// </summary>
        public static Object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }
    
    // ModelCreatableItems
    public class ModelCreatableItems : ModelNodeList<IModelCreatableItem>, IModelCreatableItems {
        /// <summary>
        /// ModelNodeList supplies the child handling, and this class only adds the constructor. Its
        /// elements are typed IModelCreatableItem.
        /// </summary>
        public ModelCreatableItems(ModelNodeInfo nodeInfo, String nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Factory with the same shape as the other CreateNode methods, returning the list as a
        /// ModelNode.
        /// </summary>
        public static ModelNode ModelCreatableItems_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelCreatableItems(nodeInfo, nodeId);
        }
    }
    
    // ModelRootNavigationItems
    public class ModelRootNavigationItems : ModelNode, IModelRootNavigationItems, IModelNavigationItemsForReports, IModelRootGroupsStyle {
        /// <summary>
        /// Reads a child node by id through the indexer instead of GetValue. The result is cast to
        /// IModelNavigationItems, and there is no setter, so the child can be replaced only through
        /// the model tree.
        /// </summary>
        [Description("Provides access to the child Items node.")]
        public IModelNavigationItems Items {
            get {
                return ((IModelNavigationItems)(this["Items"]));
            }
        }
        /// <summary>
        /// Read-only. Its name-matched calculator gets the value from
        /// ModelNavigationItemsDomainLogic.Get_AllItems.
        /// </summary>
        public IModelList<IModelNavigationItem> AllItems {
            get {
                return GetValue<IModelList<IModelNavigationItem>>("AllItems");
            }
        }
        /// <summary>
        /// Settable, but it also has a calculator that defers to
        /// ModelNavigationItemsDomainLogic.Get_StartupNavigationItem.
        /// </summary>
        [Description("Specifies a navigation item which is activated when the application is loaded. No View is shown at startup when this property value is not specified.")]
        [Category("Поведение")]
        public IModelNavigationItem StartupNavigationItem {
            get {
                return GetValue<IModelNavigationItem>("StartupNavigationItem");
            }
            set {
                SetValue("StartupNavigationItem", value);
            }
        }
        /// <summary>
        /// The Editor attribute names, by assembly-qualified string, the control the model editor
        /// uses to pick an image. Because the type is given as a string, it is resolved only when
        /// the editor is opened.
        /// </summary>
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the name of the image displayed by default for the navigation items which have child navigation items.")]
        [Category("Внешний вид")]
        public String DefaultParentImageName {
            get {
                return GetValue<String>("DefaultParentImageName");
            }
            set {
                SetValue("DefaultParentImageName", value);
            }
        }
        /// <summary>
        /// Uses the same image-gallery editor string as DefaultParentImageName. Keep the two
        /// strings identical if either one changes.
        /// </summary>
        [Description("Specifies the name of the image displayed by default for the navigation items which do not have child navigation items.")]
        [Category("Внешний вид")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String DefaultLeafImageName {
            get {
                return GetValue<String>("DefaultLeafImageName");
            }
            set {
                SetValue("DefaultLeafImageName", value);
            }
        }
        /// <summary>
        /// RefreshProperties.All asks a property grid to re-query every property after this one
        /// changes. DefaultChildItemsDisplayStyle, for example, matters only for the NavBar style.
        /// </summary>
        [DefaultValue(NavigationStyle.AccordionControl)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Specifies the control to be used as the navigation control.")]
        [Category("Внешний вид")]
        public NavigationStyle NavigationStyle {
            get {
                return GetValue<NavigationStyle>("NavigationStyle");
            }
            set {
                SetValue("NavigationStyle", value);
            }
        }
        /// <summary>
        /// DefaultValueAttribute only describes the default to designers and does not assign it.
        /// The stored value still comes from the base node.
        /// </summary>
        [DefaultValue(ItemsDisplayStyle.List)]
        [Description("Specifies the default navbar group style when the IModelRootNavigationItems.NavigationStyle property is set to NavigationStyle.NavBar.")]
        [Category("Внешний вид")]
        public ItemsDisplayStyle DefaultChildItemsDisplayStyle {
            get {
                return GetValue<ItemsDisplayStyle>("DefaultChildItemsDisplayStyle");
            }
            set {
                SetValue("DefaultChildItemsDisplayStyle", value);
            }
        }
        /// <summary>
        /// Boolean property stored under the "ShowImages" key.
        /// </summary>
        [Description("Specifies whether or not the navigation control shows images for navigation items in WinForms and ASP.NET applications with the new web UI.")]
        [DefaultValue(true)]
        [Category("Поведение")]
        public Boolean ShowImages {
            get {
                return GetValue<Boolean>("ShowImages");
            }
            set {
                SetValue("ShowImages", value);
            }
        }
        /// <summary>
        /// Unlike most neighbours, this property carries no DefaultValue attribute.
        /// </summary>
        [Category("Поведение")]
        [Description("Specifies whether context navigation is enabled for the Reports V2 Module.")]
        public Boolean GenerateRelatedReportsGroup {
            get {
                return GetValue<Boolean>("GenerateRelatedReportsGroup");
            }
            set {
                SetValue("GenerateRelatedReportsGroup", value);
            }
        }
        /// <summary>
        /// Has no Category attribute, so a property grid lists it outside the categorized groups.
        /// </summary>
        [Description("Specifies the caption for the navigation items generated by the Reports V2 Module, when context navigation is enabled.")]
        [Localizable(true)]
        public String RelatedReportsGroupCaption {
            get {
                return GetValue<String>("RelatedReportsGroupCaption");
            }
            set {
                SetValue("RelatedReportsGroupCaption", value);
            }
        }
        /// <summary>
        /// Enum-typed and stored like the other properties. This is the only member here that
        /// belongs to the IModelRootGroupsStyle interface.
        /// </summary>
        [Description("Specifies the style of the navigation root group.")]
        [Category("Внешний вид")]
        public RootGroupsStyle RootGroupsStyle {
            get {
                return GetValue<RootGroupsStyle>("RootGroupsStyle");
            }
            set {
                SetValue("RootGroupsStyle", value);
            }
        }
        /// <summary>
        /// Localizable text whose default caption is "Navigation".
        /// </summary>
        [Localizable(true)]
        [Description("Specifies the navigation control's caption when IModelRootNavigationItems.NavigationStyle is set to TreeList in WinForms applications with enabled Light Style.")]
        [DefaultValue("Navigation")]
        public String NavigationCaption {
            get {
                return GetValue<String>("NavigationCaption");
            }
            set {
                SetValue("NavigationCaption", value);
            }
        }
        /// <summary>
        /// Adds no fields, as with the other node classes. The child Items node is reached through
        /// the indexer, not held here.
        /// </summary>
        public ModelRootNavigationItems(ModelNodeInfo nodeInfo, String nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Factory for the navigation root, following the same pattern as the other node types.
        /// </summary>
        public static ModelNode ModelRootNavigationItems_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelRootNavigationItems(nodeInfo, nodeId);
        }
        /// <summary>
        /// Passes this node to ModelNavigationItemsDomainLogic.Get_AllItems, so the contents of the
        /// list are decided entirely by that helper.
        /// </summary>
        public IModelList<IModelNavigationItem> GetAllItemsCalculator() {
            return ModelNavigationItemsDomainLogic.Get_AllItems(this);
        }
        /// <summary>
        /// The cast to ModelRootNavigationItems means that only this class, or classes derived from
        /// it, can be passed.
        /// </summary>
        public static Object GetStaticAllItemsCalculator(ModelNode node) {
            return ((ModelRootNavigationItems)(node)).GetAllItemsCalculator();
        }
        /// <summary>
        /// Delegates to the domain logic with the whole root node, which gives that helper access
        /// to Items and the other properties it may need.
        /// </summary>
        public IModelNavigationItem GetStartupNavigationItemCalculator() {
            return ModelNavigationItemsDomainLogic.Get_StartupNavigationItem(this);
        }
        /// <summary>
        /// Cast-and-forward wrapper matching GetStaticAllItemsCalculator, boxing the navigation
        /// item into Object.
        /// </summary>
        public static Object GetStaticStartupNavigationItemCalculator(ModelNode node) {
            return ((ModelRootNavigationItems)(node)).GetStartupNavigationItemCalculator();
        }
    }
}
