/*
 * Checks that a Dow Jones news record, built as raw bytes, comes through intact as the terminal's
 * news message. The test writes values into a zeroed byte buffer at offsets taken from the
 * marshalled layout, and marshals the buffer into the wire struct. It then hands that struct to
 * the data-info converter, which must return 0. The converter must fill the header, headline,
 * story, codes, and the nested distribution, status and classify parts. Text fields are compared
 * after their trailing nulls are stripped.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_DowJonesNews;
using Xunit;

namespace Tests.DowJonesNews
{
    public class DJNewsTests
    {
        /// <summary>
        /// Writes the ASCII bytes of a string into the record at the given offset, with no
        /// terminator, so the rest of the field keeps the zeros the buffer was created with.
        /// Nothing checks the field width: a string longer than its field runs into the next field,
        /// and one that runs past the buffer's end makes the encoder throw.
        /// </summary>
        private static void Put(byte[] f_btRecord, int f_nOffset, string f_str)
        {
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, f_btRecord, f_nOffset);
        }

        /// <summary>
        /// Returns the byte offset of a top-level field in the marshalled layout of the news
        /// struct. A misspelt or renamed field makes OffsetOf throw, so a change to the struct
        /// shows up here.
        /// </summary>
        private static int Offset(string f_strField)
        {
            return (int)Marshal.OffsetOf(typeof(tagInfoFeedDJNewsMsg), f_strField);
        }

        [Fact]
        public void NewsMessageReadOffTheWireReachesTheTerminalsMessage()
        {
            // The record as it comes off the wire, laid out field by field at the struct's offsets.
            byte[] btRecord = new byte[Marshal.SizeOf(typeof(tagInfoFeedDJNewsMsg))];
            // The four header integers go to fixed byte positions rather than looked-up ones, so
            // these positions must match the header layout. BitConverter gives the machine's byte
            // order, which is what PtrToStructure reads back.
            BitConverter.GetBytes(6).CopyTo(btRecord, 0);                       // segment id
            BitConverter.GetBytes(1).CopyTo(btRecord, 6);                       // instrument type
            BitConverter.GetBytes(302).CopyTo(btRecord, 10);                    // message code
            BitConverter.GetBytes(1700000000).CopyTo(btRecord, 14);             // time stamp
            Put(btRecord, Offset("FTCode"), "GOLDCOMEX");
            Put(btRecord, Offset("ISINCode"), "US0000000001");
            // Nested fields are placed by adding the inner struct's field offset to the outer
            // field's offset, so "DJ" lands at the start of ProductID inside the distribution
            // block.
            int nDistribution = Offset("DJInfoFeedMsgDistribution");
            Put(btRecord, nDistribution + (int)Marshal.OffsetOf(typeof(tagDJInfoFeedMsgDistribution), "ProductID"), "DJ");
            Put(btRecord, nDistribution + (int)Marshal.OffsetOf(typeof(tagDJInfoFeedMsgDistribution), "MsgSequenceNo"), "004217");
            int nStatus = Offset("DJInfoFeedIPNewsStatus");
            Put(btRecord, nStatus + (int)Marshal.OffsetOf(typeof(tagDJInfoFeedIPNewsStatus), "GmtDate"), "20240105");
            Put(btRecord, nStatus + (int)Marshal.OffsetOf(typeof(tagDJInfoFeedIPNewsStatus), "GmtTime"), "0930");
            Put(btRecord, Offset("DJInfoFeedIPClassify") + (int)Marshal.OffsetOf(typeof(tagDJInfoFeedIPClassify), "Categories"), "N/CMD N/GLD");
            Put(btRecord, Offset("Headline"), "Gold rises on softer dollar");
            // 28 is the character count of the story text written next: Gold (4), futures (7),
            // rose (4), 1.2% (4) and today (5) make 24, plus four spaces.
            BitConverter.GetBytes(28).CopyTo(btRecord, Offset("StoryLength"));
            Put(btRecord, Offset("Story"), "Gold futures rose 1.2% today");

            // Pinning stops the array from moving while its address is in use. PtrToStructure
            // copies the bytes into a new struct, so the handle can be freed straight after.
            GCHandle hRecord = GCHandle.Alloc(btRecord, GCHandleType.Pinned);
            tagInfoFeedDJNewsMsg stNews = (tagInfoFeedDJNewsMsg)Marshal.PtrToStructure(hRecord.AddrOfPinnedObject(), typeof(tagInfoFeedDJNewsMsg));
            hRecord.Free();

            CDJNewsDataInfo objDataInfo = new CDJNewsDataInfo();
            CTickerPlantDJNewsMsg objNews = new CTickerPlantDJNewsMsg();
            // 0 is the converter's success code, and every assertion below reads the filled class
            // object.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stNews, objNews));

            // The instrument type written into the buffer is not checked; only the segment,
            // message code and time stamp of the header are asserted.
            Assert.Equal(6, objNews.m_objTickerPlantMsgHeader.m_nSegmentId);
            Assert.Equal(302, objNews.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(1700000000, objNews.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
            Assert.Equal("Gold rises on softer dollar", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btHeadline));
            Assert.Equal(28, objNews.m_nStoryLength);
            Assert.Equal("Gold futures rose 1.2% today", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btStory));
            Assert.Equal("GOLDCOMEX", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btFTCode));
            Assert.Equal("US0000000001", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btISINCode));
            Assert.Equal("DJ", CCommonFunctions.RemoveTrailingNullChar(objNews.m_objTickerPlantDJMsgDistribution.m_btProductID));
            Assert.Equal("004217", CCommonFunctions.RemoveTrailingNullChar(objNews.m_objTickerPlantDJMsgDistribution.m_btMsgSequenceNo));
            Assert.Equal("20240105", CCommonFunctions.RemoveTrailingNullChar(objNews.m_objTickerPlantDJIPNewsStatus.m_btGmtDate));
            Assert.Equal("0930", CCommonFunctions.RemoveTrailingNullChar(objNews.m_objTickerPlantDJIPNewsStatus.m_btGmtTime));
            Assert.Equal("N/CMD N/GLD", CCommonFunctions.RemoveTrailingNullChar(objNews.m_objTickerPlantDJIPClassify.m_btCategories));
        }
    }
}
