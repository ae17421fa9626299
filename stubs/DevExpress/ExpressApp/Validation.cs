// Stand-in for DevExpress.Persistent.Validation: validation rules declared on business classes.
using System;

namespace DevExpress.Persistent.Validation
{
    public enum DefaultContexts
    {
        Save,
        Delete
    }

    public enum CriteriaEvaluationBehavior
    {
        InTransaction,
        BeforeTransaction
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RuleRequiredFieldAttribute : Attribute
    {
        public RuleRequiredFieldAttribute(DefaultContexts targetContexts)
        {
            TargetContexts = targetContexts;
        }

        public DefaultContexts TargetContexts { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RuleCombinationOfPropertiesIsUniqueAttribute : Attribute
    {
        public RuleCombinationOfPropertiesIsUniqueAttribute(string id, DefaultContexts targetContexts, string targetProperties)
        {
            Id = id;
            TargetContexts = targetContexts;
            TargetProperties = targetProperties;
        }

        public string Id { get; }
        public DefaultContexts TargetContexts { get; }
        /// <summary>Property names separated by commas, e.g. "Costing, SpCode".</summary>
        public string TargetProperties { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RuleIsReferencedAttribute : Attribute
    {
        public RuleIsReferencedAttribute(string id, DefaultContexts targetContexts, Type looksFor, string referencePropertyName)
        {
            Id = id;
            TargetContexts = targetContexts;
            LooksFor = looksFor;
            ReferencePropertyName = referencePropertyName;
        }

        public string Id { get; }
        public DefaultContexts TargetContexts { get; }
        public Type LooksFor { get; }
        public string ReferencePropertyName { get; }
        public bool InvertResult { get; set; }
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }
        public string MessageTemplateMustBeReferenced { get; set; }
    }
}
