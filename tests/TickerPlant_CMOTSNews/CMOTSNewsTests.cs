/*
 * Checks that a raw news record, laid out byte by byte, marshals into the news struct and converts
 * into the news message class with every field intact. Put and Offset place ASCII text at a named
 * field's offset, and the bytes are pinned and copied into the struct before CCMOTSNewsDataInfo
 * converts it. The asserts then read the dispatch keys through the CGeneralMessage view, and the
 * text and numbers through the class fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_CMOTSNews;
using Xunit;

namespace Tests.CMOTSNews
{
    public class CMOTSNewsTests
    {
        /// <summary>
        /// Writes the text with no padding or terminator; the rest of the field stays zero from the
        /// new array. Text that runs past the end of the record throws.
        /// </summary>
        private static void Put(byte[] f_btRecord, string f_strField, string f_str)
        {
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, f_btRecord, Offset(f_strField));
        }

        /// <summary>
        /// Marshal.OffsetOf throws ArgumentException if the struct has no field of that exact name.
        /// </summary>
        private static int Offset(string f_strField)
        {
            return (int)Marshal.OffsetOf(typeof(tagInfoFeedCMOTSNewsMsg), f_strField);
        }

        [Fact]
        public void NewsMessageReadOffTheWireReachesTheNewsWindowsMessage()
        {
            // The record as it comes off the wire, laid out field by field at the struct's offsets.
            byte[] btRecord = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMOTSNewsMsg))];
            // BitConverter writes each int in the machine's byte order. The header fields are
            // placed at fixed offsets, while the body fields are found by name.
            BitConverter.GetBytes(52).CopyTo(btRecord, 0);                      // segment id
            BitConverter.GetBytes(1).CopyTo(btRecord, 6);                       // instrument type
            BitConverter.GetBytes(1).CopyTo(btRecord, 10);                      // message code
            BitConverter.GetBytes(1388534400).CopyTo(btRecord, 14);             // time stamp
            BitConverter.GetBytes(4711).CopyTo(btRecord, Offset("RowId"));
            Put(btRecord, "Heading", "Infosys Q3 profit up 12%");
            Put(btRecord, "ArticleText", "Infosys reported a 12% rise in net profit for the quarter.");
            Put(btRecord, "Reserved6", "17");
            BitConverter.GetBytes(500209).CopyTo(btRecord, Offset("FTCode"));

            // The array stays pinned only while PtrToStructure copies it into a new struct, then
            // the handle is released.
            GCHandle hRecord = GCHandle.Alloc(btRecord, GCHandleType.Pinned);
            tagInfoFeedCMOTSNewsMsg stNews = (tagInfoFeedCMOTSNewsMsg)Marshal.PtrToStructure(hRecord.AddrOfPinnedObject(), typeof(tagInfoFeedCMOTSNewsMsg));
            hRecord.Free();

            CCMOTSNewsDataInfo objDataInfo = new CCMOTSNewsDataInfo();
            CTickerPlantCMOTSNewsMsg objNews = new CTickerPlantCMOTSNewsMsg();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stNews, objNews));

            // The keys the dispatch switches on, then what the news window shows.
            CGeneralMessage objGeneralMessage = objNews;
            Assert.Equal(52, objGeneralMessage.GetSegmentId());
            Assert.Equal(1, objGeneralMessage.GetInstrumentType());
            Assert.Equal(1, objGeneralMessage.GetMsgCode());
            // The time stamp is read through the news class's own m_objLorvaDexMsgHeader member
            // rather than through CGeneralMessage.
            Assert.Equal(1388534400, objNews.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            Assert.Equal("Infosys Q3 profit up 12%", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btHeading));
            Assert.Equal("Infosys reported a 12% rise in net profit for the quarter.", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btArticleText));
            Assert.Equal(4711, objNews.m_nRowId);
            Assert.Equal("17", CCommonFunctions.RemoveTrailingNullChar(objNews.m_btReserved6));
            Assert.Equal(500209, objNews.m_nFTCode);
        }
    }
}
