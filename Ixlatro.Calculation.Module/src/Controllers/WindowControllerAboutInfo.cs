/*
 * Runs for the main window only: it prepares AboutInfo with the application and a logo resource
 * name. It also rewrites the window caption so that the caption text, followed by the version in
 * brackets, moves into the second part.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;

namespace Ixlatro.Calculation.Module.Controllers {
    public partial class WindowControllerAboutInfo : WindowController {
        public WindowControllerAboutInfo() {
            TargetWindowType = WindowType.Main;    
        }
        protected override void OnActivated() {
            base.OnActivated();
            AboutInfo.Instance.Init(Application);
            AboutInfo.Instance.LogoImageName = "Ixlatro.Calculation.Module.Images.CustomLogo";
            // The handler is removed in OnDeactivated, so a reactivated controller never adds it
            // twice.
            Frame.GetController<WindowTemplateController>().CustomizeWindowCaption += Controller_CustomizeWindowCaption;
        }

        private void Controller_CustomizeWindowCaption(object sender, CustomizeWindowCaptionEventArgs e) {
            // For FirstPart "Calc" and Version V, FirstPart becomes null and SecondPart becomes
            // "Calc (V)".
            string str = e.WindowCaption.FirstPart;
            e.WindowCaption.FirstPart = null;
            e.WindowCaption.SecondPart = str + " (" + AboutInfo.Instance.Version + ")";       
        }

        protected override void OnDeactivated() {
            base.OnDeactivated();
            Frame.GetController<WindowTemplateController>().CustomizeWindowCaption -= Controller_CustomizeWindowCaption;
        }
    }
}
