/*
 * Describes a view item that hosts a control named by its type, as an application-model node. Both
 * properties are read and written through GetValue and SetValue, and the interface Id maps onto
 * the node's own id.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Layout {
    public class ModelControlDetailItem : ModelNode, IModelControlDetailItem {
        [Category("Данные")]
        [Description("Specifies the type of the control that displays a Control Detail Item.")]
        public string ControlTypeName {
            get {
                return base.GetValue<string>("ControlTypeName");
            }
            set {
                base.SetValue<string>("ControlTypeName", value);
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
        public ModelControlDetailItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelControlDetailItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelControlDetailItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// The explicit implementation makes IModelViewItem.Id read and write the node's base Id.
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
