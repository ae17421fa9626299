/*
 * Saved XPO catalog of calculation items: each item has a required, unique Code, a Name, and three
 * formula strings for percent, plan and fact. Items form a tree through the Parent–Children
 * association, which is stored in the ParentID column. Appearance rules switch off New and Delete,
 * and Code, Name, Children and Parent are read-only in the UI, so records arrive through import or
 * code. Before a save, OnSaving walks every descendant of the item and rejects the save when the
 * chosen Parent is one of them. That check keeps the tree free of cycles.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using System.Collections.Generic;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base.Security;
using System.ComponentModel;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [NavigationItem("Справочники")]
    [DefaultClassOptions]
    [ImageName("BO_KatArtCalc")]
    [XafDisplayName("Статьи калькуляции")]
    [ObjectCaptionFormat("{0:Code}, {0:Name}")]
    [XafDefaultProperty("Name")]
    [RuleCombinationOfPropertiesIsUnique("KatArtCalc_Rule_01", DefaultContexts.Save, "Code")]
    [UAExportKind("Справочник")]
    [UAImportPriority(GlobalConstant.KatArtCalc_ImportPriority)]
    [Appearance("Delete_KatArtCalc", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_KatArtCalc", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class KatArtCalc : XPObject, ITreeNode
    {
        string code;
        [XafDisplayName("Код")]
        [ModelDefault("AllowEdit", "False")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return code; }
            set { SetPropertyValue("Code", ref code, value); }
        }
        string name;
        [XafDisplayName("Наименование")]
        [ModelDefault("AllowEdit", "False")]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }
        /// <summary>
        /// The formula fields differ in size: the percent formula holds up to 500 characters and
        /// the plan and fact formulas up to 2000, which sets their column lengths.
        /// </summary>
        [XafDisplayName("Формула Процент")]
        [Size(500)]
        public string FormulaPercent
        {
            get { return formulapercent; }
            set { SetPropertyValue("FormulaPercent", ref formulapercent, value); }
        }
        [XafDisplayName("Формула План")]
        [Size(2000)]
        public string FormulaPlan
        {
            get { return formulaplan; }
            set { SetPropertyValue("FormulaPlan", ref formulaplan, value); }
        }
        [XafDisplayName("Формула Факт")]
        [Size(2000)]
        public string FormulaFact
        {
            get { return formulafact; }
            set { SetPropertyValue("FormulaFact", ref formulafact, value); }
        }

        string formulapercent;
        string formulaplan;
        string formulafact;

        /// <summary>
        /// XPO fills this collection from the Parent references of other items; it is the inverse
        /// side of the same association.
        /// </summary>
        [XafDisplayName("Включает")]
        [Association("Parent_KatArtCalc-Children_KatArtCalc"), ModelDefault("AllowEdit", "False")]
        public XPCollection<KatArtCalc> Children
        {
            get { return GetCollection<KatArtCalc>("Children"); }
        }

        private KatArtCalc _Parent;
        [XafDisplayName("Вышестоящее")]
        [ModelDefault("AllowEdit", "False")]
        [Association("Parent_KatArtCalc-Children_KatArtCalc")]
        [Persistent("ParentID")]
        public KatArtCalc Parent
        {
            get { return _Parent; }
            set { SetPropertyValue<KatArtCalc>("Parent", ref _Parent, value); }
        }

        public KatArtCalc(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// The cycle check runs only for items that are not deleted and only outside a nested unit
        /// of work, so saves made through a nested unit of work skip it.
        /// </summary>
        protected override void OnSaving()
        {
            Boolean flSave = true;
            if (!IsDeleted && !(Session is DevExpress.Xpo.NestedUnitOfWork))
            {
                using (UnitOfWork uow = new UnitOfWork(this.Session.DataLayer))
                {
                    if (Parent != null)
                    {
                        // dBase is a queue of descendants still to visit, and dBaseAll gathers
                        // every descendant seen.
                        BindingList<KatArtCalc> dBase = new BindingList<KatArtCalc>();
                        BindingList<KatArtCalc> dBaseAll = new BindingList<KatArtCalc>();

                        // Direct children seed the queue. Example: A has child B, and the user
                        // sets A.Parent = B. B is found here and the save throws.
                        foreach (KatArtCalc art in Children)
                        {
                            if (art != Parent)
                            {
                                dBase.Add(art);
                            }
                            else
                            {
                                flSave = false;
                                throw new UserFriendlyException("Цикл...");
                            }
                            dBaseAll.Add(art);
                        }
                        // Breadth-first walk: take the head of the queue and append its children.
                        // Each is compared with Parent, so a match at any depth aborts the save.
                        while (dBase.Count != 0)
                        {
                            KatArtCalc itm = dBase[0];
                            dBase.Remove(dBase[0]);
                            foreach (KatArtCalc art in itm.Children)
                            {
                                if (art != Parent)
                                {
                                    dBase.Add(art);
                                }
                                else
                                {
                                    flSave = false;
                                    throw new UserFriendlyException("Цикл...");
                                }
                                dBaseAll.Add(art);
                            }
                        }
                    }
                }
            }
            // When a cycle is found, the exception leaves before this line, so the base save logic
            // never runs.
            if (flSave) base.OnSaving();
        }

        /// <summary>
        /// The explicit ITreeNode members expose the hierarchy to XAF tree list editors.
        /// </summary>
        IBindingList ITreeNode.Children { get { return Children; } }
        string ITreeNode.Name { get { return Name; } }
        ITreeNode ITreeNode.Parent { get { return Parent; } }
    }
}
