/*
 * Describes a dashboard view item as a node in the application model. Each property reads and
 * writes its value in the node's keyed store through GetValue and SetValue, using a string key
 * that matches the property name. The list of candidate views comes from a calculator pair that
 * hands the node to ModelDashboardViewItemLogic. A static factory builds the node from its node
 * info and id.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp.Model {
    public class ModelDashboardViewItem : ModelNode, IModelDashboardViewItem {
        [Category("Внешний вид")]
        [Description("Specifies the View displayed by a DashboardViewItem.")]
        public IModelView View {
            get {
                return base.GetValue<IModelView>("View");
            }
            set {
                base.SetValue<IModelView>("View", value);
            }
        }
        /// <summary>
        /// This property is read-only, and nothing in this class writes the "Views" key.
        /// GetViewsCalculator below builds such a list through
        /// ModelDashboardViewItemLogic.Get_Views.
        /// </summary>
        public IModelList<IModelView> Views {
            get {
                return base.GetValue<IModelList<IModelView>>("Views");
            }
        }
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the criteria determining which object(s) are displayed by the DashboardViewItem's IModelDashboardViewItem.View.")]
        [Category("Поведение")]
        public string Criteria {
            get {
                return base.GetValue<string>("Criteria");
            }
            set {
                base.SetValue<string>("Criteria", value);
            }
        }
        [Description("Indicates whether the Action toolbar is visible in the DashboardViewItem's IModelDashboardViewItem.View.")]
        [DefaultValue(ActionsToolbarVisibility.Default)]
        [Category("Поведение")]
        public ActionsToolbarVisibility ActionsToolbarVisibility {
            get {
                return base.GetValue<ActionsToolbarVisibility>("ActionsToolbarVisibility");
            }
            set {
                base.SetValue<ActionsToolbarVisibility>("ActionsToolbarVisibility", value);
            }
        }
        [Localizable(true)]
        [Description("Specifies the caption of the current View Item.")]
        public string Caption {
            get {
                return base.GetValue<string>("Caption");
            }
            set {
                base.SetValue<string>("Caption", value);
            }
        }
        public ModelDashboardViewItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// The factory has the shape (ModelNodeInfo, string) to ModelNode and returns a new node on
        /// every call.
        /// </summary>
        public static ModelNode ModelDashboardViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelDashboardViewItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Computes the list on demand by passing this node to
        /// ModelDashboardViewItemLogic.Get_Views. The result is not cached.
        /// </summary>
        public IModelList<IModelView> GetViewsCalculator() {
            return ModelDashboardViewItemLogic.Get_Views(this);
        }
        /// <summary>
        /// This static wrapper takes the base ModelNode and returns object. The cast throws
        /// InvalidCastException when the node is not a ModelDashboardViewItem.
        /// </summary>
        public static object GetStaticViewsCalculator(ModelNode node) {
            return ((ModelDashboardViewItem)node).GetViewsCalculator();
        }
        /// <summary>
        /// The explicit implementation makes the interface's Id read and write the node's own base
        /// Id rather than a separate stored value.
        /// </summary>
        string IModelViewItem.Id {
            get {
                return base.Id;
            }
            set {
                base.Id = value;
            }
        }
    }
}
