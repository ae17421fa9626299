/*
 * Holds one row of an import's object list: a note, a name, a kind, a priority and an import flag,
 * linked to its prImport. Every field except IsImport is read-only in views. The New and Delete
 * actions are disabled, so rows can only be added or removed by code. The user can only choose
 * which rows to import.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace Ixlatro.Calculation.Module.Controllers
{
    [DomainComponent]
    [XafDisplayName("Перечень объектов")]
    [XafDefaultProperty("Name")]
    [Appearance("Delete_prSpImport", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_prSpImport", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class prSpImport : XPObject
    {
        string hcaption;
        string name;
        string kindobject;
        /// <summary>
        /// Holds the value behind ImportPriority; it is read-only in views and its meaning is not
        /// set here.
        /// </summary>
        int importpriority;
        bool isimport;
        prImport primport;
        
        public prSpImport(Session session)
            : base(session)
        { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        [XafDisplayName("Примечание")]
        [ModelDefault("AllowEdit", "False")]
        public string HCaption
        {
            get { return hcaption; }
            set { SetPropertyValue("HCaption", ref hcaption, value); }
        }
        [XafDisplayName("Наименование")]
        [ModelDefault("AllowEdit", "False")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }
        [XafDisplayName("Тип")]
        [ModelDefault("AllowEdit", "False")]
        public string KindObject
        {
            get { return kindobject; }
            set { SetPropertyValue("KindObject", ref kindobject, value); }
        }
        /// <summary>
        /// Shown but not editable. The shown code neither sorts nor compares by this value.
        /// </summary>
        [XafDisplayName("Приоритет")]
        [ModelDefault("AllowEdit", "False")]
        public int ImportPriority
        {
            get { return this.importpriority; }
            set { SetPropertyValue("ImportPriority", ref importpriority, value); }
        }
        /// <summary>
        /// The only field a user can change on this row. A false value, the default for new rows,
        /// leaves the row unticked.
        /// </summary>
        [XafDisplayName("Импорт")]
        public bool IsImport
        {
            get { return this.isimport; }
            set { SetPropertyValue("IsImport", ref isimport, value); }
        }
        /// <summary>
        /// Pairs with prImport.prSpImportCollection, which is aggregated, so these rows are deleted
        /// with their prImport.
        /// </summary>
        [Association("prImport-prSpImport")]
        public prImport prImport
        {
            get { return primport; }
            set { SetPropertyValue<prImport>("prImport", ref primport, value); }
        }
    }
}
