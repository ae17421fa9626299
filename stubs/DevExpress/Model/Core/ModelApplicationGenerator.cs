// Stands in for the framework's model node generators: the application model built from the business classes and the model assembly's node classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.Model.Core {
    // Builds Application.Model: the application node with the values the application gives (Title, Company, ...), one BOModel class per business class with
    // its members, the list and detail view of each class, a nested list view per collection of business objects, and the
    // navigation items of the [NavigationItem]/[DefaultClassOptions] classes, and the validation rules of the classes' rule attributes. Values that calculators derive (captions of
    // columns and items, view captions, list-view defaults) are left to them; what only the classes' attributes can tell
    // is stored. Members are the public properties the business classes declare; those of this library's base classes
    // (Session, Oid, ...) are plumbing and stay out.
    public static class ModelApplicationGenerator {
        public const string DefaultNavigationGroup = "Default";

        public static ModelApplicationBase Generate(IEnumerable<Type> businessTypes, Func<Type, ITypeInfo> findTypeInfo, IDictionary<string, string> applicationValues, params Assembly[] modelAssemblies) {
            ModelApplicationBase application = new ModelNodeRegistry(modelAssemblies).CreateApplication();
            foreach(KeyValuePair<string, string> value in applicationValues ?? new Dictionary<string, string>()) application.SetValue(value.Key, value.Value);
            List<Type> types = businessTypes.Where(type => type.IsClass && !type.IsGenericTypeDefinition).Distinct().ToList();
            Dictionary<Type, ModelNode> classes = new Dictionary<Type, ModelNode>();
            foreach(Type type in types) classes.Add(type, AddClass(application, type, findTypeInfo));
            foreach(Type type in types) {
                ModelNode baseClass;
                classes[type].SetValue("BaseClass", type.BaseType != null && classes.TryGetValue(type.BaseType, out baseClass) ? (IModelClass)baseClass : null);
                foreach(PropertyInfo property in OwnMembers(type, classes)) AddMember(classes[type], property);
            }
            foreach(Type type in types) AddViews(application, type, classes);
            foreach(Type type in types) AddNavigationItem(application, type);
            foreach(Type type in types) AddRules(application["Validation"]["Rules"], type);
            return application;
        }

        static ModelNode AddClass(ModelNode application, Type type, Func<Type, ITypeInfo> findTypeInfo) {
            ModelNode node = application["BOModel"].AddNode(typeof(IModelClass), type.FullName);
            XafDefaultPropertyAttribute defaultProperty = Find<XafDefaultPropertyAttribute>(type);
            DefaultPropertyAttribute componentDefaultProperty = Find<DefaultPropertyAttribute>(type);
            string defaultPropertyName = defaultProperty != null ? defaultProperty.Name : componentDefaultProperty == null ? null : componentDefaultProperty.Name;
            ObjectCaptionFormatAttribute captionFormat = Find<ObjectCaptionFormatAttribute>(type);
            bool options = Find<DefaultClassOptionsAttribute>(type) != null;
            node.SetValue("Name", type.FullName);
            node.SetValue("Caption", DisplayName(type) ?? type.Name);
            ITypeInfo typeInfo = findTypeInfo == null ? null : findTypeInfo(type);
            if(typeInfo != null) node.SetValue("TypeInfo", typeInfo);
            node.SetValue("ImageName", Find<ImageNameAttribute>(type) == null ? null : Find<ImageNameAttribute>(type).ImageName);
            node.SetValue("DefaultProperty", defaultPropertyName);
            node.SetValue("ObjectCaptionFormat", captionFormat != null ? captionFormat.Format : defaultPropertyName == null ? null : "{0:" + defaultPropertyName + "}");
            node.SetValue("IsCreatableItem", options);
            node.SetValue("DefaultListViewAllowEdit", false);
            node.SetValue("DefaultListViewMasterDetailMode", MasterDetailMode.ListViewOnly);
            node.SetValue("DefaultListViewShowAutoFilterRow", false);
            node.SetValue("DefaultListViewShowFindPanel", false);
            node.SetValue("DefaultListViewNewItemRowPosition", NewItemRowPosition.None);
            ApplyModelDefaults(node, type);
            return node;
        }

        static void AddMember(ModelNode modelClass, PropertyInfo property) {
            ModelNode member = modelClass["OwnMembers"].AddNode(typeof(IModelMember), property.Name);
            member.SetValue("Type", property.PropertyType);
            string caption = DisplayName(property);
            if(caption != null) member.SetValue("Caption", caption);
            MethodInfo setter = property.GetSetMethod();
            member.SetValue("AllowEdit", setter != null || IsCollection(property));
            ImmediatePostDataAttribute immediatePostData = Find<ImmediatePostDataAttribute>(property);
            if(immediatePostData != null) member.SetValue("ImmediatePostData", immediatePostData.Value);
            DataSourceCriteriaAttribute dataSourceCriteria = Find<DataSourceCriteriaAttribute>(property);
            if(dataSourceCriteria != null) member.SetValue("DataSourceCriteria", dataSourceCriteria.Criteria);
            ApplyModelDefaults(member, property);
        }

        // [ModelDefault("AllowEdit", "False")]: the named value of the node, given as text.
        static void ApplyModelDefaults(ModelNode node, MemberInfo member) {
            foreach(ModelDefaultAttribute attribute in member.GetCustomAttributes(typeof(ModelDefaultAttribute), true)) {
                PropertyInfo target = node.GetType().GetProperties().FirstOrDefault(p => p.Name == attribute.PropertyName);
                if(target == null) throw new InvalidOperationException("[ModelDefault] on " + member.Name + " names '" + attribute.PropertyName + "', which " + node.GetType().Name + " does not have.");
                Type valueType = Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType;
                object value = valueType.IsEnum ? Enum.Parse(valueType, attribute.PropertyValue) : TypeDescriptor.GetConverter(valueType).ConvertFromInvariantString(attribute.PropertyValue);
                node.SetValue(attribute.PropertyName, value);
            }
        }

        static void AddViews(ModelNode application, Type type, Dictionary<Type, ModelNode> classes) {
            ModelNode modelClass = classes[type];
            ModelNode views = application["Views"];
            List<PropertyInfo> members = AllMembers(type, classes).ToList();
            ModelNode listView = AddListView(views, type.Name + "_ListView", modelClass, members, null);
            ModelNode detailView = views.AddNode(typeof(IModelDetailView), type.Name + "_DetailView");
            detailView.SetValue("ModelClass", (IModelClass)modelClass);
            List<PropertyInfo> shown = members.Where(p => Visible<VisibleInDetailViewAttribute>(p, a => a.Value)).ToList();
            ModelNode items = detailView["Items"];
            foreach(PropertyInfo property in shown) items.AddNode(typeof(IModelPropertyEditor), property.Name).SetValue("PropertyName", property.Name);
            foreach(PropertyInfo property in members) {
                Type elementType = ElementType(property);
                if(elementType == null || !classes.ContainsKey(elementType)) continue;
                ModelNode nested = AddListView(views, type.Name + "_" + property.Name + "_ListView", classes[elementType], AllMembers(elementType, classes).ToList(), type);
                ModelNode item = items.FindNode(property.Name);
                if(item != null) item.SetValue("View", (IModelView)nested);
            }
            AddLayout(detailView, type, shown);
            modelClass.SetValue("DefaultListView", (IModelListView)listView);
            modelClass.SetValue("DefaultDetailView", (IModelDetailView)detailView);
        }

        // Columns for the class's members other than collections, in member order; hidden ones ([VisibleInListView(false)],
        // and in a nested list the reference back to the owner) get Index -1.
        static ModelNode AddListView(ModelNode views, string id, ModelNode modelClass, List<PropertyInfo> members, Type ownerType) {
            ModelNode listView = views.AddNode(typeof(IModelListView), id);
            listView.SetValue("ModelClass", (IModelClass)modelClass);
            ModelNode columns = listView["Columns"];
            int index = 0;
            foreach(PropertyInfo property in members.Where(p => !IsCollection(p))) {
                ModelNode column = columns.AddNode(typeof(IModelColumn), property.Name);
                column.SetValue("PropertyName", property.Name);
                bool visible = Visible<VisibleInListViewAttribute>(property, a => a.Value) && property.PropertyType != ownerType;
                column.Index = visible ? index++ : -1;
            }
            return listView;
        }

        // Main: SimpleEditors with a group per class (split into <Class>_col1/_col2 where members carry [DetailViewLayout]),
        // then Tabs with a group per collection.
        static void AddLayout(ModelNode detailView, Type type, List<PropertyInfo> shown) {
            ModelNode items = detailView["Items"];
            ModelNode main = detailView["Layout"].AddNode(typeof(IModelLayoutGroup), "Main");
            List<PropertyInfo> simple = shown.Where(p => !IsCollection(p)).ToList();
            if(simple.Count > 0) {
                ModelNode classGroup = main.AddNode(typeof(IModelLayoutGroup), "SimpleEditors").AddNode(typeof(IModelLayoutGroup), type.Name);
                if(simple.Any(p => Find<DetailViewLayoutAttribute>(p) != null)) {
                    classGroup.SetValue("Direction", FlowDirection.Horizontal);
                    AddLayoutItems(classGroup.AddNode(typeof(IModelLayoutGroup), type.Name + "_col1"), items, simple.Where(p => Column(p) != LayoutColumnPosition.Right));
                    AddLayoutItems(classGroup.AddNode(typeof(IModelLayoutGroup), type.Name + "_col2"), items, simple.Where(p => Column(p) == LayoutColumnPosition.Right));
                }
                else AddLayoutItems(classGroup, items, simple);
            }
            List<PropertyInfo> collections = shown.Where(IsCollection).ToList();
            if(collections.Count > 0) {
                ModelNode tabs = main.AddNode(typeof(IModelTabbedGroup), "Tabs");
                foreach(PropertyInfo property in collections) AddLayoutItems(tabs.AddNode(typeof(IModelLayoutGroup), property.Name), items, new[] { property });
            }
        }

        static LayoutColumnPosition? Column(PropertyInfo property) {
            DetailViewLayoutAttribute attribute = Find<DetailViewLayoutAttribute>(property);
            return attribute == null ? (LayoutColumnPosition?)null : attribute.ColumnPosition;
        }

        static void AddLayoutItems(ModelNode group, ModelNode items, IEnumerable<PropertyInfo> properties) {
            foreach(PropertyInfo property in properties) {
                group.AddNode(typeof(IModelLayoutViewItem), property.Name).SetValue("ViewItem", (IModelViewItem)items.FindNode(property.Name));
            }
        }

        // A [NavigationItem("group")] or [DefaultClassOptions] class gets an item opening its list view, in its group
        // ("Default" when the class names none); groups come in the order their first class does.
        static void AddNavigationItem(ModelNode application, Type type) {
            NavigationItemAttribute navigationItem = Find<NavigationItemAttribute>(type);
            if(navigationItem == null && Find<DefaultClassOptionsAttribute>(type) == null) return;
            string groupId = navigationItem == null || string.IsNullOrEmpty(navigationItem.Group) ? DefaultNavigationGroup : navigationItem.Group;
            ModelNode groups = application["NavigationItems"]["Items"];
            ModelNode group = groups.FindNode(groupId) ?? groups.AddNode(typeof(IModelNavigationItem), groupId);
            ModelNode item = group["Items"].AddNode(typeof(IModelNavigationItem), type.Name + "_ListView");
            item.SetValue("View", (IModelView)application["Views"].FindNode(type.Name + "_ListView"));
        }

        // Validation.Rules: a node per rule attribute the class declares (on itself or on its properties), targeting the class.
        // A rule stores only what its attribute says; the message templates it gives no text for, and the settings it leaves
        // out, resolve through the node's calculators and defaults (Validation.ErrorMessageTemplates, [DefaultValue]).
        // A [RuleRequiredField] has no id and is named "RuleRequiredField for Class.Property".
        static void AddRules(ModelNode rules, Type type) {
            foreach(PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
                RuleRequiredFieldAttribute required = Find<RuleRequiredFieldAttribute>(property);
                if(required != null) AddRule(rules, typeof(IModelRuleRequiredField), "RuleRequiredField for " + type.Name + "." + property.Name, type, required.TargetContexts).SetValue("TargetPropertyName", property.Name);
            }
            foreach(RuleCombinationOfPropertiesIsUniqueAttribute unique in type.GetCustomAttributes(typeof(RuleCombinationOfPropertiesIsUniqueAttribute), false)) {
                ModelNode rule = AddRule(rules, typeof(IModelRuleCombinationOfPropertiesIsUnique), unique.Id, type, unique.TargetContexts);
                rule.SetValue("TargetProperties", unique.TargetProperties);
                rule.SetValue("CriteriaEvaluationBehavior", unique.CriteriaEvaluationBehavior);
            }
            foreach(RuleIsReferencedAttribute referenced in type.GetCustomAttributes(typeof(RuleIsReferencedAttribute), false)) {
                ModelNode rule = AddRule(rules, typeof(IModelRuleIsReferenced), referenced.Id, type, referenced.TargetContexts);
                rule.SetValue("LooksFor", referenced.LooksFor);
                rule.SetValue("ReferencePropertyName", referenced.ReferencePropertyName);
                rule.SetValue("InvertResult", referenced.InvertResult);
                rule.SetValue("CriteriaEvaluationBehavior", referenced.CriteriaEvaluationBehavior);
                if(referenced.MessageTemplateMustBeReferenced != null) rule.SetValue("MessageTemplateMustBeReferenced", referenced.MessageTemplateMustBeReferenced);
            }
        }

        static ModelNode AddRule(ModelNode rules, Type ruleType, string id, Type targetType, DefaultContexts targetContexts) {
            ModelNode rule = rules.AddNode(ruleType, id);
            rule.SetValue("TargetType", targetType);
            rule.SetValue("TargetContextIDs", targetContexts.ToString());
            return rule;
        }

        // The public instance properties a class declares, with those of base classes that are not model classes themselves;
        // this library's base classes add none.
        static IEnumerable<PropertyInfo> OwnMembers(Type type, Dictionary<Type, ModelNode> classes) {
            List<PropertyInfo> members = new List<PropertyInfo>();
            for(Type current = type; current != null && (current == type || !classes.ContainsKey(current)); current = current.BaseType) {
                if(current.Assembly == typeof(ModelNode).Assembly) break;
                foreach(PropertyInfo property in current.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
                    if(property.GetIndexParameters().Length > 0 || !property.CanRead || property.GetGetMethod() == null) continue;
                    BrowsableAttribute browsable = Find<BrowsableAttribute>(property);
                    if(browsable != null && !browsable.Browsable) continue;
                    if(members.Any(known => known.Name == property.Name)) continue;
                    members.Add(property);
                }
            }
            return members;
        }

        static IEnumerable<PropertyInfo> AllMembers(Type type, Dictionary<Type, ModelNode> classes) {
            List<PropertyInfo> members = new List<PropertyInfo>();
            for(Type current = type; current != null; current = current.BaseType) {
                if(current != type && !classes.ContainsKey(current)) continue;
                members.AddRange(OwnMembers(current, classes).Where(property => !members.Any(known => known.Name == property.Name)));
            }
            return members;
        }

        static bool IsCollection(PropertyInfo property) {
            return property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType);
        }

        static Type ElementType(PropertyInfo property) {
            if(!IsCollection(property)) return null;
            Type enumerable = property.PropertyType.GetInterfaces().Concat(new[] { property.PropertyType })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? null : enumerable.GetGenericArguments()[0];
        }

        static bool Visible<T>(PropertyInfo property, Func<T, bool> value) where T : Attribute {
            T attribute = Find<T>(property);
            return attribute == null || value(attribute);
        }

        static string DisplayName(MemberInfo member) {
            XafDisplayNameAttribute attribute = Find<XafDisplayNameAttribute>(member);
            return attribute == null ? null : attribute.DisplayName;
        }

        static T Find<T>(MemberInfo member) where T : Attribute { return (T)Attribute.GetCustomAttribute(member, typeof(T), true); }
    }
}
