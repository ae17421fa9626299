// Stands in for DevExpress.ExpressApp.Model.Core.ModelNodeList<T>: a model node whose child nodes are the list's items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.ExpressApp.Model.Core {
    public class ModelNodeList<T> : ModelNode, IModelList<T> {
        public ModelNodeList(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

        public int Count { get { return Items.Count(); } }
        public T this[int index] { get { return Items.ElementAt(index); } }

        public override void AddNode(ModelNode node) {
            if(!(node is T)) throw new ArgumentException("'" + node.Id + "' (" + node.GetType().Name + ") is not a " + typeof(T).Name + ".", "node");
            base.AddNode(node);
        }
        public void Add(T item) { AddNode((ModelNode)(object)item); }
        public bool Remove(T item) {
            ModelNode node = (ModelNode)(object)item;
            if(node.Parent != this) return false;
            RemoveNode(node);
            return true;
        }

        IEnumerable<T> Items { get { return Nodes.OfType<T>(); } }
        public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // A list computed by a logic method (all members, candidate views, ...), not a node of the model tree.
    public class CalculatedModelList<T> : List<T>, IModelList<T> {
        public CalculatedModelList() { }
        public CalculatedModelList(IEnumerable<T> items) : base(items) { }
    }
}
