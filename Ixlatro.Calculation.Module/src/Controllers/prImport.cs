/*
 * Import parameters: the exchange file to read and an aggregated list of prSpImport rows, one for
 * each object kind the user can tick for import.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Controllers
{
    [DomainComponent]
    [XafDisplayName("Параметры (импорт)")]
    [XafDefaultProperty("FileName.FullName")]
    public class prImport : XPObject
    {
        public prImport(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The file dialog offers only *.xml files. The auto-property raises no change
        /// notification, unlike properties set through SetPropertyValue.
        /// </summary>
        [XafDisplayName("Файл обмена")]
        [FileTypeFilter("XML", 2, "*.xml")]
        public prFileName FileName { get; set; }

        /// <summary>
        /// Pairs with prSpImport.prImport, and the rows are deleted with their parent.
        /// </summary>
        [Association("prImport-prSpImport"), Aggregated]
        [XafDisplayName("Объекты")]
        public XPCollection<prSpImport> prSpImportCollection
        {
            get { return GetCollection<prSpImport>("prSpImportCollection"); }
        }
    }
}
