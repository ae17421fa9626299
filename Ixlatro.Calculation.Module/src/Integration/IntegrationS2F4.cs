/*
 * Reads a single true or false setting for one service code from the database named by the
 * 'Setting.ConnectionString.HD' user setting. GetSQLDataS2F4 runs dbo.GetParamsS2F4 with the code
 * and returns the XML output and an error text. ParseXMLDataS2F4 reduces the rows of that XML to
 * one ElementS2F4. Errors in either step are caught and returned as text.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using Ixlatro.Calculation.Module.DatabaseUpdate;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using DevExpress.Xpo.DB.Helpers;


namespace Ixlatro.Calculation.Module.Integration
{
    class IntegrationS2F4 : XPObject
    {
        /// <summary>
        /// Returns a pair of XML text and error text. If any step inside the try block throws, the
        /// XML stays empty.
        /// </summary>
        public static Tuple<string, string> GetSQLDataS2F4(string KatMCUsl_Code, Session currentSession)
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

                    SqlCommand command = new SqlCommand("dbo.GetParamsS2F4", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter KatMCUsl_CodeParam = new SqlParameter();
                    KatMCUsl_CodeParam.ParameterName = "@KatMCUsl_Code";
                    KatMCUsl_CodeParam.SqlDbType = SqlDbType.NVarChar;
                    KatMCUsl_CodeParam.Value = KatMCUsl_Code;
                    command.Parameters.Add(KatMCUsl_CodeParam);
                    SqlParameter resultParam = new SqlParameter();
                    resultParam.ParameterName = "@Result";
                    resultParam.SqlDbType = SqlDbType.Xml;
                    resultParam.Direction = ParameterDirection.Output;
                    command.Parameters.Add(resultParam);

                    // Captured before execution so the catch message names the procedure. If Open
                    // fails, it is still empty.
                    commandText = command.CommandText;

                    // запускаем процедуру
                    command.ExecuteNonQuery();
                    // A NULL output becomes an empty string, and parsing it gives the default
                    // element.
                    result = command.Parameters["@Result"].Value.ToString();
                    connection.Close();
                }
                catch
                {
                    // The message is the connection string followed directly by the fixed text and
                    // the procedure name, with no separator between them.
                    outputData = userSettings.Content+"Неверная строка подключения или отсутствует функция " + commandText;
                }
            }

            return new Tuple<string, string>(result, outputData);
        }


        /// <summary>
        /// Always returns one element, whatever the row count. doValue starts false, and each row
        /// overwrites both fields, so the last row wins. With no rows, KatMCUsl_Code stays null. A
        /// null or empty text also returns this default element with an empty log.
        /// </summary>
        public static Tuple<ElementS2F4, string> ParseXMLDataS2F4(string XMLText)
        {
            ElementS2F4 resultElement = new ElementS2F4();
            resultElement.doValue = false;
            string log = "";

            if (!string.IsNullOrEmpty(XMLText))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(XMLText);

                    foreach (XmlNode node in doc.SelectSingleNode("root").SelectNodes("row"))
                    {
                        // The indexer returns null for a missing attribute, so a row without
                        // doValue throws here. The catch then logs the XML, and the element keeps
                        // the values of earlier rows. Upper-casing makes "true" and "True" both
                        // give true, while any other text, such as "1", gives false.
                        resultElement.doValue = (string.Equals(node.Attributes["doValue"].Value.ToUpper(), "TRUE") ? true : false);
                        resultElement.KatMCUsl_Code = (node.Attributes.GetNamedItem("KatMCUsl_Code") != null ? node.Attributes.GetNamedItem("KatMCUsl_Code").Value : "");
                    }

                }
                catch
                {
                    log = string.Format("Неверный формат или ошибки в XML: {0}", XMLText);
                }
            }

            return new Tuple<ElementS2F4, string>(resultElement, log);
        }
    }
    /// <summary>
    /// The single result of ParseXMLDataS2F4, a code with its flag.
    /// </summary>
    public class ElementS2F4
    {
        public string KatMCUsl_Code { get; set; }
        public bool doValue { get; set; }
    }
}
