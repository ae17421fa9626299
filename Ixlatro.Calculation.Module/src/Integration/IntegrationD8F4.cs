/*
 * Loads document rows for a date period and a type from the database whose connection string is
 * stored in the 'Setting.ConnectionString.HD' user setting. GetSQLDataD8F4 runs
 * dbo.GetTranscriptEstimateSP2 with the period bounds and the type, and returns the XML output
 * paired with an error text. ParseXMLDataD8F4 builds one ElementD8F4 per row element, taking every
 * field from the row's attributes and none from arguments. Both methods swallow their exceptions
 * and report them as text, so the caller must check the second tuple item.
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
using System.Linq;
using System.Globalization;
using System.Xml;
using DevExpress.Xpo.DB.Helpers;

namespace Ixlatro.Calculation.Module.Integration
{
    class IntegrationD8F4 : XPObject
    {
        /// <summary>
        /// The bounds are sent as SQL datetime values, so they must fall within that type's range,
        /// which starts in 1753. A DateTime.MinValue bound makes execution throw, and the catch
        /// reports it. The type is sent as NChar. The result is a pair of XML text and error text;
        /// on failure the XML is empty.
        /// </summary>
        public static Tuple<string, string> GetSQLDataD8F4(DateTime dStart, DateTime dEnd, string sType, Session currentSession)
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

                    SqlCommand command = new SqlCommand("dbo.GetTranscriptEstimateSP2", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter dStartParam = new SqlParameter();
                    dStartParam.ParameterName = "@dStart";
                    dStartParam.SqlDbType = SqlDbType.DateTime;
                    dStartParam.Value = dStart;
                    command.Parameters.Add(dStartParam);
                    SqlParameter dEndParam = new SqlParameter();
                    dEndParam.ParameterName = "@dEnd";
                    dEndParam.SqlDbType = SqlDbType.DateTime;
                    dEndParam.Value = dEnd;
                    command.Parameters.Add(dEndParam);
                    SqlParameter sTypeParam = new SqlParameter();
                    sTypeParam.ParameterName = "@sType";
                    sTypeParam.SqlDbType = SqlDbType.NChar;
                    sTypeParam.Value = sType;
                    command.Parameters.Add(sTypeParam);
                    SqlParameter resultParam = new SqlParameter();
                    resultParam.ParameterName = "@Result";
                    resultParam.SqlDbType = SqlDbType.Xml;
                    resultParam.Direction = ParameterDirection.Output;
                    command.Parameters.Add(resultParam);

                    // Saved before execution so the catch message can include the procedure name.
                    // It is still empty if opening the connection fails.
                    commandText = command.CommandText;

                    // запускаем процедуру
                    command.ExecuteNonQuery();
                    // A NULL output turns into an empty string here, which the parse method
                    // returns as an empty list.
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
        /// Empty input gives an empty list and no log. The document element must be named root, and
        /// each row child becomes one element. On any exception the list keeps the rows parsed
        /// before it, and the log receives the whole XML text.
        /// </summary>
        public static Tuple< List<ElementD8F4>, string> ParseXMLDataD8F4(string XMLText)
        {
            List<ElementD8F4> resultlist = new List<ElementD8F4>();
            string log = "";
            if (!string.IsNullOrEmpty(XMLText))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(XMLText);

                    foreach (XmlNode node in doc.SelectSingleNode("root").SelectNodes("row"))
                    {
                        ElementD8F4 el = new ElementD8F4();

                        // The text fields default to an empty string when the attribute is
                        // missing.
                        el.SpCode = node.Attributes.GetNamedItem("SpCode") == null ? "" : node.Attributes.GetNamedItem("SpCode").Value;
                        el.Document01 = node.Attributes.GetNamedItem("Document01") == null ? "" : node.Attributes.GetNamedItem("Document01").Value;
                        el.sType = node.Attributes.GetNamedItem("sType") == null ? "" : node.Attributes.GetNamedItem("sType").Value;
                        // Parsed with the current thread culture, unlike doSumma, so the day and
                        // month order it accepts depends on the machine. A missing attribute gives
                        // DateTime.MinValue, and text that cannot be parsed throws and stops the
                        // loop.
                        el.dDoc = node.Attributes.GetNamedItem("dDoc") == null ? DateTime.MinValue : DateTime.Parse(node.Attributes.GetNamedItem("dDoc").Value);
                        // A comma is swapped for a dot before parsing with the invariant culture.
                        // For example, "1234,50" becomes "1234.50", which parses as 1234.5 in
                        // any thread culture.
                        el.doSumma = node.Attributes.GetNamedItem("doSumma") == null ? 0 : decimal.Parse(node.Attributes.GetNamedItem("doSumma").Value.Replace(",", "."), CultureInfo.InvariantCulture);

                        resultlist.Add(el);
                    }
                }
                catch
                {
                    log = string.Format("Неверный формат или ошибки в XML: \n {0}", XMLText);
                }
            }

            return new Tuple< List<ElementD8F4>,  string>(resultlist, log);
        }
    }

    /// <summary>
    /// A plain holder for one parsed row with no XPO base.
    /// </summary>
    public class ElementD8F4
    {
        public string SpCode { get; set; }
        public string Document01 { get; set; }
        public string sType { get; set; }
        public DateTime dDoc { get; set; }
        public decimal doSumma { get; set; }
    }


}
