/*
 * Exposes the application-model settings of a single property editor as typed properties, each
 * read and written through the ModelNode base by a string key equal to the property's own name.
 * Most properties have an instance Get...Calculator method and a static GetStatic...Calculator
 * wrapper. The wrapper accepts a plain ModelNode, casts it back to this class and returns the
 * result as Object. The calculators draw on three sources: static methods of the framework's
 * member view item and link view domain logic, the settings of the bound ModelMember, and, for the
 * two tooltip options, a type test on that member. ModelMember is resolved through the instance
 * logic field, so it has to resolve before any member-based calculator can return more than a
 * neutral value.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Office;
using DevExpress.ExpressApp.Office.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using System.Collections;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using System.Collections.Generic;
using DevExpress.ExpressApp.Model.Core;
namespace ModelAssembly {
    
    /// <summary>
    /// Model node for one property editor on a view. Each value read through GetValue comes from
    /// this node when it is set, and otherwise from the matching Get...Calculator method below,
    /// which mostly copies the value from the bound ModelMember.
    /// </summary>
    public class ModelPropertyEditor : ModelNode, IModelPropertyEditor, IModelViewItem, IModelMemberViewItem, IModelCommonMemberViewItem, IModelToolTip, IModelLayoutElement, IModelSpreadsheetPropertyEditorSettings, IModelWinOfficeMenuManagerSettings, IModelPropertyEditorLinkView, IModelToolTipOptions, IModelNode {

        /// <summary>
        /// ModelMember has only a getter, so it cannot be assigned through this class. Each
        /// member-based calculator reads it twice, once for the null check and once for the value,
        /// and each read goes back through GetValue.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies the property that the current Property Editor displays in a UI.")]
        public IModelMember ModelMember {
            get {
                // Every other fallback in this class reads this property, so a null here makes
                // those calculators return null, false, zero or the enum default instead of the
                // member's setting.
                return this.GetValue<IModelMember>("ModelMember");
            }
        }

        [Description("Specifies the property that the current Property Editor must display, instead of its predefined property.")]
        [Category("Данные")]
        public String DataSourceProperty {
            get {
                // The string key passed to GetValue and SetValue must match the property name
                // exactly. A mismatched key reads or writes a different model attribute, and the
                // calculator for this property is never used.
                return this.GetValue<String>("DataSourceProperty");
            }
            // Once this setter has stored a string, GetValue returns the stored value rather than
            // the result of GetDataSourcePropertyCalculator, including when the stored value is an
            // empty string.
            set {
                this.SetValue<String>("DataSourceProperty", value);
            }
        }

        /// <summary>
        /// This holds the name of a property, not the criteria itself. Its fallback comes from
        /// GetDataSourceCriteriaPropertyCalculator, which passes this node to the framework's
        /// static domain logic and does not consult ModelMember.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies the name of the property of the CriteriaOperator type, whose value is used to filter a Lookup Property Editor displayed for the current property.")]
        public String DataSourceCriteriaProperty {
            get {
                return this.GetValue<String>("DataSourceCriteriaProperty");
            }
            set {
                this.SetValue<String>("DataSourceCriteriaProperty", value);
            }
        }

        /// <summary>
        /// This class defines no calculator for PropertyName, so unlike most of its neighbours it
        /// is a plain string stored under the "PropertyName" key, with nothing computed for it
        /// here.
        /// </summary>
        [Description("Specifies the name of the property that the current column displays in a UI.")]
        [Category("Данные")]
        public String PropertyName {
            get {
                return this.GetValue<String>("PropertyName");
            }
            set {
                this.SetValue<String>("PropertyName", value);
            }
        }

        /// <summary>
        /// Value-type properties such as this Int32 come back from GetValue&lt;Int32&gt; as plain
        /// values. The static wrapper GetStaticMaxLengthCalculator returns the same number boxed as
        /// Object. For example, a length of 100 travels as a boxed Int32 and must be unboxed to
        /// Int32, not Int64.
        /// </summary>
        [Description("Specifies the maximum number of characters that can be stored in the database column corresponding to the property displayed by the current Property Editor.")]
        [Category("Макет")]
        public Int32 MaxLength {
            get {
                return this.GetValue<Int32>("MaxLength");
            }
            set {
                this.SetValue<Int32>("MaxLength", value);
            }
        }

        /// <summary>
        /// Views has no setter here. Its content comes from GetViewsCalculator, which delegates to
        /// the domain logic's Get_Views with this node, and it is the candidate list from which the
        /// View property below is chosen.
        /// </summary>
        public IModelList<IModelView> Views {
            get {
                return this.GetValue<IModelList<IModelView>>("Views");
            }
        }

        /// <summary>
        /// View holds the chosen view for the editor, while Views above holds the candidates. The
        /// Description limits its effect to list, detail, object and lookup property editors.
        /// </summary>
        [Category("Внешний вид")]
        [Description("Specifies a View  for a Property Editor to display. Has effect for the ListPropertyEditor, DetailPropertyEditor, ObjectPropertyEditor, and LookupPropertyEditor types.")]
        public IModelView View {
            get {
                return this.GetValue<IModelView>("View");
            }
            set {
                this.SetValue<IModelView>("View", value);
            }
        }

        /// <summary>
        /// ParentView is getter-only. Its value comes from GetParentViewCalculator, which hands
        /// this node to the framework domain logic; nothing in this class sets it.
        /// </summary>
        public IModelView ParentView {
            get {
                return this.GetValue<IModelView>("ParentView");
            }
        }

        /// <summary>
        /// The custom height, fixed width and fixed height are Int32 settings whose fallbacks come
        /// from the domain logic rather than from ModelMember. A missing member therefore does not
        /// force them to zero in this class, unlike RowCount.
        /// </summary>
        [Description("Specifies the height of inplace Image Property Editors.")]
        [Category("Макет")]
        public Int32 ImageEditorCustomHeight {
            get {
                return this.GetValue<Int32>("ImageEditorCustomHeight");
            }
            set {
                this.SetValue<Int32>("ImageEditorCustomHeight", value);
            }
        }

        /// <summary>
        /// This enum's fallback is computed by the domain logic, not by the null-check pattern used
        /// by the later enum calculators. An unbound member does not by itself make it
        /// default(ImageEditorMode) here.
        /// </summary>
        [Description("Specifies the repository item used to display the current property in List Views.")]
        [Category("Внешний вид")]
        public ImageEditorMode ImageEditorMode {
            get {
                return this.GetValue<ImageEditorMode>("ImageEditorMode");
            }
            set {
                this.SetValue<ImageEditorMode>("ImageEditorMode", value);
            }
        }

        [Category("Макет")]
        [Description("Specifies the fixed width of the current Property Editor.")]
        public Int32 ImageEditorFixedWidth {
            get {
                return this.GetValue<Int32>("ImageEditorFixedWidth");
            }
            set {
                this.SetValue<Int32>("ImageEditorFixedWidth", value);
            }
        }

        [Description("Specifies the fixed height of the current Property Editor.")]
        [Category("Макет")]
        public Int32 ImageEditorFixedHeight {
            get {
                return this.GetValue<Int32>("ImageEditorFixedHeight");
            }
            set {
                this.SetValue<Int32>("ImageEditorFixedHeight", value);
            }
        }

        /// <summary>
        /// The Editor attribute names the designer control as an assembly-qualified string rather
        /// than a type reference, so this class takes no compile-time dependency on that control.
        /// The stored value is still a plain mask string.
        /// </summary>
        [Category("Формат")]
        [Localizable(true)]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the edit mask of a value in the current Property Editor.")]
        public String EditMask {
            get {
                return this.GetValue<String>("EditMask");
            }
            set {
                this.SetValue<String>("EditMask", value);
            }
        }

        /// <summary>
        /// EditMask and EditMaskType are stored under separate keys and fall back separately. When
        /// a member is bound, a node that sets only EditMask still takes EditMaskType from the
        /// member, so both may need setting together for a consistent mask.
        /// </summary>
        [Category("Формат")]
        [Description("Specifies the edit mask type of a value in the current Property Editor.")]
        public EditMaskType EditMaskType {
            get {
                return this.GetValue<EditMaskType>("EditMaskType");
            }
            set {
                this.SetValue<EditMaskType>("EditMaskType", value);
            }
        }

        [Description("Specifies whether the current Property Editor displays a password to determine whether its value should be typed as a password.")]
        [Category("Поведение")]
        public Boolean IsPassword {
            get {
                return this.GetValue<Boolean>("IsPassword");
            }
            set {
                this.SetValue<Boolean>("IsPassword", value);
            }
        }

        /// <summary>
        /// Localizable(true) marks this string, like the captions and NullText, as one that may
        /// hold a different value per language in the model.
        /// </summary>
        [Description("Specifies the display format of a value in the current Property Editor.")]
        [Localizable(true)]
        [Category("Формат")]
        public String DisplayFormat {
            get {
                return this.GetValue<String>("DisplayFormat");
            }
            set {
                this.SetValue<String>("DisplayFormat", value);
            }
        }

        /// <summary>
        /// Caption carries no Category attribute, so a property grid that groups by category places
        /// it in its default group rather than beside the other appearance settings.
        /// </summary>
        [Description("Specifies the caption of the current Property Editor.")]
        [Localizable(true)]
        public String Caption {
            get {
                return this.GetValue<String>("Caption");
            }
            set {
                this.SetValue<String>("Caption", value);
            }
        }

        [Category("Макет")]
        [Description("Specifies the row count of a Property Editor.")]
        public Int32 RowCount {
            get {
                return this.GetValue<Int32>("RowCount");
            }
            set {
                this.SetValue<Int32>("RowCount", value);
            }
        }

        [Description("Specifies whether or not the current Property Editor should be read-only.")]
        [Category("Поведение")]
        public Boolean AllowEdit {
            get {
                // When no ModelMember is bound, the calculator returns false, so the editor reads
                // as not editable unless this node sets the value itself.
                return this.GetValue<Boolean>("AllowEdit");
            }
            set {
                this.SetValue<Boolean>("AllowEdit", value);
            }
        }

        /// <summary>
        /// This names a property of the looked-up object. Its fallback is the member's
        /// LookupProperty, or null with no member, and it is independent of LookupEditorMode.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies the property whose value is displayed in the text editor of the current Property Editor, if it represents a Lookup Property Editor.")]
        public String LookupProperty {
            get {
                return this.GetValue<String>("LookupProperty");
            }
            set {
                this.SetValue<String>("LookupProperty", value);
            }
        }

        /// <summary>
        /// Per its Description, this mode matters only while DataSourceProperty is null.
        /// DataSourcePropertyIsNullCriteria below supplies the criteria text used alongside it, and
        /// each of the two falls back to the member on its own.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies objects displayed in the current Lookup Property Editor, when the IModelMemberViewItem.DataSourceProperty property is null (Nothing in VB).")]
        public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode {
            get {
                return this.GetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode");
            }
            set {
                this.SetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode", value);
            }
        }

        /// <summary>
        /// Criteria are kept as a string. The Editor attribute attaches a criteria editing control
        /// in the designer, but nothing in this class parses or checks the text, so any string is
        /// stored exactly as given.
        /// </summary>
        [Category("Данные")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the criteria upon which a list of objects is formed in the current lookup Property Editor.")]
        public String DataSourcePropertyIsNullCriteria {
            get {
                return this.GetValue<String>("DataSourcePropertyIsNullCriteria");
            }
            set {
                this.SetValue<String>("DataSourcePropertyIsNullCriteria", value);
            }
        }

        /// <summary>
        /// This differs from DataSourceCriteriaProperty above. This one holds the criteria text
        /// itself, while that one holds the name of a property that supplies the criteria.
        /// </summary>
        [Description("Specifies filtering criteria for the current Property Editor, if it displays a reference property.")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Данные")]
        public String DataSourceCriteria {
            get {
                return this.GetValue<String>("DataSourceCriteria");
            }
            set {
                this.SetValue<String>("DataSourceCriteria", value);
            }
        }

        /// <summary>
        /// The true and false captions and images each fall back on their own. Setting only
        /// CaptionForTrue on the node leaves CaptionForFalse coming from the member, or null when
        /// none is bound.
        /// </summary>
        [Category("Внешний вид")]
        [Localizable(true)]
        [Description("Specifies the caption for the true value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
        public String CaptionForTrue {
            get {
                return this.GetValue<String>("CaptionForTrue");
            }
            set {
                this.SetValue<String>("CaptionForTrue", value);
            }
        }

        [Category("Внешний вид")]
        [Description("Specifies the caption for the false value of the current Property Editor, if this Property Editor displays a property of the Boolean type.")]
        [Localizable(true)]
        public String CaptionForFalse {
            get {
                return this.GetValue<String>("CaptionForFalse");
            }
            set {
                this.SetValue<String>("CaptionForFalse", value);
            }
        }

        /// <summary>
        /// This holds an image name, not image data. The Editor attribute attaches an image gallery
        /// picker in the designer, and the calculator copies the member's name string unchanged.
        /// </summary>
        [Description("Specifies the name of the image that is displayed for the property's True value.")]
        [Category("Внешний вид")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public String ImageForTrue {
            get {
                return this.GetValue<String>("ImageForTrue");
            }
            set {
                this.SetValue<String>("ImageForTrue", value);
            }
        }

        [Description("Specifies the name of the image that is displayed for the property's False value.")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Внешний вид")]
        public String ImageForFalse {
            get {
                return this.GetValue<String>("ImageForFalse");
            }
            set {
                this.SetValue<String>("ImageForFalse", value);
            }
        }

        /// <summary>
        /// The attribute marks Zoom as the default for the designer. When no ModelMember is bound,
        /// the calculator returns default(ImageSizeMode).
        /// </summary>
        [DefaultValue(ImageSizeMode.Zoom)]
        [Description("Specifies how the current Property Editor must resize images.")]
        [Category("Поведение")]
        public ImageSizeMode ImageSizeMode {
            get {
                return this.GetValue<ImageSizeMode>("ImageSizeMode");
            }
            set {
                this.SetValue<ImageSizeMode>("ImageSizeMode", value);
            }
        }

        /// <summary>
        /// Values are stored as one string separated by semicolons. An empty string or null gives
        /// no predefined values.
        /// </summary>
        [Description("Specifies predefined values for the current Property Editor, separated by semicolons.")]
        [Localizable(true)]
        [Category("Данные")]
        public String PredefinedValues {
            get {
                return this.GetValue<String>("PredefinedValues");
            }
            set {
                this.SetValue<String>("PredefinedValues", value);
            }
        }

        [Category("Поведение")]
        [Description("Specifies the mode of the current Lookup Property Editor.")]
        public LookupEditorMode LookupEditorMode {
            get {
                return this.GetValue<LookupEditorMode>("LookupEditorMode");
            }
            set {
                this.SetValue<LookupEditorMode>("LookupEditorMode", value);
            }
        }

        [Description("Specifies whether the property editor's control value should be passed to the property of a bound object as soon as possible when the value is changed by user. For instance, it allows you to enforce updating other displayed values that are calculated based on the current property.")]
        [Category("Поведение")]
        public Boolean ImmediatePostData {
            get {
                return this.GetValue<Boolean>("ImmediatePostData");
            }
            set {
                this.SetValue<Boolean>("ImmediatePostData", value);
            }
        }

        /// <summary>
        /// PropertyEditorTypes is getter-only and comes from the member's own list.
        /// PropertyEditorType below holds the single type chosen for this editor, and the two fall
        /// back independently.
        /// </summary>
        public IEnumerable<Type> PropertyEditorTypes {
            get {
                return this.GetValue<IEnumerable<Type>>("PropertyEditorTypes");
            }
        }

        /// <summary>
        /// RefreshProperties.All tells a property grid to requery every property after this one
        /// changes. The TypeConverter, named by string, converts between the stored text and a Type
        /// in the designer.
        /// </summary>
        [Category("Внешний вид")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Description("Specifies the Property Editor that is used for the current property in a UI.")]
        public Type PropertyEditorType {
            get {
                return this.GetValue<Type>("PropertyEditorType");
            }
            set {
                this.SetValue<Type>("PropertyEditorType", value);
            }
        }

        [Category("Поведение")]
        [Description("Specifies whether or not a user can clear a value in the lookup editor.")]
        public Boolean AllowClear {
            get {
                return this.GetValue<Boolean>("AllowClear");
            }
            set {
                this.SetValue<Boolean>("AllowClear", value);
            }
        }

        /// <summary>
        /// Falls back to the member's NullText. When no member is bound it returns null.
        /// </summary>
        [Category("Misc")]
        [Localizable(true)]
        [Description("Specifies the text that a Property Editor displays when its value is null or String.Empty. WinForms Property Editors also show this text if their value is DBNull.Value")]
        public String NullText {
            get {
                return this.GetValue<String>("NullText");
            }
            set {
                this.SetValue<String>("NullText", value);
            }
        }

        /// <summary>
        /// The designer default is the empty string, while GetToolTipCalculator yields null when no
        /// member is bound. Code that tests for "no tooltip" should accept both null and "".
        /// </summary>
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Specifies the tooltip text.")]
        [Localizable(true)]
        [DefaultValue("")]
        public String ToolTip {
            get {
                return this.GetValue<String>("ToolTip");
            }
            set {
                this.SetValue<String>("ToolTip", value);
            }
        }

        /// <summary>
        /// The designer default is true. No calculator for this property is shown.
        /// </summary>
        [Category("Spreadsheet Settings")]
        [Description("")]
        [DefaultValue(true)]
        public Boolean EnableFormulaBar {
            // DefaultValue(true) on this property only tells designers which value counts as
            // unchanged. The attribute itself does not make GetValue<Boolean> return true.
            get {
                return this.GetValue<Boolean>("EnableFormulaBar");
            }
            set {
                this.SetValue<Boolean>("EnableFormulaBar", value);
            }
        }

        /// <summary>
        /// This class defines no calculator for MenuManagerType, so this is a plain stored setting
        /// and is not copied from ModelMember.
        /// </summary>
        [Description("Specifies the menu type used by the Rich Text and Spreadsheet Property Editors.")]
        [Category("Office Settings")]
        public DefaultMenuManagerType MenuManagerType {
            get {
                return this.GetValue<DefaultMenuManagerType>("MenuManagerType");
            }
            set {
                this.SetValue<DefaultMenuManagerType>("MenuManagerType", value);
            }
        }

        /// <summary>
        /// LinkViews is getter-only and lists the list views that LinkView may refer to. Both are
        /// computed by the SystemModule link view domain logic with this node as the argument.
        /// </summary>
        public IModelList<IModelListView> LinkViews {
            get {
                return this.GetValue<IModelList<IModelListView>>("LinkViews");
            }
        }

        [Category("Внешний вид")]
        public IModelListView LinkView {
            get {
                return this.GetValue<IModelListView>("LinkView");
            }
            set {
                this.SetValue<IModelListView>("LinkView", value);
            }
        }

        /// <summary>
        /// As with ToolTip, the designer default is "", while the calculator gives null when the
        /// member lacks tooltip options or is missing.
        /// </summary>
        [Description("Specifies the title of the tooltip. Has effect in Windows Forms applications only.")]
        [DefaultValue("")]
        [Localizable(true)]
        public String ToolTipTitle {
            get {
                return this.GetValue<String>("ToolTipTitle");
            }
            set {
                this.SetValue<String>("ToolTipTitle", value);
            }
        }

        [Description("Specifies the tooltip icon. Has effect in Windows Forms applications only.")]
        [DefaultValue(ToolTipIconType.None)]
        public ToolTipIconType ToolTipIconType {
            get {
                return this.GetValue<ToolTipIconType>("ToolTipIconType");
            }
            set {
                this.SetValue<ToolTipIconType>("ToolTipIconType", value);
            }
        }

        /// <summary>
        /// This instance is used only by GetModelMemberCalculator. The other domain-logic calls use
        /// static methods and need no instance.
        /// </summary>
        private DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic = new DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic();

        private global::Ixlatro.Calculation.Module.LayoutGroupLogic logic_Ixlatro_Calculation_Module_LayoutGroupLogic = new global::Ixlatro.Calculation.Module.LayoutGroupLogic();

        /// <summary>
        /// The node id and node info are passed straight to ModelNode. This class adds no state
        /// beyond the two logic fields.
        /// </summary>
        public ModelPropertyEditor(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId) : 
                base(nodeInfo, nodeId) {
        }

        /// <summary>
        /// Factory with the signature the model core expects for creating nodes. It always returns
        /// a new ModelPropertyEditor.
        /// </summary>
        public static ModelNode ModelPropertyEditor_CreateNode(ModelNodeInfo nodeInfo, System.String nodeId) {
            // Each call builds a fresh node, passing nodeInfo and nodeId through unchanged to the
            // constructor, which hands them to ModelNode.
            return new ModelPropertyEditor(nodeInfo, nodeId);
        }

        /// <summary>
        /// Resolves which member this editor shows when ModelMember is not set directly on the
        /// node. Every member-based fallback below depends on its result.
        /// </summary>
        public IModelMember GetModelMemberCalculator() {
            return logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic.Get_ModelMember(this);
        }

        /// <summary>
        /// The static calculator wrappers cast their node to ModelPropertyEditor. Passing any other
        /// ModelNode throws InvalidCastException. Each wrapper boxes value-type results as Object.
        /// </summary>
        public static Object GetStaticModelMemberCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetModelMemberCalculator();
        }

        /// <summary>
        /// DataSourceProperty has no local fallback. The value comes entirely from the framework's
        /// member view item logic.
        /// </summary>
        public System.String GetDataSourcePropertyCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_DataSourceProperty(this);
        }

        /// <summary>
        /// A string result is already a reference, so this wrapper returns it as Object without
        /// boxing, and a null result stays null.
        /// </summary>
        public static Object GetStaticDataSourcePropertyCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetDataSourcePropertyCalculator();
        }

        public System.String GetDataSourceCriteriaPropertyCalculator() {
            // This passes this node to the static domain logic and returns its string as is,
            // including null. No ModelMember check is made here.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_DataSourceCriteriaProperty(this);
        }

        public static Object GetStaticDataSourceCriteriaPropertyCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetDataSourceCriteriaPropertyCalculator();
        }

        /// <summary>
        /// MaxLength comes from the domain logic, not from ModelMember, so it is not subject to the
        /// null-member rule that the later calculators follow.
        /// </summary>
        public System.Int32 GetMaxLengthCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_MaxLength(this);
        }

        public static Object GetStaticMaxLengthCalculator(ModelNode node) {
            // The Int32 from GetMaxLengthCalculator is boxed here. A caller must unbox it as
            // Int32, so reading the Object as another numeric type throws InvalidCastException.
            return ((ModelPropertyEditor)(node)).GetMaxLengthCalculator();
        }

        public IModelList<IModelView> GetViewsCalculator() {
            // The list returned here is what the getter-only Views property shows. It is computed
            // fresh by the domain logic on each call and not cached in this class.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_Views(this);
        }

        public static Object GetStaticViewsCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetViewsCalculator();
        }

        public IModelView GetParentViewCalculator() {
            // This delegates with this node and does not depend on ModelMember, so a node with no
            // bound member can still report a parent view.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ParentView(this);
        }

        public static Object GetStaticParentViewCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetParentViewCalculator();
        }

        public System.Int32 GetImageEditorCustomHeightCalculator() {
            // Like the fixed width and height calculators below, this delegates entirely to the
            // domain logic and makes no ModelMember check of its own.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ImageEditorCustomHeight(this);
        }

        public static Object GetStaticImageEditorCustomHeightCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImageEditorCustomHeightCalculator();
        }

        public DevExpress.Persistent.Base.ImageEditorMode GetImageEditorModeCalculator() {
            // The enum result is returned directly. The static wrapper below boxes it as an
            // ImageEditorMode value inside an Object.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ImageEditorMode(this);
        }

        public static Object GetStaticImageEditorModeCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImageEditorModeCalculator();
        }

        public System.Int32 GetImageEditorFixedWidthCalculator() {
            // This is the same delegation as the custom-height calculator. Width and height are
            // computed by separate calls, so one can change without the other.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ImageEditorFixedWidth(this);
        }

        public static Object GetStaticImageEditorFixedWidthCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImageEditorFixedWidthCalculator();
        }

        public System.Int32 GetImageEditorFixedHeightCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_ImageEditorFixedHeight(this);
        }

        public static Object GetStaticImageEditorFixedHeightCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImageEditorFixedHeightCalculator();
        }

        /// <summary>
        /// This is the pattern for the calculators that follow. When ModelMember is null it returns
        /// a neutral value (null, false, 0 or default), otherwise the member's own setting. For
        /// example, with no member bound, EditMask is null and RowCount is 0.
        /// </summary>
        public System.String GetEditMaskCalculator() {
            // Reading ModelMember here goes through its GetValue. A member stored on the node and
            // one resolved by GetModelMemberCalculator both pass this check.
            if ((this.ModelMember == null)) {
                return null;
            }
            // This is the second read of ModelMember. It returns the member's own EditMask, which
            // may itself be null, so a null result does not prove that no member is bound.
            return this.ModelMember.EditMask;
        }

        public static Object GetStaticEditMaskCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetEditMaskCalculator();
        }

        /// <summary>
        /// default(EditMaskType) is the enum's zero value, used when no member is bound.
        /// </summary>
        public DevExpress.ExpressApp.Editors.EditMaskType GetEditMaskTypeCalculator() {
            if ((this.ModelMember == null)) {
                return default(EditMaskType);
            }
            // With a member bound, its EditMaskType passes straight through and this node adds
            // nothing on top. Only the node's own stored value can override it.
            return this.ModelMember.EditMaskType;
        }

        public static Object GetStaticEditMaskTypeCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetEditMaskTypeCalculator();
        }

        /// <summary>
        /// With no member bound, IsPassword is false, so the value is shown in plain text.
        /// </summary>
        public System.Boolean GetIsPasswordCalculator() {
            if ((this.ModelMember == null)) {
                return false;
            }
            return this.ModelMember.IsPassword;
        }

        public static Object GetStaticIsPasswordCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetIsPasswordCalculator();
        }

        public System.String GetDisplayFormatCalculator() {
            // The unbound result is null, not an empty string. Callers should test for null before
            // passing the format to String.Format, which throws ArgumentNullException on a null
            // format.
            if ((this.ModelMember == null)) {
                return null;
            }
            return this.ModelMember.DisplayFormat;
        }

        public static Object GetStaticDisplayFormatCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetDisplayFormatCalculator();
        }

        public System.String GetCaptionCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // For example, a bound member whose Caption is "Total" yields "Total". With no member
            // the result is null rather than the node's Id.
            return this.ModelMember.Caption;
        }

        public static Object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetCaptionCalculator();
        }

        /// <summary>
        /// Zero is returned when no member is bound. Any meaning of a zero row count is left to the
        /// editor that reads it.
        /// </summary>
        public System.Int32 GetRowCountCalculator() {
            if ((this.ModelMember == null)) {
                return 0;
            }
            return this.ModelMember.RowCount;
        }

        public static Object GetStaticRowCountCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetRowCountCalculator();
        }

        public System.Boolean GetAllowEditCalculator() {
            if ((this.ModelMember == null)) {
                return false;
            }
            // With a member bound, its AllowEdit passes through unchanged, so a member marked
            // editable makes this editor editable unless the node stores false.
            return this.ModelMember.AllowEdit;
        }

        public static Object GetStaticAllowEditCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetAllowEditCalculator();
        }

        public System.String GetLookupPropertyCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // The member's LookupProperty is copied as is. No check is made that the named
            // property exists on the looked-up type.
            return this.ModelMember.LookupProperty;
        }

        public static Object GetStaticLookupPropertyCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetLookupPropertyCalculator();
        }

        /// <summary>
        /// With no member bound, the null-source mode is the enum's zero value.
        /// </summary>
        public DataSourcePropertyIsNullMode GetDataSourcePropertyIsNullModeCalculator() {
            if ((this.ModelMember == null)) {
                return default(DataSourcePropertyIsNullMode);
            }
            return this.ModelMember.DataSourcePropertyIsNullMode;
        }

        public static Object GetStaticDataSourcePropertyIsNullModeCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetDataSourcePropertyIsNullModeCalculator();
        }

        public System.String GetDataSourcePropertyIsNullCriteriaCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // This is paired with GetDataSourcePropertyIsNullModeCalculator above. Both read the
            // same member, but each returns on its own, so a node may override one and inherit the
            // other.
            return this.ModelMember.DataSourcePropertyIsNullCriteria;
        }

        public static Object GetStaticDataSourcePropertyIsNullCriteriaCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetDataSourcePropertyIsNullCriteriaCalculator();
        }

        public System.String GetDataSourceCriteriaCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            return this.ModelMember.DataSourceCriteria;
        }

        public static Object GetStaticDataSourceCriteriaCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetDataSourceCriteriaCalculator();
        }

        public System.String GetCaptionForTrueCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // The true and false captions use identical null checks against the same member, so
            // with no member both are null together.
            return this.ModelMember.CaptionForTrue;
        }

        public static Object GetStaticCaptionForTrueCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetCaptionForTrueCalculator();
        }

        public System.String GetCaptionForFalseCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            return this.ModelMember.CaptionForFalse;
        }

        public static Object GetStaticCaptionForFalseCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetCaptionForFalseCalculator();
        }

        public System.String GetImageForTrueCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            return this.ModelMember.ImageForTrue;
        }

        public static Object GetStaticImageForTrueCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImageForTrueCalculator();
        }

        public System.String GetImageForFalseCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            return this.ModelMember.ImageForFalse;
        }

        public static Object GetStaticImageForFalseCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImageForFalseCalculator();
        }

        public DevExpress.Persistent.Base.ImageSizeMode GetImageSizeModeCalculator() {
            if ((this.ModelMember == null)) {
                // This returns default(ImageSizeMode), not ImageSizeMode.Zoom from the property's
                // DefaultValue attribute. The two agree only if Zoom is the enum's zero value.
                return default(ImageSizeMode);
            }
            return this.ModelMember.ImageSizeMode;
        }

        public static Object GetStaticImageSizeModeCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImageSizeModeCalculator();
        }

        public System.String GetPredefinedValuesCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // The member's semicolon-separated string is returned whole. Splitting it into
            // separate values is left to whoever reads PredefinedValues.
            return this.ModelMember.PredefinedValues;
        }

        public static Object GetStaticPredefinedValuesCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetPredefinedValuesCalculator();
        }

        public LookupEditorMode GetLookupEditorModeCalculator() {
            if ((this.ModelMember == null)) {
                // The enum default is returned when no member is bound. Which mode that is depends
                // on the member order of LookupEditorMode.
                return default(LookupEditorMode);
            }
            return this.ModelMember.LookupEditorMode;
        }

        public static Object GetStaticLookupEditorModeCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetLookupEditorModeCalculator();
        }

        public System.Boolean GetImmediatePostDataCalculator() {
            if ((this.ModelMember == null)) {
                return false;
            }
            // With a member bound, its ImmediatePostData passes through. With none bound the
            // result is false until the node stores true.
            return this.ModelMember.ImmediatePostData;
        }

        public static Object GetStaticImmediatePostDataCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetImmediatePostDataCalculator();
        }

        /// <summary>
        /// With no member bound this returns null, not an empty sequence. Callers that enumerate
        /// the result must check for null first.
        /// </summary>
        public IEnumerable<Type> GetPropertyEditorTypesCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // The member's sequence is returned as the member supplies it. This class neither
            // copies nor filters the types.
            return this.ModelMember.PropertyEditorTypes;
        }

        public static Object GetStaticPropertyEditorTypesCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetPropertyEditorTypesCalculator();
        }

        /// <summary>
        /// A null result means no editor type is chosen here, and the choice is left to the code
        /// that creates the editor.
        /// </summary>
        public Type GetPropertyEditorTypeCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // The member's chosen editor type is returned unchanged. It is not checked against
            // PropertyEditorTypes above, so the two are not forced to agree here.
            return this.ModelMember.PropertyEditorType;
        }

        public static Object GetStaticPropertyEditorTypeCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetPropertyEditorTypeCalculator();
        }

        /// <summary>
        /// AllowClear comes from the domain logic, not from ModelMember, unlike the neighbouring
        /// lookup settings.
        /// </summary>
        public System.Boolean GetAllowClearCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberViewItemDomainLogic.Get_AllowClear(this);
        }

        public static Object GetStaticAllowClearCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetAllowClearCalculator();
        }

        public System.String GetNullTextCalculator() {
            if ((this.ModelMember == null)) {
                return null;
            }
            // For example, a member with NullText "(none)" makes this return "(none)". The same
            // text then applies to null and empty values alike, as the property's Description
            // states.
            return this.ModelMember.NullText;
        }

        public static Object GetStaticNullTextCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetNullTextCalculator();
        }

        public System.String GetToolTipCalculator() {
            // The tooltip text uses the plain null check, while ToolTipTitle and ToolTipIconType
            // below use a type test. With a member bound, the text may come from it while the
            // title still falls back to null.
            if ((this.ModelMember == null)) {
                return null;
            }
            return this.ModelMember.ToolTip;
        }

        public static Object GetStaticToolTipCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetToolTipCalculator();
        }

        /// <summary>
        /// Both link view calculators use the SystemModule domain logic. They do not depend on
        /// ModelMember being non-null in this class.
        /// </summary>
        public IModelList<IModelListView> GetLinkViewsCalculator() {
            return DevExpress.ExpressApp.SystemModule.ModelPropertyEditorLinkViewDomainLogic.Get_LinkViews(this);
        }

        public static Object GetStaticLinkViewsCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetLinkViewsCalculator();
        }

        public IModelListView GetLinkViewCalculator() {
            // LinkView is picked by the same SystemModule domain logic as LinkViews, passing this
            // node. ModelMember is not consulted.
            return DevExpress.ExpressApp.SystemModule.ModelPropertyEditorLinkViewDomainLogic.Get_LinkView(this);
        }

        public static Object GetStaticLinkViewCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetLinkViewCalculator();
        }

        /// <summary>
        /// This uses a type check rather than a null check. A member that does not implement
        /// IModelToolTipOptions gives null here, the same as a missing member. A null ModelMember
        /// also fails the "is" test.
        /// </summary>
        public System.String GetToolTipTitleCalculator() {
            // The is test both rejects null and confirms the interface, and the cast on the next
            // line relies on that test.
            if ((this.ModelMember is IModelToolTipOptions)) {
                return ((IModelToolTipOptions)(this.ModelMember)).ToolTipTitle;
            }
            return null;
        }

        public static Object GetStaticToolTipTitleCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetToolTipTitleCalculator();
        }

        /// <summary>
        /// As with ToolTipTitle, a member without tooltip options, or no member at all, gives
        /// default(ToolTipIconType).
        /// </summary>
        public ToolTipIconType GetToolTipIconTypeCalculator() {
            // This uses the same type test as the title calculator, so the title and the icon fall
            // back together whenever the member lacks tooltip options.
            if ((this.ModelMember is IModelToolTipOptions)) {
                return ((IModelToolTipOptions)(this.ModelMember)).ToolTipIconType;
            }
            return default(ToolTipIconType);
        }

        public static Object GetStaticToolTipIconTypeCalculator(ModelNode node) {
            return ((ModelPropertyEditor)(node)).GetToolTipIconTypeCalculator();
        }

        /// <summary>
        /// This is an explicit implementation for IModelViewItem. Both interface Ids forward to the
        /// single base Id, so renaming through either interface changes the same node identifier.
        /// </summary>
        String DevExpress.ExpressApp.Model.IModelViewItem.Id {
            get {
                return base.Id;
            }
            set {
                // Assigning here writes ModelNode.Id directly. There is no separate field to keep
                // in step with the IModelLayoutElement view of the same identifier.
                base.Id = value;
            }
        }

        /// <summary>
        /// This explicit implementation for IModelLayoutElement shares the same base Id as
        /// IModelViewItem.Id above, so the two can never disagree.
        /// </summary>
        String DevExpress.ExpressApp.Model.IModelLayoutElement.Id {
            get {
                return base.Id;
            }
            set {
                base.Id = value;
            }
        }
    }
}
