/*
 * Fetches detail rows for one pair of cost code and article code from the database named by the
 * 'Setting.ConnectionString.HD' user setting. GetSQLDataD3F9 runs
 * dbo.GetTranscriptCostingSPFactKol and returns its XML output with an error text.
 * ParseXMLDataD3F9 turns each row element into an ElementD3F9 with a name, quantity, amount, two
 * document fields, an organisation name and an account. The caller passes the same two codes to
 * both methods, and the parse step stamps them onto every element. Failures in either step are
 * caught and returned as text in the second tuple item.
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
using System.Xml;
using DevExpress.Xpo.DB.Helpers;
using System.Globalization;

namespace Ixlatro.Calculation.Module.Integration
{
    public class IntegrationD3F9 : XPObject
    {
        /// <summary>
        /// Both codes are sent as NVarChar. The result pair holds the XML and an error text, and
        /// exactly one of them is filled when the procedure runs. If the procedure throws, the XML
        /// stays empty and the error combines the connection string, a fixed message and the
        /// procedure name.
        /// </summary>
        public static Tuple<string, string> GetSQLDataD3F9(string KatCipherCost_Code, string KatArtCalc_Code, Session currentSession)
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

                    SqlCommand command = new SqlCommand("dbo.GetTranscriptCostingSPFactKol", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter KatCipherCostParam = new SqlParameter();
                    KatCipherCostParam.ParameterName = "@KatCipherCost_Code";
                    KatCipherCostParam.SqlDbType = SqlDbType.NVarChar;
                    KatCipherCostParam.Value = KatCipherCost_Code;
                    command.Parameters.Add(KatCipherCostParam);

                    SqlParameter KatArtCalcParam = new SqlParameter();
                    KatArtCalcParam.ParameterName = "@KatArtCalc_Code";
                    KatArtCalcParam.SqlDbType = SqlDbType.NVarChar;
                    KatArtCalcParam.Value = KatArtCalc_Code;
                    command.Parameters.Add(KatArtCalcParam);

                    SqlParameter resultParam = new SqlParameter();
                    resultParam.ParameterName = "@Result";
                    resultParam.SqlDbType = SqlDbType.Xml;
                    resultParam.Direction = ParameterDirection.Output;
                    command.Parameters.Add(resultParam);

                    // The name is saved before execution so the catch branch can report it. A
                    // failure in Open leaves it empty.
                    commandText = command.CommandText;

                    // запускаем процедуру
                    command.ExecuteNonQuery();
                    // A NULL XML output becomes an empty string through DBNull.ToString, so
                    // parsing then yields no rows and no log.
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
        /// A null or empty text returns an empty list and an empty log. The XML must have a
        /// document element named root, and each child row element gives one element. When a row
        /// throws, the rows already parsed are still returned, and the log carries the full XML.
        /// </summary>
        public static Tuple<List<ElementD3F9>, string> ParseXMLDataD3F9(string KatCipherCost_Code, string KatArtCalc_Code, string XMLText)
        {
            List<ElementD3F9> resultlist = new List<ElementD3F9>();
            string log = "";

            if (!string.IsNullOrEmpty(XMLText))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(XMLText);

                    foreach (XmlNode node in doc.SelectSingleNode("root").SelectNodes("row"))
                    {
                        ElementD3F9 el = new ElementD3F9();

                        // Text attributes fall back to an empty string when absent, so the string
                        // fields of a parsed element are never null.
                        el.Name = node.Attributes.GetNamedItem("Name") == null ? "" : node.Attributes.GetNamedItem("Name").Value;
                        // Quantity and amount share the same parsing rule. A comma is replaced by
                        // a dot before a culture-invariant parse, for example "3,5" becomes
                        // "3.5", which gives 3.5. A missing attribute gives 0, and a malformed one
                        // throws and ends the loop.
                        el.doKol = node.Attributes.GetNamedItem("doKol") == null ? 0 : decimal.Parse(node.Attributes.GetNamedItem("doKol").Value.Replace(",", "."), CultureInfo.InvariantCulture);
                        el.doSumma = node.Attributes.GetNamedItem("doSumma") == null ? 0 : decimal.Parse(node.Attributes.GetNamedItem("doSumma").Value.Replace(",", "."), CultureInfo.InvariantCulture);
                        el.Document01 = node.Attributes.GetNamedItem("Document01") == null ? "" : node.Attributes.GetNamedItem("Document01").Value;
                        el.Document02 = node.Attributes.GetNamedItem("Document02") == null ? "" : node.Attributes.GetNamedItem("Document02").Value;
                        el.KatOrg_Name = node.Attributes.GetNamedItem("KatOrg_Name") == null ? "" : node.Attributes.GetNamedItem("KatOrg_Name").Value;
                        el.SchetSubSch = node.Attributes.GetNamedItem("SchetSubSch") == null ? "" : node.Attributes.GetNamedItem("SchetSubSch").Value;

                        // Both codes come from the arguments, so all elements from one call share
                        // the same pair.
                        el.KatArtCalc_Code = KatArtCalc_Code;
                        el.KatCipherCost_Code = KatCipherCost_Code;

                        resultlist.Add(el);
                    }
                    
                }
                catch
                {
                    log = string.Format("Неверный формат или ошибки в XML: \n {0}", XMLText);
                }
            }

            return new Tuple<List<ElementD3F9>,string>(resultlist, log);
        }
    }

    /// <summary>
    /// A plain data holder for one detail row, filled only by ParseXMLDataD3F9.
    /// </summary>
    public class ElementD3F9
    {
        // ссылка на сметы
        public string KatCipherCost_Code { get; set; }
        public string KatArtCalc_Code { get; set; }
        // Имя
        public string Name { get; set; }
        // Количество
        public decimal doKol { get; set; }
        // Сумма
        public decimal doSumma { get; set; }
        // Документ 01
        public string Document01 { get; set; }
        // Документ 02
        public string Document02 { get; set; }
        // Организация
        public string KatOrg_Name { get; set; }
        // Счет_СубСчет
        public string SchetSubSch { get; set; }
    }
}
