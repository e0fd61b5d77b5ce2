/*
 * Holds in-memory records for one exchange segment's market data: a touchline snapshot (last
 * trade, OHLC, five bid/ask levels, previous-day, week, month, 52-week and lifetime figures) and a
 * set of reference records for instruments, currency codes, prompt-date codes, month codes,
 * warehouse grades and warehouse locations. Each record keeps integers, doubles and fixed-width
 * byte arrays that its constructor allocates. Each Info wrapper and the touchline offer CopyFrom,
 * which copies field by field into the target's own nested objects and arrays instead of taking
 * the source's references, so a copy keeps its values when the source is later changed. CopyFrom
 * therefore needs both objects built by their constructors, or at least holding arrays of the same
 * widths. The touchline alone derives from CGeneralMessage; it reports its instrument type from
 * its header and returns a fixed message code and segment id.
 */
using System;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    /// <summary>
    /// OHLC DATA
    /// </summary>
    public class CTickerPlantLMEOHLC
    {
        /// <summary>
        /// Plain Int32 rates with no conversion or validation, so open, high, low and close are
        /// never checked against one another.
        /// </summary>
        public Int32 m_nOpenRate;

        public Int32 m_nHighRate;

        public Int32 m_nLowRate;

        public Int32 m_nCloseRate;
    }

    /// <summary>
    /// BEST BID ASK
    /// </summary>
    public class CTickerPlantLMEBestBidAsk
    {
        /// <summary>
        /// One depth level; the touchline keeps five of these at indices 0 to 4, and its CopyFrom
        /// copies all four values of each level.
        /// </summary>
        public Int32 m_nBidVolume;

        public Int32 m_nBidRate;

        public Int32 m_nAskVolume;

        public Int32 m_nAskRate;
    }

    /// <summary>
    /// LME TOUCHLINE
    /// </summary>
    public class CTickerPlantLMETouchline : CGeneralMessage
    {
        /// <summary>
        /// Allocated by the constructor; GetInstrumentType and CopyFrom both dereference it, so
        /// setting it to null makes either one throw NullReferenceException.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;//FT-Number
        /// <summary>
        /// Widths come from the constructor: 21 bytes here and for the exchange symbol, 3 for
        /// option type, 26 for instrument and currency names, 201 for detail info; CopyFrom copies
        /// several of these with fixed counts, so a shorter array assigned to this public field
        /// makes Buffer.BlockCopy throw ArgumentException.
        /// </summary>
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
        /// <summary>
        /// A double, unlike the Int32 rate fields; nothing in this class applies it to any rate.
        /// </summary>
        public double m_nPriceMultiplier;
        public byte[] m_btInstrumentName;
        public byte[] m_btCurrencyName;
        public byte[] m_btSymbolDetailInfo;
        public double m_nStrikePriceMultiplier;
        public Int32 m_nContractExpiry;
        public Int32 m_nStrikePrice;
        public Int32 m_nPercentNetChange; //Percentage net change of LTP
        public Int32 m_nNetChange;  //Absolute net change of LTP
        public Int32 m_nLastTradedRate;
        public Int32 m_nLastTradedVolume;
        public Int32 m_nLastTradedTime;
        public Int32 m_nTotalVolumeTraded;
        public Int32 m_nOpenInterest;
        public byte m_btTickIndicator;
        public Int32 m_nPreviousCloseRate;
        public CTickerPlantLMEOHLC m_objTickerPlantLMEOHLC;
        /// <summary>
        /// Fixed at five levels by the constructor; CopyFrom walks indices 0 to 4 on both objects,
        /// so an array shorter than five, or one holding a null element, makes it throw.
        /// </summary>
        public CTickerPlantLMEBestBidAsk[] m_objTickerPlantLMEBestBidAsk;
        /// <summary>
        /// Stored as Int16; nothing here checks that the value is one of the listed ones.
        /// </summary>
        public Int16 m_nSessionIndicator; //1 - Prompt Date, 2 - Spot Date, 3 - Forward
        public Int32 m_nPrevATP;//Previous Day ATP
        public Int32 m_nPrevWAP;//Previous Day WAP
        public Int32 m_nPrevSettlementPrice;//Previous Day's Settelment Price
        public Int32 m_nPrevLTP;//Previous Day's LTP
        public Int32 m_nPrevNoOfTrades;//Previous Day's Number of Trades
        public Int32 m_nPrevTotalVolumeTraded;//Previous Day's TOTAL VOLUME TRADED
        public double m_nPrevTotalTradeValue;//Previous Day's Total Traded Value
        public Int32 m_nWeekTotalTradedQty;//Week's Total Traded Quantity
        public double m_nWeekTotalTradeValue;//Week's Total Traded Value
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPreviousOpenRate;
        public Int32 m_nPreviousHighRate;
        public Int32 m_nPreviousLowRate;
        public Int32 m_nWeekClosePrice;//Previous Week's Closing Price
        public Int32 m_nWeekHighPrice;//Previous Week's High Price
        public Int32 m_nWeekLowPrice;//Previous Week's Low Price
        public Int32 m_nMonthHighPrice;//Current Month's high Price
        public Int32 m_nMonthLowPrice;//Current Month's Low Price     
        public Int32 m_nWeek52HighPrice;//Current 52 Week High Price
        public Int32 m_nWeek52LowPrice;//Current 52 Week Low Price
        public Int32 m_nLifeTimeHighPrice;//Lifetime High Price 
        public Int32 m_nLifeTimeLowPrice;//Lifetime Low Price         
        /**FUNCTIONS*/
        public override int GetInstrumentType()
        {
            // Reads through the header, so the result is whatever was last written to the header's
            // m_nInstrumentType, for example by CopyFrom.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns a constant and does not read the header's m_nMsgCode, so this result and the
        /// header field can differ.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Also a constant, independent of the header's m_nSegmentId, which CopyFrom copies
        /// separately.
        /// </summary>
        public override int GetSegmentId()
        {
            return 7;
        }
        /**Constructor*/
        public CTickerPlantLMETouchline()
        {
            // Every reference field is allocated here, and CopyFrom later writes into these
            // instances rather than replacing them, so a touchline must keep these allocations to
            // serve as a CopyFrom target or source.
            m_objTickerPlantLMEOHLC = new CTickerPlantLMEOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // new CTickerPlantLMEBestBidAsk[5] holds five null references until the loop below
            // fills each slot with its own object.
            m_objTickerPlantLMEBestBidAsk = new CTickerPlantLMEBestBidAsk[5];
            m_btOptionType = new byte[3];
            m_btExchangeSymbol = new byte[21];
            m_btSymbol = new byte[21];
            m_btInstrumentName = new byte[26];
            m_btCurrencyName = new byte[26];
            m_btSymbolDetailInfo = new byte[201];
            for (int nIndex = 0; nIndex < 5; nIndex++)
            {
                m_objTickerPlantLMEBestBidAsk[nIndex] = new CTickerPlantLMEBestBidAsk();
            }
        }
        /**Function to copy data from one object to another*/
        public void CopyFrom(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // The header is copied value by value into this object's own header, so two touchlines
            // never share a header instance; a null argument throws NullReferenceException here,
            // before anything is written.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 bytes of message version; both headers' arrays must hold at least
            // 12 bytes or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // OHLC values go into this object's existing OHLC instance, keeping it separate from
            // the source's instance.
            m_objTickerPlantLMEOHLC.m_nOpenRate = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate;
            m_objTickerPlantLMEOHLC.m_nCloseRate = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate;
            m_objTickerPlantLMEOHLC.m_nHighRate = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate;
            m_objTickerPlantLMEOHLC.m_nLowRate = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate;

            // The copy has no rollback: if a later Buffer.BlockCopy throws, the fields already
            // assigned above and here keep their new values and the rest keep their old ones,
            // leaving a partly copied touchline.
            m_btTickIndicator = f_objTickerPlantLMETouchline.m_btTickIndicator;
            m_nFTCode = f_objTickerPlantLMETouchline.m_nFTCode;
            m_nContractExpiry = f_objTickerPlantLMETouchline.m_nContractExpiry;
            m_nLastTradedRate = f_objTickerPlantLMETouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objTickerPlantLMETouchline.m_nLastTradedTime;
            m_nLastTradedVolume = f_objTickerPlantLMETouchline.m_nLastTradedVolume;
            m_nNetChange = f_objTickerPlantLMETouchline.m_nNetChange;
            m_nOpenInterest = f_objTickerPlantLMETouchline.m_nOpenInterest;
            m_nPercentNetChange = f_objTickerPlantLMETouchline.m_nPercentNetChange;
            m_nPreviousCloseRate = f_objTickerPlantLMETouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier = f_objTickerPlantLMETouchline.m_nPriceMultiplier;
            m_nSessionIndicator = f_objTickerPlantLMETouchline.m_nSessionIndicator;
            m_nStrikePrice = f_objTickerPlantLMETouchline.m_nStrikePrice;
            m_nStrikePriceMultiplier = f_objTickerPlantLMETouchline.m_nStrikePriceMultiplier;
            m_nTotalVolumeTraded = f_objTickerPlantLMETouchline.m_nTotalVolumeTraded;

            // These two copies use the source array's length, while the ones after use fixed
            // counts; with constructor-built objects both come to 26 bytes, but a source array
            // longer than the destination makes BlockCopy throw ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantLMETouchline.m_btCurrencyName, 0, m_btCurrencyName, 0, f_objTickerPlantLMETouchline.m_btCurrencyName.Length);
            Buffer.BlockCopy(f_objTickerPlantLMETouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, f_objTickerPlantLMETouchline.m_btInstrumentName.Length);
            // Fixed counts 21, 3, 21 and 201 equal the constructor's widths, so each destination
            // array is overwritten in full and no bytes from an earlier, longer value remain.
            Buffer.BlockCopy(f_objTickerPlantLMETouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantLMETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantLMETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantLMETouchline.m_btSymbolDetailInfo, 0, m_btSymbolDetailInfo, 0, 201);
            // Copies the four values of each level into the existing element rather than assigning
            // the source's element, so later changes to the source's levels do not show through
            // here.
            for (int nIndex = 0; nIndex < 5; nIndex++)
            {
                m_objTickerPlantLMEBestBidAsk[nIndex].m_nBidRate = f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nIndex].m_nBidRate;
                m_objTickerPlantLMEBestBidAsk[nIndex].m_nBidVolume = f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nIndex].m_nBidVolume;
                m_objTickerPlantLMEBestBidAsk[nIndex].m_nAskRate = f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nIndex].m_nAskRate;
                m_objTickerPlantLMEBestBidAsk[nIndex].m_nAskVolume = f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nIndex].m_nAskVolume;
            }
            m_nPriceMultiplier = f_objTickerPlantLMETouchline.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objTickerPlantLMETouchline.m_nStrikePriceMultiplier;
            m_nContractExpiry = f_objTickerPlantLMETouchline.m_nContractExpiry;
            m_nStrikePrice = f_objTickerPlantLMETouchline.m_nStrikePrice;
            // Previous-day, week, month, 52-week and lifetime statistics are plain copies with no
            // check that, for instance, a low is not above its high.
            m_nPrevATP = f_objTickerPlantLMETouchline.m_nPrevATP;//Previous Day ATP
            m_nPrevWAP = f_objTickerPlantLMETouchline.m_nPrevWAP;//Previous Day WAP
            m_nPrevSettlementPrice = f_objTickerPlantLMETouchline.m_nPrevSettlementPrice;//Previous Day's Settelment Price
            m_nPrevLTP = f_objTickerPlantLMETouchline.m_nPrevLTP;//Previous Day's LTP
            m_nPrevNoOfTrades = f_objTickerPlantLMETouchline.m_nPrevNoOfTrades;
            m_nPrevTotalVolumeTraded = f_objTickerPlantLMETouchline.m_nPrevTotalVolumeTraded;//Previous Day's TOTAL VOLUME TRADED
            m_nPrevTotalTradeValue = f_objTickerPlantLMETouchline.m_nPrevTotalTradeValue;//Previous Day's Total Traded Value
            m_nWeekTotalTradedQty = f_objTickerPlantLMETouchline.m_nWeekTotalTradedQty;//Week's Total Traded Quantity
            m_nWeekTotalTradeValue = f_objTickerPlantLMETouchline.m_nWeekTotalTradeValue;//Week's Total Traded Value
            m_nLifeTimeHighPrice = f_objTickerPlantLMETouchline.m_nLifeTimeHighPrice;//Lifetime High Price
            m_nLifeTimeLowPrice = f_objTickerPlantLMETouchline.m_nLifeTimeLowPrice;//Lifetime Low Price
            m_nPrevOpenInterest = f_objTickerPlantLMETouchline.m_nPrevOpenInterest;
            m_nPreviousOpenRate = f_objTickerPlantLMETouchline.m_nPreviousOpenRate;
            m_nPreviousHighRate = f_objTickerPlantLMETouchline.m_nPreviousHighRate;
            m_nPreviousLowRate = f_objTickerPlantLMETouchline.m_nPreviousLowRate;
            m_nPreviousCloseRate = f_objTickerPlantLMETouchline.m_nPreviousCloseRate;
            m_nWeekClosePrice = f_objTickerPlantLMETouchline.m_nWeekClosePrice;//Previous Week's Closing Price
            m_nWeekHighPrice = f_objTickerPlantLMETouchline.m_nWeekHighPrice;//Previous Week's High Price
            m_nWeekLowPrice = f_objTickerPlantLMETouchline.m_nWeekLowPrice;//Previous Week's Low Price
            m_nMonthHighPrice = f_objTickerPlantLMETouchline.m_nMonthHighPrice;//Current Month's high Price
            m_nMonthLowPrice = f_objTickerPlantLMETouchline.m_nMonthLowPrice;//Current Month's Low Price     
            m_nWeek52HighPrice = f_objTickerPlantLMETouchline.m_nWeek52HighPrice;//Current 52 Week High Price
            m_nWeek52LowPrice = f_objTickerPlantLMETouchline.m_nWeek52LowPrice;//Current 52 Week Low Price      

        }
    }

    /// <summary>
    /// LME SCRIP DETAIL INFO
    /// </summary>
    public class CTickerPlantLMEScripDetail
    {
        // The widths of the byte fields below (the constructor's sizes), which the main program (046) copies into
        // a touchline of the same widths.
        public const int MAX_EXCH_SYMBOL_SIZE = 21;
        public const int MAX_OPTION_TYPE_SIZE = 3;
        public const int MAX_INSTRUMENT_NAME_SIZE = 26;
        public const int MAX_CURRENCY_NAME_SIZE = 26;
        public const int MAX_SYMBOL_DETAIL_INFO_SIZE = 201;
        /// <summary>
        /// Same Int32 identifier type as the touchline's m_nFTCode; this class neither sets nor
        /// checks it.
        /// </summary>
        public Int32 m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
        public byte[] m_btInstrumentName;
        public byte[] m_btCurrencyName;
        public byte[] m_btSymbolDetailInfo;
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public double m_nStrikePriceMultiplier;
        public Int32 m_nCurrencyCode;
        public Int32 m_nLastUpdateTime;
        public Int16 m_nSessionIndicator;
        public Int32 m_nCreationTime;
        /// <summary>
        /// Int16 here, while the currency, prompt-date and warehouse detail classes store their
        /// update flag as Int32.
        /// </summary>
        public Int16 m_nUpdateFlag;
        public Int16 m_nRealtimeProcessFlag;
        public Int32 m_nRecordNo;
        /// <summary>
        /// Array sizes are written as literals equal to the MAX_ constants above rather than using
        /// them, so a width change must be made in both places and in the fixed counts of
        /// CTickerPlantLMEScripInfo.CopyFrom; all numeric fields start at zero.
        /// </summary>
        public CTickerPlantLMEScripDetail()
        {
            m_btOptionType = new byte[3];
            m_btExchangeSymbol = new byte[21];
            m_btSymbol = new byte[21];
            m_btInstrumentName = new byte[26];
            m_btCurrencyName = new byte[26];
            m_btSymbolDetailInfo = new byte[201];
        }
    }

    /// <summary>
    /// LME SCRIPT INFO
    /// </summary>
    public class CTickerPlantLMEScripInfo
    {
        /// <summary>
        /// Pairs a message header with one detail record; unlike the touchline it does not derive
        /// from CGeneralMessage and has no message-code or segment-id methods.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantLMEScripDetail m_objScripDetail;
        /// <summary>
        /// Both nested objects are created here, and CopyFrom writes into them, so neither may be
        /// replaced with null before a copy.
        /// </summary>
        public CTickerPlantLMEScripInfo()
        {
            m_objScripDetail = new CTickerPlantLMEScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
        public void CopyFrom(CTickerPlantLMEScripInfo f_objTickerPlantLMEScripInfo)
        {
            // Header fields are copied one by one, as in the touchline's CopyFrom, ending with the
            // same fixed 12-byte version copy; a null argument throws NullReferenceException on
            // this first access.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantLMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantLMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantLMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantLMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantLMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantLMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Detail scalars are written into this object's existing m_objScripDetail, never by
            // taking the source's detail reference.
            m_objScripDetail.m_nCurrencyCode = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nCurrencyCode;
            m_objScripDetail.m_nExpiryDate = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nExpiryDate;
            m_objScripDetail.m_nFTCode = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nLastUpdateTime;
            m_objScripDetail.m_nSessionIndicator = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nSessionIndicator;
            m_objScripDetail.m_nStrikePrice = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nStrikePrice;
            m_objScripDetail.m_nStrikePriceMultiplier = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nStrikePriceMultiplier;
            m_objScripDetail.m_nCurrencyCode = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nCurrencyCode;
            // Exchange symbol, option type and symbol use fixed counts 21, 3 and 21, which match
            // the widths the detail constructor allocates.
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, m_objScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btOptionType, 0, m_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btSymbol, 0, m_objScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objScripDetail.m_btInstrumentName, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objScripDetail.m_btInstrumentName, 0, f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btInstrumentName.Length);
            // Currency name and detail info copy the source's full length, which equals the
            // destination's 26 and 201 bytes only while both objects keep their constructor
            // arrays.
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btCurrencyName, 0, m_objScripDetail.m_btCurrencyName, 0, f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btCurrencyName.Length);
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objScripDetail.m_btSymbolDetailInfo, 0, f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo.Length);
            // Record number, creation time and the update and realtime flags are copied too, so
            // the target matches the source in these bookkeeping fields, not only in the
            // instrument description.
            m_objScripDetail.m_nRecordNo = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nRecordNo;
            m_objScripDetail.m_nCreationTime = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nCreationTime;
            m_objScripDetail.m_nUpdateFlag = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nUpdateFlag;
            m_objScripDetail.m_nRealtimeProcessFlag = f_objTickerPlantLMEScripInfo.m_objScripDetail.m_nRealtimeProcessFlag;
            Buffer.BlockCopy(f_objTickerPlantLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objScripDetail.m_btSymbolDetailInfo, 0, 201);
        }
    }

    /// <summary>
    /// LME CURRENCY CODE SCRIP DETAIL INFO
    /// </summary>
    public class CTickerPlantLMECurrencyCodeScripDetail
    {
        /// <summary>
        /// The code is a single byte, while the description's width comes from
        /// TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE.
        /// </summary>
        public byte m_btCurrencyCode;
        public byte[] m_btCurrencyDescription;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nUpdateFlag;
        public CTickerPlantLMECurrencyCodeScripDetail()
        {
            // The same constant sizes the copy in CTickerPlantLMECurrencyCodeScripInfo.CopyFrom,
            // so the allocation and the copy stay in step when it changes.
            m_btCurrencyDescription = new byte[TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE];
        }
    }

    /// <summary>
    /// LME CURRENCY CODE SCRIPT INFO
    /// </summary>
    public class CTickerPlantLMECurrencyCodeScripInfo
    {
        /// <summary>
        /// This wrapper holds only the detail record and no message header, so its CopyFrom carries
        /// no message metadata.
        /// </summary>
        public CTickerPlantLMECurrencyCodeScripDetail m_objCurrencyCodeScripDetail;
        public CTickerPlantLMECurrencyCodeScripInfo()
        {
            m_objCurrencyCodeScripDetail = new CTickerPlantLMECurrencyCodeScripDetail();
        }
        public void CopyFrom(CTickerPlantLMECurrencyCodeScripInfo f_objTickerPlantLMECurrencyCodeScripInfo)
        {
            // Scalars are copied before the description; a null argument or null detail on either
            // side throws NullReferenceException before any field is written.
            m_objCurrencyCodeScripDetail.m_btCurrencyCode = f_objTickerPlantLMECurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_btCurrencyCode;
            m_objCurrencyCodeScripDetail.m_nCreationTime = f_objTickerPlantLMECurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_nCreationTime;
            m_objCurrencyCodeScripDetail.m_nLastUpdateTime = f_objTickerPlantLMECurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_nLastUpdateTime;
            m_objCurrencyCodeScripDetail.m_nUpdateFlag = f_objTickerPlantLMECurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_nUpdateFlag;
            // The count equals the width the detail constructor allocates, so the whole
            // description is replaced and nothing from a previous value remains.
            Buffer.BlockCopy(f_objTickerPlantLMECurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_btCurrencyDescription, 0, m_objCurrencyCodeScripDetail.m_btCurrencyDescription, 0, TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE);//51
        }
    }

    /// <summary>
    /// LME PROMPT DATE CODE SCRIP DETAIL INFO
    /// </summary>
    public class CTickerPlantLMEPromptDateCodeScripDetail
    {
        /// <summary>
        /// Three fixed-width byte fields whose sizes all come from TickerPlantLMEConstants, with
        /// three Int32 bookkeeping values beside them.
        /// </summary>
        public byte[] m_btPromptDateCode;
        public byte[] m_btPromptDateDisplay;
        public byte[] m_btPromptDateDescription;
        public Int32 m_nUpdateFlag;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public CTickerPlantLMEPromptDateCodeScripDetail()
        {
            // CopyFrom uses these same three constants as its byte counts, so each array is always
            // overwritten in full.
            m_btPromptDateCode = new byte[TickerPlantLMEConstants.DATA_SIZE_THREE];
            m_btPromptDateDisplay = new byte[TickerPlantLMEConstants.DATA_SIZE_ELEVEN];
            m_btPromptDateDescription = new byte[TickerPlantLMEConstants.DATA_SIZE_THIRTY_ONE];
        }
    }

    /// <summary>
    /// LME PROMPT DATE CODE SCRIP INFO
    /// </summary>
    public class CTickerPlantLMEPromptDateCodeScripInfo
    {
        public CTickerPlantLMEPromptDateCodeScripDetail m_objPromptDateCodeScripDetail;
        public CTickerPlantLMEPromptDateCodeScripInfo()
        {
            m_objPromptDateCodeScripDetail = new CTickerPlantLMEPromptDateCodeScripDetail();
        }
        public void CopyFrom(CTickerPlantLMEPromptDateCodeScripInfo f_objTickerPlantLMEPromptDateCodeScripInfo)
        {
            // The arrays are copied before the scalars; if one BlockCopy throws because an array
            // was replaced by a shorter one, the earlier arrays are already overwritten while the
            // times and flag keep their old values.
            Buffer.BlockCopy(f_objTickerPlantLMEPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_btPromptDateCode, 0, m_objPromptDateCodeScripDetail.m_btPromptDateCode, 0,TickerPlantLMEConstants.DATA_SIZE_THREE);//3
            Buffer.BlockCopy(f_objTickerPlantLMEPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_btPromptDateDescription, 0, m_objPromptDateCodeScripDetail.m_btPromptDateDescription, 0, TickerPlantLMEConstants.DATA_SIZE_THIRTY_ONE);
            Buffer.BlockCopy(f_objTickerPlantLMEPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_btPromptDateDisplay, 0, m_objPromptDateCodeScripDetail.m_btPromptDateDisplay, 0, TickerPlantLMEConstants.DATA_SIZE_ELEVEN); //11
            // Creation time, last-update time and update flag are copied last as plain values.
            m_objPromptDateCodeScripDetail.m_nCreationTime = f_objTickerPlantLMEPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_nCreationTime;
            m_objPromptDateCodeScripDetail.m_nLastUpdateTime = f_objTickerPlantLMEPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_nLastUpdateTime;
            m_objPromptDateCodeScripDetail.m_nUpdateFlag = f_objTickerPlantLMEPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_nUpdateFlag;
        }
    }

    /// <summary>
    /// LME MONTH CODE SCRIP DETAIL INFO
    /// </summary>
    public class CTickerPlantLMEMonthCodeScripDetail
    {
        /// <summary>
        /// A single-byte code plus two byte arrays and a creation time; unlike the other code
        /// tables this record has no update flag or last-update time.
        /// </summary>
        public byte m_btMonthCode;
        public byte[] m_btOptionType;
        public byte[] m_btMonthDescription;
        public Int32 m_nCreationTime;
        public CTickerPlantLMEMonthCodeScripDetail()
        {
            // Widths 3 and 21 are literals repeated as counts in
            // CTickerPlantLMEMonthCodeScripInfo.CopyFrom, so both places must change together.
            m_btOptionType = new byte[3];
            m_btMonthDescription = new byte[21];
        }
    }

    /// <summary>
    /// LME MONTH CODE SCRIP INFO
    /// </summary>
    public class CTickerPlantLMEMonthCodeScripInfo
    {
        public CTickerPlantLMEMonthCodeScripDetail m_objMonthCodeScripDetail;
        public CTickerPlantLMEMonthCodeScripInfo()
        {
            m_objMonthCodeScripDetail = new CTickerPlantLMEMonthCodeScripDetail();
        }
        public void CopyFrom(CTickerPlantLMEMonthCodeScripInfo f_objTickerPlantLMEMonthCodeScripInfo)
        {
            // Copies all four fields of the month detail; the fixed counts overwrite the whole of
            // each destination array as long as it keeps its constructor width.
            m_objMonthCodeScripDetail.m_btMonthCode = f_objTickerPlantLMEMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btMonthCode;
            Buffer.BlockCopy(f_objTickerPlantLMEMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btMonthDescription, 0, m_objMonthCodeScripDetail.m_btMonthDescription, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantLMEMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btOptionType, 0, m_objMonthCodeScripDetail.m_btOptionType, 0, 3);
            m_objMonthCodeScripDetail.m_nCreationTime = f_objTickerPlantLMEMonthCodeScripInfo.m_objMonthCodeScripDetail.m_nCreationTime;

        }
    }

    /// <summary>
    /// LME WAREHOUSE GRADE CODE SCRIP DETAIL INFO
    /// </summary>
    public class CTickerPlantLMEWarehouseGradeCodeScripDetail
    {
        /// <summary>
        /// Grade and metal codes and their names or descriptions are fixed-width byte fields sized
        /// from TickerPlantLMEConstants, next to Int32 bookkeeping values.
        /// </summary>
        public byte[] m_btGradeCode;
        public byte[] m_btMetalCode;
        public byte[] m_btMetalName;
        public byte[] m_btGradeDescription;
        public Int32 m_nUpdateFlag;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public CTickerPlantLMEWarehouseGradeCodeScripDetail()
        {
            // Metal name and grade description share the fifty-one-byte constant, and CopyFrom
            // copies each of the four arrays with the constant that sized it.
            m_btGradeCode = new byte[TickerPlantLMEConstants.DATA_SIZE_FIVE];
            m_btMetalCode = new byte[TickerPlantLMEConstants.DATA_SIZE_THREE];
            m_btMetalName = new byte[TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE];
            m_btGradeDescription = new byte[TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE];
        }
    }

    /// <summary>
    /// LME WAREHOUSE GRADE CODE SCRIP INFO
    /// </summary>
    public class CTickerPlantLMEWarehouseGradeCodeScripInfo
    {
        public CTickerPlantLMEWarehouseGradeCodeScripDetail m_objWarehouseGradeCodeScripDetail;
        public CTickerPlantLMEWarehouseGradeCodeScripInfo()
        {
            m_objWarehouseGradeCodeScripDetail = new CTickerPlantLMEWarehouseGradeCodeScripDetail();
        }
        public void CopyFrom(CTickerPlantLMEWarehouseGradeCodeScripInfo f_objTickerPlantLMEWarehouseGradeCodeScripInfo)
        {
            // Scalars are copied first here, so a null argument throws NullReferenceException
            // before anything is written, but a BlockCopy failure below leaves the new times and
            // flag beside old byte contents.
            m_objWarehouseGradeCodeScripDetail.m_nCreationTime = f_objTickerPlantLMEWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_nCreationTime;
            m_objWarehouseGradeCodeScripDetail.m_nLastUpdateTime = f_objTickerPlantLMEWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_nLastUpdateTime;
            m_objWarehouseGradeCodeScripDetail.m_nUpdateFlag = f_objTickerPlantLMEWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_nUpdateFlag;
            // Each count equals the destination width set by the detail constructor, so no bytes
            // from an earlier longer value survive the copy.
            Buffer.BlockCopy(f_objTickerPlantLMEWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeCode, 0, m_objWarehouseGradeCodeScripDetail.m_btGradeCode, 0, TickerPlantLMEConstants.DATA_SIZE_FIVE);
            Buffer.BlockCopy(f_objTickerPlantLMEWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeDescription, 0, m_objWarehouseGradeCodeScripDetail.m_btGradeDescription, 0, TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE);
            Buffer.BlockCopy(f_objTickerPlantLMEWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btMetalCode, 0, m_objWarehouseGradeCodeScripDetail.m_btMetalCode, 0, TickerPlantLMEConstants.DATA_SIZE_THREE);
            Buffer.BlockCopy(f_objTickerPlantLMEWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btMetalName, 0, m_objWarehouseGradeCodeScripDetail.m_btMetalName, 0, TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE);
        }
    }

    /// <summary>
    /// LME WAREHOUSE LOCATION SCRIP DETAIL INFO
    /// </summary>
    public class CTickerPlantLMEWarehouseLocationScripDetail
    {
        /// <summary>
        /// Location code and description are fixed-width byte fields, with the same three Int32
        /// bookkeeping values as the warehouse grade record.
        /// </summary>
        public byte[] m_btLocationCode;
        public byte[] m_btLocationDescription;
        public Int32 m_nUpdateFlag;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public CTickerPlantLMEWarehouseLocationScripDetail()
        {
            // The code and description widths reuse the five- and fifty-one-byte constants of the
            // grade record, and CopyFrom copies with these same constants.
            m_btLocationCode = new byte[TickerPlantLMEConstants.DATA_SIZE_FIVE];
            m_btLocationDescription = new byte[TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE];
        }
    }

    /// <summary>
    /// LME WAREHOUSE LOCATION SCRIP INFO
    /// </summary>
    public class CTickerPlantLMEWarehouseLocationScripInfo
    {
        public CTickerPlantLMEWarehouseLocationScripDetail m_objWarehouseLocationScripDetail;
        public CTickerPlantLMEWarehouseLocationScripInfo()
        {
            m_objWarehouseLocationScripDetail = new CTickerPlantLMEWarehouseLocationScripDetail();
        }
        public void CopyFrom(CTickerPlantLMEWarehouseLocationScripInfo f_objTickerPlantLMEWarehouseLocationScripInfo)
        {
            // Arrays are copied before the scalars, the reverse of the grade copy, so on a
            // BlockCopy failure the times and update flag keep their previous values.
            Buffer.BlockCopy(f_objTickerPlantLMEWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_btLocationCode, 0, m_objWarehouseLocationScripDetail.m_btLocationCode, 0, TickerPlantLMEConstants.DATA_SIZE_FIVE);
            Buffer.BlockCopy(f_objTickerPlantLMEWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_btLocationDescription, 0, m_objWarehouseLocationScripDetail.m_btLocationDescription, 0, TickerPlantLMEConstants.DATA_SIZE_FIFTY_ONE);
            // Creation time, last-update time and update flag are copied as plain values,
            // completing the record.
            m_objWarehouseLocationScripDetail.m_nCreationTime = f_objTickerPlantLMEWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_nCreationTime;
            m_objWarehouseLocationScripDetail.m_nLastUpdateTime = f_objTickerPlantLMEWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_nLastUpdateTime;
            m_objWarehouseLocationScripDetail.m_nUpdateFlag = f_objTickerPlantLMEWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_nUpdateFlag;
        }
    }
}
