// Part of the model-core stand-in: the tree walks its logic classes share (parents, the application's views and classes, option values).
using System;
using System.Linq;

namespace DevExpress.ExpressApp.Model.Core {
    internal static class ModelLogicHelper {
        public static ModelNode Node(object node) { return (ModelNode)node; }

        public static T FindAncestor<T>(ModelNode node) where T : class {
            for(ModelNode parent = node.Parent; parent != null; parent = parent.Parent) {
                if(parent is T) return (T)(object)parent;
            }
            return null;
        }

        public static ModelApplicationBase GetRoot(ModelNode node) {
            ModelApplicationBase root = node.Root;
            if(root == null) throw new InvalidOperationException("The model node '" + node.Id + "' is not attached under an application node.");
            return root;
        }

        public static ModelNode GetViews(ModelNode node) { return GetRoot(node)["Views"]; }

        // The BOModel class node of a type: class nodes are identified by the type's full name.
        public static IModelClass FindClass(ModelNode node, Type type) {
            return type == null ? null : GetRoot(node)["BOModel"].FindNode(type.FullName) as IModelClass;
        }

        public static IModelClass GetModelClass(ModelNode node) { return node.GetValue<IModelClass>("ModelClass"); }

        // A view's option that defaults to its class's value.
        public static T FromModelClass<T>(object view, string name) {
            ModelNode modelClass = (ModelNode)GetModelClass(Node(view));
            if(modelClass == null) throw new InvalidOperationException("The view '" + Node(view).Id + "' has no ModelClass.");
            return modelClass.GetValue<T>(name);
        }

        // The class's own member of that name, else the one its base classes declare.
        public static IModelMember FindMember(IModelClass modelClass, string name) {
            for(ModelNode current = (ModelNode)modelClass; current != null; current = (ModelNode)current.GetValue<IModelClass>("BaseClass")) {
                IModelMember member = current["OwnMembers"].FindNode(name) as IModelMember;
                if(member != null) return member;
            }
            return null;
        }

        public static IModelLayoutManagerOptions GetApplicationLayoutOptions(ModelNode node) {
            IModelApplication application = (IModelApplication)GetRoot(node);
            return application.Options.LayoutManagerOptions;
        }

        // The option as the application's Options node holds it; for the Options node itself, the default its class declares.
        public static T FromApplicationOptions<T>(object target, string name) {
            ModelNode node = Node(target);
            ModelNode options = (ModelNode)((IModelApplication)GetRoot(node)).Options;
            if(options != node) return options.GetValue<T>(name);
            object value;
            if(node.TryGetDeclaredDefault(name, out value)) return (T)value;
            throw new NotImplementedException("The Options node declares no default for " + name + ".");
        }

        public static CalculatedModelList<T> ViewsOf<T>(ModelNode node, IModelClass modelClass) {
            return new CalculatedModelList<T>(GetViews(node).Nodes.OfType<T>().Where(view => GetModelClass((ModelNode)(object)view) == modelClass));
        }
    }
}
