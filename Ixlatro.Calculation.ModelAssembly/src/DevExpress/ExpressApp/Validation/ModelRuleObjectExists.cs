/*
 * Defines a model node that holds the settings of a validation rule which checks that matching
 * objects exist. Each property keeps its value in the node's own store through GetValue and
 * SetValue, under a string key equal to the property name. Several properties have a paired
 * instance calculator that supplies their value from elsewhere. Message templates are read from
 * the application root's validation error message templates for this rule kind, while LooksFor and
 * Name are derived by shared rule logic helpers. Each calculator has a static twin that takes a
 * plain ModelNode, casts it to this class and calls the instance method.
 */
namespace DevExpress.ExpressApp.Validation
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.Persistent.Validation;

    /// <summary>
    /// Storage, identity and Root come from ModelNode, and the rule settings are exposed through
    /// IModelRuleObjectExists; the class itself adds no state of its own to the store.
    /// </summary>
    public class ModelRuleObjectExists : ModelNode, IModelRuleObjectExists
    {
        RuleObjectExistsPropertiesLogic logic_DevExpress_ExpressApp_Validation_RuleObjectExistsPropertiesLogic = new RuleObjectExistsPropertiesLogic();

        /// <summary>
        /// Passes the node metadata and identifier straight to ModelNode; every property value then
        /// lives in the base store, so nothing else is initialised here.
        /// </summary>
        public ModelRuleObjectExists(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId)
        {
        }

        /// <summary>
        /// Factory with a (ModelNodeInfo, string) signature that returns the new node typed as the
        /// base ModelNode; it does nothing beyond calling the constructor.
        /// </summary>
        public static ModelNode ModelRuleObjectExists_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelRuleObjectExists(nodeInfo, nodeId);
        }

        /// <summary>
        /// Delegates to RuleObjectExistsPropertiesLogic.Get_LooksFor, passing this whole node so
        /// the helper can read the node's other settings; GetStaticLooksForCalculator returns the
        /// same result.
        /// </summary>
        public Type GetLooksForCalculator()
        {
            return RuleObjectExistsPropertiesLogic.Get_LooksFor(this);
        }

        /// <summary>
        /// Category groups the property under the Data heading in a property grid. The
        /// TypeConverter is named by an assembly-qualified string, so it is resolved by name at run
        /// time rather than checked at compile time.
        /// </summary>
        [Category("Данные"), Description("Specifies the name of the class whose objects will be searched for in the database."), TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type LooksFor
        {
            get { return GetValue<Type>("LooksFor"); }
            set { SetValue<Type>("LooksFor", value); }
        }

        /// <summary>
        /// Static form of the LooksFor calculator; the cast throws InvalidCastException when the
        /// node passed in is not a ModelRuleObjectExists.
        /// </summary>
        public static object GetStaticLooksForCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists) node).GetLooksForCalculator();
        }

        /// <summary>
        /// Walks from Root, cast to IModelApplicationValidation, through
        /// Validation.ErrorMessageTemplates, cast to
        /// IModelValidationDefaultErrorMessageTemplatesExtender, to its RuleObjectExists entry and
        /// reads MessageTemplateMustExist. Either cast throws if the root or the templates node
        /// does not implement that interface.
        /// </summary>
        public string GetMessageTemplateMustExistCalculator()
        {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateMustExist;
        }

        /// <summary>
        /// DefaultValue only tells designers and serializers what the default is; it does not
        /// assign the stored value. The {Criteria} placeholder in the text matches the Criteria
        /// property of this node.
        /// </summary>
        [Category("Формат"), DefaultValue("The objects that satisfy the \"{Criteria}\" criteria must exist."), Description("Specifies the text that will be displayed in the Validation Error window when the Validation Rule is broken."), Localizable(true)]
        public string MessageTemplateMustExist
        {
            get { return GetValue<string>("MessageTemplateMustExist"); }
            set { SetValue<string>("MessageTemplateMustExist", value); }
        }
        
        /// <summary>
        /// Static twin of the must-exist template calculator; it casts the node the same way and
        /// throws on a node of another type.
        /// </summary>
        public static object GetStaticMessageTemplateMustExistCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists)node).GetMessageTemplateMustExistCalculator();
        }

        /// <summary>
        /// Follows the same chain as the must-exist template, but also casts the RuleObjectExists
        /// templates entry to IModelMessageTemplateRuleSearchObject to reach
        /// MessageTemplateFoundObjects, so that entry must implement that interface as well.
        /// </summary>
        public string GetMessageTemplateFoundObjectsCalculator()
        {
            return ((IModelMessageTemplateRuleSearchObject)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateFoundObjects;
        }

        /// <summary>
        /// Static twin; it returns the found-objects template as object after casting the node to
        /// this class.
        /// </summary>
        public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists)node).GetMessageTemplateFoundObjectsCalculator();
        }

        /// <summary>
        /// Text placed before the list of found objects; it is Localizable, like the separator and
        /// the format below.
        /// </summary>
        [Category("Формат"), DefaultValue("The following objects are found: "), Description("Specifies the text that is displayed before the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat)."), Localizable(true)]
        public string MessageTemplateFoundObjects
        {
            get { return GetValue<string>("MessageTemplateFoundObjects"); }
            set { SetValue<string>("MessageTemplateFoundObjects", value); }
        }
        
        /// <summary>
        /// The declared default is a comma followed by a space.
        /// </summary>
        [Category("Формат"), DefaultValue(", "), Description("Specifies the character used to separate objects in the list of found objects (see RuleSearchObjectProperties.FoundObjectMessageFormat)."), Localizable(true)]
        public string FoundObjectMessagesSeparator
        {
            get { return GetValue<string>("FoundObjectMessagesSeparator"); }
            set { SetValue<string>("FoundObjectMessagesSeparator", value); }
        }

        /// <summary>
        /// The declared default, "{0}", is a single format placeholder.
        /// </summary>
        [Category("Формат"), DefaultValue("{0}"), Description("Specifies the format for the list of found objects."), Localizable(true)]
        public string FoundObjectMessageFormat
        {
            get { return GetValue<string>("FoundObjectMessageFormat"); }
            set { SetValue<string>("FoundObjectMessageFormat", value); }
        }

        /// <summary>
        /// The declared default is BeforeTransaction; as with the other DefaultValue attributes,
        /// this describes the default and does not set it.
        /// </summary>
        [Category("Поведение"), DefaultValue(CriteriaEvaluationBehavior.BeforeTransaction), Description("Specifies whether to look for objects that are currently retrieved from the database, in addition to the objects in the database itself.")]
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior
        {
            get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
            set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
        }

        /// <summary>
        /// Unlike InvertResult and SkipNullOrEmptyValues, this flag declares no DefaultValue, so
        /// designers have no stated default to compare it against.
        /// </summary>
        [Category("Поведение"), Description("Specifies whether to check the current business object by the Validation Rule.")]
        public bool IncludeCurrentObject
        {
            get { return GetValue<bool>("IncludeCurrentObject"); }
            set { SetValue<bool>("IncludeCurrentObject", value); }
        }

        /// <summary>
        /// The criteria text is edited in a criteria editor control, named by string and registered
        /// as a UITypeEditor. Because it is marked Localizable, localized models can carry their
        /// own criteria text.
        /// </summary>
        [Category("Данные"), Description("Specifies the criteria according to which objects are searched in the database."), Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)), Localizable(true)]
        public string Criteria
        {
            get { return GetValue<string>("Criteria"); }
            set { SetValue<string>("Criteria", value); }
        }

        /// <summary>
        /// Together with TargetCollectionPropertyName, this names the collection property, and both
        /// names appear as the {TargetCollectionOwnerType}.{TargetCollectionPropertyName}
        /// placeholders in the collection message templates.
        /// </summary>
        [Category("Данные"), Description("If the Validation Rule is applied to a collection property, specifies the type in which the collection property is declared."), TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetCollectionOwnerType
        {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }

        [Category("Данные"), Description("Specifies the collection property for which the current Validation Rule will be checked.")]
        public string TargetCollectionPropertyName
        {
            get { return GetValue<string>("TargetCollectionPropertyName"); }
            set
            {
                // The hook runs before the store is updated, so it sees this node as it was before
                // the change; if it throws, the new name is never stored.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }

        /// <summary>
        /// Same Root-to-templates chain, with the RuleObjectExists entry cast to
        /// IModelMessageTemplateRuleCollectionProperty to read the template for a target that is
        /// not a collection element.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator()
        {
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// Static twin; it casts the node and forwards to the collection-criteria template
        /// calculator.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }

        /// <summary>
        /// The {Id} placeholder matches the rule Id, which the explicit IRuleBaseProperties.Id
        /// below maps to the node Id.
        /// </summary>
        [Category("Формат"), DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection."), Description("Specifies the message displayed when the Validation Rule was not checked because a validated object is not an element of the target collection."), Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }

        /// <summary>
        /// Reads the collection-validation suffix through the
        /// IModelMessageTemplateRuleCollectionProperty cast of the RuleObjectExists templates
        /// entry.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator()
        {
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Static twin; it casts the node and forwards to the suffix calculator.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }

        [Category("Формат"), DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements)."), Description("Specifies the additional text that will be displayed in the Validation Error window when the Validation Rule applied to a collection property is broken."), Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix
        {
            get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }

        /// <summary>
        /// Name carries no Category, so a property grid shows it outside the Data, Format and
        /// Behavior groups.
        /// </summary>
        [Description("Specifies the name of the Validation Rule."), Localizable(true)]
        public string Name
        {
            get { return GetValue<string>("Name"); }
            set { SetValue<string>("Name", value); }
        }

        /// <summary>
        /// Computed by RuleBasePropertiesLogic.Get_Name from this node rather than read from the
        /// templates tree.
        /// </summary>
        public string GetNameCalculator()
        {
            return RuleBasePropertiesLogic.Get_Name(this);
        }

        /// <summary>
        /// Static twin; it casts the node and forwards to GetNameCalculator.
        /// </summary>
        public static object GetStaticNameCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists)node).GetNameCalculator();
        }

        /// <summary>
        /// Has no paired calculator and no DefaultValue, so its value comes only from the node
        /// store.
        /// </summary>
        [Category("Формат"), Description("Specifies a custom informational text that is displayed in a validation error message for a broken Validation Rule, instead of the default message templates specified by the MessageTemplate... properties."), Localizable(true)]
        public string CustomMessageTemplate
        {
            get { return GetValue<string>("CustomMessageTemplate"); }
            set { SetValue<string>("CustomMessageTemplate", value); }
        }

        /// <summary>
        /// The explicit IRuleBaseProperties.Id reads and writes the node's own Id, so the rule Id
        /// and the model node identifier are one value, and setting either changes both.
        /// </summary>
        string IRuleBaseProperties.Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// RefreshProperties.All asks a property grid to re-read every property after TargetType
        /// changes.
        /// </summary>
        [Category("Данные"), Description("Specifies the type of the object for which the Validation Rule will be checked."), RefreshProperties(RefreshProperties.All), TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetType
        {
            get { return GetValue<Type>("TargetType"); }
            set
            {
                // RuleBasePropertiesLogic.BeforeSet_TargetType sees the node before the new type
                // is stored; an exception from it leaves the old type in place.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }

        /// <summary>
        /// The declared default is ValidationResultType.Error; no Description is given.
        /// </summary>
        [Category("Поведение"), DefaultValue(ValidationResultType.Error)]
        public ValidationResultType ResultType
        {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }

        /// <summary>
        /// A converter named by string turns the contexts text into editable choices in the
        /// designer.
        /// </summary>
        [Category("Поведение"), Description("Specifies the Contexts for checking the current Validation Rule."), TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public string TargetContextIDs
        {
            get { return GetValue<string>("TargetContextIDs"); }
            set { SetValue<string>("TargetContextIDs", value); }
        }

        /// <summary>
        /// The declared default is false.
        /// </summary>
        [Category("Поведение"), DefaultValue(false), Description("Specifies whether the Validation Rule is applied directly.")]
        public bool InvertResult
        {
            get { return GetValue<bool>("InvertResult"); }
            set { SetValue<bool>("InvertResult", value); }
        }

        /// <summary>
        /// The declared default is true; when values are skipped,
        /// MessageTemplateSkipNullOrEmptyValues describes why the rule was not checked.
        /// </summary>
        [Category("Поведение"), DefaultValue(true), Description("Specifies whether the Validation Rule is checked for the properties that are set to null (Nothing in VB), an empty string (for string type properties) or a minimal date (for DateTime type properties).")]
        public bool SkipNullOrEmptyValues
        {
            get { return GetValue<bool>("SkipNullOrEmptyValues"); }
            set { SetValue<bool>("SkipNullOrEmptyValues", value); }
        }

        /// <summary>
        /// Reads the skip template through the IModelMessageTemplateRuleBase cast of the
        /// RuleObjectExists templates entry.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator()
        {
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Static twin; it casts the node and forwards to the skip template calculator.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }

        [Category("Формат"), DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified."), Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues
        {
            get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }

        /// <summary>
        /// Reads the target-criteria template through the same IModelMessageTemplateRuleBase cast
        /// used for the skip template.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator()
        {
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Static twin; it casts the node and forwards to the target-criteria template calculator.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node)
        {
            return ((ModelRuleObjectExists)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }

        /// <summary>
        /// Reported when the object fails TargetCriteria, the property declared just below.
        /// </summary>
        [Category("Формат"), DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria."), Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object."), Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria
        {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }

        /// <summary>
        /// Uses the same string-named criteria editor as Criteria, but, unlike Criteria, it is not
        /// marked Localizable.
        /// </summary>
        [Category("Поведение"), Description("Specifies the criteria that must be satisfied by the validated object to allow checking the Validation Rule."), Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public string TargetCriteria
        {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }
    }
}
