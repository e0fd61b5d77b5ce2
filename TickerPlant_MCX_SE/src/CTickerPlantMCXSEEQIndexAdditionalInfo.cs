/*
 * Holds extra statistics for an index as public fields beside a message header: previous-day open,
 * high and low, the close before that, weekly, monthly, 52-week and lifetime extremes, timestamps
 * for the 52-week high and low, and a decimal locator. The constructor only creates the header,
 * because the one byte buffer comes from its field initializer. CopyFrom overwrites this
 * instance's values from another instance in place. The overrides report segment 34, instrument
 * type 3 and message code 2, the same three values that CTickerPlantMCXSEIndex returns, so these
 * alone do not tell the two types apart.
 */
using System;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEEQIndexAdditionalInfo : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;    //12
        public int     m_nFTCode = 0;                                         //4
        public int     m_nUniqueIdentifier = 0;                               //4
        /// <summary>
        /// CopyFrom copies 21 bytes here, so both instances need a buffer of at least 21 bytes, or
        /// BlockCopy throws ArgumentException.
        /// </summary>
        public byte[]  m_btIndexName = new byte[21];                               //21
        public int     m_nPrevOpenPrice = 0;                                  //4
        public int     m_nPrevHighPrice = 0;                                  //4
        public int     m_nPrevLowPrice = 0;                                   //4
        public int     m_nPreviousToPreviousDayClose = 0;                     //4
        public int     m_nWeekClosePrice = 0;                                 //4
        public int     m_nWeekHighPrice = 0;                                  //4
        public int     m_nWeekLowPrice = 0;                                   //4
        public int     m_nMonthHighPrice = 0;                                 //4
        public int     m_nMonthLowPrice = 0;                                  //4
        public int     m_nWeek52HighPrice = 0;                                //4
        public int     m_nWeek52LowPrice = 0;                                 //4
        /// <summary>
        /// The timestamps of the 52-week extremes are stored as int values and copied unchanged.
        /// Nothing here converts them.
        /// </summary>
        public int     m_nWeek52HighMsgTimeStamp = 0;                         //4
        public int     m_nWeek52LowMsgTimeStamp = 0;                          //4
        public int     m_nLifeTimeHighPrice = 0;                              //4
        public int     m_nLifeTimeLowPrice = 0;                               //4        
        public double  m_nDecimalLocator = 0;                                 //1

        /// <summary>
        /// Only the header needs explicit creation. Without it, CopyFrom's first header write would
        /// throw NullReferenceException.
        /// </summary>
        public CTickerPlantMCXSEEQIndexAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Fixed value, not read from m_objTickerPlantMsgHeader.m_nSegmentId.
        /// </summary>
        public override int GetSegmentId()
        {
            return 34;
        }

        /// <summary>
        /// Returns 3 even if the header's instrument type holds something else.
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
        /// Assigns into this instance's existing header and buffer, so no source reference is kept.
        /// A null argument throws NullReferenceException. A short source buffer makes BlockCopy
        /// throw after the preceding fields have already been overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditionalInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Both header version buffers must hold at least 12 bytes for this copy.
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_nFTCode = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nFTCode;
            m_nUniqueIdentifier = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nUniqueIdentifier;
            // The whole 21-byte name buffer is replaced, so no bytes from an earlier name survive.
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_btIndexName, 0, m_btIndexName, 0, 21);
            m_nPrevOpenPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nPrevHighPrice;

            m_nPrevLowPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nPrevLowPrice;
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nPreviousToPreviousDayClose;
            m_nWeekClosePrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nWeekLowPrice;

            m_nMonthHighPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nWeek52LowPrice;
            // The timestamps travel with the 52-week high and low values copied just above, so
            // each extreme keeps its own time.
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            m_nLifeTimeHighPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nLifeTimeLowPrice;
            
            // The decimal locator is a double and is copied as-is. Copying it last has no effect
            // on the other fields.
            m_nDecimalLocator = f_objTickerPlantMCXSEEQIndexAdditionalInfo.m_nDecimalLocator;
        }
    }
}
