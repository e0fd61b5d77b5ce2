/*
 * Fills this shared feed record from five kinds of exchange ticker-plant messages, with one
 * CopyFrom overload for each: GBOT and BFX FAO touchlines, BFX and GBOT indexes, and a BCX FAO
 * market picture. Each overload copies the message header first, then prices, quantities, depth
 * and fixed-width byte fields into the same instance fields. Some values are derived rather than
 * copied: net change, percentage change, a price multiplier built from an exponent, and, for BCX,
 * a description string. An overload leaves untouched any field it does not write, so a reused
 * record keeps those values from whatever earlier call set them.
 */
using System;
using System.Text;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        /// <summary>
        /// Copies a GBOT FAO touchline into this record and marks it as message type 1. Every
        /// Buffer.BlockCopy here writes into destination arrays that already exist, so each one
        /// must hold at least the byte count given. Each source array must also hold at least that
        /// many bytes, or BlockCopy throws ArgumentException.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline)
        {
            // The header is copied before any other field, so it reflects this message even if a
            // later copy throws.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader);//Done

            m_nFTCode = f_objTickerPlantGBOTFAOTouchline.m_nFTCode;//Done

            m_nHighRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice;//Done
            m_nOpenRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nOpenPrice;//Done
            m_nLowRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice;//Done
            m_nCloseRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice;//Done
            // The last trade rate comes from the OHLC close price. The message's m_nLTP field is
            // read only for the net change below.
            m_nLastTradeRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice;//Done
            m_nPreviousCloseRate = f_objTickerPlantGBOTFAOTouchline.m_nPCP;//Done
            // These are fixed widths of 21 bytes for the last traded time and 3 bytes for the
            // option type. A shorter source or destination array makes BlockCopy throw.
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);//Done
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);//Done
            m_nContractExpiry = f_objTickerPlantGBOTFAOTouchline.m_nExpiryDate;//Done
            m_nIdentifierOfTheUnderlying = f_objTickerPlantGBOTFAOTouchline.m_nIdentifierOfTheUnderlying;//Done
            m_nInstrumentIdentifier = f_objTickerPlantGBOTFAOTouchline.m_nInstrumentIdentifier;//Done
            m_nTotalBuyQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalBidQty;//Done
            m_nTotalSellQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalAskQty;//Done
            m_nNoOfTrades = f_objTickerPlantGBOTFAOTouchline.m_nNumberOfTrades;//Done
            m_nStrikePrice = f_objTickerPlantGBOTFAOTouchline.m_nStrikePrice;//Done
            // The strike scale is fixed at 0.01 and is not read from the message, unlike
            // m_nPriceMultiplier below. For example, a strike of 150000 reads as 1500.00 once
            // scaled.
            m_nStrikePriceMultiplier = 0.01;//Done
            m_nWeightedAverage = f_objTickerPlantGBOTFAOTouchline.m_nATP;
            m_nTradedValue = f_objTickerPlantGBOTFAOTouchline.m_nValue;//Done
            // Net change stays in raw unscaled units. For example, an LTP of 10250 and a PCP of
            // 10000 give 250.
            m_nNetChange = f_objTickerPlantGBOTFAOTouchline.m_nLTP - f_objTickerPlantGBOTFAOTouchline.m_nPCP;
            m_nLastTradedQty = f_objTickerPlantGBOTFAOTouchline.m_nLTQ;
            // The percentage change is kept in hundredths of a percent, so it depends on
            // m_nCloseRate and m_nPreviousCloseRate being set above first. For example, a close of
            // 10500 against a previous close of 10000 gives 0.05 * 100 * 100 = 500, which means
            // 5.00%. A previous close of zero gives a percentage change of zero.
            m_nPercentageChange = m_nPreviousCloseRate == 0 ? 0 : (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100d * 100d);
            // The message carries a power of ten, and it is turned into a scale factor here. An
            // exponent of 2 gives 1 / 100 = 0.01, and an exponent of 0 gives 1.0.
            m_nPriceMultiplier = 1.0 / Math.Pow(10, f_objTickerPlantGBOTFAOTouchline.m_nPriceMultiplier);//Done
            // Exactly five depth levels are copied. Both depth arrays need at least five entries,
            // or indexing throws IndexOutOfRangeException.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                m_objBestBuySell[nCount].m_nBuyQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nCount].m_nBuyQty;//Done
                m_objBestBuySell[nCount].m_nBuyRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nCount].m_nBuyPrice;//Done
                m_objBestBuySell[nCount].m_nSellQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nCount].m_nSellQty;//Done
                m_objBestBuySell[nCount].m_nSellRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nCount].m_nSellPrice;//Done
            }
            DateTime objStartDate = new DateTime(1980, 01, 01);
            // The description is trimmed of trailing null bytes and re-encoded as ASCII. As a
            // result, m_btSymbolInfo is replaced by a new array sized to the trimmed text instead
            // of being filled in place.
            string strDescription = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGBOTFAOTouchline.m_btDescription);//Done
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strDescription);
            // Type 1 marks the record as a touchline. Both index overloads set 2 instead.
            m_nMsgType = 1;//Done
            // The display symbol goes into the existing m_btSymbol array with a fixed width of 11
            // bytes.
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btDisplaySymbol, 0, m_btSymbol, 0, 11);//0-10 11        
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btInstrumentName, 0, m_btInstrument, 0, 7);//Done
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);//Done
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);//Done
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);//Done
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btSeries, 0, m_btSeries, 0, 3);//Done
            // The underlying group is copied into m_btGroupName with a fixed width of 26 bytes.
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btUnderlyingGroup, 0, m_btGroupName, 0, 26);//Done
            m_nTradedVolume = f_objTickerPlantGBOTFAOTouchline.m_nTTQ;//Done
            m_nOpenInterest = f_objTickerPlantGBOTFAOTouchline.m_nOI;//Done
            m_nPrevOI = f_objTickerPlantGBOTFAOTouchline.m_nPreviousOI;//Done
            //@@
            m_nWeek52LowPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice;
            m_nWeek52HighPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice;
            //@@
            m_nPrevHigh = f_objTickerPlantGBOTFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantGBOTFAOTouchline.m_nPrevLow;
            m_nPrevOpenPrice = f_objTickerPlantGBOTFAOTouchline.m_nPrevOpen;
        	// The ATP value is stored twice, here and in m_nWeightedAverage above.
        	m_nAverageTradedPrice=f_objTickerPlantGBOTFAOTouchline.m_nATP;			
		}

        /// <summary>
        /// Copies a BFX FAO touchline field for field in the same way as the GBOT touchline
        /// overload. The same fixed byte widths, the five-level depth copy and message type 1
        /// apply.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader);//Done

            m_nFTCode = f_objTickerPlantBFXFAOTouchline.m_nFTCode;//Done

            // As in the GBOT overload, m_nLastTradeRate below takes the close price, not the
            // message's LTP.
            m_nHighRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice;//Done
            m_nOpenRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nOpenPrice;//Done
            m_nLowRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice;//Done
            m_nCloseRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice;//Done
            m_nLastTradeRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice;//Done
            m_nPreviousCloseRate = f_objTickerPlantBFXFAOTouchline.m_nPCP;//Done
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);//Done
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);//Done
            m_nContractExpiry = f_objTickerPlantBFXFAOTouchline.m_nExpiryDate;//Done
            m_nIdentifierOfTheUnderlying = f_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying;//Done
            m_nInstrumentIdentifier = f_objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier;//Done
            m_nTotalBuyQty = f_objTickerPlantBFXFAOTouchline.m_nTotalBidQty;//Done
            m_nTotalSellQty = f_objTickerPlantBFXFAOTouchline.m_nTotalAskQty;//Done
            m_nNoOfTrades = f_objTickerPlantBFXFAOTouchline.m_nNumberOfTrades;//Done
            m_nStrikePrice = f_objTickerPlantBFXFAOTouchline.m_nStrikePrice;//Done
            m_nStrikePriceMultiplier = 0.01;//Done
            m_nWeightedAverage = f_objTickerPlantBFXFAOTouchline.m_nATP;
            m_nTradedValue = f_objTickerPlantBFXFAOTouchline.m_nValue;//Done
            // Net change is LTP minus PCP in raw units. For example, 9950 against 10000 gives -50.
            m_nNetChange = f_objTickerPlantBFXFAOTouchline.m_nLTP - f_objTickerPlantBFXFAOTouchline.m_nPCP;
            m_nLastTradedQty = f_objTickerPlantBFXFAOTouchline.m_nLTQ;
            // The formula matches the one in the other touchline overload, so the percentage
            // change is in hundredths of a percent here too. For example, a close of 9900 against
            // 10000 gives -100, which means -1.00%. It reads the close and previous close set
            // above, and a previous close of zero gives zero.
            m_nPercentageChange = m_nPreviousCloseRate == 0 ? 0 : (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100d * 100d);
            // The scale comes from the message exponent. For example, 4 gives 0.0001.
            m_nPriceMultiplier = 1.0 / Math.Pow(10, f_objTickerPlantBFXFAOTouchline.m_nPriceMultiplier);//Done
            // This copies five levels, so both depth arrays must hold at least five entries.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                m_objBestBuySell[nCount].m_nBuyQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nCount].m_nBuyQty;//Done
                m_objBestBuySell[nCount].m_nBuyRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nCount].m_nBuyPrice;//Done
                m_objBestBuySell[nCount].m_nSellQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nCount].m_nSellQty;//Done
                m_objBestBuySell[nCount].m_nSellRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nCount].m_nSellPrice;//Done
            }
            DateTime objStartDate = new DateTime(1980, 01, 01);
            // m_btSymbolInfo becomes a new ASCII array sized to the description once its trailing
            // nulls are trimmed.
            string strDescription = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBFXFAOTouchline.m_btDescription);//Done
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strDescription);
            // Type 1 marks a touchline record.
            m_nMsgType = 1;//Done
            // The width is a fixed 11 bytes into the existing m_btSymbol array, which must already
            // be at least that long.
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btDisplaySymbol, 0, m_btSymbol, 0, 11);//0-10 11        
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btInstrumentName, 0, m_btInstrument, 0, 7);//Done
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);//Done
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);//Done
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);//Done
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btSeries, 0, m_btSeries, 0, 3);//Done
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btUnderlyingGroup, 0, m_btGroupName, 0, 26);//Done
            m_nTradedVolume = f_objTickerPlantBFXFAOTouchline.m_nTTQ;//Done
            m_nOpenInterest = f_objTickerPlantBFXFAOTouchline.m_nOI;//Done
            // The previous open interest is stored in m_nPrevOI. The BCX overload writes this
            // field too.
            m_nPrevOI = f_objTickerPlantBFXFAOTouchline.m_nPreviousOI;//Done
            //@@
            m_nWeek52LowPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice;
            m_nWeek52HighPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice;
            //@@
            m_nPrevHigh = f_objTickerPlantBFXFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantBFXFAOTouchline.m_nPrevLow;
            m_nPrevOpenPrice = f_objTickerPlantBFXFAOTouchline.m_nPrevOpen;
            m_nAverageTradedPrice = f_objTickerPlantBFXFAOTouchline.m_nATP;
        }

        //Index Update
        public void CopyFrom(CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
        {
            // Copies a BFX index message. It sets identity, name, OHLC and previous-day prices and
            // marks the record as type 2. It writes no depth, quantities, net change or percentage
            // change, so those keep any values from earlier calls.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader);//Done
            m_nFTCode = f_objTickerPlantBFXIndex.m_nFTCode;//Done
            m_nInstrumentIdentifier = f_objTickerPlantBFXIndex.m_nInstrumentIdentifier;//Done		
            //++Symbol,IndexName
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btIndexName, 0, m_btSymbol, 0, 51);//Done
            // This in-place copy needs m_btSymbolInfo to hold at least 51 bytes at this point.
            // After a touchline overload it is sized to its description text, and a shorter array
            // makes BlockCopy throw ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btIndexName, 0, m_btSymbolInfo, 0, 51);
            //Done
            m_nPriceMultiplier = 1.0 / Math.Pow(10, f_objTickerPlantBFXIndex.m_nPriceMultiplier);//Done
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btInstrumentName, 0, m_btInstrument, 0, 7);//Done
            // An index carries no separate last trade price, so the close is used for both the
            // last trade rate and the close rate. The PCI value becomes the previous close.
            m_nLastTradeRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nClosePrice;//Done
            m_nPreviousCloseRate = f_objTickerPlantBFXIndex.m_nPCI;//Done
            m_nOpenRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nOpenPrice;//Done
            m_nCloseRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nClosePrice;//Done
            m_nHighRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice;//Done
            m_nLowRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice;//Done
            // After this assignment, m_btSymbolInfo and m_btSymbol are the same array. Any later
            // in-place write into either one also shows in the other, until an overload assigns a
            // new array to one of them.
            m_btSymbolInfo = m_btSymbol;//Done
            m_nPrevHigh = f_objTickerPlantBFXIndex.m_nPrevHighPrice;//Done
            m_nPrevLow = f_objTickerPlantBFXIndex.m_nPrevLowPrice;//Done
            m_nPrevOpenPrice = f_objTickerPlantBFXIndex.m_nPrevOpenPrice;//Done
            m_nWeek52HighPrice = f_objTickerPlantBFXIndex.m_nWeek52HighPrice;//Done
            m_nWeek52LowPrice = f_objTickerPlantBFXIndex.m_nWeek52LowPrice;//Done
            // Type 2 marks the record as an index update.
            m_nMsgType = 2;
        }

        /// <summary>
        /// Copies a GBOT index message in the same way as the BFX index overload. The same 51-byte
        /// name width, the symbol array sharing and message type 2 apply.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTIndex f_objTickerPlantGBOTIndex)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader);//Done
            m_nFTCode = f_objTickerPlantGBOTIndex.m_nFTCode;//Done
            m_nInstrumentIdentifier = f_objTickerPlantGBOTIndex.m_nInstrumentIdentifier;//Done		
            //++Symbol,IndexName
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btIndexName, 0, m_btSymbol, 0, 51);//Done
            // m_btSymbolInfo must also hold 51 bytes before the reassignment below replaces it.
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btIndexName, 0, m_btSymbolInfo, 0, 51);
            //Done
            m_nPriceMultiplier = 1.0 / Math.Pow(10, f_objTickerPlantGBOTIndex.m_nPriceMultiplier);//Done
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btInstrumentName, 0, m_btInstrument, 0, 7);//Done
            m_nLastTradeRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nClosePrice;//Done
            m_nPreviousCloseRate = f_objTickerPlantGBOTIndex.m_nPCI;//Done
            m_nOpenRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nOpenPrice;//Done
            m_nCloseRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nClosePrice;//Done
            m_nHighRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nHighPrice;//Done
            m_nLowRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nLowPrice;//Done
            // This makes m_btSymbolInfo the same array as m_btSymbol, so a write into one shows in
            // the other.
            m_btSymbolInfo = m_btSymbol;//Done
            m_nPrevHigh = f_objTickerPlantGBOTIndex.m_nPrevHighPrice;//Done
            m_nPrevLow = f_objTickerPlantGBOTIndex.m_nPrevLowPrice;//Done
            m_nPrevOpenPrice = f_objTickerPlantGBOTIndex.m_nPrevOpenPrice;//Done
            m_nWeek52HighPrice = f_objTickerPlantGBOTIndex.m_nWeek52HighPrice;//Done
            m_nWeek52LowPrice = f_objTickerPlantGBOTIndex.m_nWeek52LowPrice;//Done
            // Type 2 marks an index record.
            m_nMsgType = 2;
        }

        /// <summary>
        /// Copies a BCX FAO market picture, with most values read from its nested detail object.
        /// Multipliers are fixed, the instrument name comes from a numeric id, and the description
        /// text is built from symbol, expiry, strike and option type. Unlike the other overloads,
        /// this one does not set m_nMsgType, so the record keeps whatever type an earlier call gave
        /// it.
        /// </summary>
        public void CopyFrom(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader);//Done
            m_nFTCode = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode;//Done
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType, 0, m_btOptionType, 0, 3);//Done
            m_nHighRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate;//Done
            m_nLowRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate;//Done
            m_nCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate;//Done
            m_nOpenRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nOpenRate;//Done
            // The last trade rate takes the close rate, as in the other overloads.
            m_nLastTradeRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate;//Done
            m_nPreviousCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPreviousCloseRate;//Done
            m_nContractExpiry = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate;
            m_nAssetToken = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken;//Done
            // The buy depth is kept as it stands here and is also converted below to become the
            // total buy quantity.
            m_nBuyDepth = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth;//Done
            m_nBuyWeightedAveragePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyWeightedAveragePrice;//Done
            m_nLastTradedQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeQty;//Done
            m_nStrikePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice;
            m_nSellWeightedAveragePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellWeightedAveragePrice;//Done
            m_nTradedVolume = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume;//Done
            m_nNoOfTrades = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfTrades;//Done
            // Convert.ToInt32 throws OverflowException if the source value is of a wider type and
            // falls outside the Int32 range.
            m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth);//Done
            m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellDepth);//Done
            // This copies five depth levels and also the number of orders at each price. The
            // source depth array must have at least five entries.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                m_objBestBuySell[nCount].m_nBuyQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nCount].m_nBuyQty;
                m_objBestBuySell[nCount].m_nBuyRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nCount].m_nBuyRate;
                m_objBestBuySell[nCount].m_nNoOfBuyOrders_USE = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nCount].m_nNoOfBuyAtPrice;
                m_objBestBuySell[nCount].m_nNoOfSellOrders_USE = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nCount].m_nNoOfAskAtPrice;
                m_objBestBuySell[nCount].m_nSellQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nCount].m_nSellQty;
                m_objBestBuySell[nCount].m_nSellRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nCount].m_nSellRate;
            }
            m_nNoOfTrades = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfTrades;//Done
            // The traded value is stored multiplied by 100, while total turnover keeps the raw
            // value. For example, 12345 gives 1234500 and 12345.
            m_nTradedValue = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue * 100;
            m_nTotalTurnover = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue;
            m_nTradedVolume = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume;//Done
            // The price scale is fixed at 0.0001 and is not read from the message. For example, a
            // rate of 10000 reads as 1.0000.
            m_nPriceMultiplier = 0.0001;
            // Ids 1, 2 and 3 map to instrument text. Any other id leaves m_btInstrument as it was.
            // A matched id replaces the array with a new 6-byte one, so an overload that later
            // copies 7 bytes into m_btInstrument in place would throw ArgumentException.
            switch (f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nInstrumentId)
            {
                case 1:
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTCUR");
                    break;
                case 2:
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTCUR");
                    break;
                case 3:
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTIRT");
                    break;
            }
            string strDesc = "";
            string strOptionType = "";
            string strStrikePrice = "";
            // An option type of "XX" is treated as no option type, so it is left out of the
            // description.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType) == "XX") //Copying in Global Symbol Info
                strOptionType = "";
            else
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType);//Done
            // The check reads m_nStrikePrice, which was set from the same detail object above. A
            // nonzero strike is divided by 10000 and given four decimals, so 1234500 becomes
            // "123.4500".
            if (m_nStrikePrice == 0)
                strStrikePrice = "";
            else
                strStrikePrice = Math.Round(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice / 10000D, 4).ToString("0.0000");//Done
            DateTime objStartDate = new DateTime(1980, 01, 01);
            // The expiry is counted in seconds from 1 January 1980 and formatted as day, month
            // abbreviation and year in upper case. For example, 86400 gives "02JAN1980". The month
            // abbreviation follows the current culture.
            string strExpDate = objStartDate.AddSeconds((f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper();//Done
            // With no option type the description is the symbol and expiry. Otherwise the strike
            // and the option type are added, each separated by one space.
            if (strOptionType == "" || strOptionType == "XX")
                strDesc = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol) + " " +
                                    strExpDate;
            else
                strDesc = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol) + " " +
                                  strExpDate + " " + strStrikePrice + " " +
                                  strOptionType;
            // m_btSymbolInfo is replaced by a new ASCII array sized to the built description.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strDesc);//Done
            // The 52-week high goes into m_nSWeek52HighPrice, while the low goes into
            // m_nWeek52LowPrice as in the other overloads.
            m_nSWeek52HighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighPrice;//Done
            m_nWeek52LowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowPrice;//Done
            // This assigns the array reference and does not copy the bytes, so this record and the
            // message share the instrument type name array.
            m_btInstrumentName = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName;//Done
            // The previous open interest is stored both here and in m_nPrevOI below.
            m_nPreviousOpenInterest = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenInterest;//Done
            m_nPrevHigh = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevHighPrice;//Done
            m_nPrevLow = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevLowPrice;//Done
            m_nPrevOpenPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenPrice;//Done
            m_nWeekClosePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekClosePrice;//Done
            m_nWeekHighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekHighPrice;//Done
            m_nWeekLowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekLowPrice;//Done
            m_nWeekTotalTradedQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekTotalTradedQty;//Done
            m_nWeekTotalTradeValue = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeekTotalTradeValue;//Done
            // Both m_btDisplaySymbol and, further down, m_btSymbol become references to the
            // message's own symbol array. A later in-place write into m_btSymbol, such as an index
            // overload's BlockCopy, changes the message's bytes too.
            m_btDisplaySymbol = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol;//Done
            m_nPrevOI = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenInterest;//Done
            // This scale matches the division by 10000 used for the strike in the description
            // above.
            m_nStrikePriceMultiplier = 0.0001;//Done
            m_btInstrumentName = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName;//Done
            // m_btSymbol now shares its array with the source message. It is also no longer tied
            // to m_btSymbolInfo, which got its own array above.
            m_btSymbol = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol;//Done
        }
    }
}
