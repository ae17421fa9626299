/*
 * Stores planning periods as a three-level tree of year, quarter and month nodes. Each node is
 * keyed by iYear, iQuarter and iMonth, with 0 marking a level the node is not. CteateKatPeriod
 * walks a date range month by month and creates any missing year, quarter and month node,
 * committing the session after each new node. The ITreeNode members expose the same
 * Parent/Children link for tree views. prFileName and prPeriodDate are small domain components: a
 * file record with a read-only full name, and a pair of start and end dates.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    /// <summary>
    /// Deletion is refused while a Costing or Estimate row references the period, and references
    /// that are not yet committed also count.
    /// </summary>
    [DefaultClassOptions,ImageName("BO_KatPeriod")]
    [DevExpress.Persistent.Base.NavigationItemAttribute("Справочники")]
    [XafDisplayName("Периоды планирования")]
    [XafDefaultProperty("Name")]
    [ObjectCaptionFormat("{0:DStart}, {0:DEnd}")]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatPeriod_ImportPriority)]
    [RuleIsReferenced("DelCon_KatPeriod_Costing", DefaultContexts.Delete, typeof(Costing), "KatPeriod", CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, InvertResult = true, MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах.")]
    [RuleIsReferenced("DelCon_KatPeriod_Estimate", DefaultContexts.Delete, typeof(Estimate), "KatPeriod", CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, InvertResult = true, MessageTemplateMustBeReferenced = "{TargetObject} не может быть удален. Используется в других объектах.")]
    public class KatPeriod : XPObject, ITreeNode
    {
        private string code;
        [XafDisplayName("Код")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string Code
        {
            get { return code; }
            set { SetPropertyValue("Code", ref code, value); }
        }
        private string name;
        [XafDisplayName("Наименование")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }

        /// <summary>
        /// A month node holds 1 to 12 here, and year and quarter nodes hold 0. iQuarter is 0 only
        /// on year nodes. These hidden fields, not Code, are what CteateKatPeriod searches on.
        /// </summary>
        private int imonth;
        [XafDisplayName("Месяц")]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public int iMonth
        {
            get { return imonth; }
            set { SetPropertyValue("iMonth", ref imonth, value); }
        }

        private int iquarter;
        [XafDisplayName("Квартал")]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public int iQuarter
        {
            get { return iquarter; }
            set { SetPropertyValue("iQuarter", ref iquarter, value); }
        }

        private int iyear;
        [XafDisplayName("Год")]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public int iYear
        {
            get { return iyear; }
            set { SetPropertyValue("iYear", ref iyear, value); }
        }

        private DateTime dstart;
        [XafDisplayName("Начало")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public DateTime DStart
        {
            get { return dstart; }
            set { SetPropertyValue("DStart", ref dstart, value); }
        }

        private DateTime dend;
        [XafDisplayName("Окночание")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public DateTime DEnd
        {
            get { return dend; }
            set { SetPropertyValue("DEnd", ref dend, value); }
        }

        /// <summary>
        /// Children and Parent are the two ends of one association, and the parent reference is
        /// stored in the ParentID column.
        /// </summary>
        [Association("Parent_KatPeriod-Children_KatPeriod")]
        [XafDisplayName("Включает")]
        public XPCollection<KatPeriod> Children
        {
            get { return GetCollection<KatPeriod>("Children"); }
        }
        private KatPeriod _Parent;
        [Association("Parent_KatPeriod-Children_KatPeriod")]
        [XafDisplayName("Вышестоящее")]
        [Persistent("ParentID")]
        public KatPeriod Parent
        {
            get { return _Parent; }
            set { SetPropertyValue<KatPeriod>("Parent", ref _Parent, value); }
        }
        /// <summary>
        /// These explicit interface members return the same data as the public properties, so tree
        /// editors and code see one hierarchy.
        /// </summary>
        System.ComponentModel.IBindingList ITreeNode.Children
        {
            get { return Children; }
        }
        string ITreeNode.Name
        {
            get { return Name; }
        }
        ITreeNode ITreeNode.Parent
        {
            get { return Parent; }
        }

        public KatPeriod(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// For a DStart on day 15 of month 11 of year Y and a DEnd on day 10 of month 2 of year
        /// Y+1, curDate takes four values: month 11 and 12 of Y, then month 1 and 2 of Y+1. That
        /// run creates up to two years, two quarters (Q4 of Y and Q1 of Y+1) and four months.
        /// </summary>
        public static void CteateKatPeriod(DateTime DStart, DateTime DEnd, DevExpress.Xpo.Session currentSession)
        {
            // Starting at day 1 means a DEnd in the middle of a month still takes in that month.
            // When DEnd falls before the first day of DStart's month, the loop does not run.
            DateTime curDate = new DateTime(DStart.Year, DStart.Month, 1);
            while (curDate <= DEnd)
            {
                // Integer division maps months to quarters: months 1 and 3 give 1, month 4 gives
                // 2, and month 12 gives 14/3 = 4.
                int curQ = ((curDate.Month + 2) / 3);
                //Проверка попадания в коробку по году
                KatPeriod curParentYear = currentSession.FindObject<KatPeriod>(CriteriaOperator.Parse("iYear == ? and iQuarter == 0 and iMonth == 0", curDate.Year));
                // A year node has both iQuarter and iMonth equal to 0. Its code is the year
                // followed by 0000, and it spans the whole year.
                if (curParentYear == null)
                {
                    curParentYear = new KatPeriod(currentSession);
                    curParentYear.Code = curDate.ToString("yyyy") + "0000";
                    curParentYear.Name = curDate.ToString("yyyy") + " г.";
                    curParentYear.DStart = new DateTime(curDate.Year, 1, 1);
                    curParentYear.DEnd = new DateTime(curDate.Year, 12, 31);
                    curParentYear.iYear = curDate.Year;
                    curParentYear.iQuarter = 0;
                    curParentYear.iMonth = 0;
                    curParentYear.Save();
                    // Committing at once stores the new node. The later FindObject calls, which
                    // carry no InTransaction flag, then see it when the next month of the same
                    // year is processed, instead of creating a second year node.
                    currentSession.CommitTransaction();

                }

                //Проверка попадания в коробку по кварталу
                KatPeriod curParentQuarter = currentSession.FindObject<KatPeriod>(CriteriaOperator.Parse("iYear == ? and iQuarter == ? and iMonth == 0", curDate.Year, curQ));
                if (curParentQuarter == null)
                {
                    curParentQuarter = new KatPeriod(currentSession);
                    // A quarter's code is the year, 0, the quarter digit and 00. For Q3 of year Y
                    // that gives Y0300, so year, quarter and month codes sort in tree order.
                    curParentQuarter.Code = curDate.ToString("yyyy") + "0" + curQ.ToString() + "00";
                    curParentQuarter.Name = curQ.ToString() + " квартал " + curDate.ToString("yyyy") + " г.";
                    // curQ is always between 1 and 4, so exactly one of these branches sets the
                    // quarter's bounds.
                    if (curQ == 1)
                    {
                        curParentQuarter.DStart = new DateTime(curDate.Year, 1, 1);
                        curParentQuarter.DEnd = new DateTime(curDate.Year, 3, 31);
                    }
                    if (curQ == 2)
                    {
                        curParentQuarter.DStart = new DateTime(curDate.Year, 4, 1);
                        curParentQuarter.DEnd = new DateTime(curDate.Year, 6, 30);
                    }
                    if (curQ == 3)
                    {
                        curParentQuarter.DStart = new DateTime(curDate.Year, 7, 1);
                        curParentQuarter.DEnd = new DateTime(curDate.Year, 9, 30);
                    }
                    if (curQ == 4)
                    {
                        curParentQuarter.DStart = new DateTime(curDate.Year, 10, 1);
                        curParentQuarter.DEnd = new DateTime(curDate.Year, 12, 31);
                    }
                    curParentQuarter.iYear = curDate.Year;
                    curParentQuarter.iQuarter = curQ;
                    curParentQuarter.iMonth = 0;

                    // The parent is the year node from the step above, either found or just
                    // created and committed.
                    curParentQuarter.Parent = curParentYear;
                    curParentQuarter.Save();
                    currentSession.CommitTransaction();
                }

                //Проверка попадания в коробку по месяцу
                if (currentSession.FindObject<KatPeriod>(CriteriaOperator.Parse("iYear == ? and iQuarter == ? and iMonth == ?", curDate.Year, curQ, curDate.Month)) == null)
                {
                    KatPeriod curParentMonth = new KatPeriod(currentSession);
                    // A month's code is the year, 0, the quarter digit and a two-digit month:
                    // month 8 of year Y gives Y0308. The name uses the current culture's month
                    // name.
                    curParentMonth.Code = curDate.ToString("yyyy") + "0" + curQ.ToString() + curDate.ToString("MM");
                    curParentMonth.Name = curDate.ToString("MMMM yyyy") + " г.";
                    curParentMonth.DStart = new DateTime(curDate.Year, curDate.Month, 01);
                    // DaysInMonth gives the last day of the month, for example 29 for month 2 of a
                    // leap year.
                    curParentMonth.DEnd = new DateTime(curDate.Year, curDate.Month, DateTime.DaysInMonth(curDate.Year, curDate.Month));
                    curParentMonth.iYear = curDate.Year;
                    curParentMonth.iQuarter = curQ;
                    curParentMonth.iMonth = curDate.Month;

                    // When the month node already exists, this block is skipped and its existing
                    // parent is left as it is.
                    curParentMonth.Parent = curParentQuarter;
                    curParentMonth.Save();
                    currentSession.CommitTransaction();
                }

                // curDate always stays on day 1, so AddMonths steps exactly one calendar month
                // each time.
                curDate = curDate.AddMonths(1);
            }
        }
    }

    /// <summary>
    /// The class extends FileData with a FullName for ISupportFullName, and the UI cannot edit
    /// FullName.
    /// </summary>
    [DomainComponent]
    public class prFileName : FileData, ISupportFullName
    {
        [Custom("AllowEdit", "False")]
        public string FullName { get; set; }
        public prFileName(DevExpress.Xpo.Session session) : base(session) { }
    }

    /// <summary>
    /// This component holds a start and end date pair, with DStart as its default display property.
    /// No ordering between the two dates is enforced here.
    /// </summary>
    [DomainComponent, XafDisplayName("Период"), XafDefaultProperty("DStart")]
    public class prPeriodDate : BaseObject
    {

        private DateTime dstart;
        [XafDisplayName("Начало")]
        public DateTime DStart
        {
            get { return dstart; }
            set { SetPropertyValue("DStart", ref dstart, value); }
        }

        private DateTime dend;
        [XafDisplayName("Окночание")]
        public DateTime DEnd
        {
            get { return dend; }
            set { SetPropertyValue("DEnd", ref dend, value); }
        }

        public prPeriodDate(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

    }
}
