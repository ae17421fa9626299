/*
 * Describes a static text item in a view as an application-model node. The text, caption and
 * alignments are read and written through GetValue and SetValue, using keys that match the
 * property names. A static factory creates the node, and the interface Id maps onto the node's own
 * id.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using Ixlatro.Calculation.Module;

namespace DevExpress.ExpressApp.SystemModule {
    public class ModelStaticText : ModelNode, IModelStaticText, ISupportControlAlignment {
        [Localizable(true)]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the text of the current Static Text View Item.")]
        [Category("Данные")]
        public string Text {
            get {
                return base.GetValue<string>("Text");
            }
            set {
                base.SetValue<string>("Text", value);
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
        [Description("Specifies the horizontal content position within the layout item.")]
        [Category("Внешний вид")]
        [DefaultValue(StaticHorizontalAlign.NotSet)]
        public StaticHorizontalAlign HorizontalAlign {
            get {
                return base.GetValue<StaticHorizontalAlign>("HorizontalAlign");
            }
            set {
                base.SetValue<StaticHorizontalAlign>("HorizontalAlign", value);
            }
        }
        [DefaultValue(StaticVerticalAlign.NotSet)]
        [Category("Внешний вид")]
        [Description("Specifies the vertical content position within the layout item.")]
        public StaticVerticalAlign VerticalAlign {
            get {
                return base.GetValue<StaticVerticalAlign>("VerticalAlign");
            }
            set {
                base.SetValue<StaticVerticalAlign>("VerticalAlign", value);
            }
        }

        /// <summary>
        /// Each node creates its own LayoutGroupLogic instance when it is constructed. Nothing else
        /// in this class refers to it.
        /// </summary>
        private LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new LayoutGroupLogic();

        public ModelStaticText(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// The factory has the (ModelNodeInfo, string) to ModelNode shape and returns a new node on
        /// every call.
        /// </summary>
        public static ModelNode ModelStaticText_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelStaticText(nodeInfo, nodeId);
        }
        /// <summary>
        /// The explicit implementation routes IModelViewItem.Id to the node's base Id.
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
