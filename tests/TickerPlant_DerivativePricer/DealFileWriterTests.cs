/*
 * Runs one round trip for each file type, binary and CSV. Deals are saved through the writer
 * FileIOFactory returns, a duplicate ID is refused, and a new writer over the same folder reads
 * the deals back; then one deal's computed values table is saved and read back. Files live under
 * DPTest\DealInfo\, in one folder per type: the deal list in DealInfo with the type's extension,
 * and each deal's values in <DealID>_DealMarketValue.
 */
using System;
using System.Data;
using System.IO;
using TickerPlant_DerivativePricer;
using Xunit;

namespace Tests.DerivativePricer
{
    /// <summary>
    /// The binary and CSV deal writers, as the derivative pricer window gets them from FileIOFactory
    /// to save a deal and its computed market values, and to list the saved deals again.
    /// </summary>
    public class DealFileWriterTests
    {
        /// <summary>
        /// Fills every field of a deal. sIssueDate is null to check that it reads back as an empty
        /// string, and the amounts and spreads have fractions to check that numbers round-trip
        /// exactly.
        /// </summary>
        private static CDealInfo Deal(string f_strDealID, int f_nRefDate, string f_strDealType, double f_dblMarketValue)
        {
            return new CDealInfo
            {
                DealID = f_strDealID, RefDate = f_nRefDate, PayingCurrency = "INR", ReceivingCurrency = "USD", PayingNotionalPrincipalAmt = 1000000,
                ReceivingNotionalPrincipalAmt = 12000.5, IssueDate = 20240115, MaturityDate = 20260115, PayingLegInterestRate = 8,
                ReceivingLegInterestRate = 9.25, PayingLegCouponFreq = "Annually", ReceivingLegCouponFreq = "Half Yrly", PayingLegRateCode = 0,
                ReceivingLegRateCode = 1, PayingLegSpread = 0.1, ReceivingLegSpread = -0.05, DealPosition = "LONG", DealType = f_strDealType,
                MarketValue = f_dblMarketValue, sRefDate = "15/Jan/2024", sIssueDate = null, sMaturityDate = "15/Jan/2026"
            };
        }

