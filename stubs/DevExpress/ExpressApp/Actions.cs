// Stand-in for DevExpress.ExpressApp.Actions: simple, single-choice and popup-window actions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace DevExpress.ExpressApp.Actions
{
    /// <summary>
    /// A command a controller offers. It is Active while its controller is active and its Target*
    /// settings fit the frame's view, and Enabled unless an appearance rule disables it.
    /// DoExecute runs it as the user's click does and then shows what it asked to show.
    /// </summary>
    public abstract class ActionBase : Component
    {
        protected ActionBase(IContainer container)
        {
            container?.Add(this);
        }

        public Controller Controller { get; internal set; }

        public XafApplication Application => Controller?.Application;

        public BoolList Active { get; } = new BoolList();

        public BoolList Enabled { get; } = new BoolList();

        /// <summary>Whether the user can run it now.</summary>
        public bool Available => Active.ResultValue && Enabled.ResultValue;

        internal void UpdateState(Frame frame)
        {
            View view = frame.View;
            Active["Controller"] = Controller.Active;
            Active["Target"] = view != null ? ViewController.ViewFits(view, TargetObjectType, TargetViewType, TargetViewNesting, null, TypeOfView)
                                            : TargetObjectType == null && TargetViewType == ViewType.Any && TypeOfView == null;
            AppearanceState state = view is ObjectView objectView ? AppearanceRules.GetActionState(objectView, Id) : new AppearanceState();
            Enabled["Appearance"] = state.Enabled;
            Active["Appearance"] = state.Visible;
        }

        /// <summary>Runs the action's handlers with the frame's current object, then shows e.ShowViewParameters.</summary>
        protected void ExecuteCore(ActionBaseEventArgs e, Action<ActionBaseEventArgs> raise)
        {
            e.ShowViewParameters = new ShowViewParameters();
            raise(e);
            Application.ShowViewStrategy.ShowView(e.ShowViewParameters, Controller.Frame);
        }

        protected object CurrentObject => Controller?.Frame?.View?.CurrentObject;

        public string Id { get; set; }

        public string Caption { get; set; }

        public string Category { get; set; }

        public string ImageName { get; set; }

        public string ToolTip { get; set; }

        public string ConfirmationMessage { get; set; }

        public Type TargetObjectType { get; set; }

        public ViewType TargetViewType { get; set; }

        public Nesting TargetViewNesting { get; set; }

        public Type TypeOfView { get; set; }
    }

    public class ActionBaseEventArgs : EventArgs
    {
        public ShowViewParameters ShowViewParameters { get; set; }
    }

    public class SimpleAction : ActionBase
    {
        public SimpleAction(IContainer container) : base(container)
        {
        }

        public event SimpleActionExecuteEventHandler Execute;

        public void DoExecute()
        {
            ExecuteCore(new SimpleActionExecuteEventArgs { CurrentObject = CurrentObject }, e => Execute?.Invoke(this, (SimpleActionExecuteEventArgs)e));
        }
    }

    /// <summary>
    /// In this stub the arguments carry only the current object, while XAF's
    /// SimpleActionExecuteEventArgs also gives the selected objects.
    /// </summary>
    public class SimpleActionExecuteEventArgs : ActionBaseEventArgs
    {
        public object CurrentObject { get; set; }
    }

    public delegate void SimpleActionExecuteEventHandler(object sender, SimpleActionExecuteEventArgs e);

    public class SingleChoiceAction : ActionBase
    {
        public SingleChoiceAction(IContainer container) : base(container)
        {
        }

        public ChoiceActionItemCollection Items { get; } = new ChoiceActionItemCollection();

        public SingleChoiceActionItemType ItemType { get; set; }

        public ImageMode ImageMode { get; set; }

        public ChoiceActionItem SelectedItem { get; set; }

        public event SingleChoiceActionExecuteEventHandler Execute;

        public void DoExecute(ChoiceActionItem item)
        {
            SelectedItem = item;
            ExecuteCore(new SingleChoiceActionExecuteEventArgs { SelectedChoiceActionItem = item }, e => Execute?.Invoke(this, (SingleChoiceActionExecuteEventArgs)e));
        }

        /// <summary>Runs the item with this Id, searched through the sub-items too.</summary>
        public void DoExecute(string itemId)
        {
            DoExecute(Items.Find(itemId));
        }
    }

    public class SingleChoiceActionExecuteEventArgs : ActionBaseEventArgs
    {
        public ChoiceActionItem SelectedChoiceActionItem { get; set; }
    }

    public delegate void SingleChoiceActionExecuteEventHandler(object sender, SingleChoiceActionExecuteEventArgs e);

    /// <summary>
    /// This stub has only ItemIsOperation, while XAF's SingleChoiceActionItemType also has
    /// ItemIsMode.
    /// </summary>
    public enum SingleChoiceActionItemType
    {
        ItemIsOperation
    }

    /// <summary>
    /// This stub has only UseActionImage, while XAF's ImageMode also has UseItemImage.
    /// </summary>
    public enum ImageMode
    {
        UseActionImage
    }

    public class ChoiceActionItem
    {
        /// <summary>The caption serves as the Id too.</summary>
        public ChoiceActionItem(string caption, object data) : this(caption, caption, data)
        {
        }

        public ChoiceActionItem(string id, string caption, object data)
        {
            Id = id;
            Caption = caption;
            Data = data;
        }

        public string Id { get; }

        public string Caption { get; }

        public object Data { get; }

        public string ImageName { get; set; }

        public BoolList Active { get; } = new BoolList();

        public ChoiceActionItemCollection Items { get; } = new ChoiceActionItemCollection();
    }

    public class ChoiceActionItemCollection : Collection<ChoiceActionItem>
    {
        public ChoiceActionItem Find(string id)
        {
            foreach (ChoiceActionItem item in this)
            {
                ChoiceActionItem found = item.Id == id ? item : item.Items.Find(id);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    /// <summary>Named switches; the owner is on only while every switch is true.</summary>
    public class BoolList
    {
        private readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

        public bool this[string key]
        {
            get { return !values.TryGetValue(key, out bool value) || value; }
            set { values[key] = value; }
        }

        public bool ResultValue => values.Values.All(v => v);

        public static implicit operator bool(BoolList list)
        {
            return list.ResultValue;
        }
    }

    public class PopupWindowShowAction : ActionBase
    {
        public PopupWindowShowAction(IContainer container) : base(container)
        {
        }

        public string AcceptButtonCaption { get; set; }

        public string CancelButtonCaption { get; set; }

        public event CustomizePopupWindowParamsEventHandler CustomizePopupWindowParams;

        public event PopupWindowShowActionExecuteEventHandler Execute;

        /// <summary>Shows the popup view the handlers give; on OK runs Execute with the popup's current object.</summary>
        public void DoExecute()
        {
            var args = new CustomizePopupWindowParamsEventArgs();
            CustomizePopupWindowParams?.Invoke(this, args);
            bool accepted = false;
            Application.ShowViewStrategy.ShowViewInPopupWindow(args.View, () => accepted = true, () => accepted = false, AcceptButtonCaption, CancelButtonCaption);
            if (accepted)
                ExecuteCore(new PopupWindowShowActionExecuteEventArgs { PopupWindowViewCurrentObject = args.View.CurrentObject },
                    e => Execute?.Invoke(this, (PopupWindowShowActionExecuteEventArgs)e));
        }
    }

    public class CustomizePopupWindowParamsEventArgs : EventArgs
    {
        public View View { get; set; }
    }

    public delegate void CustomizePopupWindowParamsEventHandler(object sender, CustomizePopupWindowParamsEventArgs e);

    public class PopupWindowShowActionExecuteEventArgs : ActionBaseEventArgs
    {
        public object PopupWindowViewCurrentObject { get; set; }
    }

    public delegate void PopupWindowShowActionExecuteEventHandler(object sender, PopupWindowShowActionExecuteEventArgs e);
}
