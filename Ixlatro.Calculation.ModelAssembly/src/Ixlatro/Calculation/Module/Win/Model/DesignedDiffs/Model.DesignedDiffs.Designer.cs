namespace Ixlatro.Calculation.Module.Win.Model.DesignedDiffs {
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp.Editors;
    using System.ComponentModel;
    using DevExpress.ExpressApp.Model;
    using System.ComponentModel.DataAnnotations;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.Validation;
    using DevExpress.Persistent.Validation;
    using System;
    using System.Linq;

    public class ModelRuleStringComparison : ModelNode, IModelRuleStringComparison, IRuleStringComparisonProperties {
        [Category("Данные")]
        [Description("Specifies the operator type that must be used when comparing string values.")]
        public StringComparisonType OperatorType {
            get {
                return this.GetValue<StringComparisonType>("OperatorType");
            }
            set {
                this.SetValue<StringComparisonType>("OperatorType", value);
            }
        }
        [Description("Specifies the value which the property value is compared with.")]
        [Category("Данные")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("")]
        public string OperandValue {
            get {
                return this.GetValue<string>("OperandValue");
            }
            set {
                this.SetValue<System.String>("OperandValue", value);
            }
        }
        [Description("Specifies whether to perform a case-sensitive string comparison.")]
        [Category("Поведение")]
        public bool IgnoreCase {
            get {
                return this.GetValue<bool>("IgnoreCase");
            }
            set {
                this.SetValue<System.Boolean>("IgnoreCase", value);
            }
        }
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the StringComparisonType.Contains.")]
        [DefaultValue("\"{TargetPropertyName}\" must contain \"{OperandValue}\".")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateMustContain {
            get {
                return this.GetValue<string>("MessageTemplateMustContain");
            }
            set {
                this.SetValue<System.String>("MessageTemplateMustContain", value);
            }
        }
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.StartsWith.")]
        [DefaultValue("\"{TargetPropertyName}\" must begin with \"{OperandValue}\".")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateMustBeginWith {
            get {
                return this.GetValue<string>("MessageTemplateMustBeginWith");
            }
            set {
                this.SetValue<System.String>("MessageTemplateMustBeginWith", value);
            }
        }
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.EndsWith.")]
        [DefaultValue("\"{TargetPropertyName}\" must end with \"{OperandValue}\".")]
        [Category("Формат")]
        public string MessageTemplateMustEndWith {
            get {
                return this.GetValue<string>("MessageTemplateMustEndWith");
            }
            set {
                this.SetValue<System.String>("MessageTemplateMustEndWith", value);
            }
        }
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{OperandValue}\".")]
        [Category("Формат")]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.Equals.")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateMustBeEqual {
            get {
                return this.GetValue<string>("MessageTemplateMustBeEqual");
            }
            set {
                this.SetValue<System.String>("MessageTemplateMustBeEqual", value);
            }
        }
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.NotEquals.")]
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{OperandValue}\".")]
        public string MessageTemplateMustNotBeEqual {
            get {
                return this.GetValue<string>("MessageTemplateMustNotBeEqual");
            }
            set {
                this.SetValue<System.String>("MessageTemplateMustNotBeEqual", value);
            }
        }
        [Description("Specifies the property which must satisfy the Validation Rule.")]
        [Category("Данные")]
        public string TargetPropertyName {
            get {
                return this.GetValue<string>("TargetPropertyName");
            }
            set {
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                this.SetValue<System.String>("TargetPropertyName", value);
            }
        }
        [Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared.")]
        [Category("Данные")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType {
            get {
                return this.GetValue<Type>("TargetCollectionOwnerType");
            }
            set {
                this.SetValue<Type>("TargetCollectionOwnerType", value);
            }
        }
        [Description("Specifies the collection property for which the current Validation Rule will be checked.")]
        [Category("Данные")]
        public string TargetCollectionPropertyName {
            get {
                return this.GetValue<string>("TargetCollectionPropertyName");
            }
            set {
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                this.SetValue<System.String>("TargetCollectionPropertyName", value);
            }
        }
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue<System.String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        [Category("Формат")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [System.ComponentModel.Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue<System.String>("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        [Description("Specifies the name of the Validation Rule.")]
        [System.ComponentModel.Localizable(true)]
        public string Name {
            get {
                return this.GetValue<string>("Name");
            }
            set {
                this.SetValue<System.String>("Name", value);
            }
        }
        [System.ComponentModel.Localizable(true)]
        [Category("Формат")]
        [Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties.")]
        public string CustomMessageTemplate {
            get {
                return this.GetValue<string>("CustomMessageTemplate");
            }
            set {
                this.SetValue<System.String>("CustomMessageTemplate", value);
            }
        }
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Description("Specifies the type of the object for which the Validation Rule will be checked.")]
        [Category("Данные")]
        public Type TargetType {
            get {
                return this.GetValue<Type>("TargetType");
            }
            set {
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                this.SetValue<Type>("TargetType", value);
            }
        }
        [DefaultValue(ValidationResultType.Error)]
        [Category("Поведение")]
        public ValidationResultType ResultType {
            get {
                return this.GetValue<ValidationResultType>("ResultType");
            }
            set {
                this.SetValue<ValidationResultType>("ResultType", value);
            }
        }
        [Category("Поведение")]
        [Description("Specifies the Contexts for checking the current Validation Rule.")]
        [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public string TargetContextIDs {
            get {
                return this.GetValue<string>("TargetContextIDs");
            }
            set {
                this.SetValue<System.String>("TargetContextIDs", value);
            }
        }
        [Description("Specifies whether the Validation Rule is applied directly.")]
        [Category("Поведение")]
        [DefaultValue(false)]
        public bool InvertResult {
            get {
                return this.GetValue<bool>("InvertResult");
            }
            set {
                this.SetValue<System.Boolean>("InvertResult", value);
            }
        }
        [DefaultValue(true)]
        [Category("Поведение")]
        [Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
        public bool SkipNullOrEmptyValues {
            get {
                return this.GetValue<bool>("SkipNullOrEmptyValues");
            }
            set {
                this.SetValue<System.Boolean>("SkipNullOrEmptyValues", value);
            }
        }
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue<System.String>("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s target criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue<System.String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        [Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule.")]
        [Category("Поведение")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string TargetCriteria {
            get {
                return this.GetValue<string>("TargetCriteria");
            }
            set {
                this.SetValue<System.String>("TargetCriteria", value);
            }
        }
        public ModelRuleStringComparison(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelRuleStringComparison_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleStringComparison(nodeInfo, nodeId);
        }
        public string GetMessageTemplateMustContainCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison.MessageTemplateMustContain;
        }
        public static  object GetStaticMessageTemplateMustContainCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateMustContainCalculator();
        }
        public string GetMessageTemplateMustBeginWithCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison.MessageTemplateMustBeginWith;
        }
        public static  object GetStaticMessageTemplateMustBeginWithCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateMustBeginWithCalculator();
        }
        public string GetMessageTemplateMustEndWithCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison.MessageTemplateMustEndWith;
        }
        public static  object GetStaticMessageTemplateMustEndWithCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateMustEndWithCalculator();
        }
        public string GetMessageTemplateMustBeEqualCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison.MessageTemplateMustBeEqual;
        }
        public static  object GetStaticMessageTemplateMustBeEqualCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateMustBeEqualCalculator();
        }
        public string GetMessageTemplateMustNotBeEqualCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison.MessageTemplateMustNotBeEqual;
        }
        public static  object GetStaticMessageTemplateMustNotBeEqualCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateMustNotBeEqualCalculator();
        }
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static  object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static  object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static  object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetNameCalculator();
        }
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison).MessageTemplateSkipNullOrEmptyValues;
        }
        public static  object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleStringComparison).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static  object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleStringComparison)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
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
    
    public interface IModelRuleStringComparison : IModelRuleBase {
        [Category("Данные")]
        [Description("Specifies the operator type that must be used when comparing string values.")]
        StringComparisonType OperatorType {
            get;
            set;
        }
        [Category("Данные")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("")]
        [Description("Specifies the value which the property value is compared with.")]
        string OperandValue {
            get;
            set;
        }
        [Category("Поведение")]
        [Description("Specifies whether to perform a case-sensitive string comparison.")]
        bool IgnoreCase {
            get;
            set;
        }
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must contain \"{OperandValue}\".")]
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the StringComparisonType.Contains.")]
        string MessageTemplateMustContain {
            get;
            set;
        }
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must begin with \"{OperandValue}\".")]
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.StartsWith.")]
        string MessageTemplateMustBeginWith {
            get;
            set;
        }
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must end with \"{OperandValue}\".")]
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.EndsWith.")]
        string MessageTemplateMustEndWith {
            get;
            set;
        }
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{OperandValue}\".")]
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.Equals.")]
        string MessageTemplateMustBeEqual {
            get;
            set;
        }
        [Category("Формат")]
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{OperandValue}\".")]
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken. In effect if the RuleStringComparisonProperties.OperatorType is set to StringComparisonType.NotEquals.")]
        string MessageTemplateMustNotBeEqual {
            get;
            set;
        }
        [Category("Данные")]
        [Description("Specifies the property which must satisfy the Validation Rule.")]
        string TargetPropertyName {
            get;
            set;
        }
        [Category("Данные")]
        [Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        Type TargetCollectionOwnerType {
            get;
            set;
        }
        [Category("Данные")]
        [Description("Specifies the collection property for which the current Validation Rule will be checked.")]
        string TargetCollectionPropertyName {
            get;
            set;
        }
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
        string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get;
            set;
        }
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        [Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
        string MessageTemplateCollectionValidationMessageSuffix {
            get;
            set;
        }
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the name of the Validation Rule.")]
        string Name {
            get;
            set;
        }
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties.")]
        string CustomMessageTemplate {
            get;
            set;
        }
        [Category("Данные")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Description("Specifies the type of the object for which the Validation Rule will be checked.")]
        Type TargetType {
            get;
            set;
        }
        [DefaultValue(ValidationResultType.Error)]
        [Category("Поведение")]
        ValidationResultType ResultType {
            get;
            set;
        }
        [Category("Поведение")]
        [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Description("Specifies the Contexts for checking the current Validation Rule.")]
        string TargetContextIDs {
            get;
            set;
        }
        [Category("Поведение")]
        [DefaultValue(false)]
        [Description("Specifies whether the Validation Rule is applied directly.")]
        bool InvertResult {
            get;
            set;
        }
        [DefaultValue(true)]
        [Category("Поведение")]
        [Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
        bool SkipNullOrEmptyValues {
            get;
            set;
        }
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
        string MessageTemplateSkipNullOrEmptyValues {
            get;
            set;
        }
        [Category("Формат")]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s target criteria.")]
        [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
        string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get;
            set;
        }
        [Category("Поведение")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule.")]
        string TargetCriteria {
            get;
            set;
        }
    }
}
