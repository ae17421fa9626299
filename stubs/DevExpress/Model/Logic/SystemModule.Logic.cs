// Stands in for the framework's model logic classes of DevExpress.ExpressApp.SystemModule: navigation, creatable items, action links and list-view options.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using static DevExpress.ExpressApp.Model.Core.ModelLogicHelper;

namespace DevExpress.ExpressApp.SystemModule {
    // A class's list views take these options from the class, whose values the model generator stores from the class's attributes.
    public static class DefaultListViewNewItemRowPositionDomainLogic {
        public static NewItemRowPosition Get_DefaultListViewNewItemRowPosition(IModelClassNewItemRow modelClass) { throw new NotImplementedException(); }
    }
    public static class DefaultListViewShowFindPanelDomainLogic {
        public static bool Get_DefaultListViewShowFindPanel(IModelClassShowFindPanel modelClass) { throw new NotImplementedException(); }
    }
    public static class ModelClassShowAutoFilterRowDomainLogic {
        public static bool Get_DefaultListViewShowAutoFilterRow(IModelClassShowAutoFilterRow modelClass) { throw new NotImplementedException(); }
    }
    public static class NewItemRowPositionDomainLogic {
        public static NewItemRowPosition Get_NewItemRowPosition(IModelListViewNewItemRow view) { return FromModelClass<NewItemRowPosition>(view, "DefaultListViewNewItemRowPosition"); }
    }
    public static class ShowAutoFilterRowDomainLogic {
        public static bool Get_ShowAutoFilterRow(IModelListViewShowAutoFilterRow view) { return FromModelClass<bool>(view, "DefaultListViewShowAutoFilterRow"); }
    }
    public static class ShowFindPanelDomainLogic {
        public static bool Get_ShowFindPanel(IModelListViewShowFindPanel view) { return FromModelClass<bool>(view, "DefaultListViewShowFindPanel"); }
    }

    // A link names the action of the same id in ActionDesign/Actions.
    public static class IModelActionLinkLogic {
        public static IModelAction Get_Action(IModelActionLink link) {
            ModelNode actions = GetRoot(Node(link))["ActionDesign"]["Actions"];
            return actions.FindNode(Node(link).Id) as IModelAction;
        }
        public static void Set_Action(IModelActionLink link, IModelAction action) { Node(link).Id = action == null ? null : action.Id; }
    }

    // An action container item shows the container of the same id in ActionDesign/ActionToContainerMapping.
    public static class ModelActionContainerViewItemLogic {
        public static IModelActionContainer Get_ActionContainer(IModelActionContainerViewItem item) {
            ModelNode mapping = GetRoot(Node(item))["ActionDesign"]["ActionToContainerMapping"];
            return mapping.FindNode(Node(item).Id) as IModelActionContainer;
        }
    }

    // A class is a navigation item when a navigation item shows one of its views, in the group that holds that item.
    public static class ModelClassNavigationItemDomainLogic {
        public static bool Get_IsNavigationItem(IModelClassNavigation modelClass) { return FindItem(modelClass) != null; }
        public static string Get_NavigationGroupName(IModelClassNavigation modelClass) {
            ModelNode item = FindItem(modelClass);
            ModelNode group = item == null || item.Parent == null ? null : item.Parent.Parent;
            return group == null || group is IModelRootNavigationItems ? null : group.Id;
        }
        static ModelNode FindItem(IModelClassNavigation modelClass) {
            IModelRootNavigationItems root = (IModelRootNavigationItems)GetRoot(Node(modelClass))["NavigationItems"];
            return ModelNavigationItemsDomainLogic.Get_AllItems(root).Cast<ModelNode>()
                .FirstOrDefault(item => item.GetValue<IModelView>("View") is ModelNode view && GetModelClass(view) == (IModelClass)modelClass);
        }
    }

