// Stand-in for DevExpress.ExpressApp.XafApplication and the way it shows views and messages.
using System;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public class XafApplication
    {
        public ShowViewStrategyBase ShowViewStrategy { get; protected set; }

        public IObjectSpace CreateObjectSpace(Type objectType)
        {
            throw new NotImplementedException();
        }

        public T CreateController<T>() where T : Controller
        {
            throw new NotImplementedException();
        }

        public DetailView CreateDetailView(IObjectSpace objectSpace, object obj)
        {
            throw new NotImplementedException();
        }

        public DetailView CreateDetailView(IObjectSpace objectSpace, string detailViewId, bool isRoot, object obj)
        {
            throw new NotImplementedException();
        }

        public string FindDetailViewId(Type objectType)
        {
            throw new NotImplementedException();
        }

        public string GetDetailViewId(Type objectType)
        {
            throw new NotImplementedException();
        }
    }

    public class ShowViewStrategyBase
    {
        public virtual void ShowMessage(MessageOptions options)
        {
            throw new NotImplementedException();
        }

        /// <summary>Shows the view in a modal popup and runs okDelegate or cancelDelegate when it closes.</summary>
        public virtual void ShowViewInPopupWindow(View view, Action okDelegate, Action cancelDelegate, string okButtonCaption = null, string cancelButtonCaption = null)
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
