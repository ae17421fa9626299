/*
 * Keeps grouped application settings: each UserSettings header owns a set of UserSettingsSP rows
 * holding typed values, and the header's Content shows a summary built from those rows. When a row
 * is saved, OnSaving uses the header's MnemonicCode to choose whether to rebuild a connection
 * string, to normalize and apply the font settings, or to update the journal flag summary.
 * SetUserAppFont reads the two font rows from the given session and sets the global DevExpress
 * default font; OnSaving calls it after a font save. A detail-view controller replaces the
 * captions of the value editors with the row's own caption, and HideMask decides which of those
 * editors are visible.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.Utils;
using AppearanceAttribute = DevExpress.ExpressApp.ConditionalAppearance.AppearanceAttribute;
using Model = DevExpress.ExpressApp.Model;

namespace Ixlatro.Calculation.Module.BusinessObjects {
    /// <summary>
    /// Headers cannot be created or deleted through the New and Delete actions, and their own
    /// fields are read-only. The save rule rejects two headers with the same MnemonicCode, so users
    /// change settings only through the child rows.
    /// </summary>
    [NavigationItem("Настройки"), ImageName("BO_UserSettings"), XafDefaultProperty("Content")]
    [DefaultClassOptions, XafDisplayName("Настройки"), ObjectCaptionFormat("{0:Name}")]
    [RuleCombinationOfPropertiesIsUnique("UserSettings_Rule_01", DefaultContexts.Save, "MnemonicCode")]
    [Appearance("Delete_UserSettings", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_UserSettings", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
    public class UserSettings : XPObject {
		// использовать глобальный шрифт приложения с учетом пользовательских настроек
        public static void SetUserAppFont(Session cursession) {
        	// Both the size row and the name row must exist and the size must lie in 8..20;
        	// otherwise DefaultFont is left as it was. For example, a stored size of 25 changes
        	// nothing, while 12 sets a 12-point font with the stored name. The rows are looked up
        	// by MnemonicCode alone, so any matching row may be used, whatever its header.
        	string FontName = "Arial";			// имя шрифта по умолчанию
            int FontSize = 8;        			// размер шрифта по умолчанию
       		UserSettingsSP CheckUserFontSize = cursession.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MnemonicCode == 'Setting.AppSettings.Font.FontSize'"));
       		UserSettingsSP CheckUserFontName = cursession.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MnemonicCode == 'Setting.AppSettings.Font.FontName'"));
			if ((CheckUserFontSize != null) && (CheckUserFontName != null)) {		// настройки шрифта пользователя установлены
    			if ((CheckUserFontSize.wInteger >= 8) && (CheckUserFontSize.wInteger <= 20)) {	// размер шрифта в пределах допустимого
        			FontSize = CheckUserFontSize.wInteger;							// размер шрифта пользователя
                    System.Drawing.Font CheckTestFont = new System.Drawing.Font(CheckUserFontName.wString, FontSize);
                    if (CheckTestFont != null) {
            			AppearanceObject.DefaultFont = CheckTestFont;           		// шрифт пользователя
                    } else {
                    	System.Drawing.Font CheckDefaultFont = new System.Drawing.Font(FontName, FontSize);
                    	if (CheckDefaultFont != null) {
                    		AppearanceObject.DefaultFont = CheckTestFont;
                    	}
                    }
        		}
        	}
        }
    	
        public UserSettings(Session session): base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        
		[XafDisplayName("Код"), Model.ModelDefault("AllowEdit", "False")]
        public string Code {
            get { return code; }
            set { SetPropertyValue("Code", ref code, value); }
        }
        [XafDisplayName("Наименование"), Model.ModelDefault("AllowEdit", "False")]
        public string Name {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }
        [XafDisplayName("Внутренний код"), Model.ModelDefault("AllowEdit", "False")]
        public string MnemonicCode {
            get { return mnemoniccode; }
            set { SetPropertyValue("MnemonicCode", ref mnemoniccode, value); }
        }
        [Size(250), XafDisplayName("Значение"), Model.ModelDefault("AllowEdit", "False")]
        public string Content {
            get { return content; }
            set { SetPropertyValue("Content", ref content, value); }
        }
		/// <summary>
		/// Aggregated makes the rows part of the header, so they are deleted together with it and
		/// are edited inside its view.
		/// </summary>
		[Association("UserSettings-UserSettingsSP"), Aggregated, XafDisplayName("Состав")]
		public XPCollection<UserSettingsSP> UserSettingsSPCollection { 
		    get { return GetCollection<UserSettingsSP>("UserSettingsSPCollection"); }
		}
		private string code;
		private string name;
		private string mnemoniccode;
		private string content;
    }
    /// <summary>
    /// Holds one typed value of a setting. Which of wString, wInteger, wDate, wDecimal and wBool is
    /// meaningful depends on the row, and HideMask decides which of them the detail view shows.
    /// </summary>
    [ImageName("BO_UserSettingsSP"), XafDisplayName("Состав")]
    [Appearance("Delete_UserSettingsSP", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
    [Appearance("New_UserSettingsSP", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
	public class UserSettingsSP : XPObject {
        public UserSettingsSP(Session session): base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        
        /// <summary>
        /// Each save of a row recomputes its header's Content, with the three branches below chosen
        /// by the header's MnemonicCode. A row with no header, or with any other code, leaves the
        /// header alone, and rows being deleted are skipped so that removing a row does not rewrite
        /// its header.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            // проверяем что объект не отмечен для удаления
            if (!Session.IsObjectToDelete(this) && !Session.IsObjectMarkedDeleted(this)) {
                // обработка настроек подключения
                if ((UserSettings != null) && (string.Equals(UserSettings.MnemonicCode, "Setting.ConnectionString.HD"))) {
                    // The three connection parts are searched only among rows of the same header.
                    // With DataSource srv and InitialCatalog db, Content becomes "Data Source=srv;
                    // Initial Catalog=db;". That is followed by " Integrated Security=SSPI;" when
                    // the password row is missing or empty, or otherwise by a space and the row's
                    // text exactly as written. Without both the DataSource and InitialCatalog
                    // rows, Content is not touched.
                    UserSettingsSP hd_DataSource = Session.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("UserSettings == ? and MnemonicCode == 'Setting.ConnectionString.HD.DataSource'", UserSettings));
                    UserSettingsSP hd_InitialCatalog = Session.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("UserSettings == ? and MnemonicCode == 'Setting.ConnectionString.HD.InitialCatalog'", UserSettings));
                    UserSettingsSP hd_UserPassword = Session.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("UserSettings == ? and MnemonicCode == 'Setting.ConnectionString.HD.UserPassword'", UserSettings));
                    if ((hd_DataSource != null) && (hd_InitialCatalog != null)) {
                        UserSettings.Content = "Data Source=" + hd_DataSource.wString + "; " + 
                            "Initial Catalog=" + hd_InitialCatalog.wString + ";";
                        if (hd_UserPassword != null) {
                            if (string.IsNullOrEmpty(hd_UserPassword.wString))
                                UserSettings.Content += " Integrated Security=SSPI;";
                            else
                                UserSettings.Content += " " + hd_UserPassword.wString;
                        } else {
                            UserSettings.Content += " Integrated Security=SSPI;";
                        }
                        UserSettings.Save();
                    }
                }
                // шрифт сообщений и таблиц приложения
                if ((UserSettings != null) && (string.Equals(UserSettings.MnemonicCode, "Setting.AppSettings.Font"))) {
                    // The font rows are looked up by MnemonicCode alone, not filtered by header.
                    UserSettingsSP AppFontSize = Session.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MnemonicCode == 'Setting.AppSettings.Font.FontSize'"));
                    UserSettingsSP AppFontName = Session.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MnemonicCode == 'Setting.AppSettings.Font.FontName'"));
	                if (AppFontSize != null) {
	                    // An out-of-range size is reset to 8, and the summary says the default is
	                    // used. A size of 25 gives wInteger 8, wString "8" and Content "<row name>
	                    // - по умолчанию"; a size of 12 stays 12 and gives "<row name> - 12". In
	                    // both cases wString is refreshed from wInteger, so the two stay equal.
	                    if ((AppFontSize.wInteger < 8) || (AppFontSize.wInteger > 20)) {
	                    	AppFontSize.wInteger = 8;
	                    	AppFontSize.wString = AppFontSize.wInteger.ToString();
	                    	AppFontSize.Save();
	                    	UserSettings.Content = AppFontSize.Name + " - по умолчанию";
	                    } else {
	                    	AppFontSize.wString = AppFontSize.wInteger.ToString();
	                    	AppFontSize.Save();
	                        UserSettings.Content = AppFontSize.Name + " - " + AppFontSize.wInteger.ToString();
	                    }
	                }   
                    // The font name is appended after "; ", giving for example "<size row name> -
                    // 12; <name row name> - Arial". When the size row is missing, the name is
                    // appended to whatever Content held before.
                    if (AppFontName != null) {
                    	System.Drawing.Font CheckTestFont = new System.Drawing.Font(AppFontName.wString, 10);
                    	if (CheckTestFont == null)
                    		AppFontName.wString = "Arial";
                        UserSettings.Content = UserSettings.Content + "; " + AppFontName.Name + " - " + AppFontName.wString;
                    }
                    UserSettings.Save();
                   	// The new font is applied at once, subject to SetUserAppFont's presence check
                   	// and its 8..20 size check.
                   	UserSettings.SetUserAppFont(Session);
                }
                if ((UserSettings != null) && (string.Equals(UserSettings.MnemonicCode, "Setting.Journal"))) {
                    // Only the header's own JournalInOut row is used. The header's current Content
                    // is first copied into that row's string field. Content is then replaced by
                    // the row name plus " - Да" or " - Нет", depending on wBool.
                    UserSettingsSP j_JournalInOut = Session.FindObject<UserSettingsSP>(DevExpress.Data.Filtering.CriteriaOperator.Parse("UserSettings == ? and MnemonicCode == 'Setting.Journal.JournalInOut'", UserSettings));
                    if (j_JournalInOut != null) {
                        j_JournalInOut.wstring = UserSettings.Content;
                        j_JournalInOut.Save();
                        UserSettings.Content = j_JournalInOut.Name + (j_JournalInOut.wBool ? " - Да" : " - Нет");
                        UserSettings.Save();
                    }
                }
			}
        }
        
        [XafDisplayName("Наименование"), Model.ModelDefault("AllowEdit", "False")]
        public string Name {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }
        [XafDisplayName("Внутренний код"), Model.ModelDefault("AllowEdit", "False")]
        public string MnemonicCode {
            get { return mnemoniccode; }
            set { SetPropertyValue("MnemonicCode", ref mnemoniccode, value); }
        }
        /// <summary>
        /// HideMask is a string of flags read by position. Characters 0 to 4 belong to wString,
        /// wInteger, wDate, wDecimal and wBool, and a '0' hides that editor in the detail view; for
        /// example, "10001" shows only wString and wBool.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), XafDisplayName("HideMask")]
        public string HideMask {
            get { return hidemask; }
            set { SetPropertyValue("HideMask", ref hidemask, value); }
        }
        /// <summary>
        /// UserCaption supplies the caption that the controller below puts on every value editor.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), Model.ModelDefault("AllowEdit", "False")]
        public string UserCaption {
        	get { return usercaption; }
        	set { SetPropertyValue("UserCaption", ref usercaption, value); }
        }
        /// <summary>
        /// ImmediatePostData sends each change of this value to the object at once, rather than
        /// when the editor loses focus, so appearance rules and dependent logic see it immediately.
        /// </summary>
        [XafDisplayName("Значение")]
        [Appearance("UserSettings_Hide_wString", Visibility = ViewItemVisibility.Hide, Criteria = ("Substring([HideMask],0,1) = '0'"), Context = "DetailView")]
        [ImmediatePostData]
        public string wString {
            get { return wstring; }
            set { SetPropertyValue("wString", ref wstring, value); }
        }
        [XafDisplayName("Значение Int")]
        [VisibleInListView(false)]
        [Appearance("UserSettings_Hide_wInteger", Visibility = ViewItemVisibility.Hide, Criteria = ("Substring([HideMask],1,1) = '0'"), Context = "DetailView")]
        public int wInteger {
            get { return winteger; }
            set { SetPropertyValue("wInteger", ref winteger, value); }
        }
        [XafDisplayName("Значение Date")]
        [VisibleInListView(false)]
        [Appearance("UserSettings_Hide_wDate", Visibility = ViewItemVisibility.Hide, Criteria = ("Substring([HideMask],2,1) = '0'"), Context = "DetailView")]
        public DateTime wDate {
            get { return wdate; }
            set { SetPropertyValue("wDate", ref wdate, value); }
        }
		/// <summary>
		/// The value is shown with two decimals and edited with a numeric mask.
		/// </summary>
		[XafDisplayName("Значение Decimal")]
        [VisibleInListView(false)]
        [Appearance("UserSettings_Hide_wDecimal", Visibility = ViewItemVisibility.Hide, Criteria = ("Substring([HideMask],3,1) = '0'"), Context = "DetailView")]
        [Model.ModelDefault("DisplayFormat", "{0:n2}"), Model.ModelDefault("EditMask", "N")]
        public decimal wDecimal {
            get { return wdecimal; }
            set { SetPropertyValue("wDecimal", ref wdecimal, value); }
        }
		[XafDisplayName("Значение Bool")]
        [VisibleInListView(false)]
        [Appearance("UserSettings_Hide_wBool", Visibility = ViewItemVisibility.Hide, Criteria = ("Substring([HideMask],4,1) = '0'"), Context = "DetailView")]
        public bool wBool {
            get { return wbool; }
            set { SetPropertyValue("wBool", ref wbool, value); }
        }
        /// <summary>
        /// wOid and TableName are hidden from both list and detail views.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), XafDisplayName("Значение Oid")]
        public int wOid {
            get { return woid; }
            set { SetPropertyValue("wOid", ref woid, value); }
        }
        [VisibleInListView(false), VisibleInDetailView(false), XafDisplayName("Значение TableName")]
        public string TableName {
            get { return tablename; }
            set { SetPropertyValue("TableName", ref tablename, value); }
        }
        /// <summary>
        /// This is the other end of the header's aggregated collection; every OnSaving branch
        /// depends on this reference being set.
        /// </summary>
        [Association("UserSettings-UserSettingsSP")]
        public UserSettings UserSettings {
			get { return usersettings; }
			set { SetPropertyValue("UserSettings", ref usersettings, value); }
		}
		private string name;
		private string mnemoniccode;
		private string hidemask;
        private string usercaption;
		private string wstring;
		private int winteger;
		private DateTime wdate;
        private decimal wdecimal;
		private bool wbool;
		private int woid;
		private string tablename;
        private UserSettings usersettings;
	}
	
    /// <summary>
    /// The controller activates only for detail views of UserSettingsSP.
    /// </summary>
    public class ReNameUserSettingsSPController : DevExpress.ExpressApp.ViewController<DevExpress.ExpressApp.DetailView> {
        public ReNameUserSettingsSPController()
        {
            TargetObjectType = typeof(UserSettingsSP);
        }
        protected override void OnActivated()
        {
            // Every value editor gets the row's UserCaption, hidden ones included, so whichever
            // editor HideMask leaves visible is labelled with it.
            var Obj = View.CurrentObject as UserSettingsSP;
            View.FindItem("wBool").Caption = Obj.UserCaption;
            View.FindItem("wString").Caption = Obj.UserCaption;
            View.FindItem("wDate").Caption = Obj.UserCaption;
            View.FindItem("wInteger").Caption = Obj.UserCaption;
            View.FindItem("wDecimal").Caption = Obj.UserCaption;
        }
    }
}
