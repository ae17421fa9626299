/*
 * A tree of journal entries for display, each holding a name, a message text, a message type and
 * nested child entries. It is declared as a domain component rather than an XPO object, so nothing
 * here is saved through a session. Appearance rules switch off the New and Delete actions, and
 * every field is read-only in the UI. The Parent setter is the one place that keeps a child's
 * Parent and the parent's Children list in step. ListAppUniJournal wraps a single list of
 * top-level entries for a view to bind to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Data;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace Ixlatro.Calculation.Module.BusinessObjects
{
    [DomainComponent]
    [XafDisplayName("Журнал")]
    [Appearance("Delete_AppUniJournalt", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_AppUniJournal", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class AppUniJournal : ITreeNode
    {
        /// <summary>
        /// Hidden key that XAF needs to tell the entries apart; nothing here assigns it.
        /// </summary>
        [Browsable(false)]
        [Key()]
        public int Oid { get; set; }

        [XafDisplayName("Имя")]
        [ModelDefault("AllowEdit", "False")]
        public string Name { get; set; }
        [XafDisplayName("Сообщение")]
        [ModelDefault("AllowEdit", "False")]
        public string Message { get; set; }
        [XafDisplayName("Тип")]
        [ModelDefault("AllowEdit", "False")]
        [ModelDefault("AllowEdit", "False")]
        public Enu_JournalMsgType JournalMsgType { get; set; }

        [XafDisplayName("Сообщения")]
        public BindingList<AppUniJournal> Children
        {
            // The list is created on first access, so Children never returns null.
            get
            {
                if (_Children == null)
                {
                    _Children = new BindingList<AppUniJournal>();
                }
                return _Children;
            }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [XafDisplayName("Вышестоящий")]
        public AppUniJournal Parent
        {
            get { return parent; }
            // Assigning the same parent again does nothing. Otherwise the entry leaves the old
            // parent's list before it joins the new one, and the Contains checks stop duplicates.
            // Adding to Children directly does not set Parent; only this setter updates both
            // sides.
            set
            {
                if (parent != value)
                {
                    if (parent != null)
                    {
                        if (parent.Children.Contains(this))
                        {
                            parent.Children.Remove(this);
                        }
                    }
                    parent = value;
                    if (parent != null)
                    {
                        if (!parent.Children.Contains(this))
                            parent.Children.Add(this);
                    }
                }
            }
        }

        [Association("Parent_AppUniJournal-Children_AppUniJournal")]
        private BindingList<AppUniJournal> _Children;
        private AppUniJournal parent;

        /// <summary>
        /// The explicit ITreeNode members let XAF tree editors walk the same Children and Parent
        /// data.
        /// </summary>
        [Association("Parent_AppUniJournal-Children_AppUniJournal")]
        IBindingList ITreeNode.Children => Children;
        string ITreeNode.Name => Name;
        ITreeNode ITreeNode.Parent => Parent;
    }

    [DomainComponent]
    [XafDisplayName("Журнал")]
    public class ListAppUniJournal
    {
        /// <summary>
        /// The list is created in the constructor, so BiList is never null.
        /// </summary>
        public ListAppUniJournal()
        {
            bilist = new BindingList<AppUniJournal>();
        }
        BindingList<AppUniJournal> bilist;

        [XafDisplayName("Сообщения")]
        public BindingList<AppUniJournal> BiList => bilist;
    }
}
