/// <summary>
/// Defines two application-model node types for view layouts: a layout group that is itself a list
/// of child layout elements, and a lighter node that carries only caption settings. Every property
/// reads and writes through the base node's GetValue and SetValue, keyed by a string equal to the
/// property's own name. Each computed value comes in a pair. An instance calculator hands the node
/// to a static logic class, and a static wrapper accepts any ModelNode, casts it to the concrete
/// class and returns the result boxed as object. The group's caption comes from the project's own
/// LayoutGroupLogic, while the image, tooltip, caption-option, text-alignment and group-style
/// values come from library logic classes.
/// </summary>
public class ModelLayoutGroup : DevExpress.ExpressApp.Model.Core.ModelNodeList<DevExpress.ExpressApp.Model.IModelViewLayoutElement>, DevExpress.ExpressApp.Model.IModelLayoutGroup, DevExpress.ExpressApp.Model.IModelViewLayoutElement, DevExpress.ExpressApp.Model.ISupportControlAlignment, DevExpress.ExpressApp.Model.IModelToolTip, DevExpress.ExpressApp.Model.IModelToolTipOptions, DevExpress.ExpressApp.Win.SystemModule.IModelWinLayoutGroup, DevExpress.ExpressApp.Model.IModelLayoutElementWithCaption, DevExpress.ExpressApp.Model.IModelLayoutElementWithCaptionOptions
{
    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();

