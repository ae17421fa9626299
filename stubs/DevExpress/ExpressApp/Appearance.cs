// Stand-in for DevExpress.ExpressApp.ConditionalAppearance: appearance rules declared on business classes, and their evaluation.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    /// <summary>
    /// A rule on a class, property or bool method. TargetItems: item or action ids separated by ';'
    /// ("*" = all; "*;A" = all except A); on a property it defaults to that property. Context:
    /// "Any" (default), "DetailView", "ListView" or view ids. The rule applies where Criteria (or the
    /// method) is true for the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
    public sealed class AppearanceAttribute : Attribute
    {
        private bool? enabled;
        private ViewItemVisibility? visibility;

        public AppearanceAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; }

        /// <summary>"ViewItem" (default) or "Action".</summary>
        public string AppearanceItemType { get; set; }

        public string TargetItems { get; set; }

        public string Criteria { get; set; }

        public string Context { get; set; }

        public bool Enabled
        {
            get { return enabled ?? true; }
            set { enabled = value; }
        }

        public ViewItemVisibility Visibility
        {
            get { return visibility ?? ViewItemVisibility.Show; }
            set { visibility = value; }
        }

        public string BackColor { get; set; }

        public string FontColor { get; set; }

        internal bool SetsEnabled => enabled.HasValue;

        internal bool SetsVisibility => visibility.HasValue;
    }

    /// <summary>How an item or action looks for one object: the sum of the rules that apply.</summary>
    public class AppearanceState
    {
        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public Color? BackColor { get; set; }

        public Color? FontColor { get; set; }
    }

    /// <summary>Evaluates the [Appearance] rules of a view's object type; the window reads item states, frames set action states.</summary>
    public static class AppearanceRules
    {
        /// <summary>The state of a view item (property id) for an object shown in the view (a row of a list view, or the detail view's object).</summary>
        public static AppearanceState GetItemState(ObjectView view, object obj, string itemId)
        {
            return GetState(view, obj, "ViewItem", itemId);
        }

        public static AppearanceState GetActionState(ObjectView view, string actionId)
        {
            return GetState(view, view.CurrentObject, "Action", actionId);
        }

        private static AppearanceState GetState(ObjectView view, object obj, string itemType, string itemId)
        {
            var state = new AppearanceState();
            if (view.ObjectTypeInfo == null)
                return state;
            foreach (Rule rule in GetRules(view.ObjectTypeInfo.Type))
            {
                AppearanceAttribute a = rule.Attribute;
                if ((a.AppearanceItemType ?? "ViewItem") != itemType || !InContext(a.Context, view) || !Targets(a.TargetItems ?? rule.Member?.Name, itemId) || !Applies(rule, obj))
                    continue;
                if (a.SetsEnabled)
                    state.Enabled &= a.Enabled;
                if (a.SetsVisibility)
                    state.Visible &= a.Visibility != ViewItemVisibility.Hide;
                if (a.BackColor != null)
                    state.BackColor = Color.FromName(a.BackColor);
                if (a.FontColor != null)
                    state.FontColor = Color.FromName(a.FontColor);
            }
            return state;
        }

        private static bool InContext(string context, View view)
        {
            if (string.IsNullOrEmpty(context) || context == "Any")
                return true;
            return context.Split(';').Select(c => c.Trim()).Any(c => c == view.Id || c == "DetailView" && view is DetailView || c == "ListView" && view is ListView);
        }

        private static bool Targets(string targetItems, string itemId)
        {
            string[] ids = (targetItems ?? "").Split(';', ',').Select(t => t.Trim()).ToArray();
            return ids[0] == "*" ? !ids.Skip(1).Contains(itemId) : ids.Contains(itemId);
        }

        private static bool Applies(Rule rule, object obj)
        {
            if (rule.Member is MethodInfo method)
                return obj != null && method.DeclaringType.IsInstanceOfType(obj) && (bool)method.Invoke(obj, null);
            if (string.IsNullOrEmpty(rule.Attribute.Criteria))
                return true;
            return obj != null && ObjectSpaceHelper.Fit(rule.Criteria.Value, obj);
        }

        private static readonly Dictionary<Type, List<Rule>> rulesByType = new Dictionary<Type, List<Rule>>();

        /// <summary>The rules of a class (on the class, its properties and methods), read once; a criteria is parsed when first needed.</summary>
        private static List<Rule> GetRules(Type type)
        {
            lock (rulesByType)
            {
                if (rulesByType.TryGetValue(type, out List<Rule> rules))
                    return rules;
                rules = type.GetCustomAttributes<AppearanceAttribute>(true).Select(a => new Rule(a, null)).ToList();
                foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
                    if (member is PropertyInfo || member is MethodInfo)
                        rules.AddRange(member.GetCustomAttributes<AppearanceAttribute>(true).Select(a => new Rule(a, member)));
                return rulesByType[type] = rules;
            }
        }

        private sealed class Rule
        {
            public Rule(AppearanceAttribute attribute, MemberInfo member)
            {
                Attribute = attribute;
                Member = member;
                Criteria = new Lazy<CriteriaOperator>(() => CriteriaOperator.Parse(attribute.Criteria));
            }

            public AppearanceAttribute Attribute { get; }

            public MemberInfo Member { get; }

            public Lazy<CriteriaOperator> Criteria { get; }
        }
    }
}
