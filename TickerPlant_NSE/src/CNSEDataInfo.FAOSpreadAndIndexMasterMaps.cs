/*
 * Wraps FAO scrip, FAO spread and equity index master lookups with locking and error logging, and
 * forwards each request to m_objNSEScrip or m_objNSEIndexMasterInfo. Most methods pass the
 * instrument string or bytes through CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute
 * and use the result only to pick a lock: m_objMRENSEFAOScrip for FUTIDX/FUTSTK,
 * m_objMRENSEOptionsScrip for OPTIDX/OPTSTK, or m_objMRENSEFAOSpreadScrip for spread calls, which
 * accept only FUTIDX/FUTSTK. The original, unconverted arguments then go to the callee method of
 * the same name. Index master methods skip the instrument test and lock m_objMRENSEEQIndexMaster.
 * Results reach the caller through ref or by-value output arguments, and the Int16 return is -1
 * when the callee reports -1 or a caught exception is logged, and 0 otherwise. Each method holds
 * at most one of these locks at a time, so this code needs no lock ordering.
 */
using System;
using System.Collections;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    // This class is the common interface class which can access the information in the NSE shared data structure.
    //
    // The application which links to this map file can simply use the CNSEDataInfo class public member functions to retrieve
    // the information from the binary shared file. This class communicates with the shared file using the CNSEScrip class
    // and CNSEIndexMasterInfo objects.
    public partial class CNSEDataInfo
    {
        #region NSEFAOMASTERMAP
        /**
			* Function Name		: GetNSEFAOIndexRecordLinkList()
			* Purpose             : To get the indices informtion of the records which matches with the index/ stock
			*                       name which is prefixed with '*'
			* Input				: strArraylistSymbol ( Index/ Stock name with ) , f_btInstrument, f_btOptionType, f_strUserCodeSymbol
			* Output			: objNSEFAOScripMasterList - list which contains pointers to the CTickerPlantNSEFAOScripInfo object.
			*/
        public Int16 GetNSEFAOIndexRecordLinkList(ArrayList f_objFTCodeArraylist, Byte[] f_btInstrument, Byte[] f_btOptionType, string f_strUserCodeSymbol, ref CLINKLIST f_objNSEFAOIndexScripDetailList)
        {
            // The converted string is used only for the branch tests below. The callee still
            // receives the raw f_btInstrument array, so whatever the helper changes is not seen by
            // m_objNSEScrip.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
            // The comparison is exact and case-sensitive. "FUTSTK" takes this branch and "OPTIDX"
            // takes the next. "EQ" or "futidx" match neither branch, so the method returns 0 and
            // leaves the list as it was.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                // Futures lookups wait on m_objMRENSEFAOScrip and options lookups wait on
                // m_objMRENSEOptionsScrip. A futures call and an options call can therefore run at
                // the same moment even though both reach the same m_objNSEScrip instance.
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The list is passed by ref, so the callee may fill the caller's list or
                        // replace the reference entirely. The caller sees whichever happened once
                        // this returns.
                        if (-1 == m_objNSEScrip.GetNSEFAOIndexRecordLinkList(f_objFTCodeArraylist, f_btInstrument, f_btOptionType, f_strUserCodeSymbol, ref f_objNSEFAOIndexScripDetailList))
                        {
                            // A -1 reported by the callee is handed straight back without a log
                            // entry from this method. Only the exception path below writes to
                            // CErrorLog.
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        // Exceptions are swallowed here. Only the message text is logged, at
                        // DETAIL level, so the stack trace and exception type are lost to the
                        // caller, who sees just -1.
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOIndexRecordLinkList()",
                                                             "GetNSEFAOIndexRecordLinkList() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        // Returning from inside the lock block still releases the monitor, so a
                        // failed futures lookup cannot leave m_objMRENSEFAOScrip held for later
                        // callers.
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // The options branch differs from the futures branch only in this lock object. A
                // change to the call or its error handling has to be made in both branches to keep
                // them consistent.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        // This is the same m_objNSEScrip call with the same arguments as the
                        // futures branch. Telling futures from options apart inside the lookup is
                        // left to the callee, which receives the raw instrument bytes.
                        if (-1 == m_objNSEScrip.GetNSEFAOIndexRecordLinkList(f_objFTCodeArraylist, f_btInstrument, f_btOptionType, f_strUserCodeSymbol, ref f_objNSEFAOIndexScripDetailList))
                        {
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOIndexRecordLinkList()",
                                                             "GetNSEFAOIndexRecordLinkList() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 means either the lookup succeeded or the instrument matched neither branch and
            // nothing was called. A caller that needs to know which must check the instrument
            // itself or inspect the list.
            return 0;
        }

        /**
		* Function Name		: GetExpiryDates()
		*/
        public Int16 GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, string f_strSymbol, ref System.Collections.ArrayList f_ArrayListExpiryDate)
        {
            // The instrument is read from the portfolio's m_btInstrument field before any try
            // block. A null f_objTickerPlantPortfolioInfo therefore throws here and the exception
            // reaches the caller instead of being logged.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortfolioInfo.m_btInstrument);
            // The futures/options split follows the portfolio's own instrument, not f_strSymbol. A
            // portfolio whose instrument is outside these four values returns 0 with
            // f_ArrayListExpiryDate unchanged.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The whole portfolio object and the symbol are forwarded. Expiry dates
                        // come back only through the ref ArrayList, which the callee may populate
                        // or reassign.
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_objTickerPlantPortfolioInfo, f_strSymbol, ref f_ArrayListExpiryDate))
                        {
                            // Unlike GetNSEFAOIndexRecordLinkList, this method logs a -1 from the
                            // callee with a plain "Failed." message before returning. A caller
                            // that also logs will produce two entries.
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                            "GetExpiryDates() Failed.",
                                                            (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        // The return inside catch sits inside the lock block, so the monitor is
                        // released before the caller sees -1.
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // For OPTIDX and OPTSTK portfolios the same expiry lookup runs under
                // m_objMRENSEOptionsScrip instead. Futures and options expiry requests do not
                // block each other.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_objTickerPlantPortfolioInfo, f_strSymbol, ref f_ArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                            "GetExpiryDates() Failed.",
                                                            (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }

            // The list stays untouched when this returns 0 because the portfolio instrument
            // matched no branch, so an empty list can mean either no expiries or an unsupported
            // instrument.
            return 0;
        }

        /**
			* Function Name		: GetExpiryDates()
			*/
        public Int16 GetExpiryDates(Int32 f_nFTCode, string f_strInstrument, ref System.Collections.ArrayList f_ArrayListExpiryDate)
        {
            // Only this converted copy is tested. f_strInstrument itself goes to the callee
            // unchanged, so the callee sees the value exactly as the caller passed it.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            // Example: for f_strInstrument "OPTSTK" this test fails, the options test matches, and
            // the lookup runs under m_objMRENSEOptionsScrip with the same f_nFTCode.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The futures and options branches make this identical call. Any change to
                        // the argument list has to be repeated in the options branch to keep both
                        // instrument families consistent.
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_nFTCode, f_strInstrument, ref f_ArrayListExpiryDate))
                        {
                            // The callee's -1 is logged and passed on. Nothing is removed from
                            // f_ArrayListExpiryDate here, so it may hold whatever the callee added
                            // before failing.
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                    "GetExpiryDates() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // Options lookups by FT code serialise on the options lock. They wait only for
                // other options calls, not for futures calls holding m_objMRENSEFAOScrip.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_nFTCode, f_strInstrument, ref f_ArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                    "GetExpiryDates() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }

            // 0 is returned both after a successful lookup and when the instrument matched no
            // branch.
            return 0;
        }

        /**
			* Function Name		: GetExpiryDates()
			*/
        public Int16 GetExpiryDates(string f_strInstrument, ref System.Collections.ArrayList f_ArrayListExpiryDate)
        {
            // This overload has no symbol or code filter at this level. The instrument alone picks
            // the lock, and the selection of dates is left to the callee's (string, ref ArrayList)
            // overload.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // f_strInstrument is forwarded as given, not the converted l_strInstrument
                        // used in the test above.
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_strInstrument, ref f_ArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                "GetExpiryDates() Failed.",
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // The options variant takes the options lock and otherwise behaves the same as the
                // futures branch, including logging a callee failure before returning -1.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_strInstrument, ref f_ArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                "GetExpiryDates() Failed.",
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // An instrument outside the four accepted values gives 0 with the list untouched.
            return 0;
        }

        /**
		* Function Name		: GetNSEFAOSymbolforQuickWatch()
		* Purpose             : used to obtain the symbols name to display in quick watch for NSE FAO.
		* Input				: f_strInstrument & reference to ArrayList 
		*/
        public Int16 GetNSEFAOSymbolforQuickWatch(string f_strInstrument, ref System.Collections.ArrayList f_strSymbolArrayList)
        {
            // The instrument decides both which lock is taken and, through the callee, which
            // symbols are collected. An unrecognised instrument returns 0 with an unchanged list.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The callee collects the quick watch symbol names into
                        // f_strSymbolArrayList. This wrapper adds only serialisation and logging
                        // around that call.
                        if (-1 == m_objNSEScrip.GetNSEFAOSymbolforQuickWatch(f_strInstrument, ref f_strSymbolArrayList))
                        {
                            // Both a -1 result and a thrown exception are logged at DETAIL level.
                            // Callers only ever see -1 or 0, never an exception from the callee.
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                                    "GetNSEFAOSymbolforQuickWatch() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                             "GetNSEFAOSymbolforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        // Same callee and arguments as the futures branch. Only the held lock
                        // differs, so options symbol queries run concurrently with futures ones.
                        if (-1 == m_objNSEScrip.GetNSEFAOSymbolforQuickWatch(f_strInstrument, ref f_strSymbolArrayList))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                                    "GetNSEFAOSymbolforQuickWatch() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                             "GetNSEFAOSymbolforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 does not guarantee that any symbols were added. The list may be empty after a
            // successful call or after an unrecognised instrument.
            return 0;
        }

        /**
		* Function Name		: GetNSEFAOSymbolforOptionChain()
		* Purpose             : used to obtain the symbols name to display in Option Chain for NSE FAO.
		* Input				: f_strInstrument & reference to Hashtable 
		*/
        public Int16 GetNSEFAOSymbolforOptionChain(string f_strInstrument, ref System.Collections.Hashtable f_strSymbolHashtable)
        {
            // Option chain symbols are gathered into a Hashtable passed by ref. The same four
            // instrument strings gate the call and select the lock.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The Hashtable is passed by ref, so the callee may fill the caller's
                        // table or assign a new one. The caller sees whichever happened after this
                        // returns.
                        if (-1 == m_objNSEScrip.GetNSEFAOSymbolforOptionChain(f_strInstrument, ref f_strSymbolHashtable))
                        {
                            // The log entries in this method use the quick watch method's name as
                            // their source text, so failures from option chain lookups are filed
                            // under that name in the log.
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                                    "GetNSEFAOSymbolforQuickWatch() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                             "GetNSEFAOSymbolforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        // This options branch is what an option chain normally uses. It waits on
                        // m_objMRENSEOptionsScrip, so a long options scan delays other options
                        // lookups but not futures lookups.
                        if (-1 == m_objNSEScrip.GetNSEFAOSymbolforOptionChain(f_strInstrument, ref f_strSymbolHashtable))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                                    "GetNSEFAOSymbolforQuickWatch() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                             "GetNSEFAOSymbolforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 is returned after success or when no branch matched.
            return 0;
        }
        /// <summary>
        /// This overload takes (string, string, string, bool, ref ArrayList) and the spread
        /// overload below takes (string, string, bool, string, ref ArrayList). Only the position of
        /// the bool decides which one the compiler binds, and the spread one uses a different lock
        /// and ignores options instruments.
        /// </summary>
        public Int16 GetExpiryDates(string f_strSymbol, string f_strInstrument, string f_strOptionType, bool f_bExactmatch, ref System.Collections.ArrayList f_strArraylistExpiryDates)
        {
            // Only f_strInstrument decides the branch. f_strSymbol, f_strOptionType and
            // f_bExactmatch are forwarded untouched and are interpreted by the callee.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // All five arguments go to the matching five-argument overload on
                        // m_objNSEScrip. Results arrive only through f_strArraylistExpiryDates.
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_strSymbol, f_strInstrument, f_strOptionType, f_bExactmatch, ref f_strArraylistExpiryDates))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                    "GetExpiryDates() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        // The options branch makes the same call under the options lock. A symbol
                        // queried with OPTIDX and then FUTIDX takes different locks but reaches
                        // the same callee.
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_strSymbol, f_strInstrument, f_strOptionType, f_bExactmatch, ref f_strArraylistExpiryDates))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                    "GetExpiryDates() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }

            // As in the other overloads, 0 covers both success and an instrument that selected no
            // branch.
            return 0;
        }
        /// <summary>
        /// The output object is passed by value, so the callee can only change the fields of the
        /// instance the caller supplies, never hand back a different one. The caller must therefore
        /// create it beforehand.
        /// </summary>
        public Int16 GetNSEFAOScripforQuickWatch(string f_strSymbol, string f_strInstrument,
                                                         string f_strOptionType, string f_strStrikePrice,
                                                         Int32 f_nExpiryDate, CTickerPlantNSEFAOScripInfo l_objTickerPlantNSEFAOScripInfo)
        {
            // The strike price arrives as a string and the expiry date as Int32. Both are passed
            // on unchanged, and only the instrument is checked before locking.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The callee writes the matched scrip into
                        // l_objTickerPlantNSEFAOScripInfo. On -1 the object may still hold earlier
                        // or partial values, since nothing here resets it.
                        if (-1 == m_objNSEScrip.GetNSEFAOScripforQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_strStrikePrice, f_nExpiryDate, l_objTickerPlantNSEFAOScripInfo))
                        {
                            // A lookup that finds no scrip returns -1 silently; only thrown
                            // exceptions are logged in this method.
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOScripforQuickWatch()",
                                                             "GetNSEFAOScripforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        // For options, the strike and option type presumably narrow the match.
                        // This wrapper passes them through unchanged and only swaps the lock.
                        if (-1 == m_objNSEScrip.GetNSEFAOScripforQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_strStrikePrice, f_nExpiryDate, l_objTickerPlantNSEFAOScripInfo))
                        {
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOScripforQuickWatch()",
                                                             "GetNSEFAOScripforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 is also returned when the instrument matched no branch, in which case the supplied
            // object was never passed to the callee.
            return 0;
        }

        /**
		* Function Name		: GetContractTypeRecordsWithSymbol()
		*/
        public Int16 GetContractTypeRecordsWithSymbol(Int32 f_nInstrumentType, string f_strInstrument, string f_strSymbol,
                                                     bool f_bExactmatch, ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            // Dispatch here is on the integer f_nInstrumentType, not on the instrument string.
            // f_strInstrument is never checked against it, and the two are forwarded side by side.
            switch (f_nInstrumentType)
            {
                // Only the value of EnFAOInstrumentType.FUTIDX does any work. Every other value
                // falls to default and returns 0 without calling m_objNSEScrip or changing the
                // list.
                case (Int32)(TickerPlant_Common.CTickerPlantEnums.EnFAOInstrumentType.FUTIDX):
                    // This method has no try/catch, so an exception from the callee propagates to
                    // the caller. The lock statement still releases m_objMRENSEFAOScrip as the
                    // exception leaves the block.
                    lock (m_objMRENSEFAOScrip)
                    {
                        // The link list goes by ref through to the callee, which may fill or
                        // replace it. f_bExactmatch controls how f_strSymbol is matched inside the
                        // callee.
                        if (-1 == m_objNSEScrip.GetContractTypeRecordsWithSymbol(f_nInstrumentType,
                                                                                    f_strInstrument, f_strSymbol,
                                                                                    f_bExactmatch, ref f_objLinkListNSEFAOScripMaster))
                        {
                            // A failed lookup is logged at SEVERE and the method returns -1.
                            CErrorLog.WriteLog("NSEDataInfo.cs", "GetContractTypeRecordsWithSymbol()",
                                                                    "GetContractTypeRecordsWithSymbol() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.SEVERE));
                            return -1;
                        }
                    }
                    break;

                // Unhandled instrument types end up here and lead to the 0 return, with nothing
                // looked up or logged.
                default:
                    break;

            }
            // Callers get 0 when the lookup succeeded or was skipped for a non-FUTIDX
            // type.
            return 0;
        }
        #endregion NSEFAOMASTERMAP

        #region NSEFAOSPREADMASTERMAP
        /**
		* Function Name		: GetMaxSpreadLastUpdateTime()
		*/
        public Int32 GetMaxSpreadLastUpdateTime()
        {
            // Starts at 0, so 0 is what the caller receives if the callee throws before assigning.
            // A genuine maximum of 0 cannot be told apart from that failure.
            Int32 l_nMaxSpreadLastUpdateTime = 0;
            // Here the try block encloses the lock, the reverse of the other methods. An exception
            // leaves the lock block first, releasing m_objMRENSEFAOSpreadScrip before the catch
            // logs it.
            try
            {
                // No instrument filter applies. Every call serialises on the spread lock shared
                // with the spread lookups below, so a slow spread lookup delays this read.
                lock (m_objMRENSEFAOSpreadScrip)
                {
                    // The value is captured while the lock is held but returned after release. The
                    // callee may change the underlying value again before the caller uses it.
                    l_nMaxSpreadLastUpdateTime = m_objNSEScrip.GetMaxSpreadLastUpdateTime();
                }
                return l_nMaxSpreadLastUpdateTime;
            }
            catch (Exception l_Exception)
            {
                // The exception message is logged at DETAIL level and not rethrown, so callers
                // receive 0 with no other sign of the error.
                CErrorLog.WriteLog("NSEDataInfo.cs", " GetMaxSpreadLastUpdateTime()",
                                                     "GetMaxSpreadLastUpdateTime() Failed. Exception : " + l_Exception.Message,
                                                            (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                return l_nMaxSpreadLastUpdateTime;
            }
        }

        /**
		* Function Name		: GetNSEFAOSpreadScrip()
		*/
        public Int16 GetNSEFAOSpreadScrip(Int32 f_nFTCode1, Byte[] f_btInstrument1, Int32 f_nExpiryDate1, Int32 f_nStrikePrice1, Byte[] f_btOptionType1,
                                                Int32 f_nFTCode2, Byte[] f_btInstrument2, Int32 f_nExpiryDate2, Int32 f_nStrikePrice2, Byte[] f_btOptionType2,
                                                ref CTickerPlantNSEFAOASpreadScripInfo f_objTickerPlantNSEFAOScripInfo)
        {
            // Only the first leg's instrument decides whether the lookup runs. f_btInstrument2 is
            // forwarded unchecked, so a pair whose first leg is FUTIDX or FUTSTK is looked up
            // whatever the second leg holds.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument1);
            // Spread lookups here accept only futures first legs. An OPTIDX or OPTSTK first leg
            // returns 0 with f_objTickerPlantNSEFAOScripInfo unchanged.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                // All spread methods share m_objMRENSEFAOSpreadScrip, independent of the futures
                // and options scrip locks, so spread and single-leg lookups do not block one
                // another.
                lock (m_objMRENSEFAOSpreadScrip)
                {
                    try
                    {
                        // The ten leg fields go to the callee as given, first leg then second leg.
                        // The result object is passed by ref, so the callee may assign a new
                        // instance to the caller's variable.
                        if (-1 == m_objNSEScrip.GetNSEFAOSpreadScrip(f_nFTCode1, f_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btOptionType1, f_nFTCode2, f_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btOptionType2, ref f_objTickerPlantNSEFAOScripInfo))
                        {
                            // A spread that cannot be found returns -1 without a log entry in this
                            // method.
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        // Exceptions are logged under the GetNSEFAOScrip name rather than this
                        // method's name, so log searches need that name to find spread lookup
                        // failures.
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOScrip()",
                                                             "GetNSEFAOScrip() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 also results when the first leg is not FUTIDX or FUTSTK, and no lookup takes place
            // in that case.
            return 0;
        }


        /**
		* Function Name		: GetNSEFAOSpreadScrip()
		* Purpose             : used to get the spread record from the memory map when portfolio information is passed
		* Input				: portfolio information
		*/
        public Int16 GetNSEFAOSpreadScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            // The portfolio's instrument is read before the try, so a null portfolio raises an
            // exception to the caller instead of being logged.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // Options portfolios fall through to the 0 return without a lookup, leaving
            // f_objLinkListNSEFAOScripMaster as the caller passed it.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOSpreadScrip)
                {
                    try
                    {
                        // The callee matches spread records against the portfolio and delivers
                        // them through the ref link list.
                        if (-1 == m_objNSEScrip.GetNSEFAOSpreadScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEFAOScripMaster))
                        {
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOScrip()",
                                                             "GetNSEFAOScrip() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 means success or a non-futures portfolio. The link list contents are the only way
            // to tell these apart.
            return 0;
        }

        /**
		* Function Name		: GetNSEFAOSpreadSymbolforQuickWatch()
		* Purpose             : used to get symbol names for QuickWatch
		* Input				: f_strInstrument & Arraylist
		*/
        public Int16 GetNSEFAOSpreadSymbolforQuickWatch(string f_strInstrument, ref System.Collections.ArrayList f_strSymbolArrayList)
        {
            // Spread quick watch symbols are offered only for FUTIDX and FUTSTK. Other instruments
            // return 0 and the list stays as passed in.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOSpreadScrip)
                {
                    try
                    {
                        // The callee collects spread symbol names into the ref ArrayList under the
                        // spread lock.
                        if (-1 == m_objNSEScrip.GetNSEFAOSpreadSymbolforQuickWatch(f_strInstrument, ref f_strSymbolArrayList))
                        {
                            // The log text names GetNSEFAOSymbolforQuickWatch, so spread and
                            // single-leg quick watch failures appear under the same name in the
                            // log.
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                                    "GetNSEFAOSymbolforQuickWatch() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOSymbolforQuickWatch()",
                                                             "GetNSEFAOSymbolforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 is returned after success or when the instrument is not a futures one.
            return 0;
        }

        /**
		* Function Name		: GetExpiryDates()
		*/
        public Int16 GetExpiryDates(string f_strSymbol, string f_strInstrument, Boolean f_bExactmatch, string f_strInstrumentType, ref System.Collections.ArrayList f_strArraylistExpiryDates)
        {
            // This is the spread overload selected when the bool comes third. Only f_strInstrument
            // is checked; f_strInstrumentType is forwarded untouched after it.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOSpreadScrip)
                {
                    try
                    {
                        // The same five values are passed on in the same order, so the callee
                        // overload with the matching bool position receives them.
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_strSymbol, f_strInstrument, f_bExactmatch, f_strInstrumentType, ref f_strArraylistExpiryDates))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                "GetExpiryDates() Failed.",
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }

            // An options instrument returns 0 here without any lookup, even though the single-leg
            // overload above would have searched under the options lock.
            return 0;
        }

        /// <summary>
        /// This overload takes one FT code and one instrument per spread leg, and collects the
        /// expiry dates of the pair into a single ArrayList.
        /// </summary>
        public Int16 GetExpiryDates(Int32 f_nFTCode1, string f_strInstrument1, Int32 f_nFTCode2, string f_strInstrument2, ref System.Collections.ArrayList f_ArrayListExpiryDate)
        {
            // Only the first leg's converted instrument is tested below. Both raw instrument
            // strings are passed on unchanged.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument1);
            String l_strInstrument1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument2);
            // Example: a first leg of "FUTSTK" with any second leg runs the lookup, while a first
            // leg of "OPTIDX" returns 0 even if the second leg is a future.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOSpreadScrip)
                {
                    try
                    {
                        // Both legs' codes and instruments are forwarded in leg order, and the
                        // dates come back through the ref list.
                        if (-1 == m_objNSEScrip.GetExpiryDates(f_nFTCode1, f_strInstrument1, f_nFTCode2, f_strInstrument2, ref f_ArrayListExpiryDate))
                        {
                            // A callee failure is logged at DETAIL level before -1 is returned.
                            // The list may already hold dates the callee added before failing.
                            CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                                    "GetExpiryDates() Failed.",
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetExpiryDates()",
                                                             "GetExpiryDates() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 means the lookup succeeded or the first leg was not a futures instrument.
            return 0;
        }

        /**
		* Function Name		: GetNSEFAOSpreadScripforQuickWatch()
		* Purpose             : used to get the NSEScrip information for QuickWatch
		*/
        public Int16 GetNSEFAOSpreadScripforQuickWatch(string f_strSymbol, string f_strInstrument,
                                                         string f_strOptionType, string f_strStrikePrice,
                                                         Int32 f_nExpiryDate1, Int32 f_nExpiryDate2, CTickerPlantNSEFAOASpreadScripInfo l_objTickerPlantNSEFAOScripInfo)
        {
            // One instrument string covers the whole spread here. Only futures proceed, while the
            // strike and option type strings are still passed through to the callee unchanged.
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOSpreadScrip)
                {
                    try
                    {
                        // The two expiry dates identify the near and far legs to the callee. The
                        // result is written into the caller-supplied object, which is passed by
                        // value and so cannot be replaced.
                        if (-1 == m_objNSEScrip.GetNSEFAOSpreadScripforQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_strStrikePrice, f_nExpiryDate1, f_nExpiryDate2, l_objTickerPlantNSEFAOScripInfo))
                        {
                            // A spread that is not found gives -1 without a log entry; only
                            // exceptions are logged below.
                            return -1;
                        }
                    }
                    catch (Exception l_Exception)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOScripforQuickWatch()",
                                                             "GetNSEFAOScripforQuickWatch() Failed. Exception : " + l_Exception.Message,
                                                                    (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
            }
            // 0 is also returned for non-futures instruments, in which case the supplied object
            // was never passed to the callee.
            return 0;
        }
        #endregion NSEFAOSPREADMASTERMAP

        #region NSEINDEXMASTERMAP
        /**
			* Function Name		: GetNSEIndexMasterInfo()
			* Purpose             : Used to get the NSE EQ Index Master information
			*/
        public Int16 GetNSEIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListNSEEQIndexMaster)
        {
            // There is no instrument filtering here. Every call locks m_objMRENSEEQIndexMaster and
            // forwards to m_objNSEIndexMasterInfo, a different object from m_objNSEScrip used by
            // the FAO methods.
            lock (m_objMRENSEEQIndexMaster)
            {
                try
                {
                    // The link list is passed by value, so the callee can add to the caller's list
                    // but cannot replace it. The caller must pass an existing list.
                    if (-1 == m_objNSEIndexMasterInfo.GetNSEIndexMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListNSEEQIndexMaster))
                    {
                        // A callee failure is logged at DETAIL level and reported as -1. Any
                        // records already added to the list stay there.
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEIndexMasterInfo()",
                                                            " GetNSEIndexMasterInfo() Failed.",
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                        return -1;
                    }
                }
                catch (Exception l_Exception)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEIndexMasterInfo()",
                                                         "GetNSEIndexMasterInfo() Failed. Exception : " + l_Exception.Message,
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                    return -1;
                }
            }
            // 0 is returned only after the callee returned something other than -1 without
            // throwing.
            return 0;
        }

        /**
		* Function Name		: GetNSEEQIndexDataSet()
		* Purpose             : Used to get the NSE EQ Index Master information inform of a Data Set
		*/
        public Int16 GetNSEEQIndexDataSet(ref DataSet f_DataSetNSEIndexMaster)
        {
            // The index master DataSet is built under the same lock as the other index lookups, so
            // it is never assembled while another index master call is running.
            lock (m_objMRENSEEQIndexMaster)
            {
                try
                {
                    // The DataSet is passed by ref, so the callee may create it and assign it to
                    // the caller's variable. A caller may therefore pass null and still receive a
                    // DataSet back.
                    if (-1 == m_objNSEIndexMasterInfo.GetNSEEQIndexDataSet(ref f_DataSetNSEIndexMaster))
                    {
                        // A -1 from the callee is passed back without a log entry; only exceptions
                        // are logged.
                        return -1;
                    }
                }
                catch (Exception l_Exception)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQIndexDataSet()",
                                                         "GetNSEEQIndexDataSet() Failed. Exception : " + l_Exception.Message,
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                    return -1;
                }
            }
            // 0 is returned after a call that neither failed nor threw.
            return 0;
        }

        /**
		* Function Name		: GetNSEIndexMasterRecord()
		* Purpose             : Used to get the NSE EQ Index Master record based on symbol
		* Output			: CTickerPlantNSEEQIndexMasterInfo
		*/
        public Int16 GetNSEIndexMasterRecord(string f_strSymbol, ref CTickerPlantNSEEQIndexMasterInfo f_objTickerPlantNSEEQIndexMasterInfo)
        {
            // Single-record lookup by symbol, serialised with the other index master calls on
            // m_objMRENSEEQIndexMaster.
            lock (m_objMRENSEEQIndexMaster)
            {
                try
                {
                    // The record is passed by ref, so the callee may fill the caller's object or
                    // replace it. A symbol with no match returns -1 without being logged here.
                    if (-1 == m_objNSEIndexMasterInfo.GetNSEIndexMasterRecord(f_strSymbol, ref f_objTickerPlantNSEEQIndexMasterInfo))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Exception)
                {
                    // The log source names GetNSEIndexMasterRecord, but the message text names
                    // GetNSEEQIndexDataSet, so the source field is the one that identifies this
                    // method.
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEIndexMasterRecord()",
                                                         "GetNSEEQIndexDataSet() Failed. Exception : " + l_Exception.Message,
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                    return -1;
                }
            }
            return 0;
        }

        /**
		* Function Name		: GetNSEEQIndexNames()
		* Purpose             : Used to get the list of index names in EQ SEGMENT
		* Output			: f_ArrayListNSEIndexMaster
		*/
        public Int16 GetNSEEQIndexNames(ArrayList f_ArrayListNSEIndexMaster)
        {
            // The name list is passed by value. The callee can add index names to it but not
            // replace it, so the caller must supply an existing ArrayList.
            lock (m_objMRENSEEQIndexMaster)
            {
                try
                {
                    // Names are appended by the callee while the index master lock is held, so no
                    // other index master call runs during the collection.
                    if (-1 == m_objNSEIndexMasterInfo.GetNSEEQIndexNames(f_ArrayListNSEIndexMaster))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Exception)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQIndexNames()",
                                                         "GetNSEEQIndexNames() Failed. Exception : " + l_Exception.Message,
                                                                (Int16)(TickerPlant_Common.CTickerPlantEnums.EnLogLevel.DETAIL));
                    return -1;
                }
            }
            // 0 is returned after success. The list then holds whatever names the callee added, in
            // addition to anything the caller put in beforehand.
            return 0;
        }

        #endregion
    }
}
