using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_SMX;
using TickerPlant_ICEX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DGCX;
using TickerPlant_BSEINX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_FIMMDA;
using TickerPlant_NMCE;
using TickerPlant_CCIL;
using TickerPlant_FBIL;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_SGX;
using TickerPlant_LIFFE;
using TickerPlant_GlobalIndices;
using TickerPlant_LME;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DerivativePricer;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
		public void CopyFrom(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader);
			m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice);
			m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nOpenTradePrice);
			m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice);
			m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice);
			m_nFTCode = f_objTickerPlantCCILRBINDSOMTouchline.m_nFTCode;
			
			m_btISIN = f_objTickerPlantCCILRBINDSOMTouchline.m_btISIN;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btISIN,0,m_btISIN,0,101);
			m_btInstrumentShortDescription = f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentShortDescription;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentShortDescription,0,m_btInstrumentShortDescription,0,21);
			m_btInstrument = f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrument;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrument,0,m_btInstrument,0,5);
			m_btSettlementIndicator = f_objTickerPlantCCILRBINDSOMTouchline.m_btSettlementIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btSettlementIndicator,0,m_btSettlementIndicator,0,5);
			if(f_objTickerPlantCCILRBINDSOMTouchline.m_nPriceMultiplier == 0)
			{
				m_nPriceMultiplier = 0.0001;
			}
			else
			{
				m_nPriceMultiplier = f_objTickerPlantCCILRBINDSOMTouchline.m_nPriceMultiplier;
			}
			m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyQuantity);
			m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellQuantity);
			m_nLastTradePrice = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradePrice);
			m_nLastTradeRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice);
			m_nNetChange = Convert.ToInt64(f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradePrice - f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousClosePrice);
			m_nLastTradedYieldRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeYieldRate);
			m_nLastTradedQty = Convert.ToDouble(f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeQuantity);
			m_nTotalTradedCount = f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradedCount;
			m_nTotalTradedValue = Convert.ToInt64(f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradedValue);
			m_nWeighttedAverageTradePrice = f_objTickerPlantCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice;
			m_nWeightedAvgYieldRate = f_objTickerPlantCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate;
			m_nLastTradedTimeStamp = f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradedTimeStamp;
			m_nTotalBuyCount = f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyCount;
			m_nTotalSellCount = f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellCount;
			m_btMarketTypes_CCIL = f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketType;
			
			string l_sSymbolType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType);
			if(l_sSymbolType == "Y")
			{
				m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate);
			}
			else if(l_sSymbolType == "P")
			{
				m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousClosePrice);
			}
			
			m_nTotalSellYieldRate = f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellYieldRate;
			m_nTotalBuyYieldRate = f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyYieldRate;
			m_nCCILNetChange = (f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradePrice - f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousClosePrice) * f_objTickerPlantCCILRBINDSOMTouchline.m_nPriceMultiplier;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketType,0,m_btMarketTypes_CCIL,0,5);

			m_btBookIndicator = f_objTickerPlantCCILRBINDSOMTouchline.m_btBookIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btBookIndicator,0,m_btBookIndicator,0,5);
			
			m_btMarketWatchType = f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketWatchType;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketWatchType,0,m_btMarketWatchType,0,5);

			m_btInstrumentIssueFlag = f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentIssueFlag;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentIssueFlag,0,m_btInstrumentIssueFlag,0,5);
			
			
			m_nTradeSeqNo = f_objTickerPlantCCILRBINDSOMTouchline.m_nTradeSeqNumber;
			m_nPreviousCloseYieldRate = f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate;
			m_btSymbolType = f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType;
			m_nMaturityDate = f_objTickerPlantCCILRBINDSOMTouchline.m_nMaturityDate;
			m_nTradedVolume_CCIL = f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradeQuantity;

			m_btBuySellIndicator = f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator,0,m_btBuySellIndicator,0,5);
			m_btMBPType = f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType;
			Buffer.BlockCopy(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType,0,m_btMBPType,0,5);
			m_nPriceQNo = f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_nPriceSeqNumber;
			
			string l_sTemp1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentShortDescription);
			string l_sExc = "NDSOM";
			string l_sSymbol = "";
			
			if(l_sSymbolType == "Y")
			{
				l_sSymbol = l_sTemp1;
			}
			else
			{
				l_sSymbol = l_sTemp1;
			}
			m_btSymbolType = f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType;
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_sSymbol);
			m_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_sExc);
			
			for(int i = 0;i < 5;i++)
			{
				m_objBestBuySell[i].m_nBuyQty_CCIL = Convert.ToDouble(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyQuantity);
				m_objBestBuySell[i].m_nBuyRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyPrice);
				
				m_objBestBuySell[i].m_nSellQty_CCIL = Convert.ToDouble(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellQuantity);
				m_objBestBuySell[i].m_nSellRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellPrice);
			}
			
			m_objBestBuySell[0].m_nBuyQty = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyQuantity);
			m_objBestBuySell[0].m_nSellQty = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellQuantity);
			m_nMsgType = 1;
			m_nTradedValue = Convert.ToInt64(f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradedValue);
			m_nTotalTradeQuantity = f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradeQuantity;
			m_nAskYield = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellYieldRate);
			m_nBidYield = Convert.ToInt32(f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyYieldRate);
			
		}

		public void CopyFrom(CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantMsgHeader);
			m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice);
			m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nOpenTradePrice);
			m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nLowTradePrice);
			m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nCloseTradePrice);
			m_nFTCode = f_objTickerPlantCCILCROMSTouchline.m_nFTCode;
			
			m_btInstrumentShortDescription = f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIdentifier;
			Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIdentifier,0,m_btInstrumentShortDescription,0,21);
			m_btInstrumentIndicator = f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIndicator,0,m_btInstrumentIndicator,0,5);
			
			m_btCCILREPOIndicator = f_objTickerPlantCCILCROMSTouchline.m_btREPOIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btREPOIndicator,0,m_btCCILREPOIndicator,0,5);
			
			m_btSettlementIndicator = f_objTickerPlantCCILCROMSTouchline.m_btSettlementIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btSettlementIndicator,0,m_btSettlementIndicator,0,5);
			if(f_objTickerPlantCCILCROMSTouchline.m_nPriceMultiplier == 0)
			{
				m_nPriceMultiplier = 0.0001;
			}
			else
			{
				m_nPriceMultiplier = f_objTickerPlantCCILCROMSTouchline.m_nPriceMultiplier;
			}
			m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyQuantity);
			m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_nTotalSellQuantity);
			m_nLastTradePrice = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_nLastTradePrice);
			m_nLastTradeRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_nLastTradePrice);
			m_nLastTradedYieldRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_nLastTradeYieldRate);
			m_nLastTradedQty = Convert.ToDouble(f_objTickerPlantCCILCROMSTouchline.m_nLastTradeQuantity);
			m_nTotalTradedCount = f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedCount;
			m_nTotalTradedValue = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedValue);
			m_nWeighttedAverageTradePrice = f_objTickerPlantCCILCROMSTouchline.m_nWeighttedAverageTradePrice;
			m_nWeightedAvgYieldRate = f_objTickerPlantCCILCROMSTouchline.m_nWeightAverageTradeRate;
			m_nLastTradedTimeStamp = f_objTickerPlantCCILCROMSTouchline.m_nLastTradedTimeStamp;
			m_nTotalBuyCount = f_objTickerPlantCCILCROMSTouchline.m_nTotalBuyCount;
			m_nTotalSellCount = f_objTickerPlantCCILCROMSTouchline.m_nTotalSellCount;
			m_btMarketTypes_CCIL = f_objTickerPlantCCILCROMSTouchline.m_btMarketIndicator;
			
			CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILCROMSTouchline.m_btSymbolType);
			m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_nPreviousCloseYieldRate);
			
			m_nTotalSellYieldRate = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellRepoRate;
			m_nTotalBuyYieldRate = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyRepoRate;
			m_nCCILNetChange = (f_objTickerPlantCCILCROMSTouchline.m_nLastTradePrice - f_objTickerPlantCCILCROMSTouchline.m_nPreviousClosePrice) * f_objTickerPlantCCILCROMSTouchline.m_nPriceMultiplier;
			Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btMarketIndicator,0,m_btMarketTypes_CCIL,0,5);
			
			m_btBookIndicator = f_objTickerPlantCCILCROMSTouchline.m_btBookIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_btBookIndicator,0,m_btBookIndicator,0,5);
			
			m_nTradeSeqNo = f_objTickerPlantCCILCROMSTouchline.m_nTradeSeqNumber;
			m_nPreviousCloseYieldRate = f_objTickerPlantCCILCROMSTouchline.m_nPreviousCloseYieldRate;
			m_btSymbolType = f_objTickerPlantCCILCROMSTouchline.m_btSymbolType;
			m_nMaturityDate = f_objTickerPlantCCILCROMSTouchline.m_nMaturityDate;
			m_nTradedVolume_CCIL = f_objTickerPlantCCILCROMSTouchline.m_nTotalTradeQuantity;

			m_btBuySellIndicator = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator;
			Buffer.BlockCopy(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator,0,m_btBuySellIndicator,0,5);
			m_nPriceQNo = f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.PriceSerialNumber;
			
			
			string l_sTemp1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILCROMSTouchline.m_btInstrumentIdentifier);
			string l_sExc = "CROMS";
			string l_sSymbol = "";
			
			l_sSymbol = l_sTemp1;
			
			m_btSymbolType = f_objTickerPlantCCILCROMSTouchline.m_btSymbolType;
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_sSymbol);
			m_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_sExc);
			
			for(int i = 0;i < 5;i++)
			{
				m_objBestBuySell[i].m_nBuyQty_CCIL = Convert.ToDouble(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyQuantity);
				m_objBestBuySell[i].m_nBuyRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyRepoRate);
				
				m_objBestBuySell[i].m_nSellQty_CCIL = Convert.ToDouble(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellQuantity);
				m_objBestBuySell[i].m_nSellRate = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellRepoRate);
			}
			
			m_objBestBuySell[0].m_nBuyQty = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyQuantity);
			m_objBestBuySell[0].m_nSellQty = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellQuantity);
			m_nMsgType = 1;
			m_nTradedValue = Convert.ToInt64(f_objTickerPlantCCILCROMSTouchline.m_nTotalTradedValue);
			m_nTotalTradeQuantity = f_objTickerPlantCCILCROMSTouchline.m_nTotalTradeQuantity;
			m_nPreviousDayWeightAverageYieldRate = f_objTickerPlantCCILCROMSTouchline.m_nWeightAverageTradeRate;
			m_nAskYield = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellRepoRate);
			m_nBidYield = Convert.ToInt32(f_objTickerPlantCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyRepoRate);
		}

		public void CopyFrom(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader);
			m_btMarketType = f_objTickerPlantNCDEXOpenInterest.m_btMarketType;
			m_nContractExpiry = f_objTickerPlantNCDEXOpenInterest.m_nExpiryDate;
			m_nFTCode	= f_objTickerPlantNCDEXOpenInterest.m_nFTCode;
			m_nStrikePrice = f_objTickerPlantNCDEXOpenInterest.m_nStrikePrice;
			Buffer.BlockCopy(f_objTickerPlantNCDEXOpenInterest.m_btSymbol, 0, m_btSymbol, 0, 11);
			Buffer.BlockCopy(f_objTickerPlantNCDEXOpenInterest.m_btOptionType, 0, m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_objTickerPlantNCDEXOpenInterest.m_btInstrument, 0, m_btInstrument, 0, 7);

			DateTime datetime = new DateTime(1980,1,1);
			string l_sTemp = "";
			if(f_objTickerPlantNCDEXOpenInterest.m_nExpiryDate != 0)
				l_sTemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXOpenInterest.m_btSymbol) + " " + datetime.AddSeconds(f_objTickerPlantNCDEXOpenInterest.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
			else
				l_sTemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXOpenInterest.m_btSymbol);
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_sTemp);
			m_nMsgType = 1;
			m_nOpenInterest = f_objTickerPlantNCDEXOpenInterest.m_nOpenInterest;
		}

		public void CopyFrom(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
		{
			m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
			m_nFTCode	= f_objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode;
			Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btInstrument, 0, m_btInstrument, 0, 7);
			m_btMarketType = f_objTickerPlantNSEFAOOpenInterestInfo.m_btMarketType;
			Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, 11);
			m_nExpiryDate = f_objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate;
			m_nContractExpiry = m_nExpiryDate;
			m_nStrikePrice = Math.Round((double)f_objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice/100,2);

			string l_sSymbolInfo = "";
			string l_sOptionType = "";
			string l_sStrikePrice = "";
			DateTime datetime = new DateTime(1980,1,1);
			if(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType) != "XX")
				l_sOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType);
			if(m_nStrikePrice != 0)
			{
				double l_sTemp = Math.Round((double)f_objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice/100,2);
				l_sStrikePrice = l_sTemp.ToString("0.00");
			}
			l_sSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEFAOOpenInterestInfo.m_btSymbol) + " " + datetime.AddSeconds(f_objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_sStrikePrice + " " + l_sOptionType;

			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_sSymbolInfo);
			m_nMsgType = 1;
			m_nOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nOpenInterest;
			m_nBusinessTimeStamp = f_objTickerPlantNSEFAOOpenInterestInfo.m_nBusinessTimeStamp;
			m_nSessionID = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSessionID;
			m_nMarketStartTime = f_objTickerPlantNSEFAOOpenInterestInfo.m_nMarketStartTime;
			m_nMarketEndTime = f_objTickerPlantNSEFAOOpenInterestInfo.m_nMarketEndTime;

			m_nHighestCEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEOpenInterest;	
			m_nHighestCEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice;	
			m_nSecondHighestCEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEOpenInterest;	
			m_nSecondHighestCEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice;	
			m_nHighestPEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEOpenInterest;	
			m_nHighestPEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice;	
			m_nSecondHighestPEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestPEOpenInterest;	
			m_nsecondHighestPEStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice;	
		}
	}
}
