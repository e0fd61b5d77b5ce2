using System;
using System.Linq;
using TickerPlant_GeneralFeed;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// This is one scrip master record. Each byte field is its declared length plus one, leaving a
    /// trailing byte for a terminator, e.g. a symbol of 25 characters takes 26 bytes.
    /// </summary>
    public class CTickerPlantGeneralFeedScripDetail
    {
        /// <summary>
        /// Financial Tools Code
        /// </summary>
        public int m_nFTCode;

        /// <summary>
        /// Source from which information is received
        /// e.g. NSE, BSE, OTCEI, Reuters etc
        /// </summary>
        public byte[] m_btSource = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_LEN + 1];

        /// <summary>
        /// Source Flag contains Short Name for all feeds except Forex National Holidays
        /// e.g. SE, BO for Exchange, Mx, Yn for Forex
        /// </summary>
        public byte[] m_btSourceShortName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_SHORT_NAME_LEN + 1];

        /// <summary>
        /// Financial tool at source
        /// e.g. INFY, IBM, INR/USD
        /// </summary>
        public byte[] m_btSymbol = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SYMBOL_LEN + 1];

        /// <summary>
        /// Financial Tool short code at Source
        /// (This field is used for Equity scrips
        /// where there are 20+ character till
        /// INFY, TELCO scrip names, this field
        /// contains the numeric code till equity scrips
        /// in the form of character
        /// e.g. 500040 for INFY and 500030 for TELCO )
        /// This field will be used for Debt scrips to
        /// distinguish between the scrips of opposite order.
        /// e.g.   Buy B5                            Sell  B5
        ///          Info SGSL                            SGSL
        ///          166807                            166807
        /// </summary>
        public byte[] m_btShortSymbol = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SHORT_SYMBOL_LEN + 1];

        /// <summary>
        /// Display symbol as received from source
        /// e.g. INFY, IBM, INR/USD
        /// </summary>
        public byte[] m_btDisplaySymbol = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DISPLAY_SYMBOL_LEN + 1];

        /// <summary>
        /// Financial tool description as received from source
        /// e.g. INFOSYS TECHNLGS, INTL. BUS. MACHN, INDIAN RUPEE / U S DOLLAR
        /// </summary>
        public byte[] m_btLongDescription = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_LONG_DESCRIPTION_LEN + 1];

        /// <summary>
        /// Financial tool short description as received from source
        /// e.g. INFY, IBM, INR/USD
        /// </summary>
        public byte[] m_btShortDescription = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SHORT_DESCRIPTION_LEN + 1];

        //******** Issuer Details
        /// <summary>
        /// Issuer description as received from the source
        /// e.g. CREDIT SUISSE
        /// </summary>
        public byte[] m_btIssuerName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ISSUER_NAME_LEN + 1];

        public byte[] m_btIssuerDesc = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ISSUER_DESC_LEN + 1];

        //******** Instrument Details
        /// <summary>
        /// Instrument  description as received from the source
        /// </summary>
        public byte[] m_btInstrument = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_INSTRUMENT_LEN + 1];

        /// <summary>
        /// This array is sized with the instrument length (7 bytes), but CopyFrom copies the series
        /// length plus one (3 bytes), so bytes 3 to 6 keep whatever they held before.
        /// </summary>
        public byte[] m_btSeries = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_INSTRUMENT_LEN + 1];

        /// <summary>
        /// This array is sized with the instrument length (7 bytes), but CopyFrom copies the market
        /// type length plus one (5 bytes), so the last two bytes are not refreshed.
        /// </summary>
        public byte[] m_btMarketType = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_INSTRUMENT_LEN + 1];

        /// <summary>
        /// The strike price is an int like the other prices, so any fractional part has to be
        /// scaled by the price multiplier.
        /// </summary>
        public int m_nStrikePrice;

        public byte[] m_btOptionType = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_OPTION_TYPE_LEN + 1];

        //******** Trading Dates
        public int m_nExpiryDate;

        public int m_nMaturityDate;

        public int m_nSettlementDate;

        public int m_nListingDate;

        public int m_nDeliveryStartDate;

        public int m_nDeliveryEndDate;

        public int m_nTenderPeriodStartDate;

        public int m_nTenderPeriodEndDate;

        public byte[] m_btISIN = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ISIN_LEN + 1];

        public int m_nCouponRate;

        public byte[] m_btTenor = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_TENOR_LEN + 1];

        public byte[] m_btRatings = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_RATINGS_LEN + 1];

        public byte[] m_btSettlementIndicator = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SETTLEMENT_INDICATOR_LEN + 1];

        public byte[] m_btBookIndicator = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_BOOK_INDICATOR_LEN + 1];

        public int m_nInstrumentIdentifier;
        public int m_nIdentifieroftheUnderlying;
        /// <summary>
        /// The price multiplier is a 16-bit value; the touchline record carries the same Int16 type
        /// so the two can be copied directly.
        /// </summary>
        public Int16 m_nPriceMultiplier;
        public int m_nConversionMultiplier;
        public int m_nContributorCode;
        public int m_nRegionCode;
        public int m_nCityCode;

        /// <summary>
        /// Lot size at which the Futures contract are
        /// traded in the market
        /// This is based on the development of F&O.
        /// </summary>
        public int m_nRegularLot;

        /// <summary>
        /// Minimum tick size for which price quote is revised
        /// F&O is having 0.05 paise
        /// Equity is 0.01 paise
        /// Debt is 1 paisa
        /// Forex is 1 paisa
        /// no/0 is for currency futures
        /// </summary>
        public int m_nTickSize;

        /// <summary>
        /// Face Value is the authorised capital of the company
        /// which is divided equally into number of shares
        /// at a value of Rs. 10/-. The minimum requirement
        /// is that many number of shares should be issued
        /// which is equal to the nominal value of the
        /// authorized captilal as per the Company's Act.
        /// </summary>
        public int m_nFaceValue;

        /// <summary>
        /// Issue capital is the only double in this record, since an amount this size could exceed
        /// the int range used by the other numeric fields.
        /// </summary>
        public double m_nIssueCapital;

        public byte[] m_btDailyPriceRange = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DAILY_PRICE_RANGE_LEN + 1];

        public byte[] m_btUnderlyingName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_UNDERLYING_NAME_LEN + 1];

        public byte[] m_btSectorOrGroup = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SECTOR_OR_GROUP_LEN + 1];

        public byte[] m_btCategory = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_CATEGORY_LEN + 1];

        public byte[] m_btSubCategory = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SUB_CATEGORY_LEN + 1];

        public byte[] m_btGrade = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_GRADE_LEN + 1];

        public byte[] m_btTradingUnit = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_TRADING_UNIT_LEN + 1];

        public byte[] m_btDeliveryUnit = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DELIVERY_UNIT_LEN + 1];

        public byte[] m_btArrivalUnit = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_ARRIVAL_UNIT_LEN + 1];

        public byte[] m_btPriceQuotationUnit = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_PRICE_QUOTATION_UNIT_LEN + 1];

        public byte[] m_btMandiName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_MANDI_NAME_LEN + 1];

        public byte[] m_btLocation = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_LOCATION_LEN + 1];

        public byte[] m_btCountryName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COUNTRY_NAME_LEN + 1];

        public byte[] m_btCompanyName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COMPANY_NAME_LEN + 1];

        public byte[] m_btCouponFrequency = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COUPON_FREQUENCY_LEN + 1];

        /// <summary>
        /// The mandi source name is the widest text field, at 100 characters plus a terminator.
        /// </summary>
        public byte[] m_btMandiSourceName = new byte[CGeneralFeedConstants.INFOFEED_MANDI_SOURCE_NAME + 1];

        public byte[] m_btVariety = new byte[CGeneralFeedConstants.INFOFEED_MANDI_VARIETY + 1];

        public byte[] m_btCommodity = new byte[CGeneralFeedConstants.INFOFEED_MANDI_COMMODITY + 1];

        public byte[] m_btMandiState = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_MANDI_STATE_LEN + 1];

        public int m_nRelatedSegmentId;
        public int m_nRelatedInstrumentType;

        /// <summary>
        /// This would be Creation Time as received from BSE.
        /// </summary>
        public int m_nCreationTime;

        /// <summary>
        /// This would be Processing Time in our system.
        /// </summary>
        public int m_nLastUpdateTime;

        public int m_nUpdateFlag;

        /// <summary>
        /// Record No starts from 0 to maximum number of scrips
        /// </summary>
        public int m_nRecordNo;
    }
}
