/*
 * Exercises the insurance NAV quote store from wire struct to lookup. Quote builds a wire
 * touchline struct and converts it into a class record. The store adds or updates records keyed by
 * insurer code and policy code, and lookups copy a stored record into an object the caller
 * supplies. The tests cover replacement on a repeated key, misses, deleting one policy at a time,
 * full cleanup, and the master-file and database paths when no data is available. Every store call
 * reports success as 0 and failure as -1.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_Insurance;
using Xunit;

namespace Tests.Insurance
{
    public class InsuranceTests
    {
        /// <summary>
        /// Returns an ASCII buffer of the given length with zero padding after the text, the
        /// fixed-width form the feed structs use for codes; GetBytes throws if the string is longer
        /// than the buffer.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// PreviousDayNAV is always 250 below the current NAV, so a quote of 186500 yields 186250;
        /// the conversion must return 0 or the calling test stops here.
        /// </summary>
        private static CTickerPlantINSURANCETouchline Quote(int f_nFTCode, string f_strPolicyCode, int f_nNAV)
        {
            tagInfoFeedINSURANCETouchline stQuote = new tagInfoFeedINSURANCETouchline();
            stQuote.InfoFeedMsgHeader.SegmentId = 43;
            stQuote.InfoFeedMsgHeader.InstrumentType = 1;
            stQuote.InfoFeedMsgHeader.MsgCode = 77;
            stQuote.InfoFeedMsgHeader.MsgTimeStamp = 1700000000;
            stQuote.FTCode = f_nFTCode;
            stQuote.PolicyCode = Bytes(f_strPolicyCode, 25);
            stQuote.PriceMultiplier = 10000;
            stQuote.CurrentNAV = f_nNAV;
            stQuote.PreviousDayNAV = f_nNAV - 250;

            CTickerPlantINSURANCETouchline objQuote = new CTickerPlantINSURANCETouchline();
            Assert.Equal(0, new CInsuranceTouchlineInfo().ConvertStructToClassInfo(stQuote, objQuote));
            return objQuote;
        }

        [Fact]
        public void NavQuotesFromTheWireAreStoredAndReadBackByInsurerAndPolicy()
        {
            CInsuranceDataInfo objDataInfo = new CInsuranceDataInfo();
            Assert.Equal(0, objDataInfo.AddOrUpdateInsuranceTouchlineInfo(Quote(12, "ULIP-GRW-01", 185000)));
            Assert.Equal(0, objDataInfo.AddOrUpdateInsuranceTouchlineInfo(Quote(12, "ULIP-BAL-02", 142000)));
            // This quote repeats the first insurer and policy key, so it must replace the 185000
            // record rather than add a second one.
            Assert.Equal(0, objDataInfo.AddOrUpdateInsuranceTouchlineInfo(Quote(12, "ULIP-GRW-01", 186500)));

            CTickerPlantINSURANCETouchline objOut = new CTickerPlantINSURANCETouchline();
            Assert.Equal(0, objDataInfo.GetInsuranceTouchlineInfo(12, Bytes("ULIP-GRW-01", 25), objOut));
            Assert.Equal(186500, objOut.m_nCurrentNAV);
            Assert.Equal(186250, objOut.m_nPreviousDayNAV);
            Assert.Equal(10000, objOut.m_nPriceMultiplier);
            // The stored record reports message code 1, not the 77 that Quote put on the wire
            // header.
            Assert.Equal(1, objOut.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal("ULIP-GRW-01", CCommonFunctions.RemoveTrailingNullChar(objOut.m_btPolicyCode));

            // An 11-byte policy buffer with no zero padding still matches the record stored from a
            // 25-byte field.
            Assert.Equal(0, objDataInfo.GetInsuranceTouchlineInfo(12, Bytes("ULIP-BAL-02", 11), objOut));
            Assert.Equal(142000, objOut.m_nCurrentNAV);
        }

        [Fact]
        public void UnknownInsurerOrPolicyIsNotFoundAndDeleteDropsOnePolicyAtATime()
        {
            CInsuranceDataInfo objDataInfo = new CInsuranceDataInfo();
            objDataInfo.AddOrUpdateInsuranceTouchlineInfo(Quote(12, "ULIP-GRW-01", 185000));
            objDataInfo.AddOrUpdateInsuranceTouchlineInfo(Quote(12, "ULIP-BAL-02", 142000));

            CTickerPlantINSURANCETouchline objOut = new CTickerPlantINSURANCETouchline();
            // Sentinel value: the two failed lookups below must leave the output object untouched.
            objOut.m_nCurrentNAV = 7;
            Assert.Equal(-1, objDataInfo.GetInsuranceTouchlineInfo(13, Bytes("ULIP-GRW-01", 25), objOut));
            Assert.Equal(-1, objDataInfo.GetInsuranceTouchlineInfo(12, Bytes("ULIP-XXX-09", 25), objOut));
            Assert.Equal(7, objOut.m_nCurrentNAV);

            Assert.Equal(0, objDataInfo.DeleteInsuranceTouchlineInfo(12, Bytes("ULIP-GRW-01", 25)));
            Assert.Equal(-1, objDataInfo.GetInsuranceTouchlineInfo(12, Bytes("ULIP-GRW-01", 25), objOut));
            // A second delete of the same policy fails, while the sibling policy stays readable.
            Assert.Equal(-1, objDataInfo.DeleteInsuranceTouchlineInfo(12, Bytes("ULIP-GRW-01", 25)));
            Assert.Equal(0, objDataInfo.GetInsuranceTouchlineInfo(12, Bytes("ULIP-BAL-02", 25), objOut));

            // Deleting the insurer's last policy drops the insurer too.
            Assert.Equal(0, objDataInfo.DeleteInsuranceTouchlineInfo(12, Bytes("ULIP-BAL-02", 25)));
            Assert.Equal(-1, objDataInfo.DeleteInsuranceTouchlineInfo(12, Bytes("ULIP-BAL-02", 25)));

            objDataInfo.AddOrUpdateInsuranceTouchlineInfo(Quote(12, "ULIP-GRW-01", 185000));
            // CleanUpInsuranceTouchline empties the store, so the record added just before it is
            // no longer found.
            objDataInfo.CleanUpInsuranceTouchline();
            Assert.Equal(-1, objDataInfo.GetInsuranceTouchlineInfo(12, Bytes("ULIP-GRW-01", 25), objOut));
        }

        [Fact]
        public void MissingMasterFileIsCreatedEmptyAPartialRecordFailsTheSizeCheckAndNothingLoadedIsReported()
        {
            // The masters folder sits under the startup path and is built with backslash
            // separators. The folder is created and any leftover file removed, so the
            // create-when-missing path runs.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            string strName = "InsuranceTestIncremental.dat";
            File.Delete(strDir + "\\" + strName);

            CInsuranceDataInfo objDataInfo = new CInsuranceDataInfo();
            Assert.Equal(0, objDataInfo.UpdateInsuranceScripMasterIncrementalFile(strName));
            Assert.True(File.Exists(strDir + "\\" + strName));
            // The new file is empty and loads nothing, so the highest last-update time is 0.
            Assert.Equal(0, objDataInfo.GetTempInsuranceScripMaxLastUpdateTime());

            // Marshal.SizeOf gives the unmanaged record size; a length of three whole records
            // passes the check and one extra byte fails it.
            int nRecordSize = Marshal.SizeOf(typeof(tagInfofeedInsuranceScripInfo));
            Assert.Equal(0, objDataInfo.CheckInsuranceScripFileSizeIntegrity(3 * nRecordSize));
            Assert.Equal(-1, objDataInfo.CheckInsuranceScripFileSizeIntegrity(3 * nRecordSize + 1));

            // The policy look-up and the masters read database tables; with none open nothing is found.
            CTickerPlantInsuranceInfoScripInfo objScrip = new CTickerPlantInsuranceInfoScripInfo();
            Assert.Equal(-1, objDataInfo.GetInsuranceScripInfo(12, Bytes("ULIP-GRW-01", 25), ref objScrip));
            DataSet objScripMaster = null, objInsurerMaster = null;
            Hashtable objPlans = null, objFundOptions = null;
            Assert.Equal(-1, objDataInfo.GetInsuranceMastersInfo(ref objScripMaster, ref objInsurerMaster, ref objPlans, ref objFundOptions));
        }
    }
}
