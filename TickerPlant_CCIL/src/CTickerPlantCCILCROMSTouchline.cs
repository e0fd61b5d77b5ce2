/*
 * Holds a CROMS touchline and its five-level order book as mutable classes that are kept and
 * refilled across updates. The touchline constructor builds every nested object and byte buffer
 * once. ConvertStructToClassInfo and CopyFrom then overwrite the contents in place, so references
 * handed out earlier keep pointing at the same objects and see the new values. CopyFrom walks the
 * same shape the constructor builds: header, identity buffers, the book side by side and level by
 * level, totals, the OHLC block, then the trade and close figures. The three overrides return
 * constants that identify this message kind to code that works on CGeneralMessage.
 */
#region Using Directives

using System;

using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Five-level buy and sell book of a CROMS touchline. Every level is created up front, so a
    /// level holding no orders is an entry with zero values, never null.
    /// </summary>
    public class CTickerPlantCCILCROMSMarketByPrice
    {
        /// <summary>
        /// One byte longer than the indicator width, like the touchline's own buffers, so a
        /// full-width value still has room for a trailing null. CopyFrom copies exactly this many
        /// bytes.
        /// </summary>
        public Byte[] m_btBuySellIndicator;
        /// <summary>
        /// Buy and sell levels are separate arrays, both sized INFOFEED_CCIL_CROMS_MAX_BEST_FIVE.
        /// CopyFrom indexes both with one counter, so the two arrays must stay the same length.
        /// </summary>
        public CTickerPlantCCILCROMSBuyBestFive[] m_objtickerplantCCILCROMSBuyBestFive;
        public CTickerPlantCCILCROMSSellBestFive[] m_objTickerPlantCCILCROMSSellBestFive;
        /// <summary>
        /// A plain value that CopyFrom copies alongside the levels. Nothing in this class derives
        /// or updates it.
        /// </summary>
        public int PriceSerialNumber;

        public CTickerPlantCCILCROMSMarketByPrice()
        {
            m_btBuySellIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_BUY_SELL_INDICATOR_LEN + 1];
            m_objtickerplantCCILCROMSBuyBestFive = new CTickerPlantCCILCROMSBuyBestFive[CCCILConstants.INFOFEED_CCIL_CROMS_MAX_BEST_FIVE];
            m_objTickerPlantCCILCROMSSellBestFive = new CTickerPlantCCILCROMSSellBestFive[CCCILConstants.INFOFEED_CCIL_CROMS_MAX_BEST_FIVE];
            // The loop runs to the same constant that sized both arrays, so no slot is left null.
            // CopyFrom writes into slot i of both sides with no null check and would throw on a
            // missing level.
            for (int i = 0; i < CCCILConstants.INFOFEED_CCIL_CROMS_MAX_BEST_FIVE; i++)
            {
                m_objtickerplantCCILCROMSBuyBestFive[i] = new CTickerPlantCCILCROMSBuyBestFive();
                m_objTickerPlantCCILCROMSSellBestFive[i] = new CTickerPlantCCILCROMSSellBestFive();
            }
        }
    }

    /// <summary>
    /// CROMS (repo order matching) touchline as the windows use it, converted from
    /// tagInfoFeedCCILCROMSTouchline by CCCILCROMSTouchlineInfo.ConvertStructToClassInfo.
    /// </summary>
    public class CTickerPlantCCILCROMSTouchline : CGeneralMessage
    {
        /// <summary>
        /// Every nested object and byte buffer is allocated here, because ConvertStructToClassInfo
        /// and CopyFrom write into them in place. Each buffer is its field's _LEN plus one byte, the
        /// count copied into it.
        /// </summary>
        public CTickerPlantCCILCROMSTouchline()
        {
            // These three objects are never replaced after construction. CopyFrom only calls into
            // them or sets their fields, so a reference to them stays valid for the life of the
            // touchline.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantCCILCROMSMarketByPrice = new CTickerPlantCCILCROMSMarketByPrice();
            m_objTickerPlantCCILCROMSTradeOHLC = new CTickerPlantCCILCROMSTradeOHLC();

            // Identity buffers are allocated at the widths that CopyFrom later uses as byte
            // counts. A source buffer longer than these is cut to this length, and a shorter one
            // makes Buffer.BlockCopy throw.
            m_btInstrumentIdentifier = new byte[CCCILConstants.INFOFEED_CCIL_CROMS_INSTRUMENT_IDENTIFIER_LEN + 1];
            m_btREPOIndicator = new byte[CCCILConstants.INFOFEED_CCIL_CROMS_REPO_INDICATOR_LEN + 1];
            m_btSettlementIndicator = new byte[CCCILConstants.INFOFEED_CCIL_CROMS_SETTLEMENT_INDICATOR_LEN + 1];
            m_btBookIndicator = new byte[CCCILConstants.INFOFEED_CCIL_CROMS_BOOK_INDICATOR_LEN + 1];
            m_btMarketIndicator = new byte[CCCILConstants.INFOFEED_CCIL_CROMS_MARKET_INDICATOR_LEN + 1];
            m_btInstrumentIndicator = new byte[CCCILConstants.INFOFEED_CCIL_CROMS_INSTRUMENT_INDICATOR_LEN + 1];
            m_btTenorIdentifier = new byte[CCCILConstants.INFOFEED_CCIL_CROMS_TENOR_IDENTIFIER_LEN + 1];
        }

        #region Data Members

        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;
        public byte[] m_btInstrumentIdentifier;
        public byte[] m_btREPOIndicator;
        public byte[] m_btSettlementIndicator;
        public byte[] m_btBookIndicator;
        public byte[] m_btMarketIndicator;
        public byte[] m_btInstrumentIndicator;
        public byte[] m_btTenorIdentifier;
        public long m_nMaturityDate;
        public int m_nSettlementDate;
        public double m_nPriceMultiplier;
        public CTickerPlantCCILCROMSMarketByPrice m_objTickerPlantCCILCROMSMarketByPrice;
        public double m_nTotalBuyQuantity;
        public double m_nTotalSellQuantity;
        public CTickerPlantCCILCROMSTradeOHLC m_objTickerPlantCCILCROMSTradeOHLC;
        public double m_nLastTradePrice;
        public double m_nLastTradeYieldRate;
        public double m_nLastTradeQuantity;
        public double m_nTotalTradeQuantity;
        public double m_nWeightAverageTradeRate;
        public double m_nWeighttedAverageTradePrice;
        public int m_nTotalTradedCount;
        public double m_nTotalTradedValue;
        public int m_nLastTradedTimeStamp;
        public int m_nTotalBuyCount;
        public int m_nTotalSellCount;
        public int m_nTradeSeqNumber;
        public double m_nPreviousClosePrice;
        public double m_nPreviousCloseYieldRate;
        public byte m_btSymbolType;

        #endregion

        /// <summary>
        /// Segment 24, instrument type 8 (INFOFEED_CCIL_CROMS_INST) and message code 25
        /// (INFOFEED_CCIL_CROMS_TOUCHLINE_MSG_CODE), the values the touchline store keys on.
        /// </summary>
        public override int GetSegmentId()
        {
            return 24;
        }

        public override int GetInstrumentType()
        {
            return 8;
        }

        public override int GetMsgCode()
        {
            return 25;
        }

        /// <summary>
        /// Copies every field of another touchline into this instance's existing objects and
        /// arrays, all five levels of both sides included. The source and its nested objects must
        /// be non-null.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
        {
            // The header is copied through its own CopyFrom, so this instance keeps its header
            // object and only the values inside change.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantCCILCROMSTouchline.m_nFTCode;
            // Every BlockCopy takes this instance's buffer length as the byte count, so both
            // touchlines must come from this constructor for the widths to agree. The source
            // bytes, trailing nulls included, replace the old content completely, so no stale tail
            // from a longer earlier value survives.
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIdentifier, 0, m_btInstrumentIdentifier, 0, m_btInstrumentIdentifier.Length);
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btREPOIndicator, 0, m_btREPOIndicator, 0, m_btREPOIndicator.Length);
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, m_btSettlementIndicator.Length);
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, m_btBookIndicator.Length);
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btMarketIndicator, 0, m_btMarketIndicator, 0, m_btMarketIndicator.Length);
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIndicator, 0, m_btInstrumentIndicator, 0, m_btInstrumentIndicator.Length);
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btTenorIdentifier, 0, m_btTenorIdentifier, 0, m_btTenorIdentifier.Length);
            m_nMaturityDate = f_objTickerPlantCCILCROMSTouchline.m_nMaturityDate;
            m_nSettlementDate = f_objTickerPlantCCILCROMSTouchline.m_nSettlementDate;
            m_nPriceMultiplier = f_objTickerPlantCCILCROMSTouchline.m_nPriceMultiplier;

            // The book is copied value by value into the existing level objects rather than by
            // assigning the source arrays. The two touchlines therefore never share a level, and a
            // later change to the source does not show up here.
            Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator, 0, m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator, 0, m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator.Length);
            m_objTickerPlantCCILCROMSMarketByPrice.PriceSerialNumber = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.PriceSerialNumber;
            // Each pass copies the four values held for buy level i, then the four held for sell
            // level i, using the same index on both sides.
            for (int i = 0; i < CCCILConstants.INFOFEED_CCIL_CROMS_MAX_BEST_FIVE; i++)
            {
                CTickerPlantCCILCROMSBuyBestFive objBuy = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i];
                CTickerPlantCCILCROMSSellBestFive objSell = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i];
                m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyCount = objBuy.m_nBuyCount;
                m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyRepoRate = objBuy.m_nBuyRepoRate;
                m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyPrice = objBuy.m_nBuyPrice;
                m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyQuantity = objBuy.m_nBuyQuantity;
                m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellCount = objSell.m_nSellCount;
                m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellRepoRate = objSell.m_nSellRepoRate;
                m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellPrice = objSell.m_nSellPrice;
                m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellQuantity = objSell.m_nSellQuantity;
            }
            // Book totals are copied separately from the per-level quantities. Nothing here sums
            // the levels to check them.
            m_nTotalBuyQuantity = f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyQuantity;
            m_nTotalSellQuantity = f_objTickerPlantCCILCROMSTouchline.m_nTotalSellQuantity;

            // OHLC values go into the existing trade OHLC object field by field, so a caller that
            // holds that object sees the new prices.
            m_objTickerPlantCCILCROMSTradeOHLC.m_nOpenTradePrice = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nOpenTradePrice;
            m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice;
            m_objTickerPlantCCILCROMSTradeOHLC.m_nLowTradePrice = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nLowTradePrice;
            m_objTickerPlantCCILCROMSTradeOHLC.m_nCloseTradePrice = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nCloseTradePrice;

            // The trade, count, and previous-close figures from here on are plain values copied as
            // they are. No figure is recomputed from the book or from other fields.
            m_nLastTradePrice = f_objTickerPlantCCILCROMSTouchline.m_nLastTradePrice;
            m_nLastTradeYieldRate = f_objTickerPlantCCILCROMSTouchline.m_nLastTradeYieldRate;
            m_nLastTradeQuantity = f_objTickerPlantCCILCROMSTouchline.m_nLastTradeQuantity;
            m_nTotalTradeQuantity = f_objTickerPlantCCILCROMSTouchline.m_nTotalTradeQuantity;
            m_nWeightAverageTradeRate = f_objTickerPlantCCILCROMSTouchline.m_nWeightAverageTradeRate;
            m_nWeighttedAverageTradePrice = f_objTickerPlantCCILCROMSTouchline.m_nWeighttedAverageTradePrice;
            m_nTotalTradedCount = f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedCount;
            m_nTotalTradedValue = f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedValue;
            m_nLastTradedTimeStamp = f_objTickerPlantCCILCROMSTouchline.m_nLastTradedTimeStamp;
            m_nTotalBuyCount = f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyCount;
            m_nTotalSellCount = f_objTickerPlantCCILCROMSTouchline.m_nTotalSellCount;
            m_nTradeSeqNumber = f_objTickerPlantCCILCROMSTouchline.m_nTradeSeqNumber;
            m_nPreviousClosePrice = f_objTickerPlantCCILCROMSTouchline.m_nPreviousClosePrice;
            m_nPreviousCloseYieldRate = f_objTickerPlantCCILCROMSTouchline.m_nPreviousCloseYieldRate;
            m_btSymbolType = f_objTickerPlantCCILCROMSTouchline.m_btSymbolType;
        }
    }
}
