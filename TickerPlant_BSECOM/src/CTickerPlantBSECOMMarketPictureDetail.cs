/*
 * Carries one instrument's market snapshot as a CGeneralMessage. It holds identity fields, an OHLC
 * object, traded volume and value, the last trade, total buy and sell quantities, circuit limits,
 * previous-session and period statistics, and five best-buy/best-sell depth entries. The
 * constructor allocates the header, the OHLC object, the five depth entries and four of the byte
 * fields; the remaining byte fields stay null. CopyFrom copies a chosen subset of fields into this
 * instance's existing objects, so nothing is shared with the source, and fields outside that
 * subset keep what this instance held before.
 */
namespace TickerPlant_BSECOM
{
    using System;
    using TickerPlant_Common;

    
    public class CTickerPlantBSECOMMarketPictureDetail : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nScripCode;
        public int m_nFTCode;
        public int m_nAssetToken;
        public int m_nContractType;
        /// <summary>
        /// The constructor sizes m_btInstrumentType to 7, m_btSymbol to 13, m_btOptionType to 3 and
        /// m_btPriceQuotationUnit to 26. CopyFrom copies the first three at exactly those lengths.
        /// </summary>
        public byte[] m_btInstrumentType;
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        /// <summary>
        /// Allocated once in the constructor; CopyFrom writes its four rates rather than replacing
        /// it.
        /// </summary>
        public CTickerPlantBSECOMOHLC m_objTickerPlantBSECOMOHLC;
        public byte[] m_btPriceQuotationUnit;
        public int m_nPriceQuotationQty;
        public int m_nMarketLot;
        public int m_nNoOfTrades;
        public int m_nTradedVolume;
        /// <summary>
        /// Traded value is int here, while the previous and weekly trade-value totals below are
        /// double.
        /// </summary>
        public int m_nTradedValue;
        public int m_nLastTradeQty;
        public int m_nLastTradeRate;
        public int m_nTotalBuyQty;
        public int m_nTotalSellQty;
        /// <summary>
        /// m_btTradeValueFlag, m_btTrend, m_btLTPTimeStamp, m_btReserveField1 and m_btSixLakhFlag
        /// are not allocated by the constructor and stay null until assigned elsewhere.
        /// </summary>
        public byte[] m_btTradeValueFlag;
        public byte[] m_btTrend;
        public short m_nReservedField;
        public int m_nLowerCircuitLimit;
        public int m_nUpperCircuitLimit;
        public int m_nWeightedAverage;
        public short m_nMarketType;
        public short m_nSessionNumber;
        public byte[] m_btLTPTimeStamp;
        public byte[] m_btReserveField1;
        public short m_nReserveField2;
        public short m_nNumOfPricePoint;
        /// <summary>
        /// Both m_nPreviousCloseRate and m_nPrevClosePrice exist, and CopyFrom copies each one
        /// separately; nothing here keeps the two equal.
        /// </summary>
        public int m_nPreviousCloseRate;
        public int m_nReservedField3;
        public int m_nIndicativeEquilibriumPrice;
        public int m_nIndicativeEquilibriumQty;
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
        public byte[] m_btSixLakhFlag;
        /// <summary>
        /// Five depth entries, indexes 0 to 4, created by the constructor; CopyFrom reads the same
        /// five from the source.
        /// </summary>
        public CTickerPlantBSECOMBestBuyBestSell[] m_objTickerPlantBSECOMBestBuyBestSell;