    // A creatable item stands for the class whose name is its id, and is captioned and pictured as that class.
    public static class ModelCreatableItemLogic {
        public static IModelClass Get_ModelClass(IModelCreatableItem item) { return GetRoot(Node(item))["BOModel"].FindNode(Node(item).Id) as IModelClass; }
        public static void Set_ModelClass(IModelCreatableItem item, IModelClass modelClass) { Node(item).SetValue("ModelClass", modelClass); }
        public static string Get_Caption(IModelCreatableItem item) { return FromClass(item, "Caption"); }
        public static string Get_ImageName(IModelCreatableItem item) { return FromClass(item, "ImageName"); }
        static string FromClass(IModelCreatableItem item, string name) {
            IModelClass modelClass = Node(item).GetValue<IModelClass>("ModelClass");
            return modelClass == null ? null : Node(modelClass).GetValue<string>(name);
        }
    }

    public static class ModelDetailViewDefaultFocusedItemLogic {
        // The first of the view's items.
        public static IModelViewItem Get_DefaultFocusedItem(IModelDetailViewDefaultFocusedItem view) {
            return Node(view)["Items"].Nodes.OfType<IModelViewItem>().FirstOrDefault();
        }
    }

    public static class ModelListViewFilterItemLogic {
        public static Type Get_TargetType(IModelListViewFilterItem item) { throw new NotImplementedException(); }
    }

    // A navigation item is captioned and pictured as the view it opens; a group without a view by its id and the
    // navigation's default parent image, a leaf without a view by the default leaf image.
    public static class ModelNavigationItemDomainLogic {
        public static string Get_Caption(IModelBaseChoiceActionItem item) {
            ModelNode view = View(item);
            return view == null ? Node(item).Id : view.GetValue<string>("Caption");
        }
        public static string Get_ImageName(IModelBaseChoiceActionItem item) {
            ModelNode view = View(item);
            if(view != null) return view.GetValue<string>("ImageName");
            ModelNode root = (ModelNode)(object)FindAncestor<IModelRootNavigationItems>(Node(item));
            if(root == null) return null;
            ModelNode children = Node(item).FindNode("Items");
            return root.GetValue<string>(children != null && children.NodeCount > 0 ? "DefaultParentImageName" : "DefaultLeafImageName");
        }
        static ModelNode View(IModelBaseChoiceActionItem item) { return Node(item).GetValue<IModelView>("View") as ModelNode; }
    }

    public static class ModelNavigationItemPathDomainLogic {
        // The ids from the top group down to the item, joined by '/'.
        public static string Get_ItemPath(IModelNavigationItemPath item) {
            List<string> ids = new List<string>();
            for(ModelNode node = Node(item); node != null && !(node is IModelRootNavigationItems); node = node.Parent) {
                if(node is IModelNavigationItem) ids.Insert(0, node.Id);
            }
            return string.Join("/", ids);
        }
    }

    public static class ModelNavigationItemsDomainLogic {
        // Every navigation item, groups before their items.
        public static IModelList<IModelNavigationItem> Get_AllItems(IModelRootNavigationItems root) {
            CalculatedModelList<IModelNavigationItem> items = new CalculatedModelList<IModelNavigationItem>();
            AddItems(Node(root)["Items"], items);
            return items;
        }
        // The first item that opens a view.
        public static IModelNavigationItem Get_StartupNavigationItem(IModelRootNavigationItems root) {
            return Get_AllItems(root).FirstOrDefault(item => Node(item).GetValue<IModelView>("View") != null);
        }
        static void AddItems(ModelNode list, List<IModelNavigationItem> items) {
            if(list == null) return;
            foreach(IModelNavigationItem item in list.Nodes.OfType<IModelNavigationItem>()) {
                items.Add(item);
                AddItems(Node(item)["Items"], items);
            }
        }
    }

    // The list views a link or lookup can show are settings of the views the platform creates at run time.
    public static class ModelPropertyEditorLinkViewDomainLogic {
        public static IModelListView Get_LinkView(IModelPropertyEditorLinkView item) { throw new NotImplementedException(); }
        public static IModelList<IModelListView> Get_LinkViews(IModelPropertyEditorLinkView item) { throw new NotImplementedException(); }
    }
}
