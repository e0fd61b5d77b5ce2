/*
 * Checks the writer each FileType gives, the DBF writer's checks on deal IDs, and valuation
 * through CRiskDLLReader.ComputeMarketValue. The valuation test builds a one-deal portfolio, a
 * curve configuration and a flat curve. It then checks the values, error and audit tables the call
 * fills through its ref parameters. The last test points the current directory at a folder whose
 * library lacks the risk type.
 */
using System;
using System.Data;
using System.IO;
using TickerPlant_DerivativePricer;
using Xunit;

namespace Tests.DerivativePricer
{
    /// <summary>
    /// The deal file writers as the derivative pricer window gets them from FileIOFactory, and the
    /// valuation handed to mRiskBL.dll (loaded from the startup folder) through CRiskDLLReader.
    /// The DBF writer's table, saved and read back through OleDb, is tested with the scrip masters
    /// (tests/OleDb); here, the checks it makes before a connection is opened.
    /// </summary>
    public class DerivativePricerTests
    {
        [Fact]
        public void FactoryGivesTheWriterOfEachFileTypeAndTheDbfWriterMakesItsFolder()
        {
            FileIOFactory objFactory = new FileIOFactory();
            IReadWrite objDBF = objFactory.GetFileType(FileType.DBF, "DPTest");
            Assert.Equal("DBF File", objDBF.FileType());
            // Getting the DBF writer is enough to create its folder, before any write has
            // happened.
            Assert.True(Directory.Exists("DPTest\\DealInfo\\DBF"));
            Assert.Equal("Binary File", objFactory.GetFileType(FileType.BINARY, "DPTest").FileType());
            Assert.Equal("CSV File", objFactory.GetFileType(FileType.CSV, "DPTest").FileType());
            // A FileType of 3 gets null rather than a writer.
            Assert.Null(objFactory.GetFileType((FileType)3, "DPTest"));
        }

        [Fact]
        public void DbfWriterRefusesADealIdThatCannotBeATableName()
        {
            IReadWrite objDBF = new FileIOFactory().GetFileType(FileType.DBF, "DPTest");
            DataTable dtValues = new DataTable();
            dtValues.Columns.Add("dDate");
            dtValues.Rows.Add("15/Jan/2024");
            // A hyphen, a space followed by a statement after a semicolon, and an empty string are
            // each refused, for writing and for reading alike.
            foreach (string strDealID in new[] { "D-1", "D 1; drop table DealInfo", "" })
            {
                Assert.Equal(-1, objDBF.WriteOutputToFile(new CDealInfo { DealID = strDealID }, dtValues));
                DataTable dtRead = null;
                Assert.Equal(-1, objDBF.ReadOutPutFromFile(strDealID, ref dtRead));
                Assert.Null(dtRead);
            }
        }

        /// <summary>
        /// Builds one IRS deal with both legs on 1,000,000 from 2024-01-15 to 2026-01-15 at annual
        /// frequency, paying 8 % and receiving the given coupon. The column names, spellings
        /// included, are what the library looks for; the bad-table case below shows that a table
        /// without them is refused.
        /// </summary>
        private static DataTable Portfolio(double f_dblCoupon)
        {
            DataTable dt = new DataTable();
            foreach (string strColumn in new[] { "sDealProductionCode", "sPayingLegCurrency", "sReceivingLegCurrency", "sPayingFloatingRateCD",
                "sReceivingFloatingRateCD", "sDealType", "sPayingDayCountConvention", "sReceivingDayCountConvention" })
            {
                dt.Columns.Add(strColumn, typeof(string));
            }
            foreach (string strColumn in new[] { "dDealStartDate", "dMaturityDate" })
            {
                dt.Columns.Add(strColumn, typeof(DateTime));
            }
            foreach (string strColumn in new[] { "nPaymentLegNotionalAmount", "nReceiveLegNotionalAmount", "nPaymentLegCoupon", "nRecieveLegCoupen",
                "iRecieveLegCoupenFrequency", "iPaymentLegCouponFrequency", "nReceivingSpread", "nPayingSpread" })
            {
                dt.Columns.Add(strColumn, typeof(double));
            }
            DataRow dr = dt.NewRow();
            dr["sDealProductionCode"] = "IRS1"; dr["sPayingLegCurrency"] = "INR"; dr["sReceivingLegCurrency"] = "INR";
            dr["sPayingFloatingRateCD"] = ""; dr["sReceivingFloatingRateCD"] = ""; dr["sDealType"] = "IRS";
            dr["sPayingDayCountConvention"] = "30/360"; dr["sReceivingDayCountConvention"] = "30/360";
            dr["dDealStartDate"] = new DateTime(2024, 1, 15); dr["dMaturityDate"] = new DateTime(2026, 1, 15);
            dr["nPaymentLegNotionalAmount"] = 1000000; dr["nReceiveLegNotionalAmount"] = 1000000;
            dr["nPaymentLegCoupon"] = 8; dr["nRecieveLegCoupen"] = f_dblCoupon;
            dr["iRecieveLegCoupenFrequency"] = 1; dr["iPaymentLegCouponFrequency"] = 1; dr["nReceivingSpread"] = 0; dr["nPayingSpread"] = 0;
            dt.Rows.Add(dr);
            return dt;
        }

