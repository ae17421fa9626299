// Stands in for the model interfaces and enums of DevExpress.ExpressApp.SystemModule (navigation, creatable items, list-view options).
using System.Collections.Generic;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.SystemModule {
    /// <summary>
    /// Most interfaces here declare no members, while the library's model interfaces declare their
    /// node's settings; the only members given are the navigation ones below.
    /// </summary>
    public interface IModelActionContainerViewItem : IModelViewItem { }
    public interface IModelActionLink { }
    public interface IModelApplicationCreatableItems { }
    public interface IModelApplicationNavigationItems {
        IModelRootNavigationItems NavigationItems { get; }
    }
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
    public interface IModelNavigationItem : IModelBaseChoiceActionItem {
        string Caption { get; set; }
        string ImageName { get; set; }
        IModelView View { get; set; }
        bool Visible { get; set; }
        IModelNavigationItems Items { get; }
    }
    public interface IModelNavigationItemPath { }
    public interface IModelNavigationItems : IEnumerable<IModelNavigationItem> { }
    public interface IModelNavigationItemsForReports { }
    public interface IModelOptionsDashboard { }
    public interface IModelOptionsDashboards { }
    public interface IModelPropertyEditorLinkView { }
    public interface IModelRootNavigationItems {
        IModelNavigationItems Items { get; }
    }
    public interface IModelStaticImage : IModelViewItem { }
    public interface IModelStaticText : IModelViewItem { }
    public interface IModelViewHiddenActions { }
    /// <summary>
    /// Only List is defined here; the library's ItemsDisplayStyle also has LargeIcons.
    /// </summary>
    public enum ItemsDisplayStyle { List }
    public enum NavBarControlVisibility { }
}
