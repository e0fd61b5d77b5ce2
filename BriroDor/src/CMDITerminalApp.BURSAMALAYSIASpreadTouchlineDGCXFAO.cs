/*
 * Builds a BURSA MALAYSIA financial spread touchline from stored scrip info and routes it to a UI
 * window. It also sends and withdraws DGCX futures control broadcast requests to the host in
 * batches. The add and delete methods share the subscription monitor m_objControlBCastMonitor and
 * the counters m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch. The add
 * method may call the delete method with m_bIsMDAddSent set true around the call. The delete
 * method may in turn call the add method to re-subscribe keys that still have instances after a
 * market depth removal. Both methods return 0 on success or when the user lacks the privilege, and
 * -1 on the first failure.
 */
using System;
using System.Threading;
using System.Text;
using System.Drawing;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;

using TickerPlant_UI;
using NorviNor;
using TickerPlant_Common;
using TickerPlant_Global;
using SelveLor;

using TickerPlant_ACE;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_CME;
using TickerPlant_CMOTSNews;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_CBOT;
using TickerPlant_SGX;
using TickerPlant_LIFFE;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_GeneralFeed;
using TickerPlant_TPContentsNews;
using TickerPlant_DowJonesNews;
using TickerPlant_GlobalIndices;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DCE;
using TickerPlant_GBOT;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TorveZo;
using TordaVia;
using DalvaRix;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_FBIL;
using TickerPlant_DGCX;
using TickerPlant_SMX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_NSEL;

using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using TickerPlant_AgriWatch;
using TickerPlant_FIMMDA;

using VelviNor;
using TickerPlant_NorviNor;

using System.Configuration.Install;

namespace BriroDor
{
   public partial class CMDITerminalApp : System.Windows.Forms.Form
   {
      #region Control BCast Constant's

      /// <summary>
      /// Value of f_nControlBCastType that selects the two-way message codes and the market depth
      /// branches in both DGCX methods; any other type gets the one-way codes.
      /// </summary>
      private const short CONTROL_BCAST_MARKET_DEPTH = 3;
      /// <summary>
      /// Slot count allocated in every DGCX request message. Slots that are not filled are
      /// subtracted back out when the message length is computed, so only filled slots count toward
      /// the length.
      /// </summary>
      private const int DGCX_FAO_PROFILE_REQ_ARRAY_LENGTH = 50;
      /// <summary>
      /// Flush and throttle threshold. A batch is sent once this many entries are filled, and the
      /// sender sleeps after this many sent items. Because a batch is flushed at 20, at most 20 of
      /// the 50 allocated slots are ever filled.
      /// </summary>
      private const int DGCX_FAO_SECURITIES_PER_MSG = 20;

      #endregion

