/*
 * Lays out a NorviNor news record byte by byte and marshals it into tagInfoFeedNorviNorMsg. It
 * then checks that CNorviNorDataInfo.ConvertStructToClassInfo copies every field, including the
 * nested story text, into the CNorviNorMsg the windows receive. Text fields are placed with
 * Marshal.OffsetOf so they follow the struct's declared layout, while the three header integers
 * use fixed offsets.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NorviNor;
using Xunit;

namespace Tests.NorviNor
{
    public class NorviNorTests
    {
        private static void Put(byte[] f_btRecord, int f_nOffset, string f_str)
        {
            // Writes the ASCII text with no terminator; the bytes after it stay zero from the new
            // array, so RemoveTrailingNullChar gets the text back.
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, f_btRecord, f_nOffset);
        }

        private static int Offset(string f_strField)
        {
            return (int)Marshal.OffsetOf(typeof(tagInfoFeedNorviNorMsg), f_strField);
        }

        [Fact]
        public void NewsMessageReadOffTheWireReachesTheWindowsMessage()
        {
            // The record as it comes off the wire (after the byte-order conversion), field by field.
            byte[] btRecord = new byte[Marshal.SizeOf(typeof(tagInfoFeedNorviNorMsg))];
            // Each BitConverter value is four bytes in host byte order, placed at offsets 0, 6 and
            // 10.
            BitConverter.GetBytes(11).CopyTo(btRecord, 0);                      // segment id
            BitConverter.GetBytes(1).CopyTo(btRecord, 6);                       // instrument type
            BitConverter.GetBytes(1).CopyTo(btRecord, 10);                      // message code
            Put(btRecord, Offset("Category"), "T/FLR");
            // The news time is a 32-bit integer written as is and expected back unchanged.
            BitConverter.GetBytes(1388534400).CopyTo(btRecord, Offset("NewsTime"));
            BitConverter.GetBytes(4217).CopyTo(btRecord, Offset("SerialNo"));
            Put(btRecord, Offset("ActiveFlag"), "Y");
            Put(btRecord, Offset("UpdateFlag"), "N");
            Put(btRecord, Offset("Caption"), "Sensex ends 300 points higher");
            Put(btRecord, Offset("FTCode"), "500325,532540");
            int nStatus = Offset("NorviNorStatus");
            // The story text sits inside the nested status structure, so its offset is the status
            // offset plus its own offset within tagInfoFeedNorviNorStatus.
            Put(btRecord, nStatus + (int)Marshal.OffsetOf(typeof(tagInfoFeedNorviNorStatus), "StoryText"), "Banks led the rally in late trade");
            BitConverter.GetBytes(2).CopyTo(btRecord, Offset("NoOfAttachments"));

            // Pinned so the buffer's address stays fixed while PtrToStructure copies it; the
            // handle can be freed right after because the structure is a separate copy.
            GCHandle hRecord = GCHandle.Alloc(btRecord, GCHandleType.Pinned);
            tagInfoFeedNorviNorMsg stNews = (tagInfoFeedNorviNorMsg)Marshal.PtrToStructure(hRecord.AddrOfPinnedObject(), typeof(tagInfoFeedNorviNorMsg));
            hRecord.Free();

            CNorviNorDataInfo objDataInfo = new CNorviNorDataInfo();
            CNorviNorMsg objNews = new CNorviNorMsg();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stNews, objNews));

            // The windows route the message on these three values (segment 11, instrument 1, code 1).
            Assert.Equal(11, objNews.GetSegmentId());
            Assert.Equal(1, objNews.GetInstrumentType());
            Assert.Equal(1, objNews.GetMsgCode());
            Assert.Equal("Sensex ends 300 points higher", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btCaption));
            Assert.Equal(1388534400, objNews.m_nNewsTime);
            Assert.Equal("Banks led the rally in late trade", CCommonFunctions.RemoveTrailingNullChar(objNews.m_objNorviNorStatus.m_btStoryText));
            Assert.Equal(4217, objNews.m_nSerialNo);
            Assert.Equal("T/FLR", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btCategory));
            Assert.Equal("500325,532540", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btFTCode));
            Assert.Equal("Y", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btActiveFlag));
            Assert.Equal("N", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btUpdateFlag));
            Assert.Equal(2, objNews.m_nNoOfAttachments);
        }
    }
}
