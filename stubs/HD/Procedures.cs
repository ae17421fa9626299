// Stand-in for the stored procedures of the accounting database ("ХД") that the module calls: each selects the rows of
// the data file (hd.xml) whose keys match the call's parameters and returns them as the XML value <root><row .../></root>
// that the module's parser reads, or NULL when no row matches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Ixlatro.Calculation.HD
{
    public class Procedures
    {
        private readonly XElement data;

        public Procedures(string dataFile)
        {
            data = XElement.Load(dataFile);
        }

        public string Database => (string)data.Attribute("database");
        public string User => (string)data.Attribute("user");
        public string Password => (string)data.Attribute("password");

        /// <summary>Runs the procedure; an unknown name throws ArgumentException with SQL Server's message.</summary>
        public string Call(string procedure, IDictionary<string, object> args)
        {
            switch (procedure.Replace("[", "").Replace("]", "").Replace("dbo.", "").ToLowerInvariant())
            {
                case "getcostingspfact":
                    // The totals per calculation article of the cipher's postings.
                    return Result(Rows("posting", args, "KatCipherCost_Code")
                        .GroupBy(p => (string)p.Attribute("KatArtCalc_Code"))
                        .Select(g => new XElement("row", new XAttribute("KatArtCalc_Code", g.Key),
                            new XAttribute("doSumma", g.Sum(p => Number(p, "doSumma")).ToString(CultureInfo.InvariantCulture)))));
                case "gettranscriptcostingspfactkol":
                    return Result(Rows("posting", args, "KatCipherCost_Code", "KatArtCalc_Code")
                        .Select(p => Row(p, "KatCipherCost_Code", "KatArtCalc_Code")));
                case "gettranscriptestimatesp2":
                    // The estimate type is sent by its caption ("ОПР"/"ОХР"); the bounds of the period are inclusive.
                    var start = args["@dStart"] as DateTime?;
                    var end = args["@dEnd"] as DateTime?;
                    return Result(data.Elements("estimate")
                        .Where(e => Matches(e, "type", args["@sType"]) && (DateTime)e.Attribute("dDoc") >= start && (DateTime)e.Attribute("dDoc") <= end)
                        .Select(e => Row(e, "type")));
                case "getparamss2f4":
                    // An item has a price when the accounting knows a non-zero price for its code.
                    return Result(Rows("price", args, "KatMCUsl_Code")
                        .Select(p => new XElement("row", p.Attribute("KatMCUsl_Code"), new XAttribute("doValue", Number(p, "doPrice") != 0 ? "true" : "false"))));
                default:
                    throw new ArgumentException("Could not find stored procedure '" + procedure + "'.");
            }
        }

        private IEnumerable<XElement> Rows(string table, IDictionary<string, object> args, params string[] keys) =>
            data.Elements(table).Where(e => keys.All(k => Matches(e, k, args.TryGetValue("@" + k, out object v) ? v : null)));

        // As SQL Server compares under a case-insensitive collation: trailing blanks (NChar padding) and case do not count.
        private static bool Matches(XElement row, string key, object value) =>
            value is string text && string.Equals(((string)row.Attribute(key) ?? "").TrimEnd(), text.TrimEnd(), StringComparison.OrdinalIgnoreCase);

        private static decimal Number(XElement row, string name) => decimal.Parse((string)row.Attribute(name) ?? "0", CultureInfo.InvariantCulture);

        private static XElement Row(XElement row, params string[] keys) =>
            new XElement("row", row.Attributes().Where(a => !keys.Contains(a.Name.LocalName)));

        private static string Result(IEnumerable<XElement> rows)
        {
            var root = new XElement("root", rows);
            return root.HasElements ? root.ToString(SaveOptions.DisableFormatting) : null;
        }
    }
}
