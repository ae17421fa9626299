// Stands in for the framework's model logic classes of DevExpress.ExpressApp.Model.DomainLogics: class, member, column and view defaults.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Base;
using static DevExpress.ExpressApp.Model.Core.ModelLogicHelper;

namespace DevExpress.ExpressApp.Model.DomainLogics {
    // Editors are registered by the platform modules at run time, not held by the model.
    public static class EditorFactoryLogics {
        public static Type Get_EditorType(IModelClass modelClass) { throw new NotImplementedException(); }
        public static IEnumerable<Type> Get_ListEditorsType(IModelClass modelClass) { throw new NotImplementedException(); }
    }

    public static class ModelBandDomainLogic {
        // A band is captioned by its id.
        public static string Get_Caption(IModelBand band) { return Node(band).Id; }
    }

    public static class ModelBandedLayoutItemDomainLogic {
        // The bands a column or band can belong to: those of its list view's BandsLayout.
        public static IModelList<IModelBand> Get_Bands(IModelBandedLayoutItem item) {
            ModelNode view = (ModelNode)(object)FindAncestor<IModelListView>(Node(item));
            return new CalculatedModelList<IModelBand>(view == null ? Enumerable.Empty<IModelBand>() : view["BandsLayout"].Nodes.OfType<IModelBand>());
        }
    }

    public static class ModelBandsLayoutDomainLogic {
        public static int? Get_Index(IModelBandsLayout layout) { return Node(layout).IndexInParent; }
    }

    public static class ModelClassLogic {
        public static IModelMember FindMember(IModelClass modelClass, string memberName) { return ModelLogicHelper.FindMember(modelClass, memberName); }
        public static IModelMember FindOwnMember(IModelClass modelClass, string memberName) { return Node(modelClass)["OwnMembers"].FindNode(memberName) as IModelMember; }
        public static IModelList<IModelMember> Get_AllMembers(IModelClass modelClass) {
            CalculatedModelList<IModelMember> members = new CalculatedModelList<IModelMember>();
            for(ModelNode current = Node(modelClass); current != null; current = (ModelNode)current.GetValue<IModelClass>("BaseClass")) {
                members.AddRange(current["OwnMembers"].Nodes.OfType<IModelMember>().Where(member => !members.Any(known => Node(known).Id == Node(member).Id)));
            }
            return members;
        }
        // The class node of the type's base type, when the model has one.
        public static IModelClass Get_BaseClass(IModelClass modelClass) {
            DC.ITypeInfo typeInfo = Node(modelClass).GetValue<DC.ITypeInfo>("TypeInfo");
            return typeInfo == null ? null : FindClass(Node(modelClass), typeInfo.Type.BaseType);
        }
        // A class's list and detail views show the class's image.
        public static string Get_DefaultDetailViewImage(IModelClass modelClass) { return Node(modelClass).GetValue<string>("ImageName"); }
        public static string Get_DefaultListViewImage(IModelClass modelClass) { return Node(modelClass).GetValue<string>("ImageName"); }
        // The name after the namespace: "Costing" for "Ixlatro.Calculation.Module.BusinessObjects.Costing".
        public static string Get_ShortName(IModelClass modelClass) {
            string name = Node(modelClass).GetValue<string>("Name") ?? Node(modelClass).Id;
            return name == null ? null : name.Substring(name.LastIndexOfAny(new[] { '.', '+' }) + 1);
        }
        // These come from the business class's attributes, which the model generator stores on the class node.
        public static bool Get_DefaultListViewAllowEdit(IModelClass modelClass) { throw new NotImplementedException(); }
        public static MasterDetailMode Get_DefaultListViewMasterDetailMode(IModelClass modelClass) { throw new NotImplementedException(); }
        public static string Get_DefaultProperty(IModelClass modelClass) { throw new NotImplementedException(); }
        public static string Get_FriendlyKeyProperty(IModelClass modelClass) { throw new NotImplementedException(); }
        public static string Get_ImageName(IModelClass modelClass) { throw new NotImplementedException(); }
        public static bool Get_IsCreatableItem(IModelClass modelClass) { throw new NotImplementedException(); }
        public static string Get_ObjectCaptionFormat(IModelClass modelClass) { throw new NotImplementedException(); }
    }

    public static class ModelClassReportsVisibilityLogic {
        public static bool Get_IsVisibleInReports(IModelClassReportsVisibility modelClass) { throw new NotImplementedException(); }
    }

