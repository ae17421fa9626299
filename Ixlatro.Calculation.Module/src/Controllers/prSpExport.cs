/*
 * One row in an export's object list, linked to its parent prExport. Its caption, name and kind
 * are read-only in the UI, and only the export checkbox is editable. HideItem is hidden from views
 * but drives the list filter and is set by the parent when its current-element flag changes.
 * Appearance rules disable the New and Delete actions, so rows cannot be added or removed from the
 * UI.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;

namespace Ixlatro.Calculation.Module.Controllers
{
    [DomainComponent]
    [XafDisplayName("Перечень объектов")]
    [XafDefaultProperty("Name")]
    [Appearance("Delete_prSpExport", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_prSpExport", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class prSpExport : XPObject
    {
        public prSpExport(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Each property below uses SetPropertyValue, which raises change notification so XPO
        /// tracks the modified value.
        /// </summary>
        string hcaption;
        [XafDisplayName("Примечание")]
        [ModelDefault("AllowEdit", "False")]
        public string HCaption
        {
            get { return hcaption; }
            set { SetPropertyValue("HCaption", ref hcaption, value); }
        }

        string name;
        [XafDisplayName("Наименование")]
        [ModelDefault("AllowEdit", "False")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }

        string kindobject;
        [XafDisplayName("Тип")]
        [ModelDefault("AllowEdit", "False")]
        public string KindObject
        {
            get { return kindobject; }
            set { SetPropertyValue("KindObject", ref kindobject, value); }
        }

        /// <summary>
        /// The only property marked editable, letting the user tick or untick rows for export.
        /// </summary>
        bool isexport;
        [XafDisplayName("Экспорт")]
        [Custom("AllowEdit", "True")]
        public bool IsExport
        {
            get { return isexport; }
            set { SetPropertyValue("IsExport", ref isexport, value); }
        }

        /// <summary>
        /// Invisible in both views; rows where it is true are excluded by the list view filter
        /// "!HideItem".
        /// </summary>
        bool hideitem;
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        [DevExpress.Persistent.Base.VisibleInDetailView(false)]
        [XafDisplayName("Скрыть элемент")]
        public bool HideItem
        {
            get { return hideitem; }
            set { SetPropertyValue("HideItem", ref hideitem, value); }
        }

        /// <summary>
        /// The other end of the "prExport-prSpExport" association; setting it places the row in the
        /// parent's prSpExportCollection.
        /// </summary>
        prExport prexport;
        [Association("prExport-prSpExport")]
        public prExport prExport
        {
            get { return prexport; }
            set { SetPropertyValue<prExport>("prExport", ref prexport, value); }
        }
    }
}
