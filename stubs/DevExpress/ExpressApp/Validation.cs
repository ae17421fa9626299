// Stand-in for DevExpress.Persistent.Validation: the rule attributes of business classes, and the application model's rules checked on commit and delete.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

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
        /// <summary>Property names separated by commas or semicolons, e.g. "Costing, SpCode".</summary>
        public string TargetProperties { get; }
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }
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

namespace DevExpress.Persistent.Validation
{
    /// <summary>A refused commit or delete; Messages holds one line per broken rule.</summary>
    public class ValidationException : Exception
    {
        public ValidationException(IList<string> messages) : base(string.Join(Environment.NewLine, messages))
        {
            Messages = messages;
        }

        public IList<string> Messages { get; }
    }

    /// <summary>
    /// Checks the rules of the application model (Validation.Rules) whose TargetContextIDs name the context ("Save" on
    /// the objects a commit saves, "Delete" on the objects being deleted) and whose TargetType the object is. A broken
    /// rule gives its node's message template with the placeholders filled.
    /// </summary>
    public static class Validator
    {
        public static void Validate(IModelApplication model, string context, IEnumerable objects)
        {
            var messages = new List<string>();
            List<ModelNode> rules = ((ModelNode)((IModelApplicationValidation)model).Validation.Rules).Nodes
                .Where(r => (r.GetValue<string>("TargetContextIDs") ?? "").Split(';').Contains(context)).ToList();
            foreach (object obj in objects)
                foreach (ModelNode rule in rules.Where(r => r.GetValue<Type>("TargetType").IsInstanceOfType(obj)))
                {
                    bool? satisfied = IsSatisfied(rule, obj, out string template);
                    if (satisfied.HasValue && satisfied.Value == rule.GetValue<bool>("InvertResult"))
                        messages.Add(Format(rule, rule.GetValue<string>(template), obj));
                }
            if (messages.Count > 0)
                throw new ValidationException(messages);
        }

        /// <summary>
        /// Required: the value is not empty. Unique: no other object of the target type has the same values (empty
        /// values skip the rule when SkipNullOrEmptyValues is on). Referenced: an object of LooksFor holds it in
        /// ReferencePropertyName. Null when the rule is not checked.
        /// </summary>
        private static bool? IsSatisfied(ModelNode rule, object obj, out string template)
        {
            var persistent = (PersistentBase)obj;
            bool inTransaction = rule.GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior") == CriteriaEvaluationBehavior.InTransaction;
            if (rule is IModelRuleRequiredField)
            {
                template = "MessageTemplateMustNotBeEmpty";
                bool empty = IsEmpty(MemberHelper.GetValue(obj, rule.GetValue<string>("TargetPropertyName")));
                return empty && rule.GetValue<bool>("SkipNullOrEmptyValues") ? (bool?)null : !empty;
            }
            if (rule is IModelRuleCombinationOfPropertiesIsUnique)
            {
                template = "MessageTemplateCombinationOfPropertiesMustBeUnique";
                string[] names = TargetProperties(rule);
                if (rule.GetValue<bool>("SkipNullOrEmptyValues") && names.Any(n => IsEmpty(MemberHelper.GetValue(obj, n))))
                    return null;
                return !Candidates(persistent.Session, rule.GetValue<Type>("TargetType"), inTransaction)
                    .Any(o => !Same(o, obj) && names.All(n => Same(MemberHelper.GetValue(o, n), MemberHelper.GetValue(obj, n))));
            }
            if (rule is IModelRuleIsReferenced)
            {
                template = "MessageTemplateMustBeReferenced";
                string reference = rule.GetValue<string>("ReferencePropertyName");
                return Candidates(persistent.Session, rule.GetValue<Type>("LooksFor"), inTransaction).Any(r => Same(MemberHelper.GetValue(r, reference), obj));
            }
            throw new NotImplementedException("Rules of kind " + rule.GetType().Name + " are not checked.");
        }

