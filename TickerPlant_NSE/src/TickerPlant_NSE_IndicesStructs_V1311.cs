/*
 * Defines the equities message classes for multiple-indices broadcasts and index-additional data,
 * a small FT code master record, and an in-memory store of indices info records keyed by segment,
 * instrument type and FT code. The two message classes report fixed instrument, message and
 * segment codes. Their CopyFrom methods copy field by field, except the four rolling-sum fields,
 * which take the source value only when it is nonzero and otherwise write this instance's value
 * back into the source. CNSEEQIndicesInfo turns a feed struct into a CTickerPlantNSEEQIndicesInfo,
 * and AddorUpdateNSEIndicesInfo keeps a copy of it inside a CNSEIndicesDetail in a Hashtable.
 * GetNSEIndicesInfoRecord copies that stored record back out, and DeleteNSEEIndicesRecord removes
 * it. Every key comes from CreateKey, so a lookup must pass the same three values that were used
 * when the record was stored.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Holds one multiple-indices broadcast record for the equities segment. The integer fields are
    /// stored and copied exactly as received; this class applies no scaling or conversion to them.
    /// </summary>
    public class CTickerPlantNSEEQMultipleIndicesBcast : CGeneralMessage  
    {
        /// <summary>
        /// Allocated by the constructor. CopyFrom writes into this existing header object instead
        /// of replacing it, so both the source and the destination must have a non-null header.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Allocated at 51 bytes by the constructor. CopyFrom copies only the first 18 bytes from
        /// the source, so bytes 18 to 50 keep whatever the destination already held.
        /// </summary>
        public byte[] m_btIndexName;
        public int m_nCurrentIndexValue;
        public int m_nOpenIndexValue;
        public int m_nCloseIndexValue;
        public int m_nHighIndexValue;
        public int m_nLowIndexValue;
        public int m_nPercentChange;
        public int m_nYearlyHighIndexValue;
        public int m_nYearlyLowIndexValue;
        public int m_nPreviousClosingIndex;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevOpen;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nPreviousToPreviousDayClose;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;
        public int m_nBuyVolume;
        public int m_nSellVolume;
        public int    m_nCalnWkOpenPrice;
        public int    m_nCalnWkHighPrice;
        public int   m_nCalnWkLowPrice;
        public int    m_nCalnWkClosePrice;
        public int   m_nMonthOpenPrice;
        public int   m_nMonthClosePrice;
        public int    m_nMonthHighPrice;
        public int    m_nMonthLowPrice;
        /// <summary>
        /// The five dated columns are doubles, unlike the integer price fields around them.
        /// CopyFrom copies them as plain values.
        /// </summary>
        public double  m_nDatedColumn1;
        public double  m_nDatedColumn2;
        public double   m_nDatedColumn3;
        public double   m_nDatedColumn4;
        public double   m_nDatedColumn5;
        /// <summary>
        /// The four running sums are longs and follow their own rule in CopyFrom. A zero in the
        /// source means the value was not supplied, so the destination keeps its value and pushes
        /// it back into the source.
        /// </summary>
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        public int    m_nPrevWeekHighPrice;
        public int    m_nPrevWeekLowPrice;
        public int    m_nPrevMonthHighPrice;
        public int    m_nPrevMonthLowPrice;


        /// <summary>
        /// Allocates the header and the 51-byte name buffer, and every other field starts at zero.
        /// For the four sums, zero is the value CopyFrom treats as "not supplied".
        /// </summary>
        public CTickerPlantNSEEQMultipleIndicesBcast()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new byte[51];
        }

        /// <summary>
        /// Returns the equities instrument type constant whatever the header holds. GetMsgCode and
        /// GetSegmentId below also return fixed constants and ignore the header.
        /// </summary>
        public override int GetInstrumentType()
        {
            return ((int)NSE_InstrumentType.INT_INSTTYPE_EQUITIES);
        }

        public override int GetMsgCode()
        {
            return ((int)NSE_MsgType.MULTIPLE_INDICES_BCAST);
        }

        public override int GetSegmentId()
        {
            return ((int)NSE_Segment.INT_SEGMENT_CM);
        }

        /// <summary>
        /// Copies every field of the given message into this instance, header first. The source's
        /// header and name buffers must exist, and both version buffers must hold at least 12
        /// bytes. This is not a one-way copy: for each of the four sums, a zero in the source is
        /// overwritten with this instance's current value, so afterwards both objects hold the same
        /// sum.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQMultipleIndicesBcast f_objNSEEQMultipleIndicesBcast)
        {
            // Header fields are copied one by one into this instance's own header, so the two
            // messages never end up sharing a header reference.
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Buffer.BlockCopy throws if either version array is shorter than 12 bytes.
            Buffer.BlockCopy(f_objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Copies only 18 of the 51 name bytes. Buffer.BlockCopy throws if the source name
            // array is shorter than 18.
            Buffer.BlockCopy(f_objNSEEQMultipleIndicesBcast.m_btIndexName, 0, m_btIndexName, 0, 18);
            m_nFTCode = f_objNSEEQMultipleIndicesBcast.m_nFTCode;
            m_nCurrentIndexValue = f_objNSEEQMultipleIndicesBcast.m_nCurrentIndexValue;
            m_nOpenIndexValue = f_objNSEEQMultipleIndicesBcast.m_nOpenIndexValue;
            m_nCloseIndexValue = f_objNSEEQMultipleIndicesBcast.m_nCloseIndexValue;
            m_nHighIndexValue = f_objNSEEQMultipleIndicesBcast.m_nHighIndexValue;
            m_nLowIndexValue = f_objNSEEQMultipleIndicesBcast.m_nLowIndexValue;
            m_nPercentChange = f_objNSEEQMultipleIndicesBcast.m_nPercentChange;
            m_nYearlyHighIndexValue = f_objNSEEQMultipleIndicesBcast.m_nYearlyHighIndexValue;
            m_nYearlyLowIndexValue = f_objNSEEQMultipleIndicesBcast.m_nYearlyLowIndexValue;
            m_nPreviousClosingIndex = f_objNSEEQMultipleIndicesBcast.m_nPreviousClosingIndex;
            m_nWeek52HighPrice = f_objNSEEQMultipleIndicesBcast.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objNSEEQMultipleIndicesBcast.m_nWeek52LowPrice;
            m_nPrevHigh = f_objNSEEQMultipleIndicesBcast.m_nPrevHigh;
            m_nPrevLow = f_objNSEEQMultipleIndicesBcast.m_nPrevLow;
            m_nPrevOpen = f_objNSEEQMultipleIndicesBcast.m_nPrevOpen;
            m_nWeek52HighMsgTimeStamp = f_objNSEEQMultipleIndicesBcast.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objNSEEQMultipleIndicesBcast.m_nWeek52LowMsgTimeStamp;
            m_nPreviousToPreviousDayClose = f_objNSEEQMultipleIndicesBcast.m_nPreviousToPreviousDayClose;
            m_nLifeTimeHighPrice = f_objNSEEQMultipleIndicesBcast.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objNSEEQMultipleIndicesBcast.m_nLifeTimeLowPrice;
            m_nLifeTimeHighMsgTimeStamp = f_objNSEEQMultipleIndicesBcast.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objNSEEQMultipleIndicesBcast.m_nLifeTimeLowMsgTimeStamp;
            m_nBuyVolume = f_objNSEEQMultipleIndicesBcast.m_nBuyVolume;
            m_nSellVolume = f_objNSEEQMultipleIndicesBcast.m_nSellVolume;
            m_nDatedColumn1 = f_objNSEEQMultipleIndicesBcast.m_nDatedColumn1;
            m_nDatedColumn2 = f_objNSEEQMultipleIndicesBcast.m_nDatedColumn2;
            m_nDatedColumn3 = f_objNSEEQMultipleIndicesBcast.m_nDatedColumn3;
            m_nDatedColumn4 = f_objNSEEQMultipleIndicesBcast.m_nDatedColumn4;
            m_nDatedColumn5 = f_objNSEEQMultipleIndicesBcast.m_nDatedColumn5;
            m_nCalnWkOpenPrice = f_objNSEEQMultipleIndicesBcast.m_nCalnWkOpenPrice;
            m_nCalnWkHighPrice = f_objNSEEQMultipleIndicesBcast.m_nCalnWkHighPrice;
            m_nCalnWkLowPrice = f_objNSEEQMultipleIndicesBcast.m_nCalnWkLowPrice;
            m_nCalnWkClosePrice = f_objNSEEQMultipleIndicesBcast.m_nCalnWkClosePrice;
            m_nMonthOpenPrice = f_objNSEEQMultipleIndicesBcast.m_nMonthOpenPrice;
            m_nMonthHighPrice = f_objNSEEQMultipleIndicesBcast.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objNSEEQMultipleIndicesBcast.m_nMonthLowPrice;
            m_nMonthClosePrice = f_objNSEEQMultipleIndicesBcast.m_nMonthClosePrice;
            // Example: this instance holds 95000 from an earlier message and the source arrives
            // with 0. This instance keeps 95000 and the source is updated to 95000. If the source
            // instead holds 96000, this instance becomes 96000 and the source is left untouched.
            // The same rule repeats for the 49, 99 and 199 day sums.
            if (f_objNSEEQMultipleIndicesBcast.m_nSumOf19Days != 0)
            {
                m_nSumOf19Days = f_objNSEEQMultipleIndicesBcast.m_nSumOf19Days;
            }
            else
            {
                f_objNSEEQMultipleIndicesBcast.m_nSumOf19Days = m_nSumOf19Days;
            }
            if (f_objNSEEQMultipleIndicesBcast.m_nSumOf49Days != 0)
            {
                m_nSumOf49Days = f_objNSEEQMultipleIndicesBcast.m_nSumOf49Days;
            }
            else
            {
                f_objNSEEQMultipleIndicesBcast.m_nSumOf49Days = m_nSumOf49Days;
            }
            if (f_objNSEEQMultipleIndicesBcast.m_nSumOf99Days != 0)
            {
                m_nSumOf99Days = f_objNSEEQMultipleIndicesBcast.m_nSumOf99Days;
            }
            else
            {
                f_objNSEEQMultipleIndicesBcast.m_nSumOf99Days = m_nSumOf99Days;
            }
            if (f_objNSEEQMultipleIndicesBcast.m_nSumOf199Days != 0)
            {
                m_nSumOf199Days = f_objNSEEQMultipleIndicesBcast.m_nSumOf199Days;
            }
            else
            {
                f_objNSEEQMultipleIndicesBcast.m_nSumOf199Days = m_nSumOf199Days;
            }
            // The previous week and month high and low values are copied unconditionally, so a
            // zero in the source does overwrite them, unlike the sums above.
            m_nPrevWeekHighPrice = f_objNSEEQMultipleIndicesBcast.m_nPrevWeekHighPrice;
            m_nPrevWeekLowPrice = f_objNSEEQMultipleIndicesBcast.m_nPrevWeekLowPrice;
            m_nPrevMonthHighPrice = f_objNSEEQMultipleIndicesBcast.m_nPrevMonthHighPrice;
            m_nPrevMonthLowPrice  = f_objNSEEQMultipleIndicesBcast.m_nPrevMonthLowPrice;
        }
    }


     /// <summary>
     /// Index-additional message for the equities segment. It has the same shape and copy rules as
     /// the broadcast class above, with a 21-byte name and a reserved byte block.
     /// </summary>
     public class CTickerPlantNSEEQIndexAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int 		m_nFTCode;  
        /// <summary>
        /// Allocated at 21 bytes, and CopyFrom copies all 21.
        /// </summary>
        public byte [] m_btIndexName;
        public int    m_nWeek52HighPrice;
        public int    m_nWeek52LowPrice;
        public int    m_nLifeTimeHighPrice;
        public int   m_nLifeTimeLowPrice;
        public int    m_nPrevHigh;
        public int   m_nPrevLow;
        public int   m_nPrevOpen;
        public int   m_nWeekClosePrice;
        public int   m_nWeekHighPrice;
        public int   m_nWeekLowPrice;
        public int   m_nMonthHighPrice;
        public int   m_nMonthLowPrice;
        public int   m_nWeek52HighMsgTimeStamp;
        public int   m_nWeek52LowMsgTimeStamp;
        public int   m_nPreviousToPreviousDayClose;
        public int   m_nLifeTimeHighMsgTimeStamp;
        public int   m_nLifeTimeLowMsgTimeStamp;
        public int    m_nCalnWkOpenPrice;
        public int    m_nCalnWkHighPrice;
        public int    m_nCalnWkLowPrice;
        public int    m_nCalnPrevWkClosePrice;
        public int    m_nMonthOpenPrice;
        public int   m_nPrevMonthClosePrice;
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        public int   m_nPrevWeekHighPrice;
        public int    m_nPrevWeekLowPrice;
        public int   m_nPrevMonthHighPrice;
        public int    m_nPrevMonthLowPrice;
        /// <summary>
        /// Allocated at 135 bytes by the constructor. CopyFrom does not copy this buffer, so it
        /// keeps the destination's own contents.
        /// </summary>
        public byte []   m_btReserved10;


        /// <summary>
        /// Allocates the header, the name buffer and the reserved buffer. All numeric fields start
        /// at zero, which CopyFrom reads as "not supplied" for the four sums.
        /// </summary>
        public CTickerPlantNSEEQIndexAdditional () 
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new byte [21];
            m_btReserved10 = new byte[135];
        }

        public override int GetInstrumentType()
        {
            return ((int)NSE_InstrumentType.INT_INSTTYPE_EQUITIES);
        }

        public override int GetMsgCode()
        {
            return ((int)NSE_MsgType.INT_MSGTYPE_INDEXADDITIONAL);
        }

        public override int GetSegmentId()
        {
            return ((int)NSE_Segment.INT_SEGMENT_CM);
        }

        /// <summary>
        /// Follows the same rules as the broadcast CopyFrom. The header is copied into the existing
        /// header object and the full 21-byte name is copied. Each of the four sums is taken only
        /// when it is nonzero in the source; otherwise this instance's value is written back into
        /// the source. Both objects must have their header and name buffers allocated.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQIndexAdditional f_objTickerPlantNSEEQIndexAdditional)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Buffer.BlockCopy throws if either version array is shorter than 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            Buffer.BlockCopy(f_objTickerPlantNSEEQIndexAdditional.m_btIndexName, 0, m_btIndexName, 0, 21);
            
            m_nFTCode = f_objTickerPlantNSEEQIndexAdditional.m_nFTCode;
            m_nWeek52HighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice;
            m_nPrevHigh = f_objTickerPlantNSEEQIndexAdditional.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantNSEEQIndexAdditional.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantNSEEQIndexAdditional.m_nPrevOpen;
            m_nPreviousToPreviousDayClose =
            f_objTickerPlantNSEEQIndexAdditional.m_nPreviousToPreviousDayClose;
            m_nWeekClosePrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nMonthLowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp;
            m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowMsgTimeStamp;
            m_nCalnWkOpenPrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkOpenPrice;
            m_nCalnWkHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkHighPrice;
            m_nCalnWkLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkLowPrice;
            m_nCalnPrevWkClosePrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnPrevWkClosePrice;
            m_nMonthOpenPrice = f_objTickerPlantNSEEQIndexAdditional.m_nMonthOpenPrice;
            m_nPrevMonthClosePrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthClosePrice;
            // A zero sum in the source keeps the local value and back-fills the source with it, so
            // afterwards the two objects agree.
            if (f_objTickerPlantNSEEQIndexAdditional.m_nSumOf19Days != 0)
            {
                m_nSumOf19Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf19Days;
            }
            else
            {
                f_objTickerPlantNSEEQIndexAdditional.m_nSumOf19Days = m_nSumOf19Days;
            }
            if (f_objTickerPlantNSEEQIndexAdditional.m_nSumOf49Days != 0)
            {
                m_nSumOf49Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf49Days;
            }
            else
            {
                f_objTickerPlantNSEEQIndexAdditional.m_nSumOf49Days = m_nSumOf49Days;
            }
            if (f_objTickerPlantNSEEQIndexAdditional.m_nSumOf99Days != 0)
            {
                m_nSumOf99Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf99Days;
            }
            else
            {
                f_objTickerPlantNSEEQIndexAdditional.m_nSumOf99Days = m_nSumOf99Days;
            }
            if (f_objTickerPlantNSEEQIndexAdditional.m_nSumOf199Days != 0)
            {
                m_nSumOf199Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf199Days;
            }
            else
            {
                f_objTickerPlantNSEEQIndexAdditional.m_nSumOf199Days = m_nSumOf199Days;
            }
            // These four previous-period values are copied unconditionally, zero included.
            m_nPrevWeekHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevWeekHighPrice;
            m_nPrevWeekLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevWeekLowPrice;
            m_nPrevMonthHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthHighPrice;
            m_nPrevMonthLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthLowPrice;
        }
    }


   
     /// <summary>
     /// Plain data record holding two FT code values, an update flag, and creation and last-update
     /// times, all as ints.
     /// </summary>
     public class CTerminalNSEIndexFTCodeMasterDetail
     {
        public int m_nIndexFTCode;
        public int m_nFTCode;
        public int m_nUpdateFlag;
        public int m_nCreationTime;
        public int	m_nLastUpdateTime;
     }


    /// <summary>
    /// Wrapper that always carries one detail record, created in the constructor so callers can set
    /// its fields without a null check.
    /// </summary>
    public class CTerminalNSEIndexFTCodeMasterInfo
    {
        public CTerminalNSEIndexFTCodeMasterDetail m_objTerminalNSEIndexFTCodeMasterDetail;

        public CTerminalNSEIndexFTCodeMasterInfo()
        {
            m_objTerminalNSEIndexFTCodeMasterDetail = new CTerminalNSEIndexFTCodeMasterDetail();
        }
    }


    


    /// <summary>
    /// Holds one stored indices info record as the Hashtable value inside CNSEEQIndicesInfo. Data
    /// moves in and out only through CopyFrom, and the private stored object itself is never handed
    /// to callers.
    /// </summary>
    class CNSEIndicesDetail
    {
         private CTickerPlantNSEEQIndicesInfo m_objTickerPlantNSEEQIndicesInfo;   

        public CNSEIndicesDetail()
        {
            m_objTickerPlantNSEEQIndicesInfo = new CTickerPlantNSEEQIndicesInfo();
        }

        /// <summary>
        /// Overwrites the stored record from the argument by calling that type's CopyFrom.
        /// </summary>
        public void  UpdateNSEIndicesInfo(CTickerPlantNSEEQIndicesInfo f_objTickerPlantNSEEQIndicesInfo)
        {
            m_objTickerPlantNSEEQIndicesInfo.CopyFrom(f_objTickerPlantNSEEQIndicesInfo);
        }

        /// <summary>
        /// Fills the caller's object from the stored record. It returns SUCCESS in every case.
        /// </summary>
        public short GetNSEEQIndicesInfo(CTickerPlantNSEEQIndicesInfo f_objTickerPlantNSEEQIndicesInfo)
        {
             f_objTickerPlantNSEEQIndicesInfo.CopyFrom(m_objTickerPlantNSEEQIndicesInfo);
            return CErrorCodes.SUCCESS;
        }

    }

    /// <summary>
    /// In-memory store of indices info records, one CNSEIndicesDetail per key.
    /// </summary>
    public class CNSEEQIndicesInfo
    {
        /// <summary>
        /// Maps "segment|instrument|FT code" strings to CNSEIndicesDetail values. The Hashtable is
        /// non-generic, so values are cast back to CNSEIndicesDetail when read.
        /// </summary>
        System.Collections.Hashtable m_objNSEEQIndicesInfoHashTable = new System.Collections.Hashtable();

       /// <summary>
       /// Maps a feed struct into the caller's object, header first and then the reply fields. The
       /// caller supplies the target, and its header and reply objects must already exist or the
       /// assignments throw. Returns 0 in every case.
       /// </summary>
       public short ConvertStructToClassInfo(tagInfoFeedNSEEQIndicesInfo f_stInfoFeedNSEEQIndicesInfo,
            CTickerPlantNSEEQIndicesInfo  f_objTickerPlantNSEEQIndicesInfo)
        {

            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQIndicesInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQIndicesInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQIndicesInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the generic indices broadcast constant rather than taken
            // from the feed header, unlike the header fields on either side of it.
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)NSE_MsgType.GENERIC_INDICES_BCAST;        
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQIndicesInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQIndicesInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedNSEEQIndicesInfo.InfoFeedMsgHeader.MsgVersion, 0,f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Copies the first 18 bytes of the index name. It throws if either array is shorter
            // than 18.
            Buffer.BlockCopy(f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.IndexName, 0,
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_btIndexName, 0, 18);
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nCloseIndexValue =
            f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.CloseIndexValue;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nFTCode = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.FTCode;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nIndexCode = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.IndexCode;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nIndexValue = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.IndexValue;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nNumberOfScrips = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.NumberOfScrips;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nOpenIndexValue = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.OpenIndexValue;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nPreviousCloseIndexValue = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.PreviousCloseIndexValue;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nTodayHigh = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.TodayHigh;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nTodayLow = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.TodayLow;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nWeeklyHigh = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.WeeklyHigh;
            f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nWeeklyLow = f_stInfoFeedNSEEQIndicesInfo.IndicesInfoReply.WeeklyLow;
           return 0;
        }
        
        /// <summary>
        /// Inserts or refreshes a record. The key is built from the header's segment and instrument
        /// type and the reply's FT code. An existing entry is updated in place; otherwise a new
        /// CNSEIndicesDetail is created, filled and then added. Returns SUCCESS unless key creation
        /// fails.
        /// </summary>
        public short AddorUpdateNSEIndicesInfo(CTickerPlantNSEEQIndicesInfo 
            f_objTickerPlantNSEEQIndicesInfo)
        {
            string l_strNSEEQIndicesInfoKey= "";
            short l_nReturnCode;
            // The FT code comes from the reply part, not the header, so the reply must be filled
            // before this call or the record is stored under the wrong key.
            l_nReturnCode = CreateKey(f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                f_objTickerPlantNSEEQIndicesInfo.m_objTickerPlantNSEEQIndicesInfoReply.m_nFTCode, ref l_strNSEEQIndicesInfoKey);
            if (CErrorCodes.SUCCESS != l_nReturnCode)
            {
                CErrorLog.WriteLog("NSEEQIndexInfo.cs", "AddorUpdateNSEIndicesInfo()", "CreateKey() Failed.", CErrorCodes.APPLICATION_ERROR);
                return CErrorCodes.UNSUCCESSFUL;
            }
            CNSEIndicesDetail l_objNSEEQIndicesInfoTemp;
            // The existence check comes first because Hashtable.Add throws on a duplicate key.
            if (CErrorCodes.IS_DATA_EXIST == IsKeyExist(l_strNSEEQIndicesInfoKey))
            {


                // The table slot keeps the same CNSEIndicesDetail object, and only its contents
                // are replaced.
                l_objNSEEQIndicesInfoTemp = (CNSEIndicesDetail)m_objNSEEQIndicesInfoHashTable[l_strNSEEQIndicesInfoKey];
                if (null != l_objNSEEQIndicesInfoTemp)
                {

                    l_objNSEEQIndicesInfoTemp.UpdateNSEIndicesInfo(f_objTickerPlantNSEEQIndicesInfo);

                }
            }
            else
            {
                // The new entry is filled before it is added, so the table never holds an empty
                // record.
                l_objNSEEQIndicesInfoTemp = new CNSEIndicesDetail();
                if (null != l_objNSEEQIndicesInfoTemp)
                {
                    l_objNSEEQIndicesInfoTemp.UpdateNSEIndicesInfo(f_objTickerPlantNSEEQIndicesInfo);
                    this.m_objNSEEQIndicesInfoHashTable.Add(l_strNSEEQIndicesInfoKey, l_objNSEEQIndicesInfoTemp);
                }
            }
                
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Builds the lookup key by joining the three integers with '|'. For example, segment 4,
        /// instrument type 1 and FT code 17 give "4|1|17". Integer text never contains '|', so
        /// different triples never produce the same key. Returns SUCCESS in every case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEEQIndicesInfoKey)
        {
            f_strNSEEQIndicesInfoKey = f_nSegmentId.ToString() + '|' + 
                f_nInstrumentType.ToString() + '|' + 
                f_nFTCode.ToString();

            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Turns the result of ContainsKey into the IS_DATA_EXIST or IS_DATA_NOT_EXIST codes the
        /// callers compare against.
        /// </summary>
        private short IsKeyExist(string f_strNSEEQIndicesInfoKey)
        {
            if (!m_objNSEEQIndicesInfoHashTable.ContainsKey(f_strNSEEQIndicesInfoKey))
            {
                return CErrorCodes.IS_DATA_NOT_EXIST;

            }
            return CErrorCodes.IS_DATA_EXIST;
        }

        /// <summary>
        /// Removes every entry, so later lookups and deletes return UNSUCCESSFUL until records are
        /// added again.
        /// </summary>
        public short Cleanup()
        {
            m_objNSEEQIndicesInfoHashTable.Clear();
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Copies the stored record for the given segment, instrument type and FT code into the
        /// caller's object. Returns UNSUCCESSFUL when no entry exists for that key, leaving the
        /// caller's object unchanged; otherwise returns SUCCESS.
        /// </summary>
        public short GetNSEIndicesInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFtCode, CTickerPlantNSEEQIndicesInfo f_objTickerPlantlNSEEQIndicesInfo)
        {
            String l_strKey = "";
            short l_nReturnCode;
            l_nReturnCode = CreateKey(f_nSegmentId, f_nInstrumentType, f_nFtCode, ref l_strKey);
            if (CErrorCodes.SUCCESS != l_nReturnCode)
            {
                CErrorLog.WriteLog("NSEEQIndexInfo.cs", " GetNSEIndicesInfoRecord()", " CreateKey() Failed.", CErrorCodes.APPLICATION_ERROR);
                return CErrorCodes.UNSUCCESSFUL;
            }

            // The lookup uses the same CreateKey format as AddorUpdateNSEIndicesInfo, so the three
            // values must match the stored record's header segment, header instrument type and
            // reply FT code.
            if (CErrorCodes.IS_DATA_EXIST == IsKeyExist(l_strKey))
            {
                CNSEIndicesDetail l_objNSEEQIndicesDetail = (CNSEIndicesDetail)m_objNSEEQIndicesInfoHashTable[l_strKey];
                if ((null != l_objNSEEQIndicesDetail) && (CErrorCodes.SUCCESS != l_objNSEEQIndicesDetail.GetNSEEQIndicesInfo(f_objTickerPlantlNSEEQIndicesInfo)))
                {
                    return CErrorCodes.UNSUCCESSFUL;
                }
            }
            else
            {
                return CErrorCodes.UNSUCCESSFUL;
            }

            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Removes the entry for the given FT code with the segment fixed at 4 and the instrument
        /// type fixed at 1. Only records stored with those two values can be removed here. Returns
        /// UNSUCCESSFUL when no such entry exists.
        /// </summary>
        public short DeleteNSEEIndicesRecord(int f_nFtCode)
        {
            String l_strKey = "";
            short l_nReturnCode;
            short l_nSegmentId=4;
            short l_nInstrumentType=1;
            l_nReturnCode = CreateKey(l_nSegmentId, l_nInstrumentType, f_nFtCode, ref l_strKey);
            if (CErrorCodes.SUCCESS != l_nReturnCode)
            {
                CErrorLog.WriteLog("NSEEQIndexInfo.cs", "DeleteNSEEIndicesRecord()", "CreateKey() Failed.", CErrorCodes.APPLICATION_ERROR);
                return CErrorCodes.UNSUCCESSFUL;
            }
            if (CErrorCodes.IS_DATA_NOT_EXIST == IsKeyExist(l_strKey))
            {
                return CErrorCodes.UNSUCCESSFUL;
            }
            // Hashtable.Remove does nothing for a missing key, so the check above serves only to
            // report UNSUCCESSFUL.
            m_objNSEEQIndicesInfoHashTable.Remove(l_strKey);

            return CErrorCodes.SUCCESS;
        }
    }
}
