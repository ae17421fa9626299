/*
 * Export parameters: a target folder, a read-only exchange file name, a flag for exporting only
 * the current element, and an aggregated list of prSpExport rows. The hidden curObject properties
 * identify the current element, and OnChanged compares each row's Name against curObjectName
 * whenever the flag changes. The flag sets each row's IsExport and HideItem and saves it. The list
 * view controller then filters out rows marked HideItem, so the grid shows only the rows left
 * visible.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.Controllers;
using System;

namespace Ixlatro.Calculation.Module.Controllers
{
    [DomainComponent]
    [XafDisplayName("Параметры (экспорт)")]
    [XafDefaultProperty("FileName")]
    public class prExport : XPObject
    {

        public prExport(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            // Loading and saving also raise OnChanged, so this guard keeps stored row flags from
            // being rewritten when the object is only read or written back.
            if (!IsLoading && !IsSaving && propertyName == "SingletonExport")
                foreach (prSpExport item in prSpExportCollection)
                {
                    // With the flag on, every row whose Name differs from curObjectName is hidden;
                    // with it off, every row is shown. For example, with curObjectName "A" and
                    // rows A and B, turning the flag on hides B and leaves A.
                    item.HideItem = SingletonExport && !(string.Equals(item.Name, curObjectName));
                    // Runs whatever the flag's value, so turning the flag off still leaves only
                    // the matching row marked for export.
                    item.IsExport = string.Equals(item.Name, curObjectName);
                    item.Save();
                };
        }

        [XafDisplayName("Каталог")]
        [DevExpress.Persistent.Base.EditorAlias("FolderBrowseEditor")]
        public string FolderName { get; set; }

        [XafDisplayName("Файл обмена")]
        [ModelDefault("AllowEdit", "False")]
        public string FileName { get; set; }

        /// <summary>
        /// Posts the checkbox value at once, so the rows are updated while the user is still in the
        /// view.
        /// </summary>
        [ImmediatePostData]
        [XafDisplayName("Только текущий эелемент")]
        public bool SingletonExport
        {
            get { return _SingletonExport; }
            set { SetPropertyValue("SingletonExport", ref _SingletonExport, value); }
        }
        private bool _SingletonExport;
        /// <summary>
        /// Hidden from both views; curObjectName is the value rows are matched against in
        /// OnChanged.
        /// </summary>
        [XafDisplayName("Object Name")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string curObjectName { get; set; }
        [XafDisplayName("Object Oid")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public int curObjectOid { get; set; }
        [XafDisplayName("Object FullName")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string curObjectFullName { get; set; }

        /// <summary>
        /// The association name must match the one on prSpExport.prExport; Aggregated makes the
        /// rows part of this object, deleted along with it.
        /// </summary>
        [Association("prExport-prSpExport")]
        [Aggregated]
        [XafDisplayName("Объекты")]
        public XPCollection<prSpExport> prSpExportCollection
        {
            get
            {
                return GetCollection<prSpExport>("prSpExportCollection");
            }
        }
    }

    public class FilterPersonListViewController : DevExpress.ExpressApp.ObjectViewController<ListView, prSpExport>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // Assigning under the key "Filter1" replaces any earlier criterion with that key; it
            // applies to every list view of prSpExport.
            View.CollectionSource.Criteria["Filter1"] = DevExpress.Data.Filtering.CriteriaOperator.Parse("!HideItem");
        }
    }
}
