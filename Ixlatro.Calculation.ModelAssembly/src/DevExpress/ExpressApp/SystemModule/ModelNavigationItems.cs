/*
 * Holds a list of navigation item nodes by inheriting ModelNodeList of IModelNavigationItem
 * without adding members. A static factory with the usual node-factory shape creates it.
 */
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.SystemModule {
    public class ModelNavigationItems : ModelNodeList<IModelNavigationItem>, IModelNavigationItems {
        public ModelNavigationItems(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelNavigationItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelNavigationItems(nodeInfo, nodeId);
        }
    }
}
