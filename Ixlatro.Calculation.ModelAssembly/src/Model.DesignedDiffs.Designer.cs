using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.Persistent.Validation;

    public class ModelRuleUniqueValue : ModelNode, IModelRuleUniqueValue {
		public ModelRuleUniqueValue(ModelNodeInfo nodeInfo, String nodeId) : 
				base(nodeInfo, nodeId) {
		}
		public static ModelNode ModelRuleUniqueValue_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
			return new ModelRuleUniqueValue(nodeInfo, nodeId);
		}
		public string GetMessageTemplateMustBeUniqueCalculator() {
			return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateMustBeUnique;
		}
		public static object GetStaticMessageTemplateMustBeUniqueCalculator(ModelNode node) {
			return ((ModelRuleUniqueValue)node).GetMessageTemplateMustBeUniqueCalculator();
		}
		public string GetMessageTemplateFoundObjectsCalculator() {
			return ((IModelMessageTemplateRuleSearchObject)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateFoundObjects;
		}
		public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
			return ((ModelRuleUniqueValue)node).GetMessageTemplateFoundObjectsCalculator();
		}
		public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
			return ((ModelRuleUniqueValue)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
		}
		public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateCollectionValidationMessageSuffix;
		}
		public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
			return ((ModelRuleUniqueValue)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
		}
		string IRuleBaseProperties.Id { 
			get { return base.Id;}
			set { base.Id = value;}
		}
		public string GetNameCalculator() {
			return RuleBasePropertiesLogic.Get_Name((IRuleBaseProperties)this);
		}
		public static object GetStaticNameCalculator(ModelNode node) {
			return ((ModelRuleUniqueValue)node).GetNameCalculator();
		}
		public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateSkipNullOrEmptyValues;
		}
		public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
			return ((ModelRuleUniqueValue)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
		}
		public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
			return ((ModelRuleUniqueValue)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
		}
		[Localizable(true)]
		[DefaultValue("")]
		[Description("Specifies the format for the list of found objects.")]
		[Category("Формат")]
		public String FoundObjectMessageFormat {
			get { return GetValue<String>("FoundObjectMessageFormat"); }
			set { SetValue<String>("FoundObjectMessageFormat", value); }
		}
		[Localizable(true)]
		[DefaultValue("There is an object with the same value specified for \"{TargetPropertyName}\". \"{TargetPropertyName}\" values must be unique.")]
		[Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken.")]
		[Category("Формат")]
		public String MessageTemplateMustBeUnique {
			get { return GetValue<String>("MessageTemplateMustBeUnique"); }
			set { SetValue<String>("MessageTemplateMustBeUnique", value); }
		}
		[Localizable(true)]
		[DefaultValue(", ")]
		[Description("Specifies the character used to separate objects in the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat).")]
		[Category("Формат")]
		public String FoundObjectMessagesSeparator {
			get { return GetValue<String>("FoundObjectMessagesSeparator"); }
			set { SetValue<String>("FoundObjectMessagesSeparator", value); }
		}
		[DefaultValue(CriteriaEvaluationBehavior.InTransaction)]
		[Description("Specifies whether to look for objects that are currently retrieved from the database, in addition to the objects in the database itself.")]
		[Category("Поведение")]
		public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
			get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
			set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
		}
		[Description("Specifies whether to check the current business object by the Validation Rule.")]
		[Category("Поведение")]
		public bool IncludeCurrentObject {
			get { return GetValue<bool>("IncludeCurrentObject"); }
			set { SetValue<bool>("IncludeCurrentObject", value); }
		}
		[Localizable(true)]
		[DefaultValue("The following objects are found: ")]
		[Description("Specifies the text that is displayed before the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat).")]
		[Category("Формат")]
		public String MessageTemplateFoundObjects {
			get { return GetValue<String>("MessageTemplateFoundObjects"); }
			set { SetValue<String>("MessageTemplateFoundObjects", value); }
		}
		[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared.")]
		[Category("Данные")]
		public Type TargetCollectionOwnerType {
			get { return GetValue<Type>("TargetCollectionOwnerType"); }
			set { SetValue<Type>("TargetCollectionOwnerType", value); }
		}
		[Description("Specifies the collection property for which the current Validation Rule will be checked.")]
		[Category("Данные")]
		public String TargetCollectionPropertyName {
			get { return GetValue<String>("TargetCollectionPropertyName"); }
			set { 
				RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value); 
				SetValue<String>("TargetCollectionPropertyName", value);
			}
		}
		[Localizable(true)]
		[DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
		[Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection.")]
		[Category("Формат")]
		public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
			get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
			set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
		}
		[Localizable(true)]
		[DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
		[Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken.")]
		[Category("Формат")]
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
		[Localizable(true)]
		[Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties.")]
		[Category("Формат")]
		public String CustomMessageTemplate {
			get { return GetValue<String>("CustomMessageTemplate"); }
			set { SetValue<String>("CustomMessageTemplate", value); }
		}
		[TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[RefreshProperties(RefreshProperties.All)]
		[Description("Specifies the type of the object for which the Validation Rule will be checked.")]
		[Category("Данные")]
		public Type TargetType {
			get { return GetValue<Type>("TargetType"); }
			set { 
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
		[TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[Description("Specifies the Contexts for checking the current Validation Rule.")]
		[Category("Поведение")]
		public String TargetContextIDs {
			get { return GetValue<String>("TargetContextIDs"); }
			set { SetValue<String>("TargetContextIDs", value); }
		}
		[DefaultValue(false)]
		[Description("Specifies whether the Validation Rule is applied directly.")]
		[Category("Поведение")]
		public bool InvertResult {
			get { return GetValue<bool>("InvertResult"); }
			set { SetValue<bool>("InvertResult", value); }
		}
		[DefaultValue(true)]
		[Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
		[Category("Поведение")]
		public bool SkipNullOrEmptyValues {
			get { return GetValue<bool>("SkipNullOrEmptyValues"); }
			set { SetValue<bool>("SkipNullOrEmptyValues", value); }
		}
		[Localizable(true)]
		[DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
		[Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
		[Category("Формат")]
		public String MessageTemplateSkipNullOrEmptyValues {
			get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
			set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
		}
		[Localizable(true)]
		[DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
		[Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
		[Category("Формат")]
		public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
			get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
			set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
		}
		[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule.")]
		[Category("Поведение")]
		public String TargetCriteria {
			get { return GetValue<String>("TargetCriteria"); }
			set { SetValue<String>("TargetCriteria", value); }
		}
		[Description("Specifies the property which must satisfy the Validation Rule.")]
		[Category("Данные")]
		public String TargetPropertyName {
			get { return GetValue<String>("TargetPropertyName"); }
			set { 
				RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value); 
				SetValue<String>("TargetPropertyName", value);
			}
		}
	}
