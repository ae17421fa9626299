// Stand-in for DevExpress.ExpressApp.SystemModule: the system controllers the module hooks into, and AboutInfo.
using System;
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp.SystemModule
{
    /// <summary>Adds the accept/cancel buttons to a popup window.</summary>
    public class DialogController : WindowController
    {
    }

    /// <summary>Runs the New action; ObjectCreated fires once the new object exists.</summary>
    public class NewObjectViewController : ViewController
    {
        public event EventHandler<ObjectCreatedEventArgs> ObjectCreated;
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

    /// <summary>Fills the navigation with items; ItemsInitialized fires once they exist.</summary>
    public class ShowNavigationItemController : WindowController
    {
        public SingleChoiceAction ShowNavigationItemAction { get; } = new SingleChoiceAction(null);

        public event EventHandler<EventArgs> ItemsInitialized;
    }

    /// <summary>Sets the window caption; CustomizeWindowCaption lets controllers change it first.</summary>
    public class WindowTemplateController : WindowController
    {
        public event EventHandler<CustomizeWindowCaptionEventArgs> CustomizeWindowCaption;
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
    }

    /// <summary>The product information of the running application.</summary>
    public class AboutInfo
    {
        public static AboutInfo Instance { get; } = new AboutInfo();

        public string LogoImageName { get; set; }

        public string Version => throw new NotImplementedException();

        public void Init(XafApplication application)
        {
            throw new NotImplementedException();
        }
    }
}
