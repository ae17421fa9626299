/*
 * Holds the layout settings for view items: caption separator, placement, alignment and wrapping,
 * spacing between items, groups and borders, text alignment modes, group style, and switches for
 * group images and user customization. Each setting is kept on the node under a string key equal
 * to its property name, read through GetValue and written through SetValue. The accessors do no
 * range checks, so any integer, including a negative one, is passed on as given. One instance
 * implements the general, validation and WinForms layout option interfaces, so all three views
 * read the same values.
 */
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Win.SystemModule;

/// <summary>
/// Contains global options that define the layout of View Items (editors and layout groups) displayed on a View.
/// </summary>
public class ModelLayoutManagerOptions : ModelNode,
    IModelLayoutManagerOptions, IModelLayoutManagerOptionsValidation, IModelWinLayoutManagerOptions {
    /// <summary>
    /// The constructor only forwards to ModelNode. The static factory wraps it with a ModelNode
    /// return type, so it matches a node creator taking node info and an id.
    /// </summary>
    public ModelLayoutManagerOptions(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelLayoutManagerOptions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLayoutManagerOptions(nodeInfo, nodeId);
    }

    /// <summary>
    /// Category strings group properties in a property grid. Every layout setting here shares one
    /// exact string and the two behavior switches share another; a property whose string differs
    /// even slightly lands in a separate group.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(":")]
    [Description("Specifies a string used to separate layout items and their captions.")]
    [Localizable(true)]
    public string CaptionColon {
        get { return GetValue<string>("CaptionColon"); }
        set { SetValue("CaptionColon", value); }
    }
    /// <summary>
    /// The separator text comes from CaptionColon and this flag turns its use on or off.
    /// CaptionColon is localizable and this flag is not, so a translation can change the separator
    /// text but not whether it is used.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(true)]
    [Description("Specifies whether a colon is used in captions displayed for View Items.")]
    public bool EnableCaptionColon {
        get { return GetValue<bool>("EnableCaptionColon"); }
        set { SetValue("EnableCaptionColon", value); }
    }
    /// <summary>
    /// The three caption alignment and wrapping settings all default to their enum's Default member
    /// rather than to a fixed side or mode.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(DevExpress.Persistent.Base.Locations.Default)]
    [Description("Specifies the default layout group and item captions location.")]
    public DevExpress.Persistent.Base.Locations CaptionLocation
    {
        get { return GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation"); }
        set { SetValue("CaptionLocation", value); }
    }
    [Category("Макет")]
    [DefaultValue(HorzAlignment.Default)]
    [Description("Specifies the default horizontal alignment of the layout group and item captions.")]
    public DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment
    {
        get { return GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
        set { SetValue("CaptionHorizontalAlignment", value); }
    }
    [Category("Макет")]
    [DefaultValue(VertAlignment.Default)]
    [Description("Specifies the default vertical alignment of layout group and item captions.")]
    public DevExpress.Utils.VertAlignment CaptionVerticalAlignment
    {
        get { return GetValue<VertAlignment>("CaptionVerticalAlignment"); }
        set { SetValue("CaptionVerticalAlignment", value); }
    }
    [Category("Макет")]
    [DefaultValue(WordWrap.Default)]
    [Description("Specifies the default layout group and item captions wrapping mode.")]
    public DevExpress.Utils.WordWrap CaptionWordWrap
    {
        get { return GetValue<WordWrap>("CaptionWordWrap"); }
        set { SetValue("CaptionWordWrap", value); }
    }
    /// <summary>
    /// EnableLayoutGroupImages and CustomizationEnabled are the only settings in the behavior
    /// category. Both default to true, so tab images and user layout customization are on unless
    /// the model turns them off.
    /// </summary>
    [Category("Поведение")]
    [DefaultValue(true)]
    [Description("Specifies whether images should be displayed for tabbed layout groups in a Detail View.")]
    public bool EnableLayoutGroupImages {
        get { return GetValue<bool>("EnableLayoutGroupImages"); }
        set { SetValue("EnableLayoutGroupImages", value); }
    }
    /// <summary>
    /// RequiredFieldMark is localizable. Per its description, it is added only to labels of editors
    /// whose property has a rule demanding a value, and other labels are left unchanged.
    /// </summary>
    [Category("Макет")]
    [DefaultValue("")]
    [Description("Specifies a string appended to an editor label when there is a validation rule demanding that a property should have a value.")]
    [Localizable(true)]
    public string RequiredFieldMark
    {
        get { return GetValue<string>("RequiredFieldMark"); }
        set { SetValue("RequiredFieldMark", value); }
    }
    [Category("Поведение")]
    [DefaultValue(true)]
    [Description("Specifies whether an end-user can customize a View Items layout on a detail form.")]
    public bool CustomizationEnabled {
        get { return GetValue<bool>("CustomizationEnabled"); }
        set { SetValue("CustomizationEnabled", value); }
    }
    /// <summary>
    /// By default, items placed one above another get a vertical gap of 4, while items side by side
    /// get a horizontal gap of 10. For example, two editors in one row sit 10 apart, and the next
    /// row starts 4 below.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(4)]
    [Description("Specifies the vertical spacing between adjacent Layout Items.")]
    public int ItemToItemVerticalDistance {
        get { return GetValue<int>("ItemToItemVerticalDistance"); }
        set { SetValue("ItemToItemVerticalDistance", value); }
    }
    [Category("Макет")]
    [DefaultValue(10)]
    [Description("Specifies the horizontal spacing between adjacent Layout Items.")]
    public int ItemToItemHorizontalDistance {
        get { return GetValue<int>("ItemToItemHorizontalDistance"); }
        set { SetValue("ItemToItemHorizontalDistance", value); }
    }
    /// <summary>
    /// Border indents default to 10 on both axes, the same as the default horizontal spacing
    /// between items.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(10)]
    [Description("Specifies the vertical indents between the following layout elements:")]
    public int ItemToBorderVerticalDistance {
        get { return GetValue<int>("ItemToBorderVerticalDistance"); }
        set { SetValue("ItemToBorderVerticalDistance", value); }
    }
    [Category("Макет")]
    [DefaultValue(10)]
    [Description("Specifies the horizontal indents between the following layout elements:")]
    public int ItemToBorderHorizontalDistance {
        get { return GetValue<int>("ItemToBorderHorizontalDistance"); }
        set { SetValue("ItemToBorderHorizontalDistance", value); }
    }
    /// <summary>
    /// A layout group with hidden text is separated from regular groups by 10 by default, the same
    /// as the border indents.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(10)]
    [Description("Specifies the vertical spacing that separates a Layout Group with hidden text from regular Layout Groups.")]
    public int InvisibleGroupVerticalDistance {
        get { return GetValue<int>("InvisibleGroupVerticalDistance"); }
        set { SetValue("InvisibleGroupVerticalDistance", value); }
    }
    /// <summary>
    /// At 2, the tab border indent is the smallest spacing default here. The label-to-editor
    /// distance below defaults to 5.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(2)]
    [Description("Specifies the indents between a tabbed group's edges and Layout Items contained in the group's tabbed pages.")]
    public int ItemToTabBorderDistance {
        get { return GetValue<int>("ItemToTabBorderDistance"); }
        set { SetValue("ItemToTabBorderDistance", value); }
    }
    [Category("Макет")]
    [DefaultValue(5)]
    [Description("Specifies the distance between the text regions of layout items and the corresponding controls.")]
    public int TextToControlDistance {
        get { return GetValue<int>("TextToControlDistance"); }
        set { SetValue("TextToControlDistance", value); }
    }
    /// <summary>
    /// Both text alignment modes default to UseParentOptions rather than to a concrete alignment.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(TextAlignModeItem.UseParentOptions)]
    [Description("Specifies the default alignment settings of layout items' controls.")]
    public TextAlignModeItem TextAlignModeItem {
        get { return GetValue<TextAlignModeItem>("TextAlignModeItem"); }
        set { SetValue("TextAlignModeItem", value); }
    }
    [Category("Макет")]
    [DefaultValue(TextAlignModeGroup.UseParentOptions)]
    [Description("Specifies the default alignment settings of the controls displayed in layout groups.")]
    public TextAlignModeGroup TextAlignModeGroup {
        get { return GetValue<TextAlignModeGroup>("TextAlignModeGroup"); }
        set { SetValue("TextAlignModeGroup", value); }
    }
    /// <summary>
    /// GroupStyle has an empty Description, so property grids show no help text for it. It defaults
    /// to the enum's Default member.
    /// </summary>
    [Category("Макет")]
    [DefaultValue(GroupStyle.Default)]
    [Description("")]
    public DevExpress.Utils.GroupStyle GroupStyle
    {
        get { return GetValue<GroupStyle>("GroupStyle"); }
        set { SetValue("GroupStyle", value); }
    }
}
