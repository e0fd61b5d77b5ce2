using Xunit;

namespace Tests.BriroDor
{
    // Issue 67's report windows (items 5-7, their rest) over the data sets that run.sh serves, each opened from its menu and
    // read as ReportData5Tests opens and reads its windows (its steps, in this class's own process).
    public class ReportData8Tests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly ReportData5Tests m_objReports;

        public ReportData8Tests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objReports = new ReportData5Tests(f_objMain);
        }

        [Theory]
        [InlineData("m_MenuItemMktAnalysisOIGainers", "MCX", "sSymbol,nOpenInterest,nPercentChangeOI", "GOLD 15200 9.60,SILVER 13500 8.20,CRUDEOIL 11800 6.80,NATURALGAS 10100 5.40,COPPER 8400 4.00,ZINC 6700 2.60", "2=MCX,9=NCDEX")]
        public void ReportShowsTheRowsServedForTheExchangePicked(string f_strMenuItem, string f_strExchange, string f_strColumns, string f_strRows, string f_strPairs)
        {
            m_objReports.ReportShowsTheRowsServedForTheExchangePicked(f_strMenuItem, f_strExchange, f_strColumns, f_strRows, f_strPairs);
        }
    }
}
