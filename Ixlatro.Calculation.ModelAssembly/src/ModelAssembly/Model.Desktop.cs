/*
 * Defines a detail-view node of an application model as one class split over many partial
 * declarations, each adding the members of one model interface. Stored properties keep their
 * values in the node under string keys through GetValue and SetValue. Items, Layout,
 * PrintingSettings and HiddenActions return child nodes fetched through the indexer. The second
 * namespace block adds calculator methods that compute a value from the bound ModelClass, from
 * Application.Options.LayoutManagerOptions, or from a domain logic class. Each calculator has a
 * static twin that takes a ModelNode and returns object. FreezeLayout is the single property whose
 * setter goes through a logic class instead of SetValue.
 */
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.Security;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace ModelAssembly {
    // DevExpress.ExpressApp.Model.IModelDetailView
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Model.IModelDetailView {
        /// <summary>
        /// Every stored property here follows one pattern: the getter and the setter pass the same
        /// string key to GetValue and SetValue. If only one of the two keys is renamed, reads no
        /// longer find what writes stored.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the format of the current Detail View's caption.")]
        [Localizable(true)]
        public string ObjectCaptionFormat {
            get { return GetValue<string>("ObjectCaptionFormat"); }
            set { SetValue<string>("ObjectCaptionFormat", value); }
        }
        /// <summary>
        /// Reads use the plain "FreezeLayout" key. Writes go to
        /// ModelDetailViewLogic.Set_FreezeLayout instead of SetValue, so that method decides what a
        /// write stores and under which key.
        /// </summary>
        [Category("Поведение")]
        [Description("Specifies whether the automatic update of the Detail View layout is disabled.")]
        public bool FreezeLayout {
            get { return GetValue<bool>("FreezeLayout"); }
            // The cast hands this node to the logic method as IModelDetailView. It cannot fail,
            // because this class declares that interface.
            set { ModelDetailViewLogic.Set_FreezeLayout((DevExpress.ExpressApp.Model.IModelDetailView)this, value); }
        }
        /// <summary>
        /// RefreshProperties.All tells a property grid to re-read every property after this one
        /// changes. This matters because GetObjectCaptionFormatCalculator and
        /// GetImageNameCalculator below read ModelClass and return null while it is unset.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Description("Specifies the type of object(s) displayed in the current View.")]
        [Category("Данные")]
        public DevExpress.ExpressApp.Model.IModelClass ModelClass {
            get { return GetValue<DevExpress.ExpressApp.Model.IModelClass>("ModelClass"); }
            set { SetValue<DevExpress.ExpressApp.Model.IModelClass>("ModelClass", value); }
        }
        /// <summary>
        /// Localizable(true) marks the caption as a value a designer may keep per culture.
        /// ObjectCaptionFormat, RequiredFieldMark and CaptionColon carry the same mark.
        /// </summary>
        [Description("Specifies the caption of the current View.")]
        [Localizable(true)]
        public string Caption {
            get { return GetValue<string>("Caption"); }
            set { SetValue<string>("Caption", value); }
        }
        [Category("Поведение")]
        [Description("Specifies whether objects displayed in the current View can be edited when the View is Object View.")]
        public bool AllowEdit {
            get { return GetValue<bool>("AllowEdit"); }
            set { SetValue<bool>("AllowEdit", value); }
        }
        /// <summary>
        /// Unlike AllowEdit, both AllowDelete and AllowNew declare DefaultValue(true), so a
        /// property grid treats true as their unmodified state.
        /// </summary>
        [Category("Поведение")]
        [DefaultValue(true)]
        [Description("Specifies whether objects displayed in the current View can be deleted when the View is Object View.")]
        public bool AllowDelete {
            get { return GetValue<bool>("AllowDelete"); }
            set { SetValue<bool>("AllowDelete", value); }
        }
        [Category("Поведение")]
        [DefaultValue(true)]
        [Description("Specifies whether new objects can be created in the current View when the View is Object View.")]
        public bool AllowNew {
            get { return GetValue<bool>("AllowNew"); }
            set { SetValue<bool>("AllowNew", value); }
        }
        /// <summary>
        /// The editor is named by assembly-qualified type strings, so it is resolved only when a
        /// designer loads it. A typo in either string shows up there, not at compile time.
        /// </summary>
        [Category("Внешний вид")]
        [Description("Specifies the name of the image that is displayed for the current View.")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get { return GetValue<string>("ImageName"); }
            set { SetValue<string>("ImageName", value); }
        }
        /// <summary>
        /// There is no setter, so this value comes only from what GetValue finds under
        /// "AsObjectView". GetAsObjectViewCalculator below computes one through
        /// ModelViewDomainLogic.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelObjectView AsObjectView {
            get { return GetValue<DevExpress.ExpressApp.Model.IModelObjectView>("AsObjectView"); }
        }
        /// <summary>
        /// Child nodes are reached by name through the node indexer and cast directly to the
        /// interface. A child of another type throws InvalidCastException, and a null result passes
        /// through the cast as null.
        /// </summary>
        [Description("Provides access to the Items node.")]
        public DevExpress.ExpressApp.Model.IModelViewItems Items {
            get { return (DevExpress.ExpressApp.Model.IModelViewItems)this["Items"]; }
        }
        [Description("Provides access to the Layout node.")]
        public DevExpress.ExpressApp.Model.IModelViewLayout Layout {
            get { return (DevExpress.ExpressApp.Model.IModelViewLayout)this["Layout"]; }
        }
    }
    // DevExpress.ExpressApp.Model.IModelCompositeView
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Model.IModelCompositeView {
    }
    // DevExpress.ExpressApp.Validation.IModelLayoutManagerOptionsValidation
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Validation.IModelLayoutManagerOptionsValidation {
        /// <summary>
        /// The matching calculator, GetRequiredFieldMarkCalculator, yields a mark only when the
        /// application's layout options node also implements the validation interface. Otherwise it
        /// returns null, even though this attribute declares an empty-string default.
        /// </summary>
        [Localizable(true)]
        [Category("Макет")]
        [DefaultValue("")]
        [Description("Specifies a string appended to an editor label when there is a validation rule demanding that a property should have a value.")]
        public string RequiredFieldMark {
            get { return GetValue<string>("RequiredFieldMark"); }
            set { SetValue<string>("RequiredFieldMark", value); }
        }
    }
    // DevExpress.ExpressApp.Model.IModelLayoutManagerOptions
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Model.IModelLayoutManagerOptions {
        /// <summary>
        /// CaptionColon holds the separator text and EnableCaptionColon is a separate flag. Each
        /// has its own calculator that reads the application-wide layout options.
        /// </summary>
        [Localizable(true)]
        [Category("Макет")]
        [DefaultValue(":")]
        [Description("Specifies a string used to separate layout items and their captions.")]
        public string CaptionColon {
            get { return GetValue<string>("CaptionColon"); }
            set { SetValue<string>("CaptionColon", value); }
        }
        [Category("Макет")]
        [DefaultValue(true)]
        [Description("Specifies whether a colon is used in captions displayed for View Items.")]
        public bool EnableCaptionColon {
            get { return GetValue<bool>("EnableCaptionColon"); }
            set { SetValue<bool>("EnableCaptionColon", value); }
        }
        /// <summary>
        /// default(Locations) is the enum's zero member. GetCaptionLocationCalculator returns that
        /// same value when no layout options node exists.
        /// </summary>
        [Category("Макет")]
        [DefaultValue(default(DevExpress.Persistent.Base.Locations))]
        [Description("Specifies the default layout group and item captions location.")]
        public DevExpress.Persistent.Base.Locations CaptionLocation {
            get { return GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
            set { SetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation", value); }
        }
        /// <summary>
        /// The three caption enums declare their named Default member here, while their calculators
        /// fall back to default(T), the zero member. The two agree only when that Default member
        /// has the value zero.
        /// </summary>
        [Category("Макет")]
        [DefaultValue(DevExpress.Utils.HorzAlignment.Default)]
        [Description("Specifies the default horizontal alignment of the layout group and item captions.")]
        public HorzAlignment CaptionHorizontalAlignment {
            get { return GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
            set { SetValue<HorzAlignment>("CaptionHorizontalAlignment", value); }
        }
        [Category("Макет")]
        [DefaultValue(DevExpress.Utils.VertAlignment.Default)]
        [Description("Specifies the default vertical alignment of layout group and item captions.")]
        public VertAlignment CaptionVerticalAlignment {
            get { return GetValue<VertAlignment>("CaptionVerticalAlignment"); }
            set { SetValue<VertAlignment>("CaptionVerticalAlignment", value); }
        }
        [Category("Макет")]
        [DefaultValue(DevExpress.Utils.WordWrap.Default)]
        [Description("Specifies the default layout group and item captions wrapping mode.")]
        public WordWrap CaptionWordWrap {
            get { return GetValue<WordWrap>("CaptionWordWrap"); }
            set { SetValue<WordWrap>("CaptionWordWrap", value); }
        }
        [Category("Поведение")]
        [DefaultValue(true)]
        [Description("Specifies whether images should be displayed for tabbed layout groups in a Detail View.")]
        public bool EnableLayoutGroupImages {
            get { return GetValue<bool>("EnableLayoutGroupImages"); }
            set { SetValue<bool>("EnableLayoutGroupImages", value); }
        }
    }
    // DevExpress.ExpressApp.Win.SystemModule.IModelOptionsPrintingSettings
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelOptionsPrintingSettings {
        /// <summary>
        /// PrintingSettings is a read-only child node fetched by the indexer, with the same cast
        /// behaviour as Items and Layout.
        /// </summary>
        [Description("")]
        public DevExpress.ExpressApp.Win.SystemModule.IModelPrintingSettings PrintingSettings {
            get { return (DevExpress.ExpressApp.Win.SystemModule.IModelPrintingSettings)this["PrintingSettings"]; }
        }
    }
    // DevExpress.ExpressApp.SystemModule.IModelDetailViewDefaultFocusedItem
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.SystemModule.IModelDetailViewDefaultFocusedItem {
        /// <summary>
        /// Holds a view item node. GetDefaultFocusedItemCalculator computes one through
        /// ModelDetailViewDefaultFocusedItemLogic and passes its result through unchanged, null
        /// included.
        /// </summary>
        [Category("Поведение")]
        [Description("Specifies the Property Editor which will be focused when the current Detail View is displayed.")]
        public DevExpress.ExpressApp.Model.IModelViewItem DefaultFocusedItem {
            get { return GetValue<DevExpress.ExpressApp.Model.IModelViewItem>("DefaultFocusedItem"); }
            set { SetValue<DevExpress.ExpressApp.Model.IModelViewItem>("DefaultFocusedItem", value); }
        }
    }
    // DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions {
        /// <summary>
        /// These ten spacing, alignment and customization settings pair one-to-one with calculators
        /// below. Each calculator defers to WinLayoutManagerDetailViewOptionsLogic. The
        /// DefaultValue numbers are the values a property grid shows as unmodified.
        /// </summary>
        [Category("Поведение")]
        [DefaultValue(true)]
        [Description("Specifies whether an end-user can customize a View Items layout on a detail form.")]
        public bool CustomizationEnabled {
            get { return GetValue<bool>("CustomizationEnabled"); }
            set { SetValue<bool>("CustomizationEnabled", value); }
        }
        [Category("Макет")]
        [DefaultValue(4)]
        [Description("Specifies the vertical spacing between adjacent Layout Items.")]
        public int ItemToItemVerticalDistance {
            get { return GetValue<int>("ItemToItemVerticalDistance"); }
            set { SetValue<int>("ItemToItemVerticalDistance", value); }
        }
        [Category("Макет")]
        [DefaultValue(10)]
        [Description("Specifies the horizontal spacing between adjacent Layout Items.")]
        public int ItemToItemHorizontalDistance {
            get { return GetValue<int>("ItemToItemHorizontalDistance"); }
            set { SetValue<int>("ItemToItemHorizontalDistance", value); }
        }
        [Category("Макет")]
        [DefaultValue(10)]
        [Description("Specifies the vertical indents between the following layout elements:")]
        public int ItemToBorderVerticalDistance {
            get { return GetValue<int>("ItemToBorderVerticalDistance"); }
            set { SetValue<int>("ItemToBorderVerticalDistance", value); }
        }
        [Category("Макет")]
        [DefaultValue(10)]
        [Description("Specifies the horizontal indents between the following layout elements:")]
        public int ItemToBorderHorizontalDistance {
            get { return GetValue<int>("ItemToBorderHorizontalDistance"); }
            set { SetValue<int>("ItemToBorderHorizontalDistance", value); }
        }
        [Category("Макет")]
        [DefaultValue(10)]
        [Description("Specifies the vertical spacing that separates a Layout Group with hidden text from regular Layout Groups.")]
        public int InvisibleGroupVerticalDistance {
            get { return GetValue<int>("InvisibleGroupVerticalDistance"); }
            set { SetValue<int>("InvisibleGroupVerticalDistance", value); }
        }
        [Category("Макет")]
        [DefaultValue(2)]
        [Description("Specifies the indents between a tabbed group's edges and Layout Items contained in the group's tabbed pages.")]
        public int ItemToTabBorderDistance {
            get { return GetValue<int>("ItemToTabBorderDistance"); }
            set { SetValue<int>("ItemToTabBorderDistance", value); }
        }
        [Category("Макет")]
        [DefaultValue(5)]
        [Description("Specifies the distance between the text regions of layout items and the corresponding controls.")]
        public int TextToControlDistance {
            get { return GetValue<int>("TextToControlDistance"); }
            set { SetValue<int>("TextToControlDistance", value); }
        }
        /// <summary>
        /// default(TextAlignModeItem) is the enum's zero member. The calculator takes its value
        /// from the logic class, not from this attribute.
        /// </summary>
        [Category("Макет")]
        [DefaultValue(default(DevExpress.XtraLayout.TextAlignModeItem))]
        [Description("Specifies the default alignment settings of layout items' controls.")]
        public TextAlignModeItem TextAlignModeItem {
            get { return GetValue<TextAlignModeItem>("TextAlignModeItem"); }
            set { SetValue<TextAlignModeItem>("TextAlignModeItem", value); }
        }
        [Category("Макет")]
        [DefaultValue(default(DevExpress.XtraLayout.TextAlignModeGroup))]
        [Description("Specifies the default alignment settings of the controls displayed in layout groups.")]
        public TextAlignModeGroup TextAlignModeGroup {
            get { return GetValue<TextAlignModeGroup>("TextAlignModeGroup"); }
            set { SetValue<TextAlignModeGroup>("TextAlignModeGroup", value); }
        }
    }
    // DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerOptions
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerOptions {
        /// <summary>
        /// Only the Win layout options interface carries GroupStyle. For that reason its calculator
        /// tests the options node's type rather than only testing it for null.
        /// </summary>
        [Category("Макет")]
        [DefaultValue(default(DevExpress.Utils.GroupStyle))]
        [Description("")]
        public DevExpress.Utils.GroupStyle GroupStyle {
            get { return GetValue<DevExpress.Utils.GroupStyle>("GroupStyle"); }
            set { SetValue<DevExpress.Utils.GroupStyle>("GroupStyle", value); }
        }
    }
    // DevExpress.ExpressApp.Model.IModelAsync
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.Model.IModelAsync {
        /// <summary>
        /// The declared default is false. The calculator takes its value from
        /// ModelViewWinLogic.Get_UseAsyncLoading, with this node seen as IModelAsync.
        /// </summary>
        [Category("Поведение")]
        [DefaultValue(false)]
        [Description("Specifies whether an XPO-based WinForms application loads a View's data asynchronously. This feature is currently available as a community technology preview (CTP).")]
        public bool UseAsyncLoading {
            get { return GetValue<bool>("UseAsyncLoading"); }
            set { SetValue<bool>("UseAsyncLoading", value); }
        }
    }
    // DevExpress.ExpressApp.SystemModule.IModelViewHiddenActions
    public partial class ModelDetailView : ModelNode, DevExpress.ExpressApp.SystemModule.IModelViewHiddenActions {
        /// <summary>
        /// HiddenActions is a read-only child node fetched by the indexer, with the same cast
        /// behaviour as Items.
        /// </summary>
        [Description("Provides access to the HiddenActions node.")]
        public DevExpress.ExpressApp.SystemModule.IModelHiddenActions HiddenActions {
            get { return (DevExpress.ExpressApp.SystemModule.IModelHiddenActions)this["HiddenActions"]; }
        }
    }
}
namespace ModelAssembly {
    // DevExpress.ExpressApp.Model.IModelView
    public partial class ModelDetailView : ModelNode {
        /// <summary>
        /// Node info and id go straight to ModelNode. Nothing else is initialised, because every
        /// property value here lives in the node's stored values or its child nodes.
        /// </summary>
        public ModelDetailView(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        /// <summary>
        /// Factory shaped as (ModelNodeInfo, string) to ModelNode, so it can serve wherever a
        /// creator of this node type is expected. It only wraps the constructor.
        /// </summary>
        public static ModelNode ModelDetailView_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelDetailView(nodeInfo, nodeId);
        }
        /// <summary>
        /// This explicit implementation of IModelView.Id forwards both get and set to base.Id. As a
        /// result, Id read or written through the interface or through the base class is always the
        /// same value.
        /// </summary>
        string DevExpress.ExpressApp.Model.IModelView.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
        /// <summary>
        /// Falls back to the bound class's ObjectCaptionFormat and returns null when no ModelClass
        /// is set. ModelClass is read twice, and each read goes through GetValue.
        /// </summary>
        public string GetObjectCaptionFormatCalculator() {
            if(ModelClass == null) {
                return null;
            }
            return ModelClass.ObjectCaptionFormat;
        }
        /// <summary>
        /// Every static calculator in this class has this shape: it casts the node to
        /// ModelDetailView, calls the instance calculator and returns the result as object, boxing
        /// bool, int and enum results. A node of another type throws InvalidCastException. A null
        /// node passes the cast and then throws NullReferenceException on the call.
        /// </summary>
        public static object GetStaticObjectCaptionFormatCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetObjectCaptionFormatCalculator();
        }
        public string GetCaptionCalculator() {
            // The caption is computed by ModelObjectViewLogic.Get_Caption, with this node passed
            // as an object view.
            return ModelObjectViewLogic.Get_Caption((DevExpress.ExpressApp.Model.IModelObjectView)this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetCaptionCalculator();
        }
        public bool GetAllowEditCalculator() {
            // AllowEdit is decided by ModelDetailViewLogic, the same class that handles
            // FreezeLayout writes.
            return ModelDetailViewLogic.Get_AllowEdit((DevExpress.ExpressApp.Model.IModelDetailView)this);
        }
        public static object GetStaticAllowEditCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetAllowEditCalculator();
        }
        /// <summary>
        /// The image name comes from ModelClass.DefaultDetailViewImage. The result is null when no
        /// class is bound, which keeps the call from dereferencing a missing class.
        /// </summary>
        public string GetImageNameCalculator() {
            if(ModelClass == null) {
                return null;
            }
            return ModelClass.DefaultDetailViewImage;
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetImageNameCalculator();
        }
        public DevExpress.ExpressApp.Model.IModelObjectView GetAsObjectViewCalculator() {
            // No local fallback here: whatever ModelViewDomainLogic.Get_AsObjectView returns is
            // handed back as is.
            return ModelViewDomainLogic.Get_AsObjectView((DevExpress.ExpressApp.Model.IModelView)this);
        }
        public static object GetStaticAsObjectViewCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetAsObjectViewCalculator();
        }
    }
    // DevExpress.ExpressApp.Model.IModelLayoutManagerOptions
    public partial class ModelDetailView : ModelNode {
        /// <summary>
        /// The calculators in this block share one rule. They read
        /// Application.Options.LayoutManagerOptions and, when it is null, return a fixed fallback:
        /// null for the string, false for the flags, default(T) for the enums. Precondition:
        /// Application and Options must be reachable, since only LayoutManagerOptions is tested for
        /// null.
        /// </summary>
        public string GetCaptionColonCalculator() {
            if(Application.Options.LayoutManagerOptions == null) {
                return null;
            }
            return Application.Options.LayoutManagerOptions.CaptionColon;
        }
        public static object GetStaticCaptionColonCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetCaptionColonCalculator();
        }
        /// <summary>
        /// Example: with no LayoutManagerOptions node this returns false, while the property's
        /// DefaultValue attribute says true. The attribute and this fallback differ in that case.
        /// </summary>
        public bool GetEnableCaptionColonCalculator() {
            if(Application.Options.LayoutManagerOptions == null) {
                return false;
            }
            return Application.Options.LayoutManagerOptions.EnableCaptionColon;
        }
        public static object GetStaticEnableCaptionColonCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetEnableCaptionColonCalculator();
        }
        /// <summary>
        /// The fallback default(Locations) is the zero member, which matches the property's
        /// DefaultValue attribute.
        /// </summary>
        public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() {
            if(Application.Options.LayoutManagerOptions == null) {
                return default(DevExpress.Persistent.Base.Locations);
            }
            return Application.Options.LayoutManagerOptions.CaptionLocation;
        }
        public static object GetStaticCaptionLocationCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetCaptionLocationCalculator();
        }
        /// <summary>
        /// The fallback default(HorzAlignment) is the zero member, which need not equal the
        /// HorzAlignment.Default named on the property.
        /// </summary>
        public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
            if(Application.Options.LayoutManagerOptions == null) {
                return default(HorzAlignment);
            }
            return Application.Options.LayoutManagerOptions.CaptionHorizontalAlignment;
        }
        public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetCaptionHorizontalAlignmentCalculator();
        }
        /// <summary>
        /// The fallback follows the same default(T) rule as the horizontal alignment calculator,
        /// returning the zero VertAlignment member.
        /// </summary>
        public VertAlignment GetCaptionVerticalAlignmentCalculator() {
            if(Application.Options.LayoutManagerOptions == null) {
                return default(VertAlignment);
            }
            return Application.Options.LayoutManagerOptions.CaptionVerticalAlignment;
        }
        public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetCaptionVerticalAlignmentCalculator();
        }
        /// <summary>
        /// With no layout options node this yields the zero WordWrap member. Otherwise it copies
        /// the application-wide CaptionWordWrap.
        /// </summary>
        public WordWrap GetCaptionWordWrapCalculator() {
            if(Application.Options.LayoutManagerOptions == null) {
                return default(WordWrap);
            }
            return Application.Options.LayoutManagerOptions.CaptionWordWrap;
        }
        public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetCaptionWordWrapCalculator();
        }
        /// <summary>
        /// Like EnableCaptionColon, this falls back to false, while the property's attribute
        /// declares true.
        /// </summary>
        public bool GetEnableLayoutGroupImagesCalculator() {
            if(Application.Options.LayoutManagerOptions == null) {
                return false;
            }
            return Application.Options.LayoutManagerOptions.EnableLayoutGroupImages;
        }
        public static object GetStaticEnableLayoutGroupImagesCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetEnableLayoutGroupImagesCalculator();
        }
    }
    // DevExpress.ExpressApp.SystemModule.IModelDetailViewDefaultFocusedItem
    public partial class ModelDetailView : ModelNode {
        public DevExpress.ExpressApp.Model.IModelViewItem GetDefaultFocusedItemCalculator() {
            // The logic class's result, including null, is returned without any local fallback.
            return ModelDetailViewDefaultFocusedItemLogic.Get_DefaultFocusedItem((DevExpress.ExpressApp.SystemModule.IModelDetailViewDefaultFocusedItem)this);
        }
        public static object GetStaticDefaultFocusedItemCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetDefaultFocusedItemCalculator();
        }
    }
    // DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions
    public partial class ModelDetailView : ModelNode {
        /// <summary>
        /// Each calculator in this block hands its work to WinLayoutManagerDetailViewOptionsLogic
        /// with this node cast to the Win detail view options interface. None has null handling of
        /// its own, unlike the LayoutManagerOptions-based calculators above.
        /// </summary>
        public bool GetCustomizationEnabledCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_CustomizationEnabled((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticCustomizationEnabledCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetCustomizationEnabledCalculator();
        }
        public int GetItemToItemVerticalDistanceCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_ItemToItemVerticalDistance((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        /// <summary>
        /// The static twin boxes the int distance into object, as do the other distance twins
        /// below.
        /// </summary>
        public static object GetStaticItemToItemVerticalDistanceCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetItemToItemVerticalDistanceCalculator();
        }
        public int GetItemToItemHorizontalDistanceCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_ItemToItemHorizontalDistance((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticItemToItemHorizontalDistanceCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetItemToItemHorizontalDistanceCalculator();
        }
        public int GetItemToBorderVerticalDistanceCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_ItemToBorderVerticalDistance((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticItemToBorderVerticalDistanceCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetItemToBorderVerticalDistanceCalculator();
        }
        public int GetItemToBorderHorizontalDistanceCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_ItemToBorderHorizontalDistance((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticItemToBorderHorizontalDistanceCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetItemToBorderHorizontalDistanceCalculator();
        }
        public int GetInvisibleGroupVerticalDistanceCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_InvisibleGroupVerticalDistance((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticInvisibleGroupVerticalDistanceCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetInvisibleGroupVerticalDistanceCalculator();
        }
        public int GetItemToTabBorderDistanceCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_ItemToTabBorderDistance((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticItemToTabBorderDistanceCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetItemToTabBorderDistanceCalculator();
        }
        public int GetTextToControlDistanceCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_TextToControlDistance((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticTextToControlDistanceCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetTextToControlDistanceCalculator();
        }
        /// <summary>
        /// The enum result from the logic class is passed through unchanged.
        /// </summary>
        public TextAlignModeItem GetTextAlignModeItemCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_TextAlignModeItem((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticTextAlignModeItemCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetTextAlignModeItemCalculator();
        }
        public TextAlignModeGroup GetTextAlignModeGroupCalculator() {
            return WinLayoutManagerDetailViewOptionsLogic.Get_TextAlignModeGroup((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions)this);
        }
        public static object GetStaticTextAlignModeGroupCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetTextAlignModeGroupCalculator();
        }
    }
    // DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerOptions
    public partial class ModelDetailView : ModelNode {
        /// <summary>
        /// This uses an is-test instead of a null test. Because is is false for null, both a
        /// missing options node and one lacking the Win interface return default(GroupStyle).
        /// Example: an options node that implements only the base layout interface yields the zero
        /// GroupStyle member.
        /// </summary>
        public DevExpress.Utils.GroupStyle GetGroupStyleCalculator() {
            if(!(Application.Options.LayoutManagerOptions is DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerOptions)) {
                return default(DevExpress.Utils.GroupStyle);
            }
            // LayoutManagerOptions is read a second time for the cast. The cast succeeds as long
            // as that read returns the node just tested.
            return ((DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerOptions)Application.Options.LayoutManagerOptions).GroupStyle;
        }
        public static object GetStaticGroupStyleCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetGroupStyleCalculator();
        }
    }
    // DevExpress.ExpressApp.Model.IModelAsync
    public partial class ModelDetailView : ModelNode {
        public bool GetUseAsyncLoadingCalculator() {
            // UseAsyncLoading is decided entirely by ModelViewWinLogic, with this node passed as
            // IModelAsync.
            return ModelViewWinLogic.Get_UseAsyncLoading((DevExpress.ExpressApp.Model.IModelAsync)this);
        }
        public static object GetStaticUseAsyncLoadingCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetUseAsyncLoadingCalculator();
        }
    }
    // DevExpress.ExpressApp.Validation.IModelLayoutManagerOptionsValidation
    public partial class ModelDetailView : ModelNode {
        public string GetRequiredFieldMarkCalculator() {
            // This follows the same is-test pattern as GroupStyle. It returns null when the
            // options node is missing or lacks the validation interface, and that node's
            // RequiredFieldMark otherwise.
            if(!(Application.Options.LayoutManagerOptions is DevExpress.ExpressApp.Validation.IModelLayoutManagerOptionsValidation)) {
                return null;
            }
            return ((DevExpress.ExpressApp.Validation.IModelLayoutManagerOptionsValidation)Application.Options.LayoutManagerOptions).RequiredFieldMark;
        }
        public static object GetStaticRequiredFieldMarkCalculator(ModelNode node) {
            return ((ModelDetailView)node).GetRequiredFieldMarkCalculator();
        }
    }    
}
