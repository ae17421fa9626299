/*
 * Exposes the settings of a dashboard view node in the application model as typed properties. Each
 * property reads or writes a value kept by the ModelNode base class under a string key equal to
 * the property name. The child nodes Items, Layout and HiddenActions are reached through the base
 * indexer and cast to their interfaces, while AsObjectView is read through GetValue. Calculator
 * methods return values for fourteen settings by handing this node to DevExpress logic classes,
 * and each has a static companion that accepts a ModelNode, casts it back to this class and
 * returns the result as object. A constructor and a static factory create nodes from a
 * ModelNodeInfo and an id.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.SystemModule;

namespace Ixlatro.Calculation.Win.BusinessObjects {
	/// <summary>
	/// The class declares no fields of its own, so all of its state sits in the base node's value
	/// store and child nodes. The properties below supply the members of the interfaces in its
	/// list.
	/// </summary>
	public class ModelDashboardView : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Model.IModelDashboardView, DevExpress.ExpressApp.Model.IModelView, DevExpress.ExpressApp.Model.IModelCompositeView, DevExpress.ExpressApp.Model.IModelLayoutManagerOptions, DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerDetailViewOptions, DevExpress.ExpressApp.Model.IModelAsync, DevExpress.ExpressApp.SystemModule.IModelViewHiddenActions, DevExpress.ExpressApp.Validation.IModelLayoutManagerOptionsValidation, DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutManagerOptions, DevExpress.ExpressApp.Model.IModelNode {
		/// <summary>
		/// Localizable(true) marks the caption for translation by component-model tooling. The
		/// getter and setter both use the key "Caption". If the key changes in only one of them, a
		/// value that was set would no longer be read back.
		/// </summary>
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Description("Specifies the caption of the current View.")]
		public string Caption {
			// The cast to ModelNode is an upcast that cannot fail. It binds the call to the base
			// class's generic GetValue<T>, and every accessor in this class uses the same pattern.
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<string>("Caption"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<string>("Caption", value); }
		}
		/// <summary>
		/// Unlike AllowDelete and AllowNew, this flag has no DefaultValue attribute, so
		/// property-grid tooling has no declared default to compare against or reset to.
		/// </summary>
		[System.ComponentModel.Description("Specifies whether objects displayed in the current View can be edited when the View is Object View.")]
		[System.ComponentModel.Category("Поведение")]
		public bool AllowEdit {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<bool>("AllowEdit"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<bool>("AllowEdit", value); }
		}
		/// <summary>
		/// DefaultValue(true) is metadata for designers and serializers and assigns nothing. The
		/// value read here is whatever the base node returns for the "AllowDelete" key.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Category("Поведение")]
		[System.ComponentModel.Description(
			"Specifies whether objects displayed in the current View can be deleted when the View is Object View.")]
		public bool AllowDelete {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<bool>("AllowDelete"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<bool>("AllowDelete", value); }
		}
		/// <summary>
		/// Like AllowDelete, this declares true as its designer default and keeps its value under
		/// its own key, separate from the other Allow flags.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Specifies whether new objects can be created in the current View when the View is Object View.")]
		[System.ComponentModel.Category("Поведение")]
		public bool AllowNew {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<bool>("AllowNew"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<bool>("AllowNew", value); }
		}
		/// <summary>
		/// The Editor attribute names the image gallery editor and its UITypeEditor base by
		/// assembly-qualified strings. These strings resolve only when the property is edited in a
		/// designer. At run time the property still just stores a string.
		/// </summary>
		[System.ComponentModel.Editor(
			"DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a",
			"System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.ComponentModel.Category("Внешний вид")]
		[System.ComponentModel.Description("Specifies the name of the image that is displayed for the current View.")]
		public string ImageName {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<string>("ImageName"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<string>("ImageName", value); }
		}
		/// <summary>
		/// Read-only, with no setter. Unlike Items or Layout, it reads through GetValue rather than
		/// the child indexer, and GetAsObjectViewCalculator below returns a value of the same type.
		/// </summary>
		public DevExpress.ExpressApp.Model.IModelObjectView AsObjectView {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.ExpressApp.Model.IModelObjectView>("AsObjectView"); }
		}
		[System.ComponentModel.Description("Provides access to the Items node.")]
		public DevExpress.ExpressApp.Model.IModelViewItems Items {
			get { return (DevExpress.ExpressApp.Model.IModelViewItems)((DevExpress.ExpressApp.Model.Core.ModelNode)this)["Items"]; }
		}
		[System.ComponentModel.Description("Provides access to the Layout node.")]
		public DevExpress.ExpressApp.Model.IModelViewLayout Layout {
			get { return (DevExpress.ExpressApp.Model.IModelViewLayout)((DevExpress.ExpressApp.Model.Core.ModelNode)this)["Layout"]; }
		}
		/// <summary>
		/// The separator string and the EnableCaptionColon flag below are independent entries, so
		/// setting one leaves the other unchanged.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Description("Specifies a string used to separate layout items and their captions.")]
		[System.ComponentModel.DefaultValue(":")]
		public string CaptionColon {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<string>("CaptionColon"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<string>("CaptionColon", value); }
		}
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Specifies whether a colon is used in captions displayed for View Items.")]
		public bool EnableCaptionColon {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<bool>("EnableCaptionColon"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<bool>("EnableCaptionColon", value); }
		}
		/// <summary>
		/// Enum settings here and below pass the enum type as T, so they are read and written typed
		/// rather than as strings. Their DefaultValue names an enum member, here Locations.Default.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description("Specifies the default layout group and item captions location.")]
		[System.ComponentModel.DefaultValue(DevExpress.Persistent.Base.Locations.Default)]
		public DevExpress.Persistent.Base.Locations CaptionLocation {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation", value); }
		}
		/// <summary>
		/// Has the same shape as CaptionLocation, with a designer default of HorzAlignment.Default.
		/// Its vertical counterpart follows.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description(
			"Specifies the default horizontal alignment of the layout group and item captions.")]
		[System.ComponentModel.DefaultValue(DevExpress.Utils.HorzAlignment.Default)]
		public DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment", value); }
		}
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description("Specifies the default vertical alignment of layout group and item captions.")]
		[System.ComponentModel.DefaultValue(DevExpress.Utils.VertAlignment.Default)]
		public DevExpress.Utils.VertAlignment CaptionVerticalAlignment {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment", value); }
		}
		/// <summary>
		/// Follows the same pattern with WordWrap.Default as its designer default. The four caption
		/// settings are stored under separate keys.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description(
			"Specifies the default layout group and item captions wrapping mode.")]
		[System.ComponentModel.DefaultValue(DevExpress.Utils.WordWrap.Default)]
		public DevExpress.Utils.WordWrap CaptionWordWrap {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap", value); }
		}
		/// <summary>
		/// Boolean layout flag with a designer default of true. Unlike CustomizationEnabled below,
		/// it has no calculator method in this class.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description(
			"Specifies whether images should be displayed for tabbed layout groups in a Detail View.")]
		[System.ComponentModel.Category("Поведение")]
		public bool EnableLayoutGroupImages {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<bool>("EnableLayoutGroupImages"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<bool>("EnableLayoutGroupImages", value); }
		}
		/// <summary>
		/// Also defaults to true in the designer. GetCustomizationEnabledCalculator further down
		/// returns the value that the Win layout logic derives for this node.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Specifies whether an end-user can customize a View Items layout on a detail form.")]
		[System.ComponentModel.Category("Поведение")]
		public bool CustomizationEnabled {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<bool>("CustomizationEnabled"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<bool>("CustomizationEnabled", value); }
		}
		/// <summary>
		/// The spacing settings from here to TextToControlDistance are plain ints. Their designer
		/// defaults are 4, 10, 10, 10, 10, 2 and 5, in declaration order. These setters do not
		/// check the range and pass any int, including a negative one, to SetValue.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description("Specifies the vertical spacing between adjacent Layout Items.")]
		[System.ComponentModel.DefaultValue(4)]
		public int ItemToItemVerticalDistance {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<int>("ItemToItemVerticalDistance"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<int>("ItemToItemVerticalDistance", value); }
		}
		/// <summary>
		/// Horizontal counterpart of ItemToItemVerticalDistance, with 10 as its designer default
		/// instead of 4.
		/// </summary>
		[System.ComponentModel.Description("Specifies the horizontal spacing between adjacent Layout Items.")]
		[System.ComponentModel.DefaultValue(10)]
		[System.ComponentModel.Category("Макет")]
		public int ItemToItemHorizontalDistance {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<int>("ItemToItemHorizontalDistance"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<int>("ItemToItemHorizontalDistance", value); }
		}
		/// <summary>
		/// Uses the same int pattern, and each spacing value has a matching Get...Calculator method
		/// below.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description("Specifies the vertical indents between the following layout elements:")]
		[System.ComponentModel.DefaultValue(10)]
		public int ItemToBorderVerticalDistance {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<int>("ItemToBorderVerticalDistance"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<int>("ItemToBorderVerticalDistance", value); }
		}
		[System.ComponentModel.DefaultValue(10)]
		[System.ComponentModel.Description("Specifies the horizontal indents between the following layout elements:")]
		[System.ComponentModel.Category("Макет")]
		public int ItemToBorderHorizontalDistance {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<int>("ItemToBorderHorizontalDistance"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<int>("ItemToBorderHorizontalDistance", value); }
		}
		/// <summary>
		/// Uses the same int pattern and is kept under its own key. Its calculator goes through the
		/// same Win layout logic class as the other spacings.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description(
			"Specifies the vertical spacing that separates a Layout Group with hidden text from regular Layout Groups.")]
		[System.ComponentModel.DefaultValue(10)]
		public int InvisibleGroupVerticalDistance {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<int>("InvisibleGroupVerticalDistance"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<int>("InvisibleGroupVerticalDistance", value); }
		}
		/// <summary>
		/// Designer default of 2, the smallest of the spacing defaults.
		/// </summary>
		[System.ComponentModel.Description(
			"Specifies the indents between a tabbed group's edges and Layout Items contained in the group's tabbed pages.")]
		[System.ComponentModel.DefaultValue(2)]
		[System.ComponentModel.Category("Макет")]
		public int ItemToTabBorderDistance {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<int>("ItemToTabBorderDistance"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<int>("ItemToTabBorderDistance", value); }
		}
		/// <summary>
		/// Designer default of 5. This is the last of the int spacing settings that have a
		/// calculator pair.
		/// </summary>
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description(
			"Specifies the distance between the text regions of layout items and the corresponding controls.")]
		[System.ComponentModel.DefaultValue(5)]
		public int TextToControlDistance {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<int>("TextToControlDistance"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<int>("TextToControlDistance", value); }
		}
		/// <summary>
		/// Defaults to UseParentOptions in the designer. Its group-level counterpart
		/// TextAlignModeGroup below follows the same pattern with its own enum type.
		/// </summary>
		[System.ComponentModel.DefaultValue(DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions)]
		[System.ComponentModel.Description("Specifies the default alignment settings of layout items' controls.")]
		[System.ComponentModel.Category("Макет")]
		public DevExpress.XtraLayout.TextAlignModeItem TextAlignModeItem {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.XtraLayout.TextAlignModeItem>("TextAlignModeItem"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<DevExpress.XtraLayout.TextAlignModeItem>("TextAlignModeItem", value); }
		}
		[System.ComponentModel.Category("Макет")]
		[System.ComponentModel.Description("Specifies the default alignment settings of the controls displayed in layout groups.")]
		[System.ComponentModel.DefaultValue(DevExpress.XtraLayout.TextAlignModeGroup.UseParentOptions)]
		public DevExpress.XtraLayout.TextAlignModeGroup TextAlignModeGroup {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignModeGroup"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignModeGroup", value); }
		}
		/// <summary>
		/// Defaults to GroupStyle.Inherited in the designer. Unlike the two alignment modes above,
		/// it has no calculator pair in this class.
		/// </summary>
		[System.ComponentModel.DefaultValue(DevExpress.Utils.GroupStyle.Inherited)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("Макет")]
		public DevExpress.Utils.GroupStyle GroupStyle {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<DevExpress.Utils.GroupStyle>("GroupStyle"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<DevExpress.Utils.GroupStyle>("GroupStyle", value); }
		}
		/// <summary>
		/// Defaults to false in the designer. Its calculator uses ModelViewWinLogic rather than the
		/// layout options logic class used by the spacing settings.
		/// </summary>
		[System.ComponentModel.Description(
			"Specifies whether an XPO-based WinForms application loads a View's data asynchronously. This feature is currently available as a community technology preview (CTP).")]
		[System.ComponentModel.Category("Поведение")]
		[System.ComponentModel.DefaultValue(false)]
		public bool UseAsyncLoading {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<bool>("UseAsyncLoading"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<bool>("UseAsyncLoading", value); }
		}
		[System.ComponentModel.Description("Provides access to the HiddenActions node.")]
		public DevExpress.ExpressApp.SystemModule.IModelHiddenActions HiddenActions {
			get { return (DevExpress.ExpressApp.SystemModule.IModelHiddenActions)((DevExpress.ExpressApp.Model.Core.ModelNode)this)["HiddenActions"]; }
		}
		/// <summary>
		/// Localizable string kept under its own key. It has no calculator pair, so its value comes
		/// only from the base node's store.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Description(
			"Specifies a string appended to an editor label when there is a validation rule demanding that a property should have a value.")]
		[System.ComponentModel.Category("Макет")]
		public string RequiredFieldMark {
			get { return ((DevExpress.ExpressApp.Model.Core.ModelNode)this).GetValue<string>("RequiredFieldMark"); }
			set { ((DevExpress.ExpressApp.Model.Core.ModelNode)this).SetValue<string>("RequiredFieldMark", value); }
		}
		/// <summary>
		/// Returns the caption that ModelDashboardViewLogic.Get_Caption derives from this node. The
		/// Caption property getter does not call this method, so the two can be changed
		/// independently.
		/// </summary>
		public string GetCaptionCalculator() {
			return DevExpress.ExpressApp.Model.DomainLogics.ModelDashboardViewLogic.Get_Caption(this);
		}
		/// <summary>
		/// The static form takes any ModelNode and casts it to ModelDashboardView before calling
		/// the instance method. A node of another class raises InvalidCastException. A null node
		/// passes the cast and then fails with NullReferenceException on the call.
		/// </summary>
		public static object GetStaticCaptionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetCaptionCalculator();
		}
		/// <summary>
		/// Like the caption calculator, this hands the whole node to ModelDashboardViewLogic and
		/// returns its result unchanged.
		/// </summary>
		public string GetImageNameCalculator() {
			return DevExpress.ExpressApp.Model.DomainLogics.ModelDashboardViewLogic.Get_ImageName(this);
		}
		/// <summary>
		/// The result is a string, so returning it as object involves no boxing, and the caller can
		/// cast it straight back to string.
		/// </summary>
		public static object GetStaticImageNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetImageNameCalculator();
		}
		/// <summary>
		/// Uses ModelViewDomainLogic, the general view logic, rather than the dashboard-specific
		/// logic that the caption and image calculators call.
		/// </summary>
		public DevExpress.ExpressApp.Model.IModelObjectView GetAsObjectViewCalculator() {
			return DevExpress.ExpressApp.Model.DomainLogics.ModelViewDomainLogic.Get_AsObjectView(this);
		}
		/// <summary>
		/// Returns the IModelObjectView reference as object. A null result from the logic call
		/// stays null.
		/// </summary>
		public static object GetStaticAsObjectViewCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetAsObjectViewCalculator();
		}
		/// <summary>
		/// Passes this node to WinLayoutManagerDetailViewOptionsLogic, the same class used by every
		/// spacing and text-alignment calculator that follows.
		/// </summary>
		public bool GetCustomizationEnabledCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_CustomizationEnabled(this);
		}
		/// <summary>
		/// The bool result is boxed when returned as object, so a caller must unbox it as bool. For
		/// example, (bool)obj works, but casting obj to int throws InvalidCastException.
		/// </summary>
		public static object GetStaticCustomizationEnabledCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetCustomizationEnabledCalculator();
		}
		/// <summary>
		/// Returns the vertical item spacing that the Win layout logic derives for this node. It is
		/// separate from the stored value that the ItemToItemVerticalDistance property reads.
		/// </summary>
		public int GetItemToItemVerticalDistanceCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToItemVerticalDistance(this);
		}
		/// <summary>
		/// The int is boxed as object, so a caller must unbox it as int. For example, a boxed 4
		/// unboxes with (int)obj, while (long)obj throws InvalidCastException.
		/// </summary>
		public static object GetStaticItemToItemVerticalDistanceCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetItemToItemVerticalDistanceCalculator();
		}
		/// <summary>
		/// Follows the same pattern for the horizontal item spacing, delegating to its own Get_
		/// method on the layout logic class.
		/// </summary>
		public int GetItemToItemHorizontalDistanceCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToItemHorizontalDistance(this);
		}
		public static object GetStaticItemToItemHorizontalDistanceCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetItemToItemHorizontalDistanceCalculator();
		}
		/// <summary>
		/// The border and group spacing calculators here and below each delegate to the matching
		/// Get_ method, whose name ends in the property name.
		/// </summary>
		public int GetItemToBorderVerticalDistanceCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToBorderVerticalDistance(this);
		}
		public static object GetStaticItemToBorderVerticalDistanceCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetItemToBorderVerticalDistanceCalculator();
		}
		public int GetItemToBorderHorizontalDistanceCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToBorderHorizontalDistance(this);
		}
		public static object GetStaticItemToBorderHorizontalDistanceCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetItemToBorderHorizontalDistanceCalculator();
		}
		/// <summary>
		/// Returns the spacing the layout logic derives for layout groups with hidden text.
		/// </summary>
		public int GetInvisibleGroupVerticalDistanceCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_InvisibleGroupVerticalDistance(this);
		}
		public static object GetStaticInvisibleGroupVerticalDistanceCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetInvisibleGroupVerticalDistanceCalculator();
		}
		/// <summary>
		/// Returns the tab-border indent derived by the layout logic. Its static companion below
		/// boxes the int in the same way as the other spacings.
		/// </summary>
		public int GetItemToTabBorderDistanceCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToTabBorderDistance(this);
		}
		public static object GetStaticItemToTabBorderDistanceCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetItemToTabBorderDistanceCalculator();
		}
		/// <summary>
		/// This is the last int calculator. It delegates to Get_TextToControlDistance and returns
		/// the result unchanged.
		/// </summary>
		public int GetTextToControlDistanceCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_TextToControlDistance(this);
		}
		public static object GetStaticTextToControlDistanceCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetTextToControlDistanceCalculator();
		}
		/// <summary>
		/// Returns the enum value typed. Its static companion boxes it as object, so a caller must
		/// unbox it to TextAlignModeItem or to the enum's underlying integral type.
		/// </summary>
		public DevExpress.XtraLayout.TextAlignModeItem GetTextAlignModeItemCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_TextAlignModeItem(this);
		}
		public static object GetStaticTextAlignModeItemCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetTextAlignModeItemCalculator();
		}
		/// <summary>
		/// Group-level counterpart of the item alignment calculator, using Get_TextAlignModeGroup
		/// on the same logic class.
		/// </summary>
		public DevExpress.XtraLayout.TextAlignModeGroup GetTextAlignModeGroupCalculator() {
			return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_TextAlignModeGroup(this);
		}
		public static object GetStaticTextAlignModeGroupCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetTextAlignModeGroupCalculator();
		}
		/// <summary>
		/// Delegates to ModelViewWinLogic.Get_UseAsyncLoading, which is the only calculator here
		/// that uses that class.
		/// </summary>
		public bool GetUseAsyncLoadingCalculator() {
			return DevExpress.ExpressApp.Model.ModelViewWinLogic.Get_UseAsyncLoading(this);
		}
		public static object GetStaticUseAsyncLoadingCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
			return ((ModelDashboardView)node).GetUseAsyncLoadingCalculator();
		}
		/// <summary>
		/// Passes the node info and id unchanged to ModelNode. The class adds no initialisation of
		/// its own, because all of its values live in the base store.
		/// </summary>
		public ModelDashboardView(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
		/// <summary>
		/// Static factory with the signature ModelNodeInfo, string to ModelNode. It returns a new
		/// instance typed as the base class, so it can be held wherever that signature is expected.
		/// </summary>
		public static DevExpress.ExpressApp.Model.Core.ModelNode ModelDashboardView_CreateNode(
			DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
			return new ModelDashboardView(nodeInfo, nodeId);
		}
		/// <summary>
		/// The simple name Id inside this explicit implementation cannot refer to the interface
		/// member itself, because explicit interface members are not reachable by simple name. It
		/// therefore resolves to the inherited Id, and the accessor does not recurse.
		/// </summary>
		string DevExpress.ExpressApp.Model.IModelView.Id {
			get { return Id; }
			set { Id = value; }
		}
	}
}
