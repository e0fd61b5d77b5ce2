/*
 * Fills a query module output window's profile key collection from the members of an index. The
 * index's member FT codes are fetched from the exchange data object that matches the portfolio's
 * segment. Each member's equity scrip is looked up, and a touchline key is built from it.
 * AddQueryModuleProfileKey then stores that key with its "|0" suffix, skipping keys already
 * present. A failed member-list fetch, or a failed BSE scrip lookup, ends the search with -1, and
 * keys added before the failure stay in the collection.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// The query module output window's predefined index portfolio (ProcessQueryModulePredefinedPortFolio): every
        /// member stock of the index f_objLorvaDexPortFolioInfo.m_nIndexFTCode of BSE, NSE or MCX-SX equity goes into
        /// the window's profile key collection under the key its ProcessMessage looks for, the stock's equity
        /// touchline key and its contract type, 0 for equities ("key|0"). Returns -1 when the index's member list
        /// cannot be had, 0 otherwise (also for an index code of 0 or another segment, which add nothing), as the
        /// strategy report's search does.
        /// </summary>
        private short PredefinedPortFolioSearch(CFrmQueryModuleOutput f_objFrmQueryModuleOutput, ref CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            // An index code of 0 means there is nothing to look up, so the method returns before
            // touching any exchange data and the window's keys stay as they were.
            if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode == 0)
                return 0;
            int l_nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The same key string is reused for every member and rewritten by ref in each
            // CreateKey call; a member whose CreateKey returns -1 adds nothing.
            string l_szKey = "";
            // Passed by ref to the segment's member-list getter, which may replace it, hence the
            // null check after the call as well as the -1 check.
            CLINKLIST l_objIndexFTCodeLinkMasterList = new CLINKLIST();

            if (l_nSegmentId == BSESegmentTypeForDetailsInfoFeed.MKT_BSE_EQ_IN)
            {
                // Either a -1 result or a null list counts as failure, so the loop below never
                // runs on a missing list.
                if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objIndexFTCodeLinkMasterList) || l_objIndexFTCodeLinkMasterList == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", (short)1);
                    return -1;
                }
                for (int l_nIndexCounter = 0; l_nIndexCounter < l_objIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndexCounter++)
                {
                    // Each node is read as a CTerminalGarnoTecFTCodeMasterInfo, and only its FT
                    // code is used to find the member scrip.
                    int l_nFTCode = (l_objIndexFTCodeLinkMasterList.GetNode(l_nIndexCounter) as TickerPlant_BSE.CTerminalGarnoTecFTCodeMasterInfo).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;
                    short l_nReturnValue = 0;
                    TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                    // Unlike the NSE and MCX-SX branches, a failed BSE scrip lookup aborts the
                    // whole search with -1. Members after it are not added, while those before it
                    // remain in the window.
                    if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nFTCode, ref l_nReturnValue, ref l_objLorvaDexBSEEQScripInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", (short)1);
                        return -1;
                    }
                    // The BSE key is built from segment, instrument type and FT code alone, with
                    // no series or market type, all taken from the scrip that was found rather
                    // than from the portfolio.
                    if (-1 != TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref l_szKey))
                        AddQueryModuleProfileKey(f_objFrmQueryModuleOutput, l_szKey);
                }
            }
            else if (l_nSegmentId == NSESegmentType.MKT_NSE_EQ)
            {
                if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objIndexFTCodeLinkMasterList) || l_objIndexFTCodeLinkMasterList == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", (short)1);
                    return -1;
                }
                for (int l_nIndexCounter = 0; l_nIndexCounter < l_objIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndexCounter++)
                {
                    int l_nFTCode = (l_objIndexFTCodeLinkMasterList.GetNode(l_nIndexCounter) as TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                    // The portfolio's own series, with trailing nulls stripped, is used for every
                    // member; only when it is empty is each member's series looked up by FT code.
                    string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                    if (l_szSeries == "")
                        m_objNSEDataInfo.GetSeriesForFTCode(l_nFTCode, ref l_szSeries);
                    byte[] l_btSeries = l_szSeries != null ? System.Text.Encoding.ASCII.GetBytes(l_szSeries) : new byte[3];
                    TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                    // The lookup's return value is not checked here. A member that is not found is
                    // recognised by the scrip's FT code staying 0 in the test below, and it is
                    // skipped without failing the search.
                    m_objNSEDataInfo.GetNSEEQScrip(l_nFTCode, l_btSeries, 0, ref l_objLorvaDexNSEEQScripInfo);
                    // the normal market, as the strategy report keys NSE equities
                    if (l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0 &&
                        -1 != TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                            l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                            l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode,
                            l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries, Convert.ToByte('N'), ref l_szKey))
                        AddQueryModuleProfileKey(f_objFrmQueryModuleOutput, l_szKey);
                }
            }
            else if (l_nSegmentId == MCXSESegmentTypeForDetailsInfoFeed.MKT_MCXSE_EQ)
            {
                if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objIndexFTCodeLinkMasterList) || l_objIndexFTCodeLinkMasterList == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", (short)1);
                    return -1;
                }
                for (int l_nIndexCounter = 0; l_nIndexCounter < l_objIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndexCounter++)
                {
                    // The MCX-SX member node carries the FT code directly rather than in a detail
                    // object.
                    int l_nFTCode = (l_objIndexFTCodeLinkMasterList.GetNode(l_nIndexCounter) as TickerPlant_MCX_SE.CTerminalMCXSEIndexFTCodeMasterInfo).m_nFTCode;
                    // As for NSE, one portfolio series applies to all members, and a per-member
                    // series is fetched only when that series is empty.
                    string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                    if (l_szSeries == "")
                        m_objMCXSEDataInfo.GetMCXSEEquitySeries(l_nFTCode, ref l_szSeries);
                    byte[] l_btSeries = l_szSeries != null ? System.Text.Encoding.ASCII.GetBytes(l_szSeries) : new byte[3];
                    TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objLorvaDexMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
                    // As with NSE, a missing scrip is detected afterwards by its FT code being 0,
                    // not by this call's result.
                    m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nFTCode, l_btSeries, 0, ref l_objLorvaDexMCXSEEQScripInfo);
                    // market type 2, as the query module output window keys MCX-SX equities
                    if (l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0 &&
                        -1 != TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                            l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                            l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode,
                            l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, (Int16)2, ref l_szKey))
                        AddQueryModuleProfileKey(f_objFrmQueryModuleOutput, l_szKey);
                }
            }
            // Also reached when the segment matches none of the three branches, in which case
            // nothing is added.
            return 0;
        }

        /// <summary>Adds "key|0" (an equity's contract type) to the window's profile keys once.</summary>
        private static void AddQueryModuleProfileKey(CFrmQueryModuleOutput f_objFrmQueryModuleOutput, string f_szTouchlineKey)
        {
            // The string concatenation appends the char '|' and then the integer 0, so a touchline
            // key K becomes "K|0".
            string l_szProfileKey = f_szTouchlineKey + '|' + 0;
            // The ContainsKey test keeps one entry per profile key when a stock appears twice or
            // the same portfolio is searched again for the same window.
            if (!f_objFrmQueryModuleOutput.m_objProfileKeyCollection.ContainsKey(l_szProfileKey))
                f_objFrmQueryModuleOutput.m_objProfileKeyCollection.Add(l_szProfileKey, l_szProfileKey);
        }
    }
}
