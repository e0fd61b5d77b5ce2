/*
 * Four private helpers on the terminal form turn the file name of a predefined portfolio into a
 * search request, then run that request against a report form through PredefinedPortFolioSearch.
 * Each helper first strips every '#' and the last extension from the name. It then matches the
 * result against index name lists loaded from the shared m_objBSEDataInfo, m_objNSEDataInfo and
 * m_objMCXSEDataInfo members, or against fixed futures basket names. For the first match it fills
 * a CTickerPlantPortFolioInfo with segment, instrument type and either an index FT code or a
 * contract type, and records a "segment|instrumentType" key for the caller. Every helper returns a
 * short: -1 after writing a CErrorLog entry when a lookup or search fails, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;

using System.Windows.Forms;

using System.Drawing.Printing;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_CCIL;
using TickerPlant_Global;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using Microsoft.Win32;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MCX_SE;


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
using TorveZo;

using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using System.Data.SqlClient;

using TordaVia;

using NorviNor;
using VelviNor;

using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves the equity pivot point report for predefined index portfolios on BSE, NSE or
        /// MCX-SX. The cleaned profile name picks the exchange, and that exchange's index master
        /// record supplies the FT code for the request. One key is appended to f_objKeyArrayList
        /// before the search runs. If the name is in no index list, nothing is appended, no search
        /// runs and the method still returns 0.
        /// </summary>
        private short ProcessPivotPointReportPredefinedPortFolio(TickerPlant_UI.CFrmEQPivotPointReport f_objFrmPivotPointReport, String f_strProfileName, ref ArrayList f_objKeyArrayList)
        {

            // These start empty and are filled by the data-info getters below. They are used only
            // as membership sets for the cleaned profile name.
            ArrayList l_objEQIndexNamesArray = new ArrayList();
            ArrayList l_objFOIndexNamesArray = new ArrayList();
            ArrayList l_objMCXEQIndexNamesArray = new ArrayList();

            // All three name lists are loaded before the name is looked at. A failed load on any
            // exchange therefore aborts the call, even when the profile belongs to a different
            // exchange.
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objEQIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }

            if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objFOIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }

            if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXEQIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }

            // The profile name arrives as a file name: every '#' is removed and everything from
            // the last '.' onward is cut. For example, "#AB.C.dat" becomes "AB.C.dat" and then
            // "AB.C", so only the final extension is dropped.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            // A name without a '.' makes LastIndexOf return -1, and Remove(-1, ...) then throws
            // ArgumentOutOfRangeException, so callers must pass a name that has an extension. A
            // null name throws earlier, at Replace.
            int lastIndexOfExtension = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(lastIndexOfExtension, f_strProfileName.Length - lastIndexOfExtension);

            // The lists are tested in a fixed order: BSE, then NSE, then MCX-SX. A name found in
            // more than one list is handled only as the first exchange's index.
            if (true == l_objEQIndexNamesArray.Contains(f_strProfileName))
            {
                // The chosen index name is passed to the BSE master lookup. The search request is
                // built fresh for this call and is not shared with other branches.
                ArrayList l_objEQIndexCode = new ArrayList();
                String l_strSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();

                l_strSelectedIndexName = f_strProfileName;

                CTerminalGarnoTecMasterInfo l_objCTerminalGarnoTecMasterRecord = new CTerminalGarnoTecMasterInfo();

                // The BSE master record supplies the FT code that identifies the index to the
                // search. A failed lookup returns before any key is appended, so the caller's list
                // is left as it was.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strSelectedIndexName, ref l_objCTerminalGarnoTecMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                // The BSE branch takes its instrument type from the BSE-specific enum in
                // CBSEDataInfo. The NSE and MCX-SX branches take theirs from CSegmentCodes.
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.BSE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CBSEDataInfo.BSEEQUITY_INSTRUMENT_TYPE.BSEEQINDEX;
                l_objCTPPortfolioInfo.m_nIndexFTCode = l_objCTerminalGarnoTecMasterRecord.m_objTerminalGarnoTecMaster.m_nFTCode;
                // The leading empty string forces string concatenation. Without it, the int
                // segment id and the '|' char would be added numerically. With a segment id of 2
                // and an instrument type of 7, the key is "2|7". The key goes in before the
                // search, so it stays in the caller's list even if the search then fails.
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                // This overload takes only the form and the filled request. It does not touch
                // f_objKeyArrayList; the only key is the one appended above.
                if (-1 == PredefinedPortFolioSearch(f_objFrmPivotPointReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            else if (true == l_objFOIndexNamesArray.Contains(f_strProfileName))
            {
                // The NSE branch follows the same steps as the BSE one. It reads the FT code from
                // the NSE index master record and uses CSegmentCodes.NSEEQINDEX as the instrument
                // type.
                ArrayList l_objFOIndexCode = new ArrayList();
                String l_strSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();

                l_strSelectedIndexName = f_strProfileName;

                CTickerPlantNSEEQIndexMasterInfo l_objCTerminalNSEIndexMasterRecord = new CTickerPlantNSEEQIndexMasterInfo();

                // The lookup uses the same cleaned name that matched the NSE list. A failure here
                // returns -1 before any segment data or key is recorded.
                if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strSelectedIndexName, ref l_objCTerminalNSEIndexMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.NSE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.NSEEQINDEX;
                l_objCTPPortfolioInfo.m_nIndexFTCode = l_objCTerminalNSEIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;
                // Same key format as the BSE branch, built from the NSE segment id and NSEEQINDEX.
                // For example, segment 3 and type 9 give "3|9".
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objFrmPivotPointReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            else if (true == l_objMCXEQIndexNamesArray.Contains(f_strProfileName))
            {
                // The MCX-SX branch builds its request and master record up front, then fills the
                // record by name lookup on m_objMCXSEDataInfo.
                ArrayList l_objMCXEQIndexCode = new ArrayList();
                String l_strMCXSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPMCXSPortfolioInfo = new CTickerPlantPortFolioInfo();
                CTickerPlantMCXSEEQIndexMasterInfo l_objCTerminalMCXSEIndexMasterRecord = new CTickerPlantMCXSEEQIndexMasterInfo();

                l_strMCXSelectedIndexName = f_strProfileName;

                if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strMCXSelectedIndexName, ref l_objCTerminalMCXSEIndexMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.MCXSX;
                l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.MCXSXEQ;
                // Convert.ToInt32 turns the MCX-SX record's FT code into an int before it is
                // stored in the request. It throws if the value cannot be represented as an int.
                l_objCTPMCXSPortfolioInfo.m_nIndexFTCode = Convert.ToInt32(l_objCTerminalMCXSEIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode);
                // The key is built from MCXSX and MCXSXEQ, in the same "segment|instrumentType"
                // form as the other branches.
                f_objKeyArrayList.Add("" + l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objFrmPivotPointReport, l_objCTPMCXSPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }

        

            // Reached after a successful branch and also when the name matched no list. A 0 return
            // therefore does not mean a search ran.
            return 0;
        }

        /// <summary>
        /// Serves the futures and options pivot point report. It matches the cleaned profile name
        /// against fixed NSE and MCX futures basket names instead of exchange index lists. The
        /// request carries the instrument text, segment, futures instrument type and a NEAR, NEXT
        /// or FAR contract type. The keys produced by the ref overload of PredefinedPortFolioSearch
        /// replace the caller's list. An unmatched name returns 0 and leaves the caller's list
        /// untouched.
        /// </summary>
        private short ProcessFAOPivotPointReportPredefinedPortFolio(TickerPlant_UI.CFrmFAOPivotPointReport f_objFrmPivotPointReport,String f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            // The same instrument text is sent for both NSE and MCX baskets, encoded below as six
            // ASCII bytes.
            String l_strInstrument = "FUTSTK";

            ArrayList l_objNSEBasketList = new ArrayList();
            ArrayList l_objMCXBasketList = new ArrayList();

            // Only these nine names are recognised by this method. No index name lists are read
            // here, so the data-info getters cannot fail this call before matching.
            l_objNSEBasketList.Add("NSE FUT NEAR");
            l_objNSEBasketList.Add("NSE FUT NEXT");
            l_objNSEBasketList.Add("NSE FUT FAR");
            l_objNSEBasketList.Add("NIFTY50 FUT NEAR");
            l_objNSEBasketList.Add("NIFTY50 FUT NEXT");
            l_objNSEBasketList.Add("NIFTY50 FUT FAR");

            l_objMCXBasketList.Add("MCX FUT NEAR");
            l_objMCXBasketList.Add("MCX FUT NEXT");
            l_objMCXBasketList.Add("MCX FUT FAR");

            // For example, "#NSE FUT NEAR.dat" becomes "NSE FUT NEAR.dat"; the last '.' is at
            // index 12, and Remove(12, 4) leaves "NSE FUT NEAR", which matches the first NSE
            // basket entry. A name with no '.' throws ArgumentOutOfRangeException at Remove.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int lastIndexOfExtension = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(lastIndexOfExtension, f_strProfileName.Length - lastIndexOfExtension);

            // The two basket lists share no name, so checking NSE before MCX never changes which
            // branch runs.
            if (true == l_objNSEBasketList.Contains(f_strProfileName))
            {
                // This list receives the keys written by the ref overload of
                // PredefinedPortFolioSearch. It becomes the caller's list after a successful
                // search.
                ArrayList l_objNSEIndexCode = new ArrayList();
                CTickerPlantPortFolioInfo l_objCTPDataPublisherPortfolioInfo = new CTickerPlantPortFolioInfo();
                // ASCII encoding gives one byte per character, so "FUTSTK" becomes six bytes.
                l_objCTPDataPublisherPortfolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strInstrument);
                l_objCTPDataPublisherPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.NSE;
                l_objCTPDataPublisherPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.NSEFUT;

                // The three Contains tests run one after another, and any later match overwrites
                // an earlier one. Every basket name holds exactly one of the keywords, so one test
                // fires; "NIFTY50 FUT NEXT" sets NEXT, for example.
                if (f_strProfileName.Contains("NEAR"))
                    l_objCTPDataPublisherPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEAR);

                if (f_strProfileName.Contains("NEXT"))
                    l_objCTPDataPublisherPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEXT);

                if (f_strProfileName.Contains("FAR"))
                    l_objCTPDataPublisherPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.FAR);

                // m_bStartWith is set to true on every futures basket request in this file and on
                // none of the index requests.
                l_objCTPDataPublisherPortfolioInfo.m_bStartWith = true;
                // The record is created for every NSE basket but filled only for the NIFTY50 ones.
                // For the NSE FUT baskets, the FT code below is copied from the record as
                // constructed, without any lookup.
                CTickerPlantNSEEQIndexMasterInfo l_objCTerminalNSEIndexMasterRecord = new CTickerPlantNSEEQIndexMasterInfo();

                // Exact string equality picks out the three NIFTY50 baskets. Only these make the
                // search carry the NIFTY 50 index's FT code.
                if (f_strProfileName == ("NIFTY50 FUT NEAR") || f_strProfileName == ("NIFTY50 FUT NEXT") || f_strProfileName == ("NIFTY50 FUT FAR"))
                {
                    // The master lookup uses this literal, which has a space, while the basket
                    // names have none.
                    String l_strNSENifty = "NIFTY 50";

                    // A failed NIFTY 50 lookup returns -1 before any search, and the caller's key
                    // list is left unchanged.
                    if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strNSENifty, ref l_objCTerminalNSEIndexMasterRecord))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                        return -1;
                    }

                }

                // The FT code is copied for all NSE baskets: the looked-up NIFTY 50 code, or the
                // unlooked-up record's value for the NSE FUT baskets.
                l_objCTPDataPublisherPortfolioInfo.m_nIndexFTCode = l_objCTerminalNSEIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;

                // This overload also fills l_objNSEIndexCode by reference, which is how this
                // method gets its keys instead of building one itself.
                if (-1 == PredefinedPortFolioSearch(f_objFrmPivotPointReport, ref l_objNSEIndexCode, l_objCTPDataPublisherPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                // Clone gives a shallow copy of the search's key list. Assigning it through ref
                // replaces the caller's list, so any entries the caller had are dropped on this
                // path, unlike the other helpers, which append.
                f_objKeyArrayList = (ArrayList)l_objNSEIndexCode.Clone();

            }
            else if (true == l_objMCXBasketList.Contains(f_strProfileName))
            {
                // The MCX basket request uses segment MCXCE and instrument type MCXFOIDX. It does
                // no index master lookup and sets no FT code, relying on instrument, contract type
                // and the start-with flag.
                ArrayList l_objMCXIndexCode = new ArrayList();
                CTickerPlantPortFolioInfo l_objCTPCDSSPortfolioInfo = new CTickerPlantPortFolioInfo();
                 l_objCTPCDSSPortfolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strInstrument);
                l_objCTPCDSSPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.MCXCE;
                l_objCTPCDSSPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.MCXFOIDX;

                // The same overwrite order as the NSE branch applies. Each MCX basket name holds
                // exactly one of NEAR, NEXT or FAR.
                if (f_strProfileName.Contains("NEAR"))
                    l_objCTPCDSSPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEAR);

                if (f_strProfileName.Contains("NEXT"))
                    l_objCTPCDSSPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEXT);

                if (f_strProfileName.Contains("FAR"))
                    l_objCTPCDSSPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.FAR);

                l_objCTPCDSSPortfolioInfo.m_bStartWith = true;

                // A failed search returns -1 before the clone, so the caller's list keeps its
                // previous contents.
                if (-1 == PredefinedPortFolioSearch(f_objFrmPivotPointReport, ref l_objMCXIndexCode, l_objCTPCDSSPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                // As in the NSE branch, the caller's list is replaced by a shallow copy of the
                // keys the search produced.
                f_objKeyArrayList = (ArrayList)l_objMCXIndexCode.Clone();
            }

            // Also returned when the name matches neither basket list. In that case no search runs
            // and f_objKeyArrayList is unchanged.
            return 0;
        }

        /// <summary>
        /// Serves the strategy report and accepts both index portfolios and futures baskets. It
        /// loads the three exchange index lists, cleans the profile name, and tests it against five
        /// sets in turn, running the single-request search for the first match. Every matched
        /// branch appends one "segment|instrumentType" key to the caller's list before searching.
        /// An unmatched name returns 0 with no key and no search.
        /// </summary>
        private short ProcessStrategyReportPredefinedPortFolio(TickerPlant_QueryModule.CFrmStrategyReport f_objFrmStrategyReport, String f_strProfileName, String f_strInstrumentName, ref ArrayList f_objKeyArrayList)
        {

            ArrayList l_objEQIndexNamesArray = new ArrayList();
            ArrayList l_objFOIndexNamesArray = new ArrayList();
            ArrayList l_objMCXEQIndexNamesArray = new ArrayList();
            // Only the plain NSE and MCX futures baskets are recognised here. The NIFTY50 baskets
            // handled by the futures and options pivot report are not in these lists.
            ArrayList l_objFuturesBasketListArray = new ArrayList();
            ArrayList l_objMCXFuturesBasketListArray = new ArrayList();

            l_objFuturesBasketListArray.Add("NSE FUT NEAR");
            l_objFuturesBasketListArray.Add("NSE FUT NEXT");
            l_objFuturesBasketListArray.Add("NSE FUT FAR");

            l_objMCXFuturesBasketListArray.Add("MCX FUT NEAR");
            l_objMCXFuturesBasketListArray.Add("MCX FUT NEXT");
            l_objMCXFuturesBasketListArray.Add("MCX FUT FAR");

            // As in the pivot report, any failed name-list load aborts the call before the profile
            // name is examined.
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objEQIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStrategyReportPredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }

            if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objFOIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStrategyReportPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }
            if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXEQIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStrategyReportPredefinedPortFolio()", "GetMCXSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }
            // The name is cleaned the same way as in the other helpers: '#' is removed and the
            // final extension is cut. A name without '.' throws at Remove.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int lastIndexOfExtension = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(lastIndexOfExtension, f_strProfileName.Length - lastIndexOfExtension);

            // The branch order is BSE index, NSE index, NSE futures basket, MCX-SX index, then MCX
            // futures basket, and the first match wins. The futures basket names can only match if
            // no index list holds the same text.
            if (true == l_objEQIndexNamesArray.Contains(f_strProfileName))
            {
                ArrayList l_objEQIndexCode = new ArrayList();
                String l_strSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();

                l_strSelectedIndexName = f_strProfileName;

                CTerminalGarnoTecMasterInfo l_objCTerminalGarnoTecMasterRecord = new CTerminalGarnoTecMasterInfo();

                // The BSE master record provides the FT code. A failed lookup returns -1 before
                // the key is appended.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strSelectedIndexName, ref l_objCTerminalGarnoTecMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStrategyReportPredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.BSE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CBSEDataInfo.BSEEQUITY_INSTRUMENT_TYPE.BSEEQINDEX;
                l_objCTPPortfolioInfo.m_nIndexFTCode = l_objCTerminalGarnoTecMasterRecord.m_objTerminalGarnoTecMaster.m_nFTCode;
                // The key is appended before the search, so a later search failure still leaves it
                // in the caller's list.
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objFrmStrategyReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStrategyReportPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            else if (true == l_objFOIndexNamesArray.Contains(f_strProfileName))
            {
                ArrayList l_objFOIndexCode = new ArrayList();
                String l_strSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();

                l_strSelectedIndexName = f_strProfileName;

                CTickerPlantNSEEQIndexMasterInfo l_objCTerminalNSEIndexMasterRecord = new CTickerPlantNSEEQIndexMasterInfo();

                // The NSE index master lookup supplies the FT code for the NSE index branch, as in
                // the pivot report helper.
                if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strSelectedIndexName, ref l_objCTerminalNSEIndexMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStrategyReportPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.NSE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.NSEEQINDEX;
                l_objCTPPortfolioInfo.m_nIndexFTCode = l_objCTerminalNSEIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objFrmStrategyReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessStrategyReportPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            else if (true == l_objFuturesBasketListArray.Contains(f_strProfileName))
            {
                // The NSE futures basket branch sets no FT code. The request is identified by
                // instrument bytes, the NSEFUT type, the contract type and the start-with flag.
                ArrayList l_objsFuturesIndexCode = new ArrayList();
                String l_strInstrument = "FUTSTK";
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();
                l_objCTPPortfolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strInstrument);
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.NSE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.NSEFUT;

                // The checks run in order and a later match overwrites an earlier one. Each basket
                // name holds exactly one keyword, so for example "NSE FUT FAR" sets FAR.
                if (f_strProfileName.Contains("NEAR"))
                    l_objCTPPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEAR);

                if (f_strProfileName.Contains("NEXT"))
                    l_objCTPPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEXT);

                if (f_strProfileName.Contains("FAR"))
                    l_objCTPPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.FAR);

                l_objCTPPortfolioInfo.m_bStartWith = true;
                // Unlike the futures and options pivot helper, this branch appends a single key
                // and calls the non-ref overload. The caller's existing entries are kept.
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);
                if (-1 == PredefinedPortFolioSearch(f_objFrmStrategyReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            else if (true == l_objMCXEQIndexNamesArray.Contains(f_strProfileName))
            {
                ArrayList l_objMCXEQIndexCode = new ArrayList();
                String l_strMCXSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPMCXSPortfolioInfo = new CTickerPlantPortFolioInfo();
                CTickerPlantMCXSEEQIndexMasterInfo l_objCTerminalMCXSEIndexMasterRecord = new CTickerPlantMCXSEEQIndexMasterInfo();

                l_strMCXSelectedIndexName = f_strProfileName;

                // The MCX-SX master lookup uses the cleaned name. Failure returns -1 before any
                // key is recorded.
                if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strMCXSelectedIndexName, ref l_objCTerminalMCXSEIndexMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.MCXSX;
                l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.MCXSXEQ;
                // The FT code is converted with Convert.ToInt32, as in the pivot report's MCX-SX
                // branch. It throws if the stored value does not fit an int.
                l_objCTPMCXSPortfolioInfo.m_nIndexFTCode = Convert.ToInt32(l_objCTerminalMCXSEIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode);
                f_objKeyArrayList.Add("" + l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objFrmStrategyReport, l_objCTPMCXSPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessPivotPointReportPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }

            else if (true == l_objMCXFuturesBasketListArray.Contains(f_strProfileName))
            {
                // The MCX futures basket request mirrors the NSE one, but uses segment MCXCE and
                // instrument type MCXFOIDX. No FT code is set.
                ArrayList l_objsFuturesIndexCode = new ArrayList();
                String l_strInstrument = "FUTSTK";
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();
                l_objCTPPortfolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strInstrument);
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.MCXCE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.MCXFOIDX;

                if (f_strProfileName.Contains("NEAR"))
                    l_objCTPPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEAR);

                if (f_strProfileName.Contains("NEXT"))
                    l_objCTPPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NEXT);

                if (f_strProfileName.Contains("FAR"))
                    l_objCTPPortfolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.FAR);

                l_objCTPPortfolioInfo.m_bStartWith = true;
                // The key is built from MCXCE and MCXFOIDX; for example, 5 and 12 would give
                // "5|12". It is appended before the search.
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objFrmStrategyReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            // Returned after a successful branch or when the name matched none of the five sets.
            return 0;
        }

        /// <summary>
        /// Serves the bar reversal report with the same steps as the equity pivot point helper,
        /// searching against CFrmBarReversal instead. BSE, NSE and MCX-SX index lists are loaded
        /// and tested in that order, and one key is appended per match. An unmatched name returns 0
        /// with nothing appended.
        /// </summary>
        private short ProcessBarReversalEQPredefinedPortFolio(TickerPlant_UI.CFrmBarReversal f_objBarReversalReport, String f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            ArrayList l_objEQIndexNamesArray = new ArrayList();
            ArrayList l_objFOIndexNamesArray = new ArrayList();
            ArrayList l_objMCXEQIndexNamesArray = new ArrayList();

            // Any failed name-list load stops the call before the profile name is cleaned.
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objEQIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }

            if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objFOIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }

            if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXEQIndexNamesArray))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                return -1;
            }

            // A '#' anywhere in the name is removed, then the text from the last '.' is cut;
            // "#XY.dat" becomes "XY". A name with no '.' throws ArgumentOutOfRangeException at
            // Remove.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int lastIndexOfExtension = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(lastIndexOfExtension, f_strProfileName.Length - lastIndexOfExtension);

            // BSE is tested first, so a name present in several index lists is treated as a BSE
            // index.
            if (true == l_objEQIndexNamesArray.Contains(f_strProfileName))
            {
                ArrayList l_objEQIndexCode = new ArrayList();
                String l_strSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();

                l_strSelectedIndexName = f_strProfileName;

                CTerminalGarnoTecMasterInfo l_objCTerminalGarnoTecMasterRecord = new CTerminalGarnoTecMasterInfo();

                // The BSE master record provides the FT code. Its failure returns -1 before a key
                // is appended.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strSelectedIndexName, ref l_objCTerminalGarnoTecMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.BSE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CBSEDataInfo.BSEEQUITY_INSTRUMENT_TYPE.BSEEQINDEX;
                l_objCTPPortfolioInfo.m_nIndexFTCode = l_objCTerminalGarnoTecMasterRecord.m_objTerminalGarnoTecMaster.m_nFTCode;
                // The key is added before the search. A failed search still leaves this key in the
                // caller's list.
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                // The single-request overload sends results to the bar reversal form only.
                // f_objKeyArrayList holds just the key appended above.
                if (-1 == PredefinedPortFolioSearch(f_objBarReversalReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            else if (true == l_objFOIndexNamesArray.Contains(f_strProfileName))
            {
                ArrayList l_objFOIndexCode = new ArrayList();
                String l_strSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPPortfolioInfo = new CTickerPlantPortFolioInfo();

                l_strSelectedIndexName = f_strProfileName;

                CTickerPlantNSEEQIndexMasterInfo l_objCTerminalNSEIndexMasterRecord = new CTickerPlantNSEEQIndexMasterInfo();

                // The NSE index master lookup by cleaned name. A failure returns -1 without
                // touching the key list.
                if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strSelectedIndexName, ref l_objCTerminalNSEIndexMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.NSE;
                l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.NSEEQINDEX;
                l_objCTPPortfolioInfo.m_nIndexFTCode = l_objCTerminalNSEIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;
                f_objKeyArrayList.Add("" + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objBarReversalReport, l_objCTPPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }
            else if (true == l_objMCXEQIndexNamesArray.Contains(f_strProfileName))
            {
                ArrayList l_objMCXEQIndexCode = new ArrayList();
                String l_strMCXSelectedIndexName;
                CTickerPlantPortFolioInfo l_objCTPMCXSPortfolioInfo = new CTickerPlantPortFolioInfo();
                CTickerPlantMCXSEEQIndexMasterInfo l_objCTerminalMCXSEIndexMasterRecord = new CTickerPlantMCXSEEQIndexMasterInfo();

                l_strMCXSelectedIndexName = f_strProfileName;

                // The MCX-SX master lookup. A failure returns -1 before any request fields or key
                // are set.
                if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strMCXSelectedIndexName, ref l_objCTerminalMCXSEIndexMasterRecord))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }

                l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.MCXSX;
                l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.MCXSXEQ;
                // The FT code is converted with Convert.ToInt32 before it is stored, as in the
                // other MCX-SX branches.
                l_objCTPMCXSPortfolioInfo.m_nIndexFTCode = Convert.ToInt32(l_objCTerminalMCXSEIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode);
                f_objKeyArrayList.Add("" + l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + l_objCTPMCXSPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);

                if (-1 == PredefinedPortFolioSearch(f_objBarReversalReport, l_objCTPMCXSPortfolioInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessBarReversalEQPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", CErrorLog.ERROR_TYPE.ERROR);
                    return -1;
                }
            }

            // Also returned when the name matched no index list. In that case no key was added and
            // no search ran.
            return 0;
        }
      
    }
}
