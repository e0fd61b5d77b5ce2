/*
 * Holds one end-of-day contract update for a commodity FAO contract: a message header plus
 * contract fields, with the text fields preallocated as fixed-size byte arrays.
 */
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
	/// <summary>
	/// Summary description for CTickerPlantNSECOMFAOEODContractUpdateInfo.
	/// </summary>
	public class CTickerPlantNSECOMFAOEODContractUpdateInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btInstrument;
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public byte[] m_btContractName;
        public int m_nRegularLot;
        public byte m_btMarketType;
        public int m_nTickSize;
        public int m_nMaturityDate;
        public int m_nLastUpdateDateAndTime;


        public CTickerPlantNSECOMFAOEODContractUpdateInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Instrument 7, symbol 11 and option type 3 bytes are the same lengths other types
            // here use for these fields; the contract name gets 31 bytes.
            m_btInstrument = new byte[7];
            m_btSymbol = new byte[11];
			m_btOptionType = new byte[3];
            m_btContractName = new byte[31];
		}
    }
}
