namespace BriroDor
{
	using System;
	using System.Collections;
	using System.Configuration.Install;
	using System.Threading;
	using System.Timers;
	using System.Drawing.Printing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Linq;
	using Microsoft.Win32;
	using TickerPlant_Common;
	using TickerPlant_NSE;
	using TickerPlant_CCIL;
	using TickerPlant_NCX;
	using TickerPlant_UI;
	using TickerPlant_Global;
	using TickerPlant_ICEX;
	using TickerPlant_MCX;
	using TickerPlant_NCDEX;
	using TickerPlant_BSE;
	using TickerPlant_COMEX;
	using TickerPlant_NYMEX;
	using TickerPlant_BSEINX;
	using TickerPlant_NSECOM;
	using TickerPlant_BSECOM;
	using TickerPlant_PRECIOUSMETAL;
	using TickerPlant_INTL_FOREX;
	using TickerPlant_LME;
	using TickerPlant_TPContributors;
	using TickerPlant_MCX_SE;
	using TickerPlant_DowJonesNews;
	using TickerPlant_NorviNor;
	using TickerPlant_TPContentsNews;
	using TickerPlant_MoneyMarket;
	using TickerPlant_MutualFund;
	using TickerPlant_AgriWatch;
	using TickerPlant_Tullett;
	using TickerPlant_FIMMDA;
	using TickerPlant_FBIL;
	using TickerPlant_GlobalIndices;
	using TickerPlant_Insurance;
	using TickerPlant_SGX;
	using TickerPlant_DGCX;
	using TickerPlant_GeneralFeed;
	using TickerPlant_ICE;
	using TickerPlant_NMCE;
	using TickerPlant_CMOTSNews;
	using TickerPlant_CBOT;
	using TickerPlant_CME;
	using TickerPlant_BURSAMALAYSIA;
	using TickerPlant_LIFFE;
	using TickerPlant_SMX;
	using TickerPlant_GBOT;
	using TickerPlant_BFX;
	using TickerPlant_USE;
	using TickerPlant_ECOIND;
	using TickerPlant_DCE;
	using TickerPlant_CSE;
	using TickerPlant_ACE;
	using TickerPlant_NSEL;
	using TorveZo;
	using TordaVia;
	using VelviNor;
	using NorviNor;
	using SelveLor;
	using DalvaRix;
	// CConstants is Common's here too (DalvaRix also declares one; see CGlobalVariables.Alias.cs).
	using CConstants = TickerPlant_Common.CConstants;
	using System.Diagnostics;
	using System.Resources;
	using System.Security.Cryptography;

	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns 0 on success and -1 when the scrip lookup or any window's ProcessMessage fails.
		/// The flag handed to the matching window is 1 when cached open interest was found and 0
		/// when the message was assembled from the scrip record.
		/// </summary>
		public Int16 ProcessBCXFAOOpenInterestScrip(IGeneralUIWindow f_objGeneralUIWindow, System.Int32 f_nFTCode,
											System.Int32 f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType,
											byte[] f_btSymbol , System.Int32 f_nExpiryDate,
											System.Int32 f_nStrikePrice)
		{
			// Both objects are created fresh on each call and filled in place by the lookups
			// below.
			CTickerPlantBCXFAOScripInfo l_objTPBCXFAOScripInfo = new CTickerPlantBCXFAOScripInfo();
			CTickerPlantBCXFAOOpenInterestInfo l_objTPBCXFAOOpenInterestInfo = new CTickerPlantBCXFAOOpenInterestInfo();

			if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType,
										f_btSymbol, f_nExpiryDate, f_nStrikePrice, l_objTPBCXFAOScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOOpenInterestScrip()", " GetBCXFAOScripInfo() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
				return -1;
			}

