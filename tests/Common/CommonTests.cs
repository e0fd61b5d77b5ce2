/*
 * Checks the shared helpers of TickerPlant_Common through their public calls: the error log's day
 * file, the linked lists, the bounded sorted symbol list, wire-text trimming, segment-based date
 * conversion, contract expiry, option delta and the byte buffer. Each test builds its own objects
 * and asserts on the results. The expiry test sets the static server timestamp and leaves it set,
 * and the log test reads the log folder by reflection.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using TickerPlant_Common;
using Xunit;

namespace Tests.Common
{
    public class CommonTests
    {
        private static string LogFolder()
        {
            // The folder is a private instance field, so a new CErrorLog is made only to read it;
            // the caller joins it straight to the file name, with no separator added.
            return (string)typeof(CErrorLog).GetField("m_strErrorLogPath", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(new CErrorLog());
        }

        [Fact]
        public void ErrorWrittenThroughErrorLogLandsInTheDaysFileOfItsFlag()
        {
            // A new GUID makes the message unique, so a line from an earlier run in the same day's
            // file cannot satisfy the Contains check.
            string strMessage = "test error " + Guid.NewGuid();
            CErrorLog.WriteLog("CommonTests.cs", "ErrorWritten()", strMessage, 2);

            // The file is named by today's date as dd-MM-yy; a run that crosses midnight between
            // the write and the read would look in the next day's file.
            string strFile = LogFolder() + DateTime.Now.ToString("dd-MM-yy") + "-CommonErrorLog.log";
            string strText = File.ReadAllText(strFile);
            Assert.Contains("File : CommonTests.cs,  Method : ErrorWritten(),  Error : " + strMessage, strText);
        }

        [Fact]
        public void LinkListWalksForwardAndDeletingKeepsTheWalkGoing()
        {
            CLINKLIST objList = new CLINKLIST();
            objList.AddNode("A");
            objList.AddNode("B");
            objList.AddNode("C");

            Assert.Equal("A", objList.GetFirstNode());
            Assert.Equal("B", objList.GetNextNode());
            // DeleteNode removes the current node, B, and the walk goes on from where it stood, so
            // the next call yields C.
            objList.DeleteNode();
            Assert.Equal("C", objList.GetNextNode());
            Assert.Null(objList.GetNextNode());
            Assert.Equal(2, objList.GetNoOfNodes());
            // With A and C left, index 1 is C, so GetNode counts from zero.
            Assert.Equal("C", objList.GetNode(1));
        }

        [Fact]
        public void HashLinkListFindsByKeyAndRefusesADuplicateKey()
        {
            HashLinkList objList = new HashLinkList();
            objList.AddNode("touchline 500180", "4|1|500180");
            objList.AddNode("touchline 500325", "4|1|500325");
            objList.DeleteNode("4|1|500180");

            Assert.Equal("touchline 500325", objList.GetNode("4|1|500325"));
            Assert.Null(objList.GetNode("4|1|500180"));
            Assert.Equal(1, objList.GetNoOfNodes());
            // A second add under a key that is still present throws ArgumentException instead of
            // replacing the data.
            Assert.Throws<ArgumentException>(() => objList.AddNode("again", "4|1|500325"));
        }

        [Fact]
        public void SortedListFiltersByPrefixAndKeepsTheFirstData()
        {
            CCommonTwoDSortedList objList = new CCommonTwoDSortedList(10);
            objList.AddOrUpdateNode("RELIANCE", "4|2|500325");
            objList.AddOrUpdateNode("INFY", "4|2|500209");
            objList.AddOrUpdateNode("RELCAPITAL", "4|2|500111");
            // Adding RELIANCE again keeps the first data: the check below still finds 4|2|500325.
            objList.AddOrUpdateNode("RELIANCE", "changed");
            objList.Sort();

            SortedList objFound = null;
            // The lower-case prefix rel matches both upper-case REL symbols, and the keys come
            // back in sorted order.
            objList.GetFilteredList(true, "rel", ref objFound);

            Assert.Equal(new[] { "RELCAPITAL", "RELIANCE" }, new ArrayList(objFound.Keys).ToArray());
            Assert.Equal("4|2|500325", objFound["RELIANCE"]);

            string strNext = "";
            // Down from INFY gives the symbol after it in sorted order, RELCAPITAL.
            objList.GetNextSymbol("INFY", (int)System.Windows.Forms.Keys.Down, ref strNext);
            Assert.Equal("RELCAPITAL", strNext);
        }

        [Fact]
        public void SortedListDropsAddsPastItsCapacity()
        {
            // With a capacity of 1, the second add is dropped without an error, and Count stays 1.
            CCommonTwoDSortedList objList = new CCommonTwoDSortedList(1);
            objList.AddOrUpdateNode("A", "1");
            objList.AddOrUpdateNode("B", "2");
            Assert.Equal(1, objList.Count());
        }

        [Fact]
        public void TrailingNullsAreCutFromWireText()
        {
            // Everything from the first zero byte on is cut, so the X after the nulls is cut too.
            byte[] btSymbol = { (byte)'T', (byte)'C', (byte)'S', 0, 0, (byte)'X' };
            Assert.Equal("TCS", CCommonFunctions.RemoveTrailingNullChar(btSymbol));
            Assert.Equal("O''NEIL", CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(System.Text.Encoding.ASCII.GetBytes("O'NEIL\0\0")));
        }

        [Fact]
        public void SecondsFromTheSegmentsBaselineBecomeADateAndBack()
        {
            // 86400 seconds is one day: segment 2 counts from 1 Jan 1970 and segment 4 from 1 Jan
            // 1980.
            Assert.Equal("02JAN1970", CCommonFunctions.ConvertToDateTime(86400, "2"));
            Assert.Equal("02JAN1980", CCommonFunctions.ConvertToDateTime(86400, "4"));
            Assert.Equal(86400d, CCommonFunctions.ConvertDateTimeToSeconds(new DateTime(1980, 1, 2), "4"));
            // A segment string without a baseline gives an empty string.
            Assert.Equal("", CCommonFunctions.ConvertToDateTime(86400, "BSE"));
        }

        [Fact]
        public void ContractIsActiveUntilTheEndOfItsExpiryDay()
        {
            // All three times use the segment-4 baseline, so they are on the same scale as the
            // expiry.
            int nExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(new DateTime(2026, 3, 26, 15, 30, 0), "4");
            int nSameDay = (int)CCommonFunctions.ConvertDateTimeToSeconds(new DateTime(2026, 3, 26, 9, 0, 0), "4");
            int nNextDay = (int)CCommonFunctions.ConvertDateTimeToSeconds(new DateTime(2026, 3, 27, 9, 0, 0), "4");
            short nActive = -1;

            // The expiry check reads this static timestamp: 09:00 on expiry day gives 1, and 09:00
            // the next day gives 0.
            CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = nSameDay;
            CCommonFunctions.CheckForExpiry(4, 0, nExpiry, 0, ref nActive);
            Assert.Equal(1, nActive);
            CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = nNextDay;
            CCommonFunctions.CheckForExpiry(4, 0, nExpiry, 0, ref nActive);
            Assert.Equal(0, nActive);
        }

        [Fact]
        public void PutDeltaWithADividendYieldIsTheCallDeltaLessTheDividendDiscount()
        {
            // S = K = 100, r = q = 5 %, 20 % volatility, one year: d1 = 0.1, N(d1) = 0.539828, e^-0.05 = 0.951229;
            // call delta 0.951229 x 0.539828 = 0.513500, put delta 0.951229 x (0.539828 - 1) = -0.437729.
            Assert.InRange(CCommonOptionCalFunctions.CalculateDelta(100, 100, 0.05, 1, 0.05, 0.2, "CE"), 0.5134, 0.5136);
            // Put delta is the call delta less e^-qT: 0.513500 - 0.951229 = -0.437729.
            Assert.InRange(CCommonOptionCalFunctions.CalculateDelta(100, 100, 0.05, 1, 0.05, 0.2, "PE"), -0.4378, -0.4376);
        }

        [Fact]
        public void CharBufAppendsBytesAndKeepsASpareNull()
        {
            CharBuf objBuf = new CharBuf(new byte[] { 65, 66 }, 2);
            objBuf.AppendBuffer(new byte[] { 67 }, 1);
            Assert.Equal(3, objBuf.GetLength());
            // The two starting bytes plus the one appended give a length of 3, and the buffer
            // holds a zero byte after the content.
            Assert.Equal(new byte[] { 65, 66, 67, 0 }, objBuf.GetBuffer());
        }
    }
}
