/*
 * Event handlers for the terminal's main form that answer requests raised by child windows. They
 * cover quote, market depth and forex quote windows, expiry, symbol and identifier lookups for
 * arbitrage and pivot point windows, sector-to-market-watch loading, bond sensitivity checks and
 * the news configuration dialog. Most handlers split a pipe-separated key whose first two fields
 * are read as segment id and instrument or product type. They pass the parts to the exchange data
 * objects held as form fields and return results through ref parameters or by updating the calling
 * window. Failures are written to CErrorLog and the handler returns early rather than throwing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Resources;


using TickerPlant_Common ;
using TickerPlant_UI ;
using TickerPlant_NSE ;
using TickerPlant_BSE ;
using TickerPlant_MCX ;
using TickerPlant_CCIL ;
using TickerPlant_Global ;
using TickerPlant_COMEX ;
using TickerPlant_NYMEX ;
using TickerPlant_NCDEX ;
using TickerPlant_NCX ;
using TickerPlant_MCX_SE;
using TickerPlant_INTL_FOREX;
using TickerPlant_FIMMDA;
using TickerPlant_BSEINX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using TickerPlant_BSECOM;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_TPContributors;
using TickerPlant_SGX;
using TickerPlant_DowJonesNews; 
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_GlobalIndices;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_NSECOM;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_ICEX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TorveZo;

using VelviNor;
using NorviNor ;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region GetQuote Eventhandler
            void l_objFrmGetQuote_m_eventProcessGetQuoteOnSymbolSearch(System.Windows.Forms.Form f_objForm, string f_strKey)
        {
            try
            {
                if (f_strKey == "")
                {
                    return;
                }

                string strcontractinfo = "";
                int nContractType = 0;
                TickerPlant_UI.CFrmGetQuotes objFrmGetQuote = (TickerPlant_UI.CFrmGetQuotes)f_objForm;
                if (f_strKey.Contains("@@"))
                {
                    // Index 1 is taken before the key is cut back to index 0, so the suffix must
                    // be read first.
                    strcontractinfo = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    Convert.ToInt32(strcontractinfo.Split(':')[0]);
                    // Without a colon the contract type stays 0, and the unique-symbology step
                    // below is skipped.
                    if (strcontractinfo.Contains(Convert.ToString(':')))
                    {
                        
                        nContractType = Convert.ToInt32(strcontractinfo.ToString().Split(':')[1].ToString());

                    }
                }
                // A key that fails the integrity check ends the handler before the window is
                // touched.
                if (-1 == CheckKeyIntegrity(f_strKey))
                {
                    return;
                }
                 // The segment check gets the raw contract info as well as the key.
                 if (!CheckSegmentForGetQuote(f_strKey, strcontractinfo))
                {
                    return;
                }
                if (nContractType > 0)
                {
                    // The key is rewritten in place for the given contract type. An empty result
                    // means no matching contract, and the window keeps its current symbol.
                    ProcessContractTypeAndGenerateKeForUniqueSymbology(nContractType, ref f_strKey);
                    if (f_strKey == "")
                    {
                        return;
                    }
                }
                // Re-selecting the symbol already shown skips the de-initialise and reload cycle.
                if (f_strKey == objFrmGetQuote.KeyInfo)
                {
                    return;
                }
                // The old subscription is torn down before KeyInfo is overwritten, so the
                // de-initialise still sees the previous key.
                objFrmGetQuote.GetQuoteDeInitialize();
                objFrmGetQuote.KeyInfo = f_strKey;
                objFrmGetQuote.ContractTypeInfo = nContractType;
                // ProcessGetQuoteInfo reads the key back from the window, so KeyInfo must be set
                // first.
                if (-1 == ProcessGetQuoteInfo(objFrmGetQuote, objFrmGetQuote.KeyInfo, null))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "f_objfrmMarketWatch_m_eventRowDoubleClick()", "ProcessGetQuoteInfo() Failed", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                    return;
                }
                // Each key is recorded once in m_objGetQuoteHash, and only after a successful
                // load.
                if (!m_objGetQuoteHash.ContainsKey(f_strKey))
                {
                    m_objGetQuoteHash.Add(f_strKey, f_strKey);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "l_objFrmGetQuote_m_eventProcessGetQuoteOnSymbolSearch():", ex.Message.ToString(), (short)CErrorLog.ERROR_LEVEL.ERROR_MEDIUM);
            }
        }
        #endregion

        #region Market Depth Eventhandler
        void f_objFrmMarketDepth_m_eventProcessMktDepthOnSymbolSearch(System.Windows.Forms.Form f_objForm, string f_strKey)
        {
            try
            {
                if (f_strKey == "")
                {
                    return;
                }

                string strcontractinfo = "";
                int tempBookType = 1;
                int nContractType = 0;
                int nSegmentId = 0;
                int nProductType = 0;
                TickerPlant_UI.CFrmMarketDepth objFrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)f_objForm;
                if (f_strKey.Contains("@@"))
                {
                    strcontractinfo = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    // The book type defaults to 1 when there is no suffix. A value of 2 later
                    // stops the reload.
                    tempBookType = Convert.ToInt32(strcontractinfo.Split(':')[0]);
                    if (strcontractinfo.Contains(Convert.ToString(':')))
                    {
                        nContractType = Convert.ToInt32(strcontractinfo.ToString().Split(':')[1].ToString());
                    }
                }
                string[] strArrKey = f_strKey.Split('|');
                nSegmentId = Convert.ToInt32(strArrKey[0]);
                nProductType = Convert.ToInt32(strArrKey[1]);

                // The subscription limit is checked only for keys not already being broadcast. For
                // example, with a limit of 50 and 50 already sent, a new key is refused, but a key
                // already in the monitor passes. The check runs on the key before any
                // contract-type rewrite.
                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 &&
                    (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (!CheckSegmentForMktDepth(f_strKey))
                {
                    return;
                }

                if (nContractType > 0)
                {
                    ProcessContractTypeAndGenerateKeForUniqueSymbology(nContractType, ref f_strKey);
                    if (f_strKey == "")
                    {
                        return;
                    }
                }

                // Book type 2 returns even for a new key, so the window is never reloaded in that
                // case.
                if (f_strKey == objFrmMarketDepth.KeyInfo || tempBookType == 2)
                {
                    return;
                }

                // The old depth subscription is released before KeyInfo changes.
                objFrmMarketDepth.DeInitializeMarketDepth();
                objFrmMarketDepth.KeyInfo = f_strKey;
                // The contract type is kept when the same key is reopened without one, so a prior
                // contract selection survives a plain re-search of that symbol.
                if (objFrmMarketDepth.TempKeyInfo != f_strKey || nContractType > 0)
                {
                    objFrmMarketDepth.ContractTypeInfo = nContractType;
                }
                objFrmMarketDepth.TempKeyInfo = f_strKey;
                // Columns depend on the segment, so they are rebuilt before the data is loaded.
                objFrmMarketDepth.AddColumnsInListView(nSegmentId);
                // Segment 34 also sets up the search criteria on the window that raised the event.
                if (nSegmentId == 34)
                {
                    objFrmMarketDepth.EnableSearchCriteriaForMCXSE(nSegmentId, nProductType);
                }
                if (-1 == ProcessMarketDepthInfo(objFrmMarketDepth, f_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "f_objFrmMarketDepth_m_eventProcessMktDepthOnSymbolSearch()", "ProcessMarketDepthInfo() Failed.", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                    return;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , " f_objFrmMarketDepth_m_eventProcessMktDepthOnSymbolSearch()", ex.Message, (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
            }
        }
        /// <summary>
        /// Forex quote counterpart of the market depth handler. It has the same "@@" parsing,
        /// subscription limit and contract-type rewrite, but no segment check. It loads the symbol
        /// through the window's OpenFromQuickWatch.
        /// </summary>
        void f_objFrmForexQuote_m_eventProcessMktDepthOnSymbolSearch(System.Windows.Forms.Form f_objForm, string f_strKey)
        {
            try
            {
                if (f_strKey == "")
                {
                    return;
                }

                string strcontractinfo = "";
                int tempBookType = 1;
                int nContractType = 0;
                TickerPlant_UI.FrmForexQuote objForexQuote = (TickerPlant_UI.FrmForexQuote)f_objForm;
                if (f_strKey.Contains("@@"))
                {
                    strcontractinfo = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    tempBookType = Convert.ToInt32(strcontractinfo.Split(':')[0]);
                    if (strcontractinfo.Contains(Convert.ToString(':')))
                    {
                        nContractType = Convert.ToInt32(strcontractinfo.ToString().Split(':')[1].ToString());
                    }
                }
                // The first two key fields must be numeric. Otherwise the conversion throws, and
                // the catch logs it before any subscription check.
                string[] strArrKey = f_strKey.Split('|');
                Convert.ToInt32(strArrKey[0]);
                Convert.ToInt32(strArrKey[1]);

                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 &&
                    (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (nContractType > 0)
                {
                    ProcessContractTypeAndGenerateKeForUniqueSymbology(nContractType, ref f_strKey);
                    if (f_strKey == "")
                    {
                        return;
                    }
                }

                if (f_strKey == objForexQuote.KeyInfo || tempBookType == 2)
                {
                    return;
                }
                // KeyInfo is set before the open call, so it holds the new key even if
                // OpenFromQuickWatch returns -1.
                objForexQuote.KeyInfo = f_strKey;
                if (-1 == objForexQuote.OpenFromQuickWatch(f_strKey))
                {
                    return;
                }
               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , " f_objFrmForexQuote_m_eventProcessMktDepthOnSymbolSearch()", ex.Message, (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
            }
        }

        /// <summary>
        /// Fills the caller's list with expiry dates for a COMEX (segment 5) or NYMEX (segment 8)
        /// symbol and drops those that CheckForExpiry marks as no longer current. Other segments
        /// leave the list as given, apart from the final sort.
        /// </summary>
        void f_objFrmMarketDepth_m_eventGetExpiryForCOMEXNYMEX(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            ArrayList objarrexpiryexpiredate = new ArrayList();
            int nSegmentId = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int nInstrumentType = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            switch (nSegmentId)
            {
                case 5:
                    // A failed lookup returns at once, so the list is neither filtered nor sorted.
                    if (-1 == m_objCOMEXDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objCOMEXDataInfo.GetExpiryDates() Failed.", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        return;
                    }
                    foreach (int nexpiry in f_nArrayExpiryDates)
                    {
                        short nresult = 1;
                        // nresult starts at 1, so if the check fails without setting it, the
                        // expiry is kept. Any other result queues the expiry for removal.
                        if (-1 == CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, nexpiry, ref nresult))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        }
                        if (nresult != 1)
                        {
                            objarrexpiryexpiredate.Add(nexpiry);
                        }
                    }
                    break;
                case 8:
                    if (-1 == m_objNYMEXDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "m_objfrmPortfolio_m_eventGetExpiry()", "m_objNYMEXDataInfo.GetExpiryDates() Failed.", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        return;
                    }
                    foreach (int nexpiry in f_nArrayExpiryDates)
                    {
                        short nresult = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, nexpiry, ref nresult))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        }
                        if (nresult != 1)
                        {
                            objarrexpiryexpiredate.Add(nexpiry);
                        }
                    }
                    break;
                
            }
            // Removal happens after the loop because changing an ArrayList while a foreach walks
            // it throws InvalidOperationException.
            foreach (int r in objarrexpiryexpiredate)
            {
                f_nArrayExpiryDates.Remove(r);
            }

            // Sorting the integer timestamps puts the expiries in chronological order for the
            // caller.
            f_nArrayExpiryDates.Sort();
        }
        #endregion

        #region BSE Announcement Eventhandler
        /// <summary>
        /// Resolves a BSE scrip code into its equity symbol and group or series through the ref
        /// strings. A failure is only logged, and the caller gets whatever the data object left in
        /// them.
        /// </summary>
        private void m_objFrmBSEAnnouncementOnlin_m_eventGetBSEEQSymbols(int f_nScripCode, ref string f_strSymbol, ref string f_strGroupSeries)
        {
            if (-1 == m_objBSEDataInfo.GetBSEEQSymbolAndGroup(f_nScripCode, ref f_strSymbol, ref f_strGroupSeries))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME ,"l_objFrmBSEAnnouncementOnlineOutput_m_eventApplyPorfolioProfile()", "GetBSEEQSymbolAndGroup() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
            }
        }
        #endregion

        #region Sector Eventhandler
        /// <summary>
        /// Loads every NSE equity scrip of a sector into the market watch. It first collects the FT
        /// codes of the sector's companies from the global company master. It then asks NSE for the
        /// scrip records of those codes and builds one touchline key per scrip. A sector code of 0
        /// does nothing.
        /// </summary>
        private void l_objFrmSector_m_eventSectorToMarketWatch(int f_nSectorCode)
        {
            if (f_nSectorCode != 0)
            {
                int nSectorCode = f_nSectorCode;
                CLINKLIST ptrCompanyScripMasterList = new CLINKLIST();
                ArrayList comapnycodelist = new ArrayList();
                ArrayList securtylist = new ArrayList();
                CLINKLIST ptrcompanystockinfolist = new CLINKLIST();
                int nFTCodeRequested =0;
                // The list is filled by ref, and a null result is treated as a failure in the same
                // way as a -1 return.
                if (-1 == m_objGlobalDataInfo.GetCompanyScripMasterList(nSectorCode, ref ptrcompanystockinfolist))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmSectorGainers_m_eventSectorToMarketWatch()", "GetCompanyScripMasterList() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                    return;
                }
                if (ptrcompanystockinfolist == null)
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmSectorGainers_m_eventSectorToMarketWatch()", "l_objCompanyScripMasterList null found .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                    return;
                }
                for (int nInCompanyToken = 0; nInCompanyToken < ptrcompanystockinfolist.GetNoOfNodes(); nInCompanyToken++)
                {
                    nFTCodeRequested= ((CTickerPlantCompanyMaster)(ptrcompanystockinfolist.GetNode(nInCompanyToken))).m_nFTCode;
                    comapnycodelist.Add(nFTCodeRequested);
                    
                }
               
                // A failure here is logged but not returned on, so the loop below runs over
                // whatever the list holds, which may be no nodes.
                if (-1 == m_objNSEDataInfo.GetNSEEQSectorInfoLinkList(comapnycodelist, Encoding.ASCII.GetBytes(""), "", ref ptrCompanyScripMasterList))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmSectorGainers_m_eventSectorToMarketWatch()", "GetNSEEQSectorInfoLinkList() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                }
           
                for (int j = 0; j < ptrCompanyScripMasterList.GetNoOfNodes(); j++)
                {
                    object node = ptrCompanyScripMasterList.GetNode(j);
                    CTickerPlantNSEEQScripInfo objLorvaDexNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                    objLorvaDexNSEEQScripInfo = (CTickerPlantNSEEQScripInfo)(node);
                    // Records with FT code 0 are skipped and produce no key.
                    if (objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        string mkey = "";
                        // The key is built from segment, instrument type, FT code and series, with
                        // 'N' as the last argument.
                        CNSEEQTouchlineDetail.CreateKey(objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode, objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries, Convert.ToByte('N'), ref mkey);
                        // Scrips that produce the same key are added once.
                        if (!securtylist.Contains(mkey))
                        {
                            securtylist.Add(mkey);
                        }
                    }
                }
                if (securtylist.Count > 0)
                {
                    // Message codes are inserted into the key list before it is applied. Nothing
                    // is applied when no key was built.
                    TickerPlant_UI.CUIFunctions.InsertMsgCode(ref securtylist);
                    ApplyToMarketWatch(securtylist);
                   
                }
            }
        }
        #endregion

        #region Bond Sensitivity Eventhandler
        /// <summary>
        /// Sets the ref flag when the data object for the key's segment and instrument pair reports
        /// the bond sensitivity key as known. NSE is used for 4|4 and for 4|5, the corporate bond
        /// lookup. CCIL is used for 24|1 and FIMMDA for 26|2. Any other pair answers false.
        /// </summary>
        private void IsBondSensitivityKeyExist(string f_strBondSensitivityKey, ref bool f_IsBondKeyExist)
        {
            try
            {
                // The key needs at least three numeric pipe fields. Otherwise an exception is
                // raised before the flag is reset, and the empty catch leaves the caller's value
                // as it was.
                string[] arrtemp = f_strBondSensitivityKey.Split('|');
                int nsegmentid = Convert.ToInt32(arrtemp[0]);
                int ninstrumenttype = Convert.ToInt32(arrtemp[1]);
                int nftcode = Convert.ToInt32(arrtemp[2]);
                f_IsBondKeyExist = false;
                if (nsegmentid == 4 && ninstrumenttype == 4)
                {
                    if (-1 != m_objNSEDataInfo.IsBondSensitivityKeyExist(f_strBondSensitivityKey))
                    {
                        f_IsBondKeyExist = true;
                    }
                }
                else if (nsegmentid == 4 && ninstrumenttype == 5)
                {
                    if (-1 != m_objNSEDataInfo.IsBondSensitivityKeyExistForCorpBond(f_strBondSensitivityKey))
                    {
                        f_IsBondKeyExist = true;
                    }
                }
                else if (nsegmentid == 24 && ninstrumenttype == 1)
                {

                    if (-1 != m_objCCILDataInfo.IsBondSensitivityKeyExist(f_strBondSensitivityKey))
                    {
                        f_IsBondKeyExist = true;
                    }
                }
                else if (nsegmentid == 26 && ninstrumenttype == 2)
                {
                    if (-1 != m_objFIMMDADataInfo.IsBondSensitivityKeyExist(f_strBondSensitivityKey))
                    {
                        f_IsBondKeyExist = true;
                    }
                }
            }
            catch (Exception)
            {

            }
        }        
        #endregion

        #region MFScheme Compare - NSEGarnoTec Eventhandler
        /// <summary>
        /// Fills the two hashtables with BSE and NSE equity index names. They are filled in that
        /// order, and a BSE failure returns before the NSE table is requested. Exceptions are
        /// logged without detail.
        /// </summary>
        private void l_objFrmMutualFundSchemeCompare_m_eventFillBSENSEIndexNameCombo(ref System.Collections.Hashtable f_objHashTableGarnoTecNames, ref System.Collections.Hashtable f_objHashTableNSEIndexNames)
        {
            try
            {
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(ref f_objHashTableGarnoTecNames))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "l_objFrmMutualFundSchemeCompare_m_eventFillGarnoTecNameCombo()", "GetBSEEQIndexNames() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                    return;
                }

                if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(ref f_objHashTableNSEIndexNames))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "l_objFrmMutualFundSchemeCompare_m_eventFillNSEIndexNameCombo()", "GetBSEEQIndexNames() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                    return;
                }
            }
            catch (Exception)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME , "l_objFrmMutualFundSchemeCompare_m_eventFillBSENSEIndexNameCombo()", " Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
            }
        }
        #endregion

        #region MF News Config Event

        /// <summary>
        /// Opens the news configuration dialog for a market watch row. The message type is spliced
        /// in as the third field of the key. For example, key "1|2|3|4" with type 7 gives
        /// "1|2|7|3|4". The product type is read from the original key's third field, here 3.
        /// </summary>
        void f_objfrmMarketWatch_m_eventProcessNewsConfig(string f_strKey, int f_nMessageType)
        {
            
            string strSymInfo = "";
            string[] strArrSymKeyInfo = f_strKey.Split('|');
            strSymInfo = strArrSymKeyInfo[0] + "|" + strArrSymKeyInfo[1] + "|" + f_nMessageType.ToString();
            
            for (int i = 2; i < strArrSymKeyInfo.Length; i++)
            {
                strSymInfo = strSymInfo + '|' + strArrSymKeyInfo[i];
            }
            int ntempProductType = Convert.ToInt32(f_strKey.Split('|')[2]);

            // A new dialog is created on every call, and the field keeps a reference to it while
            // it is shown.
            m_objFrmNewsConfig = new CFrmNewsConfig(strSymInfo, ntempProductType);
            // The symbol lookup handler is attached only for the modal session and detached after
            // ShowDialog returns.
            m_objFrmNewsConfig.m_eventGetSymbolInfo += new CFrmNewsConfig.m_objGetSymbolInfo(m_objFrmNewsConfig_m_eventGetSymbolInfo);
            m_objFrmNewsConfig.TopMost = true;
            m_objFrmNewsConfig.ShowDialog();
            m_objFrmNewsConfig.m_eventGetSymbolInfo -= new CFrmNewsConfig.m_objGetSymbolInfo(m_objFrmNewsConfig_m_eventGetSymbolInfo);
            m_objFrmNewsConfig.Dispose();
            // After the dialog closes, an open headline filter window reloads its list so it
            // reflects any configuration change.
            if (m_objFrmNewsHeadlinesFilterList != null)
            {
                m_objFrmNewsHeadlinesFilterList.FillHeadlineFilterList();
            }

        }
        /// <summary>
        /// Supplies the display name for a news configuration key. For segments other than 38, the
        /// fourth field is an FT code looked up in the global company names. If the name is still
        /// empty, the alerts symbol lookup is used instead.
        /// </summary>
        void m_objFrmNewsConfig_m_eventGetSymbolInfo(string f_strKey, ref string f_strSymbolInfo)
        {
            
            int ftcode;
            if (Convert.ToInt32(f_strKey.Split('|')[0]) != 38)
            {
                ftcode = Convert.ToInt32(f_strKey.Split('|')[3]);
                m_objGlobalDataInfo.GetCompanyName(ftcode, ref f_strSymbolInfo);
            }
            // For segment 38, the alerts lookup runs only if the caller passed in an empty string.
            if (f_strSymbolInfo == "")
            {
                m_objFrmCreateAlerts_m_eventGetSymbolInfo(f_strKey, ref f_strSymbolInfo);

            }
        }
        #endregion

        #region Arbitrage Watch Eventhandler
        /// <summary>
        /// Both MCX and MCX-SE are asked when their data objects exist. The MCX-SE call runs last,
        /// so whatever it writes to the ref symbol is what the caller sees.
        /// </summary>
        private void f_objfrmArbitrageWatch_m_eventGetSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderlying, ref string f_strSymbol)
        {
            if (m_objMCXDataInfo != null)
            {
                m_objMCXDataInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfTheUnderlying, ref f_strSymbol);
            }
            if (m_objMCXSEDataInfo != null)
            {
                m_objMCXSEDataInfo.GetMCXSEFAOSymbol(f_nFTCode, f_nIdentifierOfTheUnderlying, ref f_strSymbol);
            }
        }

        /// <summary>
        /// Looks up the underlying identifier with the same two-source order as the symbol lookup,
        /// so an MCX-SE write takes effect over MCX.
        /// </summary>
        private void f_objfrmArbitrageWatch_m_eventGetIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderlying, string f_strSymbol)
        {
            if (m_objMCXDataInfo != null)
            {
                m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfTheUnderlying, f_strSymbol);
            }
            if (m_objMCXSEDataInfo != null)
            {
                m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfTheUnderlying, f_strSymbol);
            }
        }

        /// <summary>
        /// Expiry lookup for the arbitrage watch, served only from MCX-SE. If that data object is
        /// absent, the caller's list is left untouched.
        /// </summary>
        void f_objfrmArbitrageWatch_m_eventGetExpiryDate(string f_nInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref System.Collections.ArrayList f_nArrayExpiryDates)
        {
            if (m_objMCXSEDataInfo != null)
            {
                m_objMCXSEDataInfo.GetExpiryDates(f_nInstrumentName, f_strSymbol, f_strOptionType, f_bExactmatch, ref f_nArrayExpiryDates);
            }
        }

        /// <summary>
        /// Same expiry lookup served from the NCX data object.
        /// </summary>
        void f_objfrmArbitrageWatch_m_eventGetNCXExpiryDate(string f_nInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref System.Collections.ArrayList f_nArrayExpiryDates)
        {
            if (m_objNCXDataInfo != null)
            {
                m_objNCXDataInfo.GetExpiryDates(f_nInstrumentName, f_strSymbol, f_strOptionType, f_bExactmatch, ref f_nArrayExpiryDates);
            }       
        }
        /// <summary>
        /// Resolves an NCX F&amp;O symbol from segment, instrument type and FT code. The ref string
        /// is unchanged when the NCX data object is absent.
        /// </summary>
        void f_objfrmArbitrageWatch_m_eventSymbol(int f_nSegmentId, int f_nInstrumentType, int f_nFTCodeRequested, ref string f_strSymbol)
        {
            if (m_objNCXDataInfo != null)
            {
                m_objNCXDataInfo.GetNCXFAOSymbol(f_nSegmentId, f_nInstrumentType, f_nFTCodeRequested, ref f_strSymbol);
            }
        }     
        #endregion

        #region Pivot Point Eventhandler
        /// <summary>
        /// Appends formatted expiry dates for an MCX or NCDEX F&amp;O symbol to the caller's list.
        /// The list is not cleared first. An expiry is kept when its calendar date is on or after
        /// the server date, and it is written as "dd MMM yyyy" in upper case. The symbol list
        /// argument is not read.
        /// </summary>
        void f_objfrmPivotPoint_m_objEventGetExpiryDates(string f_strSegmentId, string f_strInstrumentType, System.Collections.ArrayList f_objSymbolArrayList, string f_SymbolName, ref System.Collections.ArrayList f_objExpiryArrList)
        {
            System.Collections.ArrayList objExpiryArrayList = new ArrayList();
            DateTime dtDate;
            dtDate = new DateTime();
            DateTime dsTime = new DateTime(1980, 1, 1);
            int ExpiryTS = 0;
            short expired = 1;
            switch (f_strSegmentId)
            {
                case "MCX":
                    if (f_strInstrumentType == "F&O")
                    {
                        // A failed lookup is logged and the loop still runs over the local list.
                        // That list was empty when created, so it may add nothing.
                        if (-1 == m_objMCXDataInfo.GetExpiryDates((string)f_SymbolName, true, "", ref objExpiryArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCX GetExpiryDates() failed", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        }

                        int segid = (int) TickerPlant_Global.CGlobalConstants.MCX_SEGMENT_ID;
                        // Sorting the raw seconds before formatting keeps the date strings in
                        // chronological order.
                        objExpiryArrayList.Sort();
                        DateTime expiryBaseTime;
                        if (segid == (int)CGlobalConstants.MCX_SEGMENT_ID)
                        {
                            expiryBaseTime = Convert.ToDateTime("01/01/1970");
                        }
                        else
                        {
                            expiryBaseTime = Convert.ToDateTime("01/01/1980");
                        }
                        string expirydate = "";

                        foreach (int expiry in objExpiryArrayList)
                        {
                            // The server time stamp counts seconds from 1 Jan 1980, while MCX
                            // expiries count from 1 Jan 1970. Only the date parts are compared.
                            ExpiryTS = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
                            DateTime dtExpiry = new DateTime(1970, 1, 1);
                            dsTime = new DateTime(1980, 1, 1);
                            dtDate = dtExpiry.AddSeconds(expiry);
                            dsTime = dsTime.AddSeconds(ExpiryTS);
                            Convert.ToDateTime(dsTime);
                            int timecompare = dsTime.Date.CompareTo(dtDate.Date);
                            // A compare result of 0 or less means the expiry date is today or
                            // later. Those entries set expired to 1 and are the ones kept.
                            if (timecompare < 0 || timecompare == 0)
                            {
                                expired = 1;
                            }
                            else
                            {
                                expired = 0;
                            }
                            if (expired == 1)
                            {
                                // The display date uses the same 1970 base as dtDate above, so the
                                // text matches the compared date.
                                expirydate = expiryBaseTime.AddSeconds(expiry).ToString("dd MMM yyyy").ToUpper();
                                f_objExpiryArrList.Add(expirydate);
                            }
                        }
                    }
                    break;
                case "NCDEX":
                    if (f_strInstrumentType == "F&O")
                    {
                        if (-1 == m_objNCDEXDataInfo.GetExpiryDates((string)f_SymbolName, true, ref objExpiryArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NCDEX GetExpiryDates() failed", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        }
                        objExpiryArrayList.Sort();
                        // NCDEX expiries count from 1 Jan 1980, the same base as the server time
                        // stamp. For example, 86400 is 02 JAN 1980.
                        DateTime expiryBaseTime = Convert.ToDateTime("01/01/1980");
                        string expirydate = "";
                        foreach (int expiry in objExpiryArrayList)
                        {
                            ExpiryTS = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
                            DateTime dtExpiry = new DateTime(1980, 1, 1);
                            dsTime = new DateTime(1980, 1, 1);
                            dtDate = dtExpiry.AddSeconds(expiry);
                            dsTime = dsTime.AddSeconds(ExpiryTS);
                            Convert.ToDateTime(dsTime);
                            int timecompare = dsTime.Date.CompareTo(dtDate.Date);
                            if (timecompare < 0 || timecompare == 0)
                            {
                                expired = 1;
                            }
                            else
                            {
                                expired = 0;
                            }
                            if (expired == 1)
                            {
                                expirydate = expiryBaseTime.AddSeconds(expiry).ToString("dd MMM yyyy").ToUpper();
                                f_objExpiryArrList.Add(expirydate);
                            }
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Replaces the caller's list with a new one and fills it with MCX or NCDEX F&amp;O scrip
        /// info. Any other segment or instrument leaves the caller with an empty list.
        /// </summary>
        void f_objfrmPivotPoint_m_objGetSymbol(string f_strSegmentId, string f_strInstrumentId, ref System.Collections.ArrayList f_objSymbolArrList)
        {
            f_objSymbolArrList = new ArrayList();
            switch (f_strSegmentId)
            {
                case "MCX":
                    if (f_strInstrumentId == "F&O")
                    {
                        // On failure the new list is still returned, holding whatever the call
                        // added.
                        if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(ref f_objSymbolArrList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXFAOScripInfo() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                            return;
                        }
                    }
                    break;
                case "NCDEX":
                    if (f_strInstrumentId == "F&O")
                    {
                        if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(ref f_objSymbolArrList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCDEXFAOScripInfo() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        }
                    }
                    break;
            }

        }


        /// <summary>
        /// Symbol list for the forex pivot point window. MCX-SX with CDS and NSE-CUR with F&amp;O
        /// both request the "FUTCUR" expiry type. Other combinations return a new empty list.
        /// </summary>
        void f_objfrmForexPivotPoint_m_objGetSymbol(string f_strSegmentId, string f_strInstrumentId, ref System.Collections.ArrayList f_objSymbolArrList)
        {
            f_objSymbolArrList = new ArrayList();
            string Expiry = "FUTCUR";
            switch (f_strSegmentId)
            {
                case "MCX-SX":
                    if (f_strInstrumentId == "CDS")
                    {
                        // The first argument is 1, and the symbols are added to the freshly
                        // created list.
                        if (-1 == m_objMCXSEDataInfo.GetMCXSESymbol(1, Expiry, ref f_objSymbolArrList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXFAOScripInfo() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                            return;
                        }
                    }
                    break;
                case "NSE-CUR":
                    if (f_strInstrumentId == "F&O")
                    {
                        if (-1 == m_objNCXDataInfo.GetNCXFAOSymbolforQuickWatch(Expiry, ref f_objSymbolArrList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCDEXFAOScripInfo() Failed .", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                        }
                    }
                    break;
            }
        }

        

        /// <summary>
        /// Replaces the caller's list with the current expiry dates of an NSE or MCX-SX F&amp;O
        /// instrument, sorted and formatted as "dd MMM yyyy" in upper case. A failed lookup returns
        /// with the new empty list. Unknown segments also yield an empty list, because the loop has
        /// nothing to walk.
        /// </summary>
        void f_objfrmNSEFAOPivotPoint_m_objGetExpiry(string f_strSegmentId, string f_strInstrumentId, string f_strInstrumentname, ref System.Collections.ArrayList f_objExpiryArrList)
        {
            f_objExpiryArrList = new ArrayList();
            string ExpiryDate="";
            
            System.Collections.ArrayList objExpiryArrayList = new ArrayList();
            DateTime dtDate;
            dtDate = new DateTime();
            DateTime dsTime = new DateTime(1980, 1, 1);
            int ExpiryTS = 0;
            short expired = 1;
            DateTime expiryBaseTime=new DateTime ();
            switch (f_strSegmentId)
            {
                case "NSE":
                    if (f_strInstrumentId == "F&O")
                    {
                        if (-1 == m_objNSEDataInfo.GetExpiryDates((string)f_strInstrumentname, ref objExpiryArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NSE GetExpiryDates() failed", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                            return;
                        }
                        objExpiryArrayList.Sort();
                        // NSE expiries count seconds from 1 Jan 1980, and this base is used for
                        // the display text.
                        expiryBaseTime = Convert.ToDateTime("01/01/1980");
                    }
                    break;
                case "MCX-SX":
                    if (f_strInstrumentId == "F&O")
                    {
                        if (-1 == m_objMCXSEDataInfo.GetExpiryDates((string)f_strInstrumentname, ref objExpiryArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCX-SX GetExpiryDates() failed", (short)(CErrorLog.ERROR_LEVEL.ERROR_MEDIUM));
                            return;
                        }
                        objExpiryArrayList.Sort();
                        // MCX-SX expiries count seconds from 1 Jan 1970.
                        expiryBaseTime = Convert.ToDateTime("01/01/1970");
                      
                    }
                    break;
            }

            foreach (int expiry in objExpiryArrayList)
            {
                ExpiryTS = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;

                // The comparison base must match the segment's base chosen above, or dtDate would
                // be off by ten years against the 1980-based server date.
                if (f_strSegmentId == "MCX-SX")
                {
                    DateTime dtExpiry = new DateTime(1970, 1, 1);
                    dtDate = dtExpiry.AddSeconds(expiry);
                }
                else
                {
                        DateTime dtExpiry = new DateTime(1980, 1, 1);
                        dtDate = dtExpiry.AddSeconds(expiry);
                }
                dsTime = new DateTime(1980, 1, 1);
                dsTime = dsTime.AddSeconds(ExpiryTS);
                Convert.ToDateTime(dsTime);
                // Only whole dates are compared. An expiry falling on the server's current day is
                // still listed.
                int timecompare = dsTime.Date.CompareTo(dtDate.Date);
                if (timecompare < 0 || timecompare == 0)
                {
                    expired = 1;
                }
                else
                {
                    expired = 0;
                }
                if (expired == 1)
                {
                    // For example, NSE expiry 86400 becomes 02 JAN 1980.
                    ExpiryDate = expiryBaseTime.AddSeconds(expiry).ToString("dd MMM yyyy").ToUpper();
                    f_objExpiryArrList.Add(ExpiryDate);
                }
            }
        }
#endregion Pivot Point Eventhandler
    }
}
