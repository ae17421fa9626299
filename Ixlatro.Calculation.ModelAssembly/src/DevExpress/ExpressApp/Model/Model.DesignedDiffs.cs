/*
 * Represents one business class as a node of an application model. Its value properties read and
 * write typed entries through the base node's GetValue and SetValue, using a string key equal to
 * the property name. Its child collections come from the base indexer, cast to their interface
 * types. Member lookups and all but two calculators hand this node to static domain-logic classes.
 * Each calculator comes as a typed instance method plus a static twin that casts a ModelNode to
 * ModelClass and calls it. The KeyProperty and IsCloneable calculators instead walk up BaseClass,
 * and the class declares no fields of its own.
 */
#pragma warning disable 1591,1573,0419,0219
using System;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.ExpressApp.Model {
    /// <summary>
    /// This is the application-model node for one business class. Its value properties read a
    /// stored value by name. Unset values fall back to the Get...Calculator methods below, which
    /// derive defaults from the type info, the base class or the domain logic.
    /// </summary>
    public class ModelClass : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Model.IModelClass, DevExpress.ExpressApp.Model.IModelClassDesignable, DevExpress.ExpressApp.SystemModule.IModelClassShowAutoFilterRow, DevExpress.ExpressApp.SystemModule.IModelClassShowFindPanel, DevExpress.ExpressApp.Model.IModelClassReportsVisibility, DevExpress.ExpressApp.CloneObject.IModelClassCloneable, DevExpress.ExpressApp.ConditionalAppearance.IModelConditionalAppearance, DevExpress.ExpressApp.FileAttachments.Win.IModelCommonFileTypeFilters, DevExpress.ExpressApp.SystemModule.IModelClassNewItemRow, DevExpress.ExpressApp.SystemModule.IModelClassNavigation, DevExpress.ExpressApp.Model.IModelNode {
        /// <summary>
        /// The getter asks the base node for the entry keyed "AllMembers" as an IModelList of
        /// member nodes. GetAllMembersCalculator is the method in this class that builds a list of
        /// that type, through ModelClassLogic.Get_AllMembers.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelMember> AllMembers {
            // AllMembers has no setter, so it is always computed and can never be overridden in
            // the model.
            get { return GetValue<DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelMember>>("AllMembers"); }
        }
        /// <summary>
        /// If the base indexer returns null, the explicit cast passes null through. If it returns a
        /// node of another interface type, the cast throws InvalidCastException rather than
        /// yielding null.
        /// </summary>
        [System.ComponentModel.Description("Provides access to the OwnMembers node.")]
        public DevExpress.ExpressApp.Model.IModelBOModelClassMembers OwnMembers {
            // OwnMembers, InterfaceLinks, AppearanceRules and FileTypeFilters are child nodes
            // reached through the indexer, not values. Editing them changes the nodes, not a
            // stored value on this class.
            get { return ((DevExpress.ExpressApp.Model.IModelBOModelClassMembers)(base["OwnMembers"])); }
        }
        /// <summary>
        /// Like OwnMembers, the child stored under "InterfaceLinks" is cast to
        /// IModelClassInterfaces. A null child comes back as null, and a child of the wrong type
        /// throws InvalidCastException at this line.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelClassInterfaces InterfaceLinks {
            get { return ((DevExpress.ExpressApp.Model.IModelClassInterfaces)(base["InterfaceLinks"])); }
        }
        /// <summary>
        /// This read-only list of candidate editor types has its calculator in EditorFactoryLogics.
        /// That is the same logic class that computes the EditorType default, so a change there can
        /// affect both values.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Type> ListEditorsType {
            get { return GetValue<System.Collections.Generic.IEnumerable<System.Type>>("ListEditorsType"); }
        }
        /// <summary>
        /// TypeInfo has no calculator in this class. GetKeyPropertyCalculator reads it for root
        /// classes and handles a null TypeInfo as well as a TypeInfo without a key member.
        /// </summary>
        public DevExpress.ExpressApp.DC.ITypeInfo TypeInfo {
            get { return GetValue<DevExpress.ExpressApp.DC.ITypeInfo>("TypeInfo"); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Indicates the current class type.")]
        public string Name {
            // Name has no setter. It identifies the class node and cannot be changed through the
            // model.
            get { return GetValue<string>("Name"); }
        }
        /// <summary>
        /// ShortName is read-only here. Its computed value comes from ModelClassLogic.Get_ShortName
        /// through GetShortNameCalculator.
        /// </summary>
        public string ShortName {
            get { return GetValue<string>("ShortName"); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Indicates the current class' base class.")]
        public DevExpress.ExpressApp.Model.IModelClass BaseClass {
            // BaseClass is read-only and can be null for a root class. The KeyProperty and
            // IsCloneable defaults depend on that null case.
            get { return GetValue<DevExpress.ExpressApp.Model.IModelClass>("BaseClass"); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Specifies the property that is considered a key.")]
        public string KeyProperty {
            // The string key must stay identical to the property name. Otherwise a stored value
            // and its calculator would no longer pair up.
            get { return GetValue<string>("KeyProperty"); }
            // A value stored here also becomes visible to subclasses that store none. Their
            // GetKeyPropertyCalculator returns BaseClass.KeyProperty, which reads this entry.
            set { SetValue<string>("KeyProperty", value); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Specifies the property that represents the current class in a Property Editor by d" +
            "efault.")]
        public string DefaultProperty {
            // The value is a member name held as plain text. FindMember, below, is the way to turn
            // such a name into a member node.
            get { return GetValue<string>("DefaultProperty"); }
            set { SetValue<string>("DefaultProperty", value); }
        }
        [System.ComponentModel.Category("Данные")]
        [System.ComponentModel.Description("Specifies the property that is considered an analog of the BaseObject.Oid proper" +
            "ty, to use more suitable values.")]
        public string FriendlyKeyProperty {
            // FriendlyKeyProperty is stored as text, like KeyProperty. Its computed value comes
            // from ModelClassLogic.Get_FriendlyKeyProperty, not from the base class chain.
            get { return GetValue<string>("FriendlyKeyProperty"); }
            set { SetValue<string>("FriendlyKeyProperty", value); }
        }
        [System.ComponentModel.Category("Формат")]
        [System.ComponentModel.Description("Specifies the format of the current class caption.")]
        [System.ComponentModel.Localizable(true)]
        public string ObjectCaptionFormat {
            // The Localizable(true) attribute on this property and on Caption tells
            // component-model tooling to treat these strings as per-culture resources. That is why
            // a format or caption may differ from one culture to another.
            get { return GetValue<string>("ObjectCaptionFormat"); }
            set { SetValue<string>("ObjectCaptionFormat", value); }
        }
        [System.ComponentModel.Description("Specifies the current class' caption.")]
        [System.ComponentModel.Localizable(true)]
        public string Caption {
            // Caption's getter reads the "Caption" entry. This class has no GetCaptionCalculator,
            // so any computed caption must come from outside this class.
            get { return GetValue<string>("Caption"); }
            set { SetValue<string>("Caption", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies the name of the image that is displayed for the current class.")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Ex" +
            "pressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d70" +
            "0e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral" +
            ", PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            // The Editor attribute names both the image-gallery editor and UITypeEditor by
            // assembly-qualified strings. They are resolved by name only when a designer asks for
            // them, so this class needs no compile-time reference to the Windows editor assembly.
            get { return GetValue<string>("ImageName"); }
            set { SetValue<string>("ImageName", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies the name of the image that is displayed in the default Detail View of " +
            "the current class.")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Ex" +
            "pressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d70" +
            "0e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral" +
            ", PublicKeyToken=b03f5f7f11d50a3a")]
        public string DefaultListViewImage {
            // DefaultListViewImage, ImageName and DefaultDetailViewImage each have their own
            // ModelClassLogic calculator. They do not read one another in this class.
            get { return GetValue<string>("DefaultListViewImage"); }
            set { SetValue<string>("DefaultListViewImage", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies the name of the image that is displayed in the default Detail View of " +
            "the current class.")]
        [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Ex" +
            "pressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d70" +
            "0e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral" +
            ", PublicKeyToken=b03f5f7f11d50a3a")]
        public string DefaultDetailViewImage {
            get { return GetValue<string>("DefaultDetailViewImage"); }
            set { SetValue<string>("DefaultDetailViewImage", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Indicates whether the current class can represent an item in the New Action, whe" +
            "n objects of another type are displayed in the List View.")]
        public bool IsCreatableItem {
            // GetValue<bool> returns a value type, so callers get true or false and never null.
            // Its computed value comes from ModelClassLogic.Get_IsCreatableItem.
            get { return GetValue<bool>("IsCreatableItem"); }
            set { SetValue<bool>("IsCreatableItem", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Specifies whether inplace editing is allowed in the default List View.")]
        public bool DefaultListViewAllowEdit {
            // DefaultValue(false) only tells designers and serializers which value counts as the
            // default. It assigns nothing, and GetDefaultListViewAllowEditCalculator may compute
            // another value.
            get { return GetValue<bool>("DefaultListViewAllowEdit"); }
            set { SetValue<bool>("DefaultListViewAllowEdit", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.DefaultValue(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly)]
        [System.ComponentModel.Description("Specifies whether to display the default Detail View near the current List View." +
            "")]
        public DevExpress.ExpressApp.MasterDetailMode DefaultListViewMasterDetailMode {
            // The DefaultValue of ListViewOnly is metadata only, as on DefaultListViewAllowEdit.
            // The value actually derived comes from
            // ModelClassLogic.Get_DefaultListViewMasterDetailMode.
            get { return GetValue<DevExpress.ExpressApp.MasterDetailMode>("DefaultListViewMasterDetailMode"); }
            set { SetValue<DevExpress.ExpressApp.MasterDetailMode>("DefaultListViewMasterDetailMode", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressA" +
            "pp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [System.ComponentModel.Description("Specifies the List Editor that is used for objects of the current class in a UI." +
            "")]
        public System.Type EditorType {
            // When unset, the list editor comes from GetEditorTypeCalculator.
            get { return GetValue<System.Type>("EditorType"); }
            // The TypeConverter attribute above names StringToTypeConverterBase, so a property
            // grid edits this Type as text and converts it back to a Type.
            set { SetValue<System.Type>("EditorType", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Specifies the default mode for Lookup Property Editors bound to reference proper" +
            "ties of the current type.")]
        public DevExpress.Persistent.Base.LookupEditorMode DefaultLookupEditorMode {
            // DefaultLookupEditorMode has no calculator in this class. Its getter returns whatever
            // GetValue yields for the "DefaultLookupEditorMode" key.
            get { return GetValue<DevExpress.Persistent.Base.LookupEditorMode>("DefaultLookupEditorMode"); }
            set { SetValue<DevExpress.Persistent.Base.LookupEditorMode>("DefaultLookupEditorMode", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies what List View is displayed for the current object in any scenario, b" +
            "y default.")]
        public DevExpress.ExpressApp.Model.IModelListView DefaultListView {
            // The default List View is a reference to another model node. Removing that view from
            // the model leaves this reference unresolved.
            get { return GetValue<DevExpress.ExpressApp.Model.IModelListView>("DefaultListView"); }
            // The setter stores a node reference, not a view id. Any IModelListView node can be
            // assigned, and no lookup or type check on it is made in this class.
            set { SetValue<DevExpress.ExpressApp.Model.IModelListView>("DefaultListView", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies what Lookup List View is displayed for the current object in any scen" +
            "ario, by default.")]
        public DevExpress.ExpressApp.Model.IModelListView DefaultLookupListView {
            // DefaultLookupListView has the same IModelListView type as DefaultListView, so either
            // list view node can be stored in either property. This class defines no calculator
            // for it.
            get { return GetValue<DevExpress.ExpressApp.Model.IModelListView>("DefaultLookupListView"); }
            set { SetValue<DevExpress.ExpressApp.Model.IModelListView>("DefaultLookupListView", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Specifies what Detail View is displayed for the current object in any scenario, " +
            "by default.")]
        public DevExpress.ExpressApp.Model.IModelDetailView DefaultDetailView {
            // DefaultDetailView also has no calculator here. Its getter and setter work directly
            // on the "DefaultDetailView" entry.
            get { return GetValue<DevExpress.ExpressApp.Model.IModelDetailView>("DefaultDetailView"); }
            set { SetValue<DevExpress.ExpressApp.Model.IModelDetailView>("DefaultDetailView", value); }
        }
        public bool IsDesigned {
            // IsDesigned carries no Category or Description attribute, and this class defines no
            // calculator for it.
            get { return GetValue<bool>("IsDesigned"); }
            set { SetValue<bool>("IsDesigned", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Specifies whether to display the Auto Filter Row in the default List View.")]
        public bool DefaultListViewShowAutoFilterRow {
            // The auto filter row default comes from ModelClassShowAutoFilterRowDomainLogic in
            // SystemModule, not from ModelClassLogic.
            get { return GetValue<bool>("DefaultListViewShowAutoFilterRow"); }
            set { SetValue<bool>("DefaultListViewShowAutoFilterRow", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Specifies the IModelListViewShowFindPanel.ShowFindPanel property\'s default value" +
            " for the current class's List Views.")]
        public bool DefaultListViewShowFindPanel {
            // The find panel default has its own domain-logic class,
            // DefaultListViewShowFindPanelDomainLogic, separate from the auto filter row logic
            // above.
            get { return GetValue<bool>("DefaultListViewShowFindPanel"); }
            set { SetValue<bool>("DefaultListViewShowFindPanel", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Specifies whether the current class can serve as a data source for ReportDataV2 " +
            "and Analysis objects.")]
        public bool IsVisibleInReports {
            // Report visibility is derived by ModelClassReportsVisibilityLogic, which receives
            // this node through GetIsVisibleInReportsCalculator.
            get { return GetValue<bool>("IsVisibleInReports"); }
            set { SetValue<bool>("IsVisibleInReports", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Indicates whether objects of the current class can be cloned.")]
        public bool IsCloneable {
            // A stored true or false here is what descendants read in GetIsCloneableCalculator
            // when they cast their BaseClass to IModelClassCloneable.
            get { return GetValue<bool>("IsCloneable"); }
            set { SetValue<bool>("IsCloneable", value); }
        }
        public DevExpress.ExpressApp.ConditionalAppearance.IModelAppearanceRules AppearanceRules {
            // AppearanceRules is a child node obtained through the base indexer and cast. A child
            // of another type makes the cast throw InvalidCastException.
            get { return ((DevExpress.ExpressApp.ConditionalAppearance.IModelAppearanceRules)(base["AppearanceRules"])); }
        }
        [System.ComponentModel.Description("Provides access to the Application Model's FileTypeFilters node.")]
        public DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilters FileTypeFilters {
            // FileTypeFilters follows the same indexer-and-cast pattern, with the same
            // InvalidCastException if the child has another type.
            get { return ((DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilters)(base["FileTypeFilters"])); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Indicate whether to display the new item row in the default editable List View.")]
        public DevExpress.ExpressApp.NewItemRowPosition DefaultListViewNewItemRowPosition {
            // The new item row position default comes from
            // DefaultListViewNewItemRowPositionDomainLogic, through the calculator near the end of
            // the class.
            get { return GetValue<DevExpress.ExpressApp.NewItemRowPosition>("DefaultListViewNewItemRowPosition"); }
            set { SetValue<DevExpress.ExpressApp.NewItemRowPosition>("DefaultListViewNewItemRowPosition", value); }
        }
        [System.ComponentModel.Category("Поведение")]
        [System.ComponentModel.Description("Indicates whether the current class can represent an item of the navigation cont" +
            "rol.")]
        public bool IsNavigationItem {
            // IsNavigationItem is a stored bool. Its computed value shares
            // ModelClassNavigationItemDomainLogic with NavigationGroupName.
            get { return GetValue<bool>("IsNavigationItem"); }
            set { SetValue<bool>("IsNavigationItem", value); }
        }
        [System.ComponentModel.Category("Внешний вид")]
        [System.ComponentModel.Description("Indicates the navigation control group to which the current class belongs, accor" +
            "ding to code.")]
        public string NavigationGroupName {
            // NavigationGroupName can be set independently of IsNavigationItem. Storing a group
            // name here does not change IsNavigationItem in this class.
            get { return GetValue<string>("NavigationGroupName"); }
            set { SetValue<string>("NavigationGroupName", value); }
        }
        /// <summary>
        /// Nodes are built by the model loader through ModelClass_CreateNode. This constructor adds
        /// nothing beyond the base node state.
        /// </summary>
        public ModelClass(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// FindMember searches all members, including inherited ones. FindOwnMember, below, only
        /// covers this class's own members.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelMember FindMember(string memberName) {
            // The lookup passes this node and the name straight to ModelClassLogic.FindMember.
            // Results for an unknown, null or empty name depend on that logic, not on this
            // wrapper.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.FindMember(this, memberName);
        }
        public DevExpress.ExpressApp.Model.IModelMember FindOwnMember(string memberName) {
            // FindOwnMember follows the same pattern as FindMember, delegating with this node to
            // ModelClassLogic.FindOwnMember.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.FindOwnMember(this, memberName);
        }
        /// <summary>
        /// This is the factory the model uses to create this node type. It must keep this exact
        /// signature to be usable as a node creator.
        /// </summary>
        public static DevExpress.ExpressApp.Model.Core.ModelNode ModelClass_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
            // The factory creates a new ModelClass on every call and keeps no cache. Two calls
            // with the same nodeId give two separate objects.
            return new ModelClass(nodeInfo, nodeId);
        }
        /// <summary>
        /// Instance calculators return typed values. The static wrappers below box them to object,
        /// so a bool or enum default arrives boxed.
        /// </summary>
        public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelMember> GetAllMembersCalculator() {
            // The calculator hands this node to ModelClassLogic.Get_AllMembers and returns its
            // result unchanged.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_AllMembers(this);
        }
        /// <summary>
        /// The static calculators take a ModelNode and return object so they all share one
        /// signature. The cast throws InvalidCastException for a node of any other type, so each
        /// one only works with ModelClass nodes.
        /// </summary>
        public static object GetStaticAllMembersCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            // The list is recomputed on every call, so callers should not expect the same list
            // instance each time.
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetAllMembersCalculator();
        }
        public System.Collections.Generic.IEnumerable<System.Type> GetListEditorsTypeCalculator() {
            // The candidate editor list is produced by EditorFactoryLogics.Get_ListEditorsType
            // from this node.
            return DevExpress.ExpressApp.Model.DomainLogics.EditorFactoryLogics.Get_ListEditorsType(this);
        }
        public static object GetStaticListEditorsTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            // The static wrapper returns the IEnumerable as object. If the sequence is lazy, it is
            // not enumerated here.
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetListEditorsTypeCalculator();
        }
        public string GetShortNameCalculator() {
            // The short name is computed by ModelClassLogic.Get_ShortName, with no fallback in
            // this class.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_ShortName(this);
        }
        public static object GetStaticShortNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetShortNameCalculator();
        }
        public DevExpress.ExpressApp.Model.IModelClass GetBaseClassCalculator() {
            // The base class node comes from ModelClassLogic.Get_BaseClass. Both inline
            // calculators below depend on this value.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_BaseClass(this);
        }
        public static object GetStaticBaseClassCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetBaseClassCalculator();
        }
        public System.Type GetEditorTypeCalculator() {
            // The default list editor type comes from EditorFactoryLogics.Get_EditorType, the same
            // logic class that supplies ListEditorsType.
            return DevExpress.ExpressApp.Model.DomainLogics.EditorFactoryLogics.Get_EditorType(this);
        }
        public static object GetStaticEditorTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetEditorTypeCalculator();
        }
        /// <summary>
        /// KeyProperty is the only property here, together with IsCloneable, whose default is
        /// computed inline rather than delegated to library logic.
        /// </summary>
        public string GetKeyPropertyCalculator() {
            // With no base class there is nothing to inherit from, so the default key property is
            // the type's own key member name instead of a value walked up the hierarchy.
            if ((this.BaseClass == null)) {
                // The || evaluates left to right and stops early. When TypeInfo is null, KeyMember
                // is never read, so no NullReferenceException is thrown, and a TypeInfo with no
                // key member also yields null.
                if (((this.TypeInfo == null) || (this.TypeInfo.KeyMember == null))) {
                    return null;
                }
                // For a root class whose type info has a key member named Oid, this returns "Oid".
                return this.TypeInfo.KeyMember.Name;
            }
            // A class without its own KeyProperty takes its base class's value, and that value may
            // itself be inherited. For a chain C : B : A where only A sets "Oid", both B and C
            // report "Oid".
            return this.BaseClass.KeyProperty;
        }
        /// <summary>
        /// The static wrapper returns the string as object. Like every static calculator here, it
        /// throws InvalidCastException for a node that is not a ModelClass.
        /// </summary>
        public static object GetStaticKeyPropertyCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetKeyPropertyCalculator();
        }
        public string GetDefaultPropertyCalculator() {
            // The default property is computed by ModelClassLogic.Get_DefaultProperty, not
            // inherited through BaseClass as KeyProperty is.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_DefaultProperty(this);
        }
        public static object GetStaticDefaultPropertyCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultPropertyCalculator();
        }
        public string GetFriendlyKeyPropertyCalculator() {
            // FriendlyKeyProperty is derived by ModelClassLogic.Get_FriendlyKeyProperty, with no
            // base-class walk in this class.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_FriendlyKeyProperty(this);
        }
        public static object GetStaticFriendlyKeyPropertyCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetFriendlyKeyPropertyCalculator();
        }
        public string GetObjectCaptionFormatCalculator() {
            // The caption format default comes from ModelClassLogic.Get_ObjectCaptionFormat.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_ObjectCaptionFormat(this);
        }
        public static object GetStaticObjectCaptionFormatCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetObjectCaptionFormatCalculator();
        }
        public string GetImageNameCalculator() {
            // The image name default comes from ModelClassLogic.Get_ImageName.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetImageNameCalculator();
        }
        public string GetDefaultListViewImageCalculator() {
            // ModelClassLogic.Get_DefaultListViewImage computes this image name independently of
            // ImageName as far as this class goes.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_DefaultListViewImage(this);
        }
        public static object GetStaticDefaultListViewImageCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultListViewImageCalculator();
        }
        public string GetDefaultDetailViewImageCalculator() {
            // ModelClassLogic.Get_DefaultDetailViewImage computes the detail view image name.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_DefaultDetailViewImage(this);
        }
        public static object GetStaticDefaultDetailViewImageCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultDetailViewImageCalculator();
        }
        public bool GetDefaultListViewAllowEditCalculator() {
            // The computed allow-edit flag comes from ModelClassLogic and may differ from the
            // false given in the DefaultValue attribute.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_DefaultListViewAllowEdit(this);
        }
        public static object GetStaticDefaultListViewAllowEditCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultListViewAllowEditCalculator();
        }
        public DevExpress.ExpressApp.MasterDetailMode GetDefaultListViewMasterDetailModeCalculator() {
            // The master-detail default comes from
            // ModelClassLogic.Get_DefaultListViewMasterDetailMode.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_DefaultListViewMasterDetailMode(this);
        }
        public static object GetStaticDefaultListViewMasterDetailModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultListViewMasterDetailModeCalculator();
        }
        public bool GetIsCreatableItemCalculator() {
            // Whether the class appears in the New Action by default is computed by
            // ModelClassLogic.Get_IsCreatableItem.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassLogic.Get_IsCreatableItem(this);
        }
        public static object GetStaticIsCreatableItemCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetIsCreatableItemCalculator();
        }
        public bool GetDefaultListViewShowAutoFilterRowCalculator() {
            // The auto filter row default comes from SystemModule's
            // ModelClassShowAutoFilterRowDomainLogic.
            return DevExpress.ExpressApp.SystemModule.ModelClassShowAutoFilterRowDomainLogic.Get_DefaultListViewShowAutoFilterRow(this);
        }
        public static object GetStaticDefaultListViewShowAutoFilterRowCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultListViewShowAutoFilterRowCalculator();
        }
        public bool GetDefaultListViewShowFindPanelCalculator() {
            // The find panel default comes from DefaultListViewShowFindPanelDomainLogic.
            return DevExpress.ExpressApp.SystemModule.DefaultListViewShowFindPanelDomainLogic.Get_DefaultListViewShowFindPanel(this);
        }
        public static object GetStaticDefaultListViewShowFindPanelCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultListViewShowFindPanelCalculator();
        }
        public bool GetIsVisibleInReportsCalculator() {
            // Report visibility is computed by
            // ModelClassReportsVisibilityLogic.Get_IsVisibleInReports.
            return DevExpress.ExpressApp.Model.DomainLogics.ModelClassReportsVisibilityLogic.Get_IsVisibleInReports(this);
        }
        public static object GetStaticIsVisibleInReportsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetIsVisibleInReportsCalculator();
        }
        /// <summary>
        /// The default IsCloneable is false unless the base class is cloneable.
        /// </summary>
        public bool GetIsCloneableCalculator() {
            // The cast of a null BaseClass gives null, so a root class is not cloneable by
            // default. A base class that does not implement IModelClassCloneable would make this
            // cast throw InvalidCastException rather than return false.
            if ((((DevExpress.ExpressApp.CloneObject.IModelClassCloneable)(this.BaseClass)) 
                        == null)) {
                return false;
            }
            // A class inherits cloneability from its base class. Setting IsCloneable to true on a
            // base class therefore turns it on for every descendant that does not set its own
            // value.
            return ((DevExpress.ExpressApp.CloneObject.IModelClassCloneable)(this.BaseClass)).IsCloneable;
        }
        /// <summary>
        /// The returned bool is boxed to object, like the other bool and enum results of the static
        /// calculators.
        /// </summary>
        public static object GetStaticIsCloneableCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetIsCloneableCalculator();
        }
        public DevExpress.ExpressApp.NewItemRowPosition GetDefaultListViewNewItemRowPositionCalculator() {
            // The new item row default comes from DefaultListViewNewItemRowPositionDomainLogic.
            return DevExpress.ExpressApp.SystemModule.DefaultListViewNewItemRowPositionDomainLogic.Get_DefaultListViewNewItemRowPosition(this);
        }
        public static object GetStaticDefaultListViewNewItemRowPositionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetDefaultListViewNewItemRowPositionCalculator();
        }
        /// <summary>
        /// The navigation defaults share one domain-logic class, so IsNavigationItem and
        /// NavigationGroupName are derived consistently.
        /// </summary>
        public bool GetIsNavigationItemCalculator() {
            // This calculator and GetNavigationGroupNameCalculator both pass this node to
            // ModelClassNavigationItemDomainLogic.
            return DevExpress.ExpressApp.SystemModule.ModelClassNavigationItemDomainLogic.Get_IsNavigationItem(this);
        }
        public static object GetStaticIsNavigationItemCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetIsNavigationItemCalculator();
        }
        public string GetNavigationGroupNameCalculator() {
            // The navigation group name default is computed by
            // ModelClassNavigationItemDomainLogic.Get_NavigationGroupName.
            return DevExpress.ExpressApp.SystemModule.ModelClassNavigationItemDomainLogic.Get_NavigationGroupName(this);
        }
        public static object GetStaticNavigationGroupNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
            // Like every static calculator in this class, this one works only when the node passed
            // in is a ModelClass.
            return ((DevExpress.ExpressApp.Model.ModelClass)(node)).GetNavigationGroupNameCalculator();
        }
    }
}
#pragma warning restore 1591,1573,0419,0219
