// Stand-in for DevExpress.ExpressApp.XafApplication and the way it shows views and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Updating;

namespace DevExpress.ExpressApp
{
    /// <summary>
    /// The application: Setup registers the modules' business classes and controllers, builds the
    /// application model from them and the model assemblies, runs the updaters and logs on; Start shows the main window. It makes object spaces (by type, from the
    /// provider that handles it), views with XAF's ids, windows and nested frames with one of each
    /// controller, and controllers.
    /// </summary>
    public class XafApplication
    {
        private static readonly Type[] systemControllerTypes =
        {
            typeof(WindowTemplateController), typeof(ShowNavigationItemController), typeof(NewObjectViewController),
            typeof(DeleteObjectsViewController), typeof(ModificationsController), typeof(ListViewProcessCurrentObjectController)
        };
        private readonly List<Type> controllerTypes = new List<Type>(systemControllerTypes);
        private string title;

        public XafApplication()
        {
            ShowViewStrategy = new ShowViewStrategyBase(this);
        }

        public string ApplicationName { get; set; }

        public string Title
        {
            get { return title ?? ApplicationName; }
            set { title = value; }
        }

        public string Company { get; set; }

        public string Description { get; set; }

        /// <summary>The version of the application's assembly.</summary>
        public Version Version => GetType().Assembly.GetName().Version;

        public IList<ModuleBase> Modules { get; } = new List<ModuleBase>();

        /// <summary>The assemblies of the model's node classes (the application's model assembly).</summary>
        public IList<Assembly> ModelAssemblies { get; } = new List<Assembly>();

        /// <summary>The application model, built by Setup.</summary>
        public IModelApplication Model { get; private set; }

        public IList<IObjectSpaceProvider> ObjectSpaceProviders { get; } = new List<IObjectSpaceProvider>();

        public ShowViewStrategyBase ShowViewStrategy { get; protected set; }

        public Window MainWindow { get; private set; }

        public event EventHandler LoggedOn;

        public event EventHandler LoggingOff;

        public void Setup()
        {
            foreach (ModuleBase module in Modules)
            {
                foreach (Type type in module.GetExportedTypes())
                    XafTypesInfo.Instance.RegisterEntity(type);
                controllerTypes.AddRange(module.GetControllerTypes());
            }
            var about = new Dictionary<string, string> { { "Title", Title }, { "Company", Company }, { "Description", Description } };
            Model = (IModelApplication)ModelApplicationGenerator.Generate(XafTypesInfo.Instance.RegisteredTypes.Select(t => t.Type), XafTypesInfo.Instance.FindTypeInfo, about, ModelAssemblies.ToArray());
            IObjectSpace objectSpace = CreateObjectSpace(ObjectSpaceProviders[0]);
            foreach (ModuleBase module in Modules)
                foreach (ModuleUpdater updater in module.GetModuleUpdaters(objectSpace, new Version(0, 0, 0, 0)))
                    updater.UpdateDatabaseAfterUpdateSchema();
            LoggedOn?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the main window until the user closes it, then logs off.</summary>
        public virtual void Start()
        {
            MainWindow = CreateWindow(true, null, null);
            ShowViewStrategy.ShowMainWindow(MainWindow);
            MainWindow.Close();
            LogOff();
        }

        public void LogOff()
        {
            LoggingOff?.Invoke(this, EventArgs.Empty);
        }

        public IObjectSpace CreateObjectSpace(Type objectType)
        {
            return CreateObjectSpace(ObjectSpaceProviders.First(p => p.Handles(objectType)));
        }

        /// <summary>A non-persistent object space gets an object space of each other provider as an additional one.</summary>
        private IObjectSpace CreateObjectSpace(IObjectSpaceProvider provider)
        {
            IObjectSpace objectSpace = provider.CreateObjectSpace();
            if (objectSpace is NonPersistentObjectSpace nonPersistent)
                foreach (IObjectSpaceProvider other in ObjectSpaceProviders.Where(p => p != provider))
                    nonPersistent.AdditionalObjectSpaces.Add(CreateObjectSpace(other));
            ValidationHook.Attach(objectSpace, this);
            return objectSpace;
        }

        public T CreateController<T>() where T : Controller
        {
            return (T)CreateController(typeof(T));
        }

        private Controller CreateController(Type controllerType)
        {
            var controller = (Controller)Activator.CreateInstance(controllerType);
            controller.Application = this;
            return controller;
        }

        /// <summary>The id of the class's default detail view in the model; null for a class the model does not have.</summary>
        public string FindDetailViewId(Type objectType)
        {
            return FindModelClass(objectType)?.DefaultDetailView?.Id;
        }

        public string GetDetailViewId(Type objectType)
        {
            return FindDetailViewId(objectType) ?? throw new InvalidOperationException("The application model has no detail view for " + objectType.FullName + ".");
        }

        public string FindListViewId(Type objectType)
        {
            return FindModelClass(objectType)?.DefaultListView?.Id;
        }

        private IModelClass FindModelClass(Type objectType)
        {
            return ModelLogicHelper.FindClass((ModelNode)Model, objectType);
        }

        private T FindModelView<T>(string viewId) where T : IModelView
        {
            return Model.Views.OfType<T>().FirstOrDefault(v => v.Id == viewId);
        }

        public DetailView CreateDetailView(IObjectSpace objectSpace, object obj)
        {
            return CreateDetailView(objectSpace, GetDetailViewId(obj.GetType()), true, obj);
        }

        public DetailView CreateDetailView(IObjectSpace objectSpace, string detailViewId, bool isRoot, object obj)
        {
            IModelDetailView model = FindModelView<IModelDetailView>(detailViewId);
            var view = new DetailView(this, detailViewId, objectSpace, obj, isRoot) { Model = model };
            view.Caption = model?.Caption ?? view.Caption;
            return view;
        }

        public ListView CreateListView(IObjectSpace objectSpace, Type objectType, bool isRoot)
        {
            return CreateListView(FindListViewId(objectType), new CollectionSourceBase(objectSpace, objectType), isRoot);
        }

        public ListView CreateListView(string listViewId, CollectionSourceBase collectionSource, bool isRoot)
        {
            IModelListView model = FindModelView<IModelListView>(listViewId);
            var view = new ListView(this, listViewId, collectionSource, isRoot) { Model = model };
            view.Caption = model?.Caption ?? view.Caption;
            return view;
        }

        /// <summary>The list of a detail view's collection item, with the id "Class_Collection_ListView".</summary>
        internal ListView CreateNestedListView(DetailView master, ListPropertyEditor editor)
        {
            return CreateListView(master.ObjectTypeInfo.Name + "_" + editor.Id + "_ListView", new CollectionSourceBase(master.ObjectSpace, master.CurrentObject, editor.Property), false);
        }

        /// <summary>A window with one of each controller plus the given ones, showing the view (or none).</summary>
        public Window CreateWindow(bool isMain, IEnumerable<Controller> controllers, View view)
        {
            var window = new Window(this, isMain, controllerTypes.Select(CreateController).Concat(controllers ?? new Controller[0]));
            window.SetView(view);
            return window;
        }

        internal NestedFrame CreateNestedFrame(ViewItem viewItem, View view)
        {
            var frame = new NestedFrame(this, viewItem, controllerTypes.Where(t => !typeof(WindowController).IsAssignableFrom(t)).Select(CreateController));
            frame.SetView(view);
            return frame;
        }
    }

