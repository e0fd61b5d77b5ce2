/*
 * Drives CPRECIOUSMETALDataInfo through its touchline store, its file-size check and its
 * master-file look-up. Touchlines are converted from the feed structure, then added, read and
 * deleted by FT code and exchange symbol, with 0 for success and -1 for a missing key. The master
 * test writes one marshalled record to two paths, loads it and reads the header back, removing
 * both files whatever the outcome.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_PRECIOUSMETAL;
using Xunit;

namespace Tests.PreciousMetal
{
    public class PreciousMetalTouchlineTests
    {
        /// <summary>
        /// Builds a segment-13 touchline: symbol and exchange are zero-padded to 21 bytes, and the
        /// description and source-name fields get zero arrays of 51, 101 and 7 bytes.
        /// </summary>
        private static tagInfoFeedPreciousMetalTouchline Feed(int f_nFTCode, string f_strExchange, int f_nLastTradedRate)
        {
            tagInfoFeedPreciousMetalTouchline l_st = new tagInfoFeedPreciousMetalTouchline();
            l_st.InfoFeedMsgHeader.SegmentId = 13;
            l_st.InfoFeedMsgHeader.InstrumentType = 1;
            l_st.FTCode = f_nFTCode;
            l_st.LastTradedRate = f_nLastTradedRate;
            l_st.PriceMultiplier = 1.0;
            l_st.Symbol = Encoding.ASCII.GetBytes("GOLD".PadRight(21, '\0'));
            l_st.ExchangeSymbol = Encoding.ASCII.GetBytes(f_strExchange.PadRight(21, '\0'));
            l_st.SymbolDescription = new byte[51];
            l_st.SourceName = new byte[101];
            l_st.ShortSourceName = new byte[7];
            return l_st;
        }

        [Fact]
        public void BroadcastStoredAndReadBackByCodeAndExchangeSymbol()
        {
            CPRECIOUSMETALDataInfo l_objDataInfo = new CPRECIOUSMETALDataInfo();
            CTickerPlantPreciousMetalTouchline l_objTouchline = new CTickerPlantPreciousMetalTouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(Feed(42, "LBMA", 185000), l_objTouchline));
            Assert.Equal(0, l_objDataInfo.AddOrUpdatePRECIOUSMETALTouchlineInfo(l_objTouchline));
            // Updating the caller's object afterwards leaves the stored copy as it was.
            l_objTouchline.m_nLastTradedRate = 1;

            CTickerPlantPreciousMetalTouchline l_objBack = new CTickerPlantPreciousMetalTouchline();
            // The exchange key is passed as four unpadded bytes, yet it still matches the 21-byte
            // padded symbol stored from the feed.
            Assert.Equal(0, l_objDataInfo.GetPRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("LBMA"), l_objBack));
            Assert.Equal(185000, l_objBack.m_nLastTradedRate);
            Assert.Equal("GOLD", CCommonFunctions.RemoveTrailingNullChar(l_objBack.m_btSymbol));

            Assert.Equal(0, l_objDataInfo.DeletePRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("LBMA")));
            // After the delete, the same key no longer reads back.
            Assert.Equal(-1, l_objDataInfo.GetPRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("LBMA"), l_objBack));
        }

        [Fact]
        public void UnknownCodeOrExchangeAndShortMasterFileAreRefused()
        {
            CPRECIOUSMETALDataInfo l_objDataInfo = new CPRECIOUSMETALDataInfo();
            CTickerPlantPreciousMetalTouchline l_objTouchline = new CTickerPlantPreciousMetalTouchline();
            // Return values go unchecked here because the previous test already asserts them.
            l_objDataInfo.ConvertStructToClassInfo(Feed(42, "LBMA", 185000), l_objTouchline);
            l_objDataInfo.AddOrUpdatePRECIOUSMETALTouchlineInfo(l_objTouchline);
            // The same code on another exchange, and another code on the stored exchange, both
            // miss.
            Assert.Equal(-1, l_objDataInfo.GetPRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("COMEX"), new CTickerPlantPreciousMetalTouchline()));
            Assert.Equal(-1, l_objDataInfo.DeletePRECIOUSMETALTouchlineInfo(43, Encoding.ASCII.GetBytes("LBMA")));

            int l_nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalScripInfo));
            // Three whole records pass; one byte short of that fails.
            Assert.Equal(0, l_objDataInfo.CheckFileSizeIntegrity(l_nRecord * 3));
            Assert.Equal(-1, l_objDataInfo.CheckFileSizeIntegrity(l_nRecord * 3 - 1));
        }

        // The master file's record (PreciousMetalScripMaster.dat, read at start-up and again at each look-up) keeps
        // its header's length and time stamp apart.
        [Fact]
        public void MasterRecordIsReadWithItsOwnLengthAndTimeStamp()
        {
            tagInfoFeedPreciousMetalScripInfo l_st = new tagInfoFeedPreciousMetalScripInfo();
            l_st.InfoFeedMsgHeader.SegmentId = 13;
            l_st.InfoFeedMsgHeader.InstrumentType = 1;
            // Length 135 and time stamp 1700000000 differ, so a read that mixed up the two header
            // fields would fail the later asserts.
            l_st.InfoFeedMsgHeader.MsgLength = 135;
            l_st.InfoFeedMsgHeader.MsgTimeStamp = 1700000000;
            l_st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            l_st.ScripDetail.FTCode = 4021;
            l_st.ScripDetail.Symbol = Encoding.ASCII.GetBytes("GOLD".PadRight(21, '\0'));
            l_st.ScripDetail.ExchangeSymbol = Encoding.ASCII.GetBytes("GOLD LONDON".PadRight(21, '\0'));
            l_st.ScripDetail.SymbolDescription = new byte[51];
            // Marshal.SizeOf gives the record size, and the struct is copied out through unmanaged
            // memory into exactly that many bytes.
            byte[] l_btRecord = new byte[Marshal.SizeOf(l_st)];
            System.IntPtr l_ptr = Marshal.AllocCoTaskMem(l_btRecord.Length);
            Marshal.StructureToPtr(l_st, l_ptr, false);
            Marshal.Copy(l_ptr, l_btRecord, 0, l_btRecord.Length);
            Marshal.FreeCoTaskMem(l_ptr);
            // the start-up check looks under the startup path, the record stream opens the relative name (README: Paths)
            string[] l_arrFiles = { Application.StartupPath + "\\MarketViewTerminalMasters\\PreciousMetalScripMaster.dat", "MarketViewTerminalMasters\\PreciousMetalScripMaster.dat" };
            // Both paths get the same single record, so either read sees identical data.
            foreach (string l_strFile in l_arrFiles)
                File.WriteAllBytes(l_strFile, l_btRecord);
            try
            {
                CPRECIOUSMETALDataInfo l_objDataInfo = new CPRECIOUSMETALDataInfo();
                // Only the file name is passed; the look-up finds it through the paths written
                // above.
                Assert.Equal(0, l_objDataInfo.InitialisePreciousMetalMasterFileInfo("PreciousMetalScripMaster.dat"));
                CTickerPlantPreciousMetalScripInfo l_objScrip = new CTickerPlantPreciousMetalScripInfo();
                // Looked up by code 4021 and the unpadded "GOLD LONDON", the record returns its
                // header length and time stamp unchanged.
                Assert.Equal(0, l_objDataInfo.GetPreciousMetalScripInfo(4021, Encoding.ASCII.GetBytes("GOLD LONDON"), l_objScrip));
                Assert.Equal(135, l_objScrip.m_objTickerPlantMsgHeader.m_nMsgLength);
                Assert.Equal(1700000000, l_objScrip.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
            }
            finally
            {
                // Deletes both copies even when an assert fails, so a later run starts with no
                // master file.
                foreach (string l_strFile in l_arrFiles)
                    File.Delete(l_strFile);
            }
        }
    }
}