    public static class ModelColumnDomainLogic {
        // A column shows the field of its property, with its member's editor, at its place in the column list.
        public static string Get_FieldName(IModelColumn column) { return column.PropertyName; }
        public static int? Get_Index(IModelColumn column) { return Node(column).IndexInParent; }
        public static Type Get_PropertyEditorType(IModelColumn column) {
            IModelMember member = Node(column).GetValue<IModelMember>("ModelMember");
            return member == null ? null : member.PropertyEditorType;
        }
        public static GroupInterval Get_GroupInterval(IModelColumn column) { throw new NotImplementedException(); }
        public static ImageEditorMode Get_ImageEditorMode(IModelColumn column) { throw new NotImplementedException(); }
    }

    public static class ModelDashboardViewLogic {
        // A dashboard is captioned by its id.
        public static string Get_Caption(IModelDashboardView view) { return Node(view).Id; }
        public static string Get_ImageName(IModelDashboardView view) { throw new NotImplementedException(); }
    }

    public static class ModelListViewLogic {
        // A list view is editable as its class's list views are by default, and loads data as the application's options say.
        public static bool Get_AllowEdit(IModelListView view) { return FromModelClass<bool>(view, "DefaultListViewAllowEdit"); }
        public static CollectionSourceDataAccessMode Get_DataAccessMode(IModelListView view) { return FromApplicationOptions<CollectionSourceDataAccessMode>(view, "DataAccessMode"); }
        public static bool Get_UseServerMode(IModelListView view) { return FromApplicationOptions<bool>(view, "UseServerMode"); }
        public static bool Get_FilterEnabled(IModelListView view) { throw new NotImplementedException(); }
        public static void Set_FreezeColumnIndices(IModelListView view, bool value) { Node(view).SetValue("FreezeColumnIndices", value); }
        public static void Set_UseServerMode(IModelListView view, bool value) { Node(view).SetValue("UseServerMode", value); }
    }

    public class ModelMemberViewItemDomainLogic {
        public ModelMemberViewItemDomainLogic() { }

        // The member of the view's class that the item's PropertyName names.
        public IModelMember Get_ModelMember(IModelMemberViewItem item) {
            ModelNode node = Node(item);
            IModelView view = FindAncestor<IModelView>(node);
            IModelClass modelClass = view == null ? null : GetModelClass((ModelNode)view);
            string propertyName = node.GetValue<string>("PropertyName");
            return modelClass == null || propertyName == null ? null : ModelLogicHelper.FindMember(modelClass, propertyName);
        }
        public static IModelView Get_ParentView(IModelMemberViewItem item) { return FindAncestor<IModelView>(Node(item)); }
        // The views that can show the member's value: those of the member type's class.
        public static IModelList<IModelView> Get_Views(IModelMemberViewItem item) {
            ModelNode member = (ModelNode)Node(item).GetValue<IModelMember>("ModelMember");
            IModelClass modelClass = member == null ? null : FindClass(member, member.GetValue<Type>("Type"));
            return modelClass == null ? new CalculatedModelList<IModelView>() : ViewsOf<IModelView>(Node(item), modelClass);
        }
        public static string Get_DataSourceProperty(IModelMemberViewItem item) { return FromMember(item, "DataSourceProperty"); }
        public static string Get_DataSourceCriteriaProperty(IModelMemberViewItem item) { return FromMember(item, "DataSourceCriteriaProperty"); }
        public static bool Get_AllowClear(IModelMemberViewItem item) { throw new NotImplementedException(); }
        public static int Get_ImageEditorCustomHeight(IModelMemberViewItem item) { throw new NotImplementedException(); }
        public static int Get_ImageEditorFixedHeight(IModelMemberViewItem item) { throw new NotImplementedException(); }
        public static int Get_ImageEditorFixedWidth(IModelMemberViewItem item) { throw new NotImplementedException(); }
        public static ImageEditorMode Get_ImageEditorMode(IModelMemberViewItem item) { throw new NotImplementedException(); }
        public static int Get_MaxLength(IModelMemberViewItem item) { throw new NotImplementedException(); }

        static string FromMember(IModelMemberViewItem item, string name) {
            ModelNode member = (ModelNode)Node(item).GetValue<IModelMember>("ModelMember");
            return member == null ? null : member.GetValue<string>(name);
        }
    }

    public static class ModelObjectViewLogic {
        // A list or detail view is captioned as its class is.
        public static string Get_Caption(IModelObjectView view) {
            IModelClass modelClass = GetModelClass(Node(view));
            return modelClass == null ? Node(view).Id : Node(modelClass).GetValue<string>("Caption");
        }
    }

    public static class ModelViewDomainLogic {
        public static IModelObjectView Get_AsObjectView(IModelView view) { return view as IModelObjectView; }
    }
}