    /// <summary>
    /// Only forwards the node metadata and identifier to the base list node; the group keeps no
    /// state of its own, and all property values live in the base node's storage.
    /// </summary>
    public  ModelLayoutGroup(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId) : 
            base(nodeInfo, nodeId)
    {
    }
    /// <summary>
    /// Factory with the (ModelNodeInfo, string) to ModelNode shape, so it can be referenced as a
    /// creation delegate; it builds a new node on every call and upcasts it to ModelNode.
    /// </summary>
    public  static DevExpress.ExpressApp.Model.Core.ModelNode ModelLayoutGroup_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId)
    {
        return new ModelLayoutGroup(nodeInfo, nodeId);
    }
    /// <summary>
    /// DefaultValue(Vertical) lets a property grid show Vertical as the unchanged state and offer a
    /// reset to it; the getter and setter themselves apply no default.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.ExpressApp.Layout.FlowDirection.Vertical)]
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.Description("Specifies the direction of a layout group.")]
    public  DevExpress.ExpressApp.Layout.FlowDirection Direction
    {
        get
        {
            // Reading and writing share the literal key "Direction", so changing the string on
            // only one side would make the getter and setter use different entries.
            return base.GetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction");
        }
        set
        {
            base.SetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction", value);
        }
    }
    /// <summary>
    /// The editor and its base type are named by assembly-qualified strings that are resolved at
    /// design time, so the assembly named here must be loadable for the image gallery editor to
    /// appear.
    /// </summary>
    [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Description("Specifies the name of the image that is displayed for the current layout group.")]
    [System.ComponentModel.Category("Внешний вид")]
    public  System.String ImageName
    {
        get
        {
            return base.GetValue<System.String>("ImageName");
        }
        set
        {
            base.SetValue<System.String>("ImageName", value);
        }
    }
    /// <summary>
    /// RefreshProperties.All makes a property grid re-query every property after this one changes,
    /// so related entries such as IsGroupCollapsed are redrawn at once.
    /// </summary>
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
    [System.ComponentModel.Description("Specifies whether a layout group can be collapsed.")]
    [System.ComponentModel.DefaultValue(false)]
    public  System.Boolean IsCollapsibleGroup
    {
        get
        {
            return base.GetValue<System.Boolean>("IsCollapsibleGroup");
        }
        set
        {
            // Stores the flag as given; nothing here clears IsGroupCollapsed when collapsing is
            // switched off.
            base.SetValue<System.Boolean>("IsCollapsibleGroup", value);
        }
    }
    /// <summary>
    /// Stored independently of IsCollapsibleGroup; the setter accepts true even on a group that is
    /// not collapsible.
    /// </summary>
    [System.ComponentModel.Description("Specifies whether a collapsible layout group is collapsed.")]
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Category("Поведение")]
    public  System.Boolean IsGroupCollapsed
    {
        get
        {
            return base.GetValue<System.Boolean>("IsGroupCollapsed");
        }
        set
        {
            base.SetValue<System.Boolean>("IsGroupCollapsed", value);
        }
    }
    /// <summary>
    /// No DefaultValue attribute is given, so a property grid never treats any RelativeSize value
    /// as the reset value.
    /// </summary>
    [System.ComponentModel.Description("Specifies the height (width, in the case of a horizontal direction) of the current layout element referenced to the height (width) of its group, in percentage terms.")]
    [System.ComponentModel.Category("Макет")]
    public  System.Double RelativeSize
    {
        get
        {
            return base.GetValue<System.Double>("RelativeSize");
        }
        set
        {
            // No clamping is done. For example, 25 and 150 are both stored as given, and any range
            // check is left to the code that consumes the layout.
            base.SetValue<System.Double>("RelativeSize", value);
        }
    }
    /// <summary>
    /// Marked Localizable, so the caption is treated as translatable text; the computed caption for
    /// this group comes from GetCaptionCalculator below.
    /// </summary>
    [System.ComponentModel.Description("Specifies a layout element's caption.")]
    [System.ComponentModel.Localizable(true)]
    public  System.String Caption
    {
        get
        {
            return base.GetValue<System.String>("Caption");
        }
        set
        {
            base.SetValue<System.String>("Caption", value);
        }
    }
    /// <summary>
    /// Nullable, so there are three states: true, false, or null for not set. Callers must handle
    /// null before using the value as a plain boolean.
    /// </summary>
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.Description("Specifies whether to show the caption specified by the IModelLayoutElementWithCaption.Caption property.")]
    public  System.Nullable<System.Boolean> ShowCaption
    {
        get
        {
            return base.GetValue<System.Nullable<System.Boolean>>("ShowCaption");
        }
        set
        {
            base.SetValue<System.Nullable<System.Boolean>>("ShowCaption", value);
        }
    }
    /// <summary>
    /// No DefaultValue attribute is given; the computed location comes from
    /// GetCaptionLocationCalculator, which delegates to the library's caption-options logic.
    /// </summary>
    [System.ComponentModel.Description("Specifies a layout element's caption location.")]
    [System.ComponentModel.Category("Внешний вид")]
    public  DevExpress.Persistent.Base.Locations CaptionLocation
    {
        get
        {
            return base.GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation");
        }
        set
        {
            base.SetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation", value);
        }
    }
    [System.ComponentModel.Category("Внешний вид")]
    [System.ComponentModel.Description("Specifies the horizontal alignment of a layout element's caption.")]
    public  DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment
    {
        get
        {
            return base.GetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment");
        }
        set
        {
            base.SetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment", value);
        }
    }
    [System.ComponentModel.Description("Specifies the vertical alignment of a layout element's caption.")]
    [System.ComponentModel.Category("Внешний вид")]
    public  DevExpress.Utils.VertAlignment CaptionVerticalAlignment
    {
        get
        {
            return base.GetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment");
        }
        set
        {
            base.SetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment", value);
        }
    }
    [System.ComponentModel.Description("Specifies a layout element's caption wrapping mode.")]
    [System.ComponentModel.Category("Внешний вид")]
    public  DevExpress.Utils.WordWrap CaptionWordWrap
    {
        get
        {
            return base.GetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap");
        }
        set
        {
            base.SetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap", value);
        }
    }
    /// <summary>
    /// DefaultValue(Left) here and DefaultValue(Top) on VerticalAlign describe the values that a
    /// property grid treats as unchanged for content placement.
    /// </summary>
    [System.ComponentModel.Description("Specifies the horizontal content position within the layout item.")]
    [System.ComponentModel.DefaultValue(DevExpress.ExpressApp.Editors.StaticHorizontalAlign.Left)]
    [System.ComponentModel.Category("Внешний вид")]
    public  DevExpress.ExpressApp.Editors.StaticHorizontalAlign HorizontalAlign
    {
        get
        {
            return base.GetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign");
        }
        set
        {
            base.SetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign", value);
        }
    }
    [System.ComponentModel.DefaultValue(DevExpress.ExpressApp.Editors.StaticVerticalAlign.Top)]
    [System.ComponentModel.Description("Specifies the vertical content position within the layout item.")]
    [System.ComponentModel.Category("Внешний вид")]
    public  DevExpress.ExpressApp.Editors.StaticVerticalAlign VerticalAlign
    {
        get
        {
            return base.GetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign");
        }
        set
        {
            base.SetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign", value);
        }
    }
    /// <summary>
    /// DefaultValue("") makes an empty tooltip count as unchanged, and the multiline string editor
    /// lets line breaks be entered in the grid.
    /// </summary>
    [System.ComponentModel.Description("Specifies the tooltip text.")]
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Localizable(true)]
    public  System.String ToolTip
    {
        get
        {
            return base.GetValue<System.String>("ToolTip");
        }
        set
        {
            base.SetValue<System.String>("ToolTip", value);
        }
    }
    /// <summary>
    /// Like the tooltip text, an empty title counts as the unchanged value; the computed title
    /// comes from GetToolTipTitleCalculator.
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.Description("Specifies the title of the tooltip. Has effect in Windows Forms applications only.")]
    [System.ComponentModel.DefaultValue("")]
    public  System.String ToolTipTitle
    {
        get
        {
            return base.GetValue<System.String>("ToolTipTitle");
        }
        set
        {
            base.SetValue<System.String>("ToolTipTitle", value);
        }
    }
    /// <summary>
    /// DefaultValue(None) means that no icon is the unchanged state; the computed value comes from
    /// the library's layout-group logic.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.Persistent.Base.ToolTipIconType.None)]
    [System.ComponentModel.Description("Specifies the tooltip icon. Has effect in Windows Forms applications only.")]
    public  DevExpress.Persistent.Base.ToolTipIconType ToolTipIconType
    {
        get
        {
            return base.GetValue<DevExpress.Persistent.Base.ToolTipIconType>("ToolTipIconType");
        }
        set
        {
            base.SetValue<DevExpress.Persistent.Base.ToolTipIconType>("ToolTipIconType", value);
        }
    }
    /// <summary>
    /// UseParentOptions as the default means that a group with no stored value shows as unchanged;
    /// the computed value comes from the Windows-specific group logic.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.XtraLayout.TextAlignModeGroup.UseParentOptions)]
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.Description("Specifies the alignment settings of the controls displayed in the current group.")]
    public  DevExpress.XtraLayout.TextAlignModeGroup TextAlignMode
    {
        get
        {
            return base.GetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignMode");
        }
        set
        {
            base.SetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignMode", value);
        }
    }
    /// <summary>
    /// GroupStyle.Default is the reset value in a property grid; the computed value comes from the
    /// Windows-specific group logic, like TextAlignMode.
    /// </summary>
    [System.ComponentModel.Description("Specifies the layout group's border and header style (see LayoutGroup.GroupStyle).")]
    [System.ComponentModel.Category("Макет")]
    [System.ComponentModel.DefaultValue(DevExpress.Utils.GroupStyle.Default)]
    public  DevExpress.Utils.GroupStyle GroupStyle
    {
        get
        {
            return base.GetValue<DevExpress.Utils.GroupStyle>("GroupStyle");
        }
        set
        {
            base.SetValue<DevExpress.Utils.GroupStyle>("GroupStyle", value);
        }
    }
    /// <summary>
    /// Explicit interface implementation, so Id is only reachable through an
    /// IModelViewLayoutElement reference. It reads and writes the base node's own Id, so renaming
    /// through the interface renames the node itself.
    /// </summary>
    string DevExpress.ExpressApp.Model.IModelViewLayoutElement.Id
    {
        get
        {
            return base.Id;
        }
        set
        {
            base.Id = value;
        }
    }

    /// <summary>
    /// Passes the node to the library's layout-group logic and returns that method's image name
    /// unchanged.
    /// </summary>
    public string GetImageNameCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ImageName(this); }
    /// <summary>
    /// Accepts any ModelNode and casts it to ModelLayoutGroup, so passing a node of another class
    /// throws InvalidCastException before any logic runs; the string result is returned as object.
    /// </summary>
    public static object GetStaticImageNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetImageNameCalculator(); }
    /// <summary>
    /// The only calculator that goes to the project's LayoutGroupLogic; it calls the static
    /// Get_Caption with this node rather than a library implementation.
    /// </summary>
    public string GetCaptionCalculator() { return Ixlatro.Calculation.Module.LayoutGroupLogic.Get_Caption(this); }
    public static object GetStaticCaptionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetCaptionCalculator(); }
    /// <summary>
    /// The four caption-option calculators pass this node, as an element with caption options, to
    /// the library's shared logic, so a group resolves these values the same way as
    /// ModelLayoutElementWithCaption below.
    /// </summary>
    public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this); }
    /// <summary>
    /// The enum result is boxed when it is returned as object, so callers must unbox it to
    /// Locations, not to another enum type.
    /// </summary>
    public static object GetStaticCaptionLocationCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetCaptionLocationCalculator(); }
    public DevExpress.Utils.HorzAlignment GetCaptionHorizontalAlignmentCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this); }
    public static object GetStaticCaptionHorizontalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetCaptionHorizontalAlignmentCalculator(); }
    public DevExpress.Utils.VertAlignment GetCaptionVerticalAlignmentCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this); }
    public static object GetStaticCaptionVerticalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetCaptionVerticalAlignmentCalculator(); }
    public DevExpress.Utils.WordWrap GetCaptionWordWrapCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this); }
    public static object GetStaticCaptionWordWrapCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetCaptionWordWrapCalculator(); }
    /// <summary>
    /// The tooltip text, title and icon calculators all use the library's layout-group logic, so
    /// the three tooltip values resolve through one place.
    /// </summary>
    public string GetToolTipCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ToolTip(this); }
    public static object GetStaticToolTipCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetToolTipCalculator(); }
    public string GetToolTipTitleCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ToolTipTitle(this); }
    public static object GetStaticToolTipTitleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetToolTipTitleCalculator(); }
    public DevExpress.Persistent.Base.ToolTipIconType GetToolTipIconTypeCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ToolTipIconType(this); }
    public static object GetStaticToolTipIconTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetToolTipIconTypeCalculator(); }
    /// <summary>
    /// The text alignment mode and group style come from the Windows-specific layout-group logic,
    /// which matches the IModelWinLayoutGroup interface that this class implements.
    /// </summary>
    public DevExpress.XtraLayout.TextAlignModeGroup GetTextAlignModeCalculator() { return DevExpress.ExpressApp.Win.SystemModule.ModelWinLayoutGroupLogic.Get_TextAlignMode(this); }
    public static object GetStaticTextAlignModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetTextAlignModeCalculator(); }
    public DevExpress.Utils.GroupStyle GetGroupStyleCalculator() { return DevExpress.ExpressApp.Win.SystemModule.ModelWinLayoutGroupLogic.Get_GroupStyle(this); }
    public static object GetStaticGroupStyleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutGroup)node).GetGroupStyleCalculator(); }
}

