/*
 * Holds, as a node of the XAF application model, the two fallback message templates that apply to
 * every validation rule: one for a rule skipped because a target property is empty, and one for an
 * object that fails the rule's target criteria. Each property reads and writes its value through
 * the node's GetValue and SetValue, under a string key equal to the property name. A static
 * factory builds the node from node info and an id.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Validation.Model;

public class ModelMessageTemplateRuleBase : ModelNode, IModelMessageTemplateRuleBase { 
    [Localizable(true)]
    [Category("Формат")]
    [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the target properties are not specified.")]
    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    public String MessageTemplateSkipNullOrEmptyValues {
        // The getter and setter share one key, so a write lands where the read looks; changing the
        // key in only one of them would split the two.
        get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
    }
    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
    [Localizable(true)]
    [Category("Формат")]
    [Description("Specifies the template for the message displayed when the Validation Rule was not checked because the criteria specified by the RuleBaseProperties.TargetCriteria property is not satisfied by the validated object.")]
    public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }
    public ModelMessageTemplateRuleBase(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelMessageTemplateRuleBase_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleBase(nodeInfo, nodeId);
    }
}
