/*
 * Carries one insurance touchline message as a CGeneralMessage, with fixed-size byte arrays
 * allocated in the constructor. CopyFrom copies every value field and array into this instance's
 * own storage. The caches store copies made through CopyFrom, so their entries do not share arrays
 * with incoming messages.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_Insurance
{
    public class CTickerPlantINSURANCETouchline : CGeneralMessage
    {
        #region Member Variables

        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Together with m_btPolicyCode, this forms part of the cache keys at both levels.
        /// </summary>
        public int  m_nFTCode;
        public byte[] m_btPolicyCode;
        public double m_nPriceMultiplier;
        public int  m_nCurrentNAV;
        public int  m_nPreviousDayNAV;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public byte[] m_btPolicyName;
        public byte[] m_btInsuranceName;
        #endregion

        #region Constructor
        /// <summary>
        /// These array sizes are the byte counts that CopyFrom copies. Changing one means changing
        /// the matching BlockCopy length, or the copy throws or copies less than the array holds.
        /// </summary>
        public CTickerPlantINSURANCETouchline()
        {
            m_btPolicyCode = new byte[25];
            m_btPolicyName = new byte[151];
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btInsuranceName = new byte[101];
        }
        #endregion

        #region Methods
        /// <summary>
        /// The segment id is the constant 43 and the message code the constant 1, while the
        /// instrument type is read from the header, so only that value varies between instances.
        /// </summary>
        public override int GetSegmentId()
        {
            return 43;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Copies field by field rather than by reference. The source must be non-null with arrays
        /// at least as long as the counts below, and both headers' m_btMsgVersion arrays must hold
        /// 12 bytes, or Buffer.BlockCopy throws.
        /// </summary>
        public void CopyFrom(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            System.Buffer.BlockCopy(f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nCurrentNAV = f_objTickerPlantINSURANCETouchline.m_nCurrentNAV;
            this.m_nFTCode = f_objTickerPlantINSURANCETouchline.m_nFTCode;
            this.m_nPreviousDayNAV = f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV;
            this.m_nPriceMultiplier = f_objTickerPlantINSURANCETouchline.m_nPriceMultiplier;
            this.m_nWeek52HighMsgTimeStamp = f_objTickerPlantINSURANCETouchline.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52HighPrice = f_objTickerPlantINSURANCETouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowMsgTimeStamp = f_objTickerPlantINSURANCETouchline.m_nWeek52LowMsgTimeStamp;
            this.m_nWeek52LowPrice = f_objTickerPlantINSURANCETouchline.m_nWeek52LowPrice;
            System.Buffer.BlockCopy(f_objTickerPlantINSURANCETouchline.m_btPolicyCode, 0, this.m_btPolicyCode, 0, 25);
            System.Buffer.BlockCopy(f_objTickerPlantINSURANCETouchline.m_btPolicyName, 0, this.m_btPolicyName, 0, 151);
            System.Buffer.BlockCopy(f_objTickerPlantINSURANCETouchline.m_btInsuranceName, 0, this.m_btInsuranceName, 0, 101);
        }
        #endregion
    }
}
