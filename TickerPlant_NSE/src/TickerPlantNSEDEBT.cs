using System;
using System.Data.SqlClient;
using System.Net.Sockets;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    #region CTickerPlantNSEDEBTAdditional
    public class CTickerPlantNSEDEBTAdditional
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CTickerPlantNSEDEBTAdditional()
        {
            // The header, every byte array and all 50 indicator slots are allocated here, so
            // CopyFrom can copy into existing buffers without allocating or null checks.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Each buffer length below must match the byte count CopyFrom passes to
            // Buffer.BlockCopy; a shorter buffer makes that copy throw ArgumentException.
            m_btInstrument = new byte[7];
            m_btIssueName = new byte[7];
            m_btIssueDesc = new byte[101];
            m_btSymbol = new byte[11];
            m_btCouponFrequency = new byte[13];
            m_btISIN = new byte[26];
            m_btCreditRatings = new byte[151];
            m_btCompanyName = new byte[51];
            // Exactly 50 indicator entries; CopyFrom walks all 50 on both sides, so source and
            // destination must both hold at least 50 constructed elements.
            m_objTickerPlantIndicatorValues = new CTickerPlantNSEDEBTIndicatorValues[50];
            for (int nIndicatorLoopCntr = 0; nIndicatorLoopCntr < 50; nIndicatorLoopCntr++)
            {
                m_objTickerPlantIndicatorValues[nIndicatorLoopCntr] = new CTickerPlantNSEDEBTIndicatorValues();
            }
        }
        /// <summary>
        /// Function to Get the Segment ID
        /// </summary>
        /// <returns></returns>
        public int GetSegmentId()
        {
            // Constant 4 is the same segment value the touchline and index lookups pass to
            // CreateKey, so keys built from this type line up with those caches.
            return 4;
        }
        /// <summary>
        /// Function to Get the InstrumentType
        /// </summary>
        /// <returns></returns>
        public int GetInstrumentType()
        {
            // Fixed instrument type for this record kind; the touchline cache keys on 5 and the
            // index lookup on 1, so these values keep the key spaces apart.
            return 6;
        }
        /// <summary>
        /// Function to Get the Msg Code
        /// </summary>
        /// <returns></returns>
        public int GetMsgCode()
        {
            return 1;
        }
        /// <summary>
        /// Function to CopyFrom the BondAdditional
        /// </summary>
        /// <param name="f_objTickerPlantNSEDEBTAdditional"></param>
        public void CopyFrom(CTickerPlantNSEDEBTAdditional f_objTickerPlantNSEDEBTAdditional)
        {
            // Copies header fields one by one into this object's own header instance, so the two
            // objects never share a header reference.
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Copies a fixed 12 bytes; both header version buffers must be at least 12 long or
            // BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,0, m_objTickerPlantMsgHeader.m_btMsgVersion,0, 12);
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_nFTCode = f_objTickerPlantNSEDEBTAdditional.m_nFTCode;
            // Byte fields are copied at their full allocated length, including any trailing nulls,
            // so the destination ends up byte-identical rather than trimmed.
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btInstrument,0, m_btInstrument,0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btIssueName,0, m_btIssueName,0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btIssueDesc,0, m_btIssueDesc,0, 101);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btSymbol,0, m_btSymbol,0, 11);
            m_nIssueDate = f_objTickerPlantNSEDEBTAdditional.m_nIssueDate;
            m_nMaturityDate = f_objTickerPlantNSEDEBTAdditional.m_nMaturityDate;
            m_nLastIPDate = f_objTickerPlantNSEDEBTAdditional.m_nLastIPDate;
            m_nNextIPDate = f_objTickerPlantNSEDEBTAdditional.m_nNextIPDate;
            m_nPriceMultiplier = f_objTickerPlantNSEDEBTAdditional.m_nPriceMultiplier;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btCouponFrequency,0, m_btCouponFrequency,0, 13);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btISIN,0, m_btISIN,0, 26);
            m_nFaceValue = f_objTickerPlantNSEDEBTAdditional.m_nFaceValue;
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btCreditRatings,0, m_btCreditRatings,0, 151);
            Buffer.BlockCopy(f_objTickerPlantNSEDEBTAdditional.m_btCompanyName,0, m_btCompanyName,0, 51);
            m_nPrevLTP = f_objTickerPlantNSEDEBTAdditional.m_nPrevLTP;
            m_nPrevOpenPrice = f_objTickerPlantNSEDEBTAdditional.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantNSEDEBTAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantNSEDEBTAdditional.m_nPrevLowPrice;
            m_nPrevClosePrice = f_objTickerPlantNSEDEBTAdditional.m_nPrevClosePrice;
            m_nPrevTotalTradeValue = f_objTickerPlantNSEDEBTAdditional.m_nPrevTotalTradeValue;
            m_nWeekTotalTradeValue = f_objTickerPlantNSEDEBTAdditional.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantNSEDEBTAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantNSEDEBTAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantNSEDEBTAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantNSEDEBTAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantNSEDEBTAdditional.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantNSEDEBTAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNSEDEBTAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeLowPrice;
            // Copies indicator type and value into the existing slot objects instead of replacing
            // references, so later changes to the source do not show through this copy.
            for (int nIndicatorLoopCtr = 0; nIndicatorLoopCtr < 50; nIndicatorLoopCtr++)
            {
                m_objTickerPlantIndicatorValues[nIndicatorLoopCtr].m_nIndicatorType = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantIndicatorValues[nIndicatorLoopCtr].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[nIndicatorLoopCtr].m_nIndicatorValues = f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantIndicatorValues[nIndicatorLoopCtr].m_nIndicatorValues;
            }
        }
        /// <summary>
        /// Member variable declaration for CTickerPlantMsgHeader
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Member Variable Declaration for FTCode
        /// </summary>
        public int m_nFTCode;
        /// <summary>
        /// Member Variable Declaration for Instrument
        /// </summary>
        public byte[] m_btInstrument;
        /// <summary>
        /// Member Variable Declaration for IssueName
        /// </summary>
        public byte[] m_btIssueName;
        /// <summary>
        /// Member Variable Declaration for IssueDesc
        /// </summary>
        public byte[] m_btIssueDesc;
        /// <summary>
        /// Member Variable Declaration for Symbol
        /// </summary>
        public byte[] m_btSymbol;
        /// <summary>
        /// Member Variable Declaration for IssueDate
        /// </summary>
        public int m_nIssueDate;
        /// <summary>
        /// Member Variable Declaration for MaturityDate
        /// </summary>
        public int m_nMaturityDate;
        /// <summary>
        /// Member Variable Declaration for LastIPDate
        /// </summary>
        public int m_nLastIPDate;
        /// <summary>
        /// Member Variable Declaration for NextIPDate
        /// </summary>
        public int m_nNextIPDate;
        /// <summary>
        /// Member Variable Declaration for PriceMultiplier
        /// </summary>
        public short m_nPriceMultiplier;
        /// <summary>
        /// Member Variable Declaration for CouponFrequency
        /// </summary>
        public byte[] m_btCouponFrequency;
        /// <summary>
        /// Member Variable Declaration for ISIN
        /// </summary>
        public byte[] m_btISIN;
        /// <summary>
        /// Member Variable Declaration for FaceValue
        /// </summary>
        public double m_nFaceValue;
        /// <summary>
        /// Member Variable Declaration for CreditRatings
        /// </summary>
        public byte[] m_btCreditRatings;
        /// <summary>
        /// Member Variable Declaration for CompanyName
        /// </summary>
        public byte[] m_btCompanyName;
        /// <summary>
        /// Member Variable Declaration for PrevLTP
        /// </summary>
        public int m_nPrevLTP;
        /// <summary>
        /// Member Variable Declaration for PrevOpenPrice
        /// </summary>
        public int m_nPrevOpenPrice;
        /// <summary>
        /// Member Variable Declaration for PrevHighPrice
        /// </summary>
        public int m_nPrevHighPrice;
        /// <summary>
        /// Member Variable Declaration for PrevLowPrice
        /// </summary>
        public int m_nPrevLowPrice;
        /// <summary>
        /// Member Variable Declaration for PrevClosePrice
        /// </summary>
        public int m_nPrevClosePrice;
        /// <summary>
        /// Member Variable Declaration for PrevTotalTradeValue
        /// </summary>
        public double m_nPrevTotalTradeValue;
        /// <summary>
        /// Member Variable Declaration for WeekTotalTradeValue
        /// </summary>
        public double m_nWeekTotalTradeValue;
        /// <summary>
        /// Member Variable Declaration for WeekClosePrice
        /// </summary>
        public int m_nWeekClosePrice;
        /// <summary>
        /// Member Variable Declaration for WeekHighPrice
        /// </summary>
        public int m_nWeekHighPrice;
        /// <summary>
        /// Member Variable Declaration for WeekLowPrice
        /// </summary>
        public int m_nWeekLowPrice;
        /// <summary>
        /// Member Variable Declaration for MonthHighPrice
        /// </summary>
        public int m_nMonthHighPrice;
        /// <summary>
        /// Member Variable Declaration for MonthLowPrice
        /// </summary>
        public int m_nMonthLowPrice;
        /// <summary>
        /// Member Variable Declaration for Week52HighPrice
        /// </summary>
        public int m_nWeek52HighPrice;
        /// <summary>
        /// Member Variable Declaration for Week52LowPrice
        /// </summary>
        public int m_nWeek52LowPrice;
        /// <summary>
        /// Member Variable Declaration for LifeTimeHighPrice
        /// </summary>
        public int m_nLifeTimeHighPrice;
        /// <summary>
        /// Member Variable Declaration for LifeTimeLowPrice
        /// </summary>
        public int m_nLifeTimeLowPrice;
        /// <summary>
        /// Member Variable Declaration for IndicatorValues
        /// </summary>
        public CTickerPlantNSEDEBTIndicatorValues[] m_objTickerPlantIndicatorValues;
    }
    #endregion 
    #region CTickerPlantNSEDEBTProfileREQ
    /// <summary>
    /// One symbol request entry; the symbol is an 11-byte buffer matching the symbol length used in
    /// the additional record.
    /// </summary>
    public class CTickerPlantNSEDEBTProfileREQ
    {
        /// <summary>
        ///  Constructor
        /// </summary>
        public CTickerPlantNSEDEBTProfileREQ()
        {
            m_btSymbol = new byte[11];
        }
        /// <summary>
        /// Member Variable Declaration for FTCode
        /// </summary>
        public int m_nFTCode;
        /// <summary>
        /// Member Variable Declaration for Symbol
        /// </summary>
        public byte[] m_btSymbol;
    }
    #endregion
    #region CTickerPlantNSEDEBTCntrlBCastREQMsg
    /// <summary>
    /// Request message carrying up to 50 profile entries; m_nNoOfRecords is a separate count, and
    /// nothing here limits it to 50.
    /// </summary>
    public class CTickerPlantNSEDEBTCntrlBCastREQMsg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantNSEDEBTCntrlBCastREQMsg()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // All 50 entries are constructed up front so code filling the array never meets a null
            // element.
            m_objNSEDEBTProfileREQ = new CTickerPlantNSEDEBTProfileREQ[50];
            for(int nLocalIndex=0; nLocalIndex<50; nLocalIndex++)
            { 
                m_objNSEDEBTProfileREQ[nLocalIndex] = new CTickerPlantNSEDEBTProfileREQ();
            }
        }
        /// <summary>
        /// Member Variable Declaration for MsgHeader
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Member Variable Declaration for MessageTag
        /// </summary>
        public short m_nMessageTag;
        /// <summary>
        /// Member Variable Declaration for NoOfRecords
        /// </summary>
        public int m_nNoOfRecords;
        /// <summary>
        /// Member Variable Declaration for NSEDEBTProfileREQ
        /// </summary>
        public CTickerPlantNSEDEBTProfileREQ[] m_objNSEDEBTProfileREQ;
    }
    #endregion
}
