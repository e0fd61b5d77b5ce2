/*
 * Carries one F&O open interest snapshot as a routable message: GetSegmentId and GetMsgCode return
 * fixed values (the 3 matches GLOBALDEFINES.OI_INFO_MSG_CODE), while GetInstrumentType reads
 * whatever the header currently holds. The constructor allocates the header and the three
 * fixed-width text buffers once. CopyFrom then overwrites them in place, so one instance can be
 * refilled for every update. The constructor must run before CopyFrom, since CopyFrom writes into
 * those objects and never creates them.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Open interest of one NSE F&amp;O contract as the windows use it, filled from
    /// tagInfoFeedNSEFAOOpenInterestInfo by CNSEFAOOpenInterestInfo.ConvertStructToClass. It
    /// reports segment 4, the header's instrument type and message code 3.
    /// </summary>
    public class CTickerPlantNSEFAOOpenInterestInfo : CGeneralMessage
    {
        /// <summary>
        /// Owned by this object; CopyFrom fills it through the header's own CopyFrom and never
        /// replaces the reference.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// CopyFrom copies exactly 11 bytes into this array, so an array shorter than 11 put here,
        /// or in the source, makes Buffer.BlockCopy throw ArgumentException.
        /// </summary>
        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public int m_nOpenInterest;
        public byte m_btMarketType;
        public int m_nBusinessTimeStamp;
        public short m_nSessionID;
        public int m_nMarketStartTime;
        public int m_nMarketEndTime;
        /// <summary>
        /// Each open interest value from here on is followed by its strike price, and CopyFrom
        /// copies each pair field by field.
        /// </summary>
        public int m_nHighestCEOpenInterest;
        public int m_nHighestCEStrikePrice;
        public int m_nSecondHighestCEOpenInterest;
        public int m_nSecondHighestCEStrikePrice;
        public int m_nHighestPEOpenInterest;
        public int m_nHighestPEStrikePrice;
        public int m_nSecondHighestPEOpenInterest;
        public int m_nsecondHighestPEStrikePrice;

        public CTickerPlantNSEFAOOpenInterestInfo()
        {
            // Without this, the header CopyFrom call would throw NullReferenceException on the
            // first copy.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // The widths of the feed record: symbol 11, instrument 7, option type 3.
            m_btSymbol = new byte[11];
            m_btInstrument = new byte[7];
            m_btOptionType = new byte[3];
        }

        public override int GetSegmentId() { return 4; }
        /// <summary>
        /// Follows the last header copied in, so the same class can report different instrument
        /// types.
        /// </summary>
        public override int GetInstrumentType() { return m_objTickerPlantMsgHeader.m_nInstrumentType; }
        public override int GetMsgCode() { return 3; }

        /// <summary>
        /// Copies every field into this object's own header and buffers, so no array is shared
        /// with the source afterwards.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            // Copies into the existing header rather than assigning the reference, so later
            // changes to the source header do not show through here.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode;
            // Buffer.BlockCopy throws ArgumentNullException if the source buffer is null, and
            // copies no more than the fixed 11 bytes even if the source array is longer.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_nExpiryDate = f_objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nOpenInterest;
            m_btMarketType = f_objTickerPlantNSEFAOOpenInterestInfo.m_btMarketType;
            m_nBusinessTimeStamp = f_objTickerPlantNSEFAOOpenInterestInfo.m_nBusinessTimeStamp;
            m_nSessionID = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSessionID;
            m_nMarketStartTime = f_objTickerPlantNSEFAOOpenInterestInfo.m_nMarketStartTime;
            m_nMarketEndTime = f_objTickerPlantNSEFAOOpenInterestInfo.m_nMarketEndTime;
            m_nHighestCEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEOpenInterest;
            m_nHighestCEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice;
            m_nSecondHighestCEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEOpenInterest;
            m_nSecondHighestCEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice;
            m_nHighestPEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEOpenInterest;
            m_nHighestPEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice;
            m_nSecondHighestPEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestPEOpenInterest;
            m_nsecondHighestPEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice;
        }
    }
}
