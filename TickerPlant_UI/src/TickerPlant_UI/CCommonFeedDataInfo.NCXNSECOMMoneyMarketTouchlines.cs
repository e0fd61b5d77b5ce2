using System;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Text;
using System.Data;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_NSECOM;
using TickerPlant_MoneyMarket;
using TickerPlant_CCIL;

namespace TickerPlant_UI
{
    /// <summary>
    /// Common quote record that each CopyFrom overload fills from one feed's touchline. Each
    /// overload sets only some fields, so fields it skips keep whatever the previous CopyFrom left
    /// in them. The header object, m_objBestBuySell with enough levels, and the fixed-size byte
    /// arrays must already be allocated before a CopyFrom call, because every overload writes into
    /// them in place.
    /// </summary>
    public partial class CCommonFeedDataInfo
    {
        // These fields repeat the ones of TickerPlant_UI/CCommonFeedDataInfo.cs, which holds the fuller
        // set (same names and types) and the constructor: left out here, the CopyFrom overloads below stay.
#if CCOMMONFEEDDATAINFO_5_FIELDS
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbolInfo;
        public byte[] m_btSymbol;
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
        public int m_nNoOfTrades;
        public int m_nTradedVolume;
        public long m_nTradedValue;
        public double m_nLastTradedQty;
        public int m_nLastTradeRate;
        public long m_nTotalBuyQty;
        public long m_nTotalSellQty;
        public int m_nWeightedAverage;
        public long m_nPreviousCloseRate;
        public long m_nOpenInterest;
        public long m_nNetChange;
        public long m_nPercentageChange;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nContractExpiry;
        public double m_nStrikePrice;
        public byte[] m_btOptionType;
        public byte[] m_btLastTradedTime;
        public byte[] m_btRateUnit;
        public byte[] m_btInstrument;
        public byte m_btMarketType;
        public double m_nPriceMultiplier;
        public byte[] m_btExchangeSymbol;
        public byte m_btSecurityStatus;
        public int m_nExpiryDate;
        public int m_nMsgType;
        public int m_nContributorCode;
        public int m_nRegionCode;
        public int m_nCityCode;
        public int m_nLastTradedTime;
        public int m_nPreviousClosePrice;
        public byte[] m_btInstrumentIndicator;

        public long m_nMaturityDate;
        public double m_nWeightedAvgYieldRate;
        public byte[] m_btSettlementIndicator;
        public double m_nLastTradePrice;
        public double m_nLastTradedYieldRate;
        public double m_nTotalTradeQuantity;
        public double m_nTradedVolume_CCIL;
        public int m_nContractSeqNumber;
        public int m_nRateSerialNumber;
        public int m_nTotalLendQty;
        public int m_nTotalBorrowQty;
        public int m_nDealSeqNumber;
        public byte[] m_btBorrowLendIndicator;
        
        public byte[] m_btInstrumentIdentity;

        public int m_nBestBuyOrderPrice;
        public int m_nBestBuyOrderQty;
        public int m_nBestSellOrderPrice;
        public int m_nBestSellOrderQty;
        public int m_nTotalTradedQty;
        public int m_nAverageTradedPrice;
        public double m_nTotalTurnover;

        public CTickerPlantBestBuySell[] m_objBestBuySell;
        public byte[] m_btPriceQuotationUnit;
        public int m_nPrevOI;
        public byte[] m_btMCXSEDisplaySymbol;
        public double m_nPrevHigh;
        public double m_nPrevLow;
        public int m_nChangeInOI;
        public int m_nNetChangeInOI;
        public long m_nCumOIForAllExp;
        public long m_nCumVolForAllExp;
#endif

        public void CopyFrom(CTickerPlantMCXSEIRDTouchline f_objLorvaDexMCXSEIRDTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMsgHeader);

            this.m_nFTCode = f_objLorvaDexMCXSEIRDTouchline.m_nFTCode;

