/*
 * Defines two index ticker-plant messages, both reporting segment 3 and instrument type 1, plus
 * plain holders for index reply values and FT-code master records. CTerminalBSEEQIndicesInfo wraps
 * a header and a CTerminalBSEEQIndicesInfoReply and reports message code 3.
 * CTickerPlantBSEEQIndexAdditional keeps its statistics as direct fields and reports 90001. Each
 * message's CopyFrom writes a source's values, field by field, into this instance's existing
 * header, reply and name buffers, so a copy shares no arrays or objects with its source. CopyFrom
 * needs the source's objects and buffers to be non-null.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_BSE
{
    /// <summary>
    /// An index snapshot message made of a header and one reply object. The constructor creates
    /// both, and CopyFrom only writes into them, never replacing either reference.
    /// </summary>
    public class CTerminalBSEEQIndicesInfo : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTerminalBSEEQIndicesInfoReply m_objTerminalBSEEQIndicesInfoReply;

        public CTerminalBSEEQIndicesInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTerminalBSEEQIndicesInfoReply = new CTerminalBSEEQIndicesInfoReply();
        }

        /// <summary>
        /// The segment and instrument values here match CTickerPlantBSEEQIndexAdditional. Among
        /// these overrides, only GetMsgCode tells the two index messages apart: 3 here, 90001
        /// there.
        /// </summary>
        public override int GetSegmentId()
        {
            return 3;
        }
        public override int GetInstrumentType()
        {
            return 1;
        }

        public override int GetMsgCode()
        {
            return 3;
        }

        /// <summary>
        /// Copies a source message into this one: header scalars, the 12-byte version block, the
        /// 25-byte index name and every field of the reply. Values go into this object's existing
        /// header and reply, so later edits to either object never show up in the other. A null
        /// source throws NullReferenceException, and a null source byte array throws
        /// ArgumentNullException from BlockCopy.
        /// </summary>
        public void CopyFrom(CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            // Copies twelve raw bytes of version, so both headers' arrays must be at least that
            // long.
            Buffer.BlockCopy(f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Copies exactly 25 bytes, the length the CTerminalBSEEQIndicesInfoReply constructor
            // allocates. A source name array replaced by a shorter one makes BlockCopy throw
            // ArgumentException.
            Buffer.BlockCopy(f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, 25);
            // The reply fields m_nPrevVolume, m_nBuyVolume and m_nSellVolume are copied here too.
            m_objTerminalBSEEQIndicesInfoReply.m_nPrevVolume = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevVolume;
            m_objTerminalBSEEQIndicesInfoReply.m_nBuyVolume = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nBuyVolume;
            m_objTerminalBSEEQIndicesInfoReply.m_nSellVolume = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSellVolume;
            m_objTerminalBSEEQIndicesInfoReply.m_nCloseIndexValue = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCloseIndexValue;
            m_objTerminalBSEEQIndicesInfoReply.m_nFTCode = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode;
            // m_nIndexCode and m_nNumberOfScrips are Int16 on both sides, so these assignments
            // keep their 16-bit width.
            m_objTerminalBSEEQIndicesInfoReply.m_nIndexCode = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexCode;
            m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue;
            m_objTerminalBSEEQIndicesInfoReply.m_nNumberOfScrips = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nNumberOfScrips;
            m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue;
            m_objTerminalBSEEQIndicesInfoReply.m_nPreviousCloseIndexValue = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousCloseIndexValue;
            m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
            m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
            m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyHigh = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyHigh;
            m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyLow = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyLow;
            m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nPrevHigh = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevHigh;
            m_objTerminalBSEEQIndicesInfoReply.m_nPrevLow = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevLow;
            m_objTerminalBSEEQIndicesInfoReply.m_nPrevOpen = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevOpen;
            m_objTerminalBSEEQIndicesInfoReply.m_nPreviousToPreviousDayClose = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousToPreviousDayClose;
            m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52HighMsgTimeStamp;
            m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeek52LowMsgTimeStamp;
            m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeHighMsgTimeStamp;
            m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowMsgTimeStamp = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nLifeTimeLowMsgTimeStamp;
            m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkOpenPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkOpenPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkHighPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkLowPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkClosePrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCalnWkClosePrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nMonthOpenPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthOpenPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthHighPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthLowPrice;
            m_objTerminalBSEEQIndicesInfoReply.m_nMonthClosePrice = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nMonthClosePrice;
            // The sum fields are long in both objects and are copied without narrowing.
            m_objTerminalBSEEQIndicesInfoReply.m_nSumOf19Days = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf19Days;
            m_objTerminalBSEEQIndicesInfoReply.m_nSumOf49Days = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf49Days;
            m_objTerminalBSEEQIndicesInfoReply.m_nSumOf99Days = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf99Days;
            m_objTerminalBSEEQIndicesInfoReply.m_nSumOf199Days = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nSumOf199Days;
        }
    }
    /// <summary>
    /// Extended index statistics message reporting code 90001. Unlike CTerminalBSEEQIndicesInfo,
    /// its values sit directly on the class and not in a reply object. Its header and 25-byte name
    /// are its only allocations.
    /// </summary>
    public class CTickerPlantBSEEQIndexAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btIndexName;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nPrevOpen;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        /// <summary>
        /// This field is a double, like m_nPrevVolume in CTerminalBSEEQIndicesInfoReply, while the
        /// buy and sell volumes below are int.
        /// </summary>
        public double m_nPrevVolume;
        public int m_nPreviousToPreviousDayClose;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;
        public int m_nBuyVolume;
        public int m_nSellVolume;
        public int m_nReserved3;
        public int m_nReserved4;
        public double m_nReserved5;
        public double m_nReserved6;
        public double m_nReserved7;
        public double m_nReserved8;
        public int m_nCalnWkOpenPrice;				/* calculation week open price */
        public int m_nCalnWkHighPrice;				/* calculation week high price */
        public int m_nCalnWkLowPrice;				/* calculation week low price */
        /// <summary>
        /// The reply class has m_nCalnWkClosePrice and m_nMonthClosePrice where this class has
        /// m_nCalnPrevWkClosePrice and m_nPrevMonthClosePrice. The close fields of the two classes
        /// do not line up name for name.
        /// </summary>
        public int m_nCalnPrevWkClosePrice;		/* calculation last week close price */
        public int m_nMonthOpenPrice;				/* current trading month's open price */
        public int m_nMonthHighPrice;				/* current trading month's high price */
        public int m_nMonthLowPrice;				/* current trading month's low price */
        public int m_nPrevMonthClosePrice;			/* previous trading month's close price */
        /// <summary>
        /// The four running sums are 64-bit, wider than the int price fields around them.
        /// </summary>
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        public int m_nVarRates;

        /// <summary>
        /// Allocates only the header and the 25-byte name buffer, so every numeric field starts at
        /// zero until CopyFrom or another writer sets it.
        /// </summary>
        public CTickerPlantBSEEQIndexAdditional()
        {
            m_btIndexName = new byte[25];
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Fixed identifiers that do not read the header values. A copied message reports 3, 1 and
        /// 90001 whatever its header holds.
        /// </summary>
        public override int GetSegmentId()
        {
            return 3;
        }
        public override int GetInstrumentType()
        {
            return 1;
        }

        public override int GetMsgCode()
        {
            return 90001;
        }

        /// <summary>
        /// Copies the header, the FT code, the name, the 52-week, lifetime and previous-day prices,
        /// previous volume, week and month prices, the four sums and m_nVarRates. The four high/low
        /// timestamp fields, buy and sell volumes and reserved fields are not assigned here. They
        /// keep whatever this instance held before the call.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQIndexAdditional f_objTickerPlantBSEEQIndexAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies twelve raw bytes of version, so both header arrays need at least that length.
            Buffer.BlockCopy(f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_nFTCode = f_objTickerPlantBSEEQIndexAdditional.m_nFTCode;
            // Copies the name into this object's own 25-byte buffer instead of taking the source's
            // array reference.
            Buffer.BlockCopy(f_objTickerPlantBSEEQIndexAdditional.m_btIndexName, 0, m_btIndexName, 0, 25);
            m_nWeek52HighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice;
            m_nPrevHigh = f_objTickerPlantBSEEQIndexAdditional.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantBSEEQIndexAdditional.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantBSEEQIndexAdditional.m_nPrevOpen;
            m_nPrevVolume = f_objTickerPlantBSEEQIndexAdditional.m_nPrevVolume;
            m_nPreviousToPreviousDayClose = f_objTickerPlantBSEEQIndexAdditional.m_nPreviousToPreviousDayClose;
            m_nCalnWkOpenPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkOpenPrice;
            m_nCalnWkHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkHighPrice;
            m_nCalnWkLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkLowPrice;
            m_nCalnPrevWkClosePrice = f_objTickerPlantBSEEQIndexAdditional.m_nCalnPrevWkClosePrice;
            m_nMonthOpenPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthOpenPrice;
            m_nMonthHighPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantBSEEQIndexAdditional.m_nMonthLowPrice;
            m_nPrevMonthClosePrice = f_objTickerPlantBSEEQIndexAdditional.m_nPrevMonthClosePrice;
            m_nSumOf19Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf19Days;
            m_nSumOf49Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf49Days;
            m_nSumOf99Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf99Days;
            m_nSumOf199Days = f_objTickerPlantBSEEQIndexAdditional.m_nSumOf199Days;
            m_nVarRates = f_objTickerPlantBSEEQIndexAdditional.m_nVarRates;
        }
    }
 
    /// <summary>
    /// A plain holder for one index's reply values, filled field by field by
    /// CTerminalBSEEQIndicesInfo.CopyFrom. Only the name array is allocated, so all numeric fields
    /// start at zero.
    /// </summary>
    public class CTerminalBSEEQIndicesInfoReply
    {
        public int m_nFTCode;
        /// <summary>
        /// The index code and scrip count are Int16, while the other counters here are int, double
        /// or long.
        /// </summary>
        public Int16 m_nIndexCode;
        public Byte[] m_btIndexName;
        public Int16 m_nNumberOfScrips;
        public int m_nIndexValue;
        public int m_nOpenIndexValue;
        public int m_nCloseIndexValue;
        public int m_nWeeklyHigh;
        public int m_nWeeklyLow;
        public int m_nTodayHigh;
        public int m_nTodayLow;
        public int m_nPreviousCloseIndexValue;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nPrevOpen;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public double m_nPrevVolume;
        public int m_nPreviousToPreviousDayClose;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;
        public int m_nBuyVolume;
        public int m_nSellVolume;
        public int m_nCalnWkOpenPrice;				/* calculation week open price */
        public int m_nCalnWkHighPrice;				/* calculation week high price */
        public int m_nCalnWkLowPrice;				/* calculation week low price */
        public int m_nCalnWkClosePrice;			/* calculation week close price */
        public int m_nMonthOpenPrice;				/* current trading month's open price */
        public int m_nMonthClosePrice;				/* current trading month's close price */
        public int m_nMonthHighPrice;				/* current trading month's high price */
        public int m_nMonthLowPrice;				/* current trading month's low price */
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        /// <summary>
        /// The 25-byte name buffer is the only allocation. CopyFrom in CTerminalBSEEQIndicesInfo
        /// copies exactly 25 bytes into it and from a source's copy of it.
        /// </summary>
        public CTerminalBSEEQIndicesInfoReply()
        {
            m_btIndexName = new byte[25];
        }
    }

    /// <summary>
    /// A flat FT-code master record with no constructor logic, so every field defaults to zero
    /// until set.
    /// </summary>
    public class CTerminalGarnoTecFTCodeMasterDetail
    {
        public int m_nIndexFTCode;
        public int m_nFTCode;
        public int m_nUpdateFlag;   
        public int m_nCreationTime; 
        public int m_nLastUpdateTime;
    }

    /// <summary>
    /// A wrapper whose constructor creates the single detail record.
    /// m_objTerminalGarnoTecFTCodeMasterDetail is therefore non-null right after construction
    /// unless later reassigned.
    /// </summary>
    public class CTerminalGarnoTecFTCodeMasterInfo
    {
        public CTerminalGarnoTecFTCodeMasterDetail m_objTerminalGarnoTecFTCodeMasterDetail;
        public CTerminalGarnoTecFTCodeMasterInfo()
        {
            m_objTerminalGarnoTecFTCodeMasterDetail = new CTerminalGarnoTecFTCodeMasterDetail();
        }
    }
}
