// Stands in for the framework's model logic classes of DevExpress.ExpressApp.Model: the defaults that node calculators ask for.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;
using DevExpress.Utils;
using static DevExpress.ExpressApp.Model.Core.ModelLogicHelper;

namespace DevExpress.ExpressApp.Model {
    public static class ModelActionContainerCaptionDomainLogic {
        // A container is captioned by its id.
        public static string Get_Caption(IModelActionContainerCaption container) { return Node(container).Id; }
    }

    public static class ModelActionContainerLogic {
        // A new container needs nothing beyond its construction.
        public static void AfterConstruction(IModelActionContainer container) { }
    }

    public static class ModelActionsLogic {
        public static void AfterConstruction(IModelActions actions) { }
    }

    // An action's defaults come from the action object its controller registers, which the model does not hold.
    public static class ModelActionLogic {
        /// <summary>
        /// Each getter in this class throws NotImplementedException, unlike the framework, which
        /// returns a default for every one of these action properties, so reading any of them fails
        /// in this stub.
        /// </summary>
        public static string Get_Category(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_ConfirmationMessage(IModelAction action) { throw new NotImplementedException(); }
        public static IModelController Get_Controller(IModelAction action) { throw new NotImplementedException(); }
        public static DefaultItemMode Get_DefaultItemMode(IModelAction action) { throw new NotImplementedException(); }
        public static ImageMode Get_ImageMode(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_ImageName(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_NullValuePrompt(IModelAction action) { throw new NotImplementedException(); }
        public static ActionItemPaintStyle Get_PaintStyle(IModelAction action) { throw new NotImplementedException(); }
        public static bool Get_QuickAccess(IModelAction action) { throw new NotImplementedException(); }
        public static SelectionDependencyType Get_SelectionDependencyType(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_ShortCaption(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_Shortcut(IModelAction action) { throw new NotImplementedException(); }
        public static bool Get_ShowItemsOnClick(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_TargetObjectType(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_TargetObjectsCriteria(IModelAction action) { throw new NotImplementedException(); }
        public static TargetObjectsCriteriaMode Get_TargetObjectsCriteriaMode(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_TargetViewId(IModelAction action) { throw new NotImplementedException(); }
        public static Nesting Get_TargetViewNesting(IModelAction action) { throw new NotImplementedException(); }
        public static ViewType Get_TargetViewType(IModelAction action) { throw new NotImplementedException(); }
        public static string Get_ToolTip(IModelAction action) { throw new NotImplementedException(); }
    }

    public static class ModelChoiceActionItemChildItemsDisplayStyleDomainLogic {
        // Navigation items show their children as the navigation's DefaultChildItemsDisplayStyle says.
        public static ItemsDisplayStyle Get_ChildItemsDisplayStyle(IModelChoiceActionItemChildItemsDisplayStyle item) {
            IModelRootNavigationItems root = FindAncestor<IModelRootNavigationItems>(Node(item));
            if(root == null) throw new NotImplementedException();
            return Node(root).GetValue<ItemsDisplayStyle>("DefaultChildItemsDisplayStyle");
        }
    }

    public static class ModelColumnsDomainLogic {
        // The columns a list shows: those with a non-negative index, in index order.
        public static IList<IModelColumn> GetVisibleColumns(IModelColumns columns) {
            return columns.Where(column => Node(column).Index >= 0).OrderBy(column => Node(column).Index).ToList();
        }
        public static int? Get_Index(IModelColumns columns) { return Node(columns).IndexInParent; }
    }

    // A controller's defaults come from the controller class, which the model does not hold.
    public static class ModelControllerLogic {
        /// <summary>
        /// Throws NotImplementedException, unlike the framework, which gives the controller's base
        /// controller; the view and window controller getters below throw the same way.
        /// </summary>
        public static IModelController Get_BaseController(IModelController controller) { throw new NotImplementedException(); }
    }

    public static class ModelViewControllerLogic {
        public static string Get_TargetObjectType(IModelViewController controller) { throw new NotImplementedException(); }
        public static string Get_TargetViewId(IModelViewController controller) { throw new NotImplementedException(); }
        public static Nesting Get_TargetViewNesting(IModelViewController controller) { throw new NotImplementedException(); }
        public static ViewType Get_TargetViewType(IModelViewController controller) { throw new NotImplementedException(); }
    }

    public static class ModelWindowControllerLogic {
        public static WindowType Get_TargetWindowType(IModelWindowController controller) { throw new NotImplementedException(); }
    }

    public static class ModelDashboardViewItemLogic {
        // A dashboard item can show any view of the application.
        public static IModelList<IModelView> Get_Views(IModelDashboardViewItem item) {
            return new CalculatedModelList<IModelView>(GetViews(Node(item)).Nodes.OfType<IModelView>());
        }
    }

    public static class ModelDetailViewLogic {
        /// <summary>
        /// Throws NotImplementedException, unlike the framework, which gives the view a default
        /// AllowEdit value.
        /// </summary>
        public static bool Get_AllowEdit(IModelDetailView view) { throw new NotImplementedException(); }
        public static void Set_FreezeLayout(IModelDetailView view, bool value) { Node(view).SetValue("FreezeLayout", value); }
    }

    // Caption options a layout element does not set are those of the group or view around it.
    public static class ModelLayoutElementWithCaptionOptionsLogic {
        public static HorzAlignment Get_CaptionHorizontalAlignment(IModelLayoutElementWithCaptionOptions element) { return Inherit<HorzAlignment>(element, "CaptionHorizontalAlignment"); }
        public static Locations Get_CaptionLocation(IModelLayoutElementWithCaptionOptions element) { return Inherit<Locations>(element, "CaptionLocation"); }
        public static VertAlignment Get_CaptionVerticalAlignment(IModelLayoutElementWithCaptionOptions element) { return Inherit<VertAlignment>(element, "CaptionVerticalAlignment"); }
        public static WordWrap Get_CaptionWordWrap(IModelLayoutElementWithCaptionOptions element) { return Inherit<WordWrap>(element, "CaptionWordWrap"); }

        static T Inherit<T>(IModelLayoutElementWithCaptionOptions element, string name) {
            ModelNode node = Node(element);
            ModelNode source = (ModelNode)(object)FindAncestor<IModelLayoutElementWithCaptionOptions>(node) ?? (ModelNode)(object)FindAncestor<IModelLayoutManagerOptions>(node) ?? (ModelNode)GetApplicationLayoutOptions(node);
            return source.GetValue<T>(name);
        }
    }

    // A layout group shows no image or tool tip of its own unless given one; nothing in the model supplies them.
    public static class ModelLayoutGroupLogic {
        /// <summary>
        /// All four throw NotImplementedException, unlike the framework, which returns a value for
        /// each of them.
        /// </summary>
        public static string Get_ImageName(IModelLayoutGroup group) { throw new NotImplementedException(); }
        public static string Get_ToolTip(IModelLayoutGroup group) { throw new NotImplementedException(); }
        public static ToolTipIconType Get_ToolTipIconType(IModelLayoutGroup group) { throw new NotImplementedException(); }
        public static string Get_ToolTipTitle(IModelLayoutGroup group) { throw new NotImplementedException(); }
    }

    // A layout item shows a view item: its tool tip is that item's; the items it can show are its view's.
    public static class ModelLayoutViewItemLogic {
        /// <summary>
        /// Both alignment getters throw NotImplementedException, unlike the framework, which
        /// returns an alignment value.
        /// </summary>
        public static StaticHorizontalAlign Get_HorizontalAlign(IModelLayoutViewItem item) { throw new NotImplementedException(); }
        public static StaticVerticalAlign Get_VerticalAlign(IModelLayoutViewItem item) { throw new NotImplementedException(); }
        public static string Get_ToolTip(IModelLayoutViewItem item) { return ViewItem(item) is IModelToolTip toolTip ? toolTip.ToolTip : null; }
        public static ToolTipIconType Get_ToolTipIconType(IModelLayoutViewItem item) { return ViewItem(item) is IModelToolTipOptions options ? options.ToolTipIconType : default(ToolTipIconType); }
        public static string Get_ToolTipTitle(IModelLayoutViewItem item) { return ViewItem(item) is IModelToolTipOptions options ? options.ToolTipTitle : null; }
        public static IModelList<IModelViewItem> Get_ViewItems(IModelLayoutViewItem item) {
            ModelNode view = (ModelNode)(object)FindAncestor<IModelView>(Node(item));
            return new CalculatedModelList<IModelViewItem>(view == null ? Enumerable.Empty<IModelViewItem>() : view["Items"].Nodes.OfType<IModelViewItem>());
        }

        static IModelViewItem ViewItem(IModelLayoutViewItem item) { return Node(item).GetValue<IModelViewItem>("ViewItem"); }
    }

    // The list editors are registered by the platform modules at run time, not held by the model.
    public static class ModelModelViewsEditorTypeLogic {
        /// <summary>
        /// Throws NotImplementedException, unlike the framework, which returns the registered
        /// editor types.
        /// </summary>
        public static IEnumerable<Type> Get_ListEditorsType(IModelViews views) { throw new NotImplementedException(); }
    }

    public static class ModelOptionsLogic {
        // Server mode is the data access mode other than loading on the client.
        public static bool Get_UseServerMode(IModelOptions options) { return Node(options).GetValue<CollectionSourceDataAccessMode>("DataAccessMode") != CollectionSourceDataAccessMode.Client; }
        public static void Set_UseServerMode(IModelOptions options, bool value) { Node(options).SetValue("UseServerMode", value); }
    }

    public static class ModelSplitLayoutLogic {
        /// <summary>
        /// Throws NotImplementedException, unlike the framework, which returns a splitter position.
        /// </summary>
        public static int Get_SplitterPosition(IModelSplitLayout layout) { throw new NotImplementedException(); }
    }

    public static class ModelViewWinLogic {
        // A view loads asynchronously as the application's options say.
        public static bool Get_UseAsyncLoading(IModelAsync node) { return FromApplicationOptions<bool>(node, "UseAsyncLoading"); }
    }

    public static class ModelViewsDomainLogic {
        public static IModelDetailView GetDefaultDetailView<T>(IModelViews views) {
            IModelClass modelClass = FindClass(Node(views), typeof(T));
            return modelClass == null ? null : modelClass.DefaultDetailView;
        }
        public static IModelListView GetDefaultListView<T>(IModelViews views) {
            IModelClass modelClass = FindClass(Node(views), typeof(T));
            return modelClass == null ? null : Node(modelClass).GetValue<IModelListView>("DefaultListView");
        }
    }
}
