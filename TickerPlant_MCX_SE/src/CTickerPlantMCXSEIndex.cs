/*
 * Holds one index quote as public fields behind a message header: an identifier, an indicative
 * flag, a name buffer, a decimal locator, the last value, an OHLC block, the previous close,
 * 52-week extremes and previous-day figures. The constructor creates the header and the OHLC
 * object so that CopyFrom can write into them in place. CopyFrom copies another instance's values
 * field by field without taking any of its references.
 */
using System;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEIndex : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;                  //12
        public int     m_nFTCode = 0;                                           //4
        public int     UniqueIdentifier = 0;                                    //4
        public short   IndicativeFlag = 0;                                      //2
        /// <summary>
        /// CopyFrom copies 13 bytes into this buffer, so source and target must each hold at least
        /// 13.
        /// </summary>
        public byte[]  m_btIndexName = new byte[13];                                //13
        public double  DecimalLocator = 0;                                      //1
        public int     LTP = 0;                                                 //4
        /// <summary>
        /// The OHLC block is a separate object. CopyFrom copies its four rate members one by one
        /// into this instance's own copy, so the two quotes never share a block.
        /// </summary>
        public CTickerPlantMCXSEOHLC m_objTickerPlantMCXSEOHLC;                 //16
        public int     PCP = 0;                                                 //4
        /// <summary>
        /// Copied at its full 11-byte length by CopyFrom.
        /// </summary>
        public byte[]  InstrumentName = new byte[11];                               //11
        public int     m_nWeek52HighPrice = 0;                                  //4
        public int     m_nWeek52LowPrice = 0;                                   //4
        public int     m_nPrevOpen = 0;                                         //4
        public int     m_nPrevHigh = 0;                                         //4
        public int     m_nPrevLow = 0;                                          //4
        public double  m_nPrevVolume = 0;                                       //4
        public int     m_nPreviousToPreviousDayClose = 0;                       //4
        
        /// <summary>
        /// Both nested objects must exist before CopyFrom runs, because it writes into their
        /// members and does not create them.
        /// </summary>
        public CTickerPlantMCXSEIndex()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantMCXSEOHLC = new CTickerPlantMCXSEOHLC();
        }

        /// <summary>
        /// Constant 34, not taken from the header.
        /// </summary>
        public override int GetSegmentId()
        {
            return 34;
        }

        /// <summary>
        /// Constant 3, the same value that CTickerPlantMCXSEEQIndexAdditionalInfo returns.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 3;
        }

        public override int GetMsgCode()
        {
            return 2;
        }

        /// <summary>
        /// A null argument throws NullReferenceException. A source whose version, name or
        /// instrument buffer is shorter than the copy count makes BlockCopy throw
        /// ArgumentException, after the earlier fields are already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Copies 12 version bytes between the two headers' own buffers.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The open, low, high and close rates are copied together, so the block matches the
            // source after the call.
            m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;

            m_nFTCode = f_objTickerPlantMCXSEIndex.m_nFTCode;
            UniqueIdentifier = f_objTickerPlantMCXSEIndex.UniqueIdentifier;
            IndicativeFlag = f_objTickerPlantMCXSEIndex.IndicativeFlag;
            // The full 13-byte name replaces the old one, trailing bytes included.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIndex.m_btIndexName, 0, m_btIndexName, 0, 13);
            DecimalLocator = f_objTickerPlantMCXSEIndex.DecimalLocator;
            LTP = f_objTickerPlantMCXSEIndex.LTP;

            PCP = f_objTickerPlantMCXSEIndex.PCP;
            Buffer.BlockCopy(f_objTickerPlantMCXSEIndex.InstrumentName, 0, InstrumentName, 0, 11);
            m_nWeek52HighPrice = f_objTickerPlantMCXSEIndex.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantMCXSEIndex.m_nWeek52LowPrice;
            m_nPrevOpen = f_objTickerPlantMCXSEIndex.m_nPrevOpen;
            m_nPrevHigh = f_objTickerPlantMCXSEIndex.m_nPrevHigh;

            m_nPrevLow = f_objTickerPlantMCXSEIndex.m_nPrevLow;
            // The previous volume is a double and is assigned directly.
            m_nPrevVolume = f_objTickerPlantMCXSEIndex.m_nPrevVolume;
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEIndex.m_nPreviousToPreviousDayClose;
        }
    }
}
