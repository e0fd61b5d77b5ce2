/*
 * Defines in-memory shapes of RBI NDS-OM feed data: a scrip record (message header plus scrip
 * detail) and a begin-of-day record. It also defines buy and sell best-five depth levels gathered
 * into a market-by-price block, and trade open, high, low and close prices. Text fields are byte
 * arrays sized from CCCILConstants widths plus one. Constructors allocate those arrays and nested
 * objects up front, so fields they set are never null on a fresh object. CopyFrom writes a second
 * scrip record into this one's existing header and detail field by field, leaving each with its
 * own arrays.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Both members are created in the constructor, so CopyFrom can write into them without
    /// allocating or checking for null.
    /// </summary>
    public class CTickerPlantCCILRBINDSOMScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCCILRBINDSOMScripDetail m_objTickerPlantCCILRBINDSOMScripDetail;
        public CTickerPlantCCILRBINDSOMScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantCCILRBINDSOMScripDetail = new CTickerPlantCCILRBINDSOMScripDetail();
        }
        /// <summary>
        /// Copies the header fields and scrip detail of the argument into this object.
        /// Buffer.BlockCopy writes into the existing destination arrays rather than replacing them,
        /// so later edits to the source arrays do not reach this copy. A null argument throws
        /// NullReferenceException on the first line, before anything is written.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Copies a fixed 12 bytes of version; Buffer.BlockCopy throws ArgumentException if
            // either version array is shorter than 12.
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Byte counts here are literals equal to each width plus one, e.g. book indicator 4 +
            // 1 = 5, description 100 + 1 = 101, short description 20 + 1 = 21. They match the
            // arrays the detail constructor allocates. If a width constant changes, these counts
            // must change with it, or BlockCopy throws on a too-short array or copies only part of
            // a longer one.
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISINSpecification, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISINSpecification, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, 5);

            // A single byte, so plain assignment copies it.
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType;

            // Numeric fields are value types, so assignment copies them outright; maturity is a
            // long, the prices doubles and the times ints.
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_nCreationTime = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nCreationTime;
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode;
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_nLastUpdateTime = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nLastUpdateTime;
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate;
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPreviousClosePrice = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPreviousClosePrice;
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier;
            this.m_objTickerPlantCCILRBINDSOMScripDetail.m_nWISettlementDate = f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nWISettlementDate;

        }
    }

    /// <summary>
    /// Static data of one NDS-OM scrip. Text fields are byte arrays allocated once in the
    /// constructor, and numeric fields start at zero until a reader or CopyFrom sets them.
    /// </summary>
    public class CTickerPlantCCILRBINDSOMScripDetail
    {
        public int m_nFTCode;
        public Byte[] m_btISIN;
        public Byte[] m_btInstrumentShortDescription;
        public Byte[] m_btInstrumentDescription;
        public Byte[] m_btInstrument;
        public Byte[] m_btISINSpecification;
        public Byte[] m_btTypeOfMarket;
        public Byte[] m_btBookIndicator;
        public double m_nPriceMultiplier;
        public long m_nMaturityDate;
        public int m_nWISettlementDate;
        public double m_nPreviousClosePrice;
        public Byte[] m_btInstrumentIssueFlag;
        public int m_nLastUpdateTime;
        public int m_nCreationTime;
        public Byte[] m_btSettlementIndicator;
        public Byte m_btSymbolType;
        /// <summary>
        /// Neither record number nor market lot is assigned by CopyFrom, so a copied record keeps
        /// its own values, 0 if never set.
        /// </summary>
        public int m_nRecordNo;
        public int m_nMarketLot;
        public CTickerPlantCCILRBINDSOMScripDetail()
        {
            // Each array is width + 1 bytes, e.g. ISIN 100 gives 101 and settlement indicator 4
            // gives 5. CopyFrom's literal counts rely on these sizes.
            m_btISIN = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_ISIN_LEN+1];
            m_btInstrumentShortDescription = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_INSTRUMENT_SHORT_DESCRIPTION_LEN+1];
            m_btInstrumentDescription = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_INSTRUMENT_DESCRIPTION_LEN+1];
            m_btInstrument = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_INSTRUMENT_LEN+1];
            m_btISINSpecification = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_ISIN_SPECIFICATION_LEN+1];
            m_btTypeOfMarket = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_MARKET_TYPE_LEN+1];
            m_btBookIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_BOOK_INDICATOR_LEN+1];
            m_btInstrumentIssueFlag = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_INSTRUMENT_ISSUE_FLAG_LEN+1];
            m_btSettlementIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_SETTLEMENT_INDICATOR_LEN + 1];
        }
    }

    /// <summary>
    /// Begin-of-day record: header, market and product type bytes, a session type of 3 + 1 = 4
    /// bytes, and the file generation date and time held in one int.
    /// </summary>
    public class CTickerPlantCCILRBINDSOMBOD
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public byte m_btMarketType;
        public byte m_btProductType;
        public Byte[] m_btSessionType;
        public int m_nFileGeneratedDateAndTime;
        public CTickerPlantCCILRBINDSOMBOD()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSessionType = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_SESSION_TYPE_LEN + 1];
        }
    }

    /// <summary>
    /// One buy level of depth. Quantity is a double rather than an integer, so fractional amounts
    /// are kept.
    /// </summary>
    public class CTickerPlantCCILRBINDOMBuyBestFive
    {
        public int m_nBuyCount;
        public double m_nBuyPrice;
        public double m_nBuyYieldRate;
        public double m_nBuyQuantity;

        public CTickerPlantCCILRBINDOMBuyBestFive()
        {
        }
    }

    /// <summary>
    /// Sell-side counterpart of the buy level, with the same four fields.
    /// </summary>
    public class CTickerPlantCCILRBINDOMSellBestFive
    {
        public int m_nSellCount;
        public double m_nSellPrice;
        public double m_nSellYieldRate;
        public double m_nSellQuantity;

        public CTickerPlantCCILRBINDOMSellBestFive()
        {
        }
    }

    /// <summary>
    /// Depth block: buy/sell indicator and MBP type texts (4 + 1 bytes each), five buy and five
    /// sell levels, and a price sequence number.
    /// </summary>
    public class CTickerPlantCCILRBINDOMMarketByPrice
    {
        public Byte[] m_btBuySellIndicator;
        public CTickerPlantCCILRBINDOMBuyBestFive[] m_objTickerPlantCCILRBINDOMBuyBestFive;
        public CTickerPlantCCILRBINDOMSellBestFive[] m_objTickerPlantCCILRBINDOMSellBestFive;
        public Byte[] m_btMBPType;
        public int m_nPriceSeqNumber;

        public CTickerPlantCCILRBINDOMMarketByPrice()
        {
            m_btBuySellIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_BUY_SELL_INDICATOR_LEN + 1];
            // Arrays of a class type start with null elements, so the loops below create one
            // object per slot. Callers can then set fields at index 0 to 4 without null checks;
            // index 5 throws IndexOutOfRangeException.
            m_objTickerPlantCCILRBINDOMBuyBestFive = new CTickerPlantCCILRBINDOMBuyBestFive[CCCILConstants.INFOFEED_CCIL_RBINDSOM_MAX_BEST_FIVE];
            m_objTickerPlantCCILRBINDOMSellBestFive = new CTickerPlantCCILRBINDOMSellBestFive[CCCILConstants.INFOFEED_CCIL_RBINDSOM_MAX_BEST_FIVE];
            for (int i = 0; i < CCCILConstants.INFOFEED_CCIL_RBINDSOM_MAX_BEST_FIVE; i++)
            {
                m_objTickerPlantCCILRBINDOMBuyBestFive[i] = new CTickerPlantCCILRBINDOMBuyBestFive();
            }
            for (int i = 0; i < CCCILConstants.INFOFEED_CCIL_RBINDSOM_MAX_BEST_FIVE; i++)
            {
                m_objTickerPlantCCILRBINDOMSellBestFive[i] = new CTickerPlantCCILRBINDOMSellBestFive();
            }
            m_btMBPType = new Byte[CCCILConstants.INFOFEED_CCIL_RBINDSOM_MBP_TYPE_LEN + 1];
        }
    }

    /// <summary>
    /// Open, high, low and close trade prices as doubles; each is 0.0 until set.
    /// </summary>
    public class CTickerPlantCCILRBINDSOMTradeOHLC
    {
        public double m_nOpenTradePrice;
        public double m_nHighTradePrice;
        public double m_nLowTradePrice;
        public double m_nCloseTradePrice;

        public CTickerPlantCCILRBINDSOMTradeOHLC()
        {
        }
    }

}