			// Starts at 1 and stays 1 only if the open-interest lookup below succeeds.
			Int16 l_nFlag = 1;
			if (-1 == m_objBCXFAODataInfo.GetBCXFAOOpenInterestInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType,
				f_btSymbol, f_nExpiryDate,
				f_nStrikePrice, l_objTPBCXFAOOpenInterestInfo))
			{
				l_objTPBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTPBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				l_objTPBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTPBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				l_objTPBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
				l_objTPBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTPBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			
				l_objTPBCXFAOOpenInterestInfo.m_nFTCode = l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode;
				l_objTPBCXFAOOpenInterestInfo.m_nAssetToken = l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken;
				l_objTPBCXFAOOpenInterestInfo.m_nExpiryDate = l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate;
				l_objTPBCXFAOOpenInterestInfo.m_nStrikePrice = l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice;
				// These copies move a fixed 3, 11 and 7 bytes; Buffer.BlockCopy throws
				// ArgumentException if a source or destination array is shorter than that.
				Buffer.BlockCopy(l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, l_objTPBCXFAOOpenInterestInfo.m_btOptionType, 0, 3);
				Buffer.BlockCopy(l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, l_objTPBCXFAOOpenInterestInfo.m_btSymbol, 0, 11);
				Buffer.BlockCopy(l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, l_objTPBCXFAOOpenInterestInfo.m_btInstrumentTypeName, 0, 7);
				// A flag of 0 marks this message as built from scrip details rather than found by
				// the lookup.
				l_nFlag = 0;
			}
			CGeneralMessage l_objGeneralMessage = (CGeneralMessage)l_objTPBCXFAOOpenInterestInfo;
			// A null window sends the message through ProcessOtherWindowMessages instead, and that
			// path passes 0 rather than l_nFlag.
			if (null != f_objGeneralUIWindow)
			{
				// Each window kind is tested by comparing names in its own if, not an else-if
				// chain. A window whose name matches none of the four receives nothing, and the
				// method still returns 0.
				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					// The cast relies on the name check, so a window reporting this name with
					// another type would throw InvalidCastException.
					CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOOpenInterestScrip()", "  ProcessMessage() for Market Watch Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				// Market depth gets the same message and flag as market watch.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					if (-1 == l_objMarketDepth.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOOpenInterestScrip()", "  ProcessMessage() for Market Depth Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				// The Get Quote form receives the same message and flag.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes l_objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
					if (-1 == l_objGetQuote.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOOpenInterestScrip", " ProcessMessage() for Get Quote Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				// Chart windows also receive open interest, with the same flag.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart l_objSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
					if (-1 == l_objSelectChart.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOOpenInterestScrip()", " ProcessMessage() for Normal Chart Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}
			}
			else if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0))
			{
				// The failure is logged and reported as -1.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBCXFAOOpenInterestScrip()", "  ProcessOtherWindowMessages() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
				return -1;
			}

			return 0;
		}

		//This Function is to Process the Touchline Broadcast Message.
		public short ProcessBSEINXTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nContractTokenNo,
										  int f_nAssetCode,
										  byte[] f_btAssetSymbol, int f_nFTCode, byte[] f_btInstrumentName, int f_nExpiryDate,
										  int f_nStrikePrice, byte[] f_btOptionType,int f_nContractType)
		{
			//if the product is not purchased do not pass the message 
			if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_EXCHNG_SEGMENT_ID.EXCHNG_BSE_INDEX_DERIVATIVES, (int)ENUM_LORVADEX_PRODUCT.LORVADEX_REGULAR))
			{
				// Without the BSE index derivatives regular privilege the call returns success. No
				// message is delivered, and the open-interest step at the end is skipped as well.
				return 0;
			}

			// Stays null until the market picture is ready to be sent.
			CGeneralMessage l_objGeneralMessage = null;
			CTickerPlantBSEINXScripInfo l_objLorvaDexBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
			CTickerPlantBSEINXMarketPictureInfo l_objLorvaDexBSEINXMarketPictureInfo = new CTickerPlantBSEINXMarketPictureInfo();

			// The scrip record is mandatory, because every later step copies fields from it.
			if (-1 == m_objBSEINXDataInfo.GetBSEINXScripInfo(f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol, f_nFTCode,
						f_btInstrumentName, f_nExpiryDate, f_nStrikePrice, f_btOptionType, l_objLorvaDexBSEINXScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXTouchlineScrip()", " GetBSEINXScripInfo() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
				return -1;
			}

			if (-1 == m_objBSEINXDataInfo.GetBSEINXMarketPictureInfo(f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol,
						f_nFTCode, f_btInstrumentName, f_nExpiryDate,
						f_nStrikePrice, f_btOptionType, l_objLorvaDexBSEINXMarketPictureInfo))
			{
				l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)BCASTMSG.BCAST_SCRIP_MARKET_PICTURE;
				l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

				l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode;
				l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo;
				l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode;
			}

			// These copies run whether or not the lookup succeeded. The scrip record's instrument
			// name, strike, expiry, lot, option type and symbol replace those fields even in a
			// found market picture, and the contract type comes from the caller.
			Buffer.BlockCopy(l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName, 0, 7);
			l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice;
			l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate;
			// The market lot is taken from the scrip record's tradable lot.
			l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMarketLot = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot;
			Buffer.BlockCopy(l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType, 0, 3);
			// The asset symbol is copied as exactly 13 bytes, so both arrays must be at least that
			// long.
			Buffer.BlockCopy(l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol, 0, 13);
			l_objLorvaDexBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractType = f_nContractType;
			// Unlike the open-interest methods, every window here is given a flag of 0.
			l_objGeneralMessage = (CGeneralMessage)l_objLorvaDexBSEINXMarketPictureInfo;
			if (null != f_objGeneralUIWindow)
			{
				// Only market depth, market watch and Get Quote are handled here; a chart window
				// gets no market picture but does get open interest below.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					if (-1 == l_objMarketDepth.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes f_objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
					if (-1 == f_objGetQuote.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}
			}
			else if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0))
			{
				// A failure in any delivery returns -1 before the open-interest step, so that
				// scrip's open interest is not sent on this call.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
				return -1;
			}

			// The same window and scrip identity are reused, so open interest reaches the window
			// right after its market picture.
			if (-1 == ProcessBSEINXOpenInterestScrip(f_objGeneralUIWindow, f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol,
					f_nFTCode, f_btInstrumentName, f_nExpiryDate,
					f_nStrikePrice, f_btOptionType))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,  "ProcessBSEINXTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
				return -1;
			}

			return 0;
		}
		public short ProcessBSEINXOpenInterestScrip(IGeneralUIWindow f_objGeneralUIWindow, System.Int32 f_nContractTokenNo,
													System.Int32 f_nAssetCode, byte[] f_btAssetSymbol, System.Int32 f_nFTCode,
													byte[] f_btInstrumentName, System.Int32 f_nExpiryDate, System.Int32 f_nStrikePrice, 
													byte[] f_btOptionType)
		{
			// Fresh objects per call, filled in place by the data-info lookups.
			CTickerPlantBSEINXScripInfo l_objLorvaDexBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
			CTickerPlantBSEINXOpenInterestInfo l_objLorvaDexBSEINXOpenInterestInfo = new CTickerPlantBSEINXOpenInterestInfo();

			if (-1 == m_objBSEINXDataInfo.GetBSEINXScripInfo(f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol, f_nFTCode,
										f_btInstrumentName, f_nExpiryDate, f_nStrikePrice,
										f_btOptionType, l_objLorvaDexBSEINXScripInfo ))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXOpenInterestScrip()", " GetBSEINXScripInfo() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
				return -1;
			}

			Int16 l_nFlag = 1;
			if (-1 == m_objBSEINXDataInfo.GetBSEINXOpenInterestInfo(f_nFTCode, f_nAssetCode, f_btOptionType,
					f_btInstrumentName, f_btAssetSymbol, f_nExpiryDate, f_nStrikePrice,
					l_objLorvaDexBSEINXOpenInterestInfo))
			{
				l_objLorvaDexBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				l_objLorvaDexBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				l_objLorvaDexBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)BCASTMSG.BCAST_SCRIP_OPEN_INTEREST_SNAP;
				l_objLorvaDexBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			
				l_objLorvaDexBSEINXOpenInterestInfo.m_nFTCode = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode;
				l_objLorvaDexBSEINXOpenInterestInfo.m_nAssetCode = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode;
				l_objLorvaDexBSEINXOpenInterestInfo.m_nContractTokenNo = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo;
				l_objLorvaDexBSEINXOpenInterestInfo.m_nExpiryDate = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate;
				l_objLorvaDexBSEINXOpenInterestInfo.m_nStrikePrice = l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice;
				// Fixed lengths of 3, 13 and 7 bytes are copied; shorter arrays on either side
				// would make Buffer.BlockCopy throw.
				Buffer.BlockCopy(l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, l_objLorvaDexBSEINXOpenInterestInfo.m_btOptionType, 0, 3);
				Buffer.BlockCopy(l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, l_objLorvaDexBSEINXOpenInterestInfo.m_btAssetSymbol, 0, 13);
				Buffer.BlockCopy(l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, l_objLorvaDexBSEINXOpenInterestInfo.m_btInstrumentName, 0, 7);
				// Tells the receiving window that this record came from scrip details, not from
				// the open-interest lookup.
				l_nFlag = 0;
			}
			CGeneralMessage l_objGeneralMessage = (CGeneralMessage)l_objLorvaDexBSEINXOpenInterestInfo;
			// With no window, ProcessOtherWindowMessages is used with flag 0 regardless of
			// l_nFlag.
			if (null != f_objGeneralUIWindow)
			{
				// Independent name checks: a window matching none of the four names is skipped and
				// the method returns 0.
				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXOpenInterestScrip()", "  ProcessMessage() for Market Watch Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				// Market depth receives the same open-interest message and flag.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					if (-1 == l_objMarketDepth.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXOpenInterestScrip()", "  ProcessMessage() for Market Depth Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				// Get Quote is handled the same way as market watch and market depth.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes l_objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
					if (-1 == l_objGetQuote.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXOpenInterestScrip", " ProcessMessage() for Get Quote Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				// Chart windows are served here even though the touchline method does not send
				// them a market picture.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart l_objSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
					if (-1 == l_objSelectChart.ProcessMessage(l_objGeneralMessage, l_nFlag))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXOpenInterestScrip()", " ProcessMessage() for Normal Chart Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}
			}
			else if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0))
			{
				// The failure is logged and returned as -1.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,  "ProcessBSEINXOpenInterestScrip()", "  ProcessOtherWindowMessages() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Builds unsubscribe requests for a list of BSE index derivative profile records. It
		/// returns 0 when the segment is not allowed or all records are handled, and -1 on the
		/// first failure in key creation, instance bookkeeping, conversion or sending. In that
		/// case, batches already sent stay sent, and records not yet reached are left untouched.
		/// </summary>
		Int16 ProcessBSEINXCntrlBCast( ArrayList f_objBSEINXMarketPictureInfoProfileData, Int16 f_nControlBCastType)
		{
			// An unprivileged user causes no requests and no counter changes.
			if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_EXCHNG_SEGMENT_ID.EXCHNG_BSE_INDEX_DERIVATIVES, (int)ENUM_LORVADEX_PRODUCT.LORVADEX_REGULAR))
			{
				return 0;
			}

			//copy to local structure
			int l_nLocalTraversal = 0;
			// l_nReqTraversal counts records examined, while l_nLocalTraversal counts records
			// placed in the current batch.
			int l_nReqTraversal = 0;
			// The list size is captured once so the last record can be detected and trigger a
			// final flush.
			int l_nBSEINXMarketPictureInfoProfileData = f_objBSEINXMarketPictureInfoProfileData.Count;
			Int16 l_nRetVal = 0;

			// One message object is reused for every batch. Its header and record array are
			// created only for the first record, so later batches overwrite slots from index 0,
			// and NoOfRecords limits what is sent.
			tagInfoFeedBSEINXCntrlBCastReqMsg l_objInfoFeedBSEINXCntrlBCastReqMsg = new tagInfoFeedBSEINXCntrlBCastReqMsg();

			foreach (Object l_objTemp in f_objBSEINXMarketPictureInfoProfileData)
			{
				// This shared counter, set against m_nBCastTotalItemsToBeProcess, drives the
				// pacing at the end of the loop.
				m_nBCastProcessedItems++;
				// Every list element must be a tagInfoFeedBSEINXProfileReq, otherwise the cast
				// throws InvalidCastException.
				tagInfoFeedBSEINXProfileReq l_objNextBSEINXMarketPictureInfoRecord = (tagInfoFeedBSEINXProfileReq)l_objTemp;

				if (0 == l_nReqTraversal)
				{
					// Fill Info Feed Message Header
					l_objInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					l_objInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = INSTRUMENT_TYPE_CONST.INSTRUMENT_TYPE_FUTURES;
					l_objInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)ENUM_EXCHNG_SEGMENT_ID.EXCHNG_BSE_INDEX_DERIVATIVES;
					// The message code is chosen once, from the first record.
					// BCAST_TYPE_MRKTWTCH_ADD gets the open-interest unsubscribe code, and every
					// other type gets the touchline unsubscribe code.
					if (f_nControlBCastType == (Int16)BroadcastTypes.BCAST_TYPE_MRKTWTCH_ADD)
					{
						l_objInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)BCASTREQMSGS.BCAST_UNSUBSCRIBE_SCRIP_OPENINTEREST;
					}
					else
					{
						l_objInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)BCASTREQMSGS.BCAST_UNSUBSCRIBE_SCRIP_TOUCHLINE;
					}

					// The array holds the maximum record count, while the sent length covers only
					// the filled records.
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq = new tagInfoFeedBSEINXProfileReq[CConstants.INFOFEED_BSEINX_CNTRL_BCAST_REQ_MAX_CROREPATI_RECS_SIZE];
				}

				//read the current record
				String l_strKey = "";
				// The key combines segment, futures instrument type and the record's identity
				// fields. It is used trimmed for most monitor lookups.
				if (-1 == CBSEINXMarketPictureDetail.CreateKey((int)ENUM_EXCHNG_SEGMENT_ID.EXCHNG_BSE_INDEX_DERIVATIVES,
					(int)ENUM_INSTRUMENT_TYPE.INSTRUMENT_FUTURES, l_objNextBSEINXMarketPictureInfoRecord.ContractTokenNo,
					l_objNextBSEINXMarketPictureInfoRecord.AssetCode, l_objNextBSEINXMarketPictureInfoRecord.AssetSymbol,
					l_objNextBSEINXMarketPictureInfoRecord.FTCode, l_objNextBSEINXMarketPictureInfoRecord.InstrumentName,
					l_objNextBSEINXMarketPictureInfoRecord.ExpiryDate, l_objNextBSEINXMarketPictureInfoRecord.StrikePrice,
					l_objNextBSEINXMarketPictureInfoRecord.OptionType, ref l_strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXCntrlBCast()", "CBSEINXMarketPictureDetail.CreateKey() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
					return -1;
				}

				//if the broadcast is for market watch then the scrip should be sent only
				//when it is not already sent for fixed broadcast
				if (f_nControlBCastType == (Int16)BroadcastTypes.BCAST_TYPE_MRKTWTCH || f_nControlBCastType == (Int16)BroadcastTypes.BCAST_TYPE_MRKTWTCH_ADD)
				{
					// The market watch counter rises only when IsKeyExistForFixedBCast returns 0
					// for this key.
					if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()))
					{
						m_nBCastSentForMarketWatch++;
					}
				}

				// Reset for every record so the previous record's decision cannot leak into this
				// one.
				l_nRetVal = 0;

				//ADD_MARKET_WATCH Remove  all fixed or non-fixed entries from hashtable
				if (f_nControlBCastType == (Int16)BroadcastTypes.BCAST_TYPE_MRKTWTCH_ADD)
				{
					// For a market watch add on a tracked scrip with no market depth instances,
					// any existing touchline subscription is deleted first. Fixed instances take
					// precedence, and non-fixed ones are checked only when there are no fixed
					// ones.
					if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strKey.Trim()))
					{
						CControlBCastDetail l_objCtrlBCastDtl = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey];
						//once for MDADD,MW/MWADD and once for MD/MDADD subscription.
						//If MDADD Instances are not available on below 2 conditions we need to
						//send a DEL of  MW/MWADD subscription.
						Int32 l_nInstancesCnt = 0;
						// l_nInstancesCnt is reused: first for market depth, then for fixed and,
						// if needed, non-fixed counts.
						l_objCtrlBCastDtl.GetMarketDepthInstancesCount(ref l_nInstancesCnt);

						if (0 == l_nInstancesCnt && null != l_objCtrlBCastDtl)
						{
							l_objCtrlBCastDtl.GetFixedInstancesCount(ref l_nInstancesCnt);
							if (l_nInstancesCnt > 0)
							{
								//fixed BCast Request
								ArrayList l_objBSEINXMarketPictureInfoProfileDataFixed = new ArrayList();
								l_objBSEINXMarketPictureInfoProfileDataFixed.Add(l_strKey);
								// The monitor's m_bIsMDAddSent is raised only for the duration of
								// the delete request and cleared right after it.
								m_objControlBCastMonitor.m_bIsMDAddSent = true;
								ProcessBSEINXDelBCastRequest(l_objBSEINXMarketPictureInfoProfileDataFixed, CConstants.INFOFEED_BSEINX_PROFILE_DPRO_DEL_FIXED_SCRIP_TOUCHLINE);
								// With exactly one fixed instance the scrip also counts as a
								// market watch send.
								if (1 == l_nInstancesCnt)
								{
									m_nBCastSentForMarketWatch++;
								}
								m_objControlBCastMonitor.m_bIsMDAddSent = false;
							}
							else
							{
								// Non-fixed deletes are reached only when the fixed count is zero
								// or less.
								l_objCtrlBCastDtl.GetNonFixedInstancesCount(ref l_nInstancesCnt);

								if (l_nInstancesCnt > 0)
								{
									//non-fixed BCast Request of DEL is to be sent only in case of ADD MW case.
									ArrayList l_objBSEINXMarketPictureInfoProfileDataNonFixed = new ArrayList();
									l_objBSEINXMarketPictureInfoProfileDataNonFixed.Add(l_strKey);
									m_objControlBCastMonitor.m_bIsMDAddSent = true;
									ProcessBSEINXDelBCastRequest(l_objBSEINXMarketPictureInfoProfileDataNonFixed, CConstants.INFOFEED_BSEINX_PROFILE_DPRO_DEL_NON_FIXED_SCRIP_TOUCHLINE);
									m_objControlBCastMonitor.m_bIsMDAddSent = false;
								}
							}
						}
					}

					// After any deletes the new instance is recorded, and the returned l_nRetVal
					// decides below whether the scrip joins the batch.
					if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType,
												(Int16)ENUM_INSTRUMENT_TYPE.INSTRUMENT_FUTURES, ref l_nRetVal))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}
				}

				//if the broadcast is for market depth then we need to unsubscribe only if it is 
				//not already subscribed
				if (f_nControlBCastType == (Int16)BroadcastTypes.BCAST_TYPE_MRKTWTCH || f_nControlBCastType == (Int16)BroadcastTypes.BCAST_TYPE_MRKTDEPTH)
				{

					// l_nRetVal is refreshed for this record by the monitor.
					if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType,
												(Int16)ENUM_INSTRUMENT_TYPE.INSTRUMENT_FUTURES, ref l_nRetVal))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
						return -1;
					}

					//nonFixed to nonFixed
					if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strKey.Trim()))
					{
						CControlBCastDetail l_objCtrlBCastDtl;
						l_objCtrlBCastDtl = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey.Trim()];
						Int32 l_nInstancesCnt = 0;//Markwatch or market depth instances.
						// Any remaining market depth instance overrides the monitor's answer with
						// 1.
						l_objCtrlBCastDtl.GetMarketDepthInstancesCount(ref l_nInstancesCnt);
						//MDADD to MWADD,MDADD to MWADD/MD scenario
						if (0 < l_nInstancesCnt)
						{
							l_nRetVal = 1;
						}
					}
				}

				//if instance count is 0 this indicates that unsubscription can be sent
				if (CConstants.INFOFEED_BSEINX_PROFILE_DPRO_DEL_OK == l_nRetVal)
				{
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].ContractTokenNo = l_objNextBSEINXMarketPictureInfoRecord.ContractTokenNo;
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].AssetCode = l_objNextBSEINXMarketPictureInfoRecord.AssetCode;
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].AssetSymbol = new byte[13];
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].FTCode = l_objNextBSEINXMarketPictureInfoRecord.FTCode;
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].InstrumentName = new byte[7];
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].OptionType = new byte[3];
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].StrikePrice = l_objNextBSEINXMarketPictureInfoRecord.StrikePrice;
					l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].ExpiryDate = l_objNextBSEINXMarketPictureInfoRecord.ExpiryDate;
					Buffer.BlockCopy(l_objNextBSEINXMarketPictureInfoRecord.OptionType, 0, l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].OptionType, 0, l_objNextBSEINXMarketPictureInfoRecord.OptionType.Length);
					Buffer.BlockCopy(l_objNextBSEINXMarketPictureInfoRecord.AssetSymbol, 0, l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].AssetSymbol, 0, l_objNextBSEINXMarketPictureInfoRecord.AssetSymbol.Length);
					Buffer.BlockCopy(l_objNextBSEINXMarketPictureInfoRecord.InstrumentName, 0, l_objInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[l_nLocalTraversal].InstrumentName, 0, l_objNextBSEINXMarketPictureInfoRecord.InstrumentName.Length);
					// m_nBCastSentItems counts records actually queued, for pacing.
					l_nLocalTraversal++;
					m_nBCastSentItems++;
				}

				// A batch is flushed when it reaches
				// INFOFEED_BSEINX_CNTRL_BCAST_REQ_SEND_MAX_RECS_SIZE records or when the last
				// record has been examined.
				l_nReqTraversal++;

				//send only the max count 
				if (CConstants.INFOFEED_BSEINX_CNTRL_BCAST_REQ_SEND_MAX_RECS_SIZE <= l_nLocalTraversal || l_nReqTraversal >= l_nBSEINXMarketPictureInfoProfileData)
				{
					// An empty batch is not sent, but the slot index is still reset. The length is
					// the full struct size minus the whole record array plus only the used
					// records: for example, with a 40-byte record, a 100-record array and 3 used
					// records, it is the struct size minus 4000 plus 120.
					if (l_nLocalTraversal > 0)
					{
						//fill the no of the records included in the Info Feed Message
						l_objInfoFeedBSEINXCntrlBCastReqMsg.NoOfRecords = l_nLocalTraversal;
						//recalculate the length 
						l_objInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBSEINXCntrlBCastReqMsg)) - (CConstants.INFOFEED_BSEINX_CNTRL_BCAST_REQ_MAX_CROREPATI_RECS_SIZE * Marshal.SizeOf(typeof(tagInfoFeedBSEINXProfileReq))) + (l_objInfoFeedBSEINXCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBSEINXProfileReq)));

						//Convert to Network Message
						byte[] l_btSendData = new byte[l_objInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						// The buffer is sized to the computed length, and the conversion fills it
						// in network form.
						if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( l_objInfoFeedBSEINXCntrlBCastReqMsg, ref l_btSendData))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
							return -1;
						}

						// Sending happens only when the connection status is 1. With a closed
						// connection the batch is dropped without error, and the loop carries on.
						const int l_nMessageType = CConstants.MESSAGE_TYPE_INFO_FEED;
						if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
									(-1 == SendMessageToCommCliInterface(l_nMessageType, l_btSendData, l_btSendData.Length)))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)ENUM_LOG_LEVEL.LOG_CRITICAL);
							return -1;
						}
					}

					//Reset the local traversal index
					l_nLocalTraversal = 0;
				}

				// While more items remain overall, once PACKET_PROCESSING_INTERVAL records have
				// been queued, the calling thread sleeps for PACKET_PROCESSING_DELAY milliseconds
				// and the sent count restarts at zero.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if (m_nBCastSentItems >= CConstants.PACKET_PROCESSING_INTERVAL)
					{
						Thread.Sleep(CConstants.PACKET_PROCESSING_DELAY);
						m_nBCastSentItems = 0;
					}
				}				
			}
			// Reached once every record has been examined and the last partial batch, if any, has
			// been handled.
			return 0;		
		}
	}
}
