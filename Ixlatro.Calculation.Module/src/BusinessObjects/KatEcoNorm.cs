/*
 * Catalog of norms, each identified by a required, unique Code and holding its values as
 * KatEcoNormSP records dated by start day. GetNorma turns those dated values into consecutive
 * intervals and returns the value whose interval contains a given date. It falls back to 1 when
 * the date or the norm is missing.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [NavigationItem("Справочники")]
    [DefaultClassOptions]
    [ImageName("BO_KatEcoNorm")]
    [ObjectCaptionFormat("{0:Code}, {0:Name}")]
    [XafDisplayName("Нормативы")]
    [XafDefaultProperty("Code")]
    [RuleCombinationOfPropertiesIsUnique("KatEcoNorm_Rule_01", DefaultContexts.Save, "Code")]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatEcoNorm_ImportPriority)]
    public class KatEcoNorm : XPObject
    {
        public const string Sn_StCHelM = "СтЧелМ", Sn_StCHelCh = "СтЧелЧ";
        string code;
        [XafDisplayName("Код")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return code; }
            set { SetPropertyValue("Code", ref code, value); }
        }

        string name;
        [XafDisplayName("Наименование")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }

        /// <summary>
        /// Aggregated makes the dated values part of the norm, so they are deleted together with
        /// it.
        /// </summary>
        [Association("KatEcoNorm-KatEcoNormSP"), Aggregated]
        public XPCollection<KatEcoNormSP> KatEcoNormSPCollection { get { return GetCollection<KatEcoNormSP>("KatEcoNormSPCollection"); } }

        public KatEcoNorm(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// One value together with the closed interval of dates it covers, built only inside
        /// GetNorma.
        /// </summary>
        [DomainComponent]
        public class dcGetnorma
        {
            public DateTime dStart { get; set; }
            public DateTime dEnd { get; set; }
            public Decimal doValue { get; set; }
        }

        /// <summary>
        /// Returns 1 when dDoc is DateTime.MinValue, when no norm has the given code, or when no
        /// interval contains dDoc.
        /// </summary>
        public static Decimal GetNorma(string KatEcoNorm_Code, DateTime dDoc, Session cursession)
        {
            Decimal doValue = 1;
            if (dDoc != DateTime.MinValue)
            {
                KatEcoNorm rec = cursession.FindObject<KatEcoNorm>(CriteriaOperator.Parse("Code == ?", KatEcoNorm_Code));
                if (rec != null)
                {
                    using (DevExpress.Xpo.UnitOfWork uow = new DevExpress.Xpo.UnitOfWork(cursession.DataLayer))
                    {
                        List<dcGetnorma> lstSum = new List<dcGetnorma>();

                        // The values are read through a separate unit of work on the caller's data
                        // layer, filtered by the norm's Oid and sorted newest start first.
                        XPCollection<KatEcoNormSP> KatEcoNormSPCollection = new XPCollection<KatEcoNormSP>(PersistentCriteriaEvaluationBehavior.InTransaction, uow,
                                                                                                           new BinaryOperator("KatEcoNorm.Oid", rec.Oid, BinaryOperatorType.Equal));
                        KatEcoNormSPCollection.Sorting = new SortingCollection(
                            new SortProperty("dStart", DevExpress.Xpo.DB.SortingDirection.Descending));
                        // The newest value is open-ended up to MaxValue, and each older one ends
                        // the day before the next newer start. Example: starts on day 10 (value 5)
                        // and day 20 (value 7) give [day 20, max] = 7 and [day 10, day 19] = 5. A
                        // document on day 15 gets 5, and one on day 5 gets the default 1.
                        DateTime dStart = DateTime.MaxValue;
                        foreach (KatEcoNormSP kens in KatEcoNormSPCollection)
                        {
                            dcGetnorma nrm = new dcGetnorma();
                            nrm.dStart = kens.dStart;
                            nrm.dEnd = dStart;
                            nrm.doValue = kens.doValue;
                            lstSum.Add(nrm);
                            dStart = nrm.dStart.AddDays(-1);
                        }
                        foreach (dcGetnorma nrm1 in lstSum)
                        {
                            // Both bounds are inclusive and compare full DateTime values, time of
                            // day included.
                            if (dDoc >= nrm1.dStart && dDoc <= nrm1.dEnd)
                            {
                                doValue = nrm1.doValue;
                            }
                        }
                    }
                }
            }
            return doValue;
        }

    }
}
