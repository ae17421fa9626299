/*
 * Defines the root node of a DevExpress application model. Title, branding, language and About
 * text are stored as string values on the node, and the main child nodes (options, business object
 * model, views, templates, navigation, validation and others) are exposed as typed accessors. Each
 * scalar property reads and writes through GetValue and SetValue, keyed by a string that matches
 * the property name. Each child accessor looks up a node by name through the indexer and casts it
 * to the expected interface. One instance serves several model interfaces at once, so code that
 * reads the application through any of them sees the same stored values.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base;

/// <summary>
/// The central node whose child nodes provide options that define the entire desktop and Web Application's behavior.
/// </summary>
public class ModelApplication : DevExpress.ExpressApp.Model.Core.ModelApplicationBase, 
    DevExpress.ExpressApp.Model.IModelApplication,
    DevExpress.ExpressApp.Win.SystemModule.IModelApplicationModelEditor, 
    DevExpress.ExpressApp.Validation.IModelApplicationValidation,
    DevExpress.ExpressApp.SystemModule.IModelApplicationCreatableItems,
    DevExpress.ExpressApp.SystemModule.IModelApplicationNavigationItems
{
    /// <summary>
    /// Title and Logo are declared with new, which hides the same-named base members. Code that
    /// holds a ModelApplicationBase reference reaches the base member, not these.
    /// </summary>
    [Localizable(true)]
    [Description("Specifies the application's title.")]
    public new string Title
    {
        // The getter and setter must use the identical key. If the two keys differed, a value
        // written through the setter would not come back through this getter.
        get { return GetValue<string>("Title"); }
        set { SetValue<string>("Title", value); }
    }
    [Description("Specifies the company that built the application.")]
    [Localizable(true)]
    public string Company
    {
        get { return GetValue<string>("Company"); }
        set { SetValue<string>("Company", value); }
    }
    [Description("Specifies information about the company's copyright.")]
    [Localizable(true)]
    public string Copyright
    {
        get { return GetValue<string>("Copyright"); }
        set { SetValue<string>("Copyright", value); }
    }
    /// <summary>
    /// The editor and its base type are given as assembly-qualified strings, so they are resolved
    /// by name when a designer asks for an editor rather than being referenced at compile time.
    /// </summary>
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Description("Specifies the application logo image.")]
    public new string Logo
    {
        get { return GetValue<string>("Logo"); }
        set { SetValue<string>("Logo", value); }
    }
    [Localizable(true)]
    [Description("Specifies information about the application.")]
    public string Description
    {
        get { return GetValue<string>("Description"); }
        set { SetValue<string>("Description", value); }
    }
    [Description("Specifies the format which defines how the application's version is displayed in the About Information block.")]
    [Localizable(true)]
    public string VersionFormat
    {
        get { return GetValue<string>("VersionFormat"); }
        set { SetValue<string>("VersionFormat", value); }
    }
    /// <summary>
    /// DefaultValue declares the default for designers and serialization only. The attribute
    /// assigns nothing itself, so the getter returns whatever the node holds.
    /// </summary>
    [DefaultValue("(User language)")]
    [Description("Specifies the language that will be used in the application.")]
    public string PreferredLanguage
    {
        get { return GetValue<string>("PreferredLanguage"); }
        set { SetValue<string>("PreferredLanguage", value); }
    }
    [DefaultValue("Protected Content")]
    [Description("Specifies text that is displayed instead of the data protected by the Security System.")]
    [Localizable(true)]
    public string ProtectedContentText
    {
        get { return GetValue<string>("ProtectedContentText"); }
        set { SetValue<string>("ProtectedContentText", value); }
    }
    [Description("Specifies summary information on the current application that is intended to be shown in the \"About\" informational block.")]
    [Localizable(true)]
    [DefaultValue("{0:ProductName}<br>{0:Version}<br>{0:Copyright}<br>{0:Description}")]
    public string AboutInfoString
    {
        get { return GetValue<string>("AboutInfoString"); }
        set { SetValue<string>("AboutInfoString", value); }
    }

    /// <summary>
    /// The constructor only forwards the node info and id to the base. The static factory returns
    /// the new node typed as ModelNode, so it fits anywhere a creator taking node info and an id is
    /// expected.
    /// </summary>
    public ModelApplication(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelApplication_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelApplication(nodeInfo, nodeId);
    }

    /// <summary>
    /// Child accessors are read-only and look up the child by name on every call, with no caching.
    /// The cast throws InvalidCastException if the stored node does not implement the interface,
    /// and a null from the indexer is returned as null.
    /// </summary>
    [Description("Provides access to the Options child node.")]
    public new IModelOptions Options
    {
        get
        {
            return ((IModelOptions)(this["Options"]));
        }
    }
    [Description("Provides access to the Localization child node.")]
    public new IModelLocalization Localization
    {
        get
        {
            return ((IModelLocalization)(this["Localization"]));
        }
    }
    [Description("Provides access to the BOModel child node.")]
    public new IModelBOModel BOModel
    {
        get
        {
            return ((IModelBOModel)(this["BOModel"]));
        }
    }
    /// <summary>
    /// SchemaModules, Templates and ModelEditorSettings carry no Description attribute, so property
    /// grids show them without help text.
    /// </summary>
    public new IModelSchemaModules SchemaModules 
    { 
        get 
        { 
            return ((IModelSchemaModules)(this["SchemaModules"]));
        }
    }
    [Description("Provides access to the ImageSources child node.")]
    public new IModelImageSources ImageSources
    {
        get
        {
            return ((IModelImageSources)(this["ImageSources"]));
        }
    }
    public new IModelTemplates Templates
    {
        get
        {
            return ((IModelTemplates)(this["Templates"]));
        }
    }
    [Description("Provides access to the ActionDesign child node.")]
    public new IModelActionDesign ActionDesign
    {
        get
        {
            return ((IModelActionDesign)(this["ActionDesign"]));
        }
    }
    [Description("Provides access to the Views child node.")]
    public new IModelViews Views
    {
        get
        {
            return ((IModelViews)(this["Views"]));
        }
    }
    [Description("Provides access to the ViewItems child node.")]
    public new IModelRegisteredViewItems ViewItems
    {
        get
        {
            return ((IModelRegisteredViewItems)(this["ViewItems"]));
        }
    }		
    public IModelModelEditorSettings ModelEditorSettings
    {
        get
        {
            return ((IModelModelEditorSettings)(this["ModelEditorSettings"]));
        }
    }

    /// <summary>
    /// Validation, CreatableItems and NavigationItems follow the same lookup-and-cast pattern under
    /// their own node names, and they back the validation, creatable-items and navigation-items
    /// interfaces listed on the class.
    /// </summary>
    [Description("Provides access to the Validation node.")]
    public DevExpress.ExpressApp.Validation.IModelValidation Validation 
    { 
        get 
        {
            return ((IModelValidation)(this["Validation"]));
        } 
    }

    [Description("Provides access to the CreatableItems node.")]
    public IModelCreatableItems CreatableItems 
    { 
        get 
        {
            return ((IModelCreatableItems)(this["CreatableItems"]));
        } 
    }

    [Description("Provides access to the NavigationItems node.")]
    public IModelRootNavigationItems NavigationItems 
    { 
        get 
        {
            return ((IModelRootNavigationItems)(this["NavigationItems"]));
        } 
    }
}
