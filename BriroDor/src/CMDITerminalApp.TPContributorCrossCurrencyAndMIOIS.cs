/*
 * Handles TP Contributor forex data for two instrument groups, cross currency and MIOIS, inside
 * the main terminal form. The touchline methods build one touchline record per scrip: they start
 * from the cached last record or, if none is cached, from the scrip info. They then hand the
 * record to whichever open window matches the caller's window, or to ProcessOtherWindowMessages
 * when no window is given. The control-broadcast methods turn a list of scrip profiles or key
 * strings into batched subscribe or unsubscribe requests of at most 20 entries each. Each batch is
 * converted to network form and sent over the comm client interface. All of these methods share
 * the form's broadcast counters and the control-broadcast monitor, which tracks how many instances
 * of each scrip key are open, and they pause the thread between bursts of sent items.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_Common;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_CBOT;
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
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DGCX;
using TickerPlant_DCE;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TordaVia;
using SelveLor;
using DalvaRix;
using TorveZo;
using VelviNor;
using TickerPlant_UI; 

namespace BriroDor
{
/// <summary>
/// Summary description for CMDITerminalApp.
/// </summary>
    public partial class CMDITerminalApp :  System.Windows.Forms.Form
    {
        #region TP Contributors
        /// <summary>
        /// Returns 0 when the user lacks the cross-currency privilege or when the record was
        /// delivered, and -1 when the scrip info is missing or a window rejects the message. The
        /// record is assembled from two lookups keyed by FTCode and composite symbol, then routed
        /// by comparing the window's name string against each known window type.
        /// </summary>
        private short  ProcessTPContributorFOREXCrossCurrencyTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,int f_nFTCode,byte[]f_btCompositeSymbol)
        { 
            //Check Whether User is Authorized for this message
            if(this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID,TPDefines.INFO_FEED_TP_CONTRIBUTOR_INSTRUMENT_TYPE_3) == 0) { return 0;}
            
            // bAllow is set to true and never changed, so this early return is not taken and the
            // tick-watch test further down depends only on the window name.
            bool bAllow = true;
            if (bAllow == false) return 0;
          
            // Both objects start empty and are filled by the data-info lookups below; the scrip
            // info must succeed, while the touchline lookup may fail and is then rebuilt from the
            // scrip info.
            CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            CLorvaDexTPContributorsFOREXTouchline tpContributorsFOREXTouchlineRecord = new CLorvaDexTPContributorsFOREXTouchline();

            //Get the Scrip Info
            if(-1 == this.m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(f_btCompositeSymbol,objTPContributorsFOREXScripInfo))
            {
                // Without scrip info there is nothing to describe the symbol, so the method stops
                // here and sends nothing to any window.
                return (short)-1;
            }
            
            //Get Last Touchline Record
            if(-1 == this.m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyTouchlineRecord(f_nFTCode,f_btCompositeSymbol,tpContributorsFOREXTouchlineRecord))
            {
                // A -1 from the touchline lookup means no last record is held for this FTCode and
                // symbol. The header, FTCode, update time and both symbols are then copied from
                // the scrip info, and the message code is set to 1.
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nSegmentId = objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nInstrumentType = objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;            
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nMsgCode = 1;
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nMsgLength = objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                tpContributorsFOREXTouchlineRecord.m_nFTCode = objTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
                tpContributorsFOREXTouchlineRecord.m_nLastUpdateTime = objTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;

                
                // Each copy moves a fixed length set by TPDefines, so the source and destination
                // arrays must both be at least that long or Buffer.BlockCopy throws.
                Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, tpContributorsFOREXTouchlineRecord.m_btExchangeSymbol, 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_TICKERPLANT_EXCHANGE_SYMBOL_LENGTH);			
                Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, tpContributorsFOREXTouchlineRecord.m_btCompositeSymbol, 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_COMPOSITE_SYMBOL_LANGTH);
			    
                
            }

            // These three copies run on both paths, so the short symbol, unique symbol and
            // description shown in windows come from the scrip info even when a cached touchline
            // record was found.
            Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol , 0, tpContributorsFOREXTouchlineRecord.m_btShortSymbol, 	 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_SHORT_SYMBOL_LENGTH);	
            Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol , 0, tpContributorsFOREXTouchlineRecord.m_btUniqueSymbol, 	 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_UNIQUE_SYMBOL_LENGTH);	
            Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription   , 0, tpContributorsFOREXTouchlineRecord.m_btDescription,   0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_DESCRIPTION_LANGTH); 
            // The touchline record is passed on as a CGeneralMessage; every window's
            // ProcessMessage below receives this same object.
            CGeneralMessage objGeneralMessage   = (CGeneralMessage)tpContributorsFOREXTouchlineRecord;            
            if(f_objGeneralUIWindow != null)
            {
                // The window checks are separate if statements, not else-if, so the name is
                // compared against every type in turn. Any ProcessMessage that returns -1 logs the
                // failure and ends the method before later checks run.
                if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    //Send Request to Market Watch
                    CfrmMarketWatch objMarketWatch  = (CfrmMarketWatch)f_objGeneralUIWindow;
                    // The second argument 0 is passed unchanged to each window's ProcessMessage
                    // except the forward-rate calculator, whose ProcessMessage takes only the
                    // message.
                    if(-1 == objMarketWatch.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip()","ProcessMessage() for Market Watch Failed.",1);
                        return -1;
                    }
                }

                if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    //Send Request to Get Quote
                    CFrmGetQuotes objGetQuote  = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if(-1 == objGetQuote.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip()","ProcessMessage() for Get Quote Failed.",1);
                        return -1;
                    }
                }
                
                if(f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    //SendRequest to Chart
                    VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if(-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip()"," ProcessMessage() for Normal Chart Failed.",1);
                        return -1;
                    }
                }

                if(f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    //SendRequest to Chart
                    CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if(-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip"," ProcessMessage() for Performance Chart Failed.",1);
                        return -1;
                    }
                }

                if(f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    //SendRequest to Chart
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if(-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",1);
                        return -1;
                    }
                }
                
                // The forex quote window receives cross-currency touchlines here; the MIOIS
                // touchline method further down has no such branch.
                if(f_objGeneralUIWindow.GetWindowName() == FrmForexQuote.GetFOREXQuoteString())
                {
                    FrmForexQuote objFrmForexQuote = (FrmForexQuote)f_objGeneralUIWindow;
                    if(-1 == objFrmForexQuote.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessIntlFOREXSpotTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",1);
                        return -1;
                    }
                }
                if(f_objGeneralUIWindow.GetWindowName() == CFrmFWDRateCalculator.GetFWDCalculatorString())
                {
                    CFrmFWDRateCalculator objFrmForexfwdCalc = (CFrmFWDRateCalculator)f_objGeneralUIWindow;
                    // Unlike the other windows, the forward-rate calculator's ProcessMessage is
                    // called with the message alone.
                    if(-1 == objFrmForexfwdCalc.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip()"," ProcessMessage() for Fwd Calc.",1);
                        return -1;
                    }
                }
                
                // bAllow is still true at this point, so only the tick-watch name comparison
                // decides whether the scrip watch window gets the record.
                if(bAllow == true && f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                {
                    //SendRequest to Forex Tick Watch
                    CFrmScripWatch objFrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                    if(-1 == objFrmScripWatch.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEEQTouchlineScrip"," ProcessMessage() for Tick Watch Failed.",1);
                        return -1;
                    }
                }
            }
            else 
            {
                // With no target window, the record goes to ProcessOtherWindowMessages instead; a
                // -1 from it is logged and returned.
                if(-1 == this.ProcessOtherWindowMessages(objGeneralMessage,0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip()","ProcessOtherWindowMessages() Failed.",1);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends subscription requests (message code 10074) for the cross-currency profiles in the
        /// list and returns 0 on success, on an empty list, or when the user lacks the privilege.
        /// It returns -1 when a key cannot be built, the monitor rejects an add, or conversion or
        /// sending fails. Batches already sent before such a failure stay sent.
        /// </summary>
        private short ProcessTPContributorCrossCurrencyCntrlBCast(System.Collections.ArrayList f_objTPContributorCrossCurrencyTouchlineProfileData,short f_nControlBCastType)
        {
            //Check Whether User is Authorized for this message
            if(this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID,TPDefines.INFO_FEED_TP_CONTRIBUTOR_INSTRUMENT_TYPE_3) == 0) { return 0;}

            // nOuterCount counts every list element seen, while nInnerCount counts only entries
            // placed in the current batch. A batch is flushed when nInnerCount reaches 20 or
            // nOuterCount reaches nSize.
            int nOuterCount = 0;
	 	    int nInnerCount = 0;
            // With a count of 0 the loop body never runs and the method returns 0 without sending
            // anything.
            int nSize = f_objTPContributorCrossCurrencyTouchlineProfileData.Count;

			short nForBcast = 0;

            // Although named with an m_ prefix, this is a local message object; the header and
            // entry array are replaced at the start of each batch.
            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg;
            m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg();

            

            foreach(object objTPContributorsCrossCurrencySpotData in f_objTPContributorCrossCurrencyTouchlineProfileData)
            {
                // This member counter runs across calls and is compared with
                // m_nBCastTotalItemsToBeProcess at the end of each iteration to decide whether
                // more items remain.
                this.m_nBCastProcessedItems++;
                // Every list element must be this profile type, otherwise the cast throws
                // InvalidCastException and the loop stops mid-list.
                TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq  = (TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq)objTPContributorsCrossCurrencySpotData;

                // A fresh header and a fresh array of 50 empty entries are made only when the
                // batch is empty, so no entry from an earlier batch can leak into the next.
                if(nInnerCount == 0)
                {
                    m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader				      = new TickerPlant_Common.tagInfoFeedMsgHeader();
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType     = TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_INSTRUMENT_TYPE_3;
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.SegmentId          = TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID;
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgCode            = 10074;
			        // Although 50 slots are allocated, the flush at 20 keeps indexes in the range
			        // 0 to 19; the length formula at flush time removes the unused slots from the
			        // wire size.
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq[50];
                }

                String sKeyForDictionary = "";
                // The dictionary key is built from segment id, instrument type, FTCode and
                // composite symbol. It is trimmed before every monitor call, so the monitor sees
                // the same text for checking and adding.
                if(-1 == TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateKey(TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID,TPDefines.INFO_FEED_TP_CONTRIBUTOR_INSTRUMENT_TYPE_3,tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq.FTCode,tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq.CompositeSymbol,ref sKeyForDictionary))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyCntrlBCast()","CTPContributorCrossCurrencyTouchlineDetail.CreateKey() Failed.",1);
                    return -1;
                }

                // Only fixed broadcasts touch the market-watch counter. This test runs before
                // CheckAndAddScripInstances, so it reflects the monitor's state before this item
                // is added.
                if(f_nControlBCastType == TickerPlant_Global.BCast.FIXED_BCAST && this.m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKeyForDictionary.Trim()) == 0) 
                {
                    this.m_nBCastSentForMarketWatch++;
                }
			    // nForBcast is reset for every item so a value left by the previous item cannot
			    // carry over if the monitor does not set it.
			    nForBcast = 0;
                if(-1 == this.m_objControlBCastMonitor.CheckAndAddScripInstances(sKeyForDictionary.Trim(),f_nControlBCastType,1,ref nForBcast))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyCntrlBCast()","CheckAndAddScripInstances() Failed.",1);
                    return (short)-1;
                }
                // Only an nForBcast of 0 puts the scrip into the outgoing batch; any other value
                // means the monitor counted the instance but no request is sent for it.
                if(nForBcast == 0)
                {
                    // A zeroed buffer of the fixed composite-symbol length is allocated, and the
                    // incoming symbol's bytes fill its front, leaving the rest as zero bytes. A
                    // symbol longer than that length makes Buffer.BlockCopy throw.
                    m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[nInnerCount].CompositeSymbol 					= new byte[TPDefines.INFO_FEED_TP_CONTRIBUTOR_COMPOSITE_SYMBOL_LANGTH];
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[nInnerCount].FTCode  									= tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq.FTCode;
			        Buffer.BlockCopy(tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq.CompositeSymbol, 0, m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[nInnerCount].CompositeSymbol, 0, tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq.CompositeSymbol.Length);
			        nInnerCount++;
                    m_nBCastSentItems++;
                }

			    nOuterCount++;
			    
			    // Example: with 45 profiles all needing a request, batches of 20, 20 and 5 are
			    // sent. The last one is flushed because nOuterCount reaches nSize at item 45.
			    if(nInnerCount >= 20 || nOuterCount >= nSize )
			    {
				    // If every item since the last flush was skipped by the monitor, nothing is
				    // sent, but nInnerCount is still reset below.
				    if(nInnerCount > 0)
				    {		
					    m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.NumberOfRecords		= nInnerCount;
					    // MsgLength is the full structure size with the 50 declared entries
					    // swapped for the NumberOfRecords actually used. Example: with 5 records,
					    // the length is the structure size less 45 entry sizes.
					    m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgLength	= Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg))  - 50*Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq)) + m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.NumberOfRecords *Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq));
					    // The buffer is sized exactly to MsgLength, and ConvertHostMsgToNetworkMsg
					    // fills it through the ref argument.
					    byte[] btMsg = new byte[m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];			
					    //Convert the Host Msg into Network Msg.
					    if(-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg,ref btMsg))
					    {
						    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyCntrlBCast()","ConvertHostMsgToNetworkMsg() Failed.",1);
						    return (short)-1;
					    }
					    // The value 100 is passed through unchanged as the first argument of
					    // SendMessageToCommCliInterface.
					    int nConnectToSocket = 100;
					    //Send Message to the Server
					    if(1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
					    {
                            // The batch goes out only when the connection status is 1. For any
                            // other status the batch is not sent, no error is returned and
                            // nInnerCount is still reset, so this method does not retry those
                            // entries.
                            if (-1 == this.SendMessageToCommCliInterface(nConnectToSocket, btMsg, btMsg.Length))
						    {
							    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyCntrlBCast()","SendMessageToCommCliInterface() Failed.",1);
							    return (short)-1;
						    }
					    }
				    }
				    // Resetting here makes the next item start a new header and entry array.
				    nInnerCount = 0;
			    }
                // Once at least 20 items have been sent since the last pause and the overall total
                // says more items remain, the thread sleeps 100 ms and the sent count restarts.
                // Because both counters are members, a pause may fall partway through a later
                // call.
                if(this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);//100
                    this.m_nBCastSentItems = 0;
                }

            }//foreach Loop.
            return 0;
        }

        /// <summary>
        /// Sends unsubscribe requests (message code 10075) for cross-currency keys whose last
        /// instance is being released, and deletes their cached touchline records. It returns -1
        /// for a null list and 0 when the user lacks the privilege or all items were handled.
        /// </summary>
        private short ProcessTPContributorCrossCurrencyDelBCast(System.Collections.ArrayList f_objTPContributorCrossCurrencyArrayList,short f_nControlBCastType)
        {
            // The null check comes before the privilege check, so a null list logs an error and
            // returns -1 for any user.
            if(f_objTPContributorCrossCurrencyArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyDelBCast()","ArrayList Evaluation Failed.",1);                    
                return -1;
            }

            //Check Whether User is Authorized for this message
            if(this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID,TPDefines.INFO_FEED_TP_CONTRIBUTOR_INSTRUMENT_TYPE_3) == 0) { return 0;}


            int nCount = 0;
            int nOuterCount = 0;
            int nInnerCount = 0;
            int nSize  = f_objTPContributorCrossCurrencyArrayList.Count;
            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg;
            m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg();

            // nCount controls the loop while nOuterCount is used as the index; both grow by one
            // per pass, so they always refer to the same element.
            for(nCount = 0; nCount < nSize; nCount++)
            {
                // Each element's text is used whole as the monitor key and also split on the pipe
                // character to recover the FTCode and symbol fields.
                String f_strListData = f_objTPContributorCrossCurrencyArrayList[nOuterCount].ToString();
                string[] key = f_strListData.Split(TickerPlant_Common.CConstants.DELIMITER_PIPE_CHAR) ;

                this.m_nBCastProcessedItems++;
                // As in the subscription path, a new header and a fresh array of 50 entries are
                // made only when the current batch is empty.
                if(nInnerCount == 0)
                {
                    m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader				      = new TickerPlant_Common.tagInfoFeedMsgHeader();
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType     = TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_INSTRUMENT_TYPE_3;
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.SegmentId          = TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID;
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgCode            = 10075;
			        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq[50];
                }
                

                // The last-instance test runs before CheckAndDeleteScripInstances, so it sees the
                // instance count before this removal; only fixed broadcasts decrement the
                // market-watch counter.
                if(f_nControlBCastType == TickerPlant_Global.BCast.FIXED_BCAST && 1 == this.m_objControlBCastMonitor.IsLastInstancesForFixedBCast(f_strListData)) 
                {
                    this.m_nBCastSentForMarketWatch--;
                }

                short nForBCast = 0;
                // The polarity is opposite to the add path: here an nForBCast of 1 means a request
                // must be sent, and any other value means other instances remain.
                if(-1 == this.m_objControlBCastMonitor.CheckAndDeleteScripInstances(f_strListData,f_nControlBCastType,ref nForBCast))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyDelBCast()"," CheckAndDeleteScripInstances() Failed.",1);
                    return (short)-1;
                }

                if(nForBCast == 1)
                {
                    // Field 2 is parsed as the FTCode and field 3 is used as the composite symbol.
                    // A key with fewer than four fields throws IndexOutOfRangeException, and a
                    // non-numeric field 2 makes Convert.ToInt32 throw FormatException.
                    int nFTCode  = Convert.ToInt32(key[2]);
                    // ASCII encoding turns any non-ASCII character into a question mark, so the
                    // symbol bytes match the original only for plain ASCII text.
                    byte[] btCompositeSymbol = System.Text.Encoding.ASCII.GetBytes(key[3]); 

                    m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[nInnerCount].FTCode					= nFTCode;
                    m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[nInnerCount].CompositeSymbol 		= new byte[TPDefines.INFO_FEED_TP_CONTRIBUTOR_COMPOSITE_SYMBOL_LANGTH];
			        // The symbol bytes fill the front of a zeroed fixed-length buffer; a symbol
			        // longer than that length makes Buffer.BlockCopy throw.
			        Buffer.BlockCopy(btCompositeSymbol, 0, m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[nInnerCount].CompositeSymbol, 0, btCompositeSymbol.Length);                                    
                    //Delete Last Touchline Record For ScripWise Search
                    this.m_objTPContributorsDataInfo.DeleteTPContributorCrossCurrencyTouchlineRecord(nFTCode,btCompositeSymbol);
                        
                    // The cached touchline record is removed above before the batch is sent, so it
                    // is already gone even if a later conversion or send fails.
                    nInnerCount++; //Inner Count While Sending Request
                    this.m_nBCastSentItems++;
                }

			    nOuterCount++;
                
                // The flush rule is the same as for subscriptions: 20 queued entries, or the end
                // of the list with at least one entry queued.
                if(nInnerCount >= 20 || nOuterCount >= nSize )
                {
                    if(nInnerCount > 0)
                    {		
                        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.NumberOfRecords			    = nInnerCount;
                        // The wire length again replaces the 50 declared entries with
                        // NumberOfRecords entries, so an unsubscribe batch of 3 is 47 entry sizes
                        // shorter than the full structure.
                        m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgLength	= Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg))  - 50*Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq)) + m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.NumberOfRecords *Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq));
                        byte[] btMsg = new byte[m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];			
                        //Convert the Host Msg into Network Msg.
                        if(-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(m_objTPContributorsFOREXCrossCurrencySpotMIOISControlBCastReqMsg,ref btMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyDelBCast()","ConvertHostMsgToNetworkMsg() Failed.",1);
                            return (short)-1;
                        }
                        int nConnectToSocket = 100;
                        //Send Message to the Server
                        if(1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            // As with subscriptions, nothing is sent unless the connection status
                            // is 1; the batch is then skipped without an error.
                            if (-1 == this.SendMessageToCommCliInterface(nConnectToSocket, btMsg, btMsg.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorCrossCurrencyDelBCast()","SendMessageToCommCliInterface() Failed.",1);
                                return (short)-1;
                            }
                        }
                    }
                    nInnerCount = 0;
                }

                // The same 20-item, 100 ms pause applies here and shares its counters with the
                // subscription methods.
                if(this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);//100
                    this.m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        #endregion

        #region TP Contributors MIOIS START

        /// <summary>
        /// Mirrors the cross-currency touchline method for MIOIS scrips: it checks the MIOIS
        /// instrument-type privilege and uses the MIOIS scrip and touchline lookups. It routes only
        /// to market watch, get quote and the three chart windows, then falls back to
        /// ProcessOtherWindowMessages when no window is given. It returns 0 on delivery or missing
        /// privilege, and -1 on missing scrip info or a window failure.
        /// </summary>
        private short  ProcessTPContributorFOREXMIOISTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,int f_nFTCode,byte[]f_btCompositeSymbol)
        { 
            //Check Whether User is Authorized for this message
            if(this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID,TPDefines.INFO_FEED_TP_CONTRIBUTOR_MIOIS_INSTRUMENT_TYPE) == 0) { return 0;}
            
            // bAllow is set to true and never changed, so this return is not taken.
            bool bAllow = true;
            if (bAllow == false) return 0;
          
            CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            CLorvaDexTPContributorsFOREXTouchline tpContributorsFOREXTouchlineRecord = new CLorvaDexTPContributorsFOREXTouchline();

            //Get the Scrip Info
            if(-1 == this.m_objTPContributorsDataInfo.GetTPContributorFOREXMIOISScripInfo(f_btCompositeSymbol,objTPContributorsFOREXScripInfo))
            {
                // The method stops with -1 before any window is contacted when the MIOIS scrip
                // info cannot be found.
                return (short)-1;
            }
            
            //Get Last Touchline Record
            if(-1 == this.m_objTPContributorsDataInfo.GetTPContributorFOREXMIOISTouchlineRecord(f_nFTCode,f_btCompositeSymbol,tpContributorsFOREXTouchlineRecord))
            {
                // A -1 from the MIOIS touchline lookup means no cached record exists, so header
                // fields, FTCode, update time and both symbols are seeded from the scrip info and
                // the message code is set to 1.
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nSegmentId = objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nInstrumentType = objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;            
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nMsgCode = 1;
                tpContributorsFOREXTouchlineRecord.m_objLorvaDexMsgHeader.m_nMsgLength = objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                tpContributorsFOREXTouchlineRecord.m_nFTCode = objTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
                tpContributorsFOREXTouchlineRecord.m_nLastUpdateTime = objTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;

                
                Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, tpContributorsFOREXTouchlineRecord.m_btExchangeSymbol, 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_TICKERPLANT_EXCHANGE_SYMBOL_LENGTH);			
                Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, tpContributorsFOREXTouchlineRecord.m_btCompositeSymbol, 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_COMPOSITE_SYMBOL_LANGTH);
            }

            // These copies run whether or not a cached record was found; they write separate
            // arrays, so their order does not affect the result.
            Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription   , 0, tpContributorsFOREXTouchlineRecord.m_btDescription,   0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_DESCRIPTION_LANGTH); 
            Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol , 0, tpContributorsFOREXTouchlineRecord.m_btShortSymbol, 	 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_SHORT_SYMBOL_LENGTH);	
            Buffer.BlockCopy(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol , 0, tpContributorsFOREXTouchlineRecord.m_btUniqueSymbol, 	 0, TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_UNIQUE_SYMBOL_LENGTH);	
            CGeneralMessage objGeneralMessage   = (CGeneralMessage)tpContributorsFOREXTouchlineRecord;            
            
            if(f_objGeneralUIWindow != null)
            {
                // Each window type is tested in a separate if, and a -1 from any ProcessMessage
                // ends the method at once.
                if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    //Send Request to Market Watch
                    CfrmMarketWatch objMarketWatch  = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if(-1 == objMarketWatch.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISTouchlineScrip()","ProcessMessage() for Market Watch Failed.",1);
                        return -1;
                    }
                }

                if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    //Send Request to Get Quote
                    CFrmGetQuotes objGetQuote  = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if(-1 == objGetQuote.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISTouchlineScrip()","ProcessMessage() for Get Quote Failed.",1);
                        return -1;
                    }
                }
                
                if(f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    //SendRequest to Chart
                    VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if(-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXFOREXMIOISTouchlineScrip()"," ProcessMessage() for Normal Chart Failed.",1);
                        return -1;
                    }
                }

                if(f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    //SendRequest to Chart
                    CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if(-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISTouchlineScrip"," ProcessMessage() for Performance Chart Failed.",1);
                        return -1;
                    }
                }

                if(f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    //SendRequest to Chart
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if(-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage,0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",1);
                        return -1;
                    }
                }
               
            }
            else 
            {
                // With no target window, the MIOIS record goes to ProcessOtherWindowMessages,
                // whose failure is logged and returned as -1.
                if(-1 == this.ProcessOtherWindowMessages(objGeneralMessage,0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXCrossCurrencyTouchlineScrip()","ProcessOtherWindowMessages() Failed.",1);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends MIOIS subscription requests (message code 10124) with the same batching, monitor
        /// and throttling rules as the cross-currency subscription method. It differs in the MIOIS
        /// instrument type, structure types and record-count field.
        /// </summary>
        private short ProcessTPContributorFOREXMIOISCntrlBCast(System.Collections.ArrayList f_objTPContributorFOREXMIOISTouchlineProfileData,short f_nControlBCastType)
        {
            //Check Whether User is Authorized for this message
            if(this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID,TPDefines.INFO_FEED_TP_CONTRIBUTOR_MIOIS_INSTRUMENT_TYPE) == 0) { return 0;}

            int nOuterCount = 0;
	 	    int nInnerCount = 0;
            // An empty list gives an nSize of 0, so nothing is sent and the method returns 0.
            int nSize = f_objTPContributorFOREXMIOISTouchlineProfileData.Count;

			short nForBcast = 0;

            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg;
            m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg();

            

            foreach(object objTPContributorFOREXMIOISTouchlineProfileData in f_objTPContributorFOREXMIOISTouchlineProfileData)
            {
                this.m_nBCastProcessedItems++;
                // Each element must be a MIOIS profile request, otherwise the cast throws
                // InvalidCastException.
                TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISProfileReq tagInfoFeedTPContributorsFOREXMIOISProfileReq  = (TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISProfileReq)objTPContributorFOREXMIOISTouchlineProfileData;

                if(nInnerCount == 0)
                {
                    // A new header and a fresh array of 50 MIOIS entries are made only when the
                    // current batch is empty.
                    m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.InfoFeedMsgHeader				         = new TickerPlant_Common.tagInfoFeedMsgHeader();
			        m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType     = TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_MIOIS_INSTRUMENT_TYPE;
			        m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.InfoFeedMsgHeader.SegmentId             = TickerPlant_TPContributors.TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID;
			        m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgCode               = 10124;
			        m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.TPContributorsFOREXMIOISProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISProfileReq[50];
                }

                String sKeyForDictionary = "";
                // The key is built from segment id, MIOIS instrument type, FTCode and composite
                // symbol; a failure here returns -1 after any earlier batches were already sent.
                if(-1 == TickerPlant_TPContributors.CTPContributorFOREXMIOISTouchlineDetail.CreateKey(TPDefines.INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID,TPDefines.INFO_FEED_TP_CONTRIBUTOR_MIOIS_INSTRUMENT_TYPE,tagInfoFeedTPContributorsFOREXMIOISProfileReq.FTCode,tagInfoFeedTPContributorsFOREXMIOISProfileReq.CompositeSymbol,ref sKeyForDictionary))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISCntrlBCast()","CTPContributorFOREXMIOISTouchlineDetail.CreateKey() Failed.",1);
                    return -1;
                }

                // For fixed broadcasts, the market-watch counter grows only when the key test
                // returns 0, and this test is made before the instance is added below.
                if(f_nControlBCastType == TickerPlant_Global.BCast.FIXED_BCAST && this.m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKeyForDictionary.Trim()) == 0) 
                {
                    this.m_nBCastSentForMarketWatch++;
                }
			    nForBcast = 0;
                // The monitor receives the trimmed key and an instance count of 1 and reports
                // through nForBcast whether a request is needed; 0 means the entry is queued.
                if(-1 == this.m_objControlBCastMonitor.CheckAndAddScripInstances(sKeyForDictionary.Trim(),f_nControlBCastType,1,ref nForBcast))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISCntrlBCast()","CheckAndAddScripInstances() Failed.",1);
                    return (short)-1;
                }
                if(nForBcast == 0)
                {
                    // The symbol's bytes are copied into the front of a zeroed buffer of the fixed
                    // composite-symbol length.
                    m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[nInnerCount].CompositeSymbol 					= new byte[TPDefines.INFO_FEED_TP_CONTRIBUTOR_COMPOSITE_SYMBOL_LANGTH];
			        m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[nInnerCount].FTCode  									= tagInfoFeedTPContributorsFOREXMIOISProfileReq.FTCode;
			        Buffer.BlockCopy(tagInfoFeedTPContributorsFOREXMIOISProfileReq.CompositeSymbol, 0, m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[nInnerCount].CompositeSymbol, 0, tagInfoFeedTPContributorsFOREXMIOISProfileReq.CompositeSymbol.Length);
			        nInnerCount++;
                    m_nBCastSentItems++;
                }

			    nOuterCount++;

               
			    
			    // Example: with 25 MIOIS profiles where the monitor skips 3, the first batch
			    // flushes when its 20th queued entry arrives. The remaining 2 are sent when
			    // nOuterCount reaches 25.
			    if(nInnerCount >= 20 || nOuterCount >= nSize )
			    {
				    if(nInnerCount > 0)
				    {		
					    // This message type keeps its count in NoOfRecords; the length formula
					    // below reads that field, so it must be set first.
					    m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.NoOfRecords			    = nInnerCount;
					    // MsgLength drops the unused entries from the full structure size; with
					    // NoOfRecords at 20, it is the structure size less 30 entry sizes.
					    m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgLength	= Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg))  - 50*Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISProfileReq)) + m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.NoOfRecords *Marshal.SizeOf(typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISProfileReq));
					    byte[] btMsg = new byte[m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];			
					    //Convert the Host Msg into Network Msg.
					    if(-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(m_objTPContributorsFOREXMIOISMIOISControlBCastReqMsg,ref btMsg))
					    {
						    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISCntrlBCast()","ConvertHostMsgToNetworkMsg() Failed.",1);
						    return (short)-1;
					    }
					    int nConnectToSocket = 100;
					    //Send Message to the Server
					    if(1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
					    {
                            // The batch is sent only while the connection status is 1; otherwise
                            // it is dropped without an error and the batch counter is still reset.
                            if (-1 == this.SendMessageToCommCliInterface(nConnectToSocket, btMsg, btMsg.Length))
						    {
							    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTPContributorFOREXMIOISCntrlBCast()","SendMessageToCommCliInterface() Failed.",1);
							    return (short)-1;
						    }
					    }
				    }
				    nInnerCount = 0;
			    }
                // This pause uses the same shared counters as the other broadcast methods, so sent
                // items from this call and earlier calls together trigger it.
                if(this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);//100
                    this.m_nBCastSentItems = 0;
                }

            }//foreach Loop.
            return 0;
        }
        #endregion TP Contributors MIOIS


    }
}
