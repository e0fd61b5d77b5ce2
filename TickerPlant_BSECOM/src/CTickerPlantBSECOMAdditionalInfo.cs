/*
 * Holds one instrument's identity fields and its price and volume statistics (previous, week,
 * month, 52-week and lifetime), plus a fixed block of 50 typed indicator values, as a
 * CGeneralMessage. The constructor allocates every array and nested object once. CopyFrom then
 * fills those same objects from another instance field by field, so a copy never shares arrays or
 * indicator entries with its source. Segment id and message code are fixed constants, while the
 * instrument type is read from the header each time it is asked for.
 */
namespace TickerPlant_BSECOM
{
    using System;
    using TickerPlant_Common;

    
    public class CTickerPlantBSECOMAdditionalInfo : CGeneralMessage
    {
        /// <summary>
        /// Created in the constructor and never replaced here; CopyFrom writes into this object
        /// rather than swapping the reference.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nScripCode;
        public int m_nFTCode;
        public int m_nAssetToken;
        /// <summary>
        /// The constructor sizes the byte fields as m_btSymbol 13, m_btInstrument 7 and
        /// m_btOptionType 3, and CopyFrom copies exactly those lengths. Replacing one of them with
        /// a shorter array makes CopyFrom throw ArgumentException.
        /// </summary>
        public byte[] m_btSymbol;
        public short m_nMarketType;
        public byte[] m_btInstrument;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        /// <summary>
        /// The two trade-value totals are double, while the other statistics are int.
        /// </summary>
        public double m_nPrevTotalTradeValue;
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
        /// <summary>
        /// Holds 50 entries after construction; CopyFrom indexes 0 to 49 on both sides, so a source
        /// with fewer entries or a null entry throws.
        /// </summary>
        public CTickerPlantBSECOMIndicatorValues[] m_objTickerPlantIndicatorValues;

        /// <summary>
        /// Returns the constant 0x45 whatever the header holds. The market picture and open
        /// interest classes return the same value, so the segment alone does not tell these types
        /// apart.
        /// </summary>
        public override int GetSegmentId()
        {
            return 0x45;
        }

        /// <summary>
        /// Reads the header when called, so the result follows any later CopyFrom or write to the
        /// header.
        /// </summary>
        public override int GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Fixed at 1 and not taken from the header's m_nMsgCode. The market picture class also
        /// returns 1, while the open interest class returns 2.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        public CTickerPlantBSECOMAdditionalInfo()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_btInstrument = new byte[7];
            this.m_btSymbol = new byte[13];
            this.m_btOptionType = new byte[3];
            // Every slot gets its own object, so CopyFrom can assign into entries without creating
            // them.
            this.m_objTickerPlantIndicatorValues = new CTickerPlantBSECOMIndicatorValues[50];
            for (int i = 0; i < 50; i++)
            {
                this.m_objTickerPlantIndicatorValues[i] = new CTickerPlantBSECOMIndicatorValues();
            }
        }

        /// <summary>
        /// Copies the header, identity, statistics and the 50 indicator entries by value into this
        /// instance's own objects. A null argument throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMAdditionalInfo)
        {
            // The header is copied field by field into this instance's existing header object, so
            // the two instances never share it.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 version bytes. If either array is shorter, Buffer.BlockCopy throws
            // ArgumentException after the header fields above are already overwritten, leaving
            // this instance partly updated.
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nExpiryDate = f_objTickerPlantBSECOMAdditionalInfo.m_nExpiryDate;
            this.m_nFTCode = f_objTickerPlantBSECOMAdditionalInfo.m_nFTCode;
            this.m_nScripCode = f_objTickerPlantBSECOMAdditionalInfo.m_nScripCode;
            this.m_nAssetToken = f_objTickerPlantBSECOMAdditionalInfo.m_nAssetToken;
            this.m_nMarketType = f_objTickerPlantBSECOMAdditionalInfo.m_nMarketType;
            this.m_nStrikePrice = f_objTickerPlantBSECOMAdditionalInfo.m_nStrikePrice;
            // Fills this instance's arrays in place with 7, 3 and 13 bytes, matching the
            // constructor sizes.
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.m_btSymbol, 0, this.m_btSymbol, 0, 13);
            this.m_nPrevLTP = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevLTP;
            this.m_nPrevOpenPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevLowPrice;
            this.m_nPrevClosePrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevClosePrice;
            this.m_nPrevATP = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevSettlementPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevOpenInterest;
            this.m_nPrevNoOfTrades = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevNoOfTrades;
            this.m_nPrevTotalTradedQty = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevTotalTradedQty;
            this.m_nPrevTotalTradeValue = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeLowPrice;
            // Copies the type and value of each of the 50 entries into this instance's own entry
            // objects instead of copying references, so later edits to the source do not appear
            // here.
            for (int i = 0; i < 50; i++)
            {
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantBSECOMAdditionalInfo.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
            }
        }
    }
}
