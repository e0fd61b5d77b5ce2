/*
 * Holds the decoded fields of three record kinds: a touchline quote with five levels of best bids
 * and asks, an additional message of previous-session, weekly, monthly, 52-week and lifetime
 * figures, and a scrip master record. The first two derive from CGeneralMessage and answer
 * GetSegmentId, GetInstrumentType and GetMsgCode. Segment and message code are fixed constants,
 * and only the instrument type is read from the embedded header. Each of those two also has
 * CopyFrom, which copies another instance field by field into the child objects and byte buffers
 * this instance already owns, so the constructor must have allocated them at least as long as the
 * copy lengths. The scrip record has no behaviour beyond sizing its byte buffers.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
   //Touchline
    public class CTickerPlantACETouchline : CGeneralMessage
    {
        /// <summary>
        /// Created by the constructor and never replaced. GetInstrumentType reads it, and CopyFrom
        /// writes into its fields rather than swapping the reference.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// A 31-byte buffer allocated by the constructor. CopyFrom copies exactly 31 bytes, so both
        /// source and destination need at least that length.
        /// </summary>
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btACESymbol;
        public int m_nACEContractExpiry;
        public int m_nACEStrikePrice;
        /// <summary>
        /// Only 3 bytes long, unlike the 31-byte text buffers around it. CopyFrom copies exactly 3.
        /// </summary>
        public byte[] m_btACEOptionType;
        /// <summary>
        /// Both multipliers are 16-bit and are copied as they stand. Nothing in this class applies
        /// them to the integer prices.
        /// </summary>
        public System.Int16 m_nPriceMultiplier;
        public System.Int16 m_nStrikePriceMultiplier;
        public int m_nACELastTradedRate;
        public int m_nACELastTradedVolume;
        /// <summary>
        /// The last traded time is held as 31 raw bytes rather than as a number, so it is copied
        /// with BlockCopy, not by assignment.
        /// </summary>
        public byte[] m_btACELastTradedTime;
        public int m_nACEVWAP;
        public int m_nACETotalVolumeTraded;
        public int m_nACEOpenInterest;
        /// <summary>
        /// Created by the constructor. CopyFrom copies its open, high, low and close rates into
        /// this existing object.
        /// </summary>
        public CTickerPlantACEOHLC m_objTickerPlantACEOHLC;
        /// <summary>
        /// Value and the two total quantities are 64-bit longs, while most other volumes and prices
        /// here are 32-bit ints.
        /// </summary>
        public long m_nACEValue;
        public int m_nHighestBidPrice;
        public int m_nLowestAskPrice;
        public int m_nHighLimitPrice;
        public int m_nLowLimitPrice;
        public int m_nACEPreviousCloseRate;
        public int m_nSettlelementPrice;
        public int m_nSettlelementDate;
        public long m_nTotalBidQty;
        public long m_nTotalAskQty;
        public int m_nNumberOfTrades;
        /// <summary>
        /// Each of these arrays holds exactly five levels, indexes 0 to 4, pre-filled by the
        /// constructor. CopyFrom loops over five entries, so an array with fewer than five slots
        /// throws IndexOutOfRangeException.
        /// </summary>
        public CTickerPlantACEBestBid[] m_objTickerPlantACEBestBid;
        public CTickerPlantACEBestAsk[] m_objTickerPlantACEBestAsk;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nPreviousOI;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevOpen;
        /// <summary>
        /// Previous value and previous volume are doubles, whereas the previous high, low and open
        /// are ints.
        /// </summary>
        public double m_nPrevValue;
        public double m_nPrevVolume;
        public int m_nSecurityType;
        public int m_nContractType;
        /// <summary>
        /// The attribute declares 31 inline bytes for marshaling, matching the constructor's
        /// allocation and the CopyFrom length. A change to one of the three needs the same change
        /// to the other two.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 31)]
        public byte[] m_btBaseDeliveryCenter;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 31)]
        public byte[] m_btCmdtyGroup;
        public int m_nMarketLot;
        public double m_nPriceTick;
        public int m_nTenderStartDate;
        public int m_nTenderEndDate;
        public int m_nDeliveryStartDate;
        public int m_nDeliveryEndDate;
        public int m_nContractStartDate;
        public int m_nContractEndDate;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 31)]
        public byte[] m_btTradingUnit;
        /// <summary>
        /// This is the only 26-byte buffer in the class. The constructor and CopyFrom both use 26.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 26)]
        public byte[] m_btInstrumentName;

        /// <summary>
        /// Returns 60 whatever the header's m_nSegmentId holds. CopyFrom copies that header field,
        /// but this method never reads it.
        /// </summary>
        public override int GetSegmentId()
        {
            //for this segment id value is always 60
            return 60;
        }

        /// <summary>
        /// Reads straight from the header. The constructor always creates that header, so this is
        /// non-null unless the field is later set to null.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns 100 without consulting the header's m_nMsgCode, which may hold a different
        /// value.
        /// </summary>
        public override int GetMsgCode()
        {
            return 100;//hardcoded as per value fixed by SendQuotes team
        }

        /// <summary>
        /// Allocates every child object and byte buffer that CopyFrom writes into, sized 31, 3 and
        /// 26 to match the copy lengths. The numeric fields start at zero.
        /// </summary>
        public CTickerPlantACETouchline()
        {
            m_objTickerPlantACEOHLC = new CTickerPlantACEOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantACEBestBid = new CTickerPlantACEBestBid[5];
            m_objTickerPlantACEBestAsk = new CTickerPlantACEBestAsk[5];
            this.m_btACELastTradedTime = new byte[31];
            this.m_btACEOptionType = new byte[3];
            this.m_btACESymbol = new byte[31];
            this.m_btUniqueIdentifier = new byte[31];
            // A new array of class type holds only null references, so each of the five bid and
            // ask slots is filled here. CopyFrom can then write rate and volume without null
            // checks.
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantACEBestBid[i] = new CTickerPlantACEBestBid();
            }
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantACEBestAsk[i] = new CTickerPlantACEBestAsk();
            }
            m_nSecurityType = 0;
            m_nContractType = 0;
            m_btBaseDeliveryCenter = new byte[31];
            m_btCmdtyGroup = new byte[31];
            m_nMarketLot = 0;
            m_nPriceTick = 0;
            m_nTenderStartDate = 0;
            m_nTenderEndDate = 0;
            m_nDeliveryStartDate = 0;
            m_nDeliveryEndDate = 0;
            m_nContractStartDate = 0;
            m_nContractEndDate = 0;
            m_btTradingUnit = new byte[31];
            m_btInstrumentName = new byte[26];
        }

        /// <summary>
        /// Copies every field of the argument into this instance's own header, OHLC, best-level
        /// objects and byte buffers, so the two instances share no mutable object afterwards. The
        /// argument, its child objects and its arrays must be non-null, and its arrays at least as
        /// long as the copy lengths. Otherwise BlockCopy throws ArgumentNullException or
        /// ArgumentException, or a member access throws NullReferenceException, and the fields
        /// already assigned before the failure stay changed.
        /// </summary>
        public void CopyFrom(CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            // copy CTickerPlantMsgHeader
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies a fixed 12 bytes of message version. The header class sizes that buffer, and
            // both headers' buffers must hold at least 12 bytes.
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            //copy CTickerPlantACETouchline
            this.m_objTickerPlantACEOHLC.m_nACEOpenRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate; 
            this.m_objTickerPlantACEOHLC.m_nACEHighRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
            this.m_objTickerPlantACEOHLC.m_nACELowRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
            this.m_objTickerPlantACEOHLC.m_nACECloseRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate;
            this.m_nFTCode = f_objTickerPlantACETouchline.m_nFTCode;
            this.m_nACEContractExpiry = f_objTickerPlantACETouchline.m_nACEContractExpiry;
            this.m_nACELastTradedRate = f_objTickerPlantACETouchline.m_nACELastTradedRate;
            this.m_nACELastTradedVolume = f_objTickerPlantACETouchline.m_nACELastTradedVolume;
            this.m_nACEOpenInterest = f_objTickerPlantACETouchline.m_nACEOpenInterest;
            this.m_nACEPreviousCloseRate = f_objTickerPlantACETouchline.m_nACEPreviousCloseRate;
            this.m_nACEStrikePrice = f_objTickerPlantACETouchline.m_nACEStrikePrice;
            this.m_nACETotalVolumeTraded = f_objTickerPlantACETouchline.m_nACETotalVolumeTraded;
            this.m_nACEValue = f_objTickerPlantACETouchline.m_nACEValue;
            this.m_nHighestBidPrice = f_objTickerPlantACETouchline.m_nHighestBidPrice;
            this.m_nLowestAskPrice = f_objTickerPlantACETouchline.m_nLowestAskPrice;
            this.m_nHighLimitPrice = f_objTickerPlantACETouchline.m_nHighLimitPrice;
            this.m_nLowLimitPrice = f_objTickerPlantACETouchline.m_nLowLimitPrice;
            this.m_nTotalAskQty = f_objTickerPlantACETouchline.m_nTotalAskQty;
            this.m_nTotalBidQty = f_objTickerPlantACETouchline.m_nTotalBidQty;
            this.m_nNumberOfTrades = f_objTickerPlantACETouchline.m_nNumberOfTrades;
            this.m_nPriceMultiplier = f_objTickerPlantACETouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantACETouchline.m_nStrikePriceMultiplier;
            // The lengths 31, 3, 31 and 31 repeat the constructor's sizes. For example, if the
            // option-type buffer on either side were 2 bytes, copying 3 would throw
            // ArgumentException.
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACELastTradedTime, 0, this.m_btACELastTradedTime, 0, 31);
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACEOptionType, 0, this.m_btACEOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btUniqueIdentifier, 0, this.m_btUniqueIdentifier, 0, 31);
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACESymbol, 0, this.m_btACESymbol, 0, 31);
            // Rate and volume are copied per level instead of copying the element references, so a
            // later change to the source's bid or ask objects does not show up here.
            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantACEBestBid[i].m_nBestBidRate = f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[i].m_nBestBidRate;
                this.m_objTickerPlantACEBestBid[i].m_nBestBidVolume = f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[i].m_nBestBidVolume;
            }
            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantACEBestAsk[i].m_nBestAskRate = f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[i].m_nBestAskRate;
                this.m_objTickerPlantACEBestAsk[i].m_nBestAskVolume = f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[i].m_nBestAskVolume;
            }
            // The remaining contract and previous-session fields are plain value assignments.
            // Their order does not matter, because no field depends on another.
            this.m_nSecurityType = f_objTickerPlantACETouchline.m_nSecurityType;
            this.m_nContractType = f_objTickerPlantACETouchline.m_nContractType;
            this.m_nPrevHigh = f_objTickerPlantACETouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantACETouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objTickerPlantACETouchline.m_nPrevOpen;
            this.m_nPrevVolume = f_objTickerPlantACETouchline.m_nPrevVolume;
            this.m_nSettlelementDate = f_objTickerPlantACETouchline.m_nSettlelementDate;
            this.m_nSettlelementPrice = f_objTickerPlantACETouchline.m_nSettlelementPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantACETouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantACETouchline.m_nWeek52LowPrice;
            this.m_nPreviousOI = f_objTickerPlantACETouchline.m_nPreviousOI;
            this.m_nPrevValue = f_objTickerPlantACETouchline.m_nPrevValue;
            // Base delivery centre, commodity group and trading unit each copy 31 bytes, the
            // SizeConst declared on those fields.
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btBaseDeliveryCenter, 0, this.m_btBaseDeliveryCenter, 0, 31);
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btCmdtyGroup, 0, this.m_btCmdtyGroup, 0, 31);
            this.m_nPriceTick = f_objTickerPlantACETouchline.m_nPriceTick;
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btTradingUnit, 0, this.m_btTradingUnit, 0, 31);
            this.m_nACEVWAP = f_objTickerPlantACETouchline.m_nACEVWAP;
            this.m_nMarketLot = f_objTickerPlantACETouchline.m_nMarketLot;
            this.m_nTenderStartDate = f_objTickerPlantACETouchline.m_nTenderStartDate;
            this.m_nTenderEndDate = f_objTickerPlantACETouchline.m_nTenderEndDate;
            this.m_nDeliveryStartDate = f_objTickerPlantACETouchline.m_nDeliveryStartDate;
            this.m_nDeliveryEndDate = f_objTickerPlantACETouchline.m_nDeliveryEndDate;
            this.m_nContractStartDate = f_objTickerPlantACETouchline.m_nContractStartDate;
            this.m_nContractEndDate = f_objTickerPlantACETouchline.m_nContractEndDate;
            // Copies 26 bytes, matching the instrument-name buffer's size. It is the last step, so
            // a short source buffer here fails after all other fields are already copied.
            System.Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btInstrumentName, 0, this.m_btInstrumentName, 0, 26);
        }
    }
    //FAO Addition Message
    public class CTickerPlantACEFAOAdditional : CGeneralMessage
    {
        /// <summary>
        /// Created by the constructor. GetInstrumentType reads it, and CopyFrom writes into it in
        /// place.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// The unique identifier and symbol buffers are declared as 31 inline bytes for marshaling,
        /// the same length the constructor allocates and CopyFrom copies.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 31)]
        public byte[] m_btUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 31)]
        public byte[] m_btSymbol;
        /// <summary>
        /// A single .NET char, copied by plain assignment with no length handling.
        /// </summary>
        public char m_strMarketType;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        /// <summary>
        /// The option type is 3 bytes here, the same as in the touchline class.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3)]
        public byte[] m_btOptionType;
        public System.Int16 m_nPriceMultiplier;
        public System.Int16 m_nStrikePriceMultiplier;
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
        /// The traded values for the previous session and the week are doubles, while the matching
        /// traded quantities are ints.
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
        /// The same fixed segment 60 as the touchline class, ignoring the header's segment id.
        /// </summary>
        public override int GetSegmentId()
        {
            //for this segment id value is always 60
            return 60;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns 90036, not the header's m_nMsgCode. This is the only thing that tells this
        /// message apart from the touchline's 100 when both report segment 60.
        /// </summary>
        public override int GetMsgCode()
        {
            return 90036;//hardcoded as per value fixed by SendQuote team
        }
        /// <summary>
        /// Allocates the header and the three byte buffers that CopyFrom writes into. Every numeric
        /// field starts at zero.
        /// </summary>
        public CTickerPlantACEFAOAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btOptionType = new byte[3];
            m_btSymbol = new byte[31];
            m_btUniqueIdentifier = new byte[31];
        }

        /// <summary>
        /// Copies the header and every data field of the argument into this instance's own header
        /// and buffers. The same non-null and minimum-length rules apply as for the touchline copy,
        /// and a failure leaves earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantACEFAOAdditional f_objTickerPlantACEFAOAdditional)
        {
            // copy CTickerPlantMsgHeader
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The version copy needs at least 12 bytes in both headers' buffers.
            System.Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            //copy CTickerPlantACEFAOAdditional
            this.m_nFTCode = f_objTickerPlantACEFAOAdditional.m_nFTCode;
            this.m_strMarketType = f_objTickerPlantACEFAOAdditional.m_strMarketType;
            this.m_nExpiryDate = f_objTickerPlantACEFAOAdditional.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantACEFAOAdditional.m_nStrikePrice;
            this.m_nPriceMultiplier = f_objTickerPlantACEFAOAdditional.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantACEFAOAdditional.m_nStrikePriceMultiplier;
            // Copies 3, 31 and 31 bytes, matching the constructor's buffer sizes for option type,
            // symbol and unique identifier.
            System.Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_btSymbol, 0, this.m_btSymbol, 0, 31);
            System.Buffer.BlockCopy(f_objTickerPlantACEFAOAdditional.m_btUniqueIdentifier, 0, this.m_btUniqueIdentifier, 0, 31);
            // The statistical fields that follow are independent value assignments, so their order
            // is free.
            this.m_nPrevOpenInterest = f_objTickerPlantACEFAOAdditional.m_nPrevOpenInterest;
            this.m_nWeek52HighPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantACEFAOAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantACEFAOAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantACEFAOAdditional.m_nLifeTimeLowPrice;
            this.m_nPrevHighPrice = f_objTickerPlantACEFAOAdditional.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantACEFAOAdditional.m_nPrevLowPrice;
            this.m_nPrevOpenPrice = f_objTickerPlantACEFAOAdditional.m_nPrevOpenPrice;
            this.m_nPrevTotalTradeValue = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradeValue;
            this.m_nPrevTotalTradedQty = f_objTickerPlantACEFAOAdditional.m_nPrevTotalTradedQty;
            this.m_nPrevClosePrice = f_objTickerPlantACEFAOAdditional.m_nPrevClosePrice;
            this.m_nPrevLTP = f_objTickerPlantACEFAOAdditional.m_nPrevLTP;
            this.m_nPrevATP = f_objTickerPlantACEFAOAdditional.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantACEFAOAdditional.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantACEFAOAdditional.m_nPrevSettlementPrice;
            this.m_nPrevNoOfTrades = f_objTickerPlantACEFAOAdditional.m_nPrevNoOfTrades;
            this.m_nWeekTotalTradedQty = f_objTickerPlantACEFAOAdditional.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantACEFAOAdditional.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantACEFAOAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantACEFAOAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantACEFAOAdditional.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantACEFAOAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantACEFAOAdditional.m_nMonthLowPrice;
        }

    }
    //Scrip Master Broadcast
    public class CTickerPlantACEScripDetail
    {
        /// <summary>
        /// Unlike the two message classes, this type has no base class, no message or segment code
        /// and no CopyFrom. It only carries values.
        /// </summary>
        public int m_nFTCode;
        public System.Int16 m_nSecurityType;
        /// <summary>
        /// A 26-byte buffer, the only one of that length in this class.
        /// </summary>
        public byte[] m_btSecurityTypeNAme;
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btSecurityId;
        public byte[] m_btSymbol;
        public byte[] m_btCommodityGroup;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        /// <summary>
        /// The base price and the price tick are doubles, while the strike price stays an int.
        /// </summary>
        public double m_nBasePrice;
        public byte[] m_btContractDescription;
        public byte[] m_btQuotationUnit;
        public int m_nTradingLot;
        public byte[] m_btTradingUnit;
        public byte[] m_btAuctionSeries;
        public double m_nPriceTick;
        public byte[] m_btNearMonthContract;
        public byte[] m_btFarMonthContract;
        public int m_nContractStartDate;
        public int m_nContractEndDate;
        public int m_nTenderStartDate;
        public int m_nTenderEndDate;
        public int m_nDeliveryStartDate;
        public int m_nDeliveryEndDate;
        /// <summary>
        /// Each margin kind pairs 16-bit method or enabled fields with double amount and percentage
        /// fields.
        /// </summary>
        public System.Int16 m_nInitialMarginType;
        public double m_nInitialMargin;
        public double m_nInitialMarginPercentage;
        public System.Int16 m_nCSBenefit;
        public double m_nCSBenefitPercentage;
        public System.Int16 m_nDeliveryMargin;
        public double m_nDeliveryMarginPercentage;
        public System.Int16 m_nRegulatoryMarginMethod;
        public System.Int16 m_nRegulatoryMarginEnabled;
        public double m_nRegulatoryMargin;
        public double m_nRegulatoryMarginPercentage;
        public System.Int16 m_nAddMarginMethod;
        public System.Int16 m_nAdditionalMarginEnabled;
        public double m_nAdditionalMargin;
        public double m_nAdditionalMarginPercentage;
        public System.Int16 m_nLongMarginMethod;
        public System.Int16 m_nLongMarginEnabled;
        public double m_nLongMargin;
        public double m_nLongMarginPercentage;
        public System.Int16 m_nShortMarginMethod;
        public System.Int16 m_nShortMarginEnabled;
        public double m_nShortMargin;
        public double m_nShortMarginPercentage;
        public System.Int16 m_nCashMarginMethod;
        public System.Int16 m_nCashMarginEnabled;
        /// <summary>
        /// Cash margin and its percentage are 64-bit longs, unlike the double used for the other
        /// margin amounts.
        /// </summary>
        public long m_nCashMargin;
        public long m_nCashMarginPercentage;
        public double m_nLimitforAllClient;
        public double m_nLimitforOnlyAllClient;
        public double m_nLimitforOnlyAllOwn;
        public double m_nLimitperClientAccount;
        public double m_nLimitperOwnAccount;
        public System.Int16 m_nStatus;
        public double m_nMultiplier;
        public double m_nPriceBandPercentage;
        public byte[] m_btBaseDeliveryCenter;
        public int m_nLastUpdateTime;
        /// <summary>
        /// The last update time and record number are plain ints. The constructor leaves them at
        /// zero.
        /// </summary>
        public int m_nRecordNo;

        /// <summary>
        /// Sizes all 13 byte buffers: one of 26 bytes, one of 3 bytes and eleven of 31 bytes. Every
        /// numeric field is left at its default of zero.
        /// </summary>
        public CTickerPlantACEScripDetail()
        {
            m_btSecurityTypeNAme = new byte[26];
            m_btUniqueIdentifier = new byte[31];
            m_btSecurityId = new byte[31];
            m_btSymbol = new byte[31];
            m_btCommodityGroup = new byte[31];
            m_btOptionType = new byte[3];
            m_btContractDescription = new byte[31];
            m_btQuotationUnit = new byte[31];
            m_btTradingUnit = new byte[31];
            m_btAuctionSeries = new byte[31];
            m_btNearMonthContract = new byte[31];
            m_btFarMonthContract = new byte[31];
            m_btBaseDeliveryCenter = new byte[31];
        }
    }
}
