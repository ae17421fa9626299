// Stand-in for DevExpress.Persistent.Validation: validation rules declared on business classes, checked on commit and delete.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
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

    /// <summary>Checks the rules of the Save context on the objects an object space commits, and of the Delete context on an object being deleted.</summary>
    public static class Validator
    {
        public static void ValidateSave(IObjectSpace objectSpace, IEnumerable<object> objects)
        {
            var messages = new List<string>();
            List<object> saved = objects.Where(o => !IsDeleted(o)).ToList();
            var stored = new Dictionary<Type, List<object>>();
            foreach (object obj in saved)
            {
                Type type = obj.GetType();
                foreach (PropertyInfo property in type.GetProperties())
                {
                    var required = (RuleRequiredFieldAttribute)Attribute.GetCustomAttribute(property, typeof(RuleRequiredFieldAttribute), true);
                    if (required == null || required.TargetContexts != DefaultContexts.Save)
                        continue;
                    object value = property.GetValue(obj);
                    if (value == null || value is string text && text.Trim().Length == 0)
                        messages.Add("\"" + MemberHelper.GetCaption(property) + "\" должно быть заполнено (" + MemberHelper.GetCaption(type) + " " + MemberHelper.GetObjectCaption(obj) + ").");
                }
                foreach (var unique in type.GetCustomAttributes<RuleCombinationOfPropertiesIsUniqueAttribute>(true).Where(r => r.TargetContexts == DefaultContexts.Save))
                {
                    // A combination with no value set is not checked.
                    string[] names = unique.TargetProperties.Split(',', ';').Select(n => n.Trim()).ToArray();
                    if (names.All(n => string.IsNullOrEmpty(Convert.ToString(MemberHelper.GetValue(obj, n)))))
                        continue;
                    if (!stored.ContainsKey(type))
                        stored[type] = ObjectSpaceHelper.GetObjects(objectSpace, type).Cast<object>().Union(saved.Where(type.IsInstanceOfType)).ToList();
                    if (stored[type].Any(o => o != obj && !IsDeleted(o) && names.All(n => Equals(MemberHelper.GetValue(o, n), MemberHelper.GetValue(obj, n)))))
                        messages.Add(MemberHelper.GetCaption(type) + " " + MemberHelper.GetObjectCaption(obj) + ": сочетание значений (" + string.Join(", ", names.Select(n => MemberHelper.GetCaption(type.GetProperty(n)))) + ") должно быть уникальным.");
                }
            }
            if (messages.Count > 0)
                throw new ValidationException(messages);
        }

        /// <summary>
        /// RuleIsReferenced: the object is referenced when an object of LooksFor holds it in
        /// ReferencePropertyName, counting unsaved changes (InTransaction) or only the stored data
        /// (BeforeTransaction). The rule is broken when it is not referenced, or, with InvertResult, when it is.
        /// </summary>
        public static void ValidateDelete(object obj)
        {
            var messages = new List<string>();
            foreach (var rule in obj.GetType().GetCustomAttributes<RuleIsReferencedAttribute>(true).Where(r => r.TargetContexts == DefaultContexts.Delete))
            {
                Session session = ((PersistentBase)obj).Session;
                bool inTransaction = rule.CriteriaEvaluationBehavior == CriteriaEvaluationBehavior.InTransaction;
                IEnumerable referrers = inTransaction
                    ? (IEnumerable)Activator.CreateInstance(typeof(XPCollection<>).MakeGenericType(rule.LooksFor), PersistentCriteriaEvaluationBehavior.InTransaction, session, null)
                    : (IEnumerable)Activator.CreateInstance(typeof(XPCollection<>).MakeGenericType(rule.LooksFor), new UnitOfWork(session.DataLayer));
                bool referenced = referrers.Cast<object>().Any(r => !IsDeleted(r) && (inTransaction ? MemberHelper.GetValue(r, rule.ReferencePropertyName) == obj
                    : MemberHelper.GetValue(r, rule.ReferencePropertyName) is XPObject stored && obj is XPObject target && stored.GetType() == target.GetType() && stored.Oid == target.Oid));
                if (referenced == rule.InvertResult)
                    messages.Add((rule.MessageTemplateMustBeReferenced ?? "{TargetObject}").Replace("{TargetObject}", MemberHelper.GetObjectCaption(obj)));
            }
            if (messages.Count > 0)
                throw new ValidationException(messages);
        }

        private static bool IsDeleted(object obj)
        {
            return obj is PersistentBase persistent && (persistent.IsDeleted || persistent.Session.IsObjectToDelete(persistent));
        }
    }
}

namespace DevExpress.ExpressApp
{
    /// <summary>
    /// Checks the Save rules when an XPO object space commits (on the objects changed in it since its
    /// last commit) and the Delete rules when it deletes; a broken rule throws ValidationException.
    /// </summary>
    internal static class ValidationHook
    {
        public static void Attach(IObjectSpace objectSpace)
        {
            if (!(objectSpace is Xpo.XPObjectSpace xpObjectSpace))
                return;
            var changed = new HashSet<object>();
            xpObjectSpace.ObjectChanged += (sender, e) => changed.Add(e.Object);
            xpObjectSpace.Committing += (sender, e) => Validator.ValidateSave(objectSpace, changed.ToList());
            xpObjectSpace.Committed += (sender, e) => changed.Clear();
            xpObjectSpace.ObjectDeleting += (sender, e) =>
            {
                foreach (object obj in e.Objects)
                    Validator.ValidateDelete(obj);
            };
        }
    }
}
