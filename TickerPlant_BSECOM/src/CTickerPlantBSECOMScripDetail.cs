/*
 * Holds one contract's static reference data. This covers identity codes, symbol and asset names,
 * option type, strike and expiry, lot and tick size, and start and end dates for the contract,
 * tender and delivery. It also holds price, general and lot numerator/denominator pairs,
 * precision, trading currency and many reserve fields. It has no methods beyond the constructor
 * and carries no header; the scrip info class wraps it with one. The constructor sizes nine byte
 * fields, and the remaining byte fields stay null until assigned elsewhere.
 */
namespace TickerPlant_BSECOM
{
    public class CTickerPlantBSECOMScripDetail
    {
        public byte[] m_btInstrumentTypeName;
        public int m_nProductId;
        public int m_nContractTokenNo;
        public int m_nFTCode;
        public int m_nScripCode;
        public int m_nAssetCode;
        public byte[] m_btSymbol;
        /// <summary>
        /// m_btUnderlyingAssetName is one of the byte fields the constructor leaves null. Others
        /// include m_btDeleteFlag, m_btProductDescription, m_btProductMonth,
        /// m_btInstrumentLongName, m_btAssetClass, m_btOptionOnFuture and the byte reserve fields.
        /// </summary>
        public byte[] m_btUnderlyingAssetName;
        public byte[] m_btUnderlyingAssetGroup;
        public byte[] m_btOptionType;
        public int m_nStrikePrice;
        public int m_nExpiryDate;
        public int m_nBaseprice;
        public byte[] m_btAssetDescription;
        public int m_nPriceQuotationQty;
        public byte[] m_btPriceQuotationUnit;
        public double m_nReserve1;
        public double m_nReserve2;
        public byte[] m_btReserve3;
        public double m_nReserve4;
        public int m_nLotSize;
        public int m_nTickSize;
        public int m_nContractTokenNumber1;
        public int m_nContractTokenNumber2;
        public int m_nContractStartDate;
        public int m_nContractEndDate;
        public int m_nTenderStartDate;
        public int m_nTenderEndDate;
        public int m_nDeliveryStartDate;
        public int m_nDeliveryEndDate;
        public int m_nMaturityDate;
        public byte[] m_btReserve5;
        public double m_nReserve6;
        public double m_nReserve7;
        public double m_nReserve8;
        public double m_nReserve9;
        public double m_nReserve10;
        public double m_nReserve11;
        public double m_nReserve12;
        public double m_nReserve13;
        public double m_nReserve14;
        public double m_nReserve15;
        public double m_nReserve16;
        public double m_nReserve17;
        public double m_nReserve18;
        public byte[] m_btReserve19;
        public byte[] m_btDeleteFlag;
        public byte[] m_btProductDescription;
        /// <summary>
        /// Price, general and lot values each come as an int numerator and denominator pair;
        /// nothing in this class divides them or checks the denominator.
        /// </summary>
        public int m_nPriceNumerator;
        public int m_nPriceDenominator;
        public int m_nGeneralNumerator;
        public int m_nGeneralDenominator;
        public int m_nLotNumerator;
        public int m_nLotDenominator;
        public int m_nPrecision;
        public double m_nReserve20;
        public byte[] m_btTradingCurrency;
        public byte[] m_btReserve21;
        public int m_nDeliveryWeight;
        public byte[] m_btDeliveryUnit;
        public byte[] m_btProductMonth;
        public int m_nReserve22;
        public int m_nCapacityGroupID;
        public double m_nReserve23;
        public double m_nReserve24;
        public double m_nReserve25;
        public double m_nReserve26;
        public byte[] m_btReserve27;
        public double m_nReserve28;
        public byte[] m_btInstrumentLongName;
        public int m_nMaximumSingleOrderSize;
        public byte[] m_btTradingUnit;
        /// <summary>
        /// The only long field; the other identifiers are int.
        /// </summary>
        public long m_nInstrumentID;
        public int m_nComplexInstrumentType;
        public int m_nPartitionID;
        public double m_nDeliveryMechanism;
        public double m_nAllowedDeviationQuantity;
        public byte[] m_btAssetClass;
        public byte[] m_btOptionOnFuture;
        public byte[] m_btUnderlyingFutureTokenNO;
        public byte[] m_btContractEndTimeIndicator;
        public byte[] m_btReserve29;
        public int m_nLastUpdateTime;
        public int m_nUpdateFlag;

        public CTickerPlantBSECOMScripDetail()
        {
            // The scrip info copy relies on these sizes: 7 for the instrument type name, 13 for
            // the symbol and 3 for the option type.
            this.m_btInstrumentTypeName = new byte[7];
            this.m_btSymbol = new byte[13];
            this.m_btTradingUnit = new byte[6];
            this.m_btOptionType = new byte[3];
            this.m_btUnderlyingAssetGroup = new byte[23];
            this.m_btAssetDescription = new byte[26];
            this.m_btPriceQuotationUnit = new byte[26];
            this.m_btTradingCurrency = new byte[4];
            this.m_btDeliveryUnit = new byte[6];
        }
    }
}
