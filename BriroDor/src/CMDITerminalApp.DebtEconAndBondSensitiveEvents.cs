/*
 * Answers requests raised by the terminal's child windows by either looking up lists and names in
 * the debt, economic-indicator and general-feed data-info objects, or opening pivot point, bond
 * calculator, bond view and corporate bond detail windows. Each lookup handler fills a
 * caller-owned ArrayList or string passed by ref and logs a warning when the lookup returns -1.
 * The pivot point, bond calculator and bond view handlers first check that the application is
 * initialised, the user is logged in and the worksheet window limit is not reached. They then
 * chain the new window's ProcessMessage onto a shared multicast delegate and wire its events.
 * Pivot point windows are counted per key in a shared hashtable, which the close and
 * broadcast-delete handlers lower or clear before a broadcast delete request is sent.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using TickerPlant_UI;
using DalvaRix;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Multicast delegate holding the ProcessMessage of each bond calculator window opened by
        /// f_objfrmMarketWatch_m_eventBondSensitiveAnalysis; it stays null until the first such
        /// window is created.
        /// </summary>
        private m_objDelegateToPumpDataToBondCalculator m_objMasterDelegateToPumpDataToBondCalculator;
        /// <summary>
        /// Multicast delegate holding the ProcessMessage of each bond view window opened by
        /// f_objfrmMarketWatch_m_eventBondSensitiveView; null until the first one is created.
        /// </summary>
        private m_objDelegateToPumpDataToBondCalcView m_objMasterDelegateToPumpDataToBondCalcView;
        /// <summary>
        /// Multicast delegate holding the ProcessMessage of each pivot point calculator window, so
        /// one invoke reaches every window added so far.
        /// </summary>
        private m_objDelegateToPumpDataToPivotPointCalculator m_objMasterDelegateToPumpDataToPivotPointCalculator;
        /// <summary>
        /// Maps a pivot point key to the number of open pivot point windows counted for it, stored
        /// as a boxed int. The open handler adds 1 or raises the count. The close handler lowers or
        /// removes it, and the broadcast-delete handler removes the key whatever its count.
        /// </summary>
        public Hashtable m_objPivotPointCalculatorHash;
        #region EVENT Handlers
        #region Portfolio Event
        /// <summary>
        /// Fills the caller's list with the debt instrument list. A -1 result is only logged: the
        /// handler returns nothing, so the caller sees failure only through what the list holds
        /// afterwards.
        /// </summary>
        private void m_objfrmPortfolio_m_eventNSEDEBTInstrumentList(ref ArrayList f_nNSEDEBTInstrumentList)
        {
            //fetch instrument list from NSEDataInfo
            if (m_objNSEDataInfo.GetNSEDEBTInstrumentList(ref f_nNSEDEBTInstrumentList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventNSEDEBTInstrumentList()", "GetNSEDEBTInstrumentList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Issuers for one instrument; the list is passed on by ref, so the lookup may fill the
        /// caller's list or replace the reference.
        /// </summary>
        private void m_objfrmPortfolio_m_eventNSEDEBTIssuerList(string f_strInstrument, ref ArrayList f_nNSEDEBTIssuerList)
        {
            //fetch Issuer List from NSEDataInfo by passing Instrument.
            if (m_objNSEDataInfo.GetNSEDEBTIssuerList(f_strInstrument, ref f_nNSEDEBTIssuerList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventIssuerList()", "GetNSEDEBTIssuerList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Narrows the issuer description lookup by issuer and instrument, passed on in that order.
        /// </summary>
        private void m_objfrmPortfolio_m_eventIssuerDescList(string f_strIssuer, string f_strInstrument, ref ArrayList f_nIssuerList)
        {
            //fetch IssuerList List from NSEDataInfo by passing Instrument and Issuer
            if (m_objNSEDataInfo.GetNSEDEBTIssuerDescList(f_strIssuer,f_strInstrument, ref f_nIssuerList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventIssuerDescList()", "GetNSEDEBTIssuerDescList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Overload of the issuer description lookup that takes no issuer or instrument argument.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetIssuerDescList(ref ArrayList f_nIssuerDescList)
        {
            //fetch IssuerDescList List from NSEDataInfo 
            if (m_objNSEDataInfo.GetNSEDEBTIssuerDescList(ref f_nIssuerDescList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetIssuerDescList()", "GetNSEDEBTIssuerDescList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Country names for an instrument type from the economic-indicator data, following the
        /// same fill-and-log pattern as the handlers above.
        /// </summary>
        private void GetCountryName(string f_strInstrumentType, ref ArrayList f_nCountryName)
        {
            //fetch CountryNameList List from ECOINDDataInfo 
            if (m_objECOINDDataInfo.GetCountryName(f_strInstrumentType, ref f_nCountryName) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "CMDITerminalApp_m_eventGetCountryName()", "GetCountryName() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Frequency names looked up by country name; GetECOINDIndiaFrequencyName below looks them
        /// up by indicator name instead.
        /// </summary>
        private void GetFrequencyName(string f_StrCountryName, ref ArrayList f_nFrequencyName)
        {
            //fetch FrequencyNameList List from ECOINDDataInfo 
             if (m_objECOINDDataInfo.GetFrequencyName(f_StrCountryName, ref f_nFrequencyName) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetFrequencyName()", "GetCountryName() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Frequency lookup keyed by indicator name through a separate India lookup on the same
        /// data-info object.
        /// </summary>
        private void GetECOINDIndiaFrequencyName(string f_StrIndicatorName, ref ArrayList f_nFrequencyName)
        {
            //fetch FrequencyNameList List from ECOINDDataInfo 
            if (m_objECOINDDataInfo.GetECOINDIndiaFrequencyName(f_StrIndicatorName, ref f_nFrequencyName) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetFrequencyName()", "GetECOINDIndiaFrequencyName() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Indicator names for one country, filled into the caller's list.
        /// </summary>
        private void GetIndicatorName(string f_StrCountryName, ref ArrayList f_nIndicatorName)
        {
            //fetch IndicatorNameList List from ECOINDDataInfo 
            if (m_objECOINDDataInfo.GetIndicatorName(f_StrCountryName, ref f_nIndicatorName) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetIndicatorName()", "GetIndicatorName() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Chooses between two symbol-list lookups on the instrument name. Only the exact,
        /// case-sensitive string "INDIA" takes the India lookup; any other value, including null or
        /// "India", takes the general one. Either way the lookup receives the country and frequency
        /// names, and the instrument name itself is not passed on.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetECOINDEventName(string f_strCountryName, string f_strInstrumetName, string f_strFrequencyName, ref ArrayList f_objFrequencyArraylist)
        {
            //fetch symbol list from ECOINDDataInfo by passing CountryName and FrequencyName
            if (f_strInstrumetName == "INDIA")
            {
                // India branch: the country and frequency names go to GetEconIndiaDataSymbolList,
                // which fills the same ref list.
                if (m_objECOINDDataInfo.GetEconIndiaDataSymbolList(f_strCountryName, f_strFrequencyName, ref f_objFrequencyArraylist) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetECOINDEventName()", "GetEconIndiaDataSymbolList() Failed ."
                        , (short)ErrorLogEnumerator.ERRLOG_WARNING);
                }
            }
            else
            {
                // General branch, used for every instrument name other than "INDIA".
                if (m_objECOINDDataInfo.GetEconDataSymbolList(f_strCountryName, f_strFrequencyName, ref f_objFrequencyArraylist) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetECOINDEventName()", "GetEconDataSymbolList() Failed ."
                        , (short)ErrorLogEnumerator.ERRLOG_WARNING);
                }
            }
        }                     

        /// <summary>
        /// Issuer types for one issuer, through the issuer-filtered overload of
        /// GetNSEWDMIssuerTypeList.
        /// </summary>
        private void m_objfrmPortfolio_m_eventIssuerTypeList(string f_strIssuer,ref ArrayList f_nIssuerList)
        {
            //fetch IssuerList List from NSEDataInfo by passing Issuer

            if (m_objNSEDataInfo.GetNSEWDMIssuerTypeList(f_strIssuer, ref f_nIssuerList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventIssuerTypeList()", "GetNSEWDMIssuerTypeList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Unfiltered overload of the same lookup; CMDITerminalApp_m_eventGetIssuerTypeList further
        /// down makes the identical call.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetIssuerTypeList(ref ArrayList f_nIssuerTypeList)
        {
            //fetch IssuerTypeList List from NSEDataInfo

            if (m_objNSEDataInfo.GetNSEWDMIssuerTypeList(ref f_nIssuerTypeList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetIssuerTypeList()", "GetNSEWDMIssuerTypeList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        
        /// <summary>
        /// All general-feed instrument names, filled into the caller's list.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName(ref ArrayList f_nInstrumentNameArrayList)
        {
            //fetch InstrumentNames List from GeneralFeeddata
            if (m_objGeneralFeedDataInfo.GetGeneralFeedInstrumentName(ref f_nInstrumentNameArrayList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName()"
                    , "GetGeneralFeedInstrumentName() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Commodity instrument names from the general-feed data.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetGeneralFeedCommodityInstrumentName(ref ArrayList f_nInstrumentNameArrayList)
        {
            //fetch CommodoityInstrumentName list from GeneralFeeddata
            if (m_objGeneralFeedDataInfo.GetGeneralFeedCommodityInstrumentName(ref f_nInstrumentNameArrayList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName()"
                    , "GetGeneralFeedCommodityInstrumentName() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Despite the FOREX in the handler's name, the list is filled from the general feed's RBI
        /// reference rate instrument names.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetFOREXInstrumentName(ref ArrayList f_nInstrumentNameArrayList)
        {
            //fetch RBI reference rate InstrumentNames List from GeneralFeeddata
            if (m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateInstrumentName(ref f_nInstrumentNameArrayList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName()"
                    , "GetGeneralFeedInstrumentName() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }
        #endregion End of Portfolio Event

        #region MarketWatch Event

        /// <summary>
        /// Resolves one instrument name from a description for a general-feed instrument type and
        /// returns it through the ref string. Only the general, forex and commodity option types do
        /// a lookup. Example: GF_FOREX sends the description to the forex lookup, while
        /// GF_COMMODITY_FUTURE, or an int matching no case, returns at once with the string
        /// unchanged.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventGetMoneyMarketInstrumentName(int f_nInstrumentType, string f_strDescription, ref string f_strInstrumentName)
        {
            switch (f_nInstrumentType)
            {
                case (int)GENERAL_FEED_INSTRUMENT.GF_GENERAL:
                    // General instruments resolve through the description overload of
                    // GetGeneralFeedInstrumentName; on -1 only a warning is logged.
                    if (m_objGeneralFeedDataInfo.GetGeneralFeedInstrumentName(f_strDescription, ref f_strInstrumentName) == -1)
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName()"
                            , "GetGeneralFeedInstrumentName() Failed ."
                            , (short)ErrorLogEnumerator.ERRLOG_WARNING);
                    break;
                case (int)GENERAL_FEED_INSTRUMENT.GF_FOREX:
                    // Forex instruments use their own lookup on the same data-info object.
                    if (m_objGeneralFeedDataInfo.GetGeneralFeedFOREXInstrumentName(f_strDescription, ref f_strInstrumentName) == -1)
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName()"
                            , "GetGeneralFeedInstrumentName() Failed ."
                            , (short)ErrorLogEnumerator.ERRLOG_WARNING);
                    break;
                // Commodity spot and future are matched only to leave the switch with no lookup,
                // so f_strInstrumentName keeps the value the caller passed in.
                case (int)GENERAL_FEED_INSTRUMENT.GF_COMMODITY_SPOT:
                    break;
                case (int)GENERAL_FEED_INSTRUMENT.GF_COMMODITY_FUTURE:
                    break;
                case (int)GENERAL_FEED_INSTRUMENT.GF_COMMODITY_OPTION:
                    // Commodity options resolve through the commodity instrument lookup.
                    if (m_objGeneralFeedDataInfo.GetGeneralFeedCommodityInstrumentName(f_strDescription, ref f_strInstrumentName) == -1)
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName()"
                            , "GetGeneralFeedCommodityInstrumentName() Failed ."
                            , (short)ErrorLogEnumerator.ERRLOG_WARNING);
                    break;
                
            }
        }

       #endregion MarketWatch Event
        
        #region Pivot Point Slab Calculator
        /// <summary>
        /// Opens a pivot point calculator as an MDI child for a market-watch row. After the guards
        /// it builds the form, chains its ProcessMessage onto the shared delegate and wires its
        /// events. When the form reports a key, it also counts the key in
        /// m_objPivotPointCalculatorHash and asks ProcessPivotPointCalculatorInfo to set up the
        /// window's data.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventPivotPointCalculator(CMarketWatchDataInfo f_objMarketWatchDataInfo,string f_strKey,int f_nMsgType,int f_nContractType,object f_objMarketWatch)
        {
            // The first two guards return before any window exists, each logging a warning: one
            // when the application is not initialised, one when the user is not logged in.
            if (m_nAppInitialised == (short)GenApp.APP_NOT_INITIALISED)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventPivotPointCalculator()", " Application not initialised.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            if (m_nLoginStatus == (short)TerminalChartingApplication.APP_LOGIN_STATUS.NOT_LOGGED_IN)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventPivotPointCalculator()", " m_nLoginStatus Failed.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            // A -1 from the window-limit check ends the handler without a log entry here.
            if (CheckMaxWindowsLimitInWorkSheet() == -1)
            {
                return;
            }

            CFrmPivotPointCalculator l_objFrmPivotPointCalculator = new CFrmPivotPointCalculator(f_objMarketWatchDataInfo);
            // The size is read right after construction and, in the keyed branch, written back
            // just before Show; the branch with no key shows the form without restoring it.
            Size l_size = l_objFrmPivotPointCalculator.Size;

            // The first window's ProcessMessage becomes the delegate and later ones are added with
            // +=, so after this step the delegate calls this window along with every pivot point
            // window added before it.
            if (m_objMasterDelegateToPumpDataToPivotPointCalculator == null)
            {
                m_objMasterDelegateToPumpDataToPivotPointCalculator = l_objFrmPivotPointCalculator.ProcessMessage;
            }
            else
            {
                // A typed local converts the method group to the pivot point delegate type before
                // it is combined into the master delegate.
                m_objDelegateToPumpDataToPivotPointCalculator l_objMasterDelegateToPumpDataToCalculator;
                l_objMasterDelegateToPumpDataToCalculator = l_objFrmPivotPointCalculator.ProcessMessage;
                m_objMasterDelegateToPumpDataToPivotPointCalculator += l_objMasterDelegateToPumpDataToCalculator;
            }
            
            // Common UI events are attached before the key, message type and MDI parent are set.
            AttachUIFormEvents(l_objFrmPivotPointCalculator);
            // Key and message type are stored on the form; on close, the handler reads the form's
            // KeyInfo and MsgType back to update the count and choose the delete path.
            l_objFrmPivotPointCalculator.m_strKeyInfo = f_strKey;
            l_objFrmPivotPointCalculator.m_nMsgType = f_nMsgType;
            l_objFrmPivotPointCalculator.StartPosition = FormStartPosition.CenterScreen;
            l_objFrmPivotPointCalculator.MdiParent = this;
            l_objFrmPivotPointCalculator.ContractTypeInfo = f_nContractType;
            // FormClosing lowers the per-key count and sends a delete request for this key;
            // BcastDeleteRequestevent lets the form ask the terminal to drop a whole set of keys.
            l_objFrmPivotPointCalculator.FormClosing += new System.Windows.Forms.FormClosingEventHandler(l_objFrmPivotPointCalculator_FormClosing);
            l_objFrmPivotPointCalculator.BcastDeleteRequestevent += new CFrmPivotPointCalculator.BcastDeleteRequest(l_objFrmPivotPointCalculator_BcastDeleteRequestevent);
            // Link and unlink clicks go to the same handlers the bond view window uses.
            l_objFrmPivotPointCalculator.m_eventLinked += f_objfrm_m_eventBtnClickLinked;
            l_objFrmPivotPointCalculator.m_eventUnlinked += f_objfrm_m_eventBtnClickUnlinked;

            // A null or empty KeyInfo sends the form to the plain Show branch, with no count and
            // no data setup. The count below is kept under f_strKey.
            if (l_objFrmPivotPointCalculator.KeyInfo != "" && l_objFrmPivotPointCalculator.KeyInfo != null)
            {
                // Counting example: the first window for key K adds K→1. A second window reads 1
                // and writes 2. Closing both takes K to 1 and then removes it.
                if (m_objPivotPointCalculatorHash.ContainsKey(f_strKey) == false)
                {
                    m_objPivotPointCalculatorHash.Add(f_strKey, 1);
                }
                else
                {
                    // The stored value is a boxed int, so it is unboxed by the cast before being
                    // raised by one.
                    int l_nCount = (int)m_objPivotPointCalculatorHash[f_strKey];
                    l_nCount = l_nCount + 1;
                    m_objPivotPointCalculatorHash[f_strKey] = l_nCount;
                }

                // Setting MdiParent above places the form in the MDI client area, which is what
                // gives it a non-null Parent here.
                if (null != l_objFrmPivotPointCalculator.Parent)
                {
                    l_objFrmPivotPointCalculator.Size = l_size;
                    l_objFrmPivotPointCalculator.Show();
                }

                // Data setup is requested after the form is shown, with a null last argument. On
                // -1 a warning is logged and the handler returns, leaving the window open and its
                // key counted.
                if (-1 == ProcessPivotPointCalculatorInfo(l_objFrmPivotPointCalculator, l_objFrmPivotPointCalculator.KeyInfo,
                        f_nMsgType, null))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventPivotPointCalculator()"
                                    , "ProcessPivotPointCalculatorInfo() failed", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                    return;
                }
            }
            else
            {
                // Without a key the form is only shown, at whatever size it has once the
                // properties above are set.
                if (null != l_objFrmPivotPointCalculator.Parent)
                {
                    l_objFrmPivotPointCalculator.Show();
                }
            }
        }

        /// <summary>
        /// Handles a pivot point window's request to drop a set of keys. Each key present in the
        /// hashtable is removed outright, whatever its count, so windows sharing that key are no
        /// longer counted. The same keys then go either to the server delete request or to
        /// ProcessBCastIndicesDeleteReq, depending on the message type.
        /// </summary>
        private void l_objFrmPivotPointCalculator_BcastDeleteRequestevent(string[] f_strArrayKeyCollection, short f_nControlBCastType, int f_nMsgType)
        {
            // Keys missing from the hashtable are skipped, and every key is still passed on to the
            // delete request below.
            foreach (string strArrayElement in f_strArrayKeyCollection)
            {
                if (m_objPivotPointCalculatorHash.Contains(strArrayElement))
                {
                    m_objPivotPointCalculatorHash.Remove(strArrayElement);
                }
            }
            if (f_nMsgType == (short)INT_APP_MSG_TYPE.BINARY)
            {
                // BINARY message types are deleted on the server with the general-control request
                // type.
                SendBcastDeleteRequestToServer(f_strArrayKeyCollection, (short)Globals.BROADCAST_DELETE_REQ_TYPE.BCAST_GENERAL_CONTROL);
            }
            else
            {
                // Any other message type goes through ProcessBCastIndicesDeleteReq with the
                // literal 2, the same argument the close handler passes.
                ProcessBCastIndicesDeleteReq(f_strArrayKeyCollection, 2);
            }
        }

        /// <summary>
        /// Runs as each pivot point window closes. It builds a one-element key array from the
        /// form's KeyInfo, lowers or removes that key's count, then requests the delete for the key
        /// by the form's message type. The delete request is sent on every close, whether or not
        /// other windows still count the key. Any exception is caught and logged, and e.Cancel is
        /// never set, so the form still closes.
        /// </summary>
        private void l_objFrmPivotPointCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // l_nIndex only sizes the array at one element.
                int l_nIndex = 1;
                string[] l_strArrayKeyCollection = new string[l_nIndex];
                // A null KeyInfo throws at ToString here; the catch below logs it, so no count
                // change or delete request follows.
                l_strArrayKeyCollection[0] = ((CFrmPivotPointCalculator)sender).KeyInfo.ToString();
                int l_nCount = 0;
                // The key is checked first because casting the null that a missing key returns
                // to int would throw.
                if (m_objPivotPointCalculatorHash.ContainsKey(((CFrmPivotPointCalculator)sender).KeyInfo))
                {
                    l_nCount = (int)m_objPivotPointCalculatorHash[((CFrmPivotPointCalculator)sender).KeyInfo];
                }
                // A count of 1 means this is the last open window for the key, so the entry is
                // removed rather than kept at zero. The 0 left when the key is missing also removes
                // nothing further. Any higher value is lowered by one and written back.
                if (l_nCount <= 1)
                {
                    m_objPivotPointCalculatorHash.Remove(((CFrmPivotPointCalculator)sender).KeyInfo);
                }
                else
                {
                    l_nCount--;
                    m_objPivotPointCalculatorHash[((CFrmPivotPointCalculator)sender).KeyInfo] = l_nCount;
                }
                
                // MsgType is compared as int with BINARY; a match goes to the server delete,
                // anything else to ProcessBCastIndicesDeleteReq with 2.
                if (((CFrmPivotPointCalculator)sender).MsgType == (int)INT_APP_MSG_TYPE.BINARY)
                {
                    SendBcastDeleteRequestToServer(l_strArrayKeyCollection, (short)Globals.BROADCAST_DELETE_REQ_TYPE.BCAST_GENERAL_CONTROL);
                }
                else
                {
                    ProcessBCastIndicesDeleteReq(l_strArrayKeyCollection, 2);
                }
            }
            catch (Exception exp)
            {
                // The warning text is the exception message alone.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmPivotPointCalculator_FormClosing()", "" + exp.Message.ToString(), (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        #endregion

        #region Bond SensitiveAnalysis
        /// <summary>
        /// Opens a bond calculator child window for a key after the same three guards as the pivot
        /// point handler. Unlike that handler it keeps no per-key count and shows the form in every
        /// case that passes the guards. The form reaches the terminal through the eight events
        /// wired below and the common UI events.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventBondSensitiveAnalysis(string f_strKey)
        {
            if (m_nAppInitialised == (short)GenApp.APP_NOT_INITIALISED)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventBondSensitiveAnalysis()",
                    " Application not initialised.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            if (m_nLoginStatus == (short)TerminalChartingApplication.APP_LOGIN_STATUS.NOT_LOGGED_IN)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventBondSensitiveAnalysis()",
                    " m_nLoginStatus Failed.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            if (CheckMaxWindowsLimitInWorkSheet() == -1)
            {
                return;
            }
            // The key goes straight into the constructor; nothing here checks it for null or
            // empty.
            CFrmBondCalculator l_objfrm = new CFrmBondCalculator(f_strKey);

            // Same chaining as the pivot point delegate: each bond calculator adds its
            // ProcessMessage, so one invoke reaches all of them.
            if (m_objMasterDelegateToPumpDataToBondCalculator == null)
            {
                m_objMasterDelegateToPumpDataToBondCalculator = l_objfrm.ProcessMessage;
            }
            else
            {
                m_objDelegateToPumpDataToBondCalculator l_objMasterDelegateToPumpDataToCalculator;
                l_objMasterDelegateToPumpDataToCalculator = l_objfrm.ProcessMessage;
                m_objMasterDelegateToPumpDataToBondCalculator += l_objMasterDelegateToPumpDataToCalculator;
            }

            // Five of these handlers, for schedule info, delete request, broadcast get, time stamp
            // and key existence, are the same ones the bond view window uses. The broadcast send,
            // schedule-date dialog and search window handlers here are the calculator's own.
            l_objfrm.SendEventBCastRequestEvnt += new CFrmBondCalculator.SendEventBCastRequest(SendBondCalculatorRequestToInfoFeedServer);
            l_objfrm.GetEventBondScheduleInfoEvnt += new CFrmBondCalculator.GetEventBondScheduleInfo(l_objFrmBondCalculator_GetEventBondScheduleInfoEvnt);
            l_objfrm.SendEventDelBCastRequestEvnt += new CFrmBondCalculator.SendEventDelBCastRequest(SendDelBondCalculatorRequest);
            l_objfrm.EventScheduleDateInfoformShowEvnt += new CFrmBondCalculator.EventScheduleDateInfoformShow(l_objFrmBondCalculator_EventScheduleDateInfoformShowEvnt);
            l_objfrm.GetEventBCastRequestEvnt += new CFrmBondCalculator.GetEventBCastRequest(l_objfrm_GetEventBCastRequestEvnt);     
            l_objfrm.m_eventGetTimeStamp  += new CFrmBondCalculator.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            l_objfrm.GetEventIsBondScheduleKeyExistEvnt += new CFrmBondCalculator.GetEventIsBondScheduleKeyExist(IsBondSensitivityKeyExist);
            l_objfrm.m_eventGetBondSearchWindow += new CFrmBondCalculator.GetBondSearchWindow(l_objBondSearch_GetSearchWindow);
            // Common UI events are attached after the calculator's own events and before the MDI
            // parent is set.
            AttachUIFormEvents(l_objfrm);
            l_objfrm.StartPosition = FormStartPosition.CenterScreen;
            l_objfrm.MdiParent = this;
            l_objfrm.Show();
        }

        /// <summary>
        /// Shows the schedule-date dialog modally for a bond calculator after the initialised and
        /// logged-in guards. There is no window-limit check, and the dialog gets no MdiParent.
        /// EnableColumnProfile(false) runs first and is not switched back in this method.
        /// </summary>
        private void l_objFrmBondCalculator_EventScheduleDateInfoformShowEvnt(CFrmBondCalculator f_objfrmBondCalculator, DataSet f_objScheduleInfoFormDataSet)
        {
            if (m_nAppInitialised == (short)GenApp.APP_NOT_INITIALISED)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmBondCalculator_EventScheduleDateInfoformShowEvnt()",
                    " Application not initialised.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            if (m_nLoginStatus == (short)TerminalChartingApplication.APP_LOGIN_STATUS.NOT_LOGGED_IN)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmBondCalculator_EventScheduleDateInfoformShowEvnt()",
                     " m_nLoginStatus Failed.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            EnableColumnProfile(false);
            // The dialog is given the calculator itself, and its date event carries that
            // calculator back so the right window is updated.
            CFrmBondScheduleDateInfo l_objfrmBondScheduleDateInfo = new CFrmBondScheduleDateInfo(f_objfrmBondCalculator, f_objScheduleInfoFormDataSet);
            l_objfrmBondScheduleDateInfo.SendEventScheduleDateEvnt += new CFrmBondScheduleDateInfo.SendEventScheduleDate(l_objFrmBondScheduleDateInfo_SendEventScheduleDateEvnt);
            l_objfrmBondScheduleDateInfo.StartPosition = FormStartPosition.CenterScreen;
            l_objfrmBondScheduleDateInfo.TopMost  = true;
            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed by
            // closing, so Dispose follows explicitly.
            l_objfrmBondScheduleDateInfo.ShowDialog();
            l_objfrmBondScheduleDateInfo.Dispose();
        }

        /// <summary>
        /// Passes a chosen schedule date back to the calculator that opened the dialog; a null
        /// calculator is ignored.
        /// </summary>
        private void l_objFrmBondScheduleDateInfo_SendEventScheduleDateEvnt(CFrmBondCalculator f_objfrmBondCalculator, String f_strScheduleDate)
        {
            if (f_objfrmBondCalculator != null)
            {
                f_objfrmBondCalculator.SetScheduleDate(f_strScheduleDate);
            }
        }

        #endregion
        #region Bond Sensitive View
        /// <summary>
        /// Opens a bond view child window with the same guards and delegate chaining as the bond
        /// calculator, on its own master delegate. It also adds the link and unlink events used by
        /// the pivot point window. Like the calculator, it keeps no per-key count.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventBondSensitiveView(string f_strKey)
        {
            if (m_nAppInitialised == (short)GenApp.APP_NOT_INITIALISED)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventBondSensitiveView()",
                    " Application not initialised.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            if (m_nLoginStatus == (short)TerminalChartingApplication.APP_LOGIN_STATUS.NOT_LOGGED_IN)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventBondSensitiveView()",
                    " m_nLoginStatus Failed.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            if (CheckMaxWindowsLimitInWorkSheet() == -1)
            {
                return;
            }
            // The view is built from the key alone; its data arrives through the ProcessMessage
            // chained next.
            CFrmBondCalcView l_objfrm = new CFrmBondCalcView(f_strKey);

            if (m_objMasterDelegateToPumpDataToBondCalcView == null)
            {
                m_objMasterDelegateToPumpDataToBondCalcView = l_objfrm.ProcessMessage;
            }
            else
            {
                m_objDelegateToPumpDataToBondCalcView l_objMasterDelegateToPumpDataToCalculator;
                l_objMasterDelegateToPumpDataToCalculator = l_objfrm.ProcessMessage;
                m_objMasterDelegateToPumpDataToBondCalcView += l_objMasterDelegateToPumpDataToCalculator;
            }

            // The broadcast send and search window handlers are the view's own; the delete,
            // schedule info, broadcast get, time stamp and key existence handlers are shared with
            // the bond calculator.
            l_objfrm.SendEventBCastRequestEvnt += new CFrmBondCalcView.SendEventBCastRequest(SendBondCalculatorViewRequestToInfoFeedServer);
            l_objfrm.GetEventBondScheduleInfoEvnt += new CFrmBondCalcView.GetEventBondScheduleInfo(l_objFrmBondCalculator_GetEventBondScheduleInfoEvnt);
            l_objfrm.SendEventDelBCastRequestEvnt += new CFrmBondCalcView.SendEventDelBCastRequest(SendDelBondCalculatorRequest);
            l_objfrm.EventScheduleDateInfoformShowEvnt += new CFrmBondCalcView.EventScheduleDateInfoformShow(l_objFrmBondCalcview_EventScheduleDateInfoformShowEvnt);
            l_objfrm.GetEventBCastRequestEvnt += new CFrmBondCalcView.GetEventBCastRequest(l_objfrm_GetEventBCastRequestEvnt);
            l_objfrm.m_eventGetTimeStamp += new CFrmBondCalcView.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp); 
            l_objfrm.GetEventIsBondScheduleKeyExistEvnt += new CFrmBondCalcView.GetEventIsBondScheduleKeyExist(IsBondSensitivityKeyExist);
            l_objfrm.m_eventGetBondViewSearchWindow += new CFrmBondCalcView.GetBondViewSearchWindow(l_objBondViewSearch_GetSearchWindow);
            l_objfrm.m_eventLinked += f_objfrm_m_eventBtnClickLinked;
            l_objfrm.m_eventUnlinked += f_objfrm_m_eventBtnClickUnlinked;
            AttachUIFormEvents(l_objfrm);
            l_objfrm.StartPosition = FormStartPosition.CenterScreen;
            l_objfrm.MdiParent = this;
            l_objfrm.Show();
        }

        /// <summary>
        /// Bond view counterpart of the calculator's schedule-date dialog handler, with the same
        /// guards, the same column-profile call and the same modal show followed by Dispose.
        /// </summary>
        private void l_objFrmBondCalcview_EventScheduleDateInfoformShowEvnt(CFrmBondCalcView f_objfrmBondCalcView, DataSet f_objScheduleInfoFormDataSet)
        {
            if (m_nAppInitialised == (short)GenApp.APP_NOT_INITIALISED)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmBondCalcview_EventScheduleDateInfoformShowEvnt()",
                    " Application not initialised.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }
            if (m_nLoginStatus == (short)TerminalChartingApplication.APP_LOGIN_STATUS.NOT_LOGGED_IN)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmBondCalcview_EventScheduleDateInfoformShowEvnt()",
                     " m_nLoginStatus Failed.", (short)ErrorLogEnumerator.ERRLOG_WARNING);
                return;
            }           
            EnableColumnProfile(false);
            // The dialog is built from the view, so the date event returns the view rather than a
            // calculator.
            CFrmBondScheduleDateInfo l_objfrmBondScheduleDateInfo = new CFrmBondScheduleDateInfo(f_objfrmBondCalcView,f_objScheduleInfoFormDataSet);
            l_objfrmBondScheduleDateInfo.SendEventScheduleDateEvnt += new CFrmBondScheduleDateInfo.SendEventScheduleDate(l_objFrmBondScheduleDateInfo_SendEventScheduleDateEvnt);
            l_objfrmBondScheduleDateInfo.StartPosition = FormStartPosition.CenterScreen;
            l_objfrmBondScheduleDateInfo.TopMost = true;
            l_objfrmBondScheduleDateInfo.ShowDialog();
            l_objfrmBondScheduleDateInfo.Dispose();
        }

        /// <summary>
        /// Passes the chosen date to the bond view that opened the dialog; a null view is ignored.
        /// </summary>
        private void l_objFrmBondScheduleDateInfo_SendEventScheduleDateEvnt(CFrmBondCalcView f_objfrmBondCalcView, String f_strScheduleDate)
        {
            if (f_objfrmBondCalcView != null)
            {
                f_objfrmBondCalcView.SetScheduleDate(f_strScheduleDate);
            }
        }

          #endregion
        
        #region CMDITerminalApp Event

        /// <summary>
        /// Makes the same call as m_objfrmPortfolio_m_eventGetIssuerTypeList, including the method
        /// name written to the log.
        /// </summary>
        private void CMDITerminalApp_m_eventGetIssuerTypeList(ref ArrayList f_nIssuerTypeList)
        {
            //fetch IssuerTypeList List from NSEDataInfo

            if (m_objNSEDataInfo.GetNSEWDMIssuerTypeList(ref f_nIssuerTypeList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetIssuerTypeList()", "GetNSEWDMIssuerTypeList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Same issuer-filtered issuer type lookup as m_objfrmPortfolio_m_eventIssuerTypeList, with
        /// the same log text.
        /// </summary>
        private void CMDITerminalApp_m_eventIssuerTypeList(string f_strIssuer, ref ArrayList f_nIssuerList)
        {
            //fetch IssuerList List from NSEDataInfo by passing Issuer

            if (m_objNSEDataInfo.GetNSEWDMIssuerTypeList(f_strIssuer, ref f_nIssuerList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventIssuerTypeList()", "GetNSEWDMIssuerTypeList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Fills the list from GetNSEWDMIssuerList, which takes no filter argument.
        /// </summary>
        private void CMDITerminalApp_m_eventIssuerList(ref ArrayList f_nIssuerList)
        {
            //fetch Issuer List from NSEDataInfo 
            if (m_objNSEDataInfo.GetNSEWDMIssuerList(ref f_nIssuerList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventIssuerList()", "GetNSEWDMIssuerList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Same debt instrument lookup and log entry as
        /// m_objfrmPortfolio_m_eventNSEDEBTInstrumentList.
        /// </summary>
        private void CMDITerminalApp_m_eventNSEDEBTInstrumentList(ref ArrayList f_nNSEDEBTInstrumentList)
        {
            //fetch instrument list from NSEDataInfo
            if (m_objNSEDataInfo.GetNSEDEBTInstrumentList(ref f_nNSEDEBTInstrumentList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventNSEDEBTInstrumentList()", "GetNSEDEBTInstrumentList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// Same instrument-filtered issuer lookup as m_objfrmPortfolio_m_eventNSEDEBTIssuerList.
        /// </summary>
        private void CMDITerminalApp_m_eventNSEDEBTIssuerList(string f_strInstrument, ref ArrayList f_nNSEDEBTIssuerList)
        {
            //fetch Issuer List from NSEDataInfo by passing Instrument.
            if (m_objNSEDataInfo.GetNSEDEBTIssuerList(f_strInstrument, ref f_nNSEDEBTIssuerList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventIssuerList()", "GetNSEDEBTIssuerList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }

        /// <summary>
        /// ISIN and symbol are passed on in that order to fill the caller's list.
        /// </summary>
        private void CMDITerminalApp_m_eventNSEDEBTISINInstrumentList(string f_strISIN,string f_strSymbol, ref ArrayList f_nNSEDEBTISINInstrumentList)
        {
            //fetch ISIN Instrument List from NSEDataInfo by passing ISIN and Symbol.
            if (m_objNSEDataInfo.GetNSEDEBTISINInstrumentList(f_strISIN,f_strSymbol, ref f_nNSEDEBTISINInstrumentList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventNSEDEBTISINInstrumentList()", "GetNSEDEBTISINInstrumentList() Failed ."
                    , (short)ErrorLogEnumerator.ERRLOG_WARNING);
            }
        }
        #endregion

        /// <summary>
        /// Replaces any held corporate bond detail form with a new one built from the segment ID,
        /// table and list. The previous form is closed, disposed and the field cleared first, so
        /// the field holds at most one form. The new form is shown modally and stays referenced
        /// after ShowDialog returns, until the next call disposes it.
        /// </summary>
        private void l_objFrmDebtMoneyMostActive_m_EventCorporateBondDetail(int f_nSegmentID,System.Data.DataTable f_dtDataTable, System.Collections.ArrayList f_objArrLst)
        {
            if (m_objfrmDebtAndMoneyCorporateBondsDetail != null)
            {
                m_objfrmDebtAndMoneyCorporateBondsDetail.Close();
                m_objfrmDebtAndMoneyCorporateBondsDetail.Dispose();
                m_objfrmDebtAndMoneyCorporateBondsDetail = null;
            }
            m_objfrmDebtAndMoneyCorporateBondsDetail = new CFrmDebtAndMoneyCorporateBondsDetail (f_nSegmentID,f_dtDataTable,f_objArrLst);
            m_objfrmDebtAndMoneyCorporateBondsDetail.StartPosition = FormStartPosition.CenterScreen;
            m_objfrmDebtAndMoneyCorporateBondsDetail.TopMost  = true;
            // TopMost and the modal show keep the detail form in front until it is closed.
            m_objfrmDebtAndMoneyCorporateBondsDetail.ShowDialog();
        }

        /// <summary>
        /// Same steps as l_objFrmDebtMoneyMostActive_m_EventCorporateBondDetail, sharing the same
        /// detail-form field, so a form opened by either handler is replaced by the next call to
        /// either.
        /// </summary>
        private void l_objFrmDebtMoneyMarketStastics_m_EventCorporateBondDetail(int f_nSegmentID, System.Data.DataTable f_dtDataTable, System.Collections.ArrayList f_objArrLst)
        {
            if (m_objfrmDebtAndMoneyCorporateBondsDetail != null)
            {
                m_objfrmDebtAndMoneyCorporateBondsDetail.Close();
                m_objfrmDebtAndMoneyCorporateBondsDetail.Dispose();
                m_objfrmDebtAndMoneyCorporateBondsDetail = null;
            }
            m_objfrmDebtAndMoneyCorporateBondsDetail = new CFrmDebtAndMoneyCorporateBondsDetail(f_nSegmentID, f_dtDataTable, f_objArrLst);            
            m_objfrmDebtAndMoneyCorporateBondsDetail.StartPosition = FormStartPosition.CenterScreen;
            m_objfrmDebtAndMoneyCorporateBondsDetail.TopMost = true;
            m_objfrmDebtAndMoneyCorporateBondsDetail.ShowDialog();
        }
        #endregion
	}
}
