// Stand-in for the DevExpress.ExpressApp controllers: Controller, ViewController, ObjectViewController, WindowController.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp
{
    /// <summary>
    /// A component with actions. The application creates one of each per frame; the frame assigns
    /// itself (OnFrameAssigned), then activates the controller while it fits the frame and its view
    /// (OnActivated ... OnDeactivated).
    /// </summary>
    public class Controller : Component
    {
        public Controller()
        {
            Actions = new ActionList(this);
        }

        public ActionList Actions { get; }

        public XafApplication Application { get; internal set; }

        public Frame Frame { get; private set; }

        /// <summary>True between OnActivated and OnDeactivated.</summary>
        public bool Active { get; private set; }

        internal void SetFrame(Frame frame)
        {
            Frame = frame;
            OnFrameAssigned();
        }

        /// <summary>Whether the controller fits its frame as the frame is now.</summary>
        internal virtual bool Fits()
        {
            return true;
        }

        /// <summary>Activates or deactivates the controller to match the frame.</summary>
        internal void UpdateActive()
        {
            bool fits = Frame != null && Fits();
            if (fits == Active)
                return;
            Active = fits;
            if (fits)
                OnActivated();
            else
                OnDeactivated();
        }

        internal void Deactivate()
        {
            if (Active)
            {
                Active = false;
                OnDeactivated();
            }
        }

        internal void ViewControlsCreated()
        {
            if (Active)
                OnViewControlsCreated();
        }

        protected virtual void OnFrameAssigned()
        {
        }

        protected virtual void OnActivated()
        {
        }

        protected virtual void OnDeactivated()
        {
        }

        protected virtual void OnViewControlsCreated()
        {
        }
    }

    /// <summary>The actions of a controller; adding one makes the controller its owner.</summary>
    public class ActionList : Collection<ActionBase>
    {
        private readonly Controller controller;

        internal ActionList(Controller controller)
        {
            this.controller = controller;
        }

        protected override void InsertItem(int index, ActionBase item)
        {
            item.Controller = controller;
            base.InsertItem(index, item);
        }
    }

    /// <summary>A controller for the view of its frame, active where its Target* settings match the view.</summary>
    public class ViewController : Controller
    {
        public Type TargetObjectType { get; set; }

        public string TargetViewId { get; set; }

        public ViewType TargetViewType { get; set; }

        public Nesting TargetViewNesting { get; set; }

        public View View => Frame?.View;

        public IObjectSpace ObjectSpace => View?.ObjectSpace;

        internal override bool Fits()
        {
            return View != null && ViewFits(View, TargetObjectType, TargetViewType, TargetViewNesting, TargetViewId, null);
        }

        internal static bool ViewFits(View view, Type objectType, ViewType viewType, Nesting nesting, string viewId, Type typeOfView)
        {
            if (objectType != null && (view.ObjectTypeInfo == null || !objectType.IsAssignableFrom(view.ObjectTypeInfo.Type)))
                return false;
            if (viewType == ViewType.DetailView && !(view is DetailView) || viewType == ViewType.ListView && !(view is ListView))
                return false;
            if (nesting == Nesting.Root && !view.IsRoot || nesting == Nesting.Nested && view.IsRoot)
                return false;
            if (!string.IsNullOrEmpty(viewId) && viewId != view.Id)
                return false;
            return typeOfView == null || typeOfView.IsInstanceOfType(view);
        }
    }

    public class ViewController<TView> : ViewController where TView : View
    {
        public new TView View => base.View as TView;

        internal override bool Fits()
        {
            return base.Fits() && base.View is TView;
        }
    }

    public class ObjectViewController : ViewController
    {
    }

    public class ObjectViewController<TView, TObject> : ViewController<TView> where TView : ObjectView
    {
        public ObjectViewController()
        {
            TargetObjectType = typeof(TObject);
        }
    }

    /// <summary>A controller for a window, active where TargetWindowType matches it.</summary>
    public class WindowController : Controller
    {
        public WindowType TargetWindowType { get; set; }

        internal override bool Fits()
        {
            return Frame is Window window && (TargetWindowType == WindowType.Any || (TargetWindowType == WindowType.Main) == window.IsMain);
        }
    }

    public enum WindowType
    {
        Any,
        Main,
        Child
    }
}
