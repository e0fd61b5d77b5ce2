/*
 * Gathers index figures from several exchange feeds into one flat record that the watch view can
 * read from a single shape. Each CopyFrom overload takes one feed's message, copies its header
 * into the shared header object and maps that feed's fields onto the common ones. Overloads fill
 * only the fields their feed supplies, so fields a feed leaves out keep their earlier values. The
 * name bytes are filled in two ways: some overloads block-copy into the buffer the constructor
 * made, and others point the field at the source's array.
 */
using System;

namespace TickerPlant_UI
{
    public class CIndexWatchData
    {
       /// <summary>
       /// Starts as null but is replaced in the constructor. Every CopyFrom calls CopyFrom on it,
       /// so it must be non-null before any overload runs.
       /// </summary>
       public TickerPlant_Common.CTickerPlantMsgHeader  m_objTickerPlantMsgHeader  =   null;
       public int m_nFTCode;
       public int m_nIndexCode;
       /// <summary>
       /// Raw fixed-length byte fields sized by the constructor, 9 bytes for the time and 25 for
       /// the name.
       /// </summary>
       public  byte[] m_btIndexTime;
       public byte[] m_btIndexName;
       public short m_nNumberOfScrips;
       public int m_nIndexValue;
       public int m_nOpenIndexValue;
       public int m_nCloseIndexValue;
       public int m_nWeeklyHigh;
       public int m_nWeeklyLow;
       public int m_nTodayHigh;
       public int m_nTodayLow;
       public int m_nPreviousCloseIndexValue;

       /// <summary>
       /// The block-copying overloads write up to 25 bytes into m_btIndexName, so the field needs
       /// at least that many bytes while it still holds this buffer.
       /// </summary>
       public CIndexWatchData()
       {
           m_objTickerPlantMsgHeader    =   new TickerPlant_Common.CTickerPlantMsgHeader();
           m_btIndexTime = new byte[9];
           m_btIndexName = new byte[25];
       }
       /// <summary>
       /// Reads every value from the nested reply object, so that reply must be set on the
       /// argument. This is the only overload that fills the scrip count, the weekly high and low,
       /// and the name through the reply.
       /// </summary>
       public void CopyFrom(TickerPlant_BSE.CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
       {
           m_objTickerPlantMsgHeader.CopyFrom(f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader);
           m_nFTCode = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode;
           m_nIndexCode = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexCode;
           m_nIndexValue = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue;           
           m_nNumberOfScrips = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nNumberOfScrips;           
           m_nOpenIndexValue = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue;
           m_nPreviousCloseIndexValue =f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousCloseIndexValue;
           m_nTodayHigh = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
           m_nTodayLow = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
           m_nWeeklyHigh = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyHigh;
           m_nWeeklyLow = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyLow;
           m_nCloseIndexValue = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCloseIndexValue;
           // Copies a full 25 bytes, which fills the whole constructor buffer. The source array
           // needs at least 25 bytes or BlockCopy throws.
           System.Buffer.BlockCopy(f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, m_btIndexName, 0, 25);
       }

       /// <summary>
       /// Maps the MCX OHLC block onto open, high, low and close, and the last traded price onto
       /// the current index value. The index code and weekly range are not touched.
       /// </summary>
       public void CopyFrom(TickerPlant_MCX.CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
       {
           m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader);
           m_nFTCode                                =   f_objTickerPlantMCXIndex.m_nFTCode;
           m_nPreviousCloseIndexValue               =   f_objTickerPlantMCXIndex.m_nMCXPreviousClosingIndex;
           m_nTodayHigh                             =   f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
           m_nTodayLow                              =   f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
           m_nOpenIndexValue                        =   f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
           m_nCloseIndexValue                       =   f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
           m_nIndexValue                            =   f_objTickerPlantMCXIndex.m_nMCXLastTradedPrice;
           // Copies only 21 bytes, so bytes 21 to 24 of a 25-byte name buffer keep whatever an
           // earlier copy left there.
           System.Buffer.BlockCopy(f_objTickerPlantMCXIndex.m_btMCXIndexName, 0, m_btIndexName, 0, 21);
       
       }

       /// <summary>
       /// Fills only close, previous close, current value and the name. Open, high and low keep
       /// their prior values.
       /// </summary>
       public void CopyFrom(TickerPlant_NCDEX.CTickerPlantNCDEXIndex f_objTickerPlantNCDEXindex)
       {
           m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNCDEXindex.m_objTickerPlantMsgHeader);
           m_nFTCode = f_objTickerPlantNCDEXindex.m_nFTCode;
           m_nCloseIndexValue = f_objTickerPlantNCDEXindex.m_nIndexClosePrice;
			m_nPreviousCloseIndexValue = f_objTickerPlantNCDEXindex.m_nIndexPreviousClosePrice;
           m_nIndexValue = f_objTickerPlantNCDEXindex.m_nIndexPrice;

           // Copies 11 bytes from the symbol field into the name, leaving bytes 11 to 24
           // unchanged.
           System.Buffer.BlockCopy(f_objTickerPlantNCDEXindex.m_btSymbol, 0, m_btIndexName, 0, 11);
       }

