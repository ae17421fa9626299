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
            var result = IntegrationD3F3.ParseXMLDataD3F3("Ш-01",
                "<root><row KatArtCalc_Code=\"0101\" doSumma=\"10.25\"/><row KatArtCalc_Code=\"0102\"/></root>");

            Assert.Equal("", result.Item2);
            Assert.Equal(new[] { "0101", "0102" }, result.Item1.ConvertAll(r => r.KatArtCalc_Code));
            Assert.Equal(new[] { 10.25m, 0m }, result.Item1.ConvertAll(r => r.doSumma));
            Assert.All(result.Item1, r => Assert.Equal("Ш-01", r.KatCipherCost_Code));
        }

        [Fact]
        public void ParseXMLDataD3F3_BadValueLogsAndKeepsTheRowsBefore()
        {
            var result = IntegrationD3F3.ParseXMLDataD3F3("Ш-01",
                "<root><row KatArtCalc_Code=\"0101\" doSumma=\"1.5\"/><row KatArtCalc_Code=\"0102\" doSumma=\"abc\"/></root>");

            Assert.StartsWith("Неверный формат или ошибки в XML", result.Item2);
            Assert.Equal("0101", Assert.Single(result.Item1).KatArtCalc_Code);
        }
    }
}
