/*
 * Removes expiry dates from sorted lists, per exchange segment and instrument type. Each handler
 * asks a per-exchange data object to fill a caller-supplied SortedList passed by ref. It then
 * walks the entries and passes each int key to CCommonFunctions.CheckForExpiry together with the
 * shared m_nTimeStamp field. Every key whose returned flag is not 1 is collected, and the
 * collected keys are removed only after the walk has finished. A failed lookup is logged and ends
 * the handler at once with nothing removed. A failed expiry check is logged and the walk carries
 * on.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_COMEX;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SGX;

using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TorveZo;
using TordaVia;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_GeneralFeed;
using TickerPlant_CMOTSNews;
using System.Configuration.Install;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.Resources;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using VelviNor;
using NorviNor;


using SelveLor;
using DalvaRix;

#endregion
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills f_nSortedExpiryDates for one segment and instrument type, then removes the keys
        /// that CheckForExpiry does not flag with 1. The switch on f_nSegmentId picks the data
        /// object. Inner tests on f_nInstrumentType pick the lookup method. A segment with no case,
        /// or a type with no matching arm, leaves the list exactly as it was passed in. The list
        /// travels by ref into each lookup, so whatever list the lookup leaves behind is what the
        /// caller reads back. The code and instrument string are only forwarded to the lookups.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetExpiry(
           int f_nSegmentId,
           int f_nInstrumentType,
           string f_strInstrument,
           int f_nFTCode,
           ref SortedList f_nSortedExpiryDates)
        {

            // Holds the keys to remove. They are kept apart from the SortedList because removing
            // keys while its enumerator is live would make the next MoveNext throw
            // InvalidOperationException. The list is local, so every call starts empty. It is
            // still empty on any path that matches no case, and any path that returns early never
            // reaches the removal loop.
            ArrayList l_alAllExpiredDates = new ArrayList();


            // Every case repeats the same steps: fill the list, judge each key, collect the keys
            // flagged other than 1. The cases differ only in the data object, the lookup method,
            // the segment constant given to CheckForExpiry, and whether a GMT offset is read from
            // the entry value. There is no default arm, so unlisted segments go straight to the
            // removal loop with nothing to remove.
            switch (f_nSegmentId)
            {
                // The MCX_FO case takes its dates from m_objCOMEXDataInfo and judges them under
                // the MCX_FO constant.
                case Constants.MCX_FO:
                    {
                        // Only FUTIDX is handled for this segment. Any other instrument type skips
                        // the body, and the list comes back unchanged.
                        if (f_nInstrumentType == Constants.FUTIDX)
                        {
                            // The lookup receives the caller's list by ref and is expected to
                            // leave it keyed by int expiry, with an object[] per entry. Only -1
                            // counts as failure, so any other return value goes on to the walk.
                            if (-1 == m_objCOMEXDataInfo.GetExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, 
                                    "m_objfrmPortfolio_m_eventGetExpiry()", 
                                    "GetExpiryDates() Failed.", 
                                    1);
                                // Returning here skips both the walk and the final removal loop.
                                // The caller gets whatever the lookup left in the list, whether
                                // partly filled, fully filled or untouched.
                                return;
                            }
                            // The cast to IDictionaryEnumerator exposes Key and Value. SortedList
                            // enumerates in ascending key order, so expiries are visited from
                            // lowest to highest.
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                // The key must be a boxed int. A key stored as another numeric
                                // type would throw InvalidCastException here, and nothing in this
                                // method catches it.
                                int lExpiry = (int)myEnumerator.Key;
                                // Element 1 of the entry's object[] value is the offset handed to
                                // CheckForExpiry. A value that is not an object[], or an array
                                // with fewer than two elements, throws. A null element converts to
                                // 0 under Convert.ToInt32.
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                // Preset to 1 so that a date is kept if CheckForExpiry returns
                                // without writing the flag. The flag is declared inside the loop,
                                // so no verdict carries over from the previous key.
                                short d_nHasExpired = (short)1;
                                // Judges this one key against m_nTimeStamp, using the MCX_FO
                                // constant and the offset just read. The verdict comes back
                                // through the ref flag. The return value only reports whether the
                                // check itself succeeded.
                                if (-1 == CCommonFunctions.CheckForExpiry(
                                                Constants.MCX_FO,
                                                m_nTimeStamp,
                                                lExpiry,
                                                lGMTOffsetTime,
                                                ref d_nHasExpired))
                                {
                                    // A failed check is only logged. The loop does not stop, and
                                    // the flag test below still acts on whatever value the flag
                                    // now holds.
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, 
                                        "m_objfrmPortfolio_m_eventGetExpiry()", 
                                        "CCommonFunctions.CheckForExpiry() for MCX Failed.", 
                                        1);
                                }
                                // Any flag other than 1 marks the key for removal. Example: keys
                                // 10, 20 and 30 come back flagged 1, 0 and 1. Only 20 is
                                // collected, so after the removal loop the list holds 10 and 30.
                                if (1 != d_nHasExpired)
                                {
                                    // Adding the int boxes it. The later Remove compares boxed
                                    // ints by value, so this separate boxed copy still finds its
                                    // entry in the list.
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                    }
                    break;
                // NYMEX_B_FO has the same shape as the MCX_FO case, with m_objNYMEXDataInfo as the
                // source. It too handles only FUTIDX, so other types return the list untouched.
                case Constants.NYMEX_B_FO:
                    {
                        if (f_nInstrumentType == Constants.FUTIDX)
                        {
                            if (-1 == m_objNYMEXDataInfo.GetExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetExpiryDates() Failed.",
                                    1);
                                // As in every case, a failed lookup returns before any key is
                                // judged, and nothing is removed.
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                // The segment constant is the only argument that differs from the
                                // MCX_FO case. The timestamp, key and offset are gathered the same
                                // way.
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.NYMEX_B_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                    }
                    break;
                // SGX_FO handles only FUTIDX. It takes dates from m_objSGXDataInfo and judges each
                // one under SGX_FO with the offset read from the entry.
                case Constants.SGX_FO:
                    {
                        if (f_nInstrumentType == Constants.FUTIDX)
                        {
                            if (-1 == m_objSGXDataInfo.GetExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                // The same layout is assumed as in every case that reads an
                                // offset: the value is an object[] whose element 1 holds the
                                // offset.
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.SGX_FO,
                                        m_nTimeStamp,
                                            lExpiry,
                                            lGMTOffsetTime,
                                            ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                        1);
                                }
                                // Keys flagged other than 1 join the removal list. They stay in
                                // the SortedList until the switch has been left.
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                    }
                    break;
                // CBOT_FO has two arms that share m_objCBOTDataInfo. FUTIDX uses GetExpiryDates
                // and FUTCOM uses GetCommodityExpiryDates. Both judge under CBOT_FO, so the two
                // arms differ only in which lookup filled the list.
                case Constants.CBOT_FO:
                    {
                        if (f_nInstrumentType == Constants.FUTIDX)
                        {
                            if (-1 == m_objCBOTDataInfo.GetExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.CBOT_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for CBOT  FXIDX Failed.",
                                        1);
                                }
                                // Collected keys go into the same removal list that every arm of
                                // the switch feeds. The list is only read after the switch ends.
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                        else if (f_nInstrumentType == Constants.FUTCOM)
                        {
                            // The walk below reads this list exactly as the FUTIDX arm does. The
                            // commodity lookup must therefore leave it with int keys and object[]
                            // values of at least two elements.
                            if (-1 == m_objCBOTDataInfo.GetCommodityExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetCommodityExpiryDates() Failed.",
                                    1);
                                // Returning here skips both the walk and the removal loop, so a
                                // failed commodity lookup leaves the list as the lookup left it.
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.CBOT_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for CBOT Commodity Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }

                        }
                    }
                    break;
                // NMCE_FO does not test f_nInstrumentType and does not use f_nFTCode. Every call
                // for this segment runs the same lookup, keyed only by the instrument string.
                case Constants.NMCE_FO:
                    {
                        {
                            // This local is set to true and never changed, so this handler only
                            // ever calls GetExpiryDate with true as its second argument.
                            bool nIsDerivative = true;
                            // This lookup also fills the SortedList by ref and reports failure
                            // with -1, which ends the handler just as in the other cases.
                            if (-1 == m_objNMCEDataInfo.GetExpiryDate
                                (
                                f_strInstrument,
                                nIsDerivative,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetCommodityExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                // No offset is read on this path, so the shape of the entry value
                                // does not matter here; only the int key is used.
                                int lExpiry = (int)myEnumerator.Key;
                                short d_nHasExpired = (short)1;
                                // Uses the CheckForExpiry overload without a GMT offset and judges
                                // the key under NMCE_FO. The flag preset and the test below work
                                // as in the other cases.
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.NMCE_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for CBOT Commodity Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }

                        }
                    }
                    break;
                // ICE_FO uses four lookups on m_objICEDataInfo across two separate if chains:
                // FUTIDX or FUTCOM first, then EUROPEFAO or EUROPECOM. All four judge under
                // ICE_FO, and none of them reads a GMT offset.
                case Constants.ICE_FO:
                    {
                        if (f_nInstrumentType == Constants.FUTIDX)
                        {
                            if (-1 == m_objICEDataInfo.GetExpiryICEFAODates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetCommodityExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                // Only the key is read. The ICE paths pass no offset, so their
                                // entry values are never inspected.
                                int lExpiry = (int)myEnumerator.Key;
                                short d_nHasExpired = (short)1;
                                // This is the offset-free overload again, so ICE expiries are
                                // judged only on the key and m_nTimeStamp.
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.ICE_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                            ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for ICE FAO Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                        else if (f_nInstrumentType == Constants.FUTCOM)
                        {
                            // Commodity dates come from GetICECommodityExpiryDates. The walk that
                            // follows is identical to the FUTIDX arm above.
                            if (-1 == m_objICEDataInfo.GetICECommodityExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetCommodityExpiryDates() Failed.",
                                    1);
                                // A failed commodity lookup returns here, so the second chain
                                // below is never reached.
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.ICE_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                            ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for ICE Commodity Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }

                        // This test starts a new if rather than continuing the chain above, so it
                        // is evaluated even after a FUTIDX or FUTCOM arm has run. If a type ever
                        // matched an arm in both chains, the second lookup would run against the
                        // same list, and the removal list would still hold keys from the first
                        // walk.
                        if (f_nInstrumentType == Constants.EUROPEFAO)
                        {
                            if (-1 == m_objICEDataInfo.GetExpiryICEEUROPEFAODates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetExpiryICEEUROPEFAODates() Failed.",
                                    1);
                                // If an arm of the first chain has already run, a failure here
                                // also drops the keys it collected, because the removal loop is
                                // skipped.
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.ICE_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                            ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for ICE EuropeFAO Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                        else if (f_nInstrumentType == Constants.EUROPECOM)
                        {
                            // The EUROPECOM lookup fills the list for the last ICE arm. It is
                            // judged under ICE_FO with no offset, like the other three ICE arms.
                            if (-1 == m_objICEDataInfo.GetICEEUROPECommodityExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetICEEUROPECommodityExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.ICE_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                            ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for ICE Commodity Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }

                    }
                    break;
                // CME_FO splits on CURFAO and CURIRD, two lookups on m_objCMEDataInfo. Both read
                // the offset from element 1 and judge under CME_FO. Other instrument types leave
                // the list unchanged.
                case Constants.CME_FO:
                    {
                        if (f_nInstrumentType == Constants.CURFAO)
                        {
                            if (-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetCMECURFAOExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.CME_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for CME  CURFAO Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                        else if (f_nInstrumentType == Constants.CURIRD)
                        {
                            // The CURIRD lookup is the second CME arm. A failure returns here
                            // without judging any key.
                            if (-1 == m_objCMEDataInfo.GetCMECURIRDExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetCMECURIRDExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.CME_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for CME  CURIRD Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                    }
                    break;

                // BURSAMALAYSIA_FO has four arms: COMMODITYFAO, COMMODITYSPREAD, FINANCIALFAO and
                // FINANCIALSPREAD. Each arm has its own lookup on m_objBURSAMALAYSIADataInfo. All
                // four read the offset and judge under BURSAMALAYSIA_FO, so they differ only in
                // which lookup filled the list.
                case Constants.BURSAMALAYSIA_FO:
                    {
                        if (f_nInstrumentType == Constants.COMMODITYFAO)
                        {
                            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetBURSAMALYSIAFAOExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.BURSAMALAYSIA_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA  COMMODITYFAO Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                        else if (f_nInstrumentType == Constants.COMMODITYSPREAD)
                        {
                            // The spread lookup for commodities is reached only when the type is
                            // not COMMODITYFAO, because this is an else-if chain.
                            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetBURSAMALYSIASPREADExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.BURSAMALAYSIA_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA  COMMODITYSPREAD Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                        else if (f_nInstrumentType == Constants.FINANCIALFAO)
                        {
                            // FINANCIALFAO is the third arm of the chain. Its walk is the same as
                            // the commodity arms above.
                            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetBURSAMALYSIAFINANCIALFAOExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.BURSAMALAYSIA_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA  FINANCIALFAO Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                        else if (f_nInstrumentType == Constants.FINANCIALSPREAD)
                        {
                            // FINANCIALSPREAD is the last arm. A type that matches none of the
                            // four arms leaves the list as passed.
                            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetBURSAMALYSIAFINANCIALSPREADExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.BURSAMALAYSIA_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA  FINANCIALSPREAD Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                    }

                    break;

                // SMX_FO handles only COMDTY. Its lookup takes f_nFTCode without the instrument
                // string, so on this path f_strInstrument cannot affect which dates are returned.
                case Constants.SMX_FO:
                    {
                        if (f_nInstrumentType == Constants.COMDTY)
                        {
                            if (-1 == m_objSMXDataInfo.GetExpiryDates
                                (
                                f_nFTCode,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                // Judges the key under SMX_FO with the offset read from the entry.
                                // A failed check is logged, and the flag is still tested.
                                if (-1 == CCommonFunctions.CheckForExpiry
                                            (
                                                Constants.SMX_FO,
                                                m_nTimeStamp,
                                                lExpiry,
                                                lGMTOffsetTime,
                                                ref d_nHasExpired
                                            ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for SMX Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }
                            }
                        }
                    }
                    break;
                // LIFFE_FO handles only FUTCUR. It takes dates from m_objLIFFEDataInfo and judges
                // them under LIFFE_FO with the offset from the entry.
                case Constants.LIFFE_FO:
                    {
                        if (f_nInstrumentType == Constants.FUTCUR)
                        {
                            if (-1 == m_objLIFFEDataInfo.GetExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                                f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.LIFFE_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for LIFFE Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                    }
                    break;
                // DCE_FO handles only FUTIDX, with m_objDCEDataInfo as the source. It is the last
                // case, and its break leads to the removal loop.
                case Constants.DCE_FO:
                    {
                        if (f_nInstrumentType == Constants.FUTIDX)
                        {
                            if (-1 == m_objDCEDataInfo.GetExpiryDates
                                (
                                f_nFTCode,
                                f_strInstrument,
                                ref f_nSortedExpiryDates
                                ))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "m_objfrmPortfolio_m_eventGetExpiry()",
                                    "GetExpiryDates() Failed.",
                                    1);
                                return;
                            }
                            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)f_nSortedExpiryDates.GetEnumerator();
                            while (myEnumerator.MoveNext())
                            {
                                int lExpiry = (int)myEnumerator.Key;
                                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                                short d_nHasExpired = (short)1;
                                if (-1 == CCommonFunctions.CheckForExpiry
                                        (
                                        Constants.DCE_FO,
                                        m_nTimeStamp,
                                        lExpiry,
                                        lGMTOffsetTime,
                                        ref d_nHasExpired
                                        ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                        "m_objfrmPortfolio_m_eventGetExpiry()",
                                        "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                        1);
                                }
                                if (1 != d_nHasExpired)
                                {
                                    l_alAllExpiredDates.Add(lExpiry);
                                }

                            }
                        }
                    }
                    break; 
            }

            // This loop runs only once the enumerators above are finished, so removing keys no
            // longer disturbs a live walk. If nothing was collected, the loop does nothing and the
            // list is returned exactly as the lookup filled it.
            foreach (int nDate in l_alAllExpiredDates)
            {
                // SortedList.Remove does nothing for a key that is not present. Later entries
                // shift down, but each key is found by value, so the order of removal does not
                // matter.
                f_nSortedExpiryDates.Remove(nDate);
            }
        }



        /// <summary>
        /// To get all expiry dates for the incoming instrument of MCX
        /// </summary>
        private void l_objParityCalc_m_eventGetExpiry(string f_strSymbol, ref SortedList f_nSortedExpiryDates)
        {
            // This handler takes only a symbol. It reads dates from the symbol overload of
            // m_objCOMEXDataInfo.GetExpiryDates and judges every key under MCX_FO, with no choice
            // by segment or instrument type. Its removal list starts empty on each call.
            ArrayList l_alAllExpiredDates = new ArrayList();

            // This lookup takes the symbol alone, with no code argument. A return of -1 is logged
            // and ends the handler with no keys removed.
            if (-1 == m_objCOMEXDataInfo.GetExpiryDates
                (
                f_strSymbol,
                ref f_nSortedExpiryDates

                ))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                    "l_objParityCalc_m_eventGetExpiry()",
                    "GetExpiryDates() Failed.",
                    1);
                return;
            }
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                f_nSortedExpiryDates.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                int lExpiry = (int)myEnumerator.Key;
                // The offset comes from element 1 of each entry's object[] value, so this lookup
                // must leave the list in that shape.
                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                short d_nHasExpired = (short)1;
                // Every key here is judged under MCX_FO with the offset. As elsewhere, the verdict
                // comes back only through the ref flag.
                if (-1 == CCommonFunctions.CheckForExpiry
                        (
                        Constants.MCX_FO,
                        m_nTimeStamp,
                        lExpiry,
                        lGMTOffsetTime,
                        ref d_nHasExpired
                        ))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                        "m_objfrmPortfolio_m_eventGetExpiry()",
                        "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                        1);
                }
                // Keys flagged other than 1 are collected for removal. A key whose check failed is
                // collected only if the flag no longer holds the preset 1.
                if (1 != d_nHasExpired)
                {
                    l_alAllExpiredDates.Add(lExpiry);
                }

            }

            // Removal waits until the walk is over, for the same enumerator reason as in the
            // segment handler above.
            foreach (int nDate in l_alAllExpiredDates)
            {
                f_nSortedExpiryDates.Remove(nDate);
            }
        }

        /// <summary>
        /// Expiry dates for SMX, keyed by underlying identifier. The list is filled from
        /// m_objSMXDataInfo, each key is judged under SMX_FO with the offset from its entry, and
        /// keys not flagged 1 are removed. It calls the same two-argument GetExpiryDates as the
        /// SMX_FO segment case, passing the identifier where that case passes f_nFTCode.
        /// </summary>
        private void l_objParityCalc_m_eventGetExpirySMXFAO(int f_nIdentifierOfUnderlying, ref SortedList f_nSortedExpiryDates)
        {
            ArrayList l_alAllExpiredDates = new ArrayList();

            if (-1 == m_objSMXDataInfo.GetExpiryDates
                (
                f_nIdentifierOfUnderlying,
                ref f_nSortedExpiryDates

                ))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                    "l_objParityCalc_m_eventGetExpirySMXFAO()",
                    "GetExpiryDates() Failed.",
                    1);
                // A failed lookup returns with nothing removed, leaving the list as the lookup
                // left it.
                return;
            }
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                f_nSortedExpiryDates.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                int lExpiry = (int)myEnumerator.Key;
                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                short d_nHasExpired = (short)1;
                // Uses the offset-taking overload with the SMX_FO constant, matching the SMX_FO
                // segment case.
                if (-1 == CCommonFunctions.CheckForExpiry
                        (
                        Constants.SMX_FO,
                        m_nTimeStamp,
                        lExpiry,
                        lGMTOffsetTime,
                        ref d_nHasExpired
                        ))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                        "l_objParityCalc_m_eventGetExpirySMXFAO()",
                        "CCommonFunctions.CheckForExpiry() for SMX Failed.",
                        1);
                }
                if (1 != d_nHasExpired)
                {
                    l_alAllExpiredDates.Add(lExpiry);
                }

            }

            // Collected keys are removed one by one. A key that is not present is ignored.
            foreach (int nDate in l_alAllExpiredDates)
            {
                f_nSortedExpiryDates.Remove(nDate);
            }
        }

        /// <summary>
        /// Same steps against m_objMCXDataInfo with an int identifier, judged under MCX_FO. The
        /// symbol-based handler above reads COMEX data; this one reads the MCX data object.
        /// </summary>
        private void l_objParityCalc_m_eventGetExpiryForMCXFAO(
            int f_nIdentifierOfUnderlying, ref SortedList f_nSortedExpiryDates)
        {
            ArrayList l_alAllExpiredDates = new ArrayList();

            if (-1 == m_objMCXDataInfo.GetExpiryDates
                (
                f_nIdentifierOfUnderlying,
                ref f_nSortedExpiryDates
                ))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                    "l_objParityCalc_m_eventGetExpiryforMCXFAO()",
                    "GetExpiryDates() Failed.",
                    1);
                // Returning here leaves the list unpruned, as in every handler in this file.
                return;
            }
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                f_nSortedExpiryDates.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                int lExpiry = (int)myEnumerator.Key;
                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                short d_nHasExpired = (short)1;
                // Each key is judged under MCX_FO with its offset. The flag starts at 1 on every
                // pass.
                if (-1 == CCommonFunctions.CheckForExpiry
                        (
                        Constants.MCX_FO,
                        m_nTimeStamp,
                        lExpiry,
                        lGMTOffsetTime,
                        ref d_nHasExpired
                        ))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                        "l_objParityCalc_m_eventGetExpiryforMCXFAO()",
                        "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                        1);
                }
                if (1 != d_nHasExpired)
                {
                    l_alAllExpiredDates.Add(lExpiry);
                }

            }

            // Removal happens after the walk, so the enumerator above is never invalidated.
            foreach (int nDate in l_alAllExpiredDates)
            {
                f_nSortedExpiryDates.Remove(nDate);
            }
        }

        /// <summary>
        /// Same steps for m_objDGCXDataInfo, judged under DGCX_FO. The segment switch above has no
        /// DGCX case, so in this file this handler is the only path that removes DGCX dates.
        /// </summary>
        private void l_objParityCalc_m_eventGetExpiryForDGCX(
                int f_nIdentifierOfUnderlying, ref SortedList f_nSortedExpiryDates)
        {
            ArrayList l_alAllExpiredDates = new ArrayList();

            if (-1 == m_objDGCXDataInfo.GetExpiryDates
                (
                f_nIdentifierOfUnderlying,
                ref f_nSortedExpiryDates
                ))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                    "l_objParityCalc_m_eventGetExpiryforMCXFAO()",
                    "GetExpiryDates() Failed.",
                    1);
                // A failed DGCX lookup returns before any key is judged or removed.
                return;
            }
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                f_nSortedExpiryDates.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                int lExpiry = (int)myEnumerator.Key;
                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                short d_nHasExpired = (short)1;
                // Passes DGCX_FO with the offset from the entry's element 1.
                if (-1 == CCommonFunctions.CheckForExpiry
                        (
                        Constants.DGCX_FO,
                        m_nTimeStamp,
                        lExpiry,
                        lGMTOffsetTime,
                        ref d_nHasExpired
                        ))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                        "l_objParityCalc_m_eventGetExpiryforMCXFAO()",
                        "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                        1);
                }
                if (1 != d_nHasExpired)
                {
                    l_alAllExpiredDates.Add(lExpiry);
                }

            }

            // Keys flagged other than 1 are removed here, after the walk has finished.
            foreach (int nDate in l_alAllExpiredDates)
            {
                f_nSortedExpiryDates.Remove(nDate);
            }
        }
        /// <summary>
        /// Takes a symbol, like the COMEX handler, but reads m_objNCDEXDataInfo and judges under
        /// NCDEX_FO. The segment switch has no NCDEX case either, so in this file NCDEX dates are
        /// removed only here.
        /// </summary>
        private void l_objParityCalc_m_eventGetExpiryForNCDEXFAO(
            string f_strSymbol, ref SortedList f_nSortedExpiryDates)
        {
            ArrayList l_alAllExpiredDates = new ArrayList();

            if (-1 == m_objNCDEXDataInfo.GetExpiryDates
                (
                f_strSymbol,
                ref f_nSortedExpiryDates
                ))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                    "l_objParityCalc_m_eventGetExpiryForNCDEXFAO()",
                    "GetExpiryDates() Failed.",
                    1);
                // A failed NCDEX lookup ends the handler with the list as the lookup left it.
                return;
            }
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)
                f_nSortedExpiryDates.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                int lExpiry = (int)myEnumerator.Key;
                int lGMTOffsetTime = Convert.ToInt32(((object[])(myEnumerator.Value))[1]);
                short d_nHasExpired = (short)1;
                // Judges each key under NCDEX_FO with the offset read from element 1 of its entry.
                if (-1 == CCommonFunctions.CheckForExpiry
                        (
                        Constants.NCDEX_FO,
                        m_nTimeStamp,
                        lExpiry,
                        lGMTOffsetTime,
                        ref d_nHasExpired
                        ))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                        "l_objParityCalc_m_eventGetExpiryForNCDEXFAO()",
                        "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                        1);
                }
                if (1 != d_nHasExpired)
                {
                    l_alAllExpiredDates.Add(lExpiry);
                }

            }

            // Removes the collected keys once the enumerator is done. With no keys collected, the
            // caller's list is returned unchanged.
            foreach (int nDate in l_alAllExpiredDates)
            {
                f_nSortedExpiryDates.Remove(nDate);
            }
        }
    }
}