            System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSESymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nHighRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate;
            this.m_nOpenInterest = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEOpenInterest;
            this.m_nLowRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate;
            this.m_nCloseRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate;
            this.m_nOpenRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEOpenRate;
            // The last trade rate is taken from the close rate, because this touchline has no
            // separate last-price field.
            this.m_nLastTradeRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate;
            this.m_nOpenInterest = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEOpenInterest;
            this.m_nPreviousCloseRate = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEPreviousCloseRate;

            System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSELastTradedTime, 0, this.m_btLastTradedTime, 0, 26);
            System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSERateUnit, 0, this.m_btRateUnit, 0, 6);

            this.m_nContractExpiry = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEContractExpiry;
            this.m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying;
            this.m_nInstrumentIdentifier = f_objLorvaDexMCXSEIRDTouchline.m_nInstrumentIdentifier;
            // This value is overwritten further down by the last traded volume. Only the later
            // assignment takes effect.
            this.m_nLastTradedQty = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded;
            this.m_nStrikePrice = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEStrikePrice;

            this.m_nWeightedAverage = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEAverageTradedRate;
            this.m_nAverageTradedPrice = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEAverageTradedRate;
            this.m_nTradedValue = Convert.ToInt64(f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEValue);
            this.m_nTradedVolume = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded;
            this.m_nNoOfTrades = f_objLorvaDexMCXSEIRDTouchline.m_nNumberOfTrades;

            // Convert.ToInt32 throws OverflowException when the quantity is beyond the int range,
            // even though the target field is long.
            this.m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexMCXSEIRDTouchline.m_nTotalBidQty);
            this.m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexMCXSEIRDTouchline.m_nTotalAskQty);

            // Only the first bid and ask level of the MCX-SE touchline is copied into level 0.
            this.m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[0].m_nBestBidVolume;
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[0].m_nBestBidRate;
            this.m_objBestBuySell[0].m_nSellQty = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[0].m_nBestAskVolume;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[0].m_nBestAskRate;

            // Prices on this feed are scaled integers. Multiply by 0.0001 to display them, so a
            // raw 10250 shows as 1.025.
            this.m_nPriceMultiplier = 0.0001;
            this.m_nLastTradedQty = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSELastTradedVolume;

            // Contract expiry on this feed is counted in seconds from 1970-01-01. The NCX and
            // NSECOM feeds count from 1980-01-01, so the two epochs must not be mixed.
            DateTime nfnObjDate = new DateTime(1970, 1, 1);

            String strDisplaySymbol = "";
            // An expiry of 0 means the contract has no expiry, so the display name is the symbol
            // alone and no date is added.
            if (f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEContractExpiry != 0)
            {
                // The display name is the symbol plus expiry as ddMMMyyyy in upper case, for
                // example "XYZ 27JUN2024". The month name comes from the current culture.
                strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEDisplaySymbol) + " " + nfnObjDate.AddSeconds(f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
            }
            else
            {
                strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEDisplaySymbol);
            }

            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(strDisplaySymbol);
            byte[] btNCXSymInfo;
            // Only instrument type 1 sets the instrument tag. For any other type, m_btInstrument
            // keeps its earlier bytes.
            if (f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                btNCXSymInfo = Encoding.ASCII.GetBytes("FUTCUR");
                // Copies six bytes over the start of m_btInstrument. Any bytes after them are left
                // in place, so an older, longer tag can still show through.
                System.Buffer.BlockCopy(btNCXSymInfo, 0, this.m_btInstrument, 0, btNCXSymInfo.Length);
            }

            m_nMsgType = 1;
            // Net change stays in the feed's raw scaled price units, the same as the close and
            // previous-close fields.
            m_nNetChange = m_nCloseRate - f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEPreviousCloseRate;
            // Percentage change is stored scaled by 10000, i.e. hundredths of a percent. For close
            // 10250 and previous close 10000: 250 / 10000 * 100 * 100 = 250, read as 2.50%. A
            // previous close of 0 gives a change of 0.
            m_nPercentageChange = (m_nPreviousCloseRate == 0) ? 0 : (int)Math.Round((m_nCloseRate - m_nPreviousCloseRate) / Math.Abs((double)m_nPreviousCloseRate) * 100 * 100);

            this.m_nPrevOI = f_objLorvaDexMCXSEIRDTouchline.m_nPreviousOI;
            this.m_btMCXSEDisplaySymbol = f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEDisplaySymbol;
            this.m_nPrevHigh = f_objLorvaDexMCXSEIRDTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexMCXSEIRDTouchline.m_nPrevLow;
        }

        public void CopyFrom(CTickerPlantNCXFAOTouchline f_objLorvaDexNCXFAOTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader);

            this.m_nFTCode = f_objLorvaDexNCXFAOTouchline.m_nFTCode;
            // Fixed field widths (7, 3, 11) follow the feed layout. The destination arrays must be
            // at least that long or BlockCopy throws ArgumentException.
            System.Buffer.BlockCopy(f_objLorvaDexNCXFAOTouchline.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            this.m_btMarketType = f_objLorvaDexNCXFAOTouchline.m_btMarketType;
            System.Buffer.BlockCopy(f_objLorvaDexNCXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexNCXFAOTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_btSecurityStatus = f_objLorvaDexNCXFAOTouchline.m_btSecurityStatus;
            this.m_nExpiryDate = f_objLorvaDexNCXFAOTouchline.m_nExpiryDate;
            this.m_nContractExpiry = m_nExpiryDate;
            this.m_nHighRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice;
            this.m_nLowRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice;
            this.m_nOpenRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice;
            this.m_nLastTradeRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice;
            // The strike price arrives scaled by 10000. A raw value of 12345000 becomes 1234.5.
            this.m_nStrikePrice = Math.Round((double)(f_objLorvaDexNCXFAOTouchline.m_nStrikePrice / (double)10000), 4);

            this.m_nPreviousCloseRate = f_objLorvaDexNCXFAOTouchline.m_nPreviousClosePrice;
            this.m_nTradedVolume = f_objLorvaDexNCXFAOTouchline.m_nTotalTradedQty;
            this.m_nPriceMultiplier = 0.0001;

            // The NCX touchline carries five depth levels per side, so m_objBestBuySell must hold
            // at least five entries or this indexing throws.
            for (int nLevelIndex = 0; nLevelIndex < 5; nLevelIndex++)
            {
                this.m_objBestBuySell[nLevelIndex].m_nBuyQty = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[nLevelIndex].m_nBestBuyOrderQty;
                this.m_objBestBuySell[nLevelIndex].m_nBuyRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[nLevelIndex].m_nBestBuyOrderPrice;
            }
            for (int nLevelIndex = 0; nLevelIndex < 5; nLevelIndex++)
            {
                this.m_objBestBuySell[nLevelIndex].m_nSellQty = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[nLevelIndex].m_nBestSellOrderQty;
                this.m_objBestBuySell[nLevelIndex].m_nSellRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[nLevelIndex].m_nBestSellOrderPrice;
            }

            this.m_nTotalBuyQty = f_objLorvaDexNCXFAOTouchline.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objLorvaDexNCXFAOTouchline.m_nTotalSellQty;
            this.m_nAverageTradedPrice = f_objLorvaDexNCXFAOTouchline.m_nAverageTradedPrice;
            // Turnover comes in hundredths. A raw 1234567 becomes 12345.67.
            this.m_nTotalTurnover = (double)f_objLorvaDexNCXFAOTouchline.m_nTotalTurnover / 100d;
            m_nNetChange = m_nCloseRate - f_objLorvaDexNCXFAOTouchline.m_nPreviousClosePrice;
            // Same scaling by 10000 as the other feeds, but truncated toward zero instead of
            // rounded. Close 10249 against previous 10000 gives 249, not 249.9. The divisor is not
            // made absolute here, so a negative previous close flips the sign.
            m_nPercentageChange = (m_nPreviousCloseRate == 0) ? 0 : (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100d * 100d);
            String strDisplaySymbol = "";
            String strOptionType = "";
            String strStrikePrice = "";
            // Expiry for this feed counts seconds from 1980-01-01, not from the Unix epoch. An
            // expiry of 0 prints as 01JAN1980.
            DateTime nfnObjDate = new DateTime(1980, 1, 1);
            // The option type "XX" stands for no option and is left out of the display name. When
            // both the strike and the option type are empty, the name keeps trailing spaces.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXFAOTouchline.m_btOptionType).ToString() != "XX")
            {
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXFAOTouchline.m_btOptionType).ToString();
            }
            // Here m_nStrikePrice is the value already scaled above, so any nonzero raw strike
            // adds a strike to the display name.
            if (m_nStrikePrice != 0)
            {
                // The strike is printed with four decimals, so a raw 12345000 shows as
                // "1234.5000".
                double dValue = Math.Round((double)f_objLorvaDexNCXFAOTouchline.m_nStrikePrice / 10000d, 4);
                strStrikePrice = dValue.ToString("0.0000");
            }
            // Display name format: symbol, expiry, strike and option type, separated by single
            // spaces.
            strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXFAOTouchline.m_btSymbol) + " " + nfnObjDate.AddSeconds(f_objLorvaDexNCXFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOptionType;
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(strDisplaySymbol);
            this.m_nPrevOI = f_objLorvaDexNCXFAOTouchline.m_nPreviousOI;
            this.m_nMsgType = 1;

            this.m_btPriceQuotationUnit = f_objLorvaDexNCXFAOTouchline.m_btPriceQuotationUnit;
            this.m_nPrevHigh = f_objLorvaDexNCXFAOTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexNCXFAOTouchline.m_nPrevLow;
            this.m_nChangeInOI = f_objLorvaDexNCXFAOTouchline.m_nChangeInOI;
            this.m_nNetChangeInOI = f_objLorvaDexNCXFAOTouchline.m_nNetChangeInOI;
            this.m_nCumOIForAllExp = f_objLorvaDexNCXFAOTouchline.m_nCumOIForAllExp;
            this.m_nCumVolForAllExp = f_objLorvaDexNCXFAOTouchline.m_nCumVolForAllExp;
        }

        public void CopyFrom(CTickerPlantNSECOMFAOTouchline f_objLorvaDexNSECOMFAOTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantMsgHeader);

            this.m_nFTCode = f_objLorvaDexNSECOMFAOTouchline.m_nFTCode;
            System.Buffer.BlockCopy(f_objLorvaDexNSECOMFAOTouchline.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            this.m_btMarketType = f_objLorvaDexNSECOMFAOTouchline.m_btMarketType;
            System.Buffer.BlockCopy(f_objLorvaDexNSECOMFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexNSECOMFAOTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_nExpiryDate = f_objLorvaDexNSECOMFAOTouchline.m_nExpiryDate;
            this.m_nContractExpiry = m_nExpiryDate;
            this.m_nHighRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice;
            this.m_nLowRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice;
            this.m_nOpenRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice;
            this.m_nLastTradeRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice;
            this.m_nStrikePrice = Math.Round((double)(f_objLorvaDexNSECOMFAOTouchline.m_nStrikePrice / 10000d), 4);

            this.m_nPreviousCloseRate = f_objLorvaDexNSECOMFAOTouchline.m_nPreviousClosePrice;
            this.m_nTradedVolume = f_objLorvaDexNSECOMFAOTouchline.m_nTotalTradedQty;

            // The NSECOM touchline carries a single best buy and best sell level, so only level 0
            // is written. Levels 1 to 4 keep their earlier values.
            this.m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderQty;
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice;

            this.m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderQty;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderPrice;

            this.m_nTotalBuyQty = f_objLorvaDexNSECOMFAOTouchline.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objLorvaDexNSECOMFAOTouchline.m_nTotalSellQty;
            this.m_nAverageTradedPrice = f_objLorvaDexNSECOMFAOTouchline.m_nAverageTradedPrice;
            this.m_nTotalTurnover = (double)f_objLorvaDexNSECOMFAOTouchline.m_nTotalTurnover / 100d;
            m_nNetChange = m_nCloseRate - f_objLorvaDexNSECOMFAOTouchline.m_nPreviousClosePrice;
            m_nPercentageChange = (m_nPreviousCloseRate == 0) ? 0 : (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100d * 100d);

            String strDisplaySymbol = "";
            String strOptionType = "";
            String strStrikePrice = "";
            DateTime nfnObjDate = new DateTime(1980, 1, 1);
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECOMFAOTouchline.m_btOptionType).ToString() != "XX")
            {
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECOMFAOTouchline.m_btOptionType).ToString();
            }
            if (m_nStrikePrice != 0)
            {
                // Unlike m_nStrikePrice above, which divides by 10000, the displayed strike here
                // divides by 100. The same raw 12345000 shows as "123450.0000".
                double dValue = Math.Round((double)f_objLorvaDexNSECOMFAOTouchline.m_nStrikePrice / 100d, 2);
                strStrikePrice = dValue.ToString("0.0000");
            }
            // Display name format: symbol, expiry, strike and option type, separated by single
            // spaces, built the same way as for NCX.
            strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECOMFAOTouchline.m_btSymbol) + " " + nfnObjDate.AddSeconds(f_objLorvaDexNSECOMFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOptionType;
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(strDisplaySymbol);
            this.m_nPrevOI = f_objLorvaDexNSECOMFAOTouchline.m_nPreviousOI;
            this.m_nMsgType = 1;

            this.m_nPrevHigh = f_objLorvaDexNSECOMFAOTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexNSECOMFAOTouchline.m_nPrevLow;
        }

        public void CopyFrom(CTickerPlantMoneyMarketTouchline f_objLorvaDexMoneyMarketTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMsgHeader);
            this.m_nCityCode = f_objLorvaDexMoneyMarketTouchline.m_nCityCode;
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexMoneyMarketTouchline.m_nBidRate;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexMoneyMarketTouchline.m_nAskRate;
            this.m_nContributorCode = f_objLorvaDexMoneyMarketTouchline.m_nContributorCode;
            this.m_nFTCode = f_objLorvaDexMoneyMarketTouchline.m_nFTCode;
            this.m_nLastTradeRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate;
            this.m_nLastTradedTime = f_objLorvaDexMoneyMarketTouchline.m_nLastTradedTime;
            this.m_nNetChange = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate - f_objLorvaDexMoneyMarketTouchline.m_nPreviousCloseRate;
            // Integer division by zero would throw here, unlike the double arithmetic used for the
            // other feeds.
            if (f_objLorvaDexMoneyMarketTouchline.m_nPreviousCloseRate != 0)
            {
                // This division stays integral and unscaled, so any change smaller than the
                // previous close gives 0. For example, (510 - 500) / 500 = 0. The zero guard above
                // only prevents a DivideByZeroException; when it is skipped, m_nPercentageChange
                // keeps its earlier value.
                this.m_nPercentageChange = (f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate - f_objLorvaDexMoneyMarketTouchline.m_nPreviousCloseRate) / f_objLorvaDexMoneyMarketTouchline.m_nPreviousCloseRate;
            }
            // The net and percentage change above read the previous close straight from the feed,
            // so setting this field after them does not change their results.
            this.m_nPreviousCloseRate = f_objLorvaDexMoneyMarketTouchline.m_nPreviousCloseRate;
            this.m_nPriceMultiplier = f_objLorvaDexMoneyMarketTouchline.m_nPriceMultiplier;
            this.m_nRegionCode = f_objLorvaDexMoneyMarketTouchline.m_nRegionCode;
            this.m_nOpenRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nOpenRate;
            this.m_nHighRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nLowRate;
            this.m_nCloseRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate;

            // This replaces the array reference rather than copying into it. Any other holder of
            // the old array does not see "MONEY".
            this.m_btInstrument = Encoding.ASCII.GetBytes("MONEY");
            // The exchange symbol has a fixed width of 21 bytes. Both arrays must hold at least 21
            // bytes.
            Buffer.BlockCopy(f_objLorvaDexMoneyMarketTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);

            String strSymboInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMoneyMarketTouchline.m_btSymbolInfo);
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymboInfo);
        }

        public void CopyFrom(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objLorvaDexCCILRBINDSCALLMONEYTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader);

            this.m_nFTCode = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nFTCode;

            // When the feed sends a multiplier of 0, the default of 0.0001 is used. Without it,
            // every displayed price would be 0.
            if (f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier == 0)
            {
                this.m_nPriceMultiplier = 0.0001;
            }
            else
            {
                this.m_nPriceMultiplier = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier;
            }

            // Rates are rounded to integers here through Convert.ToInt32, which rounds halves to
            // even. They throw on overflow.
            this.m_nLastTradedYieldRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nLastTradedRate);
            this.m_nLastTradeRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate);
            this.m_nLastTradePrice = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate);
            this.m_nLastTradedQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nLastTradedQuantity);
            this.m_nLastTradedTime = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nLastTradeTimeStamp;
            this.m_nMaturityDate = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nMaturityDate;
            this.m_nWeightedAvgYieldRate = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate;

            this.m_nOpenRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nOpenTradeRate);
            this.m_nCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate);
            this.m_nHighRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nHighTradeRate);
            this.m_nLowRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nLowTradeRate);
            this.m_nContractSeqNumber = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nContractSeqNumber);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_btBorrowLendIndicator, 0, this.m_btBorrowLendIndicator, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, 0, this.m_btSettlementIndicator, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator, 0, this.m_btInstrumentIndicator, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, 0, this.m_btInstrumentIdentity, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, 0, this.m_btSettlementIndicator, 0, 5);
            this.m_nRateSerialNumber = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_nRateSerialNumber);
            this.m_nTotalLendQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity);
            // Borrow and lend are mapped onto the common buy and sell sides: total lend becomes
            // the sell quantity and total borrow the buy quantity. The best five below follow the
            // same mapping.
            this.m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity);
            this.m_nTotalBorrowQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity);
            this.m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity);
            this.m_nTradedVolume_CCIL = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity);
            this.m_nTotalTradeQuantity = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity;
            this.m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nPreviousCloseRate);
            this.m_nDealSeqNumber = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nDealSeqNumber);

            // Substring(0, 2) throws when the trimmed settlement indicator is shorter than two
            // characters, for example when it is empty.
            String strSettlementIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator).Substring(0, 2);
            this.m_objBestBuySell[0].m_nBuyQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestBorrowQuantity);
            // The double copy of each quantity keeps the full value for display even where the int
            // copy is rounded.
            this.m_objBestBuySell[0].m_nBuyQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestBorrowQuantity);
            this.m_objBestBuySell[0].m_nBuyRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestBorrowRate);
            this.m_objBestBuySell[0].m_nSellQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestLendQuantity);
            this.m_objBestBuySell[0].m_nSellQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestLendQuantity);
            this.m_objBestBuySell[0].m_nSellRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestLendRate);

            String strInstrumentIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator);
            String strInstrumentIdentifier = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity);

            // "T0" and "T1" are shown as "T+0" and "T+1". Any other code appears exactly as it was
            // received.
            if (strSettlementIndicator == "T0")
            {
                strSettlementIndicator = "T+0";
            }
            else if (strSettlementIndicator == "T1")
            {
                strSettlementIndicator = "T+1";
            }
            // Display name format: identity, the fixed label, instrument indicator and settlement,
            // separated by single spaces.
            String strDisplaySymbol = strInstrumentIdentifier + " " + "NDS CALL MONEY" + " " + strInstrumentIndicator + " " + strSettlementIndicator;
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(strDisplaySymbol);
            // Every overload sets the message type to 1 except the money-market one, which leaves
            // the earlier value unchanged.
            this.m_nMsgType = 1;
        }
    }
}
