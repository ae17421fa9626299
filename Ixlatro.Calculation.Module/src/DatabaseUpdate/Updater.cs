/*
 * Seeds the settings groups and rows that the application reads at run time. GetSettings returns
 * the group with a given MnemonicCode or creates it. AddRow then creates each missing row under
 * that group, so a group must be fetched before its rows are added. Nothing is stored until the
 * single CommitChanges at the end.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.DatabaseUpdate {
    /// <summary>
    /// Creates the settings that the code looks up by MnemonicCode, where they are absent. Rows
    /// that exist keep what the user set. HideMask shows one value field per row, in the order
    /// wString, wInteger, wDate, wDecimal, wBool.
    /// </summary>
    public class Updater : ModuleUpdater {
        public Updater(IObjectSpace objectSpace, Version currentDBVersion) : base(objectSpace, currentDBVersion) { }

        public override void UpdateDatabaseAfterUpdateSchema() {
            base.UpdateDatabaseAfterUpdateSchema();
            // The accounting server on this machine at port 14330 (the stand-in that start.sh starts); Content is
            // what UserSettingsSP.OnSaving builds from the three rows.
            UserSettings hd = GetSettings("001", "Подключение к ХД", "Setting.ConnectionString.HD",
                "Data Source=127.0.0.1,14330; Initial Catalog=HD; User ID=calc; Password=calc;");
            AddRow(hd, "Сервер", "Setting.ConnectionString.HD.DataSource", "10000", "127.0.0.1,14330", 0, false);
            AddRow(hd, "База данных", "Setting.ConnectionString.HD.InitialCatalog", "10000", "HD", 0, false);
            AddRow(hd, "Пароль", "Setting.ConnectionString.HD.UserPassword", "10000", "User ID=calc; Password=calc;", 0, false);

            UserSettings font = GetSettings("002", "Шрифт", "Setting.AppSettings.Font", "Размер шрифта - 10; Шрифт - Arial");
            // With HideMask "01000" the second field, wInteger, is the shown one, so this row
            // shows 10, not the string "10".
            AddRow(font, "Размер шрифта", "Setting.AppSettings.Font.FontSize", "01000", "10", 10, false);
            AddRow(font, "Шрифт", "Setting.AppSettings.Font.FontName", "10000", "Arial", 0, false);

            UserSettings journal = GetSettings("003", "Журнал", "Setting.Journal", "Вести журнал - Да");
            // HideMask "00001" shows only wBool, and true turns the sign-in and sign-out journal
            // on from the first start, because WriteUserActivity in the WinForms application
            // checks this row's wBool.
            AddRow(journal, "Вести журнал", "Setting.Journal.JournalInOut", "00001", "", 0, true);

            // Every group and row created above goes out in this one commit, so an exception
            // before it leaves the database without any of them.
            ObjectSpace.CommitChanges();
        }

        private UserSettings GetSettings(string code, string name, string mnemonicCode, string content) {
            // Groups are matched by MnemonicCode alone, so the code, name and content of an
            // existing group are left as they are.
            UserSettings settings = ObjectSpace.FindObject<UserSettings>(CriteriaOperator.Parse("MnemonicCode == ?", mnemonicCode));
            if (settings == null) {
                settings = ObjectSpace.CreateObject<UserSettings>();
                settings.Code = code;
                settings.Name = name;
                settings.MnemonicCode = mnemonicCode;
                settings.Content = content;
            }
            return settings;
        }

        private void AddRow(UserSettings settings, string name, string mnemonicCode, string hideMask, string wString, int wInteger, bool wBool) {
            // The match uses both the group and the MnemonicCode, so the same MnemonicCode under a
            // different group still gets its own row.
            if (ObjectSpace.FindObject<UserSettingsSP>(CriteriaOperator.Parse("UserSettings == ? and MnemonicCode == ?", settings, mnemonicCode)) != null)
                return;
            UserSettingsSP row = ObjectSpace.CreateObject<UserSettingsSP>();
            row.Name = name;
            row.UserCaption = name;
            row.MnemonicCode = mnemonicCode;
            row.HideMask = hideMask;
            row.wString = wString;
            row.wInteger = wInteger;
            row.wBool = wBool;
            row.UserSettings = settings;
        }
    }
}