        [Fact]
        public void RiskDllValuesTheDealsAndHandsBackTheValuesAndAuditRows()
        {
            DateTime dRefDate = new DateTime(2024, 1, 15);
            DataTable dtCurveConfig = new DataTable(), dtCurve = new DataTable();
            dtCurveConfig.Columns.Add("sCurrency"); dtCurveConfig.Columns.Add("sInstrumentType");
            dtCurveConfig.Columns.Add("sCFCurveSource"); dtCurveConfig.Columns.Add("sDCurveSource");
            dtCurveConfig.Rows.Add("INR", "IRS", "MIFOR", "MIFOR");
            dtCurve.Columns.Add("Date", typeof(DateTime)); dtCurve.Columns.Add("Source");
            dtCurve.Columns.Add("Maturity", typeof(double)); dtCurve.Columns.Add("Yield", typeof(double));
            // Two points at maturities 1 and 2, both at 8 %, make a flat curve over the deal's
            // life.
            dtCurve.Rows.Add(dRefDate, "MIFOR", 1.0, 8.0);
            dtCurve.Rows.Add(dRefDate, "MIFOR", 2.0, 8.0);
            DataTable dtError = new DataTable(), dtValues = null, dtAudit = new DataTable();
            dtAudit.Columns.Add("DealId");
            // A row from an earlier run shows that the audit table is replaced rather than
            // appended to.
            dtAudit.Rows.Add("from an earlier run");

            // receive 9 %, pay 8 % annually for 2 years on 1,000,000, curve flat at 8 %:
            // +(90,000 / 1.08 + 1,090,000 / 1.08^2) and -1,000,000 (par)
            Assert.Equal(0, CRiskDLLReader.ComputeMarketValue(dRefDate, Portfolio(9), dtCurveConfig, dtCurve, new DataTable(),
                new DataTable(), new DataTable(), ref dtError, ref dtValues, ref dtAudit));
            Assert.Equal(0, dtError.Rows.Count);
            Assert.Equal(2, dtValues.Rows.Count);
            // Worked out: 90,000/1.08 = 83,333.33 and 1,090,000/1.1664 = 934,499.31, together
            // 1,017,832.65 for the receiving leg in row 0. The paying leg at 8 % on an 8 % curve
            // prices at par, so its row is -1,000,000 to two places.
            Assert.Equal(90000 / 1.08 + 1090000 / (1.08 * 1.08), (double)dtValues.Rows[0]["dblMarketValue"], 2);
            Assert.Equal(-1000000.0, (double)dtValues.Rows[1]["dblMarketValue"], 2);
            // the stale audit table was swapped for a new one that holds this run's 6 flows
            Assert.Equal(6, dtAudit.Rows.Count);
            Assert.Equal("IRS1", dtAudit.Rows[0]["DealId"]);

            // a deal table with none of the deal columns: the library answers null, the values
            // table is left as it was and the reason is in the error table
            DataTable dtBad = new DataTable();
            dtBad.Columns.Add("sSymbol");
            DataTable dtBefore = dtValues;
            dtError = new DataTable();
            // The call still returns 0; the failure shows only in dtError and in dtValues keeping
            // its old reference.
            Assert.Equal(0, CRiskDLLReader.ComputeMarketValue(dRefDate, dtBad, dtCurveConfig, dtCurve, new DataTable(),
                new DataTable(), new DataTable(), ref dtError, ref dtValues, ref dtAudit));
            Assert.Same(dtBefore, dtValues);
            Assert.Equal("Invalid Table Structure for dtPortfolio!!", dtError.Rows[0][0]);
        }

        [Fact]
        public void RiskDllWithoutTheRiskTypeValuesNothingAndSaysSo()
        {
            // a library of that name in the startup folder that holds no mRiskBL.mRisk
            string strStartup = Environment.CurrentDirectory, strFolder = Path.Combine(strStartup, "DPTestNoRisk");
            Directory.CreateDirectory(strFolder);
            // CRiskDLLReader's own assembly, copied under the library's file name, gives a
            // loadable file that has no mRiskBL.mRisk type.
            File.Copy(typeof(CRiskDLLReader).Assembly.Location, Path.Combine(strFolder, "mRiskBL.dll"), true);
            DataTable dtError = new DataTable(), dtValues = null, dtAudit = new DataTable();
            // The library is found in the current directory, so the test switches to the new
            // folder and restores the old one in finally, letting later tests reach the real
            // library.
            Environment.CurrentDirectory = strFolder;
            try
            {
                Assert.Equal(-1, CRiskDLLReader.ComputeMarketValue(new DateTime(2024, 1, 15), Portfolio(9), new DataTable(), new DataTable(),
                    new DataTable(), new DataTable(), new DataTable(), ref dtError, ref dtValues, ref dtAudit));
            }
            finally
            {
                Environment.CurrentDirectory = strStartup;
            }
            // Unlike the bad-table case, this failure returns -1 and leaves dtValues null.
            Assert.Null(dtValues);
        }
    }
}
