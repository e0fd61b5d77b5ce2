/*
 * Represents an open interest message for one commodity FAO contract and plugs it into the
 * CGeneralMessage interface. The three overrides report a fixed segment id of 68, the instrument
 * type held in the header and a fixed message code of 2, so code holding a CGeneralMessage can
 * route it without knowing the concrete type. CopyFrom fills this instance field by field from
 * another one, reusing the arrays allocated in the constructor.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// Summary description for CTickerPlantNSECOMFAOOpenInterestInfo.
    /// </summary>
    public class CTickerPlantNSECOMFAOOpenInterestInfo : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public int m_nOpenInterest;
        public byte m_btMarketType;

        /// <summary>
        /// Allocates the byte arrays at the sizes CopyFrom later writes: 11 for symbol, 7 for
        /// instrument, 3 for option type.
        /// </summary>
        public CTickerPlantNSECOMFAOOpenInterestInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new byte[11];
            m_btInstrument = new byte[7];
            m_btOptionType = new byte[3];
        }
        /// <summary>
        /// Returns the constant 68 whatever the header's m_nSegmentId holds, so the two can differ
        /// if a header carries another value.
        /// </summary>
        public override int GetSegmentId()
        {
            return 68;
        }
        //--------------------------------------------------------------------
        //This function returns segment id as FAO.
        //--------------------------------------------------------------------

        public override int GetInstrumentType()
        {
            // Reads through the header, which the constructor creates, so it relies on that public
            // field not being set to null.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        //--------------------------------------------------------------------
        //This function returns instrument type.
        //--------------------------------------------------------------------

        public override int GetMsgCode()
        {
            return 2;
        }
        //--------------------------------------------------------------------
        //This function returns msg code as 2.
        //--------------------------------------------------------------------

        public void CopyFrom(CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Needs m_btMsgVersion to hold at least 12 bytes in both headers.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_nExpiryDate = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nExpiryDate;
            m_nFTCode = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nFTCode;
            m_nOpenInterest = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nOpenInterest;
            m_nStrikePrice = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nStrikePrice;
            
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_btMarketType = f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btMarketType;
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, 11);
        }
    }
}
