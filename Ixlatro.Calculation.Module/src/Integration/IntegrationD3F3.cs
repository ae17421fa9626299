/*
 * Fetches the rows for one cost code from a separate SQL Server database and turns them into
 * objects. GetSQLDataD3F3 reads the connection string from the UserSettings record whose
 * MnemonicCode is 'Setting.ConnectionString.HD', runs the stored procedure dbo.GetCostingSPFact
 * and returns its XML output together with an error text. ParseXMLDataD3F3 then reads that XML and
 * builds one ElementD3F3 for each row element. The caller passes the same cost code to both
 * methods, so every element carries it. Database and XML failures are caught and reported in the
 * second tuple item, not thrown.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.DatabaseUpdate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Xml;
using DevExpress.Xpo.DB.Helpers;

namespace Ixlatro.Calculation.Module.Integration
{
    class IntegrationD3F3 : XPObject
    {
        /// <summary>
        /// Returns a pair of XML text and error text. On success the error is empty. If anything
        /// inside the try block throws, the XML stays empty and the error holds the connection
        /// string, a fixed message and the procedure name.
        /// </summary>
        public static Tuple<string, string> GetSQLDataD3F3(string KatCipherCost_Code, Session currentSession)
        {
            string result = "";
            string outputData = "";
            string commandText = "";

            var userSettings = currentSession.FindObject<UserSettings>(CriteriaOperator.Parse("MnemonicCode == 'Setting.ConnectionString.HD'"));
            using (SqlConnection connection = new SqlConnection(userSettings.Content))
            {
                try
                {
                    connection.Open();

                    SqlCommand command = new SqlCommand("dbo.GetCostingSPFact", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter KatCipherCost_CodeParam = new SqlParameter();
                    KatCipherCost_CodeParam.ParameterName = "@KatCipherCost_Code";
                    KatCipherCost_CodeParam.SqlDbType = SqlDbType.NVarChar;
                    KatCipherCost_CodeParam.Value = KatCipherCost_Code;
                    command.Parameters.Add(KatCipherCost_CodeParam);
                    SqlParameter resultParam = new SqlParameter();
                    resultParam.ParameterName = "@Result";
                    resultParam.SqlDbType = SqlDbType.Xml;
                    resultParam.Direction = ParameterDirection.Output;
                    command.Parameters.Add(resultParam);

                    // The name is copied before execution so the catch message can show it. If
                    // Open throws, commandText is still empty and the message ends with no name.
                    commandText = command.CommandText;

                    // запускаем процедуру
                    command.ExecuteNonQuery();
                    // A NULL output comes back as DBNull, and its ToString gives an empty string.
                    // The parse method treats an empty string as having no rows.
                    result = command.Parameters["@Result"].Value.ToString();
                    connection.Close();
                }
                catch
                {
                    outputData = String.Concat(userSettings.Content, "\nНеверная строка подключения или отсутствует функция ", commandText);
                }
            }

            return new Tuple<string, string>(result, outputData);
        }


        /// <summary>
        /// A null or empty text gives an empty list and an empty log. Rows are added in document
        /// order. The document element must be named root; otherwise SelectSingleNode returns null
        /// and the next call throws. On any exception the rows added so far stay in the list, and
        /// the log holds the whole XML text.
        /// </summary>
        public static Tuple<List<ElementD3F3>, string> ParseXMLDataD3F3(string KatCipherCost_Code, string XMLText)
        {
            List<ElementD3F3> resultlist = new List<ElementD3F3>();
            string log = "";

            if (!string.IsNullOrEmpty(XMLText))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(XMLText);

                    foreach (XmlNode node in doc.SelectSingleNode("root").SelectNodes("row"))
                    {
                        ElementD3F3 el = new ElementD3F3();

                        // A comma is swapped for a dot and the value parsed with the invariant
                        // culture. For example, "10,25" becomes "10.25", which gives 10.25 in any
                        // thread culture. A missing attribute gives 0.
                        el.doSumma = node.Attributes.GetNamedItem("doSumma") == null ? 0 : decimal.Parse(node.Attributes.GetNamedItem("doSumma").Value.Replace(",", "."), CultureInfo.InvariantCulture);
                        // An absent code becomes an empty string, never null.
                        el.KatArtCalc_Code = (node.Attributes.GetNamedItem("KatArtCalc_Code") == null ? "" : node.Attributes.GetNamedItem("KatArtCalc_Code").Value);
                        // The cost code comes from the argument, not from the row.
                        el.KatCipherCost_Code = KatCipherCost_Code;

                        resultlist.Add(el);
                    }
                   
                }
                catch
                {
                    log = string.Format("Неверный формат или ошибки в XML: \n {0}", XMLText);
                }
            }

            return new Tuple<List<ElementD3F3>, string>(resultlist, log);
        }
    }

    /// <summary>
    /// A plain class with no XPO base that holds one parsed row.
    /// </summary>
    public class ElementD3F3
    {
        // ссылка на смету
        public string KatCipherCost_Code { get; set; }
        public string KatArtCalc_Code { get; set; }
        public decimal doSumma { get; set; }
    }
}
