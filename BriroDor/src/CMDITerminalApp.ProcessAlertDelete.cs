/*
 * Removes a batch of alert subscriptions from the terminal's alert tables and then sends per-feed
 * delete requests for them. ProcessAlertDelete reads each key as '|'-separated fields. It takes a
 * segment and a sub-segment number from the first two fields and looks up the key's message type
 * in m_objHashAlertMsgType. A nested switch on segment, sub-segment and, for some feeds, message
 * type checks the user's privilege through m_objUserPrivilegesInfo. It then removes the key from
 * both m_objAlertInfoHashTable and m_objHashAlertMsgType and files it in one of many local
 * per-feed batch lists. After the loop, each non-empty batch goes in a fixed order to its own
 * delete-request method with DELETE_BCAST_MSG, and the method stops with -1 at the first failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common ;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_UI;
using TickerPlant_NCX;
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

using Microsoft.Win32;
using TordaVia;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
       

        /// <summary>
        /// Takes a list of alert key strings and returns 0 when every key has been handled and
        /// every batched request succeeded. It returns -1 when a strict privilege check refuses a
        /// key or when a batched request reports -1. Each key needs at least two '|'-separated
        /// fields, and the first two must parse as integers; otherwise Split indexing or
        /// Convert.ToInt32 throws, and nothing here catches it. An empty list leaves every batch
        /// empty, so no request is made and 0 comes back. Removal from both shared alert tables
        /// happens in the loop, before any request is sent.
        /// </summary>
        private short ProcessAlertDelete(System.Collections.ArrayList f_objArrayListKeys)
        {
            // Message type of the current key. It is read from m_objHashAlertMsgType before the
            // branches remove the key. Only some segments branch on it; the others delete the key
            // whatever type it has.
            int l_intMsgType;
            // Segment number from the key's first field. It starts at 0 but is overwritten for
            // every key before the outer switch reads it.
            int l_intSegment = 0;
            // Number from the key's second field. Despite its name, it selects the inner switch
            // case and is the second argument of most privilege checks.
            int l_intSymbol;
            // One batch list per feed and per message kind is declared from here on. A key enters
            // a batch only if it was still present in m_objAlertInfoHashTable and has just been
            // removed. Because the removal comes first, a repeated key in the input is batched
            // once. Each batch is handed to exactly one request method after the loop.
            System.Collections.ArrayList l_objArrayListBSEDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListMCXFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListMCXSpotDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNCDEXFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNCDEXSpotDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCOMEXFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNYMEXFAODeleteKeys = new System.Collections.ArrayList();
            // Holds BSE equity keys whose message type is BSE_UI.TYPE_GENIOI. It does not hold
            // keys from a separate BSE index segment, and it is sent through
            // ProcessBSEEQIndicesDelBCastRequest.
            System.Collections.ArrayList l_objArrayListBSEEQIndicesDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNSEEQDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNSEFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListMCXSEEQDeleteKeys = new System.Collections.ArrayList();
            // Filled from the MCXSX m_enumFnO sub-segment and drained by
            // ProcessMCXSEDERDelBCastRequest. Its name describes a different kind of key than the
            // branch that fills it.
            System.Collections.ArrayList l_objArrayListMCXSEEQDELIVERYMKTDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNSEWDMDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNSECORPBONDDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNCXFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNCXIRDDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListPRECIOUSMETALDeleteKeys = new System.Collections.ArrayList();
            // Holds NSE equity keys whose message type is the literal 2. It is drained by
            // ProcessNSEEQIndicesDeleteBCastRequest.
            System.Collections.ArrayList l_objArrayListNSEEQindicesDeleteKeys = new System.Collections.ArrayList();
            // Holds MCXSX equity keys whose message type is the literal 2, separate from the MCXSX
            // equity quote batch.
            System.Collections.ArrayList l_objArrayListMCXSEEQindicesDeleteKeys = new System.Collections.ArrayList();
            // Holds NCDEX spot keys whose message type is NCDEX_UI.TYPE_MARKETINDEX.
            System.Collections.ArrayList l_objArrayListNCDEXSpotindicesDeleteKeys = new System.Collections.ArrayList();
            // Holds NCDEX FAO keys whose message type is NCDEX_UI.TYPE_MARKETINDEX.
            System.Collections.ArrayList l_objArrayListNCDEXFAOindicesDeleteKeys = new System.Collections.ArrayList();
            // Holds MCX FAO keys whose message type is MCX_UI.TYPE_MARKETINDEX.
            System.Collections.ArrayList l_objArrayListMCXFAOindicesDeleteKeys = new System.Collections.ArrayList();
            // Holds MCX spot keys whose message type is MCX_UI.TYPE_MARKETINDEX.
            System.Collections.ArrayList l_objArrayListMCXSpotindicesDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListIntlForexFwdInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListIntlForexSpotInstDeleteKeys = new System.Collections.ArrayList();
            // The six TP contributor batches are selected by the literal sub-segments 2, 1, 3, 5,
            // 4 and 6, in declaration order from here.
            System.Collections.ArrayList l_objArrayListTPContributorForexFwdInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTPContributorForexSpotInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTPContributorCrossCurrencyInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTPContributorForexMIFinalFixingDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTPContributorForexMIIntraDayDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTPContributorForexTDRDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListLMEMetalDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListLMEPlasticDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListLMESteelDeleteKeys = new System.Collections.ArrayList();
            // Filled by the lenient MCXSX branch for literal sub-segment 1.
            System.Collections.ArrayList l_objArrayListMCXSEFADeleteKeys = new System.Collections.ArrayList();
            // Filled by the lenient MCXSX branch for literal sub-segment 2.
            System.Collections.ArrayList l_objArrayListMCXSEIRDDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCCILRBINDSOMDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCCILRBINDSCALLMONEYDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCCILCBLODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCCILREPODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCCILFOREXSpotDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCCILCALLDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCCILCROMSDeleteKeys = new System.Collections.ArrayList();
            // Filled only from the Money_Market.FLOATING_RATE_SEG sub-segment, and only when the
            // privilege check returns exactly 1.
            System.Collections.ArrayList l_objArrayListMoneyMarketDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTullettForexFwdInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTullettForexSpotInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTullettMMInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTullettBondInstDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListTullettForexOptionDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListFIMMDABenchmarkIndexDeleteKeys = new System.Collections.ArrayList();
            // Takes every sub-segment of the global indices segment, because that segment has no
            // inner switch.
            System.Collections.ArrayList l_objArrayListGlobalIndicesDeleteKeys = new System.Collections.ArrayList();
            // Filled from sub-segment 4 of segment 47.
            System.Collections.ArrayList l_objArrayListGeneralFeedDeleteKeys = new System.Collections.ArrayList();
            // Filled from both sub-segment 5 and sub-segment 8 of segment 47, so both groups go
            // out in one ProcessGeneralFeedMoneyMarketsDelBCastRequest call.
            System.Collections.ArrayList l_objArrayListGeneralFeedMMDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListGeneralFeedCMDTYDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListSGXFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListICEFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListICECOMMODITYDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListICEEUROPEFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListICEEUROPECOMMODITYDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListNMCEFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCBOTFXIDXDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCBOTCOMMODITYDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCMECURFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCMECURIRDDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListBURSAMALAYSIACOMMODITYFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListBURSAMALAYSIACOMMODITYSPREADDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListBURSAMALAYSIAFINANCIALFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListBURSAMALAYSIAFINANCIALSPREADDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListSMXFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListDGCXFAODeleteKeys = new System.Collections.ArrayList();
            // Holds DGCX m_enumForex keys whose message type is the literal 7.
            System.Collections.ArrayList l_objArrayListDGCXFNODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListLIFFEFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListBFXFAODeleteKeys = new System.Collections.ArrayList();
            // Holds BFX sub-segment 1 keys whose message type is the literal 3.
            System.Collections.ArrayList l_objArrayListBFXFAOINDICESDeleteKeys = new System.Collections.ArrayList();
            // Holds GBOT m_enumFAO keys whose message type is the literal 3.
            System.Collections.ArrayList l_objArrayListGBOTFAOINDICESDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListGBOTFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListBCXFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListBSEINXDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListECOINDWorldDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListECOINDIndianDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListDCEFAODeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListCSEEQDeleteKeys = new System.Collections.ArrayList();
            // Holds CSE market keys whose message type is CSEMarketPrint.TYPE_GENIOI.
            System.Collections.ArrayList l_objArrayListCSEEQIndexDeleteKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList l_objArrayListACEFAODeleteKeys = new System.Collections.ArrayList();

            // Keys are handled one at a time in input order. A foreach with the declared type
            // string casts each element, so a non-string element in the ArrayList throws
            // InvalidCastException. When a strict privilege check returns -1, every key handled
            // before it has already left both tables, and no batch request has been sent.
            foreach (string l_strKey in f_objArrayListKeys)
            {
                // Splits on every '|'. A key such as "5|1|ABC" yields three parts, and only the
                // first two are read here. The whole unsplit key stays the identity used for table
                // lookups and batch entries.
                string[] l_strArrayScrip = l_strKey.Split('|');
                // For "5|1|ABC" this gives 5. A non-numeric first field throws FormatException,
                // which propagates out of the method.
                l_intSegment = Convert.ToInt32(l_strArrayScrip[0]);
                // Gives 1 for the example. A key with no '|' splits into a single part, so reading
                // index 1 throws IndexOutOfRangeException.
                l_intSymbol = Convert.ToInt32(l_strArrayScrip[1]);
                // This read must come before any Remove call below, or the type would be lost. If
                // the lookup yields null, Convert.ToInt32 returns 0, and the key is then handled
                // as message type 0 by any branch that switches on type.
                l_intMsgType = Convert.ToInt32(m_objHashAlertMsgType[l_strKey]);

                // Outer dispatch on segment. A segment with no case here, or a sub-segment with no
                // inner case, gets no privilege check and no removal. Such keys stay in both
                // tables and do not affect the return value.
                switch (l_intSegment)
                {
                    // BSE handles only the equity sub-segment and branches on message type inside
                    // it. Quotes go to the BSE batch, TYPE_GENIOI keys go to the BSE indices
                    // batch, and any other type is left untouched with no privilege check.
                    case (int)ExchangeSegments.eBSE:
                        switch (l_intSymbol)
                        {
                            case (int)BSE_UI.m_enumEq:
                                switch (l_intMsgType)
                                {
                                    // Quote alerts need the BSE equity privilege. A result of 0
                                    // logs an error and returns -1 at once, abandoning the
                                    // remaining keys and every batch request.
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eBSE, (int)BSE_UI.m_enumEq) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                                     "IsUserPrivilegesAllowed() for BSE Failed.", CUIGlobals.ERROR_MSG);
                                            return -1;
                                        }
                                        // ContainsKey skips keys that are not in the alert table,
                                        // for example a second copy of a key already handled in
                                        // this call, so nothing is removed or batched twice.
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            // The key leaves both tables before it is batched, and
                                            // the request for it only runs after the loop has
                                            // finished with every key.
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListBSEDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // For TYPE_GENIOI the check fails only when both the BSE
                                    // m_enumMt and the m_enumEq privilege return 0. Holding either
                                    // one is enough for the delete to go ahead.
                                    case (int)BSE_UI.TYPE_GENIOI:
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eBSE, (int)BSE_UI.m_enumMt) == 0 && m_objUserPrivilegesInfo.
                                        IsUserPrivilegesAllowed((int)ExchangeSegments.eBSE,
                                                    (int)BSE_UI.m_enumEq) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                                     "IsUserPrivilegesAllowed() for BSE Failed.", CUIGlobals.ERROR_MSG);
                                            return -1;
                                        }
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            // These index-type keys are sent later by
                                            // ProcessBSEEQIndicesDelBCastRequest, not with the BSE
                                            // equity quotes.
                                            l_objArrayListBSEEQIndicesDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // MCX checks the sub-segment privilege before it looks at the message type. A
                    // denied FAO or spot privilege therefore aborts the whole call even for a key
                    // whose type would not have been deleted.
                    case (int)ExchangeSegments.eMCX:
                        switch (l_intSymbol)
                        {
                            case (int)MCX_UI.m_enumFao:
                                // Strict check for MCX FAO: a result of 0 logs and returns -1.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                    (int)ExchangeSegments.eMCX, (int)MCX_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() for MCX FUTURE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                // Inside FAO, quotes and TYPE_MARKETINDEX keys go to separate
                                // batches, and each batch has its own request method. Other
                                // message types fall through untouched.
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListMCXFAODeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // MCX FAO index-type keys are later passed to
                                    // ProcessMCXFAOIndicesDelBCastRequest.
                                    case (int)MCX_UI.TYPE_MARKETINDEX:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListMCXFAOindicesDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                            // Same pattern for MCX spot, checked against the m_enumSpot privilege.
                            case (int)MCX_UI.m_enumSpot:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                    (int)ExchangeSegments.eMCX, (int)MCX_UI.m_enumSpot) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for MCX SPOT Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListMCXSpotDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // MCX spot index-type keys go to the spot indices batch, which
                                    // ProcessMCXSpotIndicesDelBCastRequest handles.
                                    case (int)MCX_UI.TYPE_MARKETINDEX:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListMCXSpotindicesDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // NCDEX mirrors MCX. The sub-segment privilege comes first, then quotes and
                    // TYPE_MARKETINDEX keys go to the plain batch and the indices batch
                    // respectively.
                    case (int)ExchangeSegments.eNCDEX:
                        switch (l_intSymbol)
                        {
                            case (int)NCDEX_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                    (int)ExchangeSegments.eNCDEX, (int)NCDEX_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NCDEX FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListNCDEXFAODeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // NCDEX FAO index-type keys are later sent by
                                    // ProcessNCDEXFAOIndicesDelBCastRequest.
                                    case (int)NCDEX_UI.TYPE_MARKETINDEX:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListNCDEXFAOindicesDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                            // NCDEX spot needs the m_enumSpot privilege, and a denial aborts with
                            // -1.
                            case (int)NCDEX_UI.m_enumSpot:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                    (int)ExchangeSegments.eNCDEX, (int)NCDEX_UI.m_enumSpot) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NCDEX SPOT Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListNCDEXSpotDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // NCDEX spot index-type keys are sent by
                                    // ProcessNCDEXSpotIndicesDelBCastRequest.
                                    case (int)NCDEX_UI.TYPE_MARKETINDEX:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListNCDEXSpotindicesDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // COMEX accepts only the FAO sub-segment and, unlike MCX, ignores the message
                    // type. Any stored type for such a key is removed into the one COMEX batch.
                    case (int)ExchangeSegments.eCOMEX:
                        switch (l_intSymbol)
                        {
                            case (int)COMEX_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCOMEX, (int)COMEX_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for COMEX FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCOMEXFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // NYMEX follows the COMEX pattern: FAO sub-segment only, strict privilege
                    // check, no message-type branch.
                    case (int)ExchangeSegments.eNYMEX:
                        switch (l_intSymbol)
                        {
                            case (int)NYMEX_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eNYMEX, (int)NYMEX_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NYMEX FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListNYMEXFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // NSE equity branches on message type first and checks the privilege inside
                    // each type. The other NSE sub-segments check their own privilege and ignore
                    // the type.
                    case (int)ExchangeSegments.eNSE:
                        switch (l_intSymbol)
                        {
                            case (int)NSE_UI.m_enumEq:
                                switch (l_intMsgType)
                                {
                                    // NSE equity quotes need the NSE m_enumEq privilege, and a 0
                                    // result aborts with -1.
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eNSE, (int)NSE_UI.m_enumEq) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                                    "IsUserPrivilegesAllowed()for NSE EQUITY Failed.", CUIGlobals.ERROR_MSG);
                                            return -1;
                                        }
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListNSEEQDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // Message type 2 is matched as a literal. Deletion is refused
                                    // only when both the NSE equity privilege and the privilege
                                    // for the literal sub-segment 7 return 0, so either one
                                    // suffices.
                                    case 2:
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eNSE, (int)NSE_UI.m_enumEq) == 0 && m_objUserPrivilegesInfo.
                                        IsUserPrivilegesAllowed((int)ExchangeSegments.eNSE, 7) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                                    "IsUserPrivilegesAllowed()for NSE EQUITY Failed.", CUIGlobals.ERROR_MSG);
                                            return -1;
                                        }
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            // These keys are later passed to
                                            // ProcessNSEEQIndicesDeleteBCastRequest rather than
                                            // the NSE equity request.
                                            l_objArrayListNSEEQindicesDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                            // NSE FAO keys of any message type go to one batch once the m_enumFao
                            // privilege holds.
                            case (int)NSE_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                    (int)ExchangeSegments.eNSE, (int)NSE_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NSE DERIVATIVE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListNSEFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // NSE m_enumWdm keys are checked against their own privilege and go to
                            // the WDM batch.
                            case (int)NSE_UI.m_enumWdm:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                    (int)ExchangeSegments.eNSE, (int)NSE_UI.m_enumWdm) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NSE DERIVATIVE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListNSEWDMDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // NSE m_enumCorpBond keys are checked against their own privilege and
                            // go to the corporate bond batch.
                            case (int)NSE_UI.m_enumCorpBond:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                    (int)ExchangeSegments.eNSE, (int)NSE_UI.m_enumCorpBond) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NSE DERIVATIVE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListNSECORPBONDDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // NCX has two strict sub-segments, m_enumFao and m_enumIrd, each with its own
                    // privilege check and batch. The message type is not examined.
                    case (int)ExchangeSegments.eNCX:
                        switch (l_intSymbol)
                        {
                            case (int)NCX_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eNCX, (int)NCX_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NCX  DERIVATIVE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListNCXFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // NCX IRD keys are drained later by ProcessNCXIRDDelBCastRequest.
                            case (int)NCX_UI.m_enumIrd:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eNCX, (int)NCX_UI.m_enumIrd) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NCX  IRD Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListNCXIRDDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // The precious metal segment accepts only PreciousMetalSegment.m_enumMPM and
                    // applies a strict privilege check.
                    case (int)ExchangeSegments.ePM:
                        switch (l_intSymbol)
                        {
                            case (int)PreciousMetalSegment.m_enumMPM:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.ePM, (int)PreciousMetalSegment.m_enumMPM) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for PRECIOUSMETAL Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListPRECIOUSMETALDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // International forex splits forward and spot instruments into two batches,
                    // and each needs its own privilege.
                    case (int)ExchangeSegments.eINTL_FOREX:
                        switch (l_intSymbol)
                        {
                            case (int)INTL_FOREX_UI.INTL_FOREX_FORWARD_INST:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eINTL_FOREX, (int)INTL_FOREX_UI.INTL_FOREX_FORWARD_INST) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for INTL_FOREX_FORWARD_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListIntlForexFwdInstDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Spot instrument keys are drained by
                            // ProcessIntlFOREXSpotDelBCastRequest.
                            case (int)INTL_FOREX_UI.INTL_FOREX_SPOT_INST:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eINTL_FOREX, (int)INTL_FOREX_UI.INTL_FOREX_SPOT_INST) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()INTL_FOREX_SPOT_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListIntlForexSpotInstDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // The LME cases compare against constants from three different types:
                    // LMEMetal, LMEPlastics and LMESteels. Case labels in one switch must differ,
                    // so those three values are distinct.
                    case (int)ExchangeSegments.eLME:
                        switch (l_intSymbol)
                        {
                            case (int)LMEMetal.m_enumMetal:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eLME, (int)LMEMetal.m_enumMetal) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() for LMEMetal Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListLMEMetalDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // LME plastic keys need the m_enumPlastic privilege.
                            case (int)LMEPlastics.m_enumPlastic:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eLME, (int)LMEPlastics.m_enumPlastic) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() for LMEPlastic Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListLMEPlasticDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // LME steel keys need the m_enumSteel privilege.
                            case (int)LMESteels.m_enumSteel:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eLME, (int)LMESteels.m_enumSteel) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() for LMESteel Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListLMESteelDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // Contributor sub-segments are the literal numbers 1 to 6, and each is checked
                    // against the privilege for the same number. The cases are listed out of
                    // numeric order, which a switch does not depend on.
                    case (int)ExchangeSegments.eTPCONTRIBUTORS:
                        switch (l_intSymbol)
                        {
                            // Sub-segment 2 feeds the contributor forward batch, sent by
                            // ProcessTPContributorFOREXFwdDelBCastRequest.
                            case 2:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eTPCONTRIBUTORS, 2) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListTPContributorForexFwdInstDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Sub-segment 1 feeds the contributor spot batch, sent by
                            // ProcessTPContributorFOREXSpotDelBCastRequest.
                            case 1:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eTPCONTRIBUTORS, 1) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListTPContributorForexSpotInstDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Sub-segment 3 feeds the cross-currency batch, sent by
                            // ProcessTPContributorCrossCurrencyDelBCast.
                            case 3:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eTPCONTRIBUTORS, 3) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListTPContributorCrossCurrencyInstDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Sub-segment 5 feeds the intraday batch, which goes to
                            // ProcessTPContributorFOREXMIOISDelBCast.
                            case 5:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eTPCONTRIBUTORS, 5) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListTPContributorForexMIIntraDayDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Sub-segment 4 feeds the final-fixing batch, which goes to
                            // ProcessTPContributorFOREXMIFORDelBCast.
                            case 4:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eTPCONTRIBUTORS, 4) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListTPContributorForexMIFinalFixingDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Sub-segment 6 feeds the TDR batch, which goes to
                            // ProcessTPContributorFOREXTDRDelBCast.
                            case 6:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)ExchangeSegments.eTPCONTRIBUTORS, 6) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListTPContributorForexTDRDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // MCXSX mixes two styles. The m_enumEq and m_enumFnO cases abort on a denied
                    // privilege, while the literal cases 1 and 2 quietly skip the key. Case labels
                    // must differ, so m_enumEq and m_enumFnO are neither 1 nor 2.
                    case (int)ExchangeSegments.eMCXSX:
                        switch (l_intSymbol)
                        {
                            case (int)MCXSX_UI.m_enumEq:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eMCXSX, (int)MCXSX_UI.m_enumEq) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for MCXSE EQUITY Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                // SCRIP_QUOTE and the literal 2 are both labels here, so they
                                // differ. Quotes go to the equity batch and type 2 goes to the
                                // equity indices batch.
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListMCXSEEQDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    case 2:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListMCXSEEQindicesDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                            // MCXSX m_enumFnO keys of any message type go to the batch drained by
                            // ProcessMCXSEDERDelBCastRequest.
                            case (int)MCXSX_UI.m_enumFnO:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eMCXSX, (int)MCXSX_UI.m_enumFnO) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for MCXSE DERIVATIVE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListMCXSEEQDELIVERYMKTDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Lenient branch: only a privilege result of exactly 1 allows
                            // deletion. Any other result, including 0, leaves the key in both
                            // tables without logging or changing the return value.
                            case 1:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eMCXSX, 1))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListMCXSEFADeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                            // Same lenient rule for literal sub-segment 2, whose keys go to the
                            // IRD batch.
                            case 2:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eMCXSX, 2))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListMCXSEIRDDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    // CCIL has seven forward segments. Each has a strict privilege check against
                    // its own CCILFORWARDSEGMENTS value and its own batch, and none looks at the
                    // message type.
                    case (int)ExchangeSegments.eCCIL:
                        switch (l_intSymbol)
                        {
                            // CCILFORWARDSEGMENTS.RBI_NDS keys are drained by
                            // ProcessCCILRBINDSOMDelBcast.
                            case (int)CCILFORWARDSEGMENTS.RBI_NDS :
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCCIL, (int)CCILFORWARDSEGMENTS.RBI_NDS) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CCIL_RBINDSOM_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCCILRBINDSOMDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Call-money keys are drained by ProcessCCILRBINDSCALLMONEYDelBCast.
                            case (int)CCILFORWARDSEGMENTS.RBI_NDS_CALL_MONEY:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCCIL, (int)CCILFORWARDSEGMENTS.RBI_NDS_CALL_MONEY) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CCIL_RBI_NDS_CALL_MONEY_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCCILRBINDSCALLMONEYDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // CBLO keys are drained by ProcessCCILCBLODelBCast.
                            case (int)CCILFORWARDSEGMENTS.CBLO:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCCIL, (int)CCILFORWARDSEGMENTS.CBLO) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CCIL_CBLO_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCCILCBLODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // REPO keys are drained by ProcessCCILREPODelBCast.
                            case (int)CCILFORWARDSEGMENTS.REPO:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCCIL, (int)CCILFORWARDSEGMENTS.REPO) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CCIL_REPO_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCCILREPODeleteKeys.Add(l_strKey);
                                }
                                break;

                            // CCIL forex spot keys are drained by ProcessCCILFOREXSpotDelBCast.
                            case (int)CCILFORWARDSEGMENTS.FOREX_SPOT:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCCIL, (int)CCILFORWARDSEGMENTS.FOREX_SPOT) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CCIL_FOREX_SPOT_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCCILFOREXSpotDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // CALL keys are drained by ProcessCCILCALLDelBCast.
                            case (int)CCILFORWARDSEGMENTS.CALL:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCCIL, (int)CCILFORWARDSEGMENTS.CALL) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CCIL_CALL_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCCILCALLDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // CROMS keys are drained by ProcessCCILCROMSDelBcast.
                            case (int)CCILFORWARDSEGMENTS.CROMS:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCCIL, (int)CCILFORWARDSEGMENTS.CROMS) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CCIL_CROMS_INST Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCCILCROMSDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // The money market segment handles only FLOATING_RATE_SEG, and it is lenient:
                    // a privilege result other than 1 skips the key silently.
                    case (int)ExchangeSegments.eMONEY_MARKET:
                        switch (l_intSymbol)
                        {
                            case (int)Money_Market.FLOATING_RATE_SEG:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eMONEY_MARKET, (int)Money_Market.FLOATING_RATE_SEG))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListMoneyMarketDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    // All five Tullett sub-segments are lenient. Each needs a privilege result of
                    // exactly 1, and a denied key simply stays in both tables.
                    case (int)ExchangeSegments.eTULLETT_PRIME:
                        switch (l_intSymbol)
                        {
                            case (int)Tullett_UI.TULLETT_FOREX_FORWARD_INST:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eTULLETT_PRIME, (int)Tullett_UI.TULLETT_FOREX_FORWARD_INST))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListTullettForexFwdInstDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;

                            // Spot instrument keys go to the batch drained by
                            // ProcessTullettFOREXSpotDelBCastRequest.
                            case (int)Tullett_UI.TULLETT_FOREX_SPOT_INST:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eTULLETT_PRIME, (int)Tullett_UI.TULLETT_FOREX_SPOT_INST))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListTullettForexSpotInstDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;

                            // Money-market instrument keys go to the batch drained by
                            // ProcessTulletMMDelBCastRequest.
                            case (int)Tullett_UI.TULLETT_MM_INST:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eTULLETT_PRIME, (int)Tullett_UI.TULLETT_MM_INST))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListTullettMMInstDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;

                            // Bond instrument keys go to the batch drained by
                            // ProcessTullettBondDelBCastRequest.
                            case (int)Tullett_UI.TULLETT_BOND_INST:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eTULLETT_PRIME, (int)Tullett_UI.TULLETT_BOND_INST))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListTullettBondInstDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;

                            // FX option keys go to the batch drained by
                            // ProcessTulletFXOptionDelBCastRequest.
                            case (int)Tullett_UI.TULLETT_FXOPTION_INST:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eTULLETT_PRIME, (int)Tullett_UI.TULLETT_FXOPTION_INST))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListTullettForexOptionDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    // FIMMDA accepts only the BENCHMARKSYMBOL sub-segment.
                    case (int)ExchangeSegments.eFIMMDA:
                        switch (l_intSymbol)
                        {
                            case (int)FIMMDA_UI.BENCHMARKSYMBOL:
                                // The privilege check passes the fixed arguments 26 and 2, not
                                // numbers taken from the key. A 0 result aborts with -1.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for FIMMDA Benchmark Index Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListFIMMDABenchmarkIndexDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;

                    // Global indices has no inner switch, so every sub-segment is accepted.
                    case (int)ExchangeSegments.eGLOBALINDICES:
                        // The privilege is looked up with the fixed segment 42 and the key's own
                        // sub-segment, so each sub-segment is authorised on its own. A denial
                        // aborts with -1.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(42, l_intSymbol) == 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                                "IsUserPrivilegesAllowed()for GlobalIndices  Failed.", CUIGlobals.ERROR_MSG);
                            return -1;
                        }
                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                        {
                            m_objAlertInfoHashTable.Remove(l_strKey);
                            m_objHashAlertMsgType.Remove(l_strKey);
                            l_objArrayListGlobalIndicesDeleteKeys.Add(l_strKey);
                        }
                        break;
                    // SGX accepts only m_enumFAO, with a strict check and no message-type branch.
                    case (int)ExchangeSegments.eSGX:
                        switch (l_intSymbol)
                        {
                            case (int)SGX_UI.m_enumFAO:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eSGX, (int)SGX_UI.m_enumFAO) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for SGX FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListSGXFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // Segment 47 is matched by literal value. Its branches allow deletion for any
                    // nonzero privilege result, so a result of 2 deletes here but would be skipped
                    // by the == 1 branches elsewhere. A 0 result skips the key quietly.
                    case 47:
                        switch (l_intSymbol)
                        {
                            // Sub-segment 4 keys go to the batch sent by
                            // ProcessGeneralFeedRBIRefRateDelBCastRequest.
                            case 4:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 4) != 0)
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListGeneralFeedDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                            // Sub-segment 5 keys go to the batch sent by
                            // ProcessGeneralFeedMoneyMarketsDelBCastRequest.
                            case 5:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 5) != 0)
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListGeneralFeedMMDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                            // Sub-segment 8 is checked against its own privilege, but its keys
                            // join the same batch as sub-segment 5.
                            case 8:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 8) != 0)
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListGeneralFeedMMDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    // ICE sub-segments are the literals 1 to 4. Each has a strict check on the
                    // same number and its own batch.
                    case (int)ExchangeSegments.eICE:
                        switch (l_intSymbol)
                        {
                            case 1:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eICE, 1) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for ICE FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListICEFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // ICE sub-segment 2 keys go to the commodity batch.
                            case 2:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eICE, 2) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for ICE COMMODITY Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListICECOMMODITYDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // ICE sub-segment 3 keys go to the Europe FAO batch.
                            case 3:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eICE, 3) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for ICE EUROPE FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListICEEUROPEFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // ICE sub-segment 4 keys go to the Europe commodity batch.
                            case 4:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eICE, 4) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for ICE EUROPE COMMODITY Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListICEEUROPECOMMODITYDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // CBOT has two strict sub-segments, m_enumFXIDX and m_enumCOMMODITY, each with
                    // its own batch.
                    case (int)ExchangeSegments.eCBOT:
                        switch (l_intSymbol)
                        {
                            case (int)CBOT_UI.m_enumFXIDX:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCBOT, (int)CBOT_UI.m_enumFXIDX) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CBOT FXIDX Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCBOTFXIDXDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // CBOT commodity keys are later passed to
                            // ProcessCBOTCommodityDelBCastRequest.
                            case (int)CBOT_UI.m_enumCOMMODITY:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCBOT, (int)CBOT_UI.m_enumCOMMODITY) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CBOT FXIDX Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCBOTCOMMODITYDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // NMCE accepts only m_enumFao, with a strict check.
                    case (int)ExchangeSegments.eNMCE:
                        switch (l_intSymbol)
                        {
                            case (int)NMCE_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eNMCE, (int)NMCE_UI.m_enumFao)
                                                    == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for NMCE FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListNMCEFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // CME splits m_enumFao and m_enumIrd into two batches, each with a strict
                    // check.
                    case (int)ExchangeSegments.eCME:
                        switch (l_intSymbol)
                        {
                            case (int)CME_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCME, (int)CME_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CME CURFAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCMECURFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // CME IRD keys are drained by ProcessCMECURIRDDelBcastRequest.
                            case (int)CME_UI.m_enumIrd:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCME, (int)CME_UI.m_enumIrd) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CME CURIRD Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListCMECURIRDDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // The four BURSA sub-segments are commodity FAO, commodity spread, financial
                    // FAO and financial spread. Each is strict and each has its own batch and
                    // request method.
                    case (int)ExchangeSegments.eBURSA:
                        switch (l_intSymbol)
                        {
                            case (int)BM_UI.m_enumCommodityFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eBURSA, (int)BM_UI.m_enumCommodityFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for BURSAMALAYSIA COMMODITY FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListBURSAMALAYSIACOMMODITYFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Commodity spread keys are sent through
                            // ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest.
                            case (int)BM_UI.m_enumCommoditySpread:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eBURSA, (int)BM_UI.m_enumCommoditySpread) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for BURSAMALAYSIA COMMODITY SPREAD Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListBURSAMALAYSIACOMMODITYSPREADDeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Financial FAO keys are sent through
                            // ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest.
                            case (int)BM_UI.m_enumFinancialFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eBURSA, (int)BM_UI.m_enumFinancialFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for BURSAMALAYSIA FINANCIAL FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListBURSAMALAYSIAFINANCIALFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                            // Financial spread keys are sent through
                            // ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest.
                            case (int)BM_UI.m_enumFinancialSpread:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eBURSA, (int)BM_UI.m_enumFinancialSpread) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for BURSAMALAYSIA FINANCIAL SPREAD Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListBURSAMALAYSIAFINANCIALSPREADDeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // SMX accepts only m_enumFAO, with a strict check.
                    case (int)ExchangeSegments.eSMX :
                        switch (l_intSymbol)
                        {
                            case (int)SMX_UI.m_enumFAO:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eSMX, (int)SMX_UI.m_enumFAO) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for SMX FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListSMXFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // DGCX checks the privilege per sub-segment before the message type. Future
                    // keys are deleted only for quotes and forex keys only for message type 7. Any
                    // other type passes through untouched after the privilege has already been
                    // checked.
                    case (int)ExchangeSegments.eDGCX:
                        switch (l_intSymbol)
                        {
                            case (int)DGCX_UI.m_enumFuture:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eDGCX, (int)DGCX_UI.m_enumFuture) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() for DGCX FUTURE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListDGCXFAODeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                            // A denied m_enumForex privilege aborts with -1 even when the key's
                            // type is not 7.
                            case (int)DGCX_UI.m_enumForex:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                 (int)ExchangeSegments.eDGCX, (int)DGCX_UI.m_enumForex) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() for DGCX FUTURE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                switch (l_intMsgType)
                                {
                                    // Literal message type 7 is the only type removed for DGCX
                                    // forex keys.
                                    case 7:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListDGCXFNODeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;

                        }
                        break;
                    // LIFFE accepts only m_enumFao, with a strict check.
                    case (int)ExchangeSegments.eLIFFE:
                        switch (l_intSymbol)
                        {
                            case (int)LIFFE_UI.m_enumFao:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eLIFFE, (int)LIFFE_UI.m_enumFao) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for LIFFE FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListLIFFEFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // BFX handles only the literal sub-segment 1.
                    case (int)ExchangeSegments.eBFX:
                        switch (l_intSymbol)
                        {
                            case 1:
                                switch (l_intMsgType)
                                {
                                    // Quote keys need the BFX privilege for sub-segment 1.
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                            (int)ExchangeSegments.eBFX, 1) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                                    "IsUserPrivilegesAllowed()for BFX FAO Failed.", CUIGlobals.ERROR_MSG);
                                            return -1;
                                        }
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListBFXFAODeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // Message type 3 keys are removed and batched without any
                                    // privilege check.
                                    case 3:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListBFXFAOINDICESDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // GBOT follows the BFX layout under m_enumFAO. Quotes are privilege-checked,
                    // and type 3 keys are removed without a check.
                    case (int)ExchangeSegments.eGBOT:
                        switch (l_intSymbol)
                        {
                            case (int)GBOT_UI.m_enumFAO:
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                            (int)ExchangeSegments.eGBOT, (int)GBOT_UI.m_enumFAO) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                                    "IsUserPrivilegesAllowed()for GBOT FAO Failed.", CUIGlobals.ERROR_MSG);
                                            return -1;
                                        }
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListGBOTFAODeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    // These go to the GBOT indices batch, which is sent before the
                                    // plain GBOT FAO batch.
                                    case 3:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListGBOTFAOINDICESDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    // BCX accepts only m_enumFAO and is lenient: only a privilege result of
                    // exactly 1 deletes.
                    case (int)ExchangeSegments.eBCX:
                        switch (l_intSymbol)
                        {
                            case (int)BCX_UI.m_enumFAO:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eBCX, (int)BCX_UI.m_enumFAO))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListBCXFAODeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    // BSEINX accepts only m_enumMarket and is lenient in the same way.
                    case (int)ExchangeSegments.eBSEINX:
                        switch (l_intSymbol)
                        {
                            case (int)BSEINX_UI.m_enumMarket:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eBSEINX, (int)BSEINX_UI.m_enumMarket))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListBSEINXDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    // ECOIND uses the literal sub-segments 2 and 1, both lenient. Sub-segment 2
                    // feeds the world batch and 1 feeds the Indian batch.
                    case (int)ExchangeSegments.eECOIND:
                        switch (l_intSymbol)
                        {
                            case 2:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eECOIND, 2))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListECOINDWorldDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                            case 1:
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)ExchangeSegments.eECOIND, 1))
                                {
                                    if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                    {
                                        m_objAlertInfoHashTable.Remove(l_strKey);
                                        m_objHashAlertMsgType.Remove(l_strKey);
                                        l_objArrayListECOINDIndianDeleteKeys.Add(l_strKey);
                                    }
                                }
                                break;
                        }
                        break;
                    // DCE accepts only m_enumFAO, with a strict check.
                    case (int)ExchangeSegments.eDCE:
                        switch (l_intSymbol)
                        {
                            case (int)DCE_UI.m_enumFAO:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eDCE, (int)DCE_UI.m_enumFAO) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for DCE FAO Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                {
                                    m_objAlertInfoHashTable.Remove(l_strKey);
                                    m_objHashAlertMsgType.Remove(l_strKey);
                                    l_objArrayListDCEFAODeleteKeys.Add(l_strKey);
                                }
                                break;
                        }
                        break;
                    // CSE checks the m_enumMarket privilege once, then splits by message type.
                    // Quotes go to the equity batch and CSEMarketPrint.TYPE_GENIOI keys go to the
                    // index batch.
                    case (int)ExchangeSegments.eCSE:
                        switch (l_intSymbol)
                        {
                            case (int)CSE_UI.m_enumMarket:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eCSE, (int)CSE_UI.m_enumMarket) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed()for CSE EQUITY Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListCSEEQDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                    case (int)CSEMarketPrint.TYPE_GENIOI:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListCSEEQIndexDeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // ACE checks the m_enumFAO privilege and then removes only quote keys. Other
                    // message types remain in both tables.
                    case (int)ExchangeSegments.eACE:
                        switch (l_intSymbol)
                        {
                            case (int)ACE_UI.m_enumFAO:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)ExchangeSegments.eACE, (int)ACE_UI.m_enumFAO) == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                                            "IsUserPrivilegesAllowed() for ACE FUTURE Failed.", CUIGlobals.ERROR_MSG);
                                    return -1;
                                }
                                switch (l_intMsgType)
                                {
                                    case (int)CUIGlobals.SCRIP_QUOTE:
                                        if (m_objAlertInfoHashTable.ContainsKey(l_strKey))
                                        {
                                            m_objAlertInfoHashTable.Remove(l_strKey);
                                            m_objHashAlertMsgType.Remove(l_strKey);
                                            l_objArrayListACEFAODeleteKeys.Add(l_strKey);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            // From here each batch that holds at least one key is passed whole, with
            // DELETE_BCAST_MSG, to its own request method. Empty batches make no call. Only a
            // return of exactly -1 counts as failure; any other value continues the sequence.
            if (l_objArrayListBSEDeleteKeys.Count > 0)
                if (-1 == ProcessBSEEQDelBCastRequest(l_objArrayListBSEDeleteKeys, DELETE_BCAST_MSG))
                {
                    // On failure the error is logged and -1 is returned. Later batches in this
                    // sequence are not sent, though their keys already left both alert tables in
                    // the loop.
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBSEEQDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // First MCX request: FAO quote keys only. The MCX index-type batches are sent much
            // later in the sequence.
            if (l_objArrayListMCXFAODeleteKeys.Count > 0)
                if (-1 == ProcessMCXFAODelBCastRequest(l_objArrayListMCXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCX spot quote keys, checked strictly in the loop.
            if (l_objArrayListMCXSpotDeleteKeys.Count > 0)
                if (-1 == ProcessMCXSpotDelBCastRequest(l_objArrayListMCXSpotDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXSpotDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NCDEX FAO quote keys.
            if (l_objArrayListNCDEXFAODeleteKeys.Count > 0)
                if (-1 == ProcessNCDEXFAODelBCastRequest(l_objArrayListNCDEXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNCDEXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NCDEX spot quote keys.
            if (l_objArrayListNCDEXSpotDeleteKeys.Count > 0)
                if (-1 == ProcessNCDEXSpotDelBCastRequest(l_objArrayListNCDEXSpotDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNCDEXSpotDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // COMEX FAO keys of any message type.
            if (l_objArrayListCOMEXFAODeleteKeys.Count > 0)
                if (-1 == ProcessCOMEXFAODelBCastRequest(l_objArrayListCOMEXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCOMEXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NYMEX FAO keys of any message type.
            if (l_objArrayListNYMEXFAODeleteKeys.Count > 0)
                if (-1 == ProcessNYMEXFAODelBCastRequest(l_objArrayListNYMEXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNYMEXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BSE TYPE_GENIOI keys. They are sent after the NYMEX batch, not beside the BSE quote
            // batch, so a failure in any request in between stops them.
            if (l_objArrayListBSEEQIndicesDeleteKeys.Count > 0)
                if (-1 == ProcessBSEEQIndicesDelBCastRequest(l_objArrayListBSEEQIndicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBSEEQIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NSE equity quote keys.
            if (l_objArrayListNSEEQDeleteKeys.Count > 0)
                if (-1 == ProcessNSEEQDelBCastRequest(l_objArrayListNSEEQDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNSEEQDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NSE FAO keys of any message type.
            if (l_objArrayListNSEFAODeleteKeys.Count > 0)
                if (-1 == ProcessNSEFAODelBCastRequest(l_objArrayListNSEFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNSEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCXSX equity quote keys.
            if (l_objArrayListMCXSEEQDeleteKeys.Count > 0)
                if (-1 == ProcessMCXSEEQDelBCastRequest(l_objArrayListMCXSEEQDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXSEEQDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCXSX m_enumFnO keys, sent through ProcessMCXSEDERDelBCastRequest.
            if (l_objArrayListMCXSEEQDELIVERYMKTDeleteKeys.Count > 0)
                if (-1 == ProcessMCXSEDERDelBCastRequest(l_objArrayListMCXSEEQDELIVERYMKTDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXSEDERDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NSE WDM keys.
            if (l_objArrayListNSEWDMDeleteKeys.Count > 0)
                if (-1 == ProcessNSEWDMDelBCastRequest(l_objArrayListNSEWDMDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNSEWDMDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NSE corporate bond keys.
            if (l_objArrayListNSECORPBONDDeleteKeys.Count > 0)
                if (-1 == ProcessNSECORPBONDDelBCastRequest(l_objArrayListNSECORPBONDDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNSECORPBONDDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NCX FAO keys.
            if (l_objArrayListNCXFAODeleteKeys.Count > 0)
                if (-1 == ProcessNCXFAODelBCastRequest(l_objArrayListNCXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNSEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NCX IRD keys.
            if (l_objArrayListNCXIRDDeleteKeys.Count > 0)
                if (-1 == ProcessNCXIRDDelBCastRequest(l_objArrayListNCXIRDDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNCXIRDDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Precious metal keys from the m_enumMPM sub-segment.
            if (l_objArrayListPRECIOUSMETALDeleteKeys.Count > 0)
                if (-1 == ProcessPRECIOUSMETALDelBCastRequest(l_objArrayListPRECIOUSMETALDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessPRECIOUSMETALDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NSE equity keys of message type 2.
            if (l_objArrayListNSEEQindicesDeleteKeys.Count > 0)
                if (-1 == ProcessNSEEQIndicesDeleteBCastRequest(l_objArrayListNSEEQindicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNSEEQIndicesDeleteBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCXSX equity keys of message type 2.
            if (l_objArrayListMCXSEEQindicesDeleteKeys.Count > 0)
                if (-1 == ProcessMCXSEEQIndicesDeleteBCastRequest(l_objArrayListMCXSEEQindicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXSEEQIndicesDeleteBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCX FAO index-type keys, sent well after the MCX FAO quote batch.
            if (l_objArrayListMCXFAOindicesDeleteKeys.Count > 0)
                if (-1 == ProcessMCXFAOIndicesDelBCastRequest(l_objArrayListMCXFAOindicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXFAOIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCX spot index-type keys.
            if (l_objArrayListMCXSpotindicesDeleteKeys.Count > 0)
                if (-1 == ProcessMCXSpotIndicesDelBCastRequest(l_objArrayListMCXSpotindicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXSpotIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NCDEX FAO index-type keys.
            if (l_objArrayListNCDEXFAOindicesDeleteKeys.Count > 0)
                if (-1 == ProcessNCDEXFAOIndicesDelBCastRequest(l_objArrayListNCDEXFAOindicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNCDEXFAOIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NCDEX spot index-type keys.
            if (l_objArrayListNCDEXSpotindicesDeleteKeys.Count > 0)
                if (-1 == ProcessNCDEXSpotIndicesDelBCastRequest(l_objArrayListNCDEXSpotindicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNCDEXSpotIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // International forex forward keys.
            if (l_objArrayListIntlForexFwdInstDeleteKeys.Count > 0)
                if (-1 == ProcessIntlFOREXFwdDelBCastRequest(l_objArrayListIntlForexFwdInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessIntlFOREXFwdDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // International forex spot keys.
            if (l_objArrayListIntlForexSpotInstDeleteKeys.Count > 0)
                if (-1 == ProcessIntlFOREXSpotDelBCastRequest(l_objArrayListIntlForexSpotInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessIntlFOREXSpotDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Contributor sub-segment 2 keys.
            if (l_objArrayListTPContributorForexFwdInstDeleteKeys.Count > 0)
                if (-1 == ProcessTPContributorFOREXFwdDelBCastRequest(l_objArrayListTPContributorForexFwdInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTPContributorFOREXFwdDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Contributor sub-segment 1 keys.
            if (l_objArrayListTPContributorForexSpotInstDeleteKeys.Count > 0)
                if (-1 == ProcessTPContributorFOREXSpotDelBCastRequest(l_objArrayListTPContributorForexSpotInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTPContributorFOREXSpotDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Contributor sub-segment 3 keys.
            if (l_objArrayListTPContributorCrossCurrencyInstDeleteKeys.Count > 0)
                if (-1 == ProcessTPContributorCrossCurrencyDelBCast(l_objArrayListTPContributorCrossCurrencyInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTPContributorCrossCurrencyDelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Contributor sub-segment 5 keys.
            if (l_objArrayListTPContributorForexMIIntraDayDeleteKeys.Count > 0)
                if (-1 == ProcessTPContributorFOREXMIOISDelBCast(l_objArrayListTPContributorForexMIIntraDayDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTPContributorFOREXMIOISDelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Contributor sub-segment 4 keys.
            if (l_objArrayListTPContributorForexMIFinalFixingDeleteKeys.Count > 0)
                if (-1 == ProcessTPContributorFOREXMIFORDelBCast(l_objArrayListTPContributorForexMIFinalFixingDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTPContributorFOREXMIFORDelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Contributor sub-segment 6 keys.
            if (l_objArrayListTPContributorForexTDRDeleteKeys.Count > 0)
                if (-1 == ProcessTPContributorFOREXTDRDelBCast(l_objArrayListTPContributorForexTDRDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTPContributorFOREXTDRDelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // LME metal keys; the three LME batches are sent one after another.
            if (l_objArrayListLMEMetalDeleteKeys.Count > 0)
                if (-1 == ProcessLMEMetalDelBCastRequest(l_objArrayListLMEMetalDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessLMEMetalDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // LME plastic keys.
            if (l_objArrayListLMEPlasticDeleteKeys.Count > 0)
                if (-1 == ProcessLMEPlasticDelBCastRequest(l_objArrayListLMEPlasticDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessLMEPlasticDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // LME steel keys.
            if (l_objArrayListLMESteelDeleteKeys.Count > 0)
                if (-1 == ProcessLMESteelDelBCastRequest(l_objArrayListLMESteelDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessLMESteelDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCXSX literal sub-segment 1 keys, which only reach this batch when the privilege
            // returned exactly 1.
            if (l_objArrayListMCXSEFADeleteKeys.Count > 0)
                if (-1 == ProcessMCXSEFADelBCastRequest(l_objArrayListMCXSEFADeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXSEFADelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // MCXSX literal sub-segment 2 keys.
            if (l_objArrayListMCXSEIRDDeleteKeys.Count > 0)
                if (-1 == ProcessMCXSEIRDDelBCastRequest(l_objArrayListMCXSEIRDDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMCXSEFADelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // The seven CCIL batches follow in the same order as their cases in the loop.
            if (l_objArrayListCCILRBINDSOMDeleteKeys.Count > 0)
                if (-1 == ProcessCCILRBINDSOMDelBcast(l_objArrayListCCILRBINDSOMDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCCILRBINDSOMDelBcast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CCIL call-money keys.
            if (l_objArrayListCCILRBINDSCALLMONEYDeleteKeys.Count > 0)
                if (-1 == ProcessCCILRBINDSCALLMONEYDelBCast(l_objArrayListCCILRBINDSCALLMONEYDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCCILRBINDSCALLMONEYDelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CCIL CBLO keys.
            if (l_objArrayListCCILCBLODeleteKeys.Count > 0)
                if (-1 == ProcessCCILCBLODelBCast(l_objArrayListCCILCBLODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCCILCBLODelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CCIL REPO keys.
            if (l_objArrayListCCILREPODeleteKeys.Count > 0)
                if (-1 == ProcessCCILREPODelBCast(l_objArrayListCCILREPODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCCILREPODelBcast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CCIL forex spot keys.
            if (l_objArrayListCCILFOREXSpotDeleteKeys.Count > 0)
                if (-1 == ProcessCCILFOREXSpotDelBCast(l_objArrayListCCILFOREXSpotDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCCILFOREXSpotDelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CCIL CALL keys.
            if (l_objArrayListCCILCALLDeleteKeys.Count > 0)
                if (-1 == ProcessCCILCALLDelBCast(l_objArrayListCCILCALLDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCCILCALLDelBCast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CCIL CROMS keys.
            if (l_objArrayListCCILCROMSDeleteKeys.Count > 0)
                if (-1 == ProcessCCILCROMSDelBcast(l_objArrayListCCILCROMSDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCCILCROMSDelBcast() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Money market floating-rate keys.
            if (l_objArrayListMoneyMarketDeleteKeys.Count > 0)
                if (-1 == ProcessMoneyMarketDelBCastRequest(l_objArrayListMoneyMarketDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessMoneyMarketFADelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // The five Tullett batches come next. Their keys were gathered only where the
            // privilege result was exactly 1.
            if (l_objArrayListTullettForexFwdInstDeleteKeys.Count > 0)
                if (-1 == ProcessTullettFOREXFwdDelBCastRequest(l_objArrayListTullettForexFwdInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTullettFOREXFwdDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Tullett spot instrument keys.
            if (l_objArrayListTullettForexSpotInstDeleteKeys.Count > 0)
                if (-1 == ProcessTullettFOREXSpotDelBCastRequest(l_objArrayListTullettForexSpotInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTullettFOREXSpotDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Tullett money-market instrument keys.
            if (l_objArrayListTullettMMInstDeleteKeys.Count > 0)
                if (-1 == ProcessTulletMMDelBCastRequest(l_objArrayListTullettMMInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTulletMMDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Tullett bond instrument keys.
            if (l_objArrayListTullettBondInstDeleteKeys.Count > 0)
                if (-1 == ProcessTullettBondDelBCastRequest(l_objArrayListTullettBondInstDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTullettBondDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Tullett FX option keys.
            if (l_objArrayListTullettForexOptionDeleteKeys.Count > 0)
                if (-1 == ProcessTulletFXOptionDelBCastRequest(l_objArrayListTullettForexOptionDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessTulletFXOptionDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // FIMMDA benchmark keys.
            if (l_objArrayListFIMMDABenchmarkIndexDeleteKeys.Count > 0)
                if (-1 == ProcessFIMMDABenchmarkIndexDelBCastRequest(l_objArrayListFIMMDABenchmarkIndexDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessFIMMDABenchmarkIndexDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Global indices keys from every sub-segment. Keys from several sub-segments travel in
            // this one call.
            if (l_objArrayListGlobalIndicesDeleteKeys.Count > 0)
                if (-1 == ProcessGlobalIndicesDelBCastRequest(l_objArrayListGlobalIndicesDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessGlobalIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Segment 47 sub-segment 4 keys.
            if (l_objArrayListGeneralFeedDeleteKeys.Count > 0)
                if (-1 == ProcessGeneralFeedRBIRefRateDelBCastRequest(l_objArrayListGeneralFeedDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessGeneralFeedRBIRefRateDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Segment 47 keys from sub-segments 5 and 8 together.
            if (l_objArrayListGeneralFeedMMDeleteKeys.Count > 0)
                if (-1 == ProcessGeneralFeedMoneyMarketsDelBCastRequest(l_objArrayListGeneralFeedMMDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "l_objGeneralFeedMoneyMarketsArrayList() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Sent only when this batch holds keys; the Count test skips it while it is empty.
            if (l_objArrayListGeneralFeedCMDTYDeleteKeys.Count > 0)
                if (-1 == ProcessGeneralFeedCmdtyDelBCastRequest(l_objArrayListGeneralFeedCMDTYDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessGeneralFeedCmdtyDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // SGX FAO keys.
            if (l_objArrayListSGXFAODeleteKeys.Count > 0)
                if (-1 == ProcessSGXFAODelBCastRequest(l_objArrayListSGXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessSGXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // ICE sub-segment 1 keys.
            if (l_objArrayListICEFAODeleteKeys.Count > 0)
                if (-1 == ProcessICEFAODelBCastRequest(l_objArrayListICEFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessICEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // ICE sub-segment 2 keys.
            if (l_objArrayListICECOMMODITYDeleteKeys.Count > 0)
                if (-1 == ProcessICECommodityDelBCastRequest(l_objArrayListICECOMMODITYDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessICECommodityDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // ICE sub-segment 3 keys.
            if (l_objArrayListICEEUROPEFAODeleteKeys.Count > 0)
                if (-1 == ProcessICEEUROPEFAODelBCastRequest(l_objArrayListICEEUROPEFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessICEEUROPEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // ICE sub-segment 4 keys.
            if (l_objArrayListICEEUROPECOMMODITYDeleteKeys.Count > 0)
                if (-1 == ProcessICEEUROPECommodityDelBCastRequest(l_objArrayListICEEUROPECOMMODITYDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessICEEUROPECommodityDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // NMCE FAO keys.
            if (l_objArrayListNMCEFAODeleteKeys.Count > 0)
                if (-1 == ProcessNMCEFAODelBCastRequest(l_objArrayListNMCEFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessNMCEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CBOT FXIDX keys.
            if (l_objArrayListCBOTFXIDXDeleteKeys.Count > 0)
                if (-1 == ProcessCBOTFXIDXDelBCastRequest(l_objArrayListCBOTFXIDXDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCBOTFXIDXDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CBOT commodity keys.
            if (l_objArrayListCBOTCOMMODITYDeleteKeys.Count > 0)
                if (-1 == ProcessCBOTCommodityDelBCastRequest(l_objArrayListCBOTCOMMODITYDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCBOTCommodityDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CME FAO keys.
            if (l_objArrayListCMECURFAODeleteKeys.Count > 0)
                if (-1 == ProcessCMECURFAODelBCastRequest(l_objArrayListCMECURFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCMECURFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CME IRD keys.
            if (l_objArrayListCMECURIRDDeleteKeys.Count > 0)
                if (-1 == ProcessCMECURIRDDelBcastRequest(l_objArrayListCMECURIRDDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCMECURIRDDelBcastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // The four BURSA batches follow in loop order, each through its own request method.
            if (l_objArrayListBURSAMALAYSIACOMMODITYFAODeleteKeys.Count > 0)
                if (-1 == ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest(l_objArrayListBURSAMALAYSIACOMMODITYFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BURSA commodity spread keys.
            if (l_objArrayListBURSAMALAYSIACOMMODITYSPREADDeleteKeys.Count > 0)
                if (-1 == ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest(l_objArrayListBURSAMALAYSIACOMMODITYSPREADDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BURSA financial FAO keys.
            if (l_objArrayListBURSAMALAYSIAFINANCIALFAODeleteKeys.Count > 0)
                if (-1 == ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest(l_objArrayListBURSAMALAYSIAFINANCIALFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BURSA financial spread keys.
            if (l_objArrayListBURSAMALAYSIAFINANCIALSPREADDeleteKeys.Count > 0)
                if (-1 == ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest(l_objArrayListBURSAMALAYSIAFINANCIALSPREADDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // SMX FAO keys.
            if (l_objArrayListSMXFAODeleteKeys.Count > 0)
                if (-1 == ProcessSMXFAODelBCastRequest(l_objArrayListSMXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessSMXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // DGCX future quote keys.
            if (l_objArrayListDGCXFAODeleteKeys.Count > 0)
                if (-1 == ProcessDGCXFAODelBCastRequest(l_objArrayListDGCXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessDGCXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // DGCX forex keys of message type 7.
            if (l_objArrayListDGCXFNODeleteKeys.Count > 0)
                if (-1 == ProcessDGCXFNODelBCastRequest(l_objArrayListDGCXFNODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessDGCXFNODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // LIFFE FAO keys.
            if (l_objArrayListLIFFEFAODeleteKeys.Count > 0)
                if (-1 == ProcessLIFFEFAODelBCastRequest(l_objArrayListLIFFEFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessLIFFEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BFX quote keys, gathered only after the sub-segment 1 privilege check.
            if (l_objArrayListBFXFAODeleteKeys.Count > 0)
                if (-1 == ProcessBFXFAODelBCastRequest(l_objArrayListBFXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBFXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BFX type 3 keys, gathered without a privilege check.
            if (l_objArrayListBFXFAOINDICESDeleteKeys.Count > 0)
                if (-1 == ProcessBFXFAOIndicesDelBCastRequest(l_objArrayListBFXFAOINDICESDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBFXFAOIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // GBOT type 3 keys, sent before the GBOT quote batch.
            if (l_objArrayListGBOTFAOINDICESDeleteKeys.Count > 0)
                if (-1 == ProcessGBOTFAOIndicesDelBCastRequest(l_objArrayListGBOTFAOINDICESDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessGBOTFAOIndicesDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // GBOT quote keys.
            if (l_objArrayListGBOTFAODeleteKeys.Count > 0)
                if (-1 == ProcessGBOTFAODelBCastRequest(l_objArrayListGBOTFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessGBOTFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BCX FAO keys from the lenient branch.
            if (l_objArrayListBCXFAODeleteKeys.Count > 0)
                if (-1 == ProcessBCXFAODelBCastRequest(l_objArrayListBCXFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBCXFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // BSEINX market keys from the lenient branch.
            if (l_objArrayListBSEINXDeleteKeys.Count > 0)
                if (-1 == ProcessBSEINXDelBCastRequest(l_objArrayListBSEINXDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessBSEINXDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // ECOIND sub-segment 2 keys.
            if (l_objArrayListECOINDWorldDeleteKeys.Count > 0)
                if (-1 == ProcessECOINDWorldDelBCastRequest(l_objArrayListECOINDWorldDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessECOINDWorldDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // ECOIND sub-segment 1 keys.
            if (l_objArrayListECOINDIndianDeleteKeys.Count > 0)
                if (-1 == ProcessECOINDIndianDelBCastRequest(l_objArrayListECOINDIndianDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessECOINDIndianDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // DCE FAO keys.
            if (l_objArrayListDCEFAODeleteKeys.Count > 0)
                if (-1 == ProcessDCEFAODelBCastRequest(l_objArrayListDCEFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessDCEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CSE equity quote keys.
            if (l_objArrayListCSEEQDeleteKeys.Count > 0)
                if (-1 == ProcessCSEEQDelBCastRequest(l_objArrayListCSEEQDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCSEEQDelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // CSE TYPE_GENIOI keys, sent through ProcessCSEEQIndexDeleteBCastRequest.
            if (l_objArrayListCSEEQIndexDeleteKeys.Count > 0)
                if (-1 == ProcessCSEEQIndexDeleteBCastRequest(l_objArrayListCSEEQIndexDeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessCSEEQIndexDeleteBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // ACE quote keys, the last batch in the sequence. A failure here still returns -1
            // after every earlier request has been sent.
            if (l_objArrayListACEFAODeleteKeys.Count > 0)
                if (-1 == ProcessACEFAODelBCastRequest(l_objArrayListACEFAODeleteKeys, DELETE_BCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertDelete()",
                            "ProcessACEFAODelBCastRequest() Failed.", CUIGlobals.ERROR_MSG);
                    return -1;
                }
            // Reached only when no strict privilege check failed and no request returned -1. Keys
            // skipped by lenient branches, by unmatched segments or by unmatched message types
            // still leave the result at 0.
            return 0;
        }
    }
}
