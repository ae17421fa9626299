/*
 * Defines an application-model node for one member view item: each public property reads, and most
 * also write, a value held under its own name string by the base ModelNode through GetValue and
 * SetValue. Each value has an instance calculator and a static wrapper. Eleven calculators hand
 * the node to ModelMemberViewItemDomainLogic. The other twenty-five copy the same-named value from
 * the linked ModelMember, falling back to null, false, zero or an enum's zero value when it is
 * absent. Because those twenty-five read the ModelMember property, the member link has to resolve
 * before any of them can give a useful result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.Persistent.Base;
using Ixlatro.Calculation.Module;

/// <summary>
/// The node class implements the view-item, tooltip and layout-element model interfaces. Typed
/// properties read and write named slots in the base ModelNode. Calculator pairs supply derived
/// values, one as an instance method and one as a static method taking a ModelNode.
/// </summary>
public class ModelMemberViewItem : ModelNode, IModelMemberViewItem, IModelCommonMemberViewItem, IModelToolTip, IModelLayoutElement, IModelToolTipOptions, IModelNode
{
    /// <summary>
    /// Only GetModelMemberCalculator uses this instance, because Get_ModelMember is called on an
    /// object. Every other domain-logic call in the class goes through static methods of the same
    /// type.
    /// </summary>
    private ModelMemberViewItemDomainLogic logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic = new ModelMemberViewItemDomainLogic();
    private LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new LayoutGroupLogic();

    [Description("Specifies the property that the current Property Editor displays in a UI.")]
    [Category("Данные")]
    public IModelMember ModelMember
    {
        // There is no setter, so code using this class can only read the link. The key string
        // passed to GetValue matches the property name here and in every other accessor. Keeping
        // the two identical ties each property to its own stored slot rather than to a
        // neighbour's.
        get { return GetValue<IModelMember>("ModelMember"); }
    }
    [Category("Данные")]
    [Description("Specifies the property that the current Property Editor must display, instead of its predefined property.")]
    public string DataSourceProperty
    {
        get { return GetValue<string>("DataSourceProperty"); }
        // Writes go to the same "DataSourceProperty" key that the getter reads, so a value set
        // here is what the next read returns.
        set { SetValue<string>("DataSourceProperty", value); }
    }
    [Category("Данные")]
    [Description("Specifies the name of the property of the CriteriaOperator type, whose value is used to filter a Lookup Property Editor displayed for the current property.")]
    public string DataSourceCriteriaProperty
    {
        get { return GetValue<string>("DataSourceCriteriaProperty"); }
        set { SetValue<string>("DataSourceCriteriaProperty", value); }
    }
    [Description("Specifies the name of the property that the current column displays in a UI.")]
    [Category("Данные")]
    public string PropertyName
    {
        get { return GetValue<string>("PropertyName"); }
        set { SetValue<string>("PropertyName", value); }
    }
    [Category("Макет")]
    [Description("Specifies the maximum number of characters that can be stored in the database column corresponding to the property displayed by the current Property Editor.")]
    public int MaxLength
    {
        // Int-typed slots such as this one come back through GetValue<int>, so callers always
        // receive a number and never null.
        get { return GetValue<int>("MaxLength"); }
        set { SetValue<int>("MaxLength", value); }
    }
    public IModelList<IModelView> Views
    {
        // Views is exposed read-only; its list comes from the "Views" slot, which
        // GetViewsCalculator can fill via the domain logic.
        get { return GetValue<IModelList<IModelView>>("Views"); }
    }
    [Category("Внешний вид")]
    [Description("Specifies a View  for a Property Editor to display. Has effect for the ListPropertyEditor, DetailPropertyEditor, ObjectPropertyEditor, and LookupPropertyEditor types.")]
    public IModelView View
    {
        // View is both readable and writable, unlike ParentView and Views, which this class
        // exposes only for reading.
        get { return GetValue<IModelView>("View"); }
        set { SetValue<IModelView>("View", value); }
    }
    public IModelView ParentView
    {
        // ParentView is read-only here; GetParentViewCalculator derives it from the node through
        // ModelMemberViewItemDomainLogic.Get_ParentView.
        get { return GetValue<IModelView>("ParentView"); }
    }
    [Category("Макет")]
    [Description("Specifies the height of inplace Image Property Editors.")]
    public int ImageEditorCustomHeight
    {
        get { return GetValue<int>("ImageEditorCustomHeight"); }
        set { SetValue<int>("ImageEditorCustomHeight", value); }
    }
    [Description("Specifies the repository item used to display the current property in List Views.")]
    [Category("Внешний вид")]
    public ImageEditorMode ImageEditorMode
    {
        get { return GetValue<ImageEditorMode>("ImageEditorMode"); }
        set { SetValue<ImageEditorMode>("ImageEditorMode", value); }
    }
    [Category("Макет")]
    [Description("Specifies the fixed width of the current Property Editor.")]
    public int ImageEditorFixedWidth
    {
        get { return GetValue<int>("ImageEditorFixedWidth"); }
        set { SetValue<int>("ImageEditorFixedWidth", value); }
    }
    [Description("Specifies the fixed height of the current Property Editor.")]
    [Category("Макет")]
    public int ImageEditorFixedHeight
    {
        get { return GetValue<int>("ImageEditorFixedHeight"); }
        set { SetValue<int>("ImageEditorFixedHeight", value); }
    }
    [Localizable(true)]
    [Category("Формат")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Description("Specifies the edit mask of a value in the current Property Editor.")]
    public string EditMask
    {
        // EditMask, like the other Localizable string properties, stores its value under a plain
        // name key; the getter returns whatever string the slot holds, including null.
        get { return GetValue<string>("EditMask"); }
        set { SetValue<string>("EditMask", value); }
    }
    [Category("Формат")]
    [Description("Specifies the edit mask type of a value in the current Property Editor.")]
    public EditMaskType EditMaskType
    {
        get { return GetValue<EditMaskType>("EditMaskType"); }
        set { SetValue<EditMaskType>("EditMaskType", value); }
    }
    [Description("Specifies whether the current Property Editor displays a password to determine whether its value should be typed as a password.")]
    [Category("Поведение")]
    public bool IsPassword
    {
        get { return GetValue<bool>("IsPassword"); }
        set { SetValue<bool>("IsPassword", value); }
    }
    [Category("Формат")]
    [Description("Specifies the display format of a value in the current Property Editor.")]
    [Localizable(true)]
    public string DisplayFormat
    {
        get { return GetValue<string>("DisplayFormat"); }
        set { SetValue<string>("DisplayFormat", value); }
    }
    [Description("Specifies the caption of the current Property Editor.")]
    [Localizable(true)]
    public string Caption
    {
        // Caption has no Category attribute, unlike most neighbouring properties, but is read and
        // written through the same named-slot mechanism.
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    [Category("Макет")]
    [Description("Specifies the row count of a Property Editor.")]
    public int RowCount
    {
        get { return GetValue<int>("RowCount"); }
        set { SetValue<int>("RowCount", value); }
    }
    [Description("Specifies whether or not the current Property Editor should be read-only.")]
    [Category("Поведение")]
    public bool AllowEdit
    {
        get { return GetValue<bool>("AllowEdit"); }
        set { SetValue<bool>("AllowEdit", value); }
    }
    [Description("Specifies the property whose value is displayed in the text editor of the current Property Editor, if it represents a Lookup Property Editor.")]
    [Category("Данные")]
    public string LookupProperty
    {
        get { return GetValue<string>("LookupProperty"); }
        set { SetValue<string>("LookupProperty", value); }
    }
    [Description("Specifies objects displayed in the current Lookup Property Editor, when the IModelMemberViewItem.DataSourceProperty property is null (Nothing in VB).")]
    [Category("Данные")]
    public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode
    {
        get { return GetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode"); }
        set { SetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode", value); }
    }
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Description("Specifies the criteria upon which a list of objects is formed in the current lookup Property Editor.")]
    [Category("Данные")]
    public string DataSourcePropertyIsNullCriteria
    {
        get { return GetValue<string>("DataSourcePropertyIsNullCriteria"); }
        set { SetValue<string>("DataSourcePropertyIsNullCriteria", value); }
    }
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Description("Specifies filtering criteria for the current Property Editor, if it displays a reference property.")]
    [Category("Данные")]
    public string DataSourceCriteria
    {
        get { return GetValue<string>("DataSourceCriteria"); }
        set { SetValue<string>("DataSourceCriteria", value); }
    }
    [Localizable(true)]
    [Category("Внешний вид")]
    [Description("Specifies the caption for the true value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
    public string CaptionForTrue
    {
        get { return GetValue<string>("CaptionForTrue"); }
        set { SetValue<string>("CaptionForTrue", value); }
    }
    [Localizable(true)]
    [Category("Внешний вид")]
    [Description("Specifies the caption for the false value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
    public string CaptionForFalse
    {
        get { return GetValue<string>("CaptionForFalse"); }
        set { SetValue<string>("CaptionForFalse", value); }
    }
    [Category("Внешний вид")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Description("Specifies the name of the image that is displayed for the property's True value.")]
    public string ImageForTrue
    {
        get { return GetValue<string>("ImageForTrue"); }
        set { SetValue<string>("ImageForTrue", value); }
    }
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Category("Внешний вид")]
    [Description("Specifies the name of the image that is displayed for the property's False value.")]
    public string ImageForFalse
    {
        get { return GetValue<string>("ImageForFalse"); }
        set { SetValue<string>("ImageForFalse", value); }
    }
    [Category("Поведение")]
    [DefaultValue(ImageSizeMode.Zoom)]
    [Description("Specifies how the current Property Editor must resize images.")]
    public ImageSizeMode ImageSizeMode
    {
        // The DefaultValue attribute names Zoom, while GetImageSizeModeCalculator returns
        // default(ImageSizeMode), the enum's zero value, when ModelMember is null.
        get { return GetValue<ImageSizeMode>("ImageSizeMode"); }
        set { SetValue<ImageSizeMode>("ImageSizeMode", value); }
    }
    [Category("Данные")]
    [Description("Specifies predefined values for the current Property Editor, separated by semicolons.")]
    [Localizable(true)]
    public string PredefinedValues
    {
        // The value is one string holding semicolon-separated entries; this accessor stores and
        // returns it whole without splitting it.
        get { return GetValue<string>("PredefinedValues"); }
        set { SetValue<string>("PredefinedValues", value); }
    }
    [Category("Поведение")]
    [Description("Specifies the mode of the current Lookup Property Editor.")]
    public LookupEditorMode LookupEditorMode
    {
        get { return GetValue<LookupEditorMode>("LookupEditorMode"); }
        set { SetValue<LookupEditorMode>("LookupEditorMode", value); }
    }
    [Description("Specifies whether the property editor's control value should be passed to the property of a bound object as soon as possible when the value is changed by user. For instance, it allows you to enforce updating other displayed values that are calculated based on the current property.")]
    [Category("Поведение")]
    public bool ImmediatePostData
    {
        get { return GetValue<bool>("ImmediatePostData"); }
        set { SetValue<bool>("ImmediatePostData", value); }
    }
    public IEnumerable<Type> PropertyEditorTypes
    {
        // PropertyEditorTypes has no setter; its sequence is copied from ModelMember by
        // GetPropertyEditorTypesCalculator, or is null when ModelMember is null.
        get { return GetValue<IEnumerable<Type>>("PropertyEditorTypes"); }
    }
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [Description("Specifies the Property Editor that is used for the current property in a UI.")]
    [Category("Внешний вид")]
    [RefreshProperties(RefreshProperties.All)]
    public Type PropertyEditorType
    {
        // RefreshProperties.All asks a property grid to re-read all of the node's properties after
        // this one changes. The TypeConverter attribute lets the Type value be edited as a string.
        get { return GetValue<Type>("PropertyEditorType"); }
        set { SetValue<Type>("PropertyEditorType", value); }
    }
    [Category("Поведение")]
    [Description("Specifies whether or not a user can clear a value in the lookup editor.")]
    public bool AllowClear
    {
        get { return GetValue<bool>("AllowClear"); }
        set { SetValue<bool>("AllowClear", value); }
    }
    [Localizable(true)]
    [Category("Misc")]
    [Description("Specifies the text that a Property Editor displays when its value is null or String.Empty. WinForms Property Editors also show this text if their value is DBNull.Value")]
    public string NullText
    {
        // NullText stores the display text for empty values; its calculator copies
        // ModelMember.NullText when a member is linked.
        get { return GetValue<string>("NullText"); }
        set { SetValue<string>("NullText", value); }
    }
    [Localizable(true)]
    [DefaultValue("")]
    [Description("Specifies the tooltip text.")]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string ToolTip
    {
        get { return GetValue<string>("ToolTip"); }
        // ToolTip is read from the same node that satisfies IModelToolTip, so code working through
        // that interface sees this slot.
        set { SetValue<string>("ToolTip", value); }
    }
    [Description("Specifies the title of the tooltip. Has effect in Windows Forms applications only.")]
    [DefaultValue("")]
    [Localizable(true)]
    public string ToolTipTitle
    {
        get { return GetValue<string>("ToolTipTitle"); }
        set { SetValue<string>("ToolTipTitle", value); }
    }
    [Description("Specifies the tooltip icon. Has effect in Windows Forms applications only.")]
    [DefaultValue(ToolTipIconType.None)]
    public ToolTipIconType ToolTipIconType
    {
        get { return GetValue<ToolTipIconType>("ToolTipIconType"); }
        set { SetValue<ToolTipIconType>("ToolTipIconType", value); }
    }
    /// <summary>
    /// The constructor only forwards the node info and id to ModelNode; every value lives in the
    /// base node's named slots, so no field setup is needed here.
    /// </summary>
    public ModelMemberViewItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId)
    {
    }

    /// <summary>
    /// This static factory takes ModelNodeInfo and an id and returns the result as ModelNode, so
    /// code that builds nodes through a delegate of that shape gets a ModelMemberViewItem.
    /// </summary>
    public static ModelNode ModelMemberViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
    {
        return new ModelMemberViewItem(nodeInfo, nodeId);
    }
    public IModelMember GetModelMemberCalculator()
    {
        // The node is passed as IModelMemberViewItem, so the domain logic works through the
        // interface rather than this class. This is the one calculator that does not read
        // ModelMember, because it produces the value that the ModelMember property returns.
        return logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic.Get_ModelMember((IModelMemberViewItem)this);
    }
    /// <summary>
    /// Each static wrapper casts the ModelNode argument to ModelMemberViewItem and calls the
    /// matching instance calculator. Passing a node of another type throws InvalidCastException at
    /// the cast, and value-type results are boxed to object.
    /// </summary>
    public static object GetStaticModelMemberCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetModelMemberCalculator();
    }
    public string GetDataSourcePropertyCalculator()
    {
        // Unlike Get_ModelMember, this domain-logic call is static, so the field holding a
        // ModelMemberViewItemDomainLogic instance is not involved.
        return ModelMemberViewItemDomainLogic.Get_DataSourceProperty((IModelMemberViewItem)this);
    }
    public static object GetStaticDataSourcePropertyCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetDataSourcePropertyCalculator();
    }
    public string GetDataSourceCriteriaPropertyCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_DataSourceCriteriaProperty((IModelMemberViewItem)this);
    }
    public static object GetStaticDataSourceCriteriaPropertyCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetDataSourceCriteriaPropertyCalculator();
    }
    public int GetMaxLengthCalculator()
    {
        // The int result comes straight from the static domain-logic method; this class applies no
        // range check or fallback of its own.
        return ModelMemberViewItemDomainLogic.Get_MaxLength((IModelMemberViewItem)this);
    }
    public static object GetStaticMaxLengthCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetMaxLengthCalculator();
    }
    public IModelList<IModelView> GetViewsCalculator()
    {
        // The returned list is whatever Get_Views builds for this node; the class neither copies
        // nor filters it.
        return ModelMemberViewItemDomainLogic.Get_Views((IModelMemberViewItem)this);
    }
    public static object GetStaticViewsCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetViewsCalculator();
    }
    public IModelView GetParentViewCalculator()
    {
        // The parent view is resolved entirely by the domain logic from this node passed as
        // IModelMemberViewItem.
        return ModelMemberViewItemDomainLogic.Get_ParentView((IModelMemberViewItem)this);
    }
    public static object GetStaticParentViewCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetParentViewCalculator();
    }
    public int GetImageEditorCustomHeightCalculator()
    {
        // Custom height and the fixed width and height calculators below all forward to static
        // domain-logic methods, each receiving this node as IModelMemberViewItem.
        return ModelMemberViewItemDomainLogic.Get_ImageEditorCustomHeight((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorCustomHeightCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImageEditorCustomHeightCalculator();
    }
    public ImageEditorMode GetImageEditorModeCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorMode((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorModeCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImageEditorModeCalculator();
    }
    public int GetImageEditorFixedWidthCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedWidth((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorFixedWidthCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImageEditorFixedWidthCalculator();
    }
    public int GetImageEditorFixedHeightCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedHeight((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorFixedHeightCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImageEditorFixedHeightCalculator();
    }
    public string GetEditMaskCalculator()
    {
        // The ModelMember property is read twice, once for the null test and once for the value,
        // and each read goes through GetValue. With no linked member the result is null; with one,
        // its EditMask string is returned unchanged.
        return (ModelMember == null) ? null : ModelMember.EditMask;
    }
    public static object GetStaticEditMaskCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetEditMaskCalculator();
    }
    public EditMaskType GetEditMaskTypeCalculator()
    {
        // With no linked member the result is the zero value of EditMaskType, not a value taken
        // from any member.
        return (ModelMember == null) ? default(EditMaskType) : ModelMember.EditMaskType;
    }
    public static object GetStaticEditMaskTypeCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetEditMaskTypeCalculator();
    }
    public bool GetIsPasswordCalculator()
    {
        // The && short-circuits, so a null ModelMember yields false without touching IsPassword. A
        // linked member whose IsPassword is true yields true.
        return ModelMember != null && ModelMember.IsPassword;
    }
    public static object GetStaticIsPasswordCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetIsPasswordCalculator();
    }
    public string GetDisplayFormatCalculator()
    {
        // The display format is copied from the member as-is; a null member gives null rather than
        // an empty string.
        return (ModelMember == null) ? null : ModelMember.DisplayFormat;
    }
    public static object GetStaticDisplayFormatCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetDisplayFormatCalculator();
    }
    public string GetCaptionCalculator()
    {
        // Caption falls back to null when ModelMember is null, otherwise it takes the member's
        // caption.
        return (ModelMember == null) ? null : ModelMember.Caption;
    }
    public static object GetStaticCaptionCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetCaptionCalculator();
    }
    public int GetRowCountCalculator()
    {
        // For example, no linked member gives 0, and a member whose RowCount is 3 gives 3.
        return (ModelMember == null) ? 0 : ModelMember.RowCount;
    }
    public static object GetStaticRowCountCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetRowCountCalculator();
    }
    public bool GetAllowEditCalculator()
    {
        // A missing member makes the item non-editable (false); otherwise the member's AllowEdit
        // is passed through.
        return ModelMember != null && ModelMember.AllowEdit;
    }
    public static object GetStaticAllowEditCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetAllowEditCalculator();
    }
    public string GetLookupPropertyCalculator()
    {
        return (ModelMember == null) ? null : ModelMember.LookupProperty;
    }
    public static object GetStaticLookupPropertyCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetLookupPropertyCalculator();
    }
    public DataSourcePropertyIsNullMode GetDataSourcePropertyIsNullModeCalculator()
    {
        // A null member yields the enum's zero value for DataSourcePropertyIsNullMode.
        return (ModelMember == null) ? default(DataSourcePropertyIsNullMode) : ModelMember.DataSourcePropertyIsNullMode;
    }
    public static object GetStaticDataSourcePropertyIsNullModeCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetDataSourcePropertyIsNullModeCalculator();
    }
    public string GetDataSourcePropertyIsNullCriteriaCalculator()
    {
        // Both criteria calculators, this one and DataSourceCriteria below, return the member's
        // criteria string or null, with no parsing here.
        return (ModelMember == null) ? null : ModelMember.DataSourcePropertyIsNullCriteria;
    }
    public static object GetStaticDataSourcePropertyIsNullCriteriaCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetDataSourcePropertyIsNullCriteriaCalculator();
    }
    public string GetDataSourceCriteriaCalculator()
    {
        return (ModelMember == null) ? null : ModelMember.DataSourceCriteria;
    }
    public static object GetStaticDataSourceCriteriaCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetDataSourceCriteriaCalculator();
    }
    public string GetCaptionForTrueCalculator()
    {
        return (ModelMember == null) ? null : ModelMember.CaptionForTrue;
    }
    public static object GetStaticCaptionForTrueCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetCaptionForTrueCalculator();
    }
    public string GetCaptionForFalseCalculator()
    {
        return (ModelMember == null) ? null : ModelMember.CaptionForFalse;
    }
    public static object GetStaticCaptionForFalseCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetCaptionForFalseCalculator();
    }
    public string GetImageForTrueCalculator()
    {
        return (ModelMember == null) ? null : ModelMember.ImageForTrue;
    }
    public static object GetStaticImageForTrueCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImageForTrueCalculator();
    }
    public string GetImageForFalseCalculator()
    {
        return (ModelMember == null) ? null : ModelMember.ImageForFalse;
    }
    public static object GetStaticImageForFalseCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImageForFalseCalculator();
    }
    public ImageSizeMode GetImageSizeModeCalculator()
    {
        // The fallback is default(ImageSizeMode), the enum's zero value, which need not equal the
        // Zoom named by the property's DefaultValue attribute.
        return (ModelMember == null) ? default(ImageSizeMode) : ModelMember.ImageSizeMode;
    }
    public static object GetStaticImageSizeModeCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImageSizeModeCalculator();
    }
    public string GetPredefinedValuesCalculator()
    {
        // The semicolon-separated string is copied whole from the member, or null when there is
        // none.
        return (ModelMember == null) ? null : ModelMember.PredefinedValues;
    }
    public static object GetStaticPredefinedValuesCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetPredefinedValuesCalculator();
    }
    public LookupEditorMode GetLookupEditorModeCalculator()
    {
        // A null member gives the zero value of LookupEditorMode.
        return (ModelMember == null) ? default(LookupEditorMode) : ModelMember.LookupEditorMode;
    }
    public static object GetStaticLookupEditorModeCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetLookupEditorModeCalculator();
    }
    public bool GetImmediatePostDataCalculator()
    {
        // Same short-circuit as IsPassword: no member means false, otherwise the member's
        // ImmediatePostData flag.
        return ModelMember != null && ModelMember.ImmediatePostData;
    }
    public static object GetStaticImmediatePostDataCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetImmediatePostDataCalculator();
    }
    public IEnumerable<Type> GetPropertyEditorTypesCalculator()
    {
        // The sequence is returned by reference from the member, without copying; no member gives
        // null, not an empty sequence.
        return (ModelMember == null) ? null : ModelMember.PropertyEditorTypes;
    }
    public static object GetStaticPropertyEditorTypesCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetPropertyEditorTypesCalculator();
    }
    public Type GetPropertyEditorTypeCalculator()
    {
        // The editor type comes from the member's PropertyEditorType; no member gives null.
        return (ModelMember == null) ? null : ModelMember.PropertyEditorType;
    }
    public static object GetStaticPropertyEditorTypeCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetPropertyEditorTypeCalculator();
    }
    public bool GetAllowClearCalculator()
    {
        // AllowClear is one of the calculators worked out by the static domain logic rather than
        // copied from ModelMember.
        return ModelMemberViewItemDomainLogic.Get_AllowClear((IModelMemberViewItem)this);
    }
    public static object GetStaticAllowClearCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetAllowClearCalculator();
    }
    public string GetNullTextCalculator()
    {
        // The null-text string is copied from the member, or null when no member is linked.
        return (ModelMember == null) ? null : ModelMember.NullText;
    }
    public static object GetStaticNullTextCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetNullTextCalculator();
    }
    public string GetToolTipCalculator()
    {
        // This calculator guards only against null and then casts ModelMember to IModelToolTip. A
        // non-null member that does not implement that interface throws InvalidCastException here,
        // whereas the two calculators below test with "is" first.
        return (ModelMember == null) ? null : ((IModelToolTip)ModelMember).ToolTip;
    }
    public static object GetStaticToolTipCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetToolTipCalculator();
    }
    public string GetToolTipTitleCalculator()
    {
        // The "is" test covers both a null member and a member without IModelToolTipOptions, and
        // either case gives null. For instance, a linked member whose ToolTipTitle is set returns
        // that title.
        return (ModelMember is IModelToolTipOptions) ? ((IModelToolTipOptions)ModelMember).ToolTipTitle : null;
    }
    public static object GetStaticToolTipTitleCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetToolTipTitleCalculator();
    }
    public ToolTipIconType GetToolTipIconTypeCalculator()
    {
        // As with the title, a null member or one lacking IModelToolTipOptions gives the zero
        // value of ToolTipIconType.
        return (ModelMember is IModelToolTipOptions) ? ((IModelToolTipOptions)ModelMember).ToolTipIconType : default(ToolTipIconType);
    }
    public static object GetStaticToolTipIconTypeCalculator(ModelNode node)
    {
        return ((ModelMemberViewItem)node).GetToolTipIconTypeCalculator();
    }

    /// <summary>
    /// The explicit interface implementation makes IModelLayoutElement.Id a second path to the
    /// node's own Id. Reads and writes through the interface and through the class therefore hit
    /// the same identifier.
    /// </summary>
    string IModelLayoutElement.Id
    {
        get
        {
            // Returns the Id property inherited by the node, so the layout element's id always
            // equals the node id.
            return Id;
        }
        set
        {
            // Assigning through the interface changes the node's Id itself, so the new value is
            // also seen by anything that reads the node's Id directly.
            Id = value;
        }
    }
}
