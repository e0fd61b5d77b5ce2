/*
 * Holds one instrument's open interest figures as a CGeneralMessage: a quantity, a long value and
 * a change, together with the same identity fields used by the other BSECOM message classes. The
 * constructor allocates the header and all four byte fields. CopyFrom fills them in place from
 * another instance, copying every field except the filler bytes.
 */
namespace TickerPlant_BSECOM
{
    using System;
    using TickerPlant_Common;

    
    public class CTickerPlantBSECOMOpenInterestDetail : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nScripCode;
        public int m_nFTCode;
        public int m_nAssetToken;
        public byte[] m_btInstrumentType;
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public int m_nOpenInterestQty;
        /// <summary>
        /// The value is long, while quantity and change are int.
        /// </summary>
        public long m_nOpenInterestValue;
        public int m_nOpenInterestchg;
        /// <summary>
        /// Five bytes allocated by the constructor; CopyFrom does not copy them, so they keep this
        /// instance's contents.
        /// </summary>
        public byte[] m_btFiller;

        public CTickerPlantBSECOMOpenInterestDetail()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_btSymbol = new byte[13];
            this.m_btInstrumentType = new byte[7];
            this.m_btOptionType = new byte[3];
            this.m_btFiller = new byte[5];
        }

        public override int GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns 2, unlike the market picture and additional-info classes, which return 1.
        /// </summary>
        public override int GetMsgCode()
        {
            return 2;
        }

        /// <summary>
        /// Constant 0x45, shared with the other BSECOM message classes here and not read from the
        /// header.
        /// </summary>
        public override int GetSegmentId()
        {
            return 0x45;
        }

        /// <summary>
        /// Copies the header and every field except m_btFiller into this instance's existing
        /// objects; a null argument throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 version bytes; a shorter array on either side throws ArgumentException
            // after the header fields above are already written.
            Buffer.BlockCopy(f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nExpiryDate = f_objTickerPlantBSECOMOpenInterestInfo.m_nExpiryDate;
            this.m_nFTCode = f_objTickerPlantBSECOMOpenInterestInfo.m_nFTCode;
            this.m_nScripCode = f_objTickerPlantBSECOMOpenInterestInfo.m_nScripCode;
            this.m_nAssetToken = f_objTickerPlantBSECOMOpenInterestInfo.m_nAssetToken;
            this.m_nOpenInterestQty = f_objTickerPlantBSECOMOpenInterestInfo.m_nOpenInterestQty;
            this.m_nOpenInterestchg = f_objTickerPlantBSECOMOpenInterestInfo.m_nOpenInterestchg;
            this.m_nOpenInterestValue = f_objTickerPlantBSECOMOpenInterestInfo.m_nOpenInterestValue;
            this.m_nStrikePrice = f_objTickerPlantBSECOMOpenInterestInfo.m_nStrikePrice;
            // Byte fields are copied in place at the constructor sizes 7, 3 and 13; a shorter
            // array on either side throws.
            Buffer.BlockCopy(f_objTickerPlantBSECOMOpenInterestInfo.m_btInstrumentType, 0, this.m_btInstrumentType, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantBSECOMOpenInterestInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBSECOMOpenInterestInfo.m_btSymbol, 0, this.m_btSymbol, 0, 13);
        }
    }
}
