/*
 * Stores one log record of a user session event: the operation, user name, timestamp, IP address
 * and workstation. XPO persists it through the session passed to the constructor. Every property
 * setter goes through SetPropertyValue, so changes are tracked for saving. The class appears in
 * navigation, but its New and Delete actions are disabled and every field is read-only in views,
 * so entries cannot be added, removed or edited from the UI.
 */
using System;

using DevExpress.Xpo;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using AppearanceAttribute = DevExpress.ExpressApp.ConditionalAppearance.AppearanceAttribute;
using Model = DevExpress.ExpressApp.Model;

namespace Ixlatro.Calculation.Module.BusinessObjects.Sys {
    [DefaultClassOptions]
    [XafDisplayName("Журнал LoggedOn\\Off")]
    [Appearance("Delete_UserActivity", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_UserActivity", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class SysUserActivity : XPObject {
        public SysUserActivity(Session session) : base(session) { }
        [XafDisplayName("Операция"), Model.ModelDefault("AllowEdit", "False")]
        public string Operation {
            get { return operation; }
            set { SetPropertyValue("Operation", ref operation, value); }
        }
        [XafDisplayName("Пользователь"), Model.ModelDefault("AllowEdit", "False")]
        public string UserName {
            get { return userName; }
            set { SetPropertyValue("UserName", ref userName, value); }
        }
        /// <summary>
        /// The {g} format shows the general date pattern, that is the date with a short time.
        /// </summary>
        [XafDisplayName("Дата"), Model.ModelDefault("DisplayFormat", "{g}"), Model.ModelDefault("AllowEdit", "False")]
        public DateTime Date {
            get { return date; }
            set { SetPropertyValue("Date", ref date, value); }
        }
        [XafDisplayName("IP Адрес"), Model.ModelDefault("AllowEdit", "False")]
        public string IPAddress {
            get { return ipAddress; }
            set { SetPropertyValue("IPAddress", ref ipAddress, value); }
        }
        [XafDisplayName("Рабочая станция"), Model.ModelDefault("AllowEdit", "False")]
        public string Workstation {
            get { return workstation; }
            set { SetPropertyValue("Workstation", ref workstation, value); }
        }
        #region Fields...
        /// <summary>
        /// These are backing fields for the properties above. Assigning them directly skips XPO
        /// change tracking, so code should set the properties instead.
        /// </summary>
        private string operation;
        private string userName;
        private DateTime date;
        private string ipAddress;
        private string workstation;
        #endregion
    }
}
