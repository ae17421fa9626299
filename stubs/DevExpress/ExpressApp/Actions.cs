// Stand-in for DevExpress.ExpressApp.Actions: simple, single-choice and popup-window actions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.ExpressApp.Actions
{
    /// <summary>A command a controller offers; the host shows it where its Target* settings match the view.</summary>
    public abstract class ActionBase : Component
    {
        protected ActionBase(IContainer container)
        {
            container?.Add(this);
        }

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
    }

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

        public event SingleChoiceActionExecuteEventHandler Execute;
    }

    public class SingleChoiceActionExecuteEventArgs : ActionBaseEventArgs
    {
        public ChoiceActionItem SelectedChoiceActionItem { get; set; }
    }

    public delegate void SingleChoiceActionExecuteEventHandler(object sender, SingleChoiceActionExecuteEventArgs e);

    public enum SingleChoiceActionItemType
    {
        ItemIsOperation
    }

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
    }

    /// <summary>Named switches; the owner is on only while every switch is true.</summary>
    public class BoolList
    {
        private readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

        public bool this[string key]
        {
            set { values[key] = value; }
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
