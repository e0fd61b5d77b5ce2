/*
 * Pairs a message header with one scrip detail record and provides a deep copy between two such
 * pairs. The constructor allocates both parts, and every byte array inside the detail is created
 * by its own field initializer, so CopyFrom can write into the destination's existing objects
 * without null checks on that side. CopyFrom first copies the header through the header's own
 * CopyFrom. It then walks the detail's text fields with Buffer.BlockCopy and its numeric fields
 * with plain assignment, writing into the same arrays rather than replacing them, so references
 * that other code holds to those arrays see the new content.
 */
using System;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// Neither part is replaced after construction unless a caller assigns the public fields;
    /// CopyFrom dereferences both, on this instance and on the argument.
    /// </summary>
    public class CTickerPlantGeneralFeedScripInfo
    {
        /// <summary>
        /// Copied first in CopyFrom; the header's own CopyFrom determines which header values are
        /// taken.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        /// <summary>
        /// Its byte arrays are filled in place by CopyFrom rather than swapped for the source's
        /// arrays, so the two objects never share a buffer.
        /// </summary>
        public CTickerPlantGeneralFeedScripDetail m_objTickerPlantScripDetail;

        /// <summary>
        /// Both members are created here so that a fresh instance can serve as a CopyFrom target
        /// straight away.
        /// </summary>
        public CTickerPlantGeneralFeedScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantScripDetail = new CTickerPlantGeneralFeedScripDetail();
        }

        /// <summary>
        /// Copies byte fields with Buffer.BlockCopy using each constant plus one. A source array
        /// shorter than that count makes BlockCopy throw ArgumentException, and a null argument
        /// throws before any field is written.
        /// </summary>
        public void CopyFrom(CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
        {
            // Reading the argument's header is the first access to the argument, which is why a
            // null argument fails before any write; a throw at any later step leaves the fields
            // already copied in place, since nothing is rolled back.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader);
            // FTCode is the only numeric field copied ahead of the byte arrays; the rest follow
            // from the strike price onward.
            m_objTickerPlantScripDetail.m_nFTCode = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
            // Copies 20 + 1 = 21 bytes, the full length of both arrays, so every byte of the old
            // source text is overwritten, trailing bytes included.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, m_objTickerPlantScripDetail.m_btSource,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_LEN +1);
            // Short name width 6 gives a 7-byte copy.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName, 0, m_objTickerPlantScripDetail.m_btSourceShortName,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_SHORT_NAME_LEN +1);
            // Symbol: 25 + 1 = 26 bytes, matching the array size set in the detail class.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objTickerPlantScripDetail.m_btSymbol,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SYMBOL_LEN +1);
            // The three mandi arrays (source name, commodity and variety) come next with 101, 51
            // and 51 bytes, even though they are declared near the end of the detail class.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMandiSourceName, 0, m_objTickerPlantScripDetail.m_btMandiSourceName,
                0, CGeneralFeedConstants.INFOFEED_MANDI_SOURCE_NAME + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCommodity, 0, m_objTickerPlantScripDetail.m_btCommodity,
                0, CGeneralFeedConstants.INFOFEED_MANDI_COMMODITY +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btVariety, 0, m_objTickerPlantScripDetail.m_btVariety,
                0, CGeneralFeedConstants.INFOFEED_MANDI_VARIETY +1);
            // Short symbol copies 11 bytes, display symbol 26, long description 51 and short
            // description 26.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0, m_objTickerPlantScripDetail.m_btShortSymbol,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SHORT_SYMBOL_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0, m_objTickerPlantScripDetail.m_btDisplaySymbol,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DISPLAY_SYMBOL_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0, m_objTickerPlantScripDetail.m_btLongDescription,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_LONG_DESCRIPTION_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortDescription, 0, m_objTickerPlantScripDetail.m_btShortDescription,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SHORT_DESCRIPTION_LEN +1);
            // Issuer name copies 31 bytes and issuer description 51.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerName, 0, m_objTickerPlantScripDetail.m_btIssuerName,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ISSUER_NAME_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc, 0, m_objTickerPlantScripDetail.m_btIssuerDesc,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ISSUER_DESC_LEN +1);
            // Instrument width 6 gives a 7-byte copy, equal to the array size.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btInstrument, 0, m_objTickerPlantScripDetail.m_btInstrument,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_INSTRUMENT_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objTickerPlantScripDetail.m_btSeries,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SERIES_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMarketType, 0, m_objTickerPlantScripDetail.m_btMarketType,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_MARKET_TYPE_LEN +1);
            // Option type copies 3 bytes, the whole of its array.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objTickerPlantScripDetail.m_btOptionType,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_OPTION_TYPE_LEN +1);
            // ISIN, tenor and ratings copy 51, 21 and 51 bytes.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btISIN, 0, m_objTickerPlantScripDetail.m_btISIN,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ISIN_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTenor, 0, m_objTickerPlantScripDetail.m_btTenor,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_TENOR_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0, m_objTickerPlantScripDetail.m_btRatings,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_RATINGS_LEN +1);
            // Settlement and book indicators copy 5 bytes each.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator, 0, m_objTickerPlantScripDetail.m_btSettlementIndicator,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SETTLEMENT_INDICATOR_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator, 0, m_objTickerPlantScripDetail.m_btBookIndicator,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_BOOK_INDICATOR_LEN +1);
            // The daily price range and the descriptive text fields below it, from underlying name
            // to price quotation unit, each copy their width plus one, for example 11 bytes for
            // the underlying name and 41 for each unit field.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange, 0, m_objTickerPlantScripDetail.m_btDailyPriceRange,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DAILY_PRICE_RANGE_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName, 0, m_objTickerPlantScripDetail.m_btUnderlyingName,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_UNDERLYING_NAME_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup, 0, m_objTickerPlantScripDetail.m_btSectorOrGroup,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SECTOR_OR_GROUP_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCategory, 0, m_objTickerPlantScripDetail.m_btCategory,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_CATEGORY_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSubCategory, 0, m_objTickerPlantScripDetail.m_btSubCategory,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SUB_CATEGORY_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btGrade, 0, m_objTickerPlantScripDetail.m_btGrade,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_GRADE_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objTickerPlantScripDetail.m_btTradingUnit,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_TRADING_UNIT_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objTickerPlantScripDetail.m_btDeliveryUnit,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DELIVERY_UNIT_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit, 0, m_objTickerPlantScripDetail.m_btArrivalUnit,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ARRIVAL_UNIT_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit, 0, m_objTickerPlantScripDetail.m_btPriceQuotationUnit,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_PRICE_QUOTATION_UNIT_LEN +1);
            // Mandi name, location and country name copy 51 bytes each, and coupon frequency
            // copies 13.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMandiName, 0, m_objTickerPlantScripDetail.m_btMandiName,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_MANDI_NAME_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLocation, 0, m_objTickerPlantScripDetail.m_btLocation,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_LOCATION_LEN +1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCountryName, 0, m_objTickerPlantScripDetail.m_btCountryName,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COUNTRY_NAME_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency, 0, m_objTickerPlantScripDetail.m_btCouponFrequency,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COUPON_FREQUENCY_LEN +1);
            // Numeric fields are value types, so plain assignment gives the destination its own
            // copy with no link back to the source.
            m_objTickerPlantScripDetail.m_nStrikePrice = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
            // Dates are copied as stored ints, with no conversion or range check.
            m_objTickerPlantScripDetail.m_nExpiryDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
            m_objTickerPlantScripDetail.m_nMaturityDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate;
            m_objTickerPlantScripDetail.m_nSettlementDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate;
            m_objTickerPlantScripDetail.m_nListingDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nListingDate;
            m_objTickerPlantScripDetail.m_nDeliveryStartDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate;
            m_objTickerPlantScripDetail.m_nDeliveryEndDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate;
            m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate;
            m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate;
            // Coupon rate is copied as a raw int, without any scaling.
            m_objTickerPlantScripDetail.m_nCouponRate = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCouponRate;
            m_objTickerPlantScripDetail.m_nInstrumentIdentifier = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier;
            m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
            // PriceMultiplier is an Int16 on both sides, so the assignment needs no cast and
            // cannot narrow.
            m_objTickerPlantScripDetail.m_nPriceMultiplier = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier;
            m_objTickerPlantScripDetail.m_nConversionMultiplier = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier;
            m_objTickerPlantScripDetail.m_nContributorCode = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nContributorCode;
            m_objTickerPlantScripDetail.m_nRegionCode = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRegionCode;
            m_objTickerPlantScripDetail.m_nCityCode = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCityCode;
            // Lot, tick size and face value are copied as raw ints.
            m_objTickerPlantScripDetail.m_nRegularLot = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRegularLot;
            m_objTickerPlantScripDetail.m_nTickSize = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
            m_objTickerPlantScripDetail.m_nFaceValue = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFaceValue;
            // IssueCapital is the one double in the record; assignment copies its value exactly.
            m_objTickerPlantScripDetail.m_nIssueCapital = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital;
            // Company name and mandi state are copied after the numbers: 51 and 26 bytes.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0, m_objTickerPlantScripDetail.m_btCompanyName,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COMPANY_NAME_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMandiState, 0, m_objTickerPlantScripDetail.m_btMandiState,
                0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_MANDI_STATE_LEN + 1);
            // Related segment and instrument type are copied as plain ints; nothing here checks
            // them against the header.
            m_objTickerPlantScripDetail.m_nRelatedSegmentId = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId;
            m_objTickerPlantScripDetail.m_nRelatedInstrumentType = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType;
            // Creation and update times are copied unchanged, so the destination shows the
            // source's timestamps, not the time of the copy.
            m_objTickerPlantScripDetail.m_nCreationTime = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCreationTime;
            m_objTickerPlantScripDetail.m_nLastUpdateTime = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime;
            m_objTickerPlantScripDetail.m_nUpdateFlag = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag;
            // Record number is copied like the rest, so after the call the destination reports the
            // same record position as the source.
            m_objTickerPlantScripDetail.m_nRecordNo = f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRecordNo;
        }
    }
}
