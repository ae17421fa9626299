/*
 * Defines application model node classes for template customization, action design, views,
 * registered view items and model editor settings, built on the DevExpress application model base
 * types. Each scalar property reads and writes a value stored in the node under a string key equal
 * to the property name, through GetValue and SetValue, so changing a key string makes the property
 * use a different stored value. Each child-node property fetches the child by name through the
 * node indexer and casts it to its interface. Every class has a static CreateNode method that only
 * calls its constructor with the given node info and id. ModelActions and ModelViews hand part of
 * their work to domain logic classes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Win.Templates.Utils;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Editors;
namespace ModelAssembly {
    /// <summary>
    /// List node whose items are nav bar group customizations. It also carries its own width, group
    /// limit and visibility values, so it acts as both a container and a settings node.
    /// </summary>
    public class ModelTemplateNavBarCustomization : ModelNodeList<IModelTemplateNavBarGroupCustomization>, IModelTemplateNavBarCustomization {
        /// <summary>
        /// The new modifier hides an inherited Width member. Reads and writes go to the value
        /// stored under the key "Width", not to any base field.
        /// </summary>
        public new Int32 Width {
            get { return GetValue<Int32>("Width"); }
            set { SetValue<Int32>("Width", value); }
        }
        /// <summary>
        /// The DefaultValue attribute declares -1 as the default for designers and serializers. It
        /// does not assign anything; the actual value always comes from GetValue.
        /// </summary>
        [DefaultValue(-1)]
        public Int32 NavigationPaneMaxVisibleGroups {
            get { return GetValue<Int32>("NavigationPaneMaxVisibleGroups"); }
            set { SetValue<Int32>("NavigationPaneMaxVisibleGroups", value); }
        }
        public NavBarControlVisibility NavBarControlVisibility {
            get { return GetValue<NavBarControlVisibility>("NavBarControlVisibility"); }
            set { SetValue<NavBarControlVisibility>("NavBarControlVisibility", value); }
        }
        /// <summary>
        /// Passes node info and id to the list base; the constructor adds no state of its own.
        /// </summary>
        public ModelTemplateNavBarCustomization(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// The new modifier hides a same-named static member in a base type. Each call returns a
        /// fresh node built from the given info and id.
        /// </summary>
        public static new ModelNode ModelTemplateNavBarCustomization_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelTemplateNavBarCustomization(nodeInfo, nodeId);
        }
        /// <summary>
        /// Explicit implementation of IModelTemplateCustomization.Id that forwards to base.Id.
        /// Reading or setting the id through the interface therefore changes the same value as the
        /// node's own Id.
        /// </summary>
        String IModelTemplateCustomization.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
    /// <summary>
    /// A single nav bar group entry, of the kind held by the list node above. It stores one flag,
    /// declared with default true.
    /// </summary>
    public class ModelTemplateNavBarGroupCustomization : ModelNode, IModelTemplateNavBarGroupCustomization {
        [DefaultValue(true)]
        public Boolean NavigationPaneVisible {
            get { return GetValue<Boolean>("NavigationPaneVisible"); }
            set { SetValue<Boolean>("NavigationPaneVisible", value); }
        }
        public ModelTemplateNavBarGroupCustomization(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Factory with the same pattern as the list node: it returns a new group node for the
        /// given info and id.
        /// </summary>
        public static new ModelNode ModelTemplateNavBarGroupCustomization_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelTemplateNavBarGroupCustomization(nodeInfo, nodeId);
        }
        /// <summary>
        /// Forwards the interface Id to the node's own Id, as in the list node above.
        /// </summary>
        String IModelTemplateCustomization.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
    /// <summary>
    /// Settings node for an office-style navigation bar. It holds a compact flag and an item limit.
    /// </summary>
    public class ModelTemplateOfficeNavigationBarCustomization : ModelNode, IModelTemplateOfficeNavigationBarCustomization {
        [DefaultValue(true)]
        public Boolean Compact {
            get { return GetValue<Boolean>("Compact"); }
            set { SetValue<Boolean>("Compact", value); }
        }
        /// <summary>
        /// Unlike Compact, this property has no DefaultValue attribute, so designers get no
        /// declared default for it.
        /// </summary>
        public Int32 MaxItemCount {
            get { return GetValue<Int32>("MaxItemCount"); }
            set { SetValue<Int32>("MaxItemCount", value); }
        }
        public ModelTemplateOfficeNavigationBarCustomization(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelTemplateOfficeNavigationBarCustomization_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelTemplateOfficeNavigationBarCustomization(nodeInfo, nodeId);
        }
        String IModelTemplateCustomization.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
    /// <summary>
    /// List node of form states. It declares no values of its own and only supplies the constructor
    /// and factory.
    /// </summary>
    public class ModelTemplateFormStates : ModelNodeList<IModelFormState>, IModelTemplateFormStates {
        public ModelTemplateFormStates(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelTemplateFormStates_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelTemplateFormStates(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// Container node that exposes four named child nodes and holds no scalar values itself. It
    /// implements two interfaces, and the ActionToContainerMapping child serves the mapping
    /// interface.
    /// </summary>
    public class ModelActionDesign : ModelNode, IModelActionDesign, IModelActionDesignContainerMapping {
        [Description("Provides access to the Actions child node.")]
        public IModelActions Actions {
            // The indexer looks up the child named "Actions" and applies a direct cast. A child of
            // another type throws InvalidCastException, while a null lookup result passes through
            // as null.
            get { return ((IModelActions)(this["Actions"])); }
        }
        [Description("Provides access to the Controllers child node.")]
        public IModelControllers Controllers {
            get { return ((IModelControllers)(this["Controllers"])); }
        }
        [Description("Provides access to the DisableReasons child node.")]
        public IModelDisableReasons DisableReasons {
            get { return ((IModelDisableReasons)(this["DisableReasons"])); }
        }
        /// <summary>
        /// Follows the same lookup-and-cast pattern as Actions, keyed by
        /// "ActionToContainerMapping".
        /// </summary>
        [Description("Provides access to the Application Model's ActionToContainerMapping node.")]
        public IModelActionToContainerMapping ActionToContainerMapping {
            get { return ((IModelActionToContainerMapping)(this["ActionToContainerMapping"])); }
        }
        public ModelActionDesign(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelActionDesign_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelActionDesign(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// List node of actions. Its constructor runs extra setup logic that the other list nodes in
    /// this file do not.
    /// </summary>
    public class ModelActions : ModelNodeList<IModelAction>, IModelActions {
        public ModelActions(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
            // Runs ModelActionsLogic.AfterConstruction only after the base constructor has
            // finished, so the logic sees a fully initialized node. Every instance made through
            // the constructor or through ModelActions_CreateNode gets this step.
            ModelActionsLogic.AfterConstruction(this);
        }
        public static new ModelNode ModelActions_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelActions(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// List node of controllers, with only the constructor and factory.
    /// </summary>
    public class ModelControllers : ModelNodeList<IModelController>, IModelControllers {
        public ModelControllers(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelControllers_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelControllers(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// List node of action containers, used as the ActionToContainerMapping child of
    /// ModelActionDesign.
    /// </summary>
    public class ModelActionToContainerMapping : ModelNodeList<IModelActionContainer>, IModelActionToContainerMapping {
        public ModelActionToContainerMapping(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelActionToContainerMapping_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelActionToContainerMapping(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// List node of views. It adds a default list editor setting and lookups for default views and
    /// list editor types.
    /// </summary>
    public class ModelViews : ModelNodeList<IModelView>, IModelViews {
        /// <summary>
        /// Read-only because there is no setter. The value comes only from GetValue under
        /// "ListEditorsType".
        /// </summary>
        public IEnumerable<Type> ListEditorsType {
            get { return GetValue<IEnumerable<Type>>("ListEditorsType"); }
        }
        /// <summary>
        /// Category and Description set how this property is grouped and described in property
        /// grids. The TypeConverter attribute names, by assembly-qualified string, the converter
        /// used for this Type-valued property.
        /// </summary>
        [Category("Внешний вид")]
        [Description("Specifies the List Editor that is used to display a List View by default.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type DefaultListEditor {
            get { return GetValue<Type>("DefaultListEditor"); }
            set { SetValue<Type>("DefaultListEditor", value); }
        }
        public ModelViews(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Passes this node to ModelViewsDomainLogic, which finds the default detail view for T.
        /// This class adds no logic of its own.
        /// </summary>
        public IModelDetailView GetDefaultDetailView<T>() {
            return ModelViewsDomainLogic.GetDefaultDetailView<T>(this);
        }
        /// <summary>
        /// Mirrors GetDefaultDetailView but asks the domain logic for the default list view of T.
        /// </summary>
        public IModelListView GetDefaultListView<T>() {
            return ModelViewsDomainLogic.GetDefaultListView<T>(this);
        }
        public static new ModelNode ModelViews_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelViews(nodeInfo, nodeId);
        }
        /// <summary>
        /// Computes the list editor types through ModelModelViewsEditorTypeLogic on every call.
        /// Nothing is cached here.
        /// </summary>
        public IEnumerable<Type> GetListEditorsTypeCalculator() {
            return ModelModelViewsEditorTypeLogic.Get_ListEditorsType(this);
        }
        /// <summary>
        /// Static adapter that accepts a plain ModelNode and casts it to ModelViews. Any other node
        /// type throws InvalidCastException, and a null node casts to null and then throws
        /// NullReferenceException on the call. The result is returned typed as Object.
        /// </summary>
        public static Object GetStaticListEditorsTypeCalculator(ModelNode node) {
            return ((ModelViews)(node)).GetListEditorsTypeCalculator();
        }
    }
    /// <summary>
    /// List node of registered view items. It also exposes the property editors registry as a named
    /// child.
    /// </summary>
    public class ModelRegisteredViewItems : ModelNodeList<IModelRegisteredViewItem>, IModelRegisteredViewItems {
        [Description("Provides access to the PropertyEditors child node.")]
        public IModelRegisteredPropertyEditors PropertyEditors {
            // Fetches the child named "PropertyEditors" and casts it to the registry interface,
            // using the same pattern as the action design children.
            get { return ((IModelRegisteredPropertyEditors)(this["PropertyEditors"])); }
        }
        public ModelRegisteredViewItems(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelRegisteredViewItems_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelRegisteredViewItems(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// Registry of property editors that is itself a registered view item. It therefore carries
    /// Name, DefaultItemType and RegisteredTypes like ModelRegisteredViewItem, plus settings for
    /// protected content.
    /// </summary>
    public class ModelRegisteredPropertyEditors : ModelNodeList<IModelRegisteredPropertyEditor>, IModelRegisteredPropertyEditors, IModelRegisteredViewItem {
        /// <summary>
        /// Read-only list of types from the node value "ProtectedContentRegisteredTypes". There is
        /// no setter, so it cannot be assigned through this class.
        /// </summary>
        public List<Type> ProtectedContentRegisteredTypes {
            get { return GetValue<List<Type>>("ProtectedContentRegisteredTypes"); }
        }
        [Category("Внешний вид")]
        [Description("Specifies the Property Editor that displays a property prohibited to an end-user by the Security System.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type ProtectedContentPropertyEditor {
            get { return GetValue<Type>("ProtectedContentPropertyEditor"); }
            set { SetValue<Type>("ProtectedContentPropertyEditor", value); }
        }
        [Category("Данные")]
        [Description("Specifies the name of a View Item.")]
        public String Name {
            get { return GetValue<String>("Name"); }
            set { SetValue<String>("Name", value); }
        }
        [Description("Specifies a View Item type that will be used in a UI by default.")]
        [Category("Внешний вид")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type DefaultItemType {
            get { return GetValue<Type>("DefaultItemType"); }
            set { SetValue<Type>("DefaultItemType", value); }
        }
        /// <summary>
        /// Read-only list, stored under the same key name as in the other registered item classes.
        /// </summary>
        public List<Type> RegisteredTypes {
            get { return GetValue<List<Type>>("RegisteredTypes"); }
        }
        public ModelRegisteredPropertyEditors(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelRegisteredPropertyEditors_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelRegisteredPropertyEditors(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// A single registered view item with a name, a default item type and a read-only list of
    /// registered types.
    /// </summary>
    public class ModelRegisteredViewItem : ModelNode, IModelRegisteredViewItem {
        [Category("Данные")]
        [Description("Specifies the name of a View Item.")]
        public String Name {
            get { return GetValue<String>("Name"); }
            set { SetValue<String>("Name", value); }
        }
        [Category("Внешний вид")]
        [Description("Specifies a View Item type that will be used in a UI by default.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type DefaultItemType {
            get { return GetValue<Type>("DefaultItemType"); }
            set { SetValue<Type>("DefaultItemType", value); }
        }
        public List<Type> RegisteredTypes {
            get { return GetValue<List<Type>>("RegisteredTypes"); }
        }
        public ModelRegisteredViewItem(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelRegisteredViewItem_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelRegisteredViewItem(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// A single registered property editor that pairs a data type name with an editor type, plus
    /// default display and edit formats.
    /// </summary>
    public class ModelRegisteredPropertyEditor : ModelNode, IModelRegisteredPropertyEditor {
        #pragma warning disable 108
        /// <summary>
        /// Compiler warning 108, a member hiding an inherited member without new, is silenced
        /// around PropertyType only.
        /// </summary>
        [Category("Данные")]
        [Description("Specifies the data type to which a Property Editor type is assigned via the IModelRegisteredPropertyEditor.EditorType property.")]
        public String PropertyType {
            get { return GetValue<String>("PropertyType"); }
            set { SetValue<String>("PropertyType", value); }
        }
        #pragma warning restore 108
        [Category("Внешний вид")]
        [Description("Specifies the Property Editor type that will be used for properties of the data type specified by the IModelRegisteredPropertyEditor.PropertyType property.")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type EditorType {
            get { return GetValue<Type>("EditorType"); }
            set { SetValue<Type>("EditorType", value); }
        }
        public List<Type> RegisteredTypes {
            get { return GetValue<List<Type>>("RegisteredTypes"); }
        }
        /// <summary>
        /// Localizable(true) marks the display format text as a localizable resource.
        /// </summary>
        [Localizable(true)]
        [Category("Формат")]
        [Description("Specifies the default display format of a value in the current Property Editor.")]
        public String DefaultDisplayFormat {
            get { return GetValue<String>("DefaultDisplayFormat"); }
            set { SetValue<String>("DefaultDisplayFormat", value); }
        }
        /// <summary>
        /// The Editor attribute names, by string, the UI editor class used to edit the mask. Its
        /// second argument, UITypeEditor, is the editor base type.
        /// </summary>
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Формат")]
        [Description("Specifies the default edit mask of a value in the current Property Editor.")]
        [Localizable(true)]
        public String DefaultEditMask {
            get { return GetValue<String>("DefaultEditMask"); }
            set { SetValue<String>("DefaultEditMask", value); }
        }
        [Category("Формат")]
        [Description("Specifies the default edit mask type of a value in the current Property Editor.")]
        public EditMaskType DefaultEditMaskType {
            get { return GetValue<EditMaskType>("DefaultEditMaskType"); }
            set { SetValue<EditMaskType>("DefaultEditMaskType", value); }
        }
        public ModelRegisteredPropertyEditor(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelRegisteredPropertyEditor_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelRegisteredPropertyEditor(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// Settings node for the model editor window. Child nodes hold settings for individual
    /// controls, and the scalar values hold window state and bounds.
    /// </summary>
    public class ModelModelEditorSettings : ModelNode, IModelModelEditorSettings {
        /// <summary>
        /// Each of the six child properties looks up its child by name and casts it to the matching
        /// settings interface.
        /// </summary>
        public IModelEditorControlSettings ModelEditorControl {
            get { return ((IModelEditorControlSettings)(this["ModelEditorControl"])); }
        }
        public IModelSearchControlSettings SearchControl {
            get { return ((IModelSearchControlSettings)(this["SearchControl"])); }
        }
        public IModelSearchControllerSettings SearchController {
            get { return ((IModelSearchControllerSettings)(this["SearchController"])); }
        }
        public IModelMRUEditSettings MRUEdit {
            get { return ((IModelMRUEditSettings)(this["MRUEdit"])); }
        }
        public IGridListEditorCustomizationFormSettings GridListEditorCustomizationForm {
            get { return ((IGridListEditorCustomizationFormSettings)(this["GridListEditorCustomizationForm"])); }
        }
        public IDetailViewCustomizationFormSettings DetailViewCustomizationForm {
            get { return ((IDetailViewCustomizationFormSettings)(this["DetailViewCustomizationForm"])); }
        }
        /// <summary>
        /// State, screen, position and size values are stored as strings, not numbers. Any parsing
        /// is left to the code that reads them.
        /// </summary>
        public String State {
            get { return GetValue<String>("State"); }
            set { SetValue<String>("State", value); }
        }
        public String MaximizedOnScreen {
            get { return GetValue<String>("MaximizedOnScreen"); }
            set { SetValue<String>("MaximizedOnScreen", value); }
        }
        public String X {
            get { return GetValue<String>("X"); }
            set { SetValue<String>("X", value); }
        }
        public String Y {
            get { return GetValue<String>("Y"); }
            set { SetValue<String>("Y", value); }
        }
        public String Width {
            get { return GetValue<String>("Width"); }
            set { SetValue<String>("Width", value); }
        }
        public String Height {
            get { return GetValue<String>("Height"); }
            set { SetValue<String>("Height", value); }
        }
        public ModelModelEditorSettings(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelModelEditorSettings_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelModelEditorSettings(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// Settings for the model editor control itself. It holds splitter positions, visibility,
    /// focus, aspect and grouping values, all stored as strings.
    /// </summary>
    public class ModelEditorControlSettings : ModelNode, IModelEditorControlSettings {
        public String SplitterPosition {
            get { return GetValue<String>("SplitterPosition"); }
            set { SetValue<String>("SplitterPosition", value); }
        }
        public String PropertySplitterPosition {
            get { return GetValue<String>("PropertySplitterPosition"); }
            set { SetValue<String>("PropertySplitterPosition", value); }
        }
        /// <summary>
        /// Visibility is kept as a string rather than a Boolean, like the other flags in this node.
        /// </summary>
        public String SearchControlVisible {
            get { return GetValue<String>("SearchControlVisible"); }
            set { SetValue<String>("SearchControlVisible", value); }
        }
        public String FocusedObject {
            get { return GetValue<String>("FocusedObject"); }
            set { SetValue<String>("FocusedObject", value); }
        }
        public String CurrentAspect {
            get { return GetValue<String>("CurrentAspect"); }
            set { SetValue<String>("CurrentAspect", value); }
        }
        public String GroupSettings {
            get { return GetValue<String>("GroupSettings"); }
            set { SetValue<String>("GroupSettings", value); }
        }
        public String ShowCategories {
            get { return GetValue<String>("ShowCategories"); }
            set { SetValue<String>("ShowCategories", value); }
        }
        public ModelEditorControlSettings(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelEditorControlSettings_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelEditorControlSettings(nodeInfo, nodeId);
        }
    }
    /// <summary>
    /// Settings for the search control: a splitter position and a schema visibility value, both
    /// strings.
    /// </summary>
    public class ModelSearchControlSettings : ModelNode, IModelSearchControlSettings {
        public String SearchSplitterPosition {
            get { return GetValue<String>("SearchSplitterPosition"); }
            set { SetValue<String>("SearchSplitterPosition", value); }
        }
        public String SchemaVisible {
            get { return GetValue<String>("SchemaVisible"); }
            set { SetValue<String>("SchemaVisible", value); }
        }
        public ModelSearchControlSettings(ModelNodeInfo nodeInfo, String nodeId) :
            base(nodeInfo, nodeId) {
        }
        public static new ModelNode ModelSearchControlSettings_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelSearchControlSettings(nodeInfo, nodeId);
        }
    }
}