      /// <summary>
      /// Checks the privilege, loads the scrip info, rejects expired contracts, and then either
      /// takes the stored touchline record or builds one from scrip info. It then overlays the
      /// descriptive fields and hands the result to the given window, or to
      /// ProcessOtherWindowMessages when no window is given. Returns 0 when the update is
      /// dispatched or the privilege is missing, and -1 when any lookup, expiry check or window
      /// call fails.
      /// </summary>
      private short ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, 
                                                                      int f_nFTCode, 
                                                                      byte[] f_btExchangeSymbol,
                                                                      int f_nContractType)
      {
         #region Check For User Privileges

         // A result of 0 means the segment and instrument are not permitted. The method then
         // returns 0, so the caller sees success even though nothing was built or sent.
         if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.BURSAMALAYSIA,
                                                                  CGlobalVariables.FINANCIAL_SPREAD))
         {
            return 0;
         }

         #endregion

         #region Local Variable's

         int nExpirtyDate = 0;

         // Both objects are created fresh on every call. The lookups below fill them, so no state
         // from a previous scrip carries over.
         CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
         CTickerPlantBURSAMALAYSIATouchline objLorvaDexBURSAMALAYSIATouchline = new CTickerPlantBURSAMALAYSIATouchline();

         #endregion

         #region GetBURSAMALYSIAFINANCIALSPREADScripInfo

         // Everything after this point reads from the scrip info, so a failed lookup (-1) aborts
         // the whole update with an error log.
         if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(f_nFTCode,
                                                                                      f_btExchangeSymbol,
                                                                                      objLorvaDexBURSAMALAYSIAScripInfo))
         {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                               "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                               " GetBURSAMALYSIAFINANCIALSPREADScripInfo() Failed.",
                               CGlobalVariables.ERROR);
            return -1;
         }

         #endregion

         #region Check For Expiry

         // An expiry of 0 skips the expiry check entirely. Such a contract is never rejected as
         // expired.
         nExpirtyDate = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
         
         if (0 != nExpirtyDate)
         {
            // The starting value is indeterminate, and CheckForExpiry replaces it through the ref
            // parameter. A return of -1 from the check itself is treated like an expired result:
            // it is logged and the method returns -1.
            short nResult = CGlobalVariables.STATUS_INDETERMINATE;

            if (-1 == CCommonFunctions.CheckForExpiry(CGlobalVariables.BURSAMALAYSIA,
                                                      m_nTimeStamp,
                                                      nExpirtyDate,
                                                      ref nResult))
            {
               CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                                  "CCommonFunctions.CheckForExpiry() Failed.",
                                  CGlobalVariables.ERROR);
               return -1;
            }

            // A contract with an EXPIRED status is logged as a failure and returns -1. Any other
            // status continues.
            if (CGlobalVariables.EXPIRED == nResult)
            {
               CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                                  "CCommonFunctions.CheckForExpiry() Failed.",
                                  CGlobalVariables.ERROR);
               return -1;
            }
         }

         #endregion

         #region GetBURSAMALAYSIAFINANCIALSPREADTouchlineRecord

         // A result of -1 means no stored touchline was found, so the header, FT code, session,
         // symbol, option type and expiry are filled from scrip info. With any other result, these
         // fields keep whatever the lookup left in the object.
         if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(f_nFTCode,
                                                                                             f_btExchangeSymbol,
                                                                                             objLorvaDexBURSAMALAYSIATouchline))
         {
            #region Fill Basic Info

            // Segment, instrument type and message length come from the scrip info header. The
            // message code below is not copied, so the message carries the touchline code instead
            // of the scrip info code.
            objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 
                                              objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 
                                              objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 
                                              CTickerPlantBURSAMALAYSIATouchline.TICKERPLANT_BURSAMALAYSIA_MSG_CODE;

            objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgLength = 
                                              objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            objLorvaDexBURSAMALAYSIATouchline.m_nFTCode = 
                                        objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;

            objLorvaDexBURSAMALAYSIATouchline.m_nSessionIndicator = 
                        objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;

            // Copies symbol length plus reserved field length bytes. Both arrays must be at least
            // that long, or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol,
                             0,
                             objLorvaDexBURSAMALAYSIATouchline.m_btExchangeSymbol,
                             0,
                             CTickerPlantBURSAMALAYSIAScripDetail.BURSAMALAYSIA_SYMBOL_LENGTH
                             + CTickerPlantBURSAMALAYSIAScripDetail.BURSAMALAYSIA_RESERVED_FIELD_LENGTH);

            // Only the fixed option type length is copied, so a longer source array is truncated
            // and a shorter one throws.
            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType,
                             0,
                             objLorvaDexBURSAMALAYSIATouchline.m_btOptionType,
                             0,
                             CTickerPlantBURSAMALAYSIAScripDetail.BURSAMALAYSIA_OPTION_TYPE_LENGTH);
         
            // The contract expiry is set only on the fallback path. A found record keeps its own
            // m_nContractExpiry value.
            objLorvaDexBURSAMALAYSIATouchline.m_nContractExpiry = 
                                  objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            #endregion
         }

         // From here the copies run whether or not a stored record was found. As a result, the
         // description, display symbol, ISIN, strike fields and contract type always come from
         // current scrip info or from the caller.
         Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription,
                          0,
                          objLorvaDexBURSAMALAYSIATouchline.m_btSymbolDescription,
                          0,
                          CGlobalVariables.SYMBOL_DESCRIPTION_ARRAY_LENGTH);

         // The display symbol goes into m_btSymbol, while the exchange symbol filled above goes
         // into m_btExchangeSymbol. The two byte arrays are copied with the same length.
         Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol,
                          0,
                          objLorvaDexBURSAMALAYSIATouchline.m_btSymbol,
                          0,
                          CTickerPlantBURSAMALAYSIAScripDetail.BURSAMALAYSIA_SYMBOL_LENGTH
                          + CTickerPlantBURSAMALAYSIAScripDetail.BURSAMALAYSIA_RESERVED_FIELD_LENGTH);

         Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN,
                          0,
                          objLorvaDexBURSAMALAYSIATouchline.m_btISIN,
                          0,
                          CGlobalVariables.ISIN_ARRAY_LENGTH);

         objLorvaDexBURSAMALAYSIATouchline.m_nStrikePrice =
                                objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;

         objLorvaDexBURSAMALAYSIATouchline.m_nStrikePriceMultiplier =
                        objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
         
         // The contract type is taken from the caller's f_nContractType, not from scrip info, so
         // the same scrip can be tagged differently depending on the caller.
         objLorvaDexBURSAMALAYSIATouchline.m_nContractType = f_nContractType;

         #endregion

         #region Send To Window

         // The implicit assignment relies on the touchline type deriving from CGeneralMessage. The
         // same reference is passed to whichever window handles it.
         CGeneralMessage objGeneralMessage = objLorvaDexBURSAMALAYSIATouchline;

         // The window name is compared separately in each block below, with no else between them.
         // A window whose name matches none of the blocks receives nothing, and the method still
         // returns 0.
         if (null != f_objGeneralUIWindow)
         {
            #region Send To Market Depth

            // The cast below is valid only because the name matched. If an object reported this
            // name while being another type, the cast would throw InvalidCastException.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
            {
               CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;

               if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", CGlobalVariables.ERROR);
                  return -1;
               }
            }

            #endregion

            #region Send To Market Watch

            // Market watch gets the same UPDATE_MESSAGE treatment. A -1 from its ProcessMessage
            // stops the method before any later block is checked.
            if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
            {
               CfrmMarketWatch objCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

               if (-1 == objCfrmMarketWatch.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                                     " ProcessMessage() for Market Watch Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }
            }
            #endregion

            #region Send To Get Quote

            // The get quote window is matched by the string from GetGetQuoteString and receives
            // the update the same way.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
            {
               CFrmGetQuotes objCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

               if (-1 == objCFrmGetQuotes.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip",
                                     " ProcessMessage() for Get Quote Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }
            }
            #endregion

            #region Send To Normal Chart

            // A normal chart window is matched by GetSelectChartString and receives the same
            // update message.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
            {
               CFrmSelectChart objCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

               if (-1 == objCFrmSelectChart.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                                     " ProcessMessage() for Normal Chart Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }
            }

            #endregion

            #region Send To Performance Chart

            // Performance chart windows are matched by name and updated with the same message.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
            {
               CFrmPerformanceChart objCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

               if (-1 == objCFrmPerformanceChart.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                                     " ProcessMessage() for Performance Chart Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }
            }

            #endregion

            #region Send To Custom Index Chart

            // Custom index chart windows are matched through GetCustomChartString.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
            {
               CFrmCustomIndexChart objCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

               if (-1 == objCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip",
                                     " ProcessMessage() for Custom Index Chart Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }
            }

            #endregion

            #region Send To Time Sales

            // The time and sales window receives the touchline update like the other windows. Any
            // failure is logged and returns -1.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
            {
               CFrmTimeSales objCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

               if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                                     " ProcessMessage() for TimeNSales Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }
            }

            #endregion

            #region Send To Pivot Point Calculator

            // The pivot point calculator is the last window type checked. If no name matched,
            // control falls through to the final return 0.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
            {
               CFrmPivotPointCalculator objCFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;

               if (-1 == objCFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip",
                                     " ProcessMessage() for Pivot Point Calculator Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }
            }

            #endregion
         }
         else
         {
            #region Send To Other Window

            // With no target window, the message goes to ProcessOtherWindowMessages as an update,
            // and its failure (-1) is logged and returned.
            if (-1 == ProcessOtherWindowMessages(objGeneralMessage, CGlobalVariables.UPDATE_MESSAGE))
            {
               CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip()",
                                  "ProcessOtherWindowMessages() Failed.",
                                  CGlobalVariables.ERROR);
               return -1;
            }

            #endregion
         }
         #endregion

         return 0;
      }

      /// <summary>
      /// Walks the profile requests and builds a key for each one. Each key is recorded in the
      /// monitor, and the request joins the outgoing batch only while nFixed stays 0. A batch is
      /// sent when it holds 20 entries or when the last input item is reached. Batches sent before
      /// a failure are not undone when -1 is returned.
      /// </summary>
      private short ProcessDGCXFAOCntrlBCast(ArrayList f_objArrayListDGCXFAOTouchlineProfileData,
                                            short f_nControlBCastType)
      {

         #region Check For User Privileges

         // Without the DGCX futures privilege the method returns 0 before any counter changes or
         // messages are built.
         if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.DGCX, CGlobalVariables.FUTURES))
         {
            return 0;
         }

         #endregion

         #region Local Variable's

         int nScripDetails = 0;
         int nRecordCount = 0;
         // The list is read here before any null check, so it must not be null. An empty list
         // skips the loop and returns 0.
         int nTotalRecordCount = f_objArrayListDGCXFAOTouchlineProfileData.Count;

         int nBufferLength;

         // This one request object is reused for every batch. Its header and slot array are
         // rebuilt whenever nScripDetails is 0.
         TickerPlant_DGCX.tagInfoFeedDGCXFAOCntrlBCastReqMsg objInfoFeedDGCXFAOCntrlBCastReqMsg = new TickerPlant_DGCX.tagInfoFeedDGCXFAOCntrlBCastReqMsg();
         
         byte[] bytBuffer;

         short nFixed = 0;

         #endregion

         foreach (TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq objInfoFeedDGCXFAOProfileReq in f_objArrayListDGCXFAOTouchlineProfileData)
         {
            // This counter is shared with the delete method and grows once per input item. The
            // throttle compares it with m_nBCastTotalItemsToBeProcess.
            m_nBCastProcessedItems++;

            #region Fill Others

            // nScripDetails is 0 at the start and after every flush, so each batch gets a fresh
            // header and a fresh slot array.
            if (0 == nScripDetails)
            {
               objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

               objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FUTURES;
               objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.DGCX;

               // Fill Common Information here

               if (CONTROL_BCAST_MARKET_DEPTH == f_nControlBCastType)
               {
                  // A market depth request uses the two-way add code. Every other control
                  // broadcast type uses the one-way add code.
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode =
                     CInfoFeedMsgCodes.INFOFEED_DGCX_CNTRL_BCAST_TWOWAY_MSGCODE;
               }
               else
               {
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode =
                     CInfoFeedMsgCodes.INFOFEED_DGCX_CNTRL_BCAST_ONEWAY_MSGCODE;
               }

               // Allocate Memory for the entire array, instead of allocating inside the for loop

               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq = new tagInfoFeedDGCXFAOProfileReq[DGCX_FAO_PROFILE_REQ_ARRAY_LENGTH];
            }

            #endregion

            // The key is filled by CreateKey through ref. The delete method later splits such keys
            // on '|' and reads FT code, underlying, expiry, strike and option type from indexes 2
            // to 6.
            string strKey = "";

            #region CreateKey

            // The key is built from DGCX, FUTURES and the five request fields, in that order. This
            // matches the index layout the delete method parses.
            if (-1 == CDGCXFAOTouchlineDetail.CreateKey(CGlobalVariables.DGCX,
                                                        CGlobalVariables.FUTURES,
                                                        objInfoFeedDGCXFAOProfileReq.FTCode,
                                                        objInfoFeedDGCXFAOProfileReq.IdentifierOfTheUnderlying,
                                                        objInfoFeedDGCXFAOProfileReq.ExpiryDate,
                                                        objInfoFeedDGCXFAOProfileReq.StrikePrice,
                                                        objInfoFeedDGCXFAOProfileReq.OptionType,
                                                        ref strKey))
            {
               CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessDGCXFAOCntrlBCast()",
                                  "CDGCXFAOTouchlineDetail.CreateKey() Failed",
                                  CGlobalVariables.ERROR);
               return -1;
            }

            #endregion

            #region Update Count's

            // For each-security and market depth requests, m_nBCastSentForMarketWatch grows only
            // when IsKeyExistForFixedBCast returns 0 for the trimmed key. The delete method
            // decreases it under the same two types.
            if (CControlBCastMonitor.EACH_SECURITY == f_nControlBCastType ||
                CONTROL_BCAST_MARKET_DEPTH == f_nControlBCastType)
            {
               if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
               {
                  // For Fixed Instance

                  m_nBCastSentForMarketWatch++;
               }
            }

            // Reset for every item. CheckAndAddScripInstances sets it through ref, and any nonzero
            // value keeps this item out of the outgoing batch.
            nFixed = 0;

            // For market depth, a key that is already monitored but has no market depth instances
            // first has its fixed or non-fixed subscription withdrawn through the delete method.
            // Only then is the market depth instance recorded.
            if (CONTROL_BCAST_MARKET_DEPTH == f_nControlBCastType)
            {
               if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
               {
                  CControlBCastDetail objControlBCastDetail =
                     (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];

                  int nMarketDepthCount = 0;

                  // The count is read through ref. Only a count of 0 triggers the removal below.
                  objControlBCastDetail.GetMarketDepthInstancesCount(ref nMarketDepthCount);

                  if (0 == nMarketDepthCount && null != objControlBCastDetail)
                  {
                     int nInstancesCountFixed = 0;
                     int nInstancesCountNonFixed = 0;

                     objControlBCastDetail.GetFixedInstancesCount(ref nInstancesCountFixed);

                     // Fixed instances take priority. Non-fixed instances are checked only when no
                     // fixed instance exists.
                     if (nInstancesCountFixed > 0)
                     {
                        ArrayList objArrayListDGCXFAOTouchlineProfileData = new ArrayList();

                        // The delete method reads its items with ToString and splits them on '|',
                        // so the key string itself is passed as the single item.
                        objArrayListDGCXFAOTouchlineProfileData.Add(strKey);

                        // The flag stays true only while the delete call runs. In its
                        // MD_OPTIONS_ONLY and EACH_SECURITY branch, the delete method then skips
                        // CheckAndDeleteScripInstances and builds the removal entry directly, and
                        // it also drops the stored touchline and additional records.
                        m_objControlBCastMonitor.m_bIsMDAddSent = true;

                        ProcessDGCXFAODelBCastRequest(objArrayListDGCXFAOTouchlineProfileData,
                                                      CControlBCastMonitor.FIXED_INSTANCE);

                        // When exactly one fixed instance existed, m_nBCastSentForMarketWatch is
                        // increased once more after the removal.
                        if (1 == nInstancesCountFixed)
                        {
                           m_nBCastSentForMarketWatch++;
                        }

                        // The flag is cleared at once so that later delete calls go through the
                        // monitor again.
                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                     }
                     else
                     {
                        objControlBCastDetail.GetNonFixedInstancesCount(ref nInstancesCountNonFixed);

                        if (nInstancesCountNonFixed > 0)
                        {
                           ArrayList objArrayListDGCXFAOTouchlineProfileData = new ArrayList();

                           objArrayListDGCXFAOTouchlineProfileData.Add(strKey);

                           // This is the same flag bracket as the fixed case, this time
                           // withdrawing the non-fixed subscription.
                           m_objControlBCastMonitor.m_bIsMDAddSent = true;

                           ProcessDGCXFAODelBCastRequest(objArrayListDGCXFAOTouchlineProfileData,
                                                         CControlBCastMonitor.NON_FIXED_INSTANCE);

                           m_objControlBCastMonitor.m_bIsMDAddSent = false;
                        }
                     }
                  }
               }

               // After any removal, the market depth request is recorded as a fixed instance.
               // nFixed comes back through ref and decides whether this item is sent.
               if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(),
                                                                            f_nControlBCastType,
                                                                            CControlBCastMonitor.FIXED_INSTANCE,
                                                                            ref nFixed))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessDGCXFAOCntrlBCast()",
                                     " CheckAndAddScripInstances() Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }

            }

            // Each-security and MD options requests are recorded first. Then, if the key has any
            // market depth instances, nFixed is forced to FIXED_INSTANCE so that the item stays
            // out of the outgoing batch.
            if ((CControlBCastMonitor.EACH_SECURITY == f_nControlBCastType) ||
                (CControlBCastMonitor.MD_OPTIONS_ONLY == f_nControlBCastType))
            {
               if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(),
                                                                            f_nControlBCastType,
                                                                            CControlBCastMonitor.FIXED_INSTANCE,
                                                                            ref nFixed))
               {
                  CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                     "ProcessDGCXFAOCntrlBCast()",
                                     "CheckAndAddScripInstances() Failed.",
                                     CGlobalVariables.ERROR);
                  return -1;
               }

               if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
               {
                  CControlBCastDetail objControlBCastDetail =
                     (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];

                  int nMarketDepthInstancesCount = 0;

                  objControlBCastDetail.GetMarketDepthInstancesCount(ref nMarketDepthInstancesCount);

                  if (nMarketDepthInstancesCount > 0)
                  {
                     nFixed = CControlBCastMonitor.FIXED_INSTANCE;
                  }
               }
            }
            #endregion

            #region Fill Profile Request

            // Only items left at nFixed 0 fill the next slot. The option type array is allocated
            // at its fixed length, and a source longer than OPTION_TYPE_ARRAY_LENGTH makes
            // BlockCopy throw.
            if (0 == nFixed)
            {
               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].OptionType = new byte[CGlobalVariables.OPTION_TYPE_ARRAY_LENGTH];

               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].FTCode = 
                  objInfoFeedDGCXFAOProfileReq.FTCode;

               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].IdentifierOfTheUnderlying = 
                  objInfoFeedDGCXFAOProfileReq.IdentifierOfTheUnderlying;

               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].ExpiryDate = 
                  objInfoFeedDGCXFAOProfileReq.ExpiryDate;

               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].StrikePrice = 
                  objInfoFeedDGCXFAOProfileReq.StrikePrice;

               Buffer.BlockCopy(objInfoFeedDGCXFAOProfileReq.OptionType,
                                0,
                                objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].OptionType,
                                0,
                                objInfoFeedDGCXFAOProfileReq.OptionType.Length);

               // nScripDetails counts filled slots in the current batch. m_nBCastSentItems counts
               // items sent since the last throttle pause.
               nScripDetails++;
               m_nBCastSentItems++;
            }
            #endregion

            // This counts every input item, including skipped ones. The last item therefore still
            // triggers the final flush even when it was not added.
            nRecordCount++;

            #region Send Control BCast

            // Example: with 45 items that all pass, batches of 20, 20 and 5 are sent. If the last
            // item is skipped, the partial batch is still flushed.
            if (nScripDetails >= DGCX_FAO_SECURITIES_PER_MSG || nRecordCount >= nTotalRecordCount)
            {
               #region Send Control BCast To Host

               // When a flush point is reached with no filled slots, nothing is sent.
               // nScripDetails is still reset, so the next item rebuilds the header.
               if (nScripDetails > 0)
               {
                  // NoOfRecords tells the receiver how many of the slots are in use, and it feeds
                  // the length formula below.
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords = nScripDetails;

                  // Fill the Message Length
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedDGCXFAOCntrlBCastReqMsg) - (DGCX_FAO_PROFILE_REQ_ARRAY_LENGTH
                                                                                                                                          * Marshal.SizeOf(
                                                                                                                                              objInfoFeedDGCXFAOCntrlBCastReqMsg.
                                                                                                                                                 DGCXFAOProfileReq[0]));
                  // The length is the full marshalled size minus 50 slot sizes, plus one slot size
                  // per record. For example, with header part H and slot size S, a 5-record batch
                  // gets H + 5S.
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength + (objInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords
                                                                                    * Marshal.SizeOf(
                                                                                       objInfoFeedDGCXFAOCntrlBCastReqMsg.
                                                                                          DGCXFAOProfileReq[0]));


                  // The buffer is sized to the computed length and passed by ref. Its length is
                  // read again after the conversion, in case the conversion replaced it.
                  bytBuffer = new Byte[objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                  if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedDGCXFAOCntrlBCastReqMsg, ref bytBuffer))
                  {
                     CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessDGCXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.",
                                        CGlobalVariables.ERROR);
                     return -1;
                  }

                  nBufferLength = bytBuffer.Length;

                  // When the connection is not open, the batch is silently dropped. The counters
                  // have already advanced and no error is returned.
                  if (CGlobalVariables.CONNECTED == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                  {
                     // Send request to Host

                     if (-1 == SendMessageToCommCliInterface(CGlobalVariables.ADAPTER_APPLICATION_INFOFEED,
                                                             bytBuffer,
                                                             nBufferLength))
                     {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CGlobalVariables.ERROR);
                        return -1;
                     }
                  }
               }

               // The reset starts a new batch. The next item reallocates the header and slot array
               // on the same request object.
               nScripDetails = 0;

               #endregion
            }

            #endregion

            #region Sleep Thread

            // Throttle: when more items remain overall and 20 or more have been sent since the
            // last pause, the thread sleeps for BCAST_SEND_PER_INSTANCE and the sent counter
            // restarts.
            if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                m_nBCastSentItems >= DGCX_FAO_SECURITIES_PER_MSG)
            {
               Thread.Sleep(CGlobalVariables.BCAST_SEND_PER_INSTANCE);
               m_nBCastSentItems = 0;
            }

            #endregion
         }
         return 0;
      }

      /// <summary>
      /// Takes '|' separated key strings and updates the monitor for each one. It fills removal
      /// slots, deletes the stored touchline records, and sends batches of up to 20. In market
      /// depth mode, a key that still has fixed or non-fixed instances after its removal is
      /// re-subscribed at once through ProcessDGCXFAOCntrlBCast, with the monitor counts saved and
      /// written back around that call.
      /// </summary>
      private short ProcessDGCXFAODelBCastRequest(ArrayList f_objArrayListDGCXFAOTouchlineProfileData,
                                                  short f_nControlBCastType)
      {
         // A null list is logged and returns -1. This check comes before the privilege check,
         // which returns 0 when the privilege is missing.
         if (null == f_objArrayListDGCXFAOTouchlineProfileData)
         {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                               "ProcessDGCXFAODelBCastRequest()",
                               "ProcessDGCXFAODelBCastRequest() Failed.",
                               CGlobalVariables.ERROR);
            return -1;
         }

         #region Check For User Privileges

         if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.DGCX, CGlobalVariables.FUTURES))
         {
            return 0;
         }

         #endregion

         #region Local Variable

         int nScripDetails = 0;
         int nRecordCount = 0;
         int nScripCount = 0;
         ArrayList objScripsForMarketDepth = new ArrayList();
         short nMarketDepth = 0;
         // The total is fixed at entry. It drives both the loop bound and the final flush check.
         int nTotalSize = f_objArrayListDGCXFAOTouchlineProfileData.Count;

         TickerPlant_DGCX.tagInfoFeedDGCXFAOCntrlBCastReqMsg objInfoFeedDGCXFAOCntrlBCastReqMsg = new TickerPlant_DGCX.tagInfoFeedDGCXFAOCntrlBCastReqMsg();

         #endregion

         // nRecordCount and nScripCount both start at 0 and each advance once per pass, so both
         // always index the same list element.
         for (nRecordCount = 0; nRecordCount < nTotalSize; nRecordCount++)
         {
            #region Get Data From ArrayList

            // Items are read through ToString. A key string, as the add method passes, is used as
            // is.
            string strRecords = f_objArrayListDGCXFAOTouchlineProfileData[nScripCount].ToString();

            string strRespectiveRecord = strRecords;

            // Indexes 2 to 6 are parsed below. A key with fewer than seven fields throws
            // IndexOutOfRangeException, and a non-numeric field throws FormatException from
            // Convert.ToInt32.
            string[] strRecordArray = strRespectiveRecord.Split('|');
            m_nBCastProcessedItems++;

            // Unlike the add method, a new request object is created for every batch here, along
            // with its header and 50-slot array.
            if (0 == nScripDetails)
            {
               objInfoFeedDGCXFAOCntrlBCastReqMsg = new TickerPlant_DGCX.tagInfoFeedDGCXFAOCntrlBCastReqMsg();

               objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

               objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FUTURES;
               objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.DGCX;

               // Fill Common Information here

               if (CONTROL_BCAST_MARKET_DEPTH == f_nControlBCastType)
               {
                  // Market depth removals use the two-way delete code. All other types use the
                  // one-way delete code.
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode =
                    CInfoFeedMsgCodes.INFOFEED_DGCX_CNTRL_DEL_BCAST_TWOWAY_MSGCODE;
               }
               else
               {
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode =
                     CInfoFeedMsgCodes.INFOFEED_DGCX_CNTRL_DEL_BCAST_ONEWAY_MSGCODE;
               }
               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq = new TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq[DGCX_FAO_PROFILE_REQ_ARRAY_LENGTH];
            }


            #region Update Counts

            if (CControlBCastMonitor.EACH_SECURITY == f_nControlBCastType ||
                CONTROL_BCAST_MARKET_DEPTH == f_nControlBCastType)
            {
               // This mirrors the add method: a return of 1 for the key lowers
               // m_nBCastSentForMarketWatch by one.
               if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strRespectiveRecord))
               {
                  // For Fixed Instance

                  m_nBCastSentForMarketWatch--;
               }
            }
            #endregion

            // Set through ref by CheckAndDeleteScripInstances. A value of FIXED_INSTANCE adds a
            // removal entry in the block further down.
            short nIsFixed = 0;

            if (CControlBCastMonitor.MD_OPTIONS_ONLY == f_nControlBCastType ||
                CControlBCastMonitor.EACH_SECURITY == f_nControlBCastType)
            {
               // Normally the monitor decides through nIsFixed. When the add method has set
               // m_bIsMDAddSent, the monitor is skipped and a removal entry is built directly, and
               // nIsFixed stays 0 so that no second entry is added.
               if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
               {
                  if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strRespectiveRecord,
                                                                                  f_nControlBCastType,
                                                                                  ref nIsFixed))
                  {
                     CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessDGCXFAODelBCastRequest()",
                                        " CheckAndDeleteScripInstances() Failed.",
                                        CGlobalVariables.ERROR);
                     return -1;
                  }
               }
               else
               {
                  // The option type field is turned into ASCII bytes and copied into a
                  // fixed-length array. A string longer than OPTION_TYPE_ARRAY_LENGTH throws.
                  byte[] bOptionType = Encoding.ASCII.GetBytes(strRecordArray[6]);

                  // Fill Profile Request

                  objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].OptionType = new byte[(int)CGlobalVariables.OPTION_TYPE_ARRAY_LENGTH];
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].IdentifierOfTheUnderlying = Convert.ToInt32(strRecordArray[3]);
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].StrikePrice = Convert.ToInt32(strRecordArray[5]);
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].ExpiryDate = Convert.ToInt32(strRecordArray[4]);
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].FTCode = Convert.ToInt32(strRecordArray[2]);
                 
                  Buffer.BlockCopy(bOptionType,
                                   0,
                                   objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].OptionType,
                                   0,
                                   bOptionType.Length);

                  // This path removes both the stored touchline record and the additional record.
                  // The FIXED_INSTANCE path below removes only the touchline record.
                  m_objDGCXDataInfo.DeleteDGCXFAOTouchlineRecord(Convert.ToInt32(strRecordArray[2]),
                                                                 Convert.ToInt32(strRecordArray[3]),
                                                                 Convert.ToInt32(strRecordArray[4]),
                                                                 Convert.ToInt32(strRecordArray[5]),
                                                                 bOptionType);

                  m_objDGCXDataInfo.DeleteDGCXFAOAdditionalRecord(Convert.ToInt32(strRecordArray[2]),
                                                                  Convert.ToInt32(strRecordArray[3]),
                                                                  Convert.ToInt32(strRecordArray[4]),
                                                                  Convert.ToInt32(strRecordArray[5]),
                                                                  bOptionType);

                  nScripDetails++;

                  m_nBCastSentItems++;
               }
            }
            else if (CONTROL_BCAST_MARKET_DEPTH == f_nControlBCastType)
            {
               // For market depth, only keys present in the monitor are handled. A key missing
               // from the monitor adds no entry and leaves nIsFixed at 0.
               if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strRespectiveRecord))
               {
                  if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strRespectiveRecord,
                                                                                  f_nControlBCastType,
                                                                                  ref nIsFixed))
                  {
                     CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessDGCXFAODelBCastRequest()",
                                        " CheckAndDeleteScripInstances() Failed.",
                                        CGlobalVariables.ERROR);
                     return -1;
                  }

                  CControlBCastDetail objControlBCastDetail =
                     (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strRespectiveRecord];

                  int nInstancesCountFixed = 0;

                  // After a fixed-instance deletion, any remaining fixed instances are queued for
                  // re-subscription as EACH_SECURITY. If none remain, any non-fixed instances are
                  // queued as MD_OPTIONS_ONLY.
                  if (CControlBCastMonitor.FIXED_INSTANCE == nIsFixed && null != objControlBCastDetail)
                  {

                     objControlBCastDetail.GetFixedInstancesCount(ref nInstancesCountFixed);

                     if (nInstancesCountFixed > 0)
                     {
                        #region Key Split

                        // The request is rebuilt from the key fields at indexes 2 to 6, the same
                        // fields the removal entry uses.
                        TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq objInfoFeedDGCXFAOProfileReqForFixed = new TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq();

                        string strKey = strRespectiveRecord;
                        string[] strKeyArray = strKey.Split('|');
                        int nFTCode1 = Convert.ToInt32(strKeyArray[2]);
                      
                        byte[] bOptionType1 = Encoding.ASCII.GetBytes(strKeyArray[6]);


                        objInfoFeedDGCXFAOProfileReqForFixed.FTCode = nFTCode1;

                        objInfoFeedDGCXFAOProfileReqForFixed.IdentifierOfTheUnderlying = Convert.ToInt32(strKeyArray[3]);
                        objInfoFeedDGCXFAOProfileReqForFixed.ExpiryDate = Convert.ToInt32(strKeyArray[4]);

                        objInfoFeedDGCXFAOProfileReqForFixed.OptionType = new byte[CGlobalVariables.OPTION_TYPE_ARRAY_LENGTH];

                        Buffer.BlockCopy(bOptionType1,
                                         0,
                                         objInfoFeedDGCXFAOProfileReqForFixed.OptionType,
                                         0,
                                         bOptionType1.Length);

                        objInfoFeedDGCXFAOProfileReqForFixed.StrikePrice = Convert.ToInt32(strKeyArray[5]);

                        objScripsForMarketDepth.Add(objInfoFeedDGCXFAOProfileReqForFixed);

                        // The mode is remembered so that the block after the flush chooses
                        // EACH_SECURITY for the re-subscription.
                        nMarketDepth = CControlBCastMonitor.FIXED_INSTANCE;

                        #endregion
                     }
                     else
                     {
                        // if for fixed there are no instances then set for non fixed

                        int nInstancesCount = 0;

                        // Non-fixed instances are checked only when no fixed ones remain.
                        objControlBCastDetail.GetNonFixedInstancesCount(ref nInstancesCount);

                        if (nInstancesCount > 0)
                        {
                           #region Key Split

                           TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq objInfoFeedDGCXFAOProfileReqForNonFixed = new TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq();

                           string strKey = strRespectiveRecord;
                           string[] strKeyArray = strKey.Split('|');

                           int nFTCode = Convert.ToInt32(strKeyArray[2]);
                           byte[] bOptionType = Encoding.ASCII.GetBytes(strKeyArray[6]);

                           objInfoFeedDGCXFAOProfileReqForNonFixed.FTCode = nFTCode;

                           objInfoFeedDGCXFAOProfileReqForNonFixed.IdentifierOfTheUnderlying = Convert.ToInt32(strKeyArray[3]);
                           objInfoFeedDGCXFAOProfileReqForNonFixed.ExpiryDate = Convert.ToInt32(strKeyArray[4]);

                           objInfoFeedDGCXFAOProfileReqForNonFixed.OptionType = new byte[CGlobalVariables.OPTION_TYPE_ARRAY_LENGTH];

                           Buffer.BlockCopy(bOptionType,
                                            0,
                                            objInfoFeedDGCXFAOProfileReqForNonFixed.OptionType,
                                            0,
                                            bOptionType.Length);

                           objInfoFeedDGCXFAOProfileReqForNonFixed.StrikePrice = Convert.ToInt32(strKeyArray[5]);

                           objScripsForMarketDepth.Add(objInfoFeedDGCXFAOProfileReqForNonFixed);

                           // NON_FIXED_INSTANCE selects MD_OPTIONS_ONLY for the re-subscription
                           // further down.
                           nMarketDepth = CControlBCastMonitor.NON_FIXED_INSTANCE;
                           #endregion
                        }
                     }
                  }
               }
            }

            // Runs for any type whose monitor result was FIXED_INSTANCE. It fills the next removal
            // slot and drops only the stored touchline record.
            if (CControlBCastMonitor.FIXED_INSTANCE == nIsFixed)
            {
               #region Delete and Send Request

               int nFTCode = Convert.ToInt32(strRecordArray[2]);
               int nIdentifierOfTheUnderlying = Convert.ToInt32(strRecordArray[3]);
               int nExpiryDate = Convert.ToInt32(strRecordArray[4]);
               int nStrikePrice = Convert.ToInt32(strRecordArray[5]);
               byte[] bOptionType = Encoding.ASCII.GetBytes(strRecordArray[6]);

               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].FTCode = nFTCode;
               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].IdentifierOfTheUnderlying = 
                  nIdentifierOfTheUnderlying;
               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].ExpiryDate = nExpiryDate;
               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].StrikePrice = nStrikePrice;
               objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].OptionType = new byte[CGlobalVariables.OPTION_TYPE_ARRAY_LENGTH];
               Buffer.BlockCopy(bOptionType,
                                0,
                                objInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[nScripDetails].OptionType,
                                0,
                                bOptionType.Length);

               m_objDGCXDataInfo.DeleteDGCXFAOTouchlineRecord(nFTCode,
                                                              nIdentifierOfTheUnderlying,
                                                              nExpiryDate,
                                                              nStrikePrice,
                                                              bOptionType);

               // The slot count and the throttle count both grow only when an entry is actually
               // added.
               nScripDetails++;
               m_nBCastSentItems++;
               #endregion
            }
            #endregion

            #region Send Control BCast

            // Counted for every key, including those that added no entry, so the last key always
            // reaches the final flush check.
            nScripCount++;

            // Example: 25 keys that all add entries are sent as batches of 20 and 5.
            if (nScripDetails >= DGCX_FAO_SECURITIES_PER_MSG || nScripCount >= nTotalSize)
            {
               if (nScripDetails > 0)
               {
                  #region Send Control BCast To Host

                  objInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords = nScripDetails;


                  // Fill the Message Length
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedDGCXFAOCntrlBCastReqMsg) - (DGCX_FAO_PROFILE_REQ_ARRAY_LENGTH
                                                                                                                                          * Marshal.SizeOf(
                                                                                                                                              objInfoFeedDGCXFAOCntrlBCastReqMsg.
                                                                                                                                                 DGCXFAOProfileReq[0]));
                  // Same length formula as the add method: the full size minus 50 unused slots,
                  // plus NoOfRecords filled slots.
                  objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength + (objInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords
                                                                                    * Marshal.SizeOf(
                                                                                       objInfoFeedDGCXFAOCntrlBCastReqMsg.
                                                                                          DGCXFAOProfileReq[0]));


                  // The length is again read from the buffer after ConvertHostMsgToNetworkMsg,
                  // because the buffer is passed by ref.
                  byte[] bytBuffer = new Byte[objInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                  if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedDGCXFAOCntrlBCastReqMsg, ref bytBuffer))
                  {
                     CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessDGCXFAODelBCastRequest()",
                                        "ConvertHostMsgToNetworkMsg() Failed.",
                                        CGlobalVariables.ERROR);
                     return -1;
                  }


                  int nBufferLength = bytBuffer.Length;

                  // When not connected, the removal batch is dropped without an error, but the
                  // stored records have already been deleted.
                  if (CGlobalVariables.CONNECTED == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                  {
                     // Send request to Host

                     if (-1 == SendMessageToCommCliInterface(CGlobalVariables.ADAPTER_APPLICATION_INFOFEED,
                                                             bytBuffer,
                                                             nBufferLength))
                     {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                           "ProcessDGCXFAODelBCastRequest()",
                                           "SendMessageToCommCliInterface() Failed.",
                                           CGlobalVariables.ERROR);
                        return -1;
                     }
                  }

                  #endregion
               }

               // Clearing the slot count makes the next key allocate a new request object.
               nScripDetails = 0;
            }
            #endregion

            #region Sleep Thread

            // Uses the same shared counters and pause as the add method. Both methods therefore
            // throttle against one running total.
            if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                m_nBCastSentItems >= DGCX_FAO_SECURITIES_PER_MSG)
            {
               Thread.Sleep(CGlobalVariables.BCAST_SEND_PER_INSTANCE);
               m_nBCastSentItems = 0;
            }
            #endregion

            #region SendBCastRequestAgain

            // The re-subscription runs once per key, after that key's flush check. The nested add
            // call also advances m_nBCastProcessedItems and can sleep.
            if (objScripsForMarketDepth.Count > 0)
            {
               int nInstanceCount = 0;
               int nResetCount = 0;

               if (CControlBCastMonitor.FIXED_INSTANCE == nMarketDepth)
               {
                  // The instance counts are saved before the nested add, which records instances
                  // again. UpdateInstanceCount then writes the saved values back, so the
                  // re-subscription leaves the counts as they were.
                  m_objControlBCastMonitor.GetInstanceCount(strRespectiveRecord, ref nInstanceCount, ref nResetCount);

                  ProcessDGCXFAOCntrlBCast(objScripsForMarketDepth, CControlBCastMonitor.EACH_SECURITY);
                  // This offsets the increment that the nested EACH_SECURITY add may make to
                  // m_nBCastSentForMarketWatch.
                  m_nBCastSentForMarketWatch--;

                  m_objControlBCastMonitor.UpdateInstanceCount(strRespectiveRecord, nInstanceCount, nResetCount);
               }
               else if (CControlBCastMonitor.NON_FIXED_INSTANCE == nMarketDepth)
               {
                  m_objControlBCastMonitor.GetInstanceCount(strRespectiveRecord, ref nInstanceCount, ref nResetCount);

                  // No counter adjustment is needed here, because the add method changes
                  // m_nBCastSentForMarketWatch only for EACH_SECURITY and market depth types.
                  ProcessDGCXFAOCntrlBCast(objScripsForMarketDepth, CControlBCastMonitor.MD_OPTIONS_ONLY);

                  m_objControlBCastMonitor.UpdateInstanceCount(strRespectiveRecord, nInstanceCount, nResetCount);
               }
               // Reset so that the next key starts with no pending re-subscription.
               nMarketDepth = 0;
               objScripsForMarketDepth.Clear();
            }
            #endregion
         }
         return 0;
      }
   }
}
