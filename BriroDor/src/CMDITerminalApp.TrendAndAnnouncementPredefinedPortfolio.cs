/*
 * Turns a saved predefined-portfolio profile name into the search criteria for one of several
 * market-data windows, and runs that window's predefined portfolio search. Each method strips '#'
 * characters and the last '.' suffix from the name, then matches the result against a known list:
 * fixed futures names for the derivative windows, or equity index names fetched from the BSE, NSE
 * and MCX-SE data objects for the stock, price-trend and announcement windows. A match fills a
 * CTickerPlantPortFolioInfo with segment, instrument type and contract type or index code, and
 * passes it to PredefinedPortFolioSearch. All methods return 0 on success or when the name matches
 * nothing, and -1 after writing a HIGH-level log entry when any lookup or search step fails.
 */
namespace BriroDor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration.Install;
    using System.Data;
    using System.Text;
    using System.Timers;
    using System.Windows.Forms;
    using TickerPlant_AgriWatch;
    using TickerPlant_BSE;
    using TickerPlant_BSECOM;
    using TickerPlant_BSEINX;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_CBOT;
    using TickerPlant_CCIL;
    using TickerPlant_CME;
    using TickerPlant_CMOTSNews;
    using TickerPlant_COMEX;
    using TickerPlant_Common;
    using TickerPlant_DGCX;
    using TickerPlant_DowJonesNews;
    using TickerPlant_ECOIND;
    using TickerPlant_FBIL;
    using TickerPlant_FIMMDA;
    using TickerPlant_Global;
    using TickerPlant_GlobalIndices;
    using TickerPlant_ICE;
    using TickerPlant_ICEX;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_Insurance;
    using TickerPlant_LIFFE;
    using TickerPlant_LME;
    using TickerPlant_MCX;
    using TickerPlant_MCX_SE;
    using TickerPlant_MoneyMarket;
    using TickerPlant_MutualFund;
    using TickerPlant_NCDEX;
    using TickerPlant_NCX;
    using TickerPlant_NSE;
    using TickerPlant_NSECOM;
    using TickerPlant_NYMEX;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_SGX;
    using TickerPlant_NorviNor;
    using TickerPlant_TPContentsNews;
    using TickerPlant_TPContributors;
    using TickerPlant_Tullett;
    using TorveZo;
    using TordaVia;

    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Resolves a derivative-trend profile to a futures portfolio and replaces the caller's key
        /// list with the keys the search collected. A name that matches neither the NSE nor the MCX
        /// futures list returns 0 and leaves f_objKeyArrayList untouched. f_strProfileName is
        /// passed by value, so the stripping below does not change the caller's string.
        /// </summary>
        private short ProcessDerivativeTrendPredefinedPortFolio(BelbeNor.CFrmDerivativesTrends f_objFrmDerivativeTrend,
                                                                string f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            // These six names are the only profiles this method acts on. Matching is an exact,
            // case-sensitive string comparison by ArrayList.Contains, after '#' and the suffix are
            // removed.
            ArrayList l_objNSEContractArrList = new ArrayList();
            ArrayList l_objMCXSEContractArrList = new ArrayList();

            l_objNSEContractArrList.Add(("NSE FUT NEAR"));
            l_objNSEContractArrList.Add(("NSE FUT NEXT"));
            l_objNSEContractArrList.Add(("NSE FUT FAR"));
            l_objMCXSEContractArrList.Add(("MCX FUT NEAR"));
            l_objMCXSEContractArrList.Add(("MCX FUT NEXT"));
            l_objMCXSEContractArrList.Add(("MCX FUT FAR"));

            // Every '#' is removed wherever it appears, not only at the ends. For example, "#NSE
            // FUT NEAR.x" becomes "NSE FUT NEAR.x".
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            // Only the text from the last '.' onward is dropped, so earlier dots stay in the name.
            // The name must contain a '.', because with no dot LastIndexOf gives -1 and Remove
            // throws. Trace: in "NSE FUT NEAR.x" the dot is at index 12 and the length is 14, so
            // Remove(12, 2) leaves "NSE FUT NEAR".
            int l_nIndex = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(l_nIndex, (f_strProfileName.Length - l_nIndex));

            // The NSE list is checked before the MCX list, but the two lists share no names, so at
            // most one branch runs.
            if (l_objNSEContractArrList.Contains(f_strProfileName))
            {
                ArrayList l_objTmpBseKeysArrList = new ArrayList();
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                // Both futures branches search with the ASCII bytes of "FUTSTK" as the instrument.
                // They differ only in segment id (4 here, 34 below) and in the enum used for the
                // instrument type.
                l_portFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)NSE_MsgCode_Constants.INS_TYPE.FUT_STK;
                // The three checks are independent ifs, so a later match would overwrite an
                // earlier one. With the fixed names above, exactly one of NEAR, NEXT or FAR is
                // present. "NSE FUT NEXT", for example, sets only NEXT_FUT_CONTRACT.
                if (f_strProfileName.Contains("NEAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("NEXT"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("FAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_FUT_CONTRACT));
                }
                // Both derivative methods set this flag before searching. The stock and
                // announcement methods in this file never set it.
                l_portFolioInfo.m_bStartWith = true;

                // This overload fills a fresh temporary list, so a failed search never leaves
                // partial keys in the caller's list.
                if (-1 == this.PredefinedPortFolioSearch(f_objFrmDerivativeTrend, ref l_objTmpBseKeysArrList, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
                // Assigning a shallow clone of the temporary list makes the caller's ref variable
                // point to a new list. Any keys the caller's list held before are not merged in.
                f_objKeyArrayList = (ArrayList)l_objTmpBseKeysArrList.Clone();
            }
            else if (l_objMCXSEContractArrList.Contains(f_strProfileName))
            {
                // The MCX branch mirrors the NSE branch step for step. Only the segment id and the
                // instrument type enum differ.
                ArrayList l_objTmpNSEKeysArrList = new ArrayList();
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                l_portFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");
                // Segment id 34 is written as a literal here, as 4 is in the NSE branch, while the
                // BSE branches further down take their segment id from an enum.
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)TickerPlant_MCX_SE.MCXSX_MsgCode_Constants.INS_TYPE.FUTSTK;
                if (f_strProfileName.Contains("NEAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("NEXT"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("FAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_FUT_CONTRACT));
                }
                l_portFolioInfo.m_bStartWith = true;

                // On failure the method returns -1 before the clone, so f_objKeyArrayList keeps
                // whatever the caller passed in.
                if (-1 == this.PredefinedPortFolioSearch(f_objFrmDerivativeTrend, ref l_objTmpNSEKeysArrList, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                   "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                   "PredefinedPortFolioSearch() Failed.",
                                   (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH
                                   );
                    return -1;
                }
                // As in the NSE branch, this replaces the caller's list with a copy of the search
                // results.
                f_objKeyArrayList = (ArrayList)l_objTmpNSEKeysArrList.Clone();

            }
            // This is reached both after a successful search and when the name matched no futures
            // profile. The caller cannot tell these two cases apart from the return value alone.
            return 0;

        }

        /// <summary>
        /// Same resolution as ProcessDerivativeTrendPredefinedPortFolio, but for the derivative
        /// bar-reversal window, which is passed to the search in its place. Names, segment ids,
        /// contract-type selection and the replace-on-success handling of the key list are
        /// identical.
        /// </summary>
        private short ProcessDervTrendBarRevPredefinedPortFolio(TickerPlant_UI.CFrmDerivativeBarReversal f_objFrmDervBarReversal,
                                                                string f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            // This is the same fixed set of six futures profile names. A name outside it returns 0
            // without searching.
            ArrayList l_objNSEContractArrList = new ArrayList();
            ArrayList l_objMCXSEContractArrList = new ArrayList();

            l_objNSEContractArrList.Add(("NSE FUT NEAR"));
            l_objNSEContractArrList.Add(("NSE FUT NEXT"));
            l_objNSEContractArrList.Add(("NSE FUT FAR"));
            l_objMCXSEContractArrList.Add(("MCX FUT NEAR"));
            l_objMCXSEContractArrList.Add(("MCX FUT NEXT"));
            l_objMCXSEContractArrList.Add(("MCX FUT FAR"));

            // Strips '#' characters and the final '.' suffix, as in the trend method. A name with
            // no '.' throws in Remove.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int l_nIndex = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(l_nIndex, (f_strProfileName.Length - l_nIndex));

            // Exact-match lookup: "NSE FUT NEAR" matches, but "NSE FUT NEAR " with a trailing
            // space does not.
            if (l_objNSEContractArrList.Contains(f_strProfileName))
            {
                ArrayList l_objTmpBseKeysArrList = new ArrayList();
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                l_portFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)NSE_MsgCode_Constants.INS_TYPE.FUT_STK;
                if (f_strProfileName.Contains("NEAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("NEXT"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("FAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_FUT_CONTRACT));
                }
                l_portFolioInfo.m_bStartWith = true;

                // The search writes into the temporary list. The caller's list is only replaced
                // after this returns something other than -1.
                if (-1 == this.PredefinedPortFolioSearch(f_objFrmDervBarReversal, ref l_objTmpBseKeysArrList, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
                // On success the caller's reference is pointed at a shallow copy of the collected
                // keys.
                f_objKeyArrayList = (ArrayList)l_objTmpBseKeysArrList.Clone();
            }
            else if (l_objMCXSEContractArrList.Contains(f_strProfileName))
            {
                ArrayList l_objTmpNSEKeysArrList = new ArrayList();
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                l_portFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)TickerPlant_MCX_SE.MCXSX_MsgCode_Constants.INS_TYPE.FUTSTK;
                if (f_strProfileName.Contains("NEAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("NEXT"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT_FUT_CONTRACT));
                }
                if (f_strProfileName.Contains("FAR"))
                {
                    l_portFolioInfo.m_nContractType = (Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_FUT_CONTRACT));
                }
                l_portFolioInfo.m_bStartWith = true;

                // Same failure handling as the NSE branch: the error is logged at HIGH and -1 is
                // returned with the caller's list unchanged.
                if (-1 == this.PredefinedPortFolioSearch(f_objFrmDervBarReversal, ref l_objTmpNSEKeysArrList, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                   "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                   "PredefinedPortFolioSearch() Failed.",
                                   (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH
                                   );
                    return -1;
                }
                // This replaces the caller's list with a copy of the MCX futures keys.
                f_objKeyArrayList = (ArrayList)l_objTmpNSEKeysArrList.Clone();
            }
            // Returns 0 on success and also when the profile matched neither futures list.
            return 0;

        }

        /// <summary>
        /// Resolves a stock-trend profile to one equity index on BSE, NSE or MCX-SE. It appends a
        /// "segment|instrumentType" key to the caller's list and runs the search for that index.
        /// Unlike the derivative methods, it adds to the existing list instead of replacing it, and
        /// the search overload it calls takes no key list.
        /// </summary>
        private short ProcessStockTrendPredefinedPortFolio(TickerPlant_UI.CFrmStockTrend f_objFrmStockTrend,
                                                                      string f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            // The three name lists are filled from the exchange data objects on every call, so
            // index names added to those objects are picked up without any change here.
            ArrayList l_objBSECompanyArrList = new ArrayList();
            ArrayList l_objNSECompanyArrList = new ArrayList();
            ArrayList l_objMCXSECompanyArrList = new ArrayList();

            // All three name fetches must succeed before the profile name is even parsed. One
            // failing fetch returns -1, even if the profile belongs to another exchange.
            if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexNames(l_objBSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }
            if (-1 == this.m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }
            if (-1 == this.m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }

            // Profile stripping works as in the derivative methods. For example, "#NIFTY.x" would
            // become "NIFTY", which is then looked up as an index name.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int l_nIndex = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(l_nIndex, (f_strProfileName.Length - l_nIndex));

            // The exchanges are tried in the order BSE, NSE, MCX-SE. A name present in more than
            // one list resolves to BSE first, then NSE.
            if (l_objBSECompanyArrList.Contains(f_strProfileName))
            {
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objGarnoTec = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();

                // The index master record supplies the FT code that identifies this index to the
                // search. If the record lookup fails, -1 is returned before any key is appended.
                if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strProfileName, ref l_objGarnoTec))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                // The BSE branch takes its segment id and instrument type from BSE enums. The NSE
                // and MCX branches use the literals 4 and 34 for the segment.
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)BSE_MsgCode_Constants.MSG_SEGMENT_ID.BSECM;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)BSE_MsgCode_Constants.INSTRUMENT_TYPE.EQ;
                // The FT code is copied out of the nested master-record object into the portfolio
                // info, where the search reads it as the index to list.
                l_portFolioInfo.m_nIndexFTCode = l_objGarnoTec.m_objTerminalGarnoTecMaster.m_nFTCode;

                // The key is the decimal segment id, a '|', and the decimal instrument type. For
                // the NSE branch it starts with "4|". The key is appended before the search runs,
                // so it remains in the caller's list even when the search below fails and -1 is
                // returned.
                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                // This overload receives only the window and the portfolio info. Whatever it
                // produces is not collected into f_objKeyArrayList.
                if (-1 == PredefinedPortFolioSearch(f_objFrmStockTrend, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
            }
            else if (l_objNSECompanyArrList.Contains(f_strProfileName))
            {
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objNSEIndex = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();

                // For NSE the FT code comes from m_objIndexMasterRecord rather than the BSE
                // record's m_objTerminalGarnoTecMaster field.
                if (-1 == this.m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strProfileName, ref l_objNSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                // NSE equity uses segment 4, the same segment id the NSE futures branches use.
                // Only the instrument type differs.
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)NSE_MsgCode_Constants.INSTRUMENT_TYPE.EQ;
                l_portFolioInfo.m_nIndexFTCode = l_objNSEIndex.m_objIndexMasterRecord.m_nFTCode;

                // This appends the NSE key, "4|" followed by the equity instrument type, before
                // searching.
                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                if (-1 == PredefinedPortFolioSearch(f_objFrmStockTrend, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

            }
            else if (l_objMCXSECompanyArrList.Contains(f_strProfileName))
            {

                // The MCX-SE branch follows the NSE shape, using the MCX-SE master record and
                // segment 34.
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEIndex = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo();

                if (-1 == this.m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strProfileName, ref l_objMCXSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                // Segment 34 with the MCX-SE EQUITY instrument type. The futures branches pair 34
                // with FUTSTK instead.
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)TickerPlant_MCX_SE.MCXSX_MsgCode_Constants.INS_TYPE.EQUITY;
                l_portFolioInfo.m_nIndexFTCode = l_objMCXSEIndex.m_objIndexMasterRecord.m_nFTCode;

                // This key, beginning "34|", is appended before the search, so a failed search
                // leaves it in the list.
                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                if (-1 == PredefinedPortFolioSearch(f_objFrmStockTrend, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStockTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
            }
            // A name found in none of the three index lists returns 0 with nothing appended and no
            // search run.
            return 0;

        }

        /// <summary>
        /// Resolves a BSE online-announcement profile to a BSE equity index, appends its key and
        /// runs the search. It handles only BSE: a name that is an NSE or MCX-SE index, or no index
        /// at all, returns 0 without searching.
        /// </summary>
        private short ProcessBSEAnnouncementOnlinePredefinedPortFolio(SelveLor.CFrmBSEAnnouncementOnline f_objFrmBSEAnnouncementOnline,
                                                                    string f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            // Only the BSE name list is loaded, so a failure on the NSE or MCX-SE side cannot stop
            // this method.
            ArrayList l_objBSECompanyArrList = new ArrayList();

            if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexNames(l_objBSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBSEAnnouncementOnlinePredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }


            // Names are normalised the same way as in the other methods: all '#' characters are
            // removed and the final '.' suffix is cut. The name must contain a '.'.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int l_nIndex = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(l_nIndex, (f_strProfileName.Length - l_nIndex));

            // The lookup is an exact match against BSE index names only.
            if (l_objBSECompanyArrList.Contains(f_strProfileName))
            {
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objGarnoTec = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();

                // Without the master record there is no FT code to search by, so this branch
                // returns -1 before appending a key.
                if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strProfileName, ref l_objGarnoTec))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBSEAnnouncementOnlinePredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)BSE_MsgCode_Constants.MSG_SEGMENT_ID.BSECM;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)BSE_MsgCode_Constants.INSTRUMENT_TYPE.EQ;
                l_portFolioInfo.m_nIndexFTCode = l_objGarnoTec.m_objTerminalGarnoTecMaster.m_nFTCode;

                // The BSE key is appended before the search, as in the stock-trend BSE branch.
                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                // A failed search returns -1, but the key appended just above stays in the
                // caller's list.
                if (-1 == PredefinedPortFolioSearch(f_objFrmBSEAnnouncementOnline, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
            }
            // This 0 covers both a completed search and a name that is not a BSE index.
            return 0;

        }

        /// <summary>
        /// Identical steps to ProcessBSEAnnouncementOnlinePredefinedPortFolio, with the BSE
        /// announcements window passed to the search instead of the online one. It is BSE-only, and
        /// it appends the key rather than replacing the list.
        /// </summary>
        private short ProcessBSEAnnouncementPredefinedPortFolio(SelveLor.CFrmBSEAnnouncements f_objFrmBSEAnnouncement,
                                            string f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            ArrayList l_objBSECompanyArrList = new ArrayList();

            // If the BSE index names cannot be fetched, -1 is returned before the profile name is
            // examined.
            if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexNames(l_objBSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBSEAnnouncementOnlinePredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }


            // Strips '#' and the last '.' suffix before comparing with the BSE index names.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int l_nIndex = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(l_nIndex, (f_strProfileName.Length - l_nIndex));

            if (l_objBSECompanyArrList.Contains(f_strProfileName))
            {
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objGarnoTec = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();

                if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strProfileName, ref l_objGarnoTec))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBSEAnnouncementOnlinePredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)BSE_MsgCode_Constants.MSG_SEGMENT_ID.BSECM;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)BSE_MsgCode_Constants.INSTRUMENT_TYPE.EQ;
                l_portFolioInfo.m_nIndexFTCode = l_objGarnoTec.m_objTerminalGarnoTecMaster.m_nFTCode;

                // Appends "segment|instrumentType" from the BSE enums before the search runs.
                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                if (-1 == PredefinedPortFolioSearch(f_objFrmBSEAnnouncement, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
            }
            // Returns 0 both after a successful search and when the name is not a BSE index.
            return 0;
        }

        /// <summary>
        /// Same three-exchange resolution as ProcessStockTrendPredefinedPortFolio, driving the
        /// daily price-trend window. Name lists are fetched, the profile is stripped and matched in
        /// BSE, NSE, MCX-SE order, a key is appended, then the search runs. Any failure logs and
        /// returns -1.
        /// </summary>
        private short ProcessDailyPriceTrendPredefinedPortFolio(TickerPlant_UI.CFrmDailyPriceTrend f_objFrmDailyPriceTrend,
                                                                       string f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            ArrayList l_objBSECompanyArrList = new ArrayList();
            ArrayList l_objNSECompanyArrList = new ArrayList();
            ArrayList l_objMCXSECompanyArrList = new ArrayList();

            // All three index name lists must load before matching. The first failure ends the
            // call with -1.
            if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexNames(l_objBSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }
            if (-1 == this.m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }
            if (-1 == this.m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXSECompanyArrList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                return -1;
            }

            // As elsewhere, "#NAME.x" becomes "NAME". A name without '.' throws in Remove instead
            // of returning -1.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int l_nIndex = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(l_nIndex, (f_strProfileName.Length - l_nIndex));

            // BSE is tried first, so a name listed on several exchanges resolves to BSE.
            if (l_objBSECompanyArrList.Contains(f_strProfileName))
            {
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objGarnoTec = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();

                if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strProfileName, ref l_objGarnoTec))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)BSE_MsgCode_Constants.MSG_SEGMENT_ID.BSECM;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)BSE_MsgCode_Constants.INSTRUMENT_TYPE.EQ;
                l_portFolioInfo.m_nIndexFTCode = l_objGarnoTec.m_objTerminalGarnoTecMaster.m_nFTCode;

                // The key is appended before the search, so the caller's list grows by one entry
                // even if the search then fails.
                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                if (-1 == PredefinedPortFolioSearch(f_objFrmDailyPriceTrend, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
            }
            else if (l_objNSECompanyArrList.Contains(f_strProfileName))
            {
                // The NSE branch is used only when the name is not a BSE index name. It looks up
                // the NSE master record for the FT code.
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objNSEIndex = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();

                if (-1 == this.m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strProfileName, ref l_objNSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)NSE_MsgCode_Constants.INSTRUMENT_TYPE.EQ;
                l_portFolioInfo.m_nIndexFTCode = l_objNSEIndex.m_objIndexMasterRecord.m_nFTCode;

                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                if (-1 == PredefinedPortFolioSearch(f_objFrmDailyPriceTrend, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

            }
            else if (l_objMCXSECompanyArrList.Contains(f_strProfileName))
            {

                // The MCX-SE branch is reached only after both BSE and NSE lookups miss the name.
                string l_strProfileName = f_strProfileName;
                TickerPlant_Common.CTickerPlantPortFolioInfo l_portFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEIndex = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo();

                if (-1 == this.m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strProfileName, ref l_objMCXSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }

                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)TickerPlant_MCX_SE.MCXSX_MsgCode_Constants.INS_TYPE.EQUITY;
                l_portFolioInfo.m_nIndexFTCode = l_objMCXSEIndex.m_objIndexMasterRecord.m_nFTCode;

                f_objKeyArrayList.Add(l_portFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                     + l_portFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString());

                // The search uses the MCX-SE FT code with segment 34 and the EQUITY instrument
                // type. Failure returns -1 with the key already appended.
                if (-1 == PredefinedPortFolioSearch(f_objFrmDailyPriceTrend, l_portFolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessDailyPriceTrendPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", (short)TickerPlant_Common.CErrorLog.LogLevel.HIGH);
                    return -1;
                }
            }
            // A name matching no exchange list returns 0 with the key list unchanged and no search
            // run.
            return 0;

        }

    }
}
