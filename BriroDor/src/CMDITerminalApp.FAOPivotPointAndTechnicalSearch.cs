/*
 * Turns a saved portfolio definition into scrip keys for two report forms, through two overloads
 * of PredefinedPortFolioSearch on the main terminal form. Each overload switches on the
 * portfolio's segment and then on its instrument type. It fetches matching scrips through the data
 * objects m_objNSEDataInfo, m_objBSEDataInfo and m_objMCXSEDataInfo, builds one key for each scrip
 * with a nonzero FT code, and adds the key to the form's m_objProfileKeyCollection when it is not
 * already there. The pivot-point overload covers NSE F&O and MCXSE derivative contracts, narrows
 * them with GetContractTypeRecords and also appends a count key for each scrip to a
 * caller-supplied ArrayList. The technical overload covers BSE, NSE and MCXSE equity, and acts
 * only when m_nIndexFTCode is nonzero, expanding that index into its linked FT codes. Both return
 * 0 when they finish or when they meet a segment and instrument type they do not handle, and -1
 * when a required lookup or key creation fails.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

//Reference to Common Library
using TickerPlant_Common;

//Database Library
using BriroDor;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NMCE;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_NCX;
using TickerPlant_INTL_FOREX;
using TickerPlant_DGCX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_DowJonesNews;
using TickerPlant_GlobalIndices;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_ECOIND;
using TickerPlant_LME;
using TickerPlant_LIFFE;
using TickerPlant_SGX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_SMX;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_TPContributors;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_CSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MCX_SE;
using TickerPlant_GeneralFeed;
using TickerPlant_DCE;
using TickerPlant_ICE;

//UI Library
using TickerPlant_UI;
using TickerPlant_MoneyMarket;
using NorviNor;
using SelveLor;
using TickerPlant_MutualFund;
using VelviNor;
using TickerPlant_AgriWatch;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TickerPlant_Tullett;
using TordaVia;
using DalvaRix;


namespace BriroDor
{
	/// <summary>
	/// The main MDI form for the Terminal application.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Fills the pivot-point report's profile key collection, and the caller's
        /// f_objKeyCollection, with keys for the derivative contracts that the portfolio selects.
        /// The NSE F&amp;O and MCXSE derivative paths each gather scrips into one CLINKLIST and
        /// filter that list with GetContractTypeRecords before any key is built. Every -1 return in
        /// this method comes before its key-building loop, so a failed call adds nothing to either
        /// collection. Keys can pile up in f_objKeyCollection across calls, because nothing there
        /// checks for duplicates. The profile collection is guarded by a Contains test.
        /// </summary>
        private Int16 PredefinedPortFolioSearch(CFrmFAOPivotPointReport f_objFrmPivotPointReport, ref ArrayList f_objKeyCollection, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            // The segment and instrument type come from the portfolio's own message header and
            // choose the branch below. A pair that matches no case falls through to the final
            // return 0 with nothing added.
            int l_nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // Holds the most recently built profile key and keeps it across loop passes. This is
            // why each add to the profile collection is guarded by the nonzero FT code test, so
            // that a stale key from an earlier node is never added again.
            String l_szScripKey = "";
            switch (l_nSegmentId)
            {
                // Only NSE F&O does any work in the NSE segment here.
                case (int)CTPGlobalConstants.TP_TC_NSE:
                    {
                        switch (l_nInstrumentType)
                        {
                            // NSE equity portfolios add no keys on the pivot-point path and lead
                            // straight to return 0.
                            case (int)CTPGlobalConstants.TP_TIT_NSE_EQ:
                                break;
                            case (int)CTPGlobalConstants.TP_TIT_NSE_FAO:
                                {
                                    // Starts empty and is passed by ref to the data lookups below,
                                    // which fill it with F&O scrips. The same list object is then
                                    // filtered by GetContractTypeRecords and walked to build keys.
                                    CLINKLIST l_objNSEFAOScripList = new CLINKLIST();
                                    // A nonzero m_nIndexFTCode makes the portfolio index-based:
                                    // its contracts are collected for each FT code linked to that
                                    // index. A zero value takes the else branch, which selects
                                    // contracts straight from the portfolio's own criteria.
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                        // Loads the FT codes linked to the portfolio's index. A -1
                                        // result stops the whole search with -1 before any key is
                                        // added.
                                        if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(
                                                TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                                "PortFolioSearch()",
                                                "GetNSEIndexFTCodeLinkMasterList() Failed .",
                                                CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                            return -1;
                                        }
                                        // The lookup can report success and still leave the list
                                        // reference null, so this check stops the search with -1
                                        // rather than letting the loop below dereference it.
                                        if (l_objNSEIndexFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(
                                                TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                                "PortFolioSearch()",
                                                "l_objNSEIndexFTCodeLinkMasterList null found .",
                                                CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                            return -1;
                                        }
                                        // Walks each FT code linked to the index. For every one,
                                        // its F&O contracts are requested into the shared scrip
                                        // list.
                                        for (int l_nIndex = 0; l_nIndex < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                        {
                                            // The constituent FT code sits inside the master-info
                                            // node's detail object and is cast from the untyped
                                            // node the list returns.
                                            int l_nIndexFTCode = ((CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nIndex)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                                            /* l_objNSEIndexFTCodeLinkMasterList This hold FT code which are mapped to Given Index Hashkey .
                                            For Each returned FTCode Summary Information should be found out based on user given Summary
                                            Filter Criteria */
                                            CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                                            CTickerPlantNSEFAOScripInfo l_objLorvaDexNSEFAOScripInfo = (CTickerPlantNSEFAOScripInfo)l_objNSEFAOScripList.GetNode(l_nIndex);
                                            //Finding the series for the FTCode <l_nIndexFTCode>
                                            String l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                            // A series saved in the portfolio is used as given.
                                            // Only an empty one, after trailing nulls are
                                            // stripped, is looked up for this FT code. The
                                            // lookup's -1 result is not acted on, so l_szSeries
                                            // keeps whatever the lookup left.
                                            if (l_szSeries == "")
                                            {
                                                if (-1 == m_objNSEDataInfo.GetSeriesForFTCode(l_nIndexFTCode, ref l_szSeries))
                                                {
                                                }
                                            }
                                            if (l_szSeries != null)
                                            {
                                                Byte[] l_btSeries = Encoding.ASCII.GetBytes(l_szSeries);
                                            }
                                            // The same l_objNSEFAOScripList is handed over on
                                            // every pass, together with the portfolio filter. A -1
                                            // result for one constituent is not acted on, so the
                                            // loop moves on to the next FT code.
                                            if (-1 == m_objNSEDataInfo.GetNSEFAOIDXScrip(l_nIndexFTCode, f_objLorvaDexPortFolioInfo, ref l_objNSEFAOScripList))
                                            {
                                            }
                                        }
                                        //Get Contract Types to choose
                                        if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo, ref l_objNSEFAOScripList))
                                        {
                                            // GetContractTypeRecords narrows the gathered list
                                            // using the portfolio's contract-type setting. Its
                                            // failure is logged and ends the search with -1,
                                            // before any key is built, so both collections stay as
                                            // they were.
                                            CErrorLog.WriteLog(
                                                TERMINAL_FILE_NAME_PORTFOLIO_APP,
                                                "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                                "GetContractTypeRecords() Failed .",
                                                CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                            return -1;
                                        }						                
                                        // Builds the keys from the filtered list. A node with FT
                                        // code zero yields nothing.
                                        for (int l_nIndex = 0; l_nIndex < l_objNSEFAOScripList.GetNoOfNodes(); l_nIndex++)
                                        {
                                            CTickerPlantNSEFAOScripInfo l_objLorvaDexNSEFAOScripInfo = (CTickerPlantNSEFAOScripInfo)l_objNSEFAOScripList.GetNode(l_nIndex);
                                            if (l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                                            {
                                                // Both branches build the same two strings from the
                                                // stripped instrument-name and option-type bytes.
                                                // The count key has eight fields,
                                                // segment|type|TP_SDM_ADD|FT
                                                // code|name|expiry|strike|option. The profile key
                                                // drops the TP_SDM_ADD field. For segment 2, type 4,
                                                // FT code 35012, name ABC, expiry 1200, strike 5000
                                                // and option CE, the profile key is
                                                // 2|4|35012|ABC|1200|5000|CE. An empty option type
                                                // leaves a trailing pipe, as in
                                                // 2|4|35012|ABC|1200|5000|.
                                                if (f_objLorvaDexPortFolioInfo.m_nContractType > 0)
                                                {
                                                    //Add in ArrayList for count
                                                    f_objKeyCollection.Add(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (int)CTPGlobalConstants.TP_SDM_ADD + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType));
                                                    //add to profile collection.
                                                    l_szScripKey = l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|'
                                                       + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType);

                                                }
                                                else
                                                {
                                                    //Add in ArrayList for count
                                                    f_objKeyCollection.Add(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (int)CTPGlobalConstants.TP_SDM_ADD + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType));
                                                    //add to profile collection.
                                                    l_szScripKey = l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|'
                                                       + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                                                }
                                                // The test keeps each key at most once in the
                                                // profile collection, even when several index
                                                // constituents return the same contract.
                                                // f_objKeyCollection gets no such test.
                                                if (!f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(l_szScripKey))
                                                {
                                                    // The key is stored as both the item and its lookup
                                                    // key, so later Contains calls can find it by the
                                                    // key string.
                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(l_szScripKey, l_szScripKey);
                                                }
                                            }
                                        }
                                    }//if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    else
                                    {
                                        // Without an index, the scrips come from one query driven
                                        // by the portfolio's own criteria. A -1 result ends the
                                        // search with -1 before anything is added.
                                        if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(f_objLorvaDexPortFolioInfo, ref l_objNSEFAOScripList))
                                        {
                                            CErrorLog.WriteLog(
                                                TERMINAL_FILE_NAME_PORTFOLIO_APP,
                                                "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                                " GetNSEFAOScrip() Failed .",
                                                CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                            return -1;
                                        }
                                        // The same contract-type filtering as the index path is
                                        // applied to the directly selected list. A failure here
                                        // also returns -1 before any key is built.
                                        if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo, ref l_objNSEFAOScripList))
                                        {
                                            CErrorLog.WriteLog(
                                                TERMINAL_FILE_NAME_PORTFOLIO_APP,
                                                "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                                "GetContractTypeRecords() Failed .",
                                                CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                            return -1;
                                        }
                                        // When a node's FT code is zero, no new key is built, and
                                        // the test below skips the node.
                                        for (int l_nIndex = 0; l_nIndex < l_objNSEFAOScripList.GetNoOfNodes(); l_nIndex++)
                                        {
                                            // Each node is cast to the NSE F&O scrip type. The
                                            // list is expected to hold only that type after the
                                            // two calls above.
                                            CTickerPlantNSEFAOScripInfo l_objLorvaDexNSEFAOScripInfo = (CTickerPlantNSEFAOScripInfo)l_objNSEFAOScripList.GetNode(l_nIndex);
                                            if (l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                                            {
                                                //Add in ArrayList for count
                                                f_objKeyCollection.Add(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (int)CTPGlobalConstants.TP_SDM_ADD + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType));
                                                //add to profile collection.
                                                l_szScripKey = l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|'
                                                   + l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                                            }
                                            if (l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0 && !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(l_szScripKey))
                                            {
                                                f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(l_szScripKey, l_szScripKey);
                                            }
                                        }
                                    }
                                }
                                // Leaves the NSE instrument-type switch. The outer break then
                                // leaves the segment switch.
                                break;
                        }
                        break;
                    }//case CTPGlobalConstants.TP_TC_NSE:
                // Only MCXSE derivative contracts are handled in this segment. Other MCXSE
                // instrument types add nothing.
                case (int)CTPGlobalConstants.TP_TC_MCXSE:
                    {
                        switch (l_nInstrumentType)
                        {
                            // Follows the same order as the NSE F&O direct path: fetch by
                            // portfolio criteria, filter by contract type, then build keys. This
                            // segment has no index-based expansion.
                            case (int)CTPGlobalConstants.TP_TIT_MCX_DER:
                                {
                                    CLINKLIST l_objMCXSEDERScripList = new CLINKLIST();
                                    // A -1 from the derivative scrip query stops the search before
                                    // any key is added. The log text names GetNSEFAOScrip, so a
                                    // maintainer searching the log for this failure should look
                                    // for that string.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(f_objLorvaDexPortFolioInfo, ref l_objMCXSEDERScripList))
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PORTFOLIO_APP,
                                            "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                            " GetNSEFAOScrip() Failed .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // Contract-type filtering runs on the MCXSE list in place. A
                                    // -1 result returns before the key loop.
                                    if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo, ref l_objMCXSEDERScripList))
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PORTFOLIO_APP,
                                            "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                            "GetContractTypeRecords() Failed .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // Builds the keys from the filtered MCXSE derivative list. The
                                    // scrip detail here is reached through m_objScripDetail
                                    // instead of m_objTickerPlantScripDetail.
                                    for (int l_nIndex = 0; l_nIndex < l_objMCXSEDERScripList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        CTickerPlantMCXSEDERScripInfo l_objLorvaDexMCXSEDERScripInfo = (CTickerPlantMCXSEDERScripInfo)l_objMCXSEDERScripList.GetNode(l_nIndex);
                                        // The count key uses the same eight-field layout as NSE
                                        // F&O. The profile key differs: segment|type|FT
                                        // code|underlying identifier|option type|expiry|strike. It
                                        // uses m_nUnderlyingUniqueIdentifier instead of the
                                        // instrument name and puts the option type before the
                                        // expiry. For segment 6, type 2, FT code 501, underlying
                                        // 77, option PE, expiry 1200 and strike 300, it reads
                                        // 6|2|501|77|PE|1200|300.
                                        if (l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            //Add in ArrayList for count
                                            f_objKeyCollection.Add(l_objLorvaDexMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (int)CTPGlobalConstants.TP_SDM_ADD + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName) + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btOptionType));
                                            //add to profile collection.
                                            l_szScripKey = l_objLorvaDexMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btOptionType) + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate + '|' + l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice;


                                        }
                                        // Runs only for nodes whose FT code is not zero.
                                        if (l_objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nFTCode != 0 && !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(l_szScripKey))
                                        {
                                            // Adds the key only once, so repeated contracts across
                                            // calls do not duplicate profile entries.
                                            f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(l_szScripKey, l_szScripKey);
                                        }
                                    }

                                    // Leaves the instrument-type switch from inside the case's
                                    // block. The outer break then ends the MCXSE segment case.
                                    break;
                                }
                        }
                        break;
                    }
            }
            // Reached after a completed search and also for any unhandled segment or instrument
            // type. Callers cannot tell these cases apart from the return value alone and would
            // need to inspect the collections.
            return 0;
        }

        /// <summary>
        /// Fills the technical form's profile key collection with equity keys for each FT code
        /// linked to the portfolio's index. It handles BSE, NSE and MCXSE equity. When
        /// m_nIndexFTCode is zero, or the segment and type are not handled, it adds nothing and
        /// returns 0. Unlike the pivot-point overload, several -1 returns come from inside the
        /// constituent loop. A failure part-way through therefore leaves the keys of earlier
        /// constituents in the collection.
        /// </summary>
        private Int16 PredefinedPortFolioSearch(CFrmTechnical f_objFrmTechnical, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            // The header's segment and instrument type choose one of the three equity branches
            // below.
            int l_nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // Receives each key from the CreateKey calls. It keeps the last value between passes,
            // but every add below runs only right after a successful CreateKey.
            String l_szScripKey = "";
            switch (l_nSegmentId)
            {
                // Only BSE equity is handled in the BSE segment.
                case (int)CTPGlobalConstants.TP_TC_BSE:
                    {
                        switch (l_nInstrumentType)
                        {
                            // BSE equity expands the index only when m_nIndexFTCode is nonzero.
                            // With a zero index code the case breaks with nothing added.
                            case (int)CTPGlobalConstants.TP_TIT_BSE_EQ:
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                                    // Loads the FT codes linked to the BSE index. A -1 result ends
                                    // the search before any key is added.
                                    if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                            "PredefinedPortFolioSearch()",
                                            "GetGarnoTecFTCodeLinkMasterList() Failed .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // Guards against a successful lookup that still leaves a null
                                    // list, returning -1 instead of entering the loop.
                                    if (l_objGarnoTecFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                            "PredefinedPortFolioSearch()",
                                            "l_objGarnoTecFTCodeLinkMasterList null found .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // Each linked FT code is looked up as a BSE equity scrip and
                                    // turned into a key.
                                    for (int l_nIndex = 0; l_nIndex < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        // The FT code is read from the node's detail object after
                                        // casting it to the BSE master-info type.
                                        int l_nIndexFTCode = ((CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(l_nIndex)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;
                                        /* l_objGarnoTecFTCodeLinkMasterList This hold FT code which are mapped to Given Index Hashkey .
                                        For Each returned FTCode Summary Information should be found out based on user given Summary
                                        Filter Criteria */
                                        //Finding the series for the FTCode <l_nIndexFTCode>
                                        Int16 l_btSeries = 0;
                                        CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                        // A BSE lookup failure for any constituent ends the whole
                                        // search with -1. Keys added for earlier constituents stay
                                        // in the collection. This branch does not use the
                                        // portfolio's series, and l_btSeries is passed only by
                                        // ref.
                                        if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nIndexFTCode, ref l_btSeries, ref l_objLorvaDexBSEEQScripInfo))
                                        {
                                            CErrorLog.WriteLog(
                                                TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                                "PredefinedPortFolioSearch()",
                                                "GetBSEEQScrip() Failed .",
                                                CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                            return -1;

                                        }
                                        //Create and insert the new scrip key
                                        if (-1 == CBSEEQMarketPictureInfo.CreateKey(
                                            l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                            l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                            l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode,
                                            ref l_szScripKey))
                                        {
                                            // A CreateKey failure returns -1 without writing to
                                            // the error log. Earlier keys are kept.
                                            return -1;
                                        }
                                        // Keeps each BSE key at most once when an index lists the
                                        // same FT code twice or the search runs again on the same
                                        // form.
                                        if (!f_objFrmTechnical.m_objProfileKeyCollection.Contains(l_szScripKey))
                                        {
                                            f_objFrmTechnical.m_objProfileKeyCollection.Add(l_szScripKey, l_szScripKey);
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    }//case CTPGlobalConstants.TP_TC_BSE:
                // Only NSE equity is handled in the NSE segment of this overload.
                case (int)CTPGlobalConstants.TP_TC_NSE:
                    {
                        switch (l_nInstrumentType)
                        {
                            case (int)CTPGlobalConstants.TP_TIT_NSE_EQ:
                                // As in the BSE branch, nothing is done unless the portfolio
                                // carries a nonzero index FT code.
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                    // Same index-to-FT-code lookup as the pivot-point path.
                                    // Failure returns -1 before any key is added.
                                    if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                            "PortFolioSearch()",
                                            "GetNSEIndexFTCodeLinkMasterList() Failed .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // A null list after a successful call is treated as a failure
                                    // and returns -1.
                                    if (l_objNSEIndexFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                            "PortFolioSearch()",
                                            "l_objNSEIndexFTCodeLinkMasterList null found .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // For each linked FT code, the series is resolved, the equity
                                    // scrip is looked up and a touchline key is built when the
                                    // scrip is found.
                                    for (int l_nIndex = 0; l_nIndex < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        int l_nIndexFTCode = ((CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nIndex)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                                        /* l_objNSEIndexFTCodeLinkMasterList This hold FT code which are mapped to Given Index Hashkey .
                                        For Each returned FTCode Summary Information should be found out based on user given Summary
                                        Filter Criteria */
                                        //Finding the series for the FTCode <l_nIndexFTCode>
                                        String l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                        // A zero-filled buffer of TP_LEN_FIELD + 1 bytes is the
                                        // series passed on when l_szSeries is null. A non-null
                                        // string replaces it with that string's ASCII bytes, which
                                        // can be shorter, or empty for "".
                                        Byte[] l_btSeries = new Byte[CTPGlobalConstants.TP_LEN_FIELD + 1];
                                        // The portfolio's own series takes priority. Only an empty
                                        // one is looked up per FT code through GetNSEEquitySeries,
                                        // whose -1 result is not acted on.
                                        if (l_szSeries == "")
                                        {
                                            if (-1 == m_objNSEDataInfo.GetNSEEquitySeries(l_nIndexFTCode, ref l_szSeries))
                                            {
                                            }
                                        }
                                        if (l_szSeries != null)
                                        {
                                            l_btSeries = Encoding.ASCII.GetBytes(l_szSeries);
                                        }
                                        // A fresh scrip object for each constituent, so a lookup
                                        // that fills nothing cannot carry over the previous
                                        // constituent's data.
                                        CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                                        // The lookup's return value is not used. Whether a key is
                                        // built depends only on the FT code test that follows.
                                        if (-1 == m_objNSEDataInfo.GetNSEEQScrip(l_nIndexFTCode, l_btSeries, CTPGlobalConstants.TP_IDENTIFIER_STOCK, ref l_objLorvaDexNSEEQScripInfo))
                                        {
                                            
                                        }
                                        // A zero FT code after the lookup means no scrip was
                                        // filled for this constituent, so it is skipped without
                                        // error.
                                        if (l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            //Create and insert the new scrip key
                                            if (-1 == CNSEEQTouchlineDetail.CreateKey(
                                                l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries,
                                                Convert.ToByte('N'),
                                                ref l_szScripKey))
                                            {
                                                // A failed key creation ends the search with -1 and
                                                // no log entry. Keys from earlier constituents
                                                // remain.
                                                return -1;
                                            }
                                            // Prevents a second insert of a key already held by
                                            // the technical form.
                                            if (!f_objFrmTechnical.m_objProfileKeyCollection.Contains(l_szScripKey))
                                            {
                                                f_objFrmTechnical.m_objProfileKeyCollection.Add(l_szScripKey, l_szScripKey);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    }//case CTPGlobalConstants.TP_TC_NSE:
                // Only MCXSE equity is handled in the MCXSE segment of this overload.
                case (int)CTPGlobalConstants.TP_TC_MCXSE:
                    {
                        switch (l_nInstrumentType)
                        {
                            case (int)CTPGlobalConstants.TP_TIT_MCX_EQ:
                                // Index expansion runs only when m_nIndexFTCode is nonzero.
                                // Otherwise the case adds nothing.
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                    // Loads the FT codes linked to the MCXSE index. A -1 result
                                    // returns -1 before any key is added.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode,ref l_objMCXSEIndexFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                            "PortFolioSearch()",
                                            "GetMCXSEIndexFTCodeLinkMasterList() Failed .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // A null list is treated like a failed lookup and returns -1.
                                    if (l_objMCXSEIndexFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(
                                            TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                            "PortFolioSearch()",
                                            "l_objMCXSEIndexFTCodeLinkMasterList null found .",
                                            CTPGlobalConstants.ERROR_TYPE_EXCLAMATION);
                                        return -1;
                                    }
                                    // Mirrors the NSE equity loop: resolve the series, fetch the
                                    // equity scrip, and build a touchline key when the scrip has
                                    // an FT code.
                                    for (int l_nIndex = 0; l_nIndex < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        // The MCXSE master-info node carries m_nFTCode directly,
                                        // with no detail object in between as in the NSE and BSE
                                        // nodes.
                                        int l_nIndexFTCode = ((CTerminalMCXSEIndexFTCodeMasterInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(l_nIndex)).m_nFTCode;
                                        /* l_objMCXSEIndexFTCodeLinkMasterList This hold FT code which are mapped to Given Index Hashkey .
                                        For Each returned FTCode Summary Information should be found out based on user given Summary
                                        Filter Criteria */
                                        //Finding the series for the FTCode <l_nIndexFTCode>
                                        String l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                        // Zero-filled series buffer, used only if l_szSeries turns
                                        // out null. A non-null string replaces it with its ASCII
                                        // bytes.
                                        Byte[] l_btSeries = new Byte[CTPGlobalConstants.TP_LEN_FIELD + 1];
                                        // An empty portfolio series is looked up per FT code
                                        // through GetSeriesForFTCode. A -1 result is not acted on.
                                        if (l_szSeries == "")
                                        {
                                            if (-1 == m_objMCXSEDataInfo.GetSeriesForFTCode(l_nIndexFTCode, ref l_szSeries))
                                            {
                                            }
                                        }
                                        if (l_szSeries != null)
                                        {
                                            l_btSeries = Encoding.ASCII.GetBytes(l_szSeries);
                                        }
                                        CTickerPlantMCXSEEQScripInfo l_objLorvaDexMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                                        // The lookup's return value is not used. The FT code test
                                        // below decides whether this constituent gets a key.
                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEEQScrip( l_nIndexFTCode, l_btSeries, CTPGlobalConstants.TP_IDENTIFIER_STOCK, ref l_objLorvaDexMCXSEEQScripInfo))
                                        {
                                        }
                                        // The key takes the scrip's own m_btInstrumentSeries
                                        // rather than the series passed to the lookup. TP_IR_NEW
                                        // goes through Convert.ToByte and back to Int16, which
                                        // throws OverflowException if its value lies outside 0 to
                                        // 255.
                                        if (l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            //Create and insert the new scrip key
                                            if (-1 == CMCXSEEQTouchlineInfo.CreateKey(
                                                l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries,
                                                (Int16)Convert.ToByte((short)CTPGlobalConstants.TP_IR_NEW),
                                                ref l_szScripKey))
                                            {
                                                // A failed key creation returns -1 with no log
                                                // entry. Earlier constituents' keys stay in the
                                                // collection.
                                                return -1;
                                            }
                                            // Adds each MCXSE key at most once to the technical
                                            // form's collection.
                                            if (!f_objFrmTechnical.m_objProfileKeyCollection.Contains(l_szScripKey))
                                            {
                                                f_objFrmTechnical.m_objProfileKeyCollection.Add(l_szScripKey, l_szScripKey);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    }//case CTPGlobalConstants.TP_TC_MCXSE:

            }

            // Returned after every handled path completes, and also when no case matched or the
            // index FT code was zero, in which case nothing was added.
            return 0;
        }		
    }
}
