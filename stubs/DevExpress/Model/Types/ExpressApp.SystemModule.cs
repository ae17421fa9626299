// Stands in for the model interfaces and enums of DevExpress.ExpressApp.SystemModule (navigation, creatable items, list-view options).
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.SystemModule {
    public interface IModelActionContainerViewItem : IModelViewItem { }
    public interface IModelActionLink { }
    public interface IModelApplicationCreatableItems { }
    public interface IModelApplicationNavigationItems { }
    public interface IModelClassNavigation { }
    public interface IModelClassNewItemRow { }
    public interface IModelClassShowAutoFilterRow { }
    public interface IModelClassShowFindPanel { }
    public interface IModelCreatableItem : IModelBaseChoiceActionItem { }
    public interface IModelCreatableItems { }
    public interface IModelDetailViewDefaultFocusedItem { }
    public interface IModelHiddenActions { }
    public interface IModelListViewFilter { }
    public interface IModelListViewFilterItem : IModelBaseChoiceActionItem { }
    public interface IModelListViewFilters { }
    public interface IModelListViewNewItemRow { }
    public interface IModelListViewPreviewColumn { }
    public interface IModelListViewShowAutoFilterRow { }
    public interface IModelListViewShowFindPanel { }
    public interface IModelNavigationItem { }
    public interface IModelNavigationItemPath { }
    public interface IModelNavigationItems { }
    public interface IModelNavigationItemsForReports { }
    public interface IModelOptionsDashboard { }
    public interface IModelOptionsDashboards { }
    public interface IModelPropertyEditorLinkView { }
    public interface IModelRootNavigationItems { }
    public interface IModelStaticImage : IModelViewItem { }
    public interface IModelStaticText : IModelViewItem { }
    public interface IModelViewHiddenActions { }
    public enum ItemsDisplayStyle { List }
    public enum NavBarControlVisibility { }
}
