/*
 * Carries the open interest of one contract together with the fields that identify it: code,
 * symbol, instrument, expiry, strike, option type and market type. As a CGeneralMessage it reports
 * the FAO segment, the instrument type from its header and a fixed message code. CopyFrom lets a
 * holder refresh its own instance from another instance without sharing any byte arrays.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// Open interest of one NCX contract as the windows use it, filled from
    /// tagInfoFeedNCXFAOOpenInterestInfo or tagInfoFeedNCXIRDOpenInterestInfo.
    /// </summary>
    public class CTickerPlantNCXFAOOpenInterestInfo : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public Int32 m_nFTCode;
        public byte[] m_btSymbol = new byte[CNCXConstants.INFOFEED_NCXFAO_SYMBOL_LEN + 1];
        public byte[] m_btInstrument = new byte[CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1];
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType = new byte[CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1];
        public Int32 m_nOpenInterest;
        public byte m_btMarketType;

        public override int GetSegmentId()
        {
            return (int)enuSegmentIndex.NCXFAOSEGMENT;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override int GetMsgCode()
        {
            // The code is fixed and does not depend on the header, so FAO and IRD open interest
            // records both report the same code here.
            return (int)CNCXConstants.TerminalNCXMsgTypes.TERMINAL_NCXFAO_OPEN_INTEREST_INFO_MSG_CODE;
        }

        /// <summary>
        /// Copies every field into this object's own header and buffers.
        /// </summary>
        public void CopyFrom(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            // Fields are copied in place into existing objects and buffers. A null argument throws
            // NullReferenceException here, before anything changes.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantNCXFAOOpenInterestInfo.m_nFTCode;
            // BlockCopy moves this buffer's full length, including the extra byte. A shorter
            // source buffer throws ArgumentException, and by then the header and code have already
            // been overwritten.
            Buffer.BlockCopy(f_objTickerPlantNCXFAOOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, m_btSymbol.Length);
            Buffer.BlockCopy(f_objTickerPlantNCXFAOOpenInterestInfo.m_btInstrument, 0, m_btInstrument, 0, m_btInstrument.Length);
            m_nExpiryDate = f_objTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantNCXFAOOpenInterestInfo.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantNCXFAOOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, m_btOptionType.Length);
            m_nOpenInterest = f_objTickerPlantNCXFAOOpenInterestInfo.m_nOpenInterest;
            m_btMarketType = f_objTickerPlantNCXFAOOpenInterestInfo.m_btMarketType;
        }
    }
}