       /// <summary>
       /// The current index value is taken from the closing index, so for this feed m_nIndexValue
       /// and m_nCloseIndexValue are the same.
       /// </summary>
       public void CopyFrom(TickerPlant_NSE.CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
       {
           m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader);
           // Puts the source's array in the field rather than copying bytes into the constructor
           // buffer. From then on the name's length is whatever the source array has.
           m_btIndexName = f_objTickerPlantNSEEQIndexInformation.m_btIndexName;
           m_nCloseIndexValue = f_objTickerPlantNSEEQIndexInformation.m_nClosingIndex;
           m_nFTCode = f_objTickerPlantNSEEQIndexInformation.m_nFTCode;
           m_nOpenIndexValue = f_objTickerPlantNSEEQIndexInformation.m_nOpeningIndex;
           m_nPreviousCloseIndexValue = f_objTickerPlantNSEEQIndexInformation.m_nPreviousClosingIndex;
           m_nIndexValue = f_objTickerPlantNSEEQIndexInformation.m_nClosingIndex;
           m_nTodayHigh = f_objTickerPlantNSEEQIndexInformation.m_nHighIndex;
           m_nTodayLow = f_objTickerPlantNSEEQIndexInformation.m_nLowIndex;

       }

        /// <summary>
        /// The header comes in as its own argument, not from the index object. Only the FT code,
        /// index code and current value are updated.
        /// </summary>
        public void CopyFrom(TickerPlant_Common.CTickerPlantMsgHeader f_objTickerPlantMsgHeader, TickerPlant_BSE.CTickerPlantBSEEQIndex f_objTickerPlantBSEEQIndex)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBSEEQIndex.m_nFTCode;
            m_nIndexCode = f_objTickerPlantBSEEQIndex.m_nIndexCode;
            m_nIndexValue = f_objTickerPlantBSEEQIndex.m_nIndexValue;
        }
        /// <summary>
        /// As in the NSE overload, the current value is the OHLC close rate, so it matches
        /// m_nCloseIndexValue. The name field also takes the source's array.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader);
            m_btIndexName = f_objTickerPlantMCXSEIndex.m_btIndexName;
            m_nCloseIndexValue = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nFTCode = f_objTickerPlantMCXSEIndex.m_nFTCode;
            m_nOpenIndexValue = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            // Previous close comes from the PCP member, not from the OHLC block.
            m_nPreviousCloseIndexValue = f_objTickerPlantMCXSEIndex.PCP;

            m_nTodayHigh = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nTodayLow = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_nIndexValue = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;

        }
        /// <summary>
        /// Unlike the single-index NSE overload, this one takes the current value from its own
        /// field, so current and close can differ.
        /// </summary>
        public void CopyFrom(TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader);
            m_btIndexName = f_objTickerPlantNSEEQMultipleIndicesBcast.m_btIndexName;
            m_nCloseIndexValue = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCloseIndexValue;
            m_nFTCode                   = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nFTCode;
            m_nOpenIndexValue           = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nOpenIndexValue;
            m_nPreviousCloseIndexValue  = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPreviousClosingIndex;

            m_nTodayHigh                = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue;
            m_nTodayLow                 = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue;
            m_nIndexValue               = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCurrentIndexValue;
        }
        /// <summary>
        /// Maps a touchline onto the index record. The last trade yield rate goes into both close
        /// and current value, the last trade price into open, and the trade high and low into
        /// today's range.
        /// </summary>
        public void CopyFrom(TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader);
            // Each value is converted with an int cast before it is stored in the integer fields.
            m_nCloseIndexValue                      =   (int)f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeYieldRate;
            m_nFTCode                               =   f_objTickerPlantCCILRBINDSOMTouchline.m_nFTCode;
            m_nOpenIndexValue                       =   (int)f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradePrice;
            m_nPreviousCloseIndexValue              =   (int)f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate;

            m_nTodayHigh                            =   (int)f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice;
            m_nTodayLow                             =   (int)f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice;
            m_nIndexValue                           =   (int)f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeYieldRate;


        }
    }
}
