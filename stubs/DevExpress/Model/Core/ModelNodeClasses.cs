// Stands in for the generated node classes of the node interfaces the model assembly has no class for (business-object model, class members, column summary, ...).
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Model.Core {
    // Application/BOModel: one IModelClass node per business class.
    public class ModelBOModel : ModelNodeList<IModelClass>, IModelBOModel {
        public ModelBOModel(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelBOModel_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelBOModel(nodeInfo, nodeId); }
    }

    // A class's OwnMembers: one IModelMember node per member declared by the class.
    public class ModelBOModelClassMembers : ModelNodeList<IModelMember>, IModelBOModelClassMembers {
        public ModelBOModelClassMembers(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelBOModelClassMembers_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelBOModelClassMembers(nodeInfo, nodeId); }
    }

    // A member of a business class; its id is the member name. Column and property-editor nodes copy their defaults from it.
    public class ModelMember : ModelNode, IModelMember, IModelToolTip, IModelToolTipOptions {
        public ModelMember(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelMember_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelMember(nodeInfo, nodeId); }

        public string Name { get { return GetValue<string>("Name"); } set { SetValue("Name", value); } }
        public Type Type { get { return GetValue<Type>("Type"); } set { SetValue("Type", value); } }
        public bool AllowEdit { get { return GetValue<bool>("AllowEdit"); } set { SetValue("AllowEdit", value); } }
        public string Caption { get { return GetValue<string>("Caption"); } set { SetValue("Caption", value); } }
        public string CaptionForFalse { get { return GetValue<string>("CaptionForFalse"); } set { SetValue("CaptionForFalse", value); } }
        public string CaptionForTrue { get { return GetValue<string>("CaptionForTrue"); } set { SetValue("CaptionForTrue", value); } }
        public string DataSourceProperty { get { return GetValue<string>("DataSourceProperty"); } set { SetValue("DataSourceProperty", value); } }
        public string DataSourceCriteria { get { return GetValue<string>("DataSourceCriteria"); } set { SetValue("DataSourceCriteria", value); } }
        public string DataSourceCriteriaProperty { get { return GetValue<string>("DataSourceCriteriaProperty"); } set { SetValue("DataSourceCriteriaProperty", value); } }
        public string DataSourcePropertyIsNullCriteria { get { return GetValue<string>("DataSourcePropertyIsNullCriteria"); } set { SetValue("DataSourcePropertyIsNullCriteria", value); } }
        public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode { get { return GetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode"); } set { SetValue("DataSourcePropertyIsNullMode", value); } }
        public string DisplayFormat { get { return GetValue<string>("DisplayFormat"); } set { SetValue("DisplayFormat", value); } }
        public string EditMask { get { return GetValue<string>("EditMask"); } set { SetValue("EditMask", value); } }
        public EditMaskType EditMaskType { get { return GetValue<EditMaskType>("EditMaskType"); } set { SetValue("EditMaskType", value); } }
        public string ImageForFalse { get { return GetValue<string>("ImageForFalse"); } set { SetValue("ImageForFalse", value); } }
        public string ImageForTrue { get { return GetValue<string>("ImageForTrue"); } set { SetValue("ImageForTrue", value); } }
        public ImageSizeMode ImageSizeMode { get { return GetValue<ImageSizeMode>("ImageSizeMode"); } set { SetValue("ImageSizeMode", value); } }
        public bool ImmediatePostData { get { return GetValue<bool>("ImmediatePostData"); } set { SetValue("ImmediatePostData", value); } }
        public bool IsPassword { get { return GetValue<bool>("IsPassword"); } set { SetValue("IsPassword", value); } }
        public LookupEditorMode LookupEditorMode { get { return GetValue<LookupEditorMode>("LookupEditorMode"); } set { SetValue("LookupEditorMode", value); } }
        public string LookupProperty { get { return GetValue<string>("LookupProperty"); } set { SetValue("LookupProperty", value); } }
        public string NullText { get { return GetValue<string>("NullText"); } set { SetValue("NullText", value); } }
        public string PredefinedValues { get { return GetValue<string>("PredefinedValues"); } set { SetValue("PredefinedValues", value); } }
        public Type PropertyEditorType { get { return GetValue<Type>("PropertyEditorType"); } set { SetValue("PropertyEditorType", value); } }
        public IEnumerable<Type> PropertyEditorTypes { get { return GetValue<IEnumerable<Type>>("PropertyEditorTypes"); } set { SetValue("PropertyEditorTypes", value); } }
        public int RowCount { get { return GetValue<int>("RowCount"); } set { SetValue("RowCount", value); } }
        public string ToolTip { get { return GetValue<string>("ToolTip"); } set { SetValue("ToolTip", value); } }
        public string ToolTipTitle { get { return GetValue<string>("ToolTipTitle"); } set { SetValue("ToolTipTitle", value); } }
        public ToolTipIconType ToolTipIconType { get { return GetValue<ToolTipIconType>("ToolTipIconType"); } set { SetValue("ToolTipIconType", value); } }

        // A member is named by its id, and captioned by its name until a caption is given.
        public static object GetStaticNameCalculator(ModelNode node) { return node.Id; }
        /// <summary>
        /// This stub captions a member with its raw name, unlike XAF, which splits a compound name
        /// into words (FirstName gives "First Name").
        /// </summary>
        public static object GetStaticCaptionCalculator(ModelNode node) { return ((ModelMember)node).Name; }
    }

    public class ModelClassInterfaces : ModelNodeList<IModelNode>, IModelClassInterfaces {
        public ModelClassInterfaces(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelClassInterfaces_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelClassInterfaces(nodeInfo, nodeId); }
    }

    public class ModelFileTypeFilters : ModelNodeList<IModelNode>, IModelFileTypeFilters {
        public ModelFileTypeFilters(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelFileTypeFilters_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelFileTypeFilters(nodeInfo, nodeId); }
    }

    public class ModelColumnSummary : ModelNodeList<IModelNode>, IModelColumnSummary {
        public ModelColumnSummary(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelColumnSummary_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelColumnSummary(nodeInfo, nodeId); }
    }

    public class ModelFormState : ModelNode, IModelFormState {
        public ModelFormState(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelFormState_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelFormState(nodeInfo, nodeId); }
    }

    public class ModelSchemaModules : ModelNodeList<IModelNode>, IModelSchemaModules {
        public ModelSchemaModules(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelSchemaModules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelSchemaModules(nodeInfo, nodeId); }
    }

    public class ModelImageSources : ModelNodeList<IModelNode>, IModelImageSources {
        public ModelImageSources(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelImageSources_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelImageSources(nodeInfo, nodeId); }
    }

    public class ModelTemplates : ModelNodeList<IModelNode>, IModelTemplates {
        public ModelTemplates(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelTemplates_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelTemplates(nodeInfo, nodeId); }
    }
}
