public class ModelPrintingSettings : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Win.SystemModule.IModelPrintingSettings
{
    public ModelPrintingSettings(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId) : 
            base(nodeInfo, nodeId)
    {
    }
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelPrintingSettings_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId)
    {
        return new ModelPrintingSettings(nodeInfo, nodeId);
    }
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.Description("Specifies the type of paper for the document")]
    [System.ComponentModel.DefaultValue(System.Drawing.Printing.PaperKind.Letter)]
    public System.Drawing.Printing.PaperKind PaperKind
    {
        get
        {
            return base.GetValue<System.Drawing.Printing.PaperKind>("PaperKind");
        }
        set
        {
            base.SetValue<System.Drawing.Printing.PaperKind>("PaperKind", value);
        }
    }
    [System.ComponentModel.Description("Specifies the name of the custom paper used in the printer that will print the document .")]
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.DefaultValue("")]
    public System.String PaperName
    {
        get
        {
            return base.GetValue<System.String>("PaperName");
        }
        set
        {
            base.SetValue<System.String>("PaperName", value);
        }
    }
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Description("Specifies whether the page orientation is landscape.")]
    [System.ComponentModel.Category("Поведение")]
    public System.Boolean Landscape
    {
        get
        {
            return base.GetValue<System.Boolean>("Landscape");
        }
        set
        {
            base.SetValue<System.Boolean>("Landscape", value);
        }
    }
    [System.ComponentModel.Description("Specifies page margins.")]
    [System.ComponentModel.Category("Макет")]
    public System.Drawing.Printing.Margins Margins
    {
        get
        {
            return base.GetValue<System.Drawing.Printing.Margins>("Margins");
        }
        set
        {
            base.SetValue<System.Drawing.Printing.Margins>("Margins", value);
        }
    }
    [System.ComponentModel.Description("Specifies a custom paper size.")]
    [System.ComponentModel.Category("Макет")]
    public System.Drawing.Size CustomPaperSize
    {
        get
        {
            return base.GetValue<System.Drawing.Size>("CustomPaperSize");
        }
        set
        {
            base.SetValue<System.Drawing.Size>("CustomPaperSize", value);
        }
    }
    [System.ComponentModel.Category("Поведение")]
    [System.ComponentModel.Description("For internal use.")]
    [System.ComponentModel.DefaultValue("")]
    public System.String PageHeaderFooter
    {
        get
        {
            return base.GetValue<System.String>("PageHeaderFooter");
        }
        set
        {
            base.SetValue<System.String>("PageHeaderFooter", value);
        }
    }

    public System.Drawing.Printing.Margins GetMarginsCalculator() { return DevExpress.ExpressApp.Win.SystemModule.ModelPrintingSettingsDomainLogic.Get_Margins(); }
    public static object GetStaticMarginsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) { return ((ModelPrintingSettings)node).GetMarginsCalculator(); }
}

public class ModelCompositeView : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Model.IModelCompositeView
{
    public  ModelCompositeView(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId) : 
            base(nodeInfo, nodeId)
    {
    }
    public  static DevExpress.ExpressApp.Model.Core.ModelNode ModelCompositeView_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId)
    {
        return new ModelCompositeView(nodeInfo, nodeId);
    }
    [System.ComponentModel.Description("Provides access to the Items node.")]
    public  DevExpress.ExpressApp.Model.IModelViewItems Items
    {
        get
        {
            return ((DevExpress.ExpressApp.Model.IModelViewItems)(this["Items"]));
        }
    }
    [System.ComponentModel.Description("Provides access to the Layout node.")]
    public  DevExpress.ExpressApp.Model.IModelViewLayout Layout
    {
        get
        {
            return ((DevExpress.ExpressApp.Model.IModelViewLayout)(this["Layout"]));
        }
    }
}

public class ModelViewItems : DevExpress.ExpressApp.Model.Core.ModelNodeList<DevExpress.ExpressApp.Model.IModelViewItem>, DevExpress.ExpressApp.Model.IModelViewItems
{
    public  ModelViewItems(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId) : 
            base(nodeInfo, nodeId)
    {
    }
    public  static DevExpress.ExpressApp.Model.Core.ModelNode ModelViewItems_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId)
    {
        return new ModelViewItems(nodeInfo, nodeId);
    }
}

public class ModelViewLayout : DevExpress.ExpressApp.Model.Core.ModelNodeList<DevExpress.ExpressApp.Model.IModelViewLayoutElement>, DevExpress.ExpressApp.Model.IModelViewLayout
{
    public  ModelViewLayout(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId) : 
            base(nodeInfo, nodeId)
    {
    }
    public  static DevExpress.ExpressApp.Model.Core.ModelNode ModelViewLayout_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, System.String nodeId)
    {
        return new ModelViewLayout(nodeInfo, nodeId);
    }
}
