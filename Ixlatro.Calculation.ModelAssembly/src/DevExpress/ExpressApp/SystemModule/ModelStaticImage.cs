/*
 * Describes a static image shown in a view as an application-model node. The image name, size
 * mode, SVG dimensions, caption and alignment are each read and written through GetValue and
 * SetValue under a key that matches the property name. A static factory creates the node, and the
 * interface Id maps onto the node's own id.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using Ixlatro.Calculation.Module;

namespace DevExpress.ExpressApp.SystemModule {
    public class ModelStaticImage : ModelNode, IModelStaticImage, ISupportControlAlignment {
        [Category("Данные")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the name of the image that is displayed as a Static Image.")]
        public string ImageName {
            get {
                return base.GetValue<string>("ImageName");
            }
            set {
                base.SetValue<string>("ImageName", value);
            }
        }
        [Description("Specifies the mode for display of the current Static Image.")]
        [Category("Поведение")]
        public ImageSizeMode SizeMode {
            get {
                return base.GetValue<ImageSizeMode>("SizeMode");
            }
            set {
                base.SetValue<ImageSizeMode>("SizeMode", value);
            }
        }
        [Description("Specifies SVG image width.")]
        [Category("Поведение")]
        public int SvgImageWidth {
            get {
                return base.GetValue<int>("SvgImageWidth");
            }
            set {
                base.SetValue<int>("SvgImageWidth", value);
            }
        }
        [Category("Поведение")]
        [Description("Specifies SVG image height.")]
        public int SvgImageHeight {
            get {
                return base.GetValue<int>("SvgImageHeight");
            }
            set {
                base.SetValue<int>("SvgImageHeight", value);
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
        [Category("Внешний вид")]
        [Description("Specifies the vertical content position within the layout item.")]
        [DefaultValue(StaticVerticalAlign.NotSet)]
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

        public ModelStaticImage(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// The factory has the (ModelNodeInfo, string) to ModelNode shape and returns a new node on
        /// every call.
        /// </summary>
        public static ModelNode ModelStaticImage_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelStaticImage(nodeInfo, nodeId);
        }
        /// <summary>
        /// The explicit implementation makes IModelViewItem.Id read and write the node's base Id
        /// rather than a separate stored value.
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
