using System;
using TickerPlant_Common;
using System.Data;
using TickerPlant_BSEINX;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        // These fields repeat the ones of TickerPlant_UI/CCommonFeedDataInfo.cs, which holds the fuller
        // set and the constructor (its header field is m_objLorvaDexMsgHeader): left out here,
        // the CopyFrom overloads below stay.
#if CCOMMONFEEDDATAINFO_7_FIELDS
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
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
        public long m_nPreviousCloseRate;
        public long m_nOpenInterest;
        public int m_nContractExpiry;
        public double m_nStrikePrice;
        public byte[] m_btOptionType;
        public byte[] m_btInstrument;
        public double m_nPriceMultiplier;
        public double m_nStrikePriceMultiplier;
        public int m_nExpiryDate;
        public int m_nMsgType;
        public int m_nContractType;
        public double m_nTotalTurnover;
        public CTickerPlantBestBuySell[] m_objBestBuySell;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevWAP;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nPreviousOpenInterest;
        public double m_nPrevHigh;
        public double m_nPrevLow;
        public int m_nAssetToken;
        public byte[] m_btProductCode;
        public int m_nMarketLot;
        public byte[] m_btInstrumentName;
		public double m_nValue;
#endif

        public void CopyFrom(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
        {
            // The header and each of the five entries of m_objBestBuySell are written into
            // existing objects, so the caller must create them before either CopyFrom is called.
            // Otherwise a NullReferenceException is thrown here.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode;
            // m_btOptionType must already hold at least 3 bytes. Only the first 3 bytes of the
            // feed's option type are copied; any later bytes in the target keep their earlier
            // values.
            Buffer.BlockCopy(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nHighRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate;
            m_nContractType = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo;
            m_nOpenRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate;
            m_nLastTradeRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate;
            m_nPreviousCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate;
            m_nContractExpiry = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate;
            m_nAssetToken = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode;
            m_nLastTradedQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty;
            m_nStrikePrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice;
            m_nTradedVolume = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume;
            m_nLastTradedQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty;
            m_nNoOfTrades = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades;
            // The cast to long drops any fractional part of the traded value before it is stored
            // as a double.
            m_nValue = (long)f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue;

            // Exactly five depth levels are copied, so both the feed array and m_objBestBuySell
            // must hold at least five entries. The feed's per-price order counts go into the _USE
            // count fields.
            for (int nCounter = 0; nCounter < 5; nCounter++)
            {
                m_objBestBuySell[nCounter].m_nBuyQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCounter].m_nBuyQty;
                m_objBestBuySell[nCounter].m_nBuyRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCounter].m_nBuyRate;
                m_objBestBuySell[nCounter].m_nNoOfBuyOrders_USE = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCounter].m_nNoOfBuyAtPrice;
                m_objBestBuySell[nCounter].m_nNoOfSellOrders_USE = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCounter].m_nNoOfAskAtPrice;
                m_objBestBuySell[nCounter].m_nSellQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCounter].m_nSellQty;
                m_objBestBuySell[nCounter].m_nSellRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCounter].m_nSellRate;
            }

            m_nPriceMultiplier = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPriceMultiplier;

            string strSymbol = "";
            string strOptionType = "";
            string strStrikePrice = "";
            // m_btInstrument, m_btSymbol and m_btProductCode take the feed's array references
            // rather than copies, so later changes to the source arrays show through in this
            // record.
            m_btInstrument = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName;
            // The option type is trimmed of trailing null bytes before it is compared, so a padded
            // "XX\0" still matches "XX" and an all-null field matches "".
            strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType);
            m_btSymbol = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol;

            if (m_nStrikePrice != 0)
            {
                // The strike arrives scaled by 10000, so a raw value of 1825000 displays as
                // "182.5000". The formatted text always has four decimals so that strikes line up
                // in the contract name. A zero strike leaves the text empty.
                strStrikePrice = (Math.Round((f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice) / 10000d, 4)).ToString("0.0000");
            }
            // Expiry dates arrive as a count of seconds since 1 January 1980, not since the Unix
            // epoch; for example, 86400 becomes 02JAN1980. The time part is dropped by the
            // "ddMMMyyyy" format, and ToUpper turns the month abbreviation into capitals such as
            // JAN.
            DateTime dt = new DateTime(1980, 1, 1);
            string strExpiry = dt.AddSeconds(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate).ToString("ddMMMyyyy").ToUpper();
            // The instrument name decides the contract name format. EQUITY gives "symbol EQ". An
            // option type of "XX" gives "symbol expiry". An empty option type gives the bare
            // symbol. Anything else gives "symbol expiry strike type". EQUITY is tested first, so
            // an equity record never uses the option type branches.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName) == "EQUITY")
            {
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " EQ";
            }
            else if (strOptionType=="XX")
            {
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " " + strExpiry;
            }

            else if (strOptionType == "")
            {
                
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol);
            }

            else
            {
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " " + strExpiry +" "+ strStrikePrice + " " + strOptionType;
            }
            
            // The contract name is stored as ASCII bytes, so any non-ASCII character in the symbol
            // becomes '?'.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbol);
            m_btProductCode = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName;
            m_nWeek52HighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice;
            m_nPreviousOpenInterest = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest;
            m_nPrevHigh = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenPrice;
            m_nWeekClosePrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekLowPrice;
            m_nWeekTotalTradedQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekTotalTradedValue;
            // Turnover is the traded value divided by 100 and rounded to four places; for example,
            // 1234567 becomes 12345.67.
            m_nTotalTurnover = Math.Round((f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue / 100d), 4);
            m_nLifeTimeHighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeLowPrice;
            m_nPrevWAP = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevWAP;
            // This records the 1/10000 scale that the strike price carries in the feed, matching
            // the division above.
            m_nStrikePriceMultiplier = 0.0001;
            m_nNoOfTrades = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades;
            m_nTradedValue = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue;
            m_nTradedVolume = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume;
            // Both CopyFrom methods set the same message type, 1, so it does not tell a market
            // picture record from an open interest record.
            m_nMsgType = 1;
            m_btSymbol = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol;
            m_nMarketLot = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMarketLot;
            m_nExpiryDate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate;
        }

        /// <summary>
        /// This fills only the identity, expiry, strike, contract name and open interest fields.
        /// Price, depth and volume fields keep whatever values they held before.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBSEINXOpenInterestInfo.m_nFTCode;
            m_nAssetToken = f_objTickerPlantBSEINXOpenInterestInfo.m_nAssetCode;
            Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            // This copies exactly 13 bytes of asset symbol and 3 bytes of option type into buffers
            // the caller must already have allocated. If either buffer is shorter, or either
            // source array is shorter, BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_btAssetSymbol, 0, m_btSymbol, 0, 13);
            m_nExpiryDate = f_objTickerPlantBSEINXOpenInterestInfo.m_nExpiryDate;
            m_nContractExpiry = m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantBSEINXOpenInterestInfo.m_nStrikePrice;
            
            string strSymbol = "";
            string strOptionType = "";
            string strStrikePrice = "";

            DateTime dt = new DateTime(1980, 1, 1);
            // In the open interest message, "XX" is the only option type that is blanked. The name
            // always keeps the expiry and both separating spaces, so a future shows as "symbol
            // expiry  " with trailing blanks rather than using the shorter market picture format.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXOpenInterestInfo.m_btOptionType) != "XX")
            {
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXOpenInterestInfo.m_btOptionType);
            }
            if (m_nStrikePrice != 0)
            {
                // The strike is scaled by 10000 and printed with four decimals, as in the market
                // picture path, so the same contract gets the same strike text in both.
                strStrikePrice = (Math.Round((f_objTickerPlantBSEINXOpenInterestInfo.m_nStrikePrice) / 10000d, 4)).ToString("0.0000");
            }
            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXOpenInterestInfo.m_btAssetSymbol) + " " + dt.AddSeconds(f_objTickerPlantBSEINXOpenInterestInfo.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOptionType;
           
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbol);
            m_nMsgType = 1;
            m_nOpenInterest = f_objTickerPlantBSEINXOpenInterestInfo.m_nOpenInterestQty;
        }
    }
}
