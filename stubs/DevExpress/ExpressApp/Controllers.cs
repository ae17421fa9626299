// Stand-in for the DevExpress.ExpressApp controllers: Controller, ViewController, ObjectViewController, WindowController.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp
{
    /// <summary>A component with actions; the host assigns its application and frame, then activates it.</summary>
    public class Controller : Component
    {
        public ActionList Actions { get; } = new ActionList();

        public XafApplication Application { get; internal set; }

        public Frame Frame { get; internal set; }

        protected virtual void OnFrameAssigned()
        {
        }

        protected virtual void OnActivated()
        {
        }

        protected virtual void OnDeactivated()
        {
        }
    }

    public class ActionList : Collection<ActionBase>
    {
    }

    /// <summary>A controller for the view of its frame, active where its Target* settings match the view.</summary>
    public class ViewController : Controller
    {
        public Type TargetObjectType { get; set; }

        public string TargetViewId { get; set; }

        public View View { get; internal set; }

        public IObjectSpace ObjectSpace => View.ObjectSpace;

        protected virtual void OnViewControlsCreated()
        {
        }
    }

    public class ViewController<TView> : ViewController where TView : View
    {
        public new TView View => (TView)base.View;
    }

    public class ObjectViewController : ViewController
    {
    }

    public class ObjectViewController<TView, TObject> : ViewController<TView> where TView : ObjectView
    {
    }

    /// <summary>A controller for a window, active where TargetWindowType matches it.</summary>
    public class WindowController : Controller
    {
        public WindowType TargetWindowType { get; set; }
    }

    public enum WindowType
    {
        Main
    }
}
