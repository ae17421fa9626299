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
            Type type = view.ObjectTypeInfo.Type;
            var rules = new List<Tuple<AppearanceAttribute, MemberInfo>>();
            rules.AddRange(type.GetCustomAttributes<AppearanceAttribute>(true).Select(a => Tuple.Create(a, (MemberInfo)null)));
            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
                if (member is PropertyInfo || member is MethodInfo)
                    rules.AddRange(member.GetCustomAttributes<AppearanceAttribute>(true).Select(a => Tuple.Create(a, member)));
            foreach (var rule in rules)
            {
                AppearanceAttribute a = rule.Item1;
                if ((a.AppearanceItemType ?? "ViewItem") != itemType || !InContext(a.Context, view) || !Targets(a.TargetItems ?? rule.Item2?.Name, itemId) || !Applies(a, rule.Item2, obj))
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

        private static bool Applies(AppearanceAttribute rule, MemberInfo member, object obj)
        {
            if (member is MethodInfo method)
                return obj != null && method.DeclaringType.IsInstanceOfType(obj) && (bool)method.Invoke(obj, null);
            if (string.IsNullOrEmpty(rule.Criteria))
                return true;
            return obj != null && ObjectSpaceHelper.Fit(CriteriaOperator.Parse(rule.Criteria), obj);
        }
    }
}
