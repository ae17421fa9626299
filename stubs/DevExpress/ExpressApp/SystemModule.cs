// Stand-in for DevExpress.ExpressApp.SystemModule: the system controllers (New, Delete, Save, open, navigation, window caption) and AboutInfo.
using System;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.SystemModule
{
    /// <summary>Marks a window as a dialog: the window shows it with OK and Cancel.</summary>
    public class DialogController : WindowController
    {
    }

    /// <summary>New: creates an object of the view's type in the view's object space (in a nested list, in the master's collection), raises ObjectCreated, then shows it in a detail view.</summary>
    public class NewObjectViewController : ViewController
    {
        public NewObjectViewController()
        {
            NewObjectAction = new SimpleAction(null) { Id = "New", Caption = "Создать" };
            NewObjectAction.Execute += NewObjectAction_Execute;
            Actions.Add(NewObjectAction);
        }

        public SimpleAction NewObjectAction { get; }

        public event EventHandler<ObjectCreatedEventArgs> ObjectCreated;

        private void NewObjectAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            Type objectType = View.ObjectTypeInfo.Type;
            object obj = ObjectSpaceHelper.CreateObject(ObjectSpace, objectType);
            (View as ListView)?.CollectionSource.Add(obj);
            ObjectCreated?.Invoke(this, new ObjectCreatedEventArgs(obj, ObjectSpace));
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(ObjectSpace, Application.GetDetailViewId(objectType), View.IsRoot, obj);
        }
    }

    public class ObjectCreatedEventArgs : EventArgs
    {
        public ObjectCreatedEventArgs(object createdObject, IObjectSpace objectSpace)
        {
            CreatedObject = createdObject;
            ObjectSpace = objectSpace;
        }

        public object CreatedObject { get; }

        public IObjectSpace ObjectSpace { get; }
    }

    /// <summary>Delete: deletes the current object; a root view commits at once.</summary>
    public class DeleteObjectsViewController : ViewController
    {
        public DeleteObjectsViewController()
        {
            DeleteAction = new SimpleAction(null) { Id = "Delete", Caption = "Удалить" };
            DeleteAction.Execute += DeleteAction_Execute;
            Actions.Add(DeleteAction);
        }

        public SimpleAction DeleteAction { get; }

        private void DeleteAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (e.CurrentObject == null)
                return;
            ObjectSpace.Delete(e.CurrentObject);
            if (View.IsRoot)
                ObjectSpace.CommitChanges();
            if (View is ListView)
                View.CurrentObject = null;
        }
    }

    /// <summary>Save: commits the detail view's object space.</summary>
    public class ModificationsController : ViewController
    {
        public ModificationsController()
        {
            TargetViewType = ViewType.DetailView;
            SaveAction = new SimpleAction(null) { Id = "Save", Caption = "Сохранить" };
            SaveAction.Execute += (sender, e) => ObjectSpace.CommitChanges();
            Actions.Add(SaveAction);
        }

        public SimpleAction SaveAction { get; }
    }

    /// <summary>Opens the list's current object in a detail view (nested when the list is nested).</summary>
    public class ListViewProcessCurrentObjectController : ViewController
    {
        public ListViewProcessCurrentObjectController()
        {
            TargetViewType = ViewType.ListView;
            ProcessCurrentObjectAction = new SimpleAction(null) { Id = "ListViewShowObject", Caption = "Открыть" };
            ProcessCurrentObjectAction.Execute += ProcessCurrentObjectAction_Execute;
            Actions.Add(ProcessCurrentObjectAction);
        }

        public SimpleAction ProcessCurrentObjectAction { get; }

        private void ProcessCurrentObjectAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (e.CurrentObject != null)
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(ObjectSpace, Application.GetDetailViewId(e.CurrentObject.GetType()), View.IsRoot, e.CurrentObject);
        }
    }

    /// <summary>
    /// Fills the navigation from the model's navigation items (groups, then an item per class); then
    /// raises ItemsInitialized. An item opens its class's list in the main window.
    /// </summary>
    public class ShowNavigationItemController : WindowController
    {
        public ShowNavigationItemController()
        {
            TargetWindowType = WindowType.Main;
            ShowNavigationItemAction = new SingleChoiceAction(null) { Id = "ShowNavigationItem", Caption = "Навигация" };
            ShowNavigationItemAction.Execute += ShowNavigationItemAction_Execute;
            Actions.Add(ShowNavigationItemAction);
        }

        public SingleChoiceAction ShowNavigationItemAction { get; }

        public event EventHandler<EventArgs> ItemsInitialized;

        protected override void OnActivated()
        {
            base.OnActivated();
            ShowNavigationItemAction.Items.Clear();
            AddItems(ShowNavigationItemAction.Items, ((IModelApplicationNavigationItems)Application.Model).NavigationItems.Items);
            ItemsInitialized?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>An item's data is the class of the list view it opens.</summary>
        private static void AddItems(ChoiceActionItemCollection items, IModelNavigationItems modelItems)
        {
            foreach (IModelNavigationItem modelItem in modelItems.Where(i => i.Visible))
            {
                var item = new ChoiceActionItem(modelItem.Id, modelItem.Caption, (modelItem.View as IModelListView)?.ModelClass.TypeInfo.Type) { ImageName = modelItem.ImageName };
                items.Add(item);
                AddItems(item.Items, modelItem.Items);
            }
        }

        private void ShowNavigationItemAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if (e.SelectedChoiceActionItem?.Data is Type objectType)
                Frame.SetView(Application.CreateListView(Application.CreateObjectSpace(objectType), objectType, true));
        }
    }

    /// <summary>Sets the window caption (the view's caption, then the application title; the title alone while no view is open) each time the view changes; CustomizeWindowCaption lets controllers change it first.</summary>
    public class WindowTemplateController : WindowController
    {
        public event EventHandler<CustomizeWindowCaptionEventArgs> CustomizeWindowCaption;

        protected override void OnActivated()
        {
            base.OnActivated();
            Frame.ViewChanged += Frame_ViewChanged;
        }

        protected override void OnDeactivated()
        {
            Frame.ViewChanged -= Frame_ViewChanged;
            base.OnDeactivated();
        }

        private void Frame_ViewChanged(object sender, EventArgs e)
        {
            UpdateWindowCaption();
        }

        public void UpdateWindowCaption()
        {
            string title = Application.Model.Title;
            var caption = Frame.View == null ? new WindowCaption { FirstPart = title } : new WindowCaption { FirstPart = Frame.View.Caption, SecondPart = title };
            CustomizeWindowCaption?.Invoke(this, new CustomizeWindowCaptionEventArgs(caption));
            ((Window)Frame).Caption = caption.Text;
        }
    }

    public class CustomizeWindowCaptionEventArgs : EventArgs
    {
        public CustomizeWindowCaptionEventArgs(WindowCaption windowCaption)
        {
            WindowCaption = windowCaption;
        }

        public WindowCaption WindowCaption { get; }
    }

    public class WindowCaption
    {
        public string FirstPart { get; set; }

        public string SecondPart { get; set; }

        /// <summary>The parts that are set, joined with " - ".</summary>
        public string Text => string.Join(" - ", new[] { FirstPart, SecondPart }.Where(p => !string.IsNullOrEmpty(p)));
    }

    /// <summary>The product information of the running application, from its model (the version from VersionFormat when the model has one).</summary>
    public class AboutInfo
    {
        public static AboutInfo Instance { get; } = new AboutInfo();

        public string LogoImageName { get; set; }

        public string ProductName { get; private set; }

        public string Company { get; private set; }

        public string Description { get; private set; }

        public string Version { get; private set; }

        public void Init(XafApplication application)
        {
            IModelApplication model = application.Model;
            ProductName = model.Title;
            Company = model.Company;
            Description = model.Description;
            System.Version v = application.Version;
            Version = model.VersionFormat == null ? v.ToString() : string.Format(model.VersionFormat, v.Major, v.Minor, v.Build, v.Revision);
        }
    }
}
