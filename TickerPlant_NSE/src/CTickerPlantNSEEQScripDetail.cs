/*
 * Holds one equity scrip's detail record as public fields with no behaviour of its own. The
 * constructor creates only the five byte-array text fields, each at a fixed size, so fixed-length
 * copies into them must fit those sizes. Every numeric field starts at zero until a caller sets
 * it.
 */
namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQScripDetail
    {
        public int m_nFTCode;
        public int m_nToken;
        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public short m_nNSEEQInstrumentType;
        /// <summary>
        /// Issued capital is a 64-bit long, unlike the other numeric fields, which are short or
        /// int.
        /// </summary>
        public long m_nIssuedCapital;
        public short m_nPermittedToTrade;
        public byte[] m_btCreditRating;
        public short m_nNormalSecurityStatus;
        public short m_nNormalMarketAllowed;
        public short m_nOddLotSecurityStatus;
        public short m_nOddLotMarketAllowed;
        public short m_nSpotSecurityStatus;
        public short m_nSpotMarketAllowed;
        public short m_nAuctionSecurityStatus;
        public short m_nAuctionMarketAllowed;
        public int m_nRegularLot;
        public int m_nPriceTick;
        public byte[] m_btSecurityDesc;
        public short m_nIssueRate;
        public int m_nIssueStartDate;
        public int m_nIssuePDate;
        public int m_nIssueMaturityDate;
        public int m_nFreezePercent;
        public int m_nListingDate;
        public int m_nExpulsionDate;
        public int m_nReadmissionDate;
        public int m_nExDate;
        public int m_nRecordDate;
        public int m_nNoDeliveryStartDate;
        public int m_nNoDeliveryEndDate;
        public int m_nIndexParticipant;
        public short m_nAONAllowed;
        public short m_nMFAllowed;
        public int m_nWarningPercent;
        public int m_nBookClosureStartDate;
        public int m_nBookClosureEndDate;
        public short m_nDividend;
        public short m_nRights;
        public short m_nBonus;
        public short m_nInterest;
        public short m_nAGM;
        public short m_nEGM;
        public byte[] m_btRemarks;
        public int m_nLastUpdateTime;
        public byte m_btDeleteFlag;
        public int m_nFaceValue;
        public int m_nRecordNo;
        
        
        /// <summary>
        /// Allocates Symbol at 11 bytes, Series at 3, CreditRating at 13, SecurityDesc at 26 and
        /// Remarks at 26. All are zero-filled, so unused tail bytes read as null characters.
        /// </summary>
        public CTickerPlantNSEEQScripDetail()
        {
            m_btSymbol = new byte[11];
            m_btSeries = new byte[3];
            m_btCreditRating = new byte[13];
            m_btSecurityDesc = new byte[26];
            m_btRemarks = new byte[26];
        }
    }
}
