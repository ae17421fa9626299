// Stands in for DevExpress.ExpressApp.Model.Core.ModelNodeInfo and the model's node registry: node classes found through their {Class}_CreateNode factories.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DevExpress.ExpressApp.Model.Core {
    public sealed class ModelNodeInfo {
        readonly Func<ModelNodeInfo, string, ModelNode> factory;

        internal ModelNodeInfo(ModelNodeRegistry registry, Type nodeClass, Func<ModelNodeInfo, string, ModelNode> factory) {
            Registry = registry;
            NodeClass = nodeClass;
            this.factory = factory;
        }

        public ModelNodeRegistry Registry { get; }
        public Type NodeClass { get; }

        public ModelNode CreateNode(string id) { return factory(this, id); }
    }

    // Node classes of the model assemblies (and, for node interfaces none of them implements, of this library),
    // found through their public static {Class}_CreateNode(ModelNodeInfo, string) factories and looked up by the
    // node interfaces they implement. Where several classes implement an interface, the class named after it
    // (IModelX -> ModelX) serves it; otherwise the only class that implements it; otherwise the interface is
    // ambiguous and the caller asks for the specific node interface (IModelListView rather than IModelView).
    public sealed class ModelNodeRegistry {
        readonly Dictionary<Type, ModelNodeInfo> byClass = new Dictionary<Type, ModelNodeInfo>();
        readonly Dictionary<Type, List<ModelNodeInfo>> byInterface = new Dictionary<Type, List<ModelNodeInfo>>();
        readonly Dictionary<Type, List<ModelNodeInfo>> fallbackByInterface = new Dictionary<Type, List<ModelNodeInfo>>();

        public ModelNodeRegistry(params Assembly[] modelAssemblies) {
            foreach(Assembly assembly in modelAssemblies) Register(assembly, byInterface);
            Register(typeof(ModelNodeRegistry).Assembly, fallbackByInterface);
        }

        public IEnumerable<ModelNodeInfo> NodeInfos { get { return byClass.Values; } }

        void Register(Assembly assembly, Dictionary<Type, List<ModelNodeInfo>> index) {
            foreach(Type type in assembly.GetTypes()) {
                if(!type.IsClass || type.IsAbstract || type.IsGenericTypeDefinition || !typeof(ModelNode).IsAssignableFrom(type) || byClass.ContainsKey(type)) continue;
                MethodInfo method = type.GetMethod(type.Name + "_CreateNode", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(ModelNodeInfo), typeof(string) }, null);
                if(method == null || !typeof(ModelNode).IsAssignableFrom(method.ReturnType)) continue;
                ModelNodeInfo info = new ModelNodeInfo(this, type, (Func<ModelNodeInfo, string, ModelNode>)Delegate.CreateDelegate(typeof(Func<ModelNodeInfo, string, ModelNode>), method));
                byClass.Add(type, info);
                foreach(Type nodeInterface in type.GetInterfaces()) {
                    if(nodeInterface.IsGenericType || nodeInterface == typeof(IModelNode)) continue;
                    List<ModelNodeInfo> infos;
                    if(!index.TryGetValue(nodeInterface, out infos)) index[nodeInterface] = infos = new List<ModelNodeInfo>();
                    infos.Add(info);
                }
            }
        }

        // The node class for a node interface (or a node class itself); null when there is none or the choice is ambiguous.
        public ModelNodeInfo FindNodeInfo(Type nodeType) {
            string reason;
            return Resolve(nodeType, out reason);
        }

        public ModelNodeInfo GetNodeInfo(Type nodeType) {
            string reason;
            ModelNodeInfo info = Resolve(nodeType, out reason);
            if(info == null) throw new InvalidOperationException("No model node class for " + nodeType.FullName + ": " + reason);
            return info;
        }

        ModelNodeInfo Resolve(Type nodeType, out string reason) {
            reason = null;
            ModelNodeInfo info;
            if(byClass.TryGetValue(nodeType, out info)) return info;
            List<ModelNodeInfo> candidates;
            if(!byInterface.TryGetValue(nodeType, out candidates) && !fallbackByInterface.TryGetValue(nodeType, out candidates)) {
                reason = "no registered class implements it.";
                return null;
            }
            if(candidates.Count == 1) return candidates[0];
            string name = nodeType.Name.StartsWith("I") ? nodeType.Name.Substring(1) : nodeType.Name;
            info = candidates.FirstOrDefault(c => c.NodeClass.Name == name);
            if(info == null) reason = "it is implemented by " + string.Join(", ", candidates.Select(c => c.NodeClass.FullName)) + "; ask for a more specific node interface.";
            return info;
        }

        public ModelNode CreateNode(Type nodeType, string id) { return GetNodeInfo(nodeType).CreateNode(id); }
        public TNode CreateNode<TNode>(string id) { return (TNode)(object)CreateNode(typeof(TNode), id); }

        // A new, empty application node: the root that Root and Application of every node attached under it reach.
        public ModelApplicationBase CreateApplication() { return (ModelApplicationBase)CreateNode(typeof(IModelApplication), "Application"); }
    }
}
