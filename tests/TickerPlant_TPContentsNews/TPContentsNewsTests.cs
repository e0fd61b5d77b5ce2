/*
 * Checks that a news record laid out byte for byte like the wire struct survives conversion into
 * the news message class. The test fills a zeroed array of the struct's marshalled size, writing
 * each field at the offset Marshal.OffsetOf reports for it. It then pins the array and marshals it
 * into the struct, passes the struct to ConvertStructToClassInfo and compares every converted
 * field. Text fields are compared after trailing nulls are removed, since the unused tail of each
 * fixed-size field stays zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_TPContentsNews;
using Xunit;

namespace Tests.TPContentsNews
{
    public class TPContentsNewsTests
    {
        /// <summary>
        /// Writes ASCII text at the named field's offset. The text must fit the field's width,
        /// because nothing here stops it from running on into the next field.
        /// </summary>
        private static void Put(byte[] f_btRecord, string f_strField, string f_str)
        {
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, f_btRecord, (int)Marshal.OffsetOf(typeof(tagInfoFeedTPContentsNewsMsg), f_strField));
        }

        /// <summary>
        /// Writes a four-byte integer at the named field's offset in the machine's byte order, the
        /// order BitConverter uses.
        /// </summary>
        private static void Put(byte[] f_btRecord, string f_strField, int f_nValue)
        {
            BitConverter.GetBytes(f_nValue).CopyTo(f_btRecord, (int)Marshal.OffsetOf(typeof(tagInfoFeedTPContentsNewsMsg), f_strField));
        }

        [Fact]
        public void NewsMessageReadOffTheWireReachesTheWindowsMessage()
        {
            // The record as it comes off the wire (after the byte-order swap), field by field at the struct's offsets.
            byte[] btRecord = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContentsNewsMsg))];
            // The header fields are written at fixed byte offsets, not looked up by field name.
            BitConverter.GetBytes(44).CopyTo(btRecord, 0);                      // segment id
            BitConverter.GetBytes(1).CopyTo(btRecord, 6);                       // instrument type
            Put(btRecord, "StoryId", 90417);
            Put(btRecord, "PublishTime", 1388000000);
            Put(btRecord, "InstrumentList", "RELIANCE,TCS");
            Put(btRecord, "Category", "MF,TAX");
            Put(btRecord, "NewsCaption", "Five tax-saving funds to watch");
            Put(btRecord, "UserId", "editor01");
            Put(btRecord, "StoryText", "ELSS funds lock in money for three years.");

            // Pinning stops the garbage collector from moving the array while PtrToStructure reads
            // through its address. The handle is freed once the struct holds its own copy of the
            // data.
            GCHandle hRecord = GCHandle.Alloc(btRecord, GCHandleType.Pinned);
            tagInfoFeedTPContentsNewsMsg stNews = (tagInfoFeedTPContentsNewsMsg)Marshal.PtrToStructure(hRecord.AddrOfPinnedObject(), typeof(tagInfoFeedTPContentsNewsMsg));
            hRecord.Free();

            CTPContentsNewsDataInfo objDataInfo = new CTPContentsNewsDataInfo();
            CTPContentsNewsMsg objNews = new CTPContentsNewsMsg();
            // 0 means the conversion succeeded. The segment id and instrument type are then read
            // through getters, and the other fields are read directly.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stNews, objNews));

            Assert.Equal(44, objNews.GetSegmentId());
            Assert.Equal(1, objNews.GetInstrumentType());
            Assert.Equal(90417, objNews.m_nStoryId);
            Assert.Equal(1388000000, objNews.m_nPublishTime);
            Assert.Equal("Five tax-saving funds to watch", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btNewsCaption));
            // The story text lands in a nested status object, not on the message itself.
            Assert.Equal("ELSS funds lock in money for three years.", CCommonFunctions.RemoveTrailingNullChar(objNews.m_objTPContentsNewsStatus.m_btStoryText));
            Assert.Equal("RELIANCE,TCS", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btInstrumentList));
            Assert.Equal("MF,TAX", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btCategory));
            Assert.Equal("editor01", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btUserId));
        }
    }
}