    /// <summary>
    /// Shows views in windows and popups, and messages. Popups and modal windows block and return
    /// the user's answer; a test answers them through PopupAnswer instead (and then nothing is put
    /// on screen). The screen side is WinShowViewStrategy's.
    /// </summary>
    public class ShowViewStrategyBase
    {
        public ShowViewStrategyBase(XafApplication application)
        {
            Application = application;
        }

        /// <summary>Tests only: answers every popup and modal window (true = OK) in place of the user.</summary>
        public static Func<View, bool> PopupAnswer { get; set; }

        public XafApplication Application { get; }

        /// <summary>Every window opened for a view, modal or not, in order.</summary>
        public IList<Window> Windows { get; } = new List<Window>();

        /// <summary>Every message shown, in order.</summary>
        public IList<MessageOptions> Messages { get; } = new List<MessageOptions>();

        public virtual void ShowMessage(MessageOptions options)
        {
            Messages.Add(options);
            if (PopupAnswer == null)
                ShowMessageOnScreen(options);
        }

        /// <summary>Shows the view in a modal popup and runs okDelegate or cancelDelegate when it closes.</summary>
        public virtual void ShowViewInPopupWindow(View view, Action okDelegate, Action cancelDelegate, string okButtonCaption = null, string cancelButtonCaption = null)
        {
            if (ShowModal(Application.CreateWindow(false, new[] { Application.CreateController<DialogController>() }, view), okButtonCaption, cancelButtonCaption))
                okDelegate?.Invoke();
            else
                cancelDelegate?.Invoke();
        }

        /// <summary>Opens a window for parameters.CreatedView (modal for NewModalWindow) with parameters.Controllers.</summary>
        public void ShowView(ShowViewParameters parameters, Frame sourceFrame)
        {
            if (parameters.CreatedView == null)
                return;
            Window window = Application.CreateWindow(false, parameters.Controllers, parameters.CreatedView);
            if (parameters.TargetWindow == TargetWindow.NewModalWindow)
                ShowModal(window, null, null);
            else
            {
                Windows.Add(window);
                if (PopupAnswer == null)
                    ShowWindowOnScreen(window);
            }
        }

        private bool ShowModal(Window window, string okButtonCaption, string cancelButtonCaption)
        {
            Windows.Add(window);
            bool accepted = PopupAnswer != null ? PopupAnswer(window.View) : ShowModalOnScreen(window, okButtonCaption, cancelButtonCaption);
            window.Close();
            return accepted;
        }

        /// <summary>Shows the main window and returns when the user closes it.</summary>
        public virtual void ShowMainWindow(Window window)
        {
            throw new NotImplementedException();
        }

        protected virtual bool ShowModalOnScreen(Window window, string okButtonCaption, string cancelButtonCaption)
        {
            throw new NotImplementedException();
        }

        protected virtual void ShowWindowOnScreen(Window window)
        {
            throw new NotImplementedException();
        }

        protected virtual void ShowMessageOnScreen(MessageOptions options)
        {
            throw new NotImplementedException();
        }
    }

    public class MessageOptions
    {
        public string Message { get; set; }

        public InformationType Type { get; set; }

        public int Duration { get; set; }

        public WinMessageOptions Win { get; } = new WinMessageOptions();

        public WebMessageOptions Web { get; } = new WebMessageOptions();
    }

    public class WinMessageOptions
    {
        public string Caption { get; set; }

        public WinMessageType Type { get; set; }
    }

    public class WebMessageOptions
    {
        public InformationPosition Position { get; set; }
    }

    public enum InformationType
    {
        Info,
        Warning,
        Error
    }

    public enum InformationPosition
    {
        Bottom,
        Right
    }

    public enum WinMessageType
    {
        Flyout,
        Toast
    }

    public class UserFriendlyException : Exception
    {
        public UserFriendlyException(string message) : base(message)
        {
        }
    }
}
