/*
 * Holds one scrip definition as a message header plus a detail record, and lets one instance take
 * on another's values. The constructor allocates both parts. CopyFrom then overwrites the header
 * first and the detail second, writing into the objects and byte arrays this instance already owns
 * rather than adopting the source's. Scalar fields are assigned directly, while byte-array fields
 * go through Buffer.BlockCopy with fixed byte counts, so every array on both sides must be at
 * least that long. The copy runs field by field with no rollback, so an exception partway leaves
 * this instance with a mix of old and new values.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    /// <summary>
    /// Both parts are public fields, so callers may read or replace them directly; CopyFrom assumes
    /// neither has been set to null on either instance.
    /// </summary>
    public class CTickerPlantDGCXFNOScripInfo
    {
        /// <summary>
        /// Header part; CopyFrom copies its six scalar fields and the first 12 bytes of its version
        /// array.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Detail part, allocated once in the constructor and written into by every later CopyFrom,
        /// so a reference held to it stays the live one across copies.
        /// </summary>
        public CTickerPlantDGCXFNOScripDetail m_objTickerPlantDGCXFNOScripDetail;

        /// <summary>
        /// Allocates both parts up front so CopyFrom can write into them without null checks; the
        /// lengths of the detail's byte arrays come from the detail's own constructor, not from
        /// here.
        /// </summary>
        public CTickerPlantDGCXFNOScripInfo()
        {
            m_objTickerPlantDGCXFNOScripDetail = new CTickerPlantDGCXFNOScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Copies the argument's header and detail values into this instance's existing header and
        /// detail objects. The argument and its two parts must not be null, or a
        /// NullReferenceException is thrown; a null array on either side makes Buffer.BlockCopy
        /// throw ArgumentNullException. Byte arrays are copied by content, so afterwards later
        /// edits to the source's buffers do not reach this instance.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXFNOScripInfo)
        {
            // Header scalars are copied one by one instead of swapping in the source header
            // object, which keeps this instance's header reference unchanged for anyone already
            // holding it.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // BlockCopy counts bytes, and for a byte[] that equals elements, so 12 copies indices
            // 0 through 11. A version array shorter than 12 on either side throws
            // ArgumentException after the six header scalars above have already been overwritten.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The detail is filled in the order written below, which is also the point at which a
            // failed copy stops: fields above the failing line are new, fields below it are old.
            m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode;
            // Each byte-array field from here on is copied with a fixed length in the same way;
            // the 16 here copies indices 0 to 15, and any bytes past that count in a longer
            // destination keep their old contents.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, 16);
            m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId;
            // Reserved bytes are copied too, so these slots also match the source byte for byte.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, 33);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, 65);
            // Worked case: the 251 here means a 250-byte commodity group array on either side
            // throws ArgumentException; the header and every detail field above are already
            // replaced, while everything from this line down keeps its old value.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, 251);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, 251);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, 251);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, 3);
            m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice;
            m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, 251);
            m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, 251);
            m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, 6);
            m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize;
            m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot;
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, 65);
            m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3;
            // This member and the other reserved and deleted-record members below are assigned
            // with = like the scalars, not through Buffer.BlockCopy.
            m_objTickerPlantDGCXFNOScripDetail.m_btMarginIndicator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btMarginIndicator;
            m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount;
            m_objTickerPlantDGCXFNOScripDetail.m_btReserved4 = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved4;
            m_objTickerPlantDGCXFNOScripDetail.m_btRecordDeleted = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btRecordDeleted;
            // Delivery month uses a 31-byte count, unlike the 3, 33, 65, 101 and 251 counts
            // elsewhere, so its arrays on both sides must hold at least 31 bytes.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, 31);
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator;
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator;
            m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator;
            m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator;
            m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, 33);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, 33);
            m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision;
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier;
            m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier;
            // As the final assignment, this only changes once every earlier field in this method
            // has been copied without an exception.
            m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime;
        }

    }
}