        public CTickerPlantBSECOMMarketPictureDetail()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_objTickerPlantBSECOMOHLC = new CTickerPlantBSECOMOHLC();
            this.m_objTickerPlantBSECOMBestBuyBestSell = new CTickerPlantBSECOMBestBuyBestSell[5];
            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantBSECOMBestBuyBestSell[i] = new CTickerPlantBSECOMBestBuyBestSell();
            }
            this.m_btOptionType = new byte[3];
            this.m_btSymbol = new byte[13];
            this.m_btInstrumentType = new byte[7];
            this.m_btPriceQuotationUnit = new byte[26];
        }

        /// <summary>
        /// Returns the constant 0x45, the same as the additional-info and open interest classes; it
        /// is not read from the header.
        /// </summary>
        public override int GetSegmentId()
        {
            return 0x45;
        }

        public override int GetInstrumentType()
        {
            // Read from the header each time, so it follows the latest CopyFrom.
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Fixed at 1, identical to the additional-info class, so code dispatching on message code
        /// alone cannot distinguish the two.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Copies header, identity, depth, OHLC, trade and statistics fields from the argument into
        /// this instance's existing objects; a null argument throws NullReferenceException. Fields
        /// not assigned here keep their earlier values. These include m_nAssetToken,
        /// m_nContractType, m_nMarketType, m_nNoOfTrades, m_nMarketLot, m_nPrevWAP,
        /// m_nPrevSettlementPrice, m_nPrevNoOfTrades, the month high and low, and every byte field
        /// except symbol, instrument type and option type.
        /// </summary>
        public void CopyFrom(CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 version bytes. A shorter array on either side makes Buffer.BlockCopy throw
            // ArgumentException with the header fields above already overwritten.
            Buffer.BlockCopy(f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nFTCode = f_objTickerPlantBSECOMMarketPictureInfo.m_nFTCode;
            this.m_nScripCode = f_objTickerPlantBSECOMMarketPictureInfo.m_nScripCode;
            // Symbol (13), instrument type (7) and option type (3) are copied in place at their
            // constructor lengths; a shorter array on either side throws.
            Buffer.BlockCopy(f_objTickerPlantBSECOMMarketPictureInfo.m_btSymbol, 0, this.m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantBSECOMMarketPictureInfo.m_btInstrumentType, 0, this.m_btInstrumentType, 0, 7);
            this.m_nExpiryDate = f_objTickerPlantBSECOMMarketPictureInfo.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantBSECOMMarketPictureInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            // Each of the five depth levels is copied field by field: buy quantity and rate, sell
            // quantity and rate, and the buy and ask counts at that price. The source's entry
            // objects are never shared, and a source with fewer than five entries or a null entry
            // throws.
            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nBuyQty = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nBuyQty;
                this.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nBuyRate = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nBuyRate;
                this.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nSellQty = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nSellQty;
                this.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nSellRate = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nSellRate;
                this.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nNoOfBuyAtPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nNoOfBuyAtPrice;
                this.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nNoOfAskAtPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[i].m_nNoOfAskAtPrice;
            }
            // The four rates go into this instance's own OHLC object, not a shared reference.
            this.m_objTickerPlantBSECOMOHLC.m_nOpenRate = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nOpenRate;
            this.m_objTickerPlantBSECOMOHLC.m_nHighRate = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nHighRate;
            this.m_objTickerPlantBSECOMOHLC.m_nLowRate = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nLowRate;
            this.m_objTickerPlantBSECOMOHLC.m_nCloseRate = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nCloseRate;
            // The plain assignments from here on are independent of each other, so their order,
            // which differs from the declaration order, has no effect. Only the header and array
            // copies above can throw partway.
            this.m_nTradedVolume = f_objTickerPlantBSECOMMarketPictureInfo.m_nTradedVolume;
            this.m_nTradedValue = f_objTickerPlantBSECOMMarketPictureInfo.m_nTradedValue;
            this.m_nLastTradeQty = f_objTickerPlantBSECOMMarketPictureInfo.m_nLastTradeQty;
            this.m_nLastTradeRate = f_objTickerPlantBSECOMMarketPictureInfo.m_nLastTradeRate;
            this.m_nTotalBuyQty = f_objTickerPlantBSECOMMarketPictureInfo.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objTickerPlantBSECOMMarketPictureInfo.m_nTotalSellQty;
            this.m_nSessionNumber = f_objTickerPlantBSECOMMarketPictureInfo.m_nSessionNumber;
            this.m_nLowerCircuitLimit = f_objTickerPlantBSECOMMarketPictureInfo.m_nLowerCircuitLimit;
            this.m_nUpperCircuitLimit = f_objTickerPlantBSECOMMarketPictureInfo.m_nUpperCircuitLimit;
            this.m_nPrevClosePrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevClosePrice;
            this.m_nPreviousCloseRate = f_objTickerPlantBSECOMMarketPictureInfo.m_nPreviousCloseRate;
            this.m_nPrevHighPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevLowPrice;
            this.m_nPrevOpenPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevOpenPrice;
            this.m_nPrevLTP = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevLTP;
            this.m_nPrevATP = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevATP;
            this.m_nWeek52HighPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nLifeTimeLowPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevOpenInterest;
            this.m_nPrevTotalTradeValue = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevTotalTradeValue;
            this.m_nPrevTotalTradedQty = f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevTotalTradedQty;
            this.m_nWeekLowPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekLowPrice;
            this.m_nWeekHighPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekHighPrice;
            this.m_nWeekClosePrice = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekClosePrice;
            this.m_nWeightedAverage = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeightedAverage;
            this.m_nWeekTotalTradedQty = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekTotalTradeValue;
        }
    }
}
