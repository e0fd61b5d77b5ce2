/*
 * Holds extended statistics for one CSE equity symbol as a CGeneralMessage subtype. These cover
 * previous-session, weekly, monthly, 52-week and lifetime prices, plus share count, book value and
 * cumulative totals. The overrides report fixed segment, instrument-type and message-code values,
 * so generic handling can classify the message without reading its fields. CopyFrom overwrites an
 * existing instance field by field from another, writing into the header and buffer this object
 * already owns rather than taking the source's.
 */
using System;

namespace TickerPlant_CSE
{
    public class CTickerPlantCSEAdditionalInfo: TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Symbol bytes, INFOFEED_CSEEQ_SYMBOL_LEN + 1 = 26 long. CopyFrom always moves 26 bytes,
        /// so a replacement array on either side must hold at least that many or Buffer.BlockCopy
        /// throws ArgumentException.
        /// </summary>
        public byte[] m_btSymbol;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        /// <summary>
        /// Prices are ints, while traded value, share count and net sales are doubles; CopyFrom
        /// assigns each directly, so values pass between instances without conversion.
        /// </summary>
        public Double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public Double m_nNoOfShare;
        public int m_nBookValue;
        public double m_nNetSalesTTM;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nFaceValue;
        public int m_nAllTimeNoOfTrades;
        public int m_nAllTimeTurnover;
        public int m_nAllTimeVolume;

        /// <summary>
        /// Creates the header and the 26-byte symbol buffer up front so CopyFrom can write into
        /// them; every numeric field starts at 0.
        /// </summary>
        public CTickerPlantCSEAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btSymbol = new byte[CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_LEN + 1];
        }

        /// <summary>
        /// A fixed value returned for every instance, independent of
        /// m_objTickerPlantMsgHeader.m_nSegmentId.
        /// </summary>
        public override int GetSegmentId()
        {
            return 59;
        }

        /// <summary>
        /// Always 1, from InfoFeedCSEInstrumentTypes, again independent of the header's
        /// m_nInstrumentType.
        /// </summary>
        public override int GetInstrumentType()
        {
            return (int)CCSEEQConstants.InfoFeedCSEInstrumentTypes.INFOFEED_CSE_EQ_INSTRUMENTTYPE;
        }

        /// <summary>
        /// Returns 0 from InfoFeedCSEEQAdditionalMsgCode, not the 90028 of the terminal-side enum
        /// whose member has the same name.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)CCSEEQConstants.InfoFeedCSEEQAdditionalMsgCode.INFOFEED_USER_CSE_EQ_ADDITIONAL_INFO_MSG_CODE;
        }

        /// <summary>
        /// Copies every field declared in this class, plus six header fields, from the source; a
        /// field added to the class must also be added here or copies keep its old value. A null
        /// source throws at the first header read. Because the symbol bytes go into this object's
        /// own array, the two instances share no buffers afterwards, and code holding this object's
        /// m_btSymbol sees the new bytes.
        /// </summary>
        public void CopyFrom(CTickerPlantCSEAdditionalInfo f_objTickerPlantCSEAdditional)
        {
            // Header fields are assigned one by one here, whereas CTickerPlantCSEEQScripInfo hands
            // its header to CTickerPlantMsgHeader.CopyFrom.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCSEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCSEAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCSEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCSEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;

            // Copies all 26 bytes, including the byte past the symbol length, without stopping at
            // the first zero.
            Buffer.BlockCopy(f_objTickerPlantCSEAdditional.m_btSymbol, 0, m_btSymbol, 0, CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_LEN + 1);

            m_nAllTimeNoOfTrades = f_objTickerPlantCSEAdditional.m_nAllTimeNoOfTrades;
            m_nAllTimeTurnover = f_objTickerPlantCSEAdditional.m_nAllTimeTurnover;
            m_nAllTimeVolume = f_objTickerPlantCSEAdditional.m_nAllTimeVolume;
            m_nBookValue = f_objTickerPlantCSEAdditional.m_nBookValue;
            m_nFaceValue = f_objTickerPlantCSEAdditional.m_nFaceValue;
            m_nFTCode = f_objTickerPlantCSEAdditional.m_nFTCode;
            m_nLifeTimeHighPrice = f_objTickerPlantCSEAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantCSEAdditional.m_nLifeTimeLowPrice;
            m_nMonthHighPrice = f_objTickerPlantCSEAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantCSEAdditional.m_nMonthLowPrice;
            m_nNetSalesTTM = f_objTickerPlantCSEAdditional.m_nNetSalesTTM;
            m_nNoOfShare = f_objTickerPlantCSEAdditional.m_nNoOfShare;
            m_nPrevClosePrice = f_objTickerPlantCSEAdditional.m_nPrevClosePrice;
            m_nPrevHighPrice = f_objTickerPlantCSEAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantCSEAdditional.m_nPrevLowPrice;
            m_nPrevLTP = f_objTickerPlantCSEAdditional.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objTickerPlantCSEAdditional.m_nPrevNoOfTrades;
            m_nPrevOpenPrice = f_objTickerPlantCSEAdditional.m_nPrevOpenPrice;
            m_nPrevTotalTradedQty = f_objTickerPlantCSEAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantCSEAdditional.m_nPrevTotalTradeValue;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSEAdditional.m_nWeek52HighMsgTimeStamp;
            m_nWeek52HighPrice = f_objTickerPlantCSEAdditional.m_nWeek52HighPrice;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSEAdditional.m_nWeek52LowMsgTimeStamp;
            m_nWeek52LowPrice = f_objTickerPlantCSEAdditional.m_nWeek52LowPrice;
            m_nWeekClosePrice = f_objTickerPlantCSEAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantCSEAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantCSEAdditional.m_nWeekLowPrice;
            m_nWeekTotalTradedQty = f_objTickerPlantCSEAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantCSEAdditional.m_nWeekTotalTradeValue;
        }


    }//CTickerPlantCSEAdditionalInfo Class Ends
}