        /// <summary>
        /// The objects of a type a rule looks among: InTransaction, the session's own (stored and new, with their
        /// current values); BeforeTransaction, the stored ones with their stored values, less those this commit deletes.
        /// </summary>
        private static IEnumerable<object> Candidates(Session session, Type type, bool inTransaction)
        {
            Type collection = typeof(XPCollection<>).MakeGenericType(type);
            if (inTransaction)
                return ((IEnumerable)Activator.CreateInstance(collection, PersistentCriteriaEvaluationBehavior.InTransaction, session, null)).Cast<object>();
            List<object> deleted = session.GetObjectsToSave().Cast<PersistentBase>().Where(o => o.IsDeleted).ToList<object>();
            return ((IEnumerable)Activator.CreateInstance(collection, new UnitOfWork(session.DataLayer))).Cast<object>().Where(o => !deleted.Any(d => Same(d, o)));
        }

        /// <summary>Equal values; persistent objects of two sessions are the same when their class and key are.</summary>
        private static bool Same(object a, object b)
        {
            return Equals(a, b) || a is PersistentBase x && b is PersistentBase y && x.GetType() == y.GetType() && x.Key != 0 && x.Key == y.Key;
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value is string text && text.Trim().Length == 0 || value is DateTime date && date == DateTime.MinValue;
        }

        private static string[] TargetProperties(ModelNode rule)
        {
            return rule.GetValue<string>("TargetProperties").Split(',', ';').Select(n => n.Trim()).ToArray();
        }

        /// <summary>
        /// {TargetObject}: the object's caption by its class's ObjectCaptionFormat; {TargetPropertyName}: the member's
        /// caption; {FormattedTargetProperties}: the target members' captions; any other {X}: the rule's setting X ({Id}, ...).
        /// </summary>
        private static string Format(ModelNode rule, string template, object obj)
        {
            IModelClass modelClass = ModelLogicHelper.FindClass(rule, rule.GetValue<Type>("TargetType"));
            return Regex.Replace(template, @"\{(\w+)\}", m =>
            {
                switch (m.Groups[1].Value)
                {
                    case "TargetObject":
                        string format = (ModelLogicHelper.FindClass(rule, obj.GetType()) ?? modelClass)?.ObjectCaptionFormat;
                        return format == null ? Convert.ToString(obj) : MemberHelper.Format(format, obj);
                    case "TargetPropertyName":
                        return Caption(modelClass, rule.GetValue<string>("TargetPropertyName"));
                    case "FormattedTargetProperties":
                        return string.Join(", ", TargetProperties(rule).Select(n => Caption(modelClass, n)));
                    default:
                        PropertyInfo setting = rule.GetType().GetProperty(m.Groups[1].Value);
                        return setting == null ? m.Value : Convert.ToString(setting.GetValue(rule));
                }
            });
        }

        private static string Caption(IModelClass modelClass, string memberName)
        {
            IModelMember member = modelClass == null ? null : ModelLogicHelper.FindMember(modelClass, memberName);
            return member?.Caption ?? memberName;
        }
    }
}

namespace DevExpress.ExpressApp
{
    /// <summary>
    /// Checks the Save rules of the application's model when an XPO object space commits (on the objects the commit
    /// saves) and the Delete rules when it deletes; a broken rule throws ValidationException.
    /// </summary>
    internal static class ValidationHook
    {
        public static void Attach(IObjectSpace objectSpace, XafApplication application)
        {
            if (!(objectSpace is Xpo.XPObjectSpace xpObjectSpace))
                return;
            xpObjectSpace.Committing += (sender, e) => Validator.Validate(application.Model, "Save",
                xpObjectSpace.Session.GetObjectsToSave().Cast<PersistentBase>().Where(o => !o.IsDeleted).ToList());
            xpObjectSpace.ObjectDeleting += (sender, e) => Validator.Validate(application.Model, "Delete", e.Objects);
        }
    }
}
