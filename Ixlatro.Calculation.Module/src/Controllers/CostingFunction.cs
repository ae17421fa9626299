/*
 * Resolves lists of cost items (KatMCUsl) for a costing and rewrites the base-item links between
 * cost items. GetKatMCUslD3F26 maps the costing type to the costing it should read. It then calls
 * GetListKatMCUslD3F26 for the section picked by the section number, and for the fact type it
 * removes the items of the linked plan costing. UpdateKatMCUslD3F27 walks the user-edited
 * parameter rows and relinks items according to the costing's calculation method. It logs each
 * change as a child journal entry and commits the session once at the end. Both methods work in
 * the caller's Session, so every object they find or save belongs to it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Win;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Controllers
{
    /// <summary>
    /// Has no state of its own; the work is done by the static methods, which receive every input,
    /// the Session included, as parameters.
    /// </summary>
    [DomainComponent]
    class CostingFunction : XPObject
    {
        public CostingFunction(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// param_type is upper-cased and matched against PLAN, FACT, FACTBASE and PLANBASE; any
        /// other value falls through every branch and returns the empty list. Param_boHavePrice 0
        /// means no price filter, 1 keeps items with a price, and any other nonzero value keeps
        /// items without one.
        /// </summary>
        public static System.Collections.Generic.List<KatMCUsl> GetKatMCUslD3F26(int param_costing_oid, int param_costingnumsp, string param_type, Session cursession, int Param_boHavePrice = 0)
        {
            System.Collections.Generic.List<KatMCUsl> Result = new System.Collections.Generic.List<KatMCUsl>();

            // boMark is the Oid of the costing whose section is read, and boCostingOidMark is the
            // plan costing whose items are subtracted (FACT only); zero in either means that step
            // is skipped.
            int boMark = 0;
            int boCostingOidMark = 0;

            if (String.Equals(param_type.ToUpper(), "PLAN"))
            {
                boMark = param_costing_oid;
            }
            if (String.Equals(param_type.ToUpper(), "FACT"))
            {
                boMark = param_costing_oid;
                Costing costing = cursession.FindObject<Costing>(CriteriaOperator.Parse("Oid == ?", param_costing_oid));
                // The plan costing is found through OrderSP by this costing's cipher code, or by
                // an empty code when the costing has no cipher.
                boCostingOidMark = Ixlatro.Calculation.Module.BusinessObjects.OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession).Costing_Oid_Plan;
            }
            if (String.Equals(param_type.ToUpper(), "FACTBASE"))
            {
                Costing costing = cursession.FindObject<Costing>(CriteriaOperator.Parse("Oid == ?", param_costing_oid));
                // FACTBASE reads the linked plan costing instead of the given one, and does not
                // subtract anything.
                boMark = Ixlatro.Calculation.Module.BusinessObjects.OrderSP.GetOrderSPValue(costing.KatCipherCost != null ? costing.KatCipherCost.Code : "", cursession).Costing_Oid_Plan;
            }
            if (String.Equals(param_type.ToUpper(), "PLANBASE"))
            {
                // PLANBASE ignores the costing and the section number and queries every cost item
                // that has no base item set.
                XPQuery<KatMCUsl> katmcusls = new XPQuery<KatMCUsl>(cursession);
                if (Param_boHavePrice != 0)
                {
                    // Param_boHavePrice 1 compares with true; 2 or -1 compare with false.
                    Result = katmcusls.Where(t => t.boHavePrice == (Param_boHavePrice == 1 ? true : false) && t.KatMCUslBasis == null).ToList();
                }
                else
                {
                    Result = katmcusls.Where(t => t.KatMCUslBasis == null).ToList();
                }
                // Kept at zero so the costing-based read below is skipped and the query result is
                // returned as is.
                boMark = 0;
            }

            if (boMark != 0)
            {
                Result = GetListKatMCUslD3F26(boMark, param_costingnumsp, param_type, cursession, Param_boHavePrice);

                // For FACT, each item of the plan costing's same section is removed from the fact
                // list. List.Remove drops only the first equal entry per plan item, so an item on
                // two fact lines and one plan line stays in the result once.
                if (String.Equals(param_type.ToUpper(), "FACT") && boCostingOidMark != 0)
                {
                    foreach (KatMCUsl t in GetListKatMCUslD3F26(boCostingOidMark, param_costingnumsp, param_type, cursession, Param_boHavePrice))
                    {
                        Result.Remove(t);
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Reads one section of the costing with the given Oid: 2 is the CostingSP_Trans lines, 3
        /// the product lines, 4 the goods lines; any other number returns an empty list. Each line
        /// with a cost item adds one entry, so an item on several lines appears several times.
        /// Entries are re-fetched by code through KatMCUsl.GetKatMCUsl with mode 2 rather than
        /// taken straight from the line.
        /// </summary>
        private static System.Collections.Generic.List<KatMCUsl> GetListKatMCUslD3F26(int param_costing_oid, int param_costingnumsp, string param_type, Session cursession, int Param_boHavePrice)
        {
            System.Collections.Generic.List<KatMCUsl> Result = new System.Collections.Generic.List<KatMCUsl>();

            Costing costing = cursession.FindObject<Costing>(CriteriaOperator.Parse("Oid == ?", param_costing_oid));

            if (param_costingnumsp == 2)
            {
                foreach (CostingSP_Trans crt in costing.CostingSP_TransCollection)
                {
                    if (crt.KatMCUsl != null)
                    {
                        // The price filter applies only to FACT and PLAN; for FACTBASE every line
                        // with an item is added whatever its price flag.
                        if (String.Equals(param_type.ToUpper(), "FACT") || String.Equals(param_type.ToUpper(), "PLAN"))
                        {
                            if (Param_boHavePrice != 0)
                            {
                                // A line whose flag differs from the requested one is skipped; a
                                // matching line is added here, and continue bypasses the general
                                // add below so it is not added twice.
                                if (crt.KatMCUsl.boHavePrice != (Param_boHavePrice == 1 ? true : false))
                                    continue;
                                Result.Add(BusinessObjects.KatMCUsl.GetKatMCUsl(crt.KatMCUsl.Code, cursession, 2));
                                continue;
                            }
                        }

                        Result.Add(crt.KatMCUsl != null ? BusinessObjects.KatMCUsl.GetKatMCUsl(crt.KatMCUsl.Code, cursession, 2) : crt.KatMCUsl);
                    }
                }
            }
            // Same filtering as the section 2 loop, over the product lines.
            if (param_costingnumsp == 3)
            {
                foreach (CostingSP_Products crt in costing.CostingSP_ProductsCollection)
                {
                    if (crt.KatMCUsl != null)
                    {
                        if (String.Equals(param_type.ToUpper(), "FACT") || String.Equals(param_type.ToUpper(), "PLAN"))
                        {
                            if (Param_boHavePrice != 0)
                            {
                                if (crt.KatMCUsl.boHavePrice != (Param_boHavePrice == 1 ? true : false))
                                    continue;
                                Result.Add(BusinessObjects.KatMCUsl.GetKatMCUsl(crt.KatMCUsl.Code, cursession, 2));
                                continue;
                            }
                        }

                        Result.Add(crt.KatMCUsl != null ? BusinessObjects.KatMCUsl.GetKatMCUsl(crt.KatMCUsl.Code, cursession, 2) : crt.KatMCUsl);
                    }
                }
            }
            // Same filtering again, over the goods lines.
            if (param_costingnumsp == 4)
            {
                foreach (CostingSP_Goods crt in costing.CostingSP_GoodsCollection)
                {
                    if (crt.KatMCUsl != null)
                    {
                        if (String.Equals(param_type.ToUpper(), "FACT") || String.Equals(param_type.ToUpper(), "PLAN"))
                        {
                            if (Param_boHavePrice != 0)
                            {
                                if (crt.KatMCUsl.boHavePrice != (Param_boHavePrice == 1 ? true : false))
                                    continue;
                                Result.Add(BusinessObjects.KatMCUsl.GetKatMCUsl(crt.KatMCUsl.Code, cursession, 2));
                                continue;
                            }
                        }

                        Result.Add(crt.KatMCUsl != null ? BusinessObjects.KatMCUsl.GetKatMCUsl(crt.KatMCUsl.Code, cursession, 2) : crt.KatMCUsl);
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Processes only rows where a base item was chosen. The item and base are reloaded by code
        /// in cursession so the saves go through that session. Under a calculation method other
        /// than BU or UU a row changes nothing.
        /// </summary>
        public static void UpdateKatMCUslD3F27(Costing costing, ListParams_D3F27 listparams_d3f27, AppUniJournal appunijournal, ListAppUniJournal listappunijournal, IObjectSpace iobjectspace, IObjectSpace nonPersistentOS, Session cursession)
        {
            foreach (Params_D3F27 d3f27 in listparams_d3f27.prParams_d3f27.Where(t => t.KatMCUslBasis != null))
            {
                KatMCUsl curKatMCUsl = cursession.FindObject<KatMCUsl>(CriteriaOperator.Parse("Code == ?", d3f27.KatMCUsl.Code));
                KatMCUsl curKatMCUslBasis = cursession.FindObject<KatMCUsl>(CriteriaOperator.Parse("Code == ?", d3f27.KatMCUslBasis.Code));

                // Метод "Бухгалтерский учёт". Установить/заменить
                if (costing.EnuMethodCalc == Ixlatro.Calculation.Module.BusinessObjects.KatGlobalEnum.Enu_MethodCalc.TypeMethod_BU)
                {
                    // Under BU the row's item points to the chosen base. The message says replace
                    // when a base was already set and set otherwise, and it is built before the
                    // assignment so it still shows the old base.
                    AppUniJournal iappunijournal = nonPersistentOS.CreateObject<AppUniJournal>();
                    iappunijournal.Message = "В [" + curKatMCUsl.Code + ", " + curKatMCUsl.Name + "] 'Базовая МЦ': " + (curKatMCUsl.KatMCUslBasis != null ? "заменить [" + curKatMCUsl.KatMCUslBasis.Code + ", " + curKatMCUsl.KatMCUslBasis.Name + "] на " : "установить ") + "[" + curKatMCUslBasis.Code + ", " + curKatMCUslBasis.Name + "]";
                    iappunijournal.Name = "Обновление";
                    iappunijournal.JournalMsgType = Enu_JournalMsgType.Ok;
                    iappunijournal.Parent = appunijournal;
                    listappunijournal.BiList.Add(iappunijournal);

                    curKatMCUsl.KatMCUslBasis = curKatMCUslBasis;
                    curKatMCUsl.Save();
                }

                // Метод "Управленческий учёт"
                if (costing.EnuMethodCalc == KatGlobalEnum.Enu_MethodCalc.TypeMethod_UU)
                {
                    // Установить/заменить в Базовой МЦ
                    KatMCUsl curKatMCUslBasis1 = Ixlatro.Calculation.Module.BusinessObjects.KatMCUsl.GetKatMCUsl(curKatMCUslBasis.Code, cursession, 2);
                    // Under UU the link runs the other way: the chosen base, reloaded through
                    // GetKatMCUsl mode 2, gets the row's item as its base, unless it is marked
                    // main.
                    if (curKatMCUslBasis1.IsMain == false)
                    {
                        AppUniJournal iappunijournal = nonPersistentOS.CreateObject<AppUniJournal>();
                        iappunijournal.Message = "В [" + curKatMCUslBasis1.Code + ", " + curKatMCUslBasis1.Name + "] 'Базовая МЦ': " + (curKatMCUslBasis1.KatMCUslBasis != null ? "заменить [" + curKatMCUslBasis1.KatMCUslBasis.Code + ", " + curKatMCUslBasis1.KatMCUslBasis.Name + "] на " : "установить ") + "[" + curKatMCUsl.Code + ", " + curKatMCUsl.Name + "]";
                        iappunijournal.Name = "Обновление";
                        iappunijournal.JournalMsgType = Enu_JournalMsgType.Ok;
                        iappunijournal.Parent = appunijournal;
                        listappunijournal.BiList.Add(iappunijournal);

                        curKatMCUslBasis1.KatMCUslBasis = curKatMCUsl;
                        curKatMCUslBasis1.Save();
                    }

                    // The chosen base is main, so whether anything changes depends on whether the
                    // row's item is main too.
                    if (curKatMCUslBasis1.IsMain == true)
                    {
                        // Both are main, so the user decides: Yes demotes the chosen base and
                        // points it at the item, No demotes the item and points it at the base,
                        // and Cancel leaves this row unchanged.
                        if (curKatMCUsl.IsMain == true)
                        {
                            // Показали блоку, что оба основные, x - спросить блок
                            DialogResult dialogresult = WinApplication.Messaging.GetUserChoice("(1) Да - " + curKatMCUsl.Code + ", " + curKatMCUsl.Name + "\n(2) Нет - " + curKatMCUslBasis1.Code + ", " + curKatMCUslBasis1.Name + "\n(3) Отмена - Следующая позиция", "Параметры", MessageBoxButtons.YesNoCancel);

                            // Управленческий - (1) Да
                            if (dialogresult == DialogResult.Yes)
                            {
                                AppUniJournal iappunijournal = nonPersistentOS.CreateObject<AppUniJournal>();
                                iappunijournal.Message = "Выбор (1) в [" + curKatMCUslBasis1.Code + ", " + curKatMCUslBasis1.Name + "] 'Базовая МЦ': " + (curKatMCUslBasis1.KatMCUslBasis != null ? "заменить [" + curKatMCUslBasis1.KatMCUslBasis.Code + ", " + curKatMCUslBasis1.KatMCUslBasis.Name + "] на " : "установить ") + "[" + curKatMCUsl.Code + ", " + curKatMCUsl.Name + "], Основная - False";
                                iappunijournal.Name = "Обновление";
                                iappunijournal.JournalMsgType = Enu_JournalMsgType.Ok;
                                iappunijournal.Parent = appunijournal;
                                listappunijournal.BiList.Add(iappunijournal);

                                curKatMCUslBasis1.IsMain = false;
                                curKatMCUslBasis1.KatMCUslBasis = curKatMCUsl;
                                curKatMCUslBasis1.Save();
                            }

                            // Управленческий - (2) Нет
                            if (dialogresult == DialogResult.No)
                            {
                                AppUniJournal iappunijournal = nonPersistentOS.CreateObject<AppUniJournal>();
                                iappunijournal.Message = "Выбор (2) в [" + curKatMCUsl.Code + ", " + curKatMCUsl.Name + "] 'Базовая МЦ': " + (curKatMCUsl.KatMCUslBasis != null ? "заменить [" + curKatMCUsl.KatMCUslBasis.Code + ", " + curKatMCUsl.KatMCUslBasis.Name + "] на " : "установить ") + "[" + curKatMCUslBasis1.Code + ", " + curKatMCUslBasis1.Name + "], Основная - False";
                                iappunijournal.Name = "Обновление";
                                iappunijournal.JournalMsgType = Enu_JournalMsgType.Ok;
                                iappunijournal.Parent = appunijournal;
                                listappunijournal.BiList.Add(iappunijournal);

                                curKatMCUsl.IsMain = false;
                                curKatMCUsl.KatMCUslBasis = curKatMCUslBasis1;
                                curKatMCUsl.Save();
                            }
                        }

                        // This check runs after the dialog, so it covers an item that was not main
                        // and also the No choice, which has just cleared IsMain. In that case a
                        // second journal entry is added and the same base is assigned and saved
                        // again.
                        if (curKatMCUsl.IsMain == false)
                        {
                            // Показали блоку, что основной она была и осталась основной
                            AppUniJournal iappunijournal = nonPersistentOS.CreateObject<AppUniJournal>();
                            iappunijournal.Message = "В [" + curKatMCUsl.Code + ", " + curKatMCUsl.Name + "] 'Базовая МЦ': " + (curKatMCUsl.KatMCUslBasis != null ? "заменить [" + curKatMCUsl.KatMCUslBasis.Code + ", " + curKatMCUsl.KatMCUslBasis.Name + "] на " : "установить ") + "[" + curKatMCUslBasis1.Code + ", " + curKatMCUslBasis1.Name + "]";
                            iappunijournal.Name = "Обновление";
                            iappunijournal.JournalMsgType = Enu_JournalMsgType.Ok;
                            iappunijournal.Parent = appunijournal;
                            listappunijournal.BiList.Add(iappunijournal);

                            curKatMCUsl.KatMCUslBasis = curKatMCUslBasis1;
                            curKatMCUsl.Save();
                        }
                    }
                }
            }

            // A single commit on cursession follows the whole loop. Rows that were cancelled, or
            // whose method matched neither branch, contribute nothing to it.
            cursession.CommitTransaction();
        }
    }
}
