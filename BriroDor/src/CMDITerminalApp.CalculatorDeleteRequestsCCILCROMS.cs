/*
 * Sorts pipe-delimited scrip keys into per-feed lists by their instrument-type and segment fields,
 * then passes each non-empty list to a feed-specific delete routine in a fixed order, stopping at
 * the first routine that returns -1. The two CCIL routines at the end pack records into one reused
 * 50-slot message, send a batch of up to 20 records to the comm client interface, and pause 100 ms
 * after every 20 sent items. The dispatchers reset m_nBCastProcessedItems and m_nBCastSentItems,
 * and the CCIL routines advance them. m_objControlBCastMonitor decides per key whether a record is
 * packed into a batch, and the CCIL routines also adjust m_nBCastSentForMarketWatch.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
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
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Routes the keys that apply to the parity calculator into eleven lists, one per feed, and
        /// sends a delete broadcast for each non-empty list. Returns 0 when every non-empty list
        /// succeeds and -1 at the first failure.
        /// </summary>
        private short SendDeleteRequestParityCalculator(System.Collections.ArrayList l_arrKey
            , short f_nControlBCastType)
        {
            // Logging Functionality
            this.m_nBCastProcessedItems = 0;

            this.m_nBCastSentItems = 0;

            // Separate Container For Every Instance
            System.Collections.ArrayList l_arrSMXFAOInstArrayList = new System.Collections.ArrayList();

            System.Collections.ArrayList l_IntlFOREXSpotArrayList = new System.Collections.ArrayList();

            System.Collections.ArrayList l_COMEX_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_NYMEX_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_PreciousMetal_ArrayList = new System.Collections.ArrayList();

            System.Collections.ArrayList l_MCX_FAO_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_MCXSX_FAO_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_NCDEX_FAO_Instance_Container = new System.Collections.ArrayList();

            // For lorvadex contributors forex spot instance
            System.Collections.ArrayList l_arrTPContributorFOREXSpotArrayList = new System.Collections.ArrayList();

            System.Collections.ArrayList l_arrLMEMetalsInstArrayList = new System.Collections.ArrayList();

            System.Collections.ArrayList l_arrDGCXFNOInstArrayList = new System.Collections.ArrayList();

            // Parse Key to determine Instrument Type, Segment, etc..
            for (int i = 0; i < l_arrKey.Count; i++)
            {
                string l_strKey = l_arrKey[i].ToString();
                string[] l_strArrInfo = l_strKey.Split(CConstants.DELIMITER_PIPE_CHAR);

                // Keys with fewer than two fields are skipped. For longer keys, Convert.ToInt32
                // throws a FormatException if either field is not an integer, and nothing in this
                // method catches it.
                if (l_strArrInfo.Length >= 2)
                {
                    int l_nInstrumentType = Convert.ToInt32(l_strArrInfo[0]);
                    int l_nSegmentId = Convert.ToInt32(l_strArrInfo[1]);

                    // Instrument types with no case here fall out of the switch and the key is
                    // dropped, the same as an explicit continue.
                    switch (l_nInstrumentType)
                    {
                        // These types are matched only so that they are skipped; the effect is the
                        // same as for an unmatched type.
                        case 3:
                        case 4:
                        case 6:
                        case 11:
                        case 14:
                        case 15:
                        case 16:
                            continue;
                        // Type 12 is kept only with segment 2. For example, "12|2|..." goes to the
                        // forex spot list, while "12|1|..." is dropped.
                        case 12:
                            if (2 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_IntlFOREXSpotArrayList.Add(l_strKey);
                            continue;
                        // This case and the ones below keep a key only when the segment is 1,
                        // except type 10, which needs segment 2. So "2|1|..." goes to the MCX FAO
                        // list, and "2|3|..." is discarded.
                        case 2:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_MCX_FAO_Instance_Container.Add(l_strKey);
                            continue;
                        case 13:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_PreciousMetal_ArrayList.Add(l_strKey);
                            continue;
                        case 5:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_COMEX_Instance_Container.Add(l_strKey);
                            continue;
                        case 8:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_NYMEX_Instance_Container.Add(l_strKey);
                            continue;
                        case 9:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_NCDEX_FAO_Instance_Container.Add(l_strKey);
                            continue;
                        case 17:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_arrTPContributorFOREXSpotArrayList.Add(l_strKey);
                            continue;
                        case 34:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_MCXSX_FAO_Instance_Container.Add(l_strKey);
                            continue;
                        case 52:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_arrSMXFAOInstArrayList.Add(l_strKey);
                            continue;
                        case 7:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_arrLMEMetalsInstArrayList.Add(l_strKey);
                            continue;
                        // Type 10 is the only one besides 12 that needs segment 2 rather than 1.
                        case 10:
                            if (2 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_arrDGCXFNOInstArrayList.Add(l_strKey);
                            continue;
                    }
                }
            }

            //NCDEX FAO
            if (l_NCDEX_FAO_Instance_Container.Count > 0 && -1 == ProcessNCDEXFAODelBCastRequest(l_NCDEX_FAO_Instance_Container,
                f_nControlBCastType))
            {
                // Reached only when the list is non-empty and its routine returns -1, because the
                // && skips the call for an empty list. Lists are sent in this fixed order. On a
                // failure, the lists earlier in the order have already been sent and the later
                // ones are never attempted.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()",
                    " ProcessNCDEXFAODelBCastRequest() Failed.", 1);
                return -1;
            }

            //MCX SX FAO
            if (l_MCXSX_FAO_Instance_Container.Count > 0 && -1 == ProcessMCXSEFADelBCastRequest(l_MCXSX_FAO_Instance_Container,
                f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()",
                    " ProcessMCXSEFADelBCastRequest() Failed.", 1);
                return -1;
            }

            // For lorvadex contributors forex spot instance
            if (l_arrTPContributorFOREXSpotArrayList.Count > 0 &&
                -1 == ProcessTPContributorFOREXSpotDelBCastRequest(l_arrTPContributorFOREXSpotArrayList,
                f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()",
                    " ProcessTPContributorFOREXSpotDelBCastRequest() Failed.", 1);

                return -1;
            }

            // COMEX FAO
            if (l_COMEX_Instance_Container.Count > 0 && -1 == ProcessCOMEXFAODelBCastRequest(l_COMEX_Instance_Container
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()"
                    , " ProcessCOMEXFAODelBCastRequest() Failed.", 1);

                return -1;
            }

            // NYMEX FAO	
            if (l_NYMEX_Instance_Container.Count > 0 && -1 == ProcessNYMEXFAODelBCastRequest(l_NYMEX_Instance_Container
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()"
                    , " ProcessNYMEXFAODelBCastRequest() Failed.", 1);

                return -1;
            }

            // Forex
            if (l_IntlFOREXSpotArrayList.Count > 0 && -1 == ProcessIntlFOREXSpotDelBCastRequest(l_IntlFOREXSpotArrayList
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()"
                    , " ProcessIntlFOREXSpotDelBCastRequest() Failed.", 1);

                return -1;
            }

            // Precious Metal
            if (l_PreciousMetal_ArrayList.Count > 0 && -1 == ProcessPRECIOUSMETALDelBCastRequest(l_PreciousMetal_ArrayList
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()"
                    , " ProcessPRECIOUSMETALDelBCastRequest() Failed.", 1);

                return -1;
            }

            //MCX FAO
            if (l_MCX_FAO_Instance_Container.Count > 0 && -1 == ProcessMCXFAODelBCastRequest(l_MCX_FAO_Instance_Container,
                f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()",
                    " ProcessMCXFAODelBCastRequest() Failed.", 1);

                return -1;
            }

            // For SMX
            if (l_arrSMXFAOInstArrayList.Count > 0 && -1 == ProcessSMXFAODelBCastRequest(l_arrSMXFAOInstArrayList,
                f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()",
                    " ProcessSMXFAODelBCastRequest() Failed.", 1);

                return -1;
            }

            // For LME metals
            if (l_arrLMEMetalsInstArrayList.Count > 0 && -1 == ProcessLMEMetalDelBCastRequest(l_arrLMEMetalsInstArrayList,
                f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()",
                    " ProcessLMEMetalDelBCastRequest() Failed.", 1);

                return -1;
            }

            // For DGCX
            if (l_arrDGCXFNOInstArrayList.Count > 0 && -1 == ProcessDGCXFNODelBCastRequest(l_arrDGCXFNOInstArrayList,
                f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestParityCalculator()",
                    " ProcessDGCXFNODelBCastRequest() Failed.", 1);

                return -1;
            }

            // Also reached when no key matched any case, because every list is then empty and no
            // routine is called.
            return 0;
        }

        /// <summary>
        /// Routes the keys that apply to the bond calculator into four lists and sends a delete
        /// broadcast for each non-empty one. Returns -1 at the first failing list and 0 otherwise.
        /// </summary>
        private short SendDeleteRequestBondCalculator(System.Collections.ArrayList l_arrKey
            , short f_nControlBCastType)
        {
            // Logging Functionality
            this.m_nBCastProcessedItems = 0;

            this.m_nBCastSentItems = 0;

            // Separate Container For Every Instance
            System.Collections.ArrayList l_arrWDM_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_arrCORPBOND_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_arrCCILMOSInstance_Container = new System.Collections.ArrayList();

            // For FIMMDA benchmark index
            System.Collections.ArrayList l_arrFIMMDABenchmarkIndex = new System.Collections.ArrayList();

            // Parse Key to determine Instrument Type, Segment, etc..
            for (int i = 0; i < l_arrKey.Count; i++)
            {
                string l_strKey = l_arrKey[i].ToString();
                string[] l_strArrInfo = l_strKey.Split(CConstants.DELIMITER_PIPE_CHAR);

                if (l_strArrInfo.Length >= 2)
                {
                    int l_nInstrumentType = Convert.ToInt32(l_strArrInfo[0]);
                    int l_nSegmentId = Convert.ToInt32(l_strArrInfo[1]);

                    // Type 25 is skipped explicitly. Any type not listed here also falls out of
                    // the switch and is dropped.
                    switch (l_nInstrumentType)
                    {
                        case 25:
                            continue;
                        // Type 4 is split by segment. "4|4|..." goes to the WDM list and "4|5|..."
                        // to the CORPBOND list. Any other segment, such as "4|1|...", is dropped.
                        case 4:
                            if (4 == l_nSegmentId)
                            {
                                l_arrWDM_Instance_Container.Add(l_strKey);
                            }
                            else if (5 == l_nSegmentId)
                            {
                                l_arrCORPBOND_Instance_Container.Add(l_strKey);
                            }
                            continue;
                        // Type 24 is kept only with segment 1 and goes to the CCIL MOS list, which
                        // is handled by ProcessCCILRBINDSOMDelBcast.
                        case 24:
                            if (1 == l_nSegmentId)
                            {
                                l_arrCCILMOSInstance_Container.Add(l_strKey);
                            }
                            continue;
                        // Type 26 is kept only with segment 2 and goes to the FIMMDA benchmark
                        // index list.
                        case 26:
                            if (2 == l_nSegmentId)
                            {
                                l_arrFIMMDABenchmarkIndex.Add(l_strKey);
                            }
                            continue;
                    }
                }
            }

            //NSEWDM 
            if (l_arrWDM_Instance_Container.Count > 0 && -1 == ProcessNSEWDMDelBCastRequest(l_arrWDM_Instance_Container
                , f_nControlBCastType))
            {
                // A failure here means the CORPBOND, MOS and FIMMDA lists are not sent at all.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()"
                    , " ProcessNSEWDMDelBCastRequest() Failed.", 1);

                return -1;
            }

            //NSE CORPBOND
            if (l_arrCORPBOND_Instance_Container.Count > 0 && -1 == ProcessNSECORPBONDDelBCastRequest(
                l_arrCORPBOND_Instance_Container, f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()"
                    , " ProcessNSECORPBONDDelBCastRequest() Failed.", 1);

                return -1;
            }

            // For CCIL MOS 
            if (l_arrCCILMOSInstance_Container.Count > 0 && -1 == ProcessCCILRBINDSOMDelBcast(l_arrCCILMOSInstance_Container, f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()"
                    , " ProcessCCILRBINDSOMDelBcast() Failed.", 1);

                return -1;
            }
            // For FIMMDA benchmark index
            if (l_arrFIMMDABenchmarkIndex.Count > 0 && -1 == ProcessFIMMDABenchmarkIndexDelBCastRequest(l_arrFIMMDABenchmarkIndex
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()", " ProcessFIMMDABenchmarkIndexDelBCastRequest() Failed.", 1);
                
                return -1;
            }

            // A result of 0 covers both the case where every non-empty list was sent and the case
            // where no key matched.
            return 0;
        }

        /// <summary>
        /// Applies the same type and segment routing and the same send order as
        /// SendDeleteRequestBondCalculator to the keys that apply to the bond calculator view.
        /// </summary>
        private short SendDeleteRequestBondCalcView(System.Collections.ArrayList l_arrKey
            , short f_nControlBCastType)
        {
            // Logging Functionality
            this.m_nBCastProcessedItems = 0;

            this.m_nBCastSentItems = 0;

            // Separate Container For Every Instance
            System.Collections.ArrayList l_CORPBOND_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_arrWDM_Instance_Container = new System.Collections.ArrayList();

            System.Collections.ArrayList l_arrMOSInstance_Container = new System.Collections.ArrayList();

            // For FIMMDA benchmark index
            System.Collections.ArrayList l_arrFIMMDABenchmarkIndex = new System.Collections.ArrayList();

            // Parse Key to determine Instrument Type, Segment, etc..
            for (int i = 0; i < l_arrKey.Count; i++)
            {
                string l_strKey = l_arrKey[i].ToString();
                string[] l_strArrInfo = l_strKey.Split(CConstants.DELIMITER_PIPE_CHAR);

                if (l_strArrInfo.Length >= 2)
                {
                    int l_nInstrumentType = Convert.ToInt32(l_strArrInfo[0]);
                    int l_nSegmentId = Convert.ToInt32(l_strArrInfo[1]);

                    // Uses the same mapping as the bond calculator: 4 with segment 4 or 5, 24 with
                    // segment 1, and 26 with segment 2. Type 25 and unmatched types are dropped.
                    switch (l_nInstrumentType)
                    {
                        case 25:
                            continue;
                        case 4:
                            if (4 == l_nSegmentId)
                            {
                                l_arrWDM_Instance_Container.Add(l_strKey);
                            }
                            else if (5 == l_nSegmentId)
                            {
                                l_CORPBOND_Instance_Container.Add(l_strKey);
                            }
                            continue;
                        case 24:
                            if (1 == l_nSegmentId)
                            {
                                l_arrMOSInstance_Container.Add(l_strKey);
                            }
                            continue;
                        case 26:
                            if (2 == l_nSegmentId)
                            {
                                l_arrFIMMDABenchmarkIndex.Add(l_strKey);
                            }
                            continue;
                    }
                }
            }

            //NSEWDM 
            if (l_arrWDM_Instance_Container.Count > 0 && -1 == ProcessNSEWDMDelBCastRequest(l_arrWDM_Instance_Container
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()"
                    , " ProcessNSEWDMDelBCastRequest() Failed.", 1);

                return -1;
            }

            //NSE CORPBOND
            if (l_CORPBOND_Instance_Container.Count > 0 && -1 == ProcessNSECORPBONDDelBCastRequest(l_CORPBOND_Instance_Container
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()"
                    , " ProcessNSECORPBONDDelBCastRequest() Failed.", 1);

                return -1;
            }

            // For CCIL MOS 
            if (l_arrMOSInstance_Container.Count > 0 && -1 == ProcessCCILRBINDSOMDelBcast(l_arrMOSInstance_Container, f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()"
                    , " ProcessCCILRBINDSOMDelBcast() Failed.", 1);

                return -1;
            }
            // For FIMMDA benchmark index
            if (l_arrFIMMDABenchmarkIndex.Count > 0 && -1 == ProcessFIMMDABenchmarkIndexDelBCastRequest(l_arrFIMMDABenchmarkIndex
                , f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestBondCalculator()", " ProcessFIMMDABenchmarkIndexDelBCastRequest() Failed.", 1);
             
                return -1;
            }

            // Returns 0 when every non-empty list was sent successfully, or when no key matched
            // any case.
            return 0;
        }

        /// <summary>
        /// Routes only the two forex spot kinds of key that apply to the spot rate calculator, then
        /// sends a delete broadcast for each non-empty list.
        /// </summary>
        private short SendDeleteRequestSpotRateCalculator(System.Collections.ArrayList l_arrKey
            , short f_nControlBCastType)
        {
            // Logging Functionality
            this.m_nBCastProcessedItems = 0;

            this.m_nBCastSentItems = 0;

            // Separate Container For Every Instance
            System.Collections.ArrayList l_IntlFOREXSpotArrayList = new System.Collections.ArrayList();

            // For lorvadex contributors forex spot instance
            System.Collections.ArrayList l_arrTPContributorFOREXSpotArrayList = new System.Collections.ArrayList();

            // Parse Key to determine Instrument Type, Segment, etc..
            for (int i = 0; i < l_arrKey.Count; i++)
            {
                string l_strKey = l_arrKey[i].ToString();
                string[] l_strArrInfo = l_strKey.Split(CConstants.DELIMITER_PIPE_CHAR);

                if (l_strArrInfo.Length >= 2)
                {
                    int l_nInstrumentType = Convert.ToInt32(l_strArrInfo[0]);
                    int l_nSegmentId = Convert.ToInt32(l_strArrInfo[1]);

                    // Type 12 needs segment 2 and type 17 needs segment 1. Any other type or
                    // segment is dropped.
                    switch (l_nInstrumentType)
                    {
                        case 12:
                            if (2 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_IntlFOREXSpotArrayList.Add(l_strKey);
                            continue;
                        case 17:
                            if (1 != l_nSegmentId)
                            {
                                continue;
                            }

                            l_arrTPContributorFOREXSpotArrayList.Add(l_strKey);
                            continue;
                    }
                }
            }

            // Forex
            if (l_IntlFOREXSpotArrayList.Count > 0 && -1 == ProcessIntlFOREXSpotDelBCastRequest(l_IntlFOREXSpotArrayList
                , f_nControlBCastType))
            {
                // Here the forex list is sent before the contributor list, the reverse of the
                // order used in SendDeleteRequestParityCalculator.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestSpotRateCalculator()"
                    , " ProcessIntlFOREXSpotDelBCastRequest() Failed.", 1);

                return -1;
            }

            // For lorvadex contributors forex spot instance
            if (l_arrTPContributorFOREXSpotArrayList.Count > 0 &&
                -1 == ProcessTPContributorFOREXSpotDelBCastRequest(l_arrTPContributorFOREXSpotArrayList,
                f_nControlBCastType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestSpotRateCalculator()",
                    " ProcessTPContributorFOREXSpotDelBCastRequest() Failed.", 1);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Sends delete broadcasts for CCIL CALL keys. Each key is first cleared through the
        /// broadcast monitor, and only keys the monitor allows are packed into the batched delete
        /// message and removed from the local touchline data.
        /// </summary>
        public short ProcessCCILCALLDelBCast(System.Collections.ArrayList f_objCCILCALLArrayList,
            short f_nControlBCastType)
        {
            // A null list is logged and reported as -1. An empty list passes this check, runs no
            // loop iterations and returns 0.
            if (null == f_objCCILCALLArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLDelBCast()",
                    "ArrayList Evaluation Failed.", 1);

                return -1;
            }

            // When the user lacks the privilege, the method returns 0 at once. Nothing is sent and
            // no counters change, so callers see this the same as a success.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)24 /*SEGMENT_CCIL*/,
                (short)5 /*INSTRUMENT_TYPE_RBICALL_OR_MOS*/))
            {
                return 0;
            }

            int i = 0;

            int l_nProfileCounter = 0;

            int l_nBufferCounter = 0;

            // The count is read once before the loop. The loop indexes the list through
            // l_nProfileCounter, which advances in step with i, so the two always point at the
            // same key.
            int l_nLoopCount = f_objCCILCALLArrayList.Count;

            // One message object is reused for every batch. Its header and record array are
            // rebuilt each time l_nBufferCounter is back at 0.
            tagInfoFeedCCILCALLCntrlBCastReqMsg l_objCCILCALLMsg =
                new tagInfoFeedCCILCALLCntrlBCastReqMsg();

            for (i = 0; i < l_nLoopCount; i++)
            {
                string l_strKey = f_objCCILCALLArrayList[l_nProfileCounter].ToString();
                string[] l_strArrInfo = l_strKey.Split(CConstants.DELIMITER_PIPE_CHAR);

                // Logging Functionality
                m_nBCastProcessedItems++;

                // The header is rebuilt for a new batch with instrument type 5, segment 24 and
                // message code 10059. A new 50-slot array is allocated so records from the
                // previous batch cannot remain in it.
                if (0 == l_nBufferCounter)// First time Creating Message
                {
                    l_objCCILCALLMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    l_objCCILCALLMsg.InfoFeedMsgHeader.InstrumentType = 5;

                    l_objCCILCALLMsg.InfoFeedMsgHeader.SegmentId = 24;

                    l_objCCILCALLMsg.InfoFeedMsgHeader.MsgCode = 10059;

                    l_objCCILCALLMsg.CCILCALLProfileReq = new tagInfoFeedCCILCALLProfileReq[50];
                }

                // Logging Functionality
                if (1 == f_nControlBCastType)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                short l_nCanDeleteFurther = 0;

                // The monitor removes this key's instance and reports through l_nCanDeleteFurther
                // whether the feed-side delete should go ahead. A -1 aborts the whole call, and
                // batches already sent stay sent.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strKey
                    , f_nControlBCastType, ref l_nCanDeleteFurther))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLDelBCast()",
                        " CheckAndDeleteScripInstances() Failed.", 1);

                    return -1;
                }

                // Only a key the monitor fully released is packed. Such a key must have at least
                // four fields, with the FT code third and the symbol fourth; otherwise indexing
                // throws IndexOutOfRangeException.
                if (1 == l_nCanDeleteFurther)
                {
                    int l_nFTCode = Convert.ToInt32(l_strArrInfo[2]);

                    byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArrInfo[3]);

                    // The symbol slot is a fresh 5-byte array, so a shorter ASCII symbol is
                    // zero-padded. BlockCopy requires the symbol to be at most 5 bytes long.
                    l_objCCILCALLMsg.CCILCALLProfileReq[l_nBufferCounter].CCILSymbol = new Byte[5];

                    Buffer.BlockCopy(l_arrSymbol, 0, l_objCCILCALLMsg.CCILCALLProfileReq[l_nBufferCounter].CCILSymbol,
                       0, l_arrSymbol.Length);

                    l_objCCILCALLMsg.CCILCALLProfileReq[l_nBufferCounter].FTCode = l_nFTCode;

                    CTickerPlantCCILCALLTouchline l_objCCIL_Call_Profile = new CTickerPlantCCILCALLTouchline();

                    // The matching touchline entry is also removed from the local CCIL CALL data,
                    // keyed by the same FT code and symbol bytes that go into the message.
                    m_objCCILDataInfo.DeleteCCILCALLTouchlineInfo(l_nFTCode, l_arrSymbol,
                        l_objCCIL_Call_Profile);

                    l_nBufferCounter++;

                    // Logging Functionality
                    m_nBCastSentItems++;
                }

                l_nProfileCounter++;

                // A batch is flushed at 20 packed records or after the last key. For example, 45
                // deletable keys produce batches of 20, 20 and 5, even though the array has 50
                // slots.
                if (l_nBufferCounter >= 20 || l_nProfileCounter >= l_nLoopCount)
                {
                    // When no key in the final stretch was deletable, l_nBufferCounter is 0 and no
                    // empty message is sent.
                    if (l_nBufferCounter > 0)
                    {
                        l_objCCILCALLMsg.NoOfRecords = l_nBufferCounter;

                        // Marshal.SizeOf of the message is taken to include all 50 record slots.
                        // The code subtracts 50 record sizes and adds back NoOfRecords of them, so
                        // a batch of 5 gives the fixed part plus 5 record sizes.
                        l_objCCILCALLMsg.InfoFeedMsgHeader.MsgLength = (int)Marshal.SizeOf(l_objCCILCALLMsg)
                            - 50 *
                            (int)Marshal.SizeOf(new tagInfoFeedCCILCALLProfileReq())
                            + l_objCCILCALLMsg.NoOfRecords * (int)Marshal.SizeOf(new
                            tagInfoFeedCCILCALLProfileReq());

                        // The byte buffer is sized from MsgLength, so the conversion only fills
                        // the used records and not the unused slots.
                        byte[] l_arrByteMessageBuffer = new byte[l_objCCILCALLMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCCILCALLMsg, ref l_arrByteMessageBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLDelBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                            return -1;
                        }

                        // Operation code 100 is passed unchanged to SendMessageToCommCliInterface,
                        // and both CCIL routines use the same value.
                        int l_nCommCliOperationToBePerformed = 100;

                        // When the connection status is not 1, the batch is built and then
                        // silently not sent. No error is returned, and the local deletions above
                        // still stand.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()
                            && -1 == SendMessageToCommCliInterface(l_nCommCliOperationToBePerformed
                            , l_arrByteMessageBuffer, l_arrByteMessageBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLMDelBcast()",
                                "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }

                    // Resetting the counter makes the next iteration start a new message header
                    // and a new record array.
                    l_nBufferCounter = 0;
                }

                // Throttles sending. Once 20 items have been sent and the shared totals show work
                // still pending, the thread sleeps 100 ms and the sent count restarts. For
                // example, 60 packed items cause pauses after 20 and 40.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds control broadcast requests for CCIL CROMS profiles. Each profile is registered
        /// with the broadcast monitor under its composite key, and only profiles that end with
        /// l_nRequestForScrip at 0 are packed into the batched message.
        /// </summary>
        public short ProcessCCILCROMSCntrlBCast(System.Collections.ArrayList f_objCCILCROMSTouchlineProfileData,
            short f_nControlBCastType)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)24 /*SEGMENT_CCIL*/,
                (short)8 /*INSTRUMENT_TYPE_CCIL_CROMS*/))
            {
                return 0;
            }

            int l_nProfileCounter = 0;

            int l_nBufferCounter = 0;

            // The list must not be null, because Count is read before any check. Each element must
            // be a boxed tagInfoFeedCCILRBICROMSProfileReq, or the cast below throws
            // InvalidCastException.
            int l_nLoopCount = f_objCCILCROMSTouchlineProfileData.Count;

            tagInfoFeedCCILRBICROMSCntrlBCastReqMsg l_objCCILCROMSMsg =
                new tagInfoFeedCCILRBICROMSCntrlBCastReqMsg();

            foreach (object l_objCCILCROMSProfileData in f_objCCILCROMSTouchlineProfileData)
            {
                m_nBCastProcessedItems++;

                tagInfoFeedCCILRBICROMSProfileReq l_objCCILCROMSProfile =
                    (tagInfoFeedCCILRBICROMSProfileReq)l_objCCILCROMSProfileData;

                if (0 == l_nBufferCounter)// First time Creating Message
                {
                    l_objCCILCROMSMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    l_objCCILCROMSMsg.InfoFeedMsgHeader.InstrumentType = 8;

                    l_objCCILCROMSMsg.InfoFeedMsgHeader.SegmentId = 24;

                    // Updated CROMS functionality
                    if (f_nControlBCastType == 3)
                        l_objCCILCROMSMsg.InfoFeedMsgHeader.MsgCode = 10232;
                    else
                        l_objCCILCROMSMsg.InfoFeedMsgHeader.MsgCode = 10234;

                    l_objCCILCROMSMsg.CCILRBICROMSProfileReq = new tagInfoFeedCCILRBICROMSProfileReq[50];
                }

                string l_strPrimaryKey = "";

                // The monitor key is built from segment 24, instrument 8, the FT code and the four
                // profile fields. It is trimmed wherever it is looked up, and a CreateKey failure
                // aborts the whole call.
                if (-1 == CCCILCROMSTouchlineInfo.CreateKey(24
                    , 8, l_objCCILCROMSProfile.FTCode
                    , l_objCCILCROMSProfile.InstrumentIdentifier, l_objCCILCROMSProfile.REPOIndicator
                    , l_objCCILCROMSProfile.SettlementIndicator, l_objCCILCROMSProfile.InstrumentIndicator
                    , ref l_strPrimaryKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSCntrlBCast()",
                        "CCCILCROMSTouchlineInfo.CreateKey() Failed.", 1);

                    return -1;
                }

                // Logging Functionality
                if (1 == f_nControlBCastType
                    || 3 == f_nControlBCastType)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strPrimaryKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                short l_nRequestForScrip = 0;

                // Type 3 first checks a key that is already tracked. If the key has no
                // market-depth instances yet, its existing fixed or non-fixed subscription is
                // deleted before the key is added again under type 3.
                if (3 == f_nControlBCastType)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strPrimaryKey.Trim()))
                    {
                        CControlBCastDetail l_objCControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[(object)l_strPrimaryKey.Trim()];

                        int l_nCount = 0;

                        l_objCControlBCastDetail.GetMarketDepthInstancesCount(ref l_nCount);

                        if (0 == l_nCount)
                        {
                            if (l_objCControlBCastDetail != null)
                            {
                                // l_nCount is reused here. From this point it holds the
                                // fixed-instance count, and in the else branch it is overwritten
                                // with the non-fixed count.
                                l_objCControlBCastDetail.GetFixedInstancesCount(ref l_nCount);

                                if (l_nCount > 0)
                                {
                                    System.Collections.ArrayList arr = new System.Collections.ArrayList();

                                    arr.Add(l_strPrimaryKey);

                                    // m_bIsMDAddSent stays true only for the duration of the
                                    // nested delete, so the monitor can tell that this delete
                                    // belongs to a type 3 add. It is cleared right after the call.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;

                                    // The return value of the nested delete is not checked, so a
                                    // failure there does not stop this add.
                                    ProcessCCILCROMSDelBcast(arr, 1);
                                    
                                    // A key with exactly one fixed instance adds one back to
                                    // m_nBCastSentForMarketWatch after its fixed subscription is
                                    // deleted.
                                    if (1 == l_nCount)
                                    {
                                        m_nBCastSentForMarketWatch++;
                                    }

                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    l_objCControlBCastDetail.GetNonFixedInstancesCount(ref l_nCount);

                                    if (l_nCount > 0)
                                    {
                                        System.Collections.ArrayList arr = new System.Collections.ArrayList();

                                        arr.Add(l_strPrimaryKey);

                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;

                                        // In this branch the key has non-fixed instances only, so
                                        // the nested delete is called with control type 2 instead
                                        // of 1.
                                        ProcessCCILCROMSDelBcast(arr, 2);

                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                    }

                    // Registers the type 3 instance. The monitor sets l_nRequestForScrip, which
                    // decides below whether this profile is packed into the message.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strPrimaryKey.Trim()
                        , f_nControlBCastType, 1, ref l_nRequestForScrip))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSCntrlBCast()",
                            "CheckAndAddScripInstances() Failed.", 1);

                        return -1;
                    }
                }

                // Types 1 and 2 register the instance first. If the key already has market-depth
                // instances, l_nRequestForScrip is forced to 1 so no request goes out for this
                // profile.
                if (1 == f_nControlBCastType
                    || 2 == f_nControlBCastType)
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strPrimaryKey.Trim()
                        , f_nControlBCastType, 1, ref l_nRequestForScrip))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSCntrlBCast()",
                            "CheckAndAddScripInstances() Failed.", 1);

                        return -1;
                    }

                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strPrimaryKey.Trim()))
                    {
                        CControlBCastDetail l_objCControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[(object)l_strPrimaryKey.Trim()];

                        int l_nCount = 0;

                        l_objCControlBCastDetail.GetMarketDepthInstancesCount(ref l_nCount);

                        if (l_nCount > 0)
                        {
                            l_nRequestForScrip = 1;
                        }
                    }
                }

                // Only profiles whose request flag stayed at 0 are packed into the batch and
                // counted as sent.
                if (l_nRequestForScrip == 0)
                {
                    // Each slot gets fresh fixed-size arrays: 21 bytes for the identifier and 5
                    // bytes for each indicator. Shorter source fields are zero-padded, and
                    // BlockCopy throws if a source field is longer.
                    l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].InstrumentIdentifier = new Byte[21];

                    l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].FTCode = l_objCCILCROMSProfile.FTCode;

                    l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].InstrumentIndicator = new Byte[5];

                    l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].SettlementIndicator = new Byte[5];

                    l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].REPOIndicator = new Byte[5];

                    Buffer.BlockCopy(l_objCCILCROMSProfile.InstrumentIdentifier,
                        0, l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].InstrumentIdentifier,
                        0, l_objCCILCROMSProfile.InstrumentIdentifier.Length);

                    Buffer.BlockCopy(l_objCCILCROMSProfile.InstrumentIndicator,
                        0, l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].InstrumentIndicator,
                        0, l_objCCILCROMSProfile.InstrumentIndicator.Length);

                    Buffer.BlockCopy(l_objCCILCROMSProfile.REPOIndicator,
                        0, l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].REPOIndicator,
                        0, l_objCCILCROMSProfile.REPOIndicator.Length);

                    Buffer.BlockCopy(l_objCCILCROMSProfile.SettlementIndicator,
                        0, l_objCCILCROMSMsg.CCILRBICROMSProfileReq[l_nBufferCounter].SettlementIndicator,
                        0, l_objCCILCROMSProfile.SettlementIndicator.Length);


                    l_nBufferCounter++;

                    m_nBCastSentItems++;
                }

                l_nProfileCounter++;

                // Flushes at 20 packed records or after the last profile, the same batching as
                // ProcessCCILCALLDelBCast. A final stretch with nothing packed sends no message.
                if (l_nBufferCounter >= 20
                    || l_nProfileCounter >= l_nLoopCount)
                {
                    if (l_nBufferCounter > 0)
                    {
                        l_objCCILCROMSMsg.NoOfRecords = l_nBufferCounter;

                        // The same trimming as in ProcessCCILCALLDelBCast applies: the full
                        // 50-slot size minus the unused slots, so 20 records give the fixed part
                        // plus 20 record sizes.
                        l_objCCILCROMSMsg.InfoFeedMsgHeader.MsgLength = (int)Marshal.SizeOf(l_objCCILCROMSMsg)
                            - 50 *
                            (int)Marshal.SizeOf(new tagInfoFeedCCILRBICROMSProfileReq())
                            + l_objCCILCROMSMsg.NoOfRecords * (int)Marshal.SizeOf(new
                            tagInfoFeedCCILRBICROMSProfileReq());


                        byte[] l_arrByteMessageBuffer = new byte[l_objCCILCROMSMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCCILCROMSMsg,
                            ref l_arrByteMessageBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                            return -1;
                        }

                        int l_nCommCliOperationToBePerformed = 100;

                        // The batch is sent only when the connection status is 1. Otherwise it is
                        // dropped without an error, while the monitor registrations made above
                        // remain in place.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()
                            && -1 == SendMessageToCommCliInterface(l_nCommCliOperationToBePerformed
                            , l_arrByteMessageBuffer, l_arrByteMessageBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSCntrlBCast()",
                                "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }

                    l_nBufferCounter = 0;
                }

                // Uses the same shared throttle as the CALL routine: a 100 ms pause after every 20
                // sent items while m_nBCastTotalItemsToBeProcess is still above the processed
                // count.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems
                    >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }
    }
}