        [Theory]
        [InlineData(FileType.BINARY, "Binary\\", ".dat")]
        [InlineData(FileType.CSV, "CSV\\", ".csv")]
        public void WriterSavesDealsOnceWithTheirValuesAndReadsThemBack(FileType f_nFileType, string f_strFolder, string f_strExtension)
        {
            // Both files are deleted first; otherwise deals from an earlier run would trip the
            // duplicate-ID check.
            File.Delete("DPTest\\DealInfo\\" + f_strFolder + "DealInfo" + f_strExtension);
            File.Delete("DPTest\\DealInfo\\" + f_strFolder + "CCS8_DealMarketValue" + f_strExtension);
            IReadWrite objWriter = new FileIOFactory().GetFileType(f_nFileType, "DPTest");

            string strMessage = "";
            Assert.Equal(0, objWriter.WriteDataToFile(Deal("IRS7", 20240115, "Interest Rate SWAP", 1234.5), ref strMessage));
            Assert.Equal("File Saved Successfully", strMessage);
            // The deal type holds quotes and a comma, which the CSV file has to carry without
            // splitting the field; the binary case runs the same data.
            Assert.Equal(0, objWriter.WriteDataToFile(Deal("CCS8", 20240116, "Cross \"Currency\", Swaps", -98765.4321), ref strMessage));
            // A duplicate ID still returns 0 and only the message reports the refusal; the read
            // below finds IRS7 once, with its first values.
            Assert.Equal(0, objWriter.WriteDataToFile(Deal("IRS7", 20240115, "IRS", 1), ref strMessage));
            Assert.Equal("Deal ID IRS7 already exits in File", strMessage);

            // a new writer over the same folder, as when the window lists the saved deals
            objWriter = new FileIOFactory().GetFileType(f_nFileType, "DPTest");
            CDealInfo[] arrDeals = null;
            Assert.Equal(0, objWriter.ReadDataFromFile(ref arrDeals));
            Assert.Equal(new[] { "IRS7", "CCS8" }, Array.ConvertAll(arrDeals, d => d.DealID));
            Assert.Equal("Interest Rate SWAP", arrDeals[0].DealType);
            Assert.Equal(1234.5, arrDeals[0].MarketValue);
            Assert.Equal("Cross \"Currency\", Swaps", arrDeals[1].DealType);
            Assert.Equal(-98765.4321, arrDeals[1].MarketValue);
            Assert.Equal(20240116, arrDeals[1].RefDate);
            Assert.Equal(12000.5, arrDeals[1].ReceivingNotionalPrincipalAmt);
            Assert.Equal(-0.05, arrDeals[1].ReceivingLegSpread);
            Assert.Equal(1, arrDeals[1].ReceivingLegRateCode);
            Assert.Equal("Half Yrly", arrDeals[1].ReceivingLegCouponFreq);
            Assert.Equal("", arrDeals[1].sIssueDate);
            Assert.Equal("15/Jan/2026", arrDeals[1].sMaturityDate);
            CDealInfo[] arrOfDate = null;
            // Passing a date keeps only the deals with that RefDate, so 20240116 matches CCS8
            // alone.
            Assert.Equal(0, objWriter.ReadDataFromFile(ref arrOfDate, 20240116));
            Assert.Equal("CCS8", Assert.Single(arrOfDate).DealID);

            // the computed values, in the columns the risk library hands the window
            DataTable dtValues = new DataTable("dtComputeValue");
            foreach (string strColumn in new[] { "dDate", "sCurrency", "sInstrumentType", "sProductionCode", "sLegType", "dMaturityDate", "bIsFixed" })
            {
                dtValues.Columns.Add(strColumn);
            }
            foreach (string strColumn in new[] { "nFaceValue", "nCoupon", "iCouponFreq", "nSpread", "dblMarketValue" })
            {
                dtValues.Columns.Add(strColumn, typeof(double));
            }
            dtValues.Rows.Add("15/Jan/2024", "INR", "IRS", "CCS8", "Paying", "15/Jan/2026", "True", 1000000, 8, 1, 0.1, -1000000);
            dtValues.Rows.Add("15/Jan/2024", "USD", "IRS", "CCS8", "Receiving", "15/Jan/2026", "False", 12000.5, 9.25, 2, -0.05, 12345.678);
            Assert.Equal(0, objWriter.WriteOutputToFile(Deal("CCS8", 20240116, "CCS", 0), dtValues));

            DataTable dtRead = null;
            // Values come back under other column names: iCouponFreq as nCPNFreq, dblMarketValue
            // as dMktValue and bIsFixed as sIsFixed. Row order is kept.
            Assert.Equal(0, objWriter.ReadOutPutFromFile("CCS8", ref dtRead));
            Assert.Equal(2, dtRead.Rows.Count);
            Assert.Equal("Receiving", dtRead.Rows[1]["sLegType"]);
            Assert.Equal("USD", dtRead.Rows[1]["sCurrency"]);
            Assert.Equal(2, dtRead.Rows[1]["nCPNFreq"]);
            Assert.Equal(12345.678, dtRead.Rows[1]["dMktValue"]);
            Assert.Equal("True", dtRead.Rows[0]["sIsFixed"]);

            // a deal ID that cannot be part of a file name is refused; a deal with no saved values leaves the table
            Assert.Equal(-1, objWriter.WriteOutputToFile(Deal("..\\CCS8", 20240116, "CCS", 0), dtValues));
            DataTable dtNone = null;
            // IRS7 has no values file, yet 0 is returned and the table stays null, so a caller has
            // to check for null rather than rely on the return code.
            Assert.Equal(0, objWriter.ReadOutPutFromFile("IRS7", ref dtNone));
            Assert.Null(dtNone);
        }
    }
}
