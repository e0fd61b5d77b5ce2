/*
 * Expands a predefined portfolio that names an index into per-scrip keys in a form's profile key
 * collection. There are two overloads: one fills the daily price trend form and one fills the EQ
 * delivery report form, and both follow the same steps. Each overload reads the segment and
 * instrument type from the portfolio header and picks the matching exchange data store
 * (m_objBSEDataInfo, m_objNSEDataInfo or m_objMCXSEDataInfo). From that store it fetches the FT
 * codes linked to the portfolio's index FT code and looks up each scrip. It then builds the
 * scrip's key through that exchange's static CreateKey and adds the key once. A failed lookup or
 * key build returns -1, and any other path returns 0.
 */
using System;
using System.Windows.Forms;
using System.Data;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_AgriWatch;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_DowJonesNews;
using TickerPlant_FIMMDA;
using TickerPlant_Global;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_NYMEX;
using TickerPlant_NorviNor;
using TickerPlant_Tullett;
using TickerPlant_TPContentsNews;
using TickerPlant_NSECOM;
using TickerPlant_ICEX;
using TickerPlant_NCX;
using TickerPlant_FBIL;
using TickerPlant_CCIL;
using TickerPlant_MCX_SE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BSECOM;
using TickerPlant_LME;
using TickerPlant_BSEINX;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_TPContributors;
using TickerPlant_SGX;
using TickerPlant_GeneralFeed;
using TickerPlant_DGCX;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_CME;
using SelveLor;
using DalvaRix;
using TorveZo;
using TordaVia;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using VelviNor;
using Microsoft.Win32;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Member Functions
        /// <summary>
        /// Fills f_objFrmDailyPriceTrend.m_objProfileKeyCollection with one key per scrip linked to
        /// the portfolio's index. It returns -1 as soon as a list fetch, a BSE scrip fetch or a key
        /// build fails. Keys added before the failure stay in the collection, so a caller that
        /// retries may find a partly filled collection. It returns 0 when every scrip was handled.
        /// It also returns 0 when nothing was added: an unhandled segment or instrument type, or an
        /// index FT code of 0.
        /// </summary>
        private Int16 PredefinedPortFolioSearch(CFrmDailyPriceTrend f_objFrmDailyPriceTrend, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            // The segment and instrument type are both read from the portfolio's message header,
            // so a header that does not match one of the handled pairs adds no keys.
            int l_nSegementId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // A single key buffer is reused for every scrip. Each CreateKey call overwrites it
            // through its ref parameter before Contains and Add read it.
            string l_szKey = "";

            // Only segment values 3, 4 and 34 are handled. Inside each segment only one EQ
            // instrument type is handled, and any other combination falls through to return 0.
            switch (l_nSegementId)
            {
                // Segment 3 is paired with the BSE.EQ instrument type and uses the BSE data store
                // and the BSE market picture key format.
                case 3:
                    switch (l_nInstrumentType)
                    {
                        case (Int32)TickerPlant_Common.CInstrumentTypeInfo.BSE.EQ:
                            {
                                // An index FT code of 0 means there is no index to expand, so the
                                // branch adds nothing and still reports success.
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    // An empty list is created first because the fetch fills it
                                    // through a ref parameter. The fetch may also replace it with
                                    // null, which the next check catches.
                                    CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                                    // A -1 from the list fetch is logged and stops the whole
                                    // search. This happens before any key for this index is added.
                                    if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", 1);
                                        return -1;
                                    }
                                    else if (l_objGarnoTecFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", 1);
                                        return -1;
                                    }
                                    // The node count is read from the list on every pass. An empty
                                    // list skips the loop and the method returns 0 with no keys
                                    // added.
                                    for (int l_nIndex = 0; l_nIndex < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        // Each node is cast to the BSE FT code master type and
                                        // only its FT code is used. A node of any other type would
                                        // make the cast throw.
                                        int l_nFtCode = ((CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(l_nIndex)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;
                                        // Receives the instrument type written back by
                                        // GetBSEEQScrip. The key below takes the instrument type
                                        // from the scrip's own header instead, so this value is
                                        // not read afterwards.
                                        Int16 l_nInstrumentType_cpy = 0;
                                        CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                        // Unlike the other two segments, this branch fails the
                                        // entire search when a single scrip cannot be fetched. One
                                        // missing scrip therefore stops the keys for the remaining
                                        // FT codes in the list.
                                        if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nFtCode, ref l_nInstrumentType_cpy, ref l_objLorvaDexBSEEQScripInfo))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", 1);
                                            return -1;
                                        }
                                        // The BSE key is built from the scrip's own segment,
                                        // instrument type and FT code, with no series part. Two
                                        // list entries with the same FT code therefore give the
                                        // same key.
                                        if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref l_szKey))
                                        {
                                            // A failed key build returns -1 without writing a log
                                            // entry, unlike the fetch failures above.
                                            return -1;
                                        }
                                        // The Contains check keeps each key in the collection
                                        // once. An FT code listed twice, or already added by an
                                        // earlier portfolio, is skipped rather than added a second
                                        // time.
                                        if (false == f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Contains(l_szKey))
                                        {
                                            f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    break;
                // Segment 4 is paired with NSE.EQ. Here each scrip is found by FT code plus
                // series, so a series must be settled first.
                case 4:
                    switch (l_nInstrumentType)
                    {
                        case (Int32)CInstrumentTypeInfo.NSE.EQ:
                            {
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    // Holds the NSE index-to-FT-code links. The same -1 and null
                                    // checks as in the segment 3 branch follow.
                                    CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                    if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", 1);
                                        return -1;
                                    }
                                    else if (l_objNSEIndexFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", 1);
                                        return -1;
                                    }
                                    for (int l_nIndex = 0; l_nIndex < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        // NSE list nodes keep the FT code inside a detail object,
                                        // while MCXSE nodes below hold it directly on the node.
                                        int l_nFtCode = ((CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nIndex)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                                        // The portfolio's series bytes are read again on every
                                        // pass, with trailing null characters removed. An empty
                                        // portfolio series therefore triggers a fresh per-scrip
                                        // lookup each time, and a value found for one FT code is
                                        // not carried to the next.
                                        string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                        // Defaults to three zero bytes. That default is what
                                        // reaches GetNSEEQScrip if the series lookup leaves
                                        // l_szSeries null.
                                        byte[] l_btSeries = new Byte[3];
                                        if (l_szSeries == "")
                                        {
                                            // Only an empty series is looked up from the data
                                            // store by FT code. The return value is not inspected;
                                            // the later null check and the FT code test decide
                                            // what happens next.
                                            int l_nRetVal = m_objNSEDataInfo.GetNSEEquitySeries(l_nFtCode, ref l_szSeries);
                                        }
                                        if (l_szSeries != null)
                                        {
                                            // ASCII encoding produces one byte per character, so
                                            // the array length follows the series text. For
                                            // example, a two-character series gives a two-byte
                                            // array in place of the three-byte default.
                                            l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_szSeries);
                                        }
                                        CTickerPlantNSEEQScripInfo l_objCLorvaDexNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                                        // The scrip is fetched with the chosen series bytes and 0
                                        // as its third argument. Success is judged below from the
                                        // returned scrip's FT code, not from this return value.
                                        int l_nRetVal1 = m_objNSEDataInfo.GetNSEEQScrip(l_nFtCode, l_btSeries, 0, ref l_objCLorvaDexNSEEQScripInfo);
                                        // A scrip left with FT code 0 is treated as not found and
                                        // silently skipped. Unlike the BSE branch, one missing
                                        // scrip does not fail the whole search here.
                                        if (l_objCLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            // The NSE key adds the scrip's own series bytes and
                                            // the fixed byte 'N' to segment, instrument type and
                                            // FT code. The same FT code under two series therefore
                                            // produces two distinct keys.
                                            if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objCLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objCLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objCLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode, l_objCLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries, System.Convert.ToByte('N'), ref l_szKey))
                                            {
                                                return -1;
                                            }
                                            // Same single-add rule as above, applied to NSE keys.
                                            if (false == f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Contains(l_szKey))
                                            {
                                                f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    break;
                // Segment 34 is paired with MCXSE.EQ and follows the same series-then-scrip flow
                // as segment 4, using the MCXSE data store.
                case 34:
                    switch (l_nInstrumentType)
                    {
                        case (Int32)CInstrumentTypeInfo.MCXSE.EQ:
                            {
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                    // A -1 from the MCXSE link fetch is logged and ends the search
                                    // before any key for this index is added.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", 1);
                                        return -1;
                                    }
                                    else if (l_objMCXSEIndexFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objMCXSEIndexFTCodeLinkMasterList null found .", 1);
                                        return -1;
                                    }
                                    for (int l_nIndex = 0; l_nIndex < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        // The FT code is taken directly from the MCXSE master
                                        // node, with no nested detail object.
                                        int l_nFtCode = ((CTerminalMCXSEIndexFTCodeMasterInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(l_nIndex)).m_nFTCode;
                                        string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                        byte[] l_btSeries = new Byte[3];
                                        if (l_szSeries == "")
                                        {
                                            // The MCXSE store resolves a missing series through
                                            // GetSeriesForFTCode. This is used only when the
                                            // portfolio supplied no series.
                                            int l_nRetVal = m_objMCXSEDataInfo.GetSeriesForFTCode(l_nFtCode, ref l_szSeries);
                                        }
                                        if (l_szSeries != null)
                                        {
                                            l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_szSeries);
                                        }
                                        CTickerPlantMCXSEEQScripInfo l_objCLorvaDexMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                                        // As with NSE, the return code is not used to decide
                                        // anything. The scrip's FT code decides whether a key is
                                        // made.
                                        int l_nRetVal1 = m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nFtCode, l_btSeries, 0, ref l_objCLorvaDexMCXSEEQScripInfo);
                                        if (l_objCLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            // The MCXSE key takes the scrip's instrument series
                                            // bytes and a byte converted from the MCXSE.EQ series
                                            // constant. System.Convert.ToByte throws if that
                                            // constant does not fit in a byte.
                                            if (-1 == CMCXSEEQTouchlineInfo.CreateKey(l_objCLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objCLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objCLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode, l_objCLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, System.Convert.ToByte((Int16)CSeriesInfo.MCXSE.EQ), ref l_szKey))
                                            {
                                                return -1;
                                            }
                                            // Same single-add rule, applied to MCXSE keys.
                                            if (false == f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Contains(l_szKey))
                                            {
                                                f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    break;
            }
            // Reached after any handled branch finishes its loop, and also when the segment or
            // instrument type matches no case.
            return 0;
        }

        /// <summary>
        /// Runs the same expansion for the EQ delivery report form and fills
        /// f_objFrmEQDeliveryReport.m_objProfileKeyCollection. Lookups, key formats, failure
        /// returns and single-add behaviour match the daily price trend overload. Because the two
        /// overloads are separate copies, a change to key building or series handling in one must
        /// be repeated in the other to keep both forms consistent.
        /// </summary>
        private Int16 PredefinedPortFolioSearch(CFrmEQDeliveryReport f_objFrmEQDeliveryReport, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            int l_nSegementId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            string l_szKey = "";

            switch (l_nSegementId)
            {
                // For segment 3, only BSE.EQ portfolios with a non-zero index FT code add keys to
                // the delivery report.
                case 3:
                    switch (l_nInstrumentType)
                    {
                        case (Int32)TickerPlant_Common.CInstrumentTypeInfo.BSE.EQ:
                            {
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                                    // A failed or null list ends this overload with -1, after
                                    // logging under the same method name as the daily price trend
                                    // overload.
                                    if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", 1);
                                        return -1;
                                    }
                                    else if (l_objGarnoTecFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", 1);
                                        return -1;
                                    }
                                    for (int l_nIndex = 0; l_nIndex < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        int l_nFtCode = ((CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(l_nIndex)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;
                                        Int16 l_nInstrumentType_cpy = 0;
                                        CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                        // A single BSE scrip that cannot be fetched ends the
                                        // delivery report search. Keys already added for earlier
                                        // FT codes remain.
                                        if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nFtCode, ref l_nInstrumentType_cpy, ref l_objLorvaDexBSEEQScripInfo))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", 1);
                                            return -1;
                                        }
                                        // The delivery report uses the same BSE key format, so its
                                        // keys are identical to those the daily price trend
                                        // overload would produce for the same scrips.
                                        if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref l_szKey))
                                        {
                                            return -1;
                                        }
                                        // Skips keys the delivery report collection already holds,
                                        // so repeated FT codes do not cause a second Add.
                                        if (false == f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Contains(l_szKey))
                                        {
                                            f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    break;
                // For segment 4, NSE.EQ portfolios are expanded with the same per-scrip series
                // resolution as in the other overload.
                case 4:
                    switch (l_nInstrumentType)
                    {
                        case (Int32)CInstrumentTypeInfo.NSE.EQ:
                            {
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                    if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", 1);
                                        return -1;
                                    }
                                    else if (l_objNSEIndexFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", 1);
                                        return -1;
                                    }
                                    for (int l_nIndex = 0; l_nIndex < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        int l_nFtCode = ((CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nIndex)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                                        // As in the other overload, the series comes from the
                                        // portfolio and is looked up by FT code only when it is
                                        // empty after trailing nulls are removed.
                                        string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                        byte[] l_btSeries = new Byte[3];
                                        if (l_szSeries == "")
                                        {
                                            int l_nRetVal = m_objNSEDataInfo.GetNSEEquitySeries(l_nFtCode, ref l_szSeries);
                                        }
                                        if (l_szSeries != null)
                                        {
                                            l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_szSeries);
                                        }
                                        CTickerPlantNSEEQScripInfo l_objCLorvaDexNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                                        // The returned scrip's FT code, not this return value,
                                        // decides whether a key is made for the delivery report.
                                        int l_nRetVal1 = m_objNSEDataInfo.GetNSEEQScrip(l_nFtCode, l_btSeries, 0, ref l_objCLorvaDexNSEEQScripInfo);
                                        if (l_objCLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            // The key combines the scrip's series with the fixed
                                            // byte 'N', matching the NSE key built for the daily
                                            // price trend form.
                                            if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objCLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objCLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objCLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode, l_objCLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries, System.Convert.ToByte('N'), ref l_szKey))
                                            {
                                                return -1;
                                            }
                                            if (false == f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Contains(l_szKey))
                                            {
                                                f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    break;
                // For segment 34, MCXSE.EQ portfolios follow the same path with the MCXSE store's
                // series lookup and key format.
                case 34:
                    switch (l_nInstrumentType)
                    {
                        case (Int32)CInstrumentTypeInfo.MCXSE.EQ:
                            {
                                if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeLinkMasterList))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", 1);
                                        return -1;
                                    }
                                    else if (l_objMCXSEIndexFTCodeLinkMasterList == null)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objMCXSEIndexFTCodeLinkMasterList null found .", 1);
                                        return -1;
                                    }
                                    for (int l_nIndex = 0; l_nIndex < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndex++)
                                    {
                                        int l_nFtCode = ((CTerminalMCXSEIndexFTCodeMasterInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(l_nIndex)).m_nFTCode;
                                        string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                        byte[] l_btSeries = new Byte[3];
                                        if (l_szSeries == "")
                                        {
                                            // An empty portfolio series is filled from the MCXSE
                                            // store for this FT code only.
                                            int l_nRetVal = m_objMCXSEDataInfo.GetSeriesForFTCode(l_nFtCode, ref l_szSeries);
                                        }
                                        if (l_szSeries != null)
                                        {
                                            l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_szSeries);
                                        }
                                        CTickerPlantMCXSEEQScripInfo l_objCLorvaDexMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                                        int l_nRetVal1 = m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nFtCode, l_btSeries, 0, ref l_objCLorvaDexMCXSEEQScripInfo);
                                        // An MCXSE scrip with FT code 0 is skipped, and the loop
                                        // continues with the next linked FT code.
                                        if (l_objCLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            // The key uses the scrip's instrument series and the
                                            // MCXSE.EQ series constant, the same as in the daily
                                            // price trend overload.
                                            if (-1 == CMCXSEEQTouchlineInfo.CreateKey(l_objCLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objCLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objCLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode, l_objCLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, System.Convert.ToByte((Int16)CSeriesInfo.MCXSE.EQ), ref l_szKey))
                                            {
                                                return -1;
                                            }
                                            if (false == f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Contains(l_szKey))
                                            {
                                                f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    break;
            }
            // Returns 0 for unhandled segments, an index FT code of 0, or a completed loop, so a 0
            // result does not mean any key was added.
            return 0;
        }
        #endregion
    }
}
