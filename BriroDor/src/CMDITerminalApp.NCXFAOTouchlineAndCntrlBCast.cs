/*
 * Takes NCX FAO and IRD contract data from the feed side of the main form and does two jobs with
 * it: pushes one contract's touchline into the window that asked for it (or into all other
 * windows), and batches subscription requests for many contracts into network messages.
 * ProcessNCXFAOTouchlineScrip checks privilege and expiry, then reads the scrip master record and
 * any cached touchline from m_objNCXDataInfo. It fills in missing fields from the master record
 * and attaches historical LTP and OI. It hands the result to the matching window by window name,
 * then runs open-interest processing. ProcessNCXFAOCntrlBCast keys each requested contract, asks
 * m_objControlBCastMonitor whether a request is still needed, and packs up to 20 per message
 * before sending it on queue 100, sharing counters such as m_nBCastProcessedItems and
 * m_nBCastSentItems with the rest of the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using TickerPlant_GlobalIndices;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_TPContentsNews;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX_SE;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CME;
using VelviNor;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_Insurance;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_NSEL;
using TorveZo;
using SelveLor;
using DalvaRix;
using TordaVia;
using TickerPlant_CSE;
using TickerPlant_ACE;


namespace BriroDor
{
  /// <summary>
  /// Main Form for the TerminalApp (MDITerminalApp).
  /// </summary>
  public partial class CMDITerminalApp : System.Windows.Forms.Form
  {
    #region "Processing NCX Messages"
    /// <summary>
    /// 
    ///Method    : This function  processes Touchline for NCX FAO message
    ///Arguments :
    ///          : f_objGeneralUIWindow
    ///          : f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType
    ///          : f_nContractType
    ///          : f_nInstrumentType
    /// Return    :
    ///
    /// </summary>
    public short ProcessNCXFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode
            , byte[] l_btInstrument, int f_nExpiryDate
            , int f_nStrikePrice, byte[] f_btOptionType, int f_nContractType, int f_nInstrumentType)
    {
 
    // Missing privilege for segment 35 and this instrument type is not an error: the method
    // returns 0 and no window receives anything.
    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35 , f_nInstrumentType))
      return 0;

    // nResult starts at 1 and CheckForExpiry may change it through ref; a -1 return from the check
    // itself is a failure, separate from the expiry verdict held in nResult.
    short nResult = (short)1;
    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35 , m_nTimeStamp, f_nExpiryDate, ref nResult))
    {
      CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOTouchlineScrip()", " CCommonFunctions.CheckForExpiry() Failed." 
          , CHelperFunctions.LOG_LEVEL_ONE);
      return -1;
    }

    // When the expiry check leaves nResult at 0, the update is dropped with a success code, before
    // any lookup or window work.
    if ((short)0 == nResult)
      return 0;

    // Both objects are created fresh on every call, so nothing from a previous contract leaks into
    // this one; the touchline is either filled by the cache lookup or seeded below from the scrip
    // record.
    CTickerPlantNCXFAOScripInfo m_objNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
 
    CTickerPlantNCXFAOTouchline f_objLorvaDexNCXFAOTouchline = new CTickerPlantNCXFAOTouchline();
    
    // If no history key is produced later, objHistoricalColInfo stays at its default values and
    // those defaults become the historical LTP and OI.
    string strHistHashKey = "";
    tagTerminalHistoricalColInfo objHistoricalColInfo = new tagTerminalHistoricalColInfo();

    // Instrument type 1 uses the FAO lookups and 2 the IRD lookups; any other value skips both,
    // leaving the scrip info and touchline as freshly constructed objects.
    switch (f_nInstrumentType) 
    {
      case 1:
        {
      // Without the scrip master record nothing can be shown, so a failed lookup ends the call
      // with -1.
      if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref m_objNCXFAOScripInfo))
      {
        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOTouchlineScrip()", " GetNCXFAOScrip() Failed."
            , CHelperFunctions.LOG_LEVEL_ONE);
        return -1;
      }

      // A -1 here means no cached touchline for the contract, not a fatal error: the header and
      // identity fields are then copied from the scrip record, with message code 1 and market type
      // 'N', so the window can still show the contract without prices.
      if (-1 == m_objNCXDataInfo.GetNCXFAOTouchlineRecord(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objLorvaDexNCXFAOTouchline))
      {
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = m_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = m_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
        f_objLorvaDexNCXFAOTouchline.m_nFTCode = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
        f_objLorvaDexNCXFAOTouchline.m_nExpiryDate = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
        f_objLorvaDexNCXFAOTouchline.m_nStrikePrice = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
        f_objLorvaDexNCXFAOTouchline.m_btMarketType = Convert.ToByte('N');
         f_objLorvaDexNCXFAOTouchline.m_nTickSize = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
        // The fixed counts 3, 11 and 7 need both source and destination arrays at least that long,
        // otherwise Buffer.BlockCopy throws ArgumentException.
        Buffer.BlockCopy(m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType , 0, f_objLorvaDexNCXFAOTouchline.m_btOptionType , 0, 3);
        Buffer.BlockCopy(m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol , 0, f_objLorvaDexNCXFAOTouchline.m_btSymbol , 0, 11);
        Buffer.BlockCopy(m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName , 0, f_objLorvaDexNCXFAOTouchline.m_btInstrument , 0, 7);
      }
      // These two assignments sit outside the if, so rate unit and market lot always come from the
      // scrip master, even when a cached touchline was found.
      f_objLorvaDexNCXFAOTouchline.m_btPriceQuotationUnit = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btRateUnit;
      f_objLorvaDexNCXFAOTouchline.m_nMarketLot = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize;

      break;
        }
      case 2:
        {
      // Same flow as the FAO case, with IRD lookups; this branch does not set tick size or price
      // quotation unit.
      if (-1 == m_objNCXDataInfo.GetNCXIRDScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref m_objNCXFAOScripInfo))
      {
        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOTouchlineScrip()", " GetNCXIRDScrip() Failed."
            , CHelperFunctions.LOG_LEVEL_ONE);
        return -1;
      }

      if (-1 == m_objNCXDataInfo.GetNCXIRDTouchlineRecord(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objLorvaDexNCXFAOTouchline))
      {
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = m_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = m_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                f_objLorvaDexNCXFAOTouchline.m_nFTCode = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                f_objLorvaDexNCXFAOTouchline.m_nExpiryDate = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
                f_objLorvaDexNCXFAOTouchline.m_nStrikePrice = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
                f_objLorvaDexNCXFAOTouchline.m_btMarketType = Convert.ToByte('N');
                Buffer.BlockCopy(m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, f_objLorvaDexNCXFAOTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, f_objLorvaDexNCXFAOTouchline.m_btSymbol, 0, 11);
                Buffer.BlockCopy(m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, f_objLorvaDexNCXFAOTouchline.m_btInstrument, 0, 7);
      }
      // Only market lot is overwritten from the scrip record in the IRD case.
      f_objLorvaDexNCXFAOTouchline.m_nMarketLot = m_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize;

      break;
      }
    }

    // The caller's contract type overrides whatever the cache or the seeding put there, for every
    // instrument type.
    f_objLorvaDexNCXFAOTouchline.m_nContractType = f_nContractType;

    // History is looked up only when CreateKeyNCXFAO returns 0 and gives a non-null key; any other
    // outcome keeps the default historical values.
    if (0 == CreateKeyNCXFAO(f_objLorvaDexNCXFAOTouchline, m_objNCXFAOScripInfo
    , ref strHistHashKey))
    {
      if (strHistHashKey != null)
      {
        getHistoryMarketWatchDataFromHash(strHistHashKey, ref objHistoricalColInfo);
      }
    }

    f_objLorvaDexNCXFAOTouchline.m_nHistoricalLTP = objHistoricalColInfo.LTP;
    f_objLorvaDexNCXFAOTouchline.m_nHistoricalOI = objHistoricalColInfo.OI;

    // The same touchline object, viewed as its base message type, is passed to whichever window
    // handlers match below.
    CGeneralMessage f_objGeneralMessage = f_objLorvaDexNCXFAOTouchline;

    // With a target window, its name is compared against each known window type in a chain of
    // separate ifs, each handler getting code 0 for touchline; the first handler that returns -1
    // ends the call with -1 and the open-interest step is skipped.
    if (null != f_objGeneralUIWindow)
    {
      // Each cast below is guarded only by the window-name comparison, so a window reporting one
      // of these names must really be that type or the cast throws InvalidCastException.
      if ( f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString() )
      {
        CfrmArbitrageWatch f_objfrmArbitrageWatch = (CfrmArbitrageWatch)f_objGeneralUIWindow;
        if (-1 == f_objfrmArbitrageWatch.ProcessMessage(f_objGeneralMessage , (short)0 /*Touchline*/))
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCDEXSpotTouchlineScrip()", "ProcessMessage() for Arbitrage Watch Failed."
              , CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }

      }
      if ( f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString() )
      {
        CFrmMarketDepth f_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
        if (-1 == f_objMarketDepth.ProcessMessage(f_objGeneralMessage , (short)0 /*Touchline*/ ) )
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOTouchlineScrip()", "  ProcessMessage() for Market Depth Failed."
              , CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }
      }
      if ( f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString() )
      {
        CfrmMarketWatch f_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
        if (-1 == f_objMarketWatch.ProcessMessage(f_objGeneralMessage , (short)0 /*Touchline*/))
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Market Watch Failed."
              , CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }

      }
      if ( f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString() )
      {
        CFrmGetQuotes f_objGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
        if (-1 == f_objGetQuotes.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOMarketPictureScrip", " ProcessMessage() for Get Quote Failed.", CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }
      }

      if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
      {
        VelviNor.CFrmSelectChart f_objChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
        if (-1 == f_objChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNSEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed."
                , CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }
      }

      if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
      {
        VelviNor.CFrmPerformanceChart f_objPChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
        if (-1 == f_objPChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }
      }
      if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
      {
        VelviNor.CFrmCustomIndexChart f_objCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
        if (-1 == f_objCustomIndexChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }
      }

      if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmPivotPointCalculator.GetPivotPointCalculatorString())
      {
          TickerPlant_UI.CFrmPivotPointCalculator f_objCustomIndexChart = (TickerPlant_UI.CFrmPivotPointCalculator)f_objGeneralUIWindow;
          if (-1 == f_objCustomIndexChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
          {
              CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", CHelperFunctions.LOG_LEVEL_ONE);
              return -1;
          }
      }

      if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
      {
          TickerPlant_UI.CFrmTimeSales f_objCustomIndexChart = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
          if (-1 == f_objCustomIndexChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
          {
              CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", CHelperFunctions.LOG_LEVEL_ONE);
              return -1;
          }
      }

      if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmOptionCalculator.GetOptionCalculatorString())
      {
          TickerPlant_UI.CFrmOptionCalculator f_objCustomIndexChart = (TickerPlant_UI.CFrmOptionCalculator)f_objGeneralUIWindow;
          if (-1 == f_objCustomIndexChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
          {
              CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CHelperFunctions.LOG_LEVEL_ONE);
              return -1;
          }
      }
      if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmOptionChainReq.GetOptionChainString())
      {
          TickerPlant_UI.CFrmOptionChainReq f_objCustomIndexChart = (TickerPlant_UI.CFrmOptionChainReq)f_objGeneralUIWindow;
          if (-1 == f_objCustomIndexChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
          {
              CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", CHelperFunctions.LOG_LEVEL_ONE);
              return -1;
          }
      }

      if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmOptionIVandGreek.GetOptionGreekString())
      {
          TickerPlant_UI.CFrmOptionIVandGreek f_objIVandGreeks = (TickerPlant_UI.CFrmOptionIVandGreek)f_objGeneralUIWindow;
          if (-1 == f_objIVandGreeks.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
          {
              CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Option Greeks Failed.", CHelperFunctions.LOG_LEVEL_ONE);
              return -1;
          }
      }

      if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmOptionIVandGreeksChart.GetOptionGreekChartString())
      {
          TickerPlant_UI.CFrmOptionIVandGreeksChart f_objIVandGreeksChart = (TickerPlant_UI.CFrmOptionIVandGreeksChart)f_objGeneralUIWindow;
          if (-1 == f_objIVandGreeksChart.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
          {
              CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Option Greeks Chart Failed.", CHelperFunctions.LOG_LEVEL_ONE);
              return -1;
          }
      }

      // Tick watch is the only window that also requires nResult to be exactly 1, not just
      // non-zero.
      if (((short)1 == nResult) && f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
      {
        TickerPlant_UI.CFrmScripWatch f_objfrmScripWatch = (TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow;
        if (-1 == f_objfrmScripWatch.ProcessMessage(f_objGeneralMessage, (short)0 /*Touchline*/))
        {
          CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed."
              , CHelperFunctions.LOG_LEVEL_ONE);
          return -1;
        }
      }
    }
    else
    {
      // With no target window, the touchline goes to ProcessOtherWindowMessages instead of any
      // single handler.
      if (-1 == ProcessOtherWindowMessages(f_objGeneralMessage, 0 /*Touchline*/))
      {
        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNSEFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed."
              , CHelperFunctions.LOG_LEVEL_ONE);
        return -1;
      }
    }
    //For Open Interest
    if (-1 == ProcessNCXFAOOpenInterestScrip(f_objGeneralUIWindow, f_nFTCode
      , l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nInstrumentType))
    {
      // Open interest runs after touchline dispatch with the same window and contract identity
      // (contract type is not passed); its -1 makes this method return -1 even though the
      // touchline was already delivered.
      CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOOpenInterestScrip()", "  ProcessOtherWindowMessages() Failed."
              , CHelperFunctions.LOG_LEVEL_ONE);
      return -1;
    }
    // 0 means the touchline and open-interest steps both completed or were legitimately skipped.
    return 0;
    }

    /// <summary>
    /// Turns a list of tagInfoFeedNCXFAOProfileReq items into subscription request messages.
    /// f_nControlBCastType 3 selects message code 10076 and the market-depth path; other values
    /// select 10092. Types 1 and 2 register instances first. Returns 0 on success or missing
    /// privilege, -1 on the first failure, by which point earlier batches may already have been
    /// sent.
    /// </summary>
    private short ProcessNCXFAOCntrlBCast(ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
    {
        // Privilege is checked only for instrument type 1, matching the instrument type written
        // into every request header.
        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35 , 1))
            return 0;

        // nLoop is the number of items packed into the current batch, nReqCount the number of list
        // items examined, and nScripTotal lets the loop spot the last item so a partial batch
        // still goes out.
        int nReqCount = 0;
        int nLoop = 0;
        int nScripTotal = f_objNCXFAOTouchlineProfileData.Count;

        short nInstrnaceCountResult = 0;

        // One message object serves every batch; its header and slot array are rebuilt whenever
        // nLoop is back at 0.
        tagInfoFeedNCXFAOCntrlBCastReqMsg objInfoFeedNCXFAOCntrlBCastReqMsg = new tagInfoFeedNCXFAOCntrlBCastReqMsg();
        
        foreach (tagInfoFeedNCXFAOProfileReq f_objProfileReq in f_objNCXFAOTouchlineProfileData)
        {
            // Counts every item examined, packed or not, which the throttle below compares to
            // m_nBCastTotalItemsToBeProcess.
            m_nBCastProcessedItems++;

            // Start of a batch: header fields are set and a fresh 50-slot array replaces the old
            // one, so slots from a previous batch are never resent.
            if (nLoop == 0)
            {
                objInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                objInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                objInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 35;
                if (f_nControlBCastType == 3)
                {
                    objInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10076;
                }
                else
                {
                    objInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10092;
                }

                objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq[50];
            }

            string f_strKey = "";
            // The key built from segment 35, instrument type 1 and the contract fields is what
            // every monitor lookup and registration below uses; a failure aborts the whole call.
            if (-1 == CNCXFAOTouchlineDetail.CreateKey(35 , 1
              , f_objProfileReq.FTCode, f_objProfileReq.Instrument
              , f_objProfileReq.ExpiryDate, f_objProfileReq.StrikePrice, f_objProfileReq.OptionType, ref f_strKey))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOCntrlBCast()", "CNCXFAOTouchlineDetail.CreateKey() Failed"
                , CHelperFunctions.LOG_LEVEL_ONE);
                return -1;
            }

            // For types 1 and 3, a key not yet registered as a fixed broadcast (result 0) counts
            // toward m_nBCastSentForMarketWatch.
            if ((f_nControlBCastType == 1 ) || (f_nControlBCastType == 3))
            {
                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(f_strKey.Trim()))
                    m_nBCastSentForMarketWatch++;
            }

            // Reset for every item; 0 means a request must be packed, and
            // CheckAndAddScripInstances or the depth check below may change it.
            nInstrnaceCountResult = (short)0;

            // For type 3, if the key is already monitored with no market-depth instances, its
            // existing subscription is deleted first: fixed instances with mode 1, otherwise
            // non-fixed with mode 2. m_bIsMDAddSent is set true only around the delete call.
            if (f_nControlBCastType == 3)
            {
                if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(f_strKey.Trim()))
                {
                    CControlBCastDetail f_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[f_strKey];
                    int f_nInstanceCount = 0;
                    f_objControlBCastDetail.GetMarketDepthInstancesCount(ref f_nInstanceCount);
                    if (f_nInstanceCount == 0 && f_objControlBCastDetail != null)
                    {
                        f_objControlBCastDetail.GetFixedInstancesCount(ref f_nInstanceCount);
                        if (f_nInstanceCount > 0)
                        {
                            ArrayList f_objList = new ArrayList();
                            f_objList.Add(f_strKey);
                            m_objControlBCastMonitor.m_bIsMDAddSent = true;
                            ProcessNCXFAODelBCastRequest(f_objList, 1);

                            // Only a key with exactly one fixed instance adds to
                            // m_nBCastSentForMarketWatch here; larger counts do not.
                            if (f_nInstanceCount == 1)
                            {
                                m_nBCastSentForMarketWatch++;
                            }

                            m_objControlBCastMonitor.m_bIsMDAddSent = false;
                        }
                        else
                        {
                            f_objControlBCastDetail.GetNonFixedInstancesCount(ref f_nInstanceCount);
                            if (f_nInstanceCount > 0)
                            {
                                ArrayList f_objList = new ArrayList();
                                f_objList.Add(f_strKey);
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessNCXFAODelBCastRequest(f_objList, 2);

                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                        }
                    }
                }
                // The type-3 instance is registered after any delete, so the monitor then records
                // this key under market depth.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(f_strKey.Trim(), f_nControlBCastType , 1 , ref nInstrnaceCountResult))
                {
                  CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", CHelperFunctions.LOG_LEVEL_ONE);
                  return -1;
                }
            }

            // For types 1 and 2 the instance is registered first; if the key also has market-depth
            // instances, nInstrnaceCountResult is forced to 1 so no new request is packed for it.
            // Types other than 1, 2 or 3 skip all monitor work and are always packed.
            if ((f_nControlBCastType == 1 ) || (f_nControlBCastType == 2))
            {
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(f_strKey.Trim(), f_nControlBCastType , 1 , ref nInstrnaceCountResult))
                {
                  CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOCntrlBCast()", " CheckAndAddScripInstances() Failed."
                      , CHelperFunctions.LOG_LEVEL_ONE);
                  return -1;
                }

                if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(f_strKey.Trim()))
                {
                    CControlBCastDetail f_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[f_strKey.Trim()];
                    int f_nInstanceCount = 0;
                    f_objControlBCastDetail.GetMarketDepthInstancesCount(ref f_nInstanceCount);
                    if (f_nInstanceCount > 0)
                    {
                        nInstrnaceCountResult = (short)1;
                    }
                }
            }

            // Packs the item into slot nLoop. Instrument and OptionType get 7 and 3 byte arrays,
            // and the copy uses the source length, so a longer source array throws.
            if (nInstrnaceCountResult == (short)0)
            {
                objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].FTCode = f_objProfileReq.FTCode;
                objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].Instrument = new byte[7];
                objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].MarketType = Convert.ToByte('N');
                objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].OptionType = new byte[3];
                objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].StrikePrice = f_objProfileReq.StrikePrice;
                objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].ExpiryDate = f_objProfileReq.ExpiryDate;
                Buffer.BlockCopy(f_objProfileReq.OptionType, 0, objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].OptionType, 0, f_objProfileReq.OptionType.Length);
                Buffer.BlockCopy(f_objProfileReq.Instrument, 0, objInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nLoop].Instrument, 0, f_objProfileReq.Instrument.Length);
                nLoop++;
                m_nBCastSentItems++;
            }

            // nReqCount advances for skipped items too, so the last list item triggers a flush
            // even when it was not packed.
            nReqCount++;

            // A batch is sent once 20 items are packed or the list is exhausted. Example: 45 items
            // all needing requests gives batches of 20, 20 and 5. If the final batch holds
            // nothing, no message is sent.
            if ((nLoop >= 20) || (nReqCount >= nScripTotal)) //20 is the maximum request we can send in one message
            {
                if (nLoop > 0)
                {
                    objInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords = nLoop;
                    // The wire length drops unused slots: full struct size minus 50 slot sizes
                    // plus NoOfRecords slot sizes. With 5 records, that is the full size less 45
                    // slot sizes.
                    objInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedNCXFAOCntrlBCastReqMsg()) -
                        (50 * Marshal.SizeOf(new tagInfoFeedNCXFAOProfileReq()))
                        + objInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNCXFAOProfileReq());

                    // The buffer is sized to exactly MsgLength, and ConvertHostMsgToNetworkMsg
                    // fills it through ref before sending.
                    Byte[] btInfoFeedNCXFAOCntrlBCastReqMsg = new Byte[objInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedNCXFAOCntrlBCastReqMsg
                        , ref btInfoFeedNCXFAOCntrlBCastReqMsg))
                    {
                      CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOCntrlBCast()"
                          , "ConvertHostMsgToNetworkMsg() Failed.", CHelperFunctions.LOG_LEVEL_ONE);
                      return -1;
                    }

                    int nQueueId = 100;
                    // When the connection status is not 1, the batch is not sent and no error is
                    // returned; the loop carries on with the next item.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        && (-1 == SendMessageToCommCliInterface(nQueueId , btInfoFeedNCXFAOCntrlBCastReqMsg
                        , btInfoFeedNCXFAOCntrlBCastReqMsg.Length)))
                    {
                      CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessNCXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed."
                          , CHelperFunctions.LOG_LEVEL_ONE);
                      return -1;
                    }
                }
                // Resetting nLoop after every flush makes the next packed item rebuild the header
                // and slot array.
                nLoop = 0;
            }

            // Throttle: once 20 items have been packed since the last pause, with
            // m_nBCastSentItems being a field so it can carry over from earlier calls, and more
            // items remain in the overall run, the calling thread sleeps 100 ms and the counter
            // restarts.
            if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
            {
                System.Threading.Thread.Sleep(100);
                m_nBCastSentItems = 0;
            }
        }
        // Reaching here means every item was examined and every attempted send either succeeded or
        // was skipped for a closed connection.
        return 0;
    }

    #endregion "Processing NCX Messages"
  }
}
