// Stands in for the WinForms model interfaces and enums of DevExpress.ExpressApp.Win.SystemModule, .Win.Layout and .Win.Model.
using DevExpress.Utils;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    /// <summary>
    /// Only IModelTemplateCustomization.Id and IModelWinLayoutManagerOptions.GroupStyle are
    /// declared here; the library's WinForms model interfaces carry many more settings, which this
    /// stub leaves out.
    /// </summary>
    public interface ICustomizationFormSettings { }
    public interface IDetailViewCustomizationFormSettings { }
    public interface IGridListEditorCustomizationFormSettings { }
    public interface IModelApplicationModelEditor { }
    public interface IModelApplicationOptionsPalette { }
    public interface IModelApplicationOptionsSkin { }
    public interface IModelBarManagerLayout { }
    public interface IModelColumnWin { }
    public interface IModelEditorControlSettings { }
    public interface IModelFormState { }
    public interface IModelImageSources { }
    public interface IModelMRUEditSettings { }
    public interface IModelModelEditorSettings { }
    public interface IModelOptionsEnableHtmlFormatting { }
    public interface IModelOptionsPrintingSettings { }
    public interface IModelOptionsRibbon { }
    public interface IModelOptionsTabbedMdiLayout { }
    public interface IModelOptionsWin { }
    public interface IModelPrintingSettings { }
    public interface IModelRootGroupsStyle { }
    public interface IModelSchemaModules { }
    public interface IModelSearchControlSettings { }
    public interface IModelSearchControllerSettings { }
    public interface IModelTemplateCustomization {
        string Id { get; set; }
    }
    public interface IModelTemplateFormStates { }
    public interface IModelTemplateNavBarCustomization : IModelTemplateCustomization { }
    public interface IModelTemplateNavBarGroupCustomization : IModelTemplateCustomization { }
    public interface IModelTemplateOfficeNavigationBarCustomization : IModelTemplateCustomization { }
    public interface IModelTemplates { }
    public interface IModelWinLayoutGroup { }
    public interface IModelWinLayoutItem { }
    public interface IModelWinLayoutManagerDetailViewOptions { }
    public interface IModelWinLayoutManagerOptions {
        GroupStyle GroupStyle { get; }
    }
    public enum NewWindowTarget { Default }
    public enum RibbonFormStyle { Ribbon }
    public enum ViewsOrder { ListViewFirst }
}

namespace DevExpress.ExpressApp.Win.Layout {
    public interface IModelControlDetailItem : IModelViewItem { }
}

namespace DevExpress.ExpressApp.Win.Model {
    public interface IModelBandWin : IModelBand { }
    public interface IModelBandedColumnWin { }
    public interface IModelBandsLayoutWin : IModelBandsLayout { }
}
