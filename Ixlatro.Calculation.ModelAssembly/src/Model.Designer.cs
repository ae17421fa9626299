using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Base.ReportsV2;
using DevExpress.Persistent.Validation;

    #region NOT REGISTERED ON MODEL INTERFACE EXTENDERS. IT IS ONLY BASE INTERFACE
    #region Model

    public class ModelSearchControllerSettings : ModelNode, IModelSearchControllerSettings {
        public new string SelectedNodes {
            get { return this.GetValue<string>("SelectedNodes"); }
            set { this.SetValue<string>("SelectedNodes", value); }
        }

        public ModelSearchControllerSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode ModelSearchControllerSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelSearchControllerSettings(nodeInfo, nodeId);
        }
    }

    public class ModelMRUEditSettings : ModelNode, IModelMRUEditSettings {
        public new string Items {
            get { return this.GetValue<string>("Items"); }
            set { this.SetValue<string>("Items", value); }
        }

        public ModelMRUEditSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode ModelMRUEditSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMRUEditSettings(nodeInfo, nodeId);
        }
    }

    public class GridListEditorCustomizationFormSettings : ModelNode, IGridListEditorCustomizationFormSettings {
        public new string Top {
            get { return this.GetValue<string>("Top"); }
            set { this.SetValue<string>("Top", value); }
        }

        public new string Left {
            get { return this.GetValue<string>("Left"); }
            set { this.SetValue<string>("Left", value); }
        }

        public new string Width {
            get { return this.GetValue<string>("Width"); }
            set { this.SetValue<string>("Width", value); }
        }

        public new string Height {
            get { return this.GetValue<string>("Height"); }
            set { this.SetValue<string>("Height", value); }
        }

        public GridListEditorCustomizationFormSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode GridListEditorCustomizationFormSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new GridListEditorCustomizationFormSettings(nodeInfo, nodeId);
        }
    }

    public class CustomizationFormSettings : ModelNode, ICustomizationFormSettings {
        public new string Top {
            get { return this.GetValue<string>("Top"); }
            set { this.SetValue<string>("Top", value); }
        }

        public new string Left {
            get { return this.GetValue<string>("Left"); }
            set { this.SetValue<string>("Left", value); }
        }

        public new string Width {
            get { return this.GetValue<string>("Width"); }
            set { this.SetValue<string>("Width", value); }
        }

        public new string Height {
            get { return this.GetValue<string>("Height"); }
            set { this.SetValue<string>("Height", value); }
        }

        public CustomizationFormSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode CustomizationFormSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new CustomizationFormSettings(nodeInfo, nodeId);
        }
    }

    public class DetailViewCustomizationFormSettings : ModelNode, IDetailViewCustomizationFormSettings {
        public new string Top {
            get { return this.GetValue<string>("Top"); }
            set { this.SetValue<string>("Top", value); }
        }

        public new string Left {
            get { return this.GetValue<string>("Left"); }
            set { this.SetValue<string>("Left", value); }
        }

        public new string Width {
            get { return this.GetValue<string>("Width"); }
            set { this.SetValue<string>("Width", value); }
        }

        public new string Height {
            get { return this.GetValue<string>("Height"); }
            set { this.SetValue<string>("Height", value); }
        }

        public DetailViewCustomizationFormSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode DetailViewCustomizationFormSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new DetailViewCustomizationFormSettings(nodeInfo, nodeId);
        }
    }

    public class ModelValidation : ModelNode, IModelValidation {
        [Description("Provides access to the Rules node.")]
        public IModelValidationRules Rules {
            get { return ((IModelValidationRules)(this["Rules"])); }
        }

        [Description("Provides access to the Contexts node.")]
        public IModelValidationContexts Contexts {
            get { return ((IModelValidationContexts)(this["Contexts"])); }
        }

        [Description("Returns the ErrorMessageTemplates node that defines the default templates for the messages displayed when validation rules are broken.")]
        public IModelValidationDefaultErrorMessageTemplates ErrorMessageTemplates {
            get { return ((IModelValidationDefaultErrorMessageTemplates)(this["ErrorMessageTemplates"])); }
        }

        public ModelValidation(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode ModelValidation_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelValidation(nodeInfo, nodeId);
        }
    }

    public class ModelValidationRules : ModelNodeList<IModelRuleBase>, IModelValidationRules {
        public ModelValidationRules(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode ModelValidationRules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelValidationRules(nodeInfo, nodeId);
        }
    }

    public class ModelRuleRequiredField : ModelNode, IModelRuleRequiredField {
        [DefaultValue(false)]
        [Category("Поведение")]
        [Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
        public bool SkipNullOrEmptyValues {
            get { return this.GetValue<bool>("SkipNullOrEmptyValues"); }
            set { this.SetValue<bool>("SkipNullOrEmptyValues", value); }
        }

        [DefaultValue("\"{TargetPropertyName}\" must not be empty.")]
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
        public string MessageTemplateMustNotBeEmpty {
            get { return this.GetValue<string>("MessageTemplateMustNotBeEmpty"); }
            set { this.SetValue<string>("MessageTemplateMustNotBeEmpty", value); }
        }

        [Category("Данные")]
        [Description("Specifies the property which must satisfy the Validation Rule.")]
        public string TargetPropertyName {
            get { return this.GetValue<string>("TargetPropertyName"); }
            set {
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(((IRulePropertyValueProperties)(this)), value);
                this.SetValue<string>("TargetPropertyName", value);
            }
        }

        [Category("Данные")]
        [Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType {
            get { return this.GetValue<Type>("TargetCollectionOwnerType"); }
            set { this.SetValue<Type>("TargetCollectionOwnerType", value); }
        }

        [Category("Данные")]
        [Description("Specifies the collection property for which the current Validation Rule will be checked.")]
        public string TargetCollectionPropertyName {
            get { return this.GetValue<string>("TargetCollectionPropertyName"); }
            set {
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(((IRuleCollectionPropertyProperties)(this)), value);
                this.SetValue<string>("TargetCollectionPropertyName", value);
            }
        }

        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get { return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }

        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get { return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { this.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }

        [Localizable(true)]
        [Description("Specifies the name of the Validation Rule.")]
        public string Name {
            get { return this.GetValue<string>("Name"); }
            set { this.SetValue<string>("Name", value); }
        }

        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties.")]
        public string CustomMessageTemplate {
            get { return this.GetValue<string>("CustomMessageTemplate"); }
            set { this.SetValue<string>("CustomMessageTemplate", value); }
        }

        [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Category("Данные")]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Specifies the type of the object for which the Validation Rule will be checked.")]
        public Type TargetType {
            get { return this.GetValue<Type>("TargetType"); }
            set {
                RuleBasePropertiesLogic.BeforeSet_TargetType(((IRuleBaseProperties)(this)), value);
                this.SetValue<Type>("TargetType", value);
            }
        }

        [DefaultValue(ValidationResultType.Error)]
        [Category("Поведение")]
        public ValidationResultType ResultType {
            get { return this.GetValue<ValidationResultType>("ResultType"); }
            set { this.SetValue<ValidationResultType>("ResultType", value); }
        }

        [Category("Поведение")]
        [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Description("Specifies the Contexts for checking the current Validation Rule.")]
        public string TargetContextIDs {
            get { return this.GetValue<string>("TargetContextIDs"); }
            set { this.SetValue<string>("TargetContextIDs", value); }
        }

        [DefaultValue(false)]
        [Category("Поведение")]
        [Description("Specifies whether the Validation Rule is applied directly.")]
        public bool InvertResult {
            get { return this.GetValue<bool>("InvertResult"); }
            set { this.SetValue<bool>("InvertResult", value); }
        }

        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get { return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { this.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }

        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        [Category("Формат")]
        [Localizable(true)]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { this.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }

        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [Category("Поведение")]
        [Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule.")]
        public string TargetCriteria {
            get { return this.GetValue<string>("TargetCriteria"); }
            set { this.SetValue<string>("TargetCriteria", value); }
        }

        public ModelRuleRequiredField(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }

        public static ModelNode ModelRuleRequiredField_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleRequiredField(nodeInfo, nodeId);
        }

        public string GetMessageTemplateMustNotBeEmptyCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRequiredField.MessageTemplateMustNotBeEmpty;
        }

        public static object GetStaticMessageTemplateMustNotBeEmptyCalculator(ModelNode node) {
            return ((ModelRuleRequiredField)(node)).GetMessageTemplateMustNotBeEmptyCalculator();
        }

        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRequiredField)).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleRequiredField)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRequiredField)).MessageTemplateCollectionValidationMessageSuffix;
        }

        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleRequiredField)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name(this);
        }

        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleRequiredField)(node)).GetNameCalculator();
        }

        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRequiredField)).MessageTemplateSkipNullOrEmptyValues;
        }

        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleRequiredField)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelMessageTemplateRuleBase)(((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleRequiredField)).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleRequiredField)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }

        string IRuleBaseProperties.Id {
            get {
                return base.Id;
            }
            set {
                base.Id = value;
            }
        }
    }
    #endregion
    #endregion