/// <summary>
/// A caption-only layout node that is not a list and has no children. It shares the caption
/// properties and the four caption-option calculators with ModelLayoutGroup, but it has no Caption
/// calculator of its own.
/// </summary>
public class ModelLayoutElementWithCaption : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Model.IModelLayoutElementWithCaption, DevExpress.ExpressApp.Model.IModelLayoutElementWithCaptionOptions
{
    private Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new Ixlatro.Calculation.Module.LayoutGroupLogic();

    /// <summary>
    /// Like the group's constructor, it only forwards the metadata and identifier, and all values
    /// live in base node storage.
    /// </summary>
    public ModelLayoutElementWithCaption(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId) : 
            base(nodeInfo, nodeId)
    {
    }
    /// <summary>
    /// Returns a new node for each call, upcast to ModelNode so that it fits the same creation
    /// delegate shape as the group's factory.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelLayoutElementWithCaption_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId)
    {
        return new ModelLayoutElementWithCaption(nodeInfo, nodeId);
    }
    /// <summary>
    /// Unlike in ModelLayoutGroup, no calculator backs Caption here; the getter returns only what
    /// GetValue yields for the key "Caption".
    /// </summary>
    [System.ComponentModel.Description("Specifies a layout element's caption.")]
    [System.ComponentModel.Localizable(true)]
    public System.String Caption
    {
        get
        {
            return base.GetValue<System.String>("Caption");
        }
        set
        {
            base.SetValue<System.String>("Caption", value);
        }
    }
    /// <summary>
    /// Nullable with three states; null means that no explicit choice is stored, so callers must
    /// test for it before using the value as a boolean.
    /// </summary>
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.Description("Specifies whether to show the caption specified by the IModelLayoutElementWithCaption.Caption property.")]
    public System.Nullable<System.Boolean> ShowCaption
    {
        get
        {
            return base.GetValue<System.Nullable<System.Boolean>>("ShowCaption");
        }
        set
        {
            base.SetValue<System.Nullable<System.Boolean>>("ShowCaption", value);
        }
    }
    /// <summary>
    /// Both this class and ModelLayoutGroup use the key "CaptionLocation", and each node instance
    /// keeps its own stored value.
    /// </summary>
    [System.ComponentModel.Category("Внешний вид")]
    [System.ComponentModel.Description("Specifies a layout element's caption location.")]
    public DevExpress.Persistent.Base.Locations CaptionLocation
    {
        get
        {
            return base.GetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation");
        }
        set
        {
            base.SetValue<DevExpress.Persistent.Base.Locations>("CaptionLocation", value);
        }
    }
    [System.ComponentModel.Category("Внешний вид")]
    [System.ComponentModel.Description("Specifies the horizontal alignment of a layout element's caption.")]
    public DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment
    {
        get
        {
            return base.GetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment");
        }
        set
        {
            base.SetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment", value);
        }
    }
    [System.ComponentModel.Description("Specifies the vertical alignment of a layout element's caption.")]
    [System.ComponentModel.Category("Внешний вид")]
    public DevExpress.Utils.VertAlignment CaptionVerticalAlignment
    {
        get
        {
            return base.GetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment");
        }
        set
        {
            base.SetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment", value);
        }
    }
    [System.ComponentModel.Category("Внешний вид")]
    [System.ComponentModel.Description("Specifies a layout element's caption wrapping mode.")]
    public DevExpress.Utils.WordWrap CaptionWordWrap
    {
        get
        {
            return base.GetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap");
        }
        set
        {
            base.SetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap", value);
        }
    }

    /// <summary>
    /// These four calculators mirror the group's caption-option calculators and call the same
    /// library logic methods with this node.
    /// </summary>
    public DevExpress.Persistent.Base.Locations GetCaptionLocationCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this); }
    /// <summary>
    /// Casts to ModelLayoutElementWithCaption, and ModelLayoutGroup does not derive from it.
    /// Passing a group node here throws InvalidCastException, so each static wrapper must be paired
    /// with its own class.
    /// </summary>
    public static object GetStaticCaptionLocationCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutElementWithCaption)node).GetCaptionLocationCalculator(); }
    public DevExpress.Utils.HorzAlignment GetCaptionHorizontalAlignmentCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this); }
    public static object GetStaticCaptionHorizontalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutElementWithCaption)node).GetCaptionHorizontalAlignmentCalculator(); }
    public DevExpress.Utils.VertAlignment GetCaptionVerticalAlignmentCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this); }
    public static object GetStaticCaptionVerticalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutElementWithCaption)node).GetCaptionVerticalAlignmentCalculator(); }
    /// <summary>
    /// Returns the word-wrap mode from the shared caption-options logic; the static wrapper below
    /// boxes it as object for callers that take a node.
    /// </summary>
    public DevExpress.Utils.WordWrap GetCaptionWordWrapCalculator() { return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this); }
    public static object GetStaticCaptionWordWrapCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelLayoutElementWithCaption)node).GetCaptionWordWrapCalculator(); }
}
