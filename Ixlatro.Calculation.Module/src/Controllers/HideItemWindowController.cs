/*
 * Hides the navigation items with Ids "Default", "Hidden" and "Reports" in the main window. It
 * subscribes to ShowNavigationItemController.ItemsInitialized when the frame is assigned and hides
 * the items once they are built. It unsubscribes on deactivation.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;

namespace Ixlatro.Calculation.Module.Controllers {
    public class HideItemWindowController : WindowController {

        public HideItemWindowController() {
            InitializeComponent();
            // Only main windows get this controller, since that is where the navigation controller
            // lives.
            TargetWindowType = WindowType.Main;
        }
        private ShowNavigationItemController navigationController;
        protected override void OnFrameAssigned() {
            base.OnFrameAssigned();
            navigationController = Frame.GetController<ShowNavigationItemController>();
            if (navigationController != null) {
                navigationController.ItemsInitialized += new EventHandler<EventArgs>(HideItemWindowController_ItemsInitialized);
            }
        }
        protected override void OnDeactivated() {
            if (navigationController != null) {
                // Removal works with a new delegate because delegates with the same target and
                // method compare equal.
                navigationController.ItemsInitialized -= new EventHandler<EventArgs>(HideItemWindowController_ItemsInitialized);
                navigationController = null;
            }
            base.OnDeactivated();
        }
        void HideItemWindowController_ItemsInitialized(object sender, EventArgs e) {
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Default");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hidden");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Reports");
        }
        /// <summary>
        /// Compares Id, not caption. Recursion searches nested groups depth first. After a hit, the
        /// rest of that collection is skipped, but parent levels go on searching their remaining
        /// items.
        /// </summary>
        private static void HideItemByCaption(ChoiceActionItemCollection items, string navigationItemId) {
            foreach (ChoiceActionItem item in items) {
                if (item.Id == navigationItemId) {
                    // The item stays inactive while this key is false, whatever the other keys in
                    // Active hold.
                    item.Active["VisibleNavigationItem"] = false;
                    return;
                }
                HideItemByCaption(item.Items, navigationItemId);
            }
        }
        
        private System.ComponentModel.IContainer components;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
