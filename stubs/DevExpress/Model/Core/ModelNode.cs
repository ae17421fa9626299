// Stands in for DevExpress.ExpressApp.Model.Core.ModelNode and ModelApplicationBase: a model node with its value store, child nodes and default resolution.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DevExpress.ExpressApp.Model.Core {
    public abstract class ModelNode : IModelNode {
        /// <summary>
        /// This stub keeps one value store per node, unlike XAF, whose application model merges
        /// each node's values from stacked model layers.
        /// </summary>
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly List<ModelNode> nodes = new List<ModelNode>();

        protected ModelNode(ModelNodeInfo nodeInfo, string nodeId) {
            NodeInfo = nodeInfo;
            Id = nodeId;
        }

        public ModelNodeInfo NodeInfo { get; }
        public string Id { get; set; }
        public ModelNode Parent { get; private set; }

        // The application node at the top of the tree, or null while the node is not attached under one.
        public ModelApplicationBase Root {
            get {
                ModelNode node = this;
                while(node.Parent != null) node = node.Parent;
                return node as ModelApplicationBase;
            }
        }
        public IModelApplication Application { get { return Root as IModelApplication; } }

        // Stored index, else the class's GetStaticIndexCalculator where it has one, else null.
        public int? Index {
            get { return GetValue<int?>("Index"); }
            set { SetValue("Index", value); }
        }

        public int NodeCount { get { return nodes.Count; } }
        public ModelNode GetNode(int index) { return nodes[index]; }
        public IEnumerable<ModelNode> Nodes { get { return nodes.AsReadOnly(); } }

        public ModelNode FindNode(string id) {
            foreach(ModelNode node in nodes) {
                if(node.Id == id) return node;
            }
            return null;
        }

        // A child by id. A fixed child (a get-only property of that name whose type is a node interface the
        // registry knows) is created on first access.
        public ModelNode this[string id] {
            get {
                ModelNode node = FindNode(id);
                if(node != null || NodeInfo == null) return node;
                Type childType = FindFixedChildType(GetType(), id);
                ModelNodeInfo childInfo = childType == null ? null : NodeInfo.Registry.FindNodeInfo(childType);
                if(childInfo == null) return null;
                node = childInfo.CreateNode(id);
                Attach(node);
                return node;
            }
        }

        static Type FindFixedChildType(Type type, string name) {
            PropertyInfo property = FindProperty(type, name);
            if(property == null || property.CanWrite || !property.PropertyType.IsInterface || property.PropertyType.IsGenericType) return null;
            return property.PropertyType;
        }

        // Creates a node of the given node interface (or node class) through the registry and adds it as a child.
        public ModelNode AddNode(Type nodeType, string id) {
            ModelNode node = NodeInfo.Registry.CreateNode(nodeType, id);
            AddNode(node);
            return node;
        }
        public TNode AddNode<TNode>(string id) {
            return (TNode)(object)AddNode(typeof(TNode), id);
        }
        public virtual void AddNode(ModelNode node) {
            Attach(node);
        }
        internal void Attach(ModelNode node) {
            if(node.Parent != null) throw new InvalidOperationException("The node '" + node.Id + "' already belongs to '" + node.Parent.Id + "'.");
            if(node.Id != null && FindNode(node.Id) != null) throw new InvalidOperationException("'" + Id + "' already has a child node '" + node.Id + "'.");
            node.Parent = this;
            nodes.Add(node);
        }
        public void RemoveNode(ModelNode node) {
            if(nodes.Remove(node)) node.Parent = null;
        }

        internal int? IndexInParent { get { return Parent == null ? (int?)null : Parent.nodes.IndexOf(this); } }

        public bool HasValue(string name) { return values.ContainsKey(name); }
        public void ClearValue(string name) { values.Remove(name); }

        public void SetValue<T>(string name, T value) {
            values[name] = value;
        }

        // Stored value; else the class's GetStatic{name}Calculator (its null is final); else [DefaultValue] on the
        // property; else default(T).
        public T GetValue<T>(string name) {
            object value;
            if(values.TryGetValue(name, out value)) return ConvertValue<T>(value);
            KeyInfo key = GetKeyInfo(GetType(), name);
            if(key.Calculator != null) return ConvertValue<T>(key.Calculator(this));
            if(key.HasDefault) return ConvertValue<T>(key.Default);
            return default(T);
        }

        // The [DefaultValue] the node's class declares for a property, for logic that falls back to it.
        internal bool TryGetDeclaredDefault(string name, out object value) {
            KeyInfo key = GetKeyInfo(GetType(), name);
            value = key.Default;
            return key.HasDefault;
        }

        static T ConvertValue<T>(object value) {
            if(value == null) return default(T);
            if(value is T) return (T)value;
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if(target.IsEnum) return (T)Enum.ToObject(target, value);
            return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        sealed class KeyInfo {
            public Func<ModelNode, object> Calculator;
            public bool HasDefault;
            public object Default;
        }
        static readonly Dictionary<Type, Dictionary<string, KeyInfo>> keyInfos = new Dictionary<Type, Dictionary<string, KeyInfo>>();

        static KeyInfo GetKeyInfo(Type type, string name) {
            lock(keyInfos) {
                Dictionary<string, KeyInfo> byName;
                if(!keyInfos.TryGetValue(type, out byName)) keyInfos[type] = byName = new Dictionary<string, KeyInfo>();
                KeyInfo key;
                if(!byName.TryGetValue(name, out key)) byName[name] = key = CreateKeyInfo(type, name);
                return key;
            }
        }

        static KeyInfo CreateKeyInfo(Type type, string name) {
            KeyInfo key = new KeyInfo();
            string calculatorName = "GetStatic" + name + "Calculator";
            for(Type t = type; t != null && key.Calculator == null; t = t.BaseType) {
                MethodInfo method = t.GetMethod(calculatorName, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(ModelNode) }, null);
                if(method != null) key.Calculator = CreateCalculator(method);
            }
            PropertyInfo property = FindProperty(type, name);
            DefaultValueAttribute attribute = property == null ? null : (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
            if(attribute != null) {
                key.HasDefault = true;
                key.Default = attribute.Value;
            }
            return key;
        }

        static Func<ModelNode, object> CreateCalculator(MethodInfo method) {
            if(method.ReturnType == typeof(object)) return (Func<ModelNode, object>)Delegate.CreateDelegate(typeof(Func<ModelNode, object>), method);
            return node => {
                try {
                    return method.Invoke(null, new object[] { node });
                }
                catch(TargetInvocationException e) {
                    throw e.InnerException;
                }
            };
        }

        // The most derived property of that name: classes hide base properties with "new", which plain GetProperty rejects.
        static PropertyInfo FindProperty(Type type, string name) {
            for(Type t = type; t != null; t = t.BaseType) {
                PropertyInfo property = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if(property != null) return property;
            }
            return null;
        }
    }

    public class ModelApplicationBase : ModelNode {
        public ModelApplicationBase(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    }
}
