/*
 * Checks how the XML returned by the accounting server's procedures is turned into rows by
 * IntegrationD3F3, IntegrationD3F9 and IntegrationD8F4. Each parser returns a pair: Item1 is the
 * list of rows read and Item2 is the error text. The tests cover a normal parse, a value that
 * cannot be read, and amounts parsed under a culture other than the ru-RU one the suite runs
 * under.
 */
using System.Globalization;
using Ixlatro.Calculation.Module.Integration;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>Parsing the XML that the accounting server's procedures return (run under ru-RU, see test.sh).</summary>
    public class IntegrationTests
    {
        [Fact]
        public void ParseXMLDataD3F3_ReadsRowsAndStampsTheCipher()
        {
            // The second row has no doSumma attribute. The third assertion shows that it reads as
            // 0.
            var result = IntegrationD3F3.ParseXMLDataD3F3("Ш-01",
                "<root><row KatArtCalc_Code=\"0101\" doSumma=\"10.25\"/><row KatArtCalc_Code=\"0102\"/></root>");

            // When every row parses, Item2 is an empty string.
            Assert.Equal("", result.Item2);
            Assert.Equal(new[] { "0101", "0102" }, result.Item1.ConvertAll(r => r.KatArtCalc_Code));
            Assert.Equal(new[] { 10.25m, 0m }, result.Item1.ConvertAll(r => r.doSumma));
            // The cipher is given as an argument, not in the XML, and it is copied onto every row.
            Assert.All(result.Item1, r => Assert.Equal("Ш-01", r.KatCipherCost_Code));
        }

        [Fact]
        public void ParseXMLDataD3F3_BadValueLogsAndKeepsTheRowsBefore()
        {
            // Parsing stops at "abc". The error goes to Item2, and the row read before it stays in
            // Item1.
            var result = IntegrationD3F3.ParseXMLDataD3F3("Ш-01",
                "<root><row KatArtCalc_Code=\"0101\" doSumma=\"1.5\"/><row KatArtCalc_Code=\"0102\" doSumma=\"abc\"/></root>");

            Assert.StartsWith("Неверный формат или ошибки в XML", result.Item2);
            Assert.Equal("0101", Assert.Single(result.Item1).KatArtCalc_Code);
        }

        [Fact]
        public void ParseXMLData_AmountsAreReadAlikeWhereTheDecimalSeparatorIsADot()
        {
            // CurrentCulture is per thread. It is put back in the finally block so that the later
            // tests still run under ru-RU, where the decimal separator is a comma.
            CultureInfo russian = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Assert.Equal(10.25m, IntegrationD3F3.ParseXMLDataD3F3("Ш-01", "<root><row doSumma=\"10.25\"/></root>").Item1[0].doSumma);
                Assert.Equal(3.5m, IntegrationD3F9.ParseXMLDataD3F9("Ш-01", "0201", "<root><row doKol=\"3.5\"/></root>").Item1[0].doKol);
                // "1234.50" is expected to equal 1234.5m. Decimal equality ignores the trailing
                // zero, so this checks the value, not the scale.
                Assert.Equal(1234.5m, IntegrationD8F4.ParseXMLDataD8F4("<root><row doSumma=\"1234.50\"/></root>").Item1[0].doSumma);
            }
            finally
            {
                CultureInfo.CurrentCulture = russian;
            }
        }
    }
}
