/*
 * Serializes access to the shared scrip master object m_objNSEScrip by wrapping its lookup,
 * file-load and update calls in a lock and reducing each outcome to a status code or a plain
 * value. Equity lookups lock m_objMRENSEEQScrip. Futures-and-options calls choose a lock from the
 * instrument string: FUTIDX and FUTSTK take m_objMRENSEFAOScrip, OPTIDX and OPTSTK take
 * m_objMRENSEOptionsScrip, and any other instrument skips the call and returns 0. Most wrappers
 * turn a callee result of -1, or a caught exception, into -1 and write a CErrorLog entry. A few
 * wrappers let exceptions propagate or take no lock at all. File loads and lookups for a segment
 * share that segment's lock, so through these wrappers the two cannot overlap.
 */
using System;
using System.Collections;
using TickerPlant_Common;


namespace TickerPlant_NSE
{
    /// <summary>
    /// This class is a thread-safe wrapper around the NSE scrip master class
    /// and returns its data to the caller
    /// </summary>

    public partial class CNSEDataInfo
    {

        /// <summary>
        /// This function gets the NSE Warrant Symbol for the specified ISIN
        /// </summary>
        /// <param name="f_strISIN">ISIN specified</param>
        /// <param name="f_strSeries">NSE Series </param>
        /// <param name="f_strSymbol">NSE Symbol</param>   
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEWarrantSymbolForISIN(String f_strISIN,
                                                    ref String f_strSeries,
                                                    ref String f_strSymbol)
        {
            // Every equity wrapper in this file takes m_objMRENSEEQScrip, so these wrappers wait
            // for each other. They do not wait for holders of the FAO or options locks, even
            // though every wrapper calls the same m_objNSEScrip.
            lock (m_objMRENSEEQScrip)
            {
                // The try sits inside the lock. An exception from the lookup is logged and turned
                // into -1, and the lock statement still releases m_objMRENSEEQScrip as control
                // leaves the block.
                try
                {
                    // Only an exact -1 from the callee counts as failure. Any other value, such as
                    // 1 or -2, falls through to the success return of 0. f_strSeries and
                    // f_strSymbol are passed by reference, so anything the callee assigns to them
                    // reaches the caller, even when the callee then returns -1.
                    if (m_objNSEScrip.GetNSEWarrantSymbolForISIN(f_strISIN,
                                                                    ref f_strSeries,
                                                                        ref f_strSymbol) == -1)
                    {
                        // This entry carries no ISIN, series or symbol, so the log shows which
                        // wrapper failed but not for which input.
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEWarrantSymbolForISIN()",
                                                " GetNSEWarrantSymbolForISIN() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        // Returning from inside the lock block releases m_objMRENSEEQScrip before
                        // control reaches the caller.
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    // Only e.Message is written, under the live market data requestor type. The
                    // exception object and its stack trace go no further than this catch.
                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEWarrantSymbolForISIN()",
                                            "GetNSEWarrantSymbolForISIN() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }

            // Reached only when the callee returned something other than -1 and threw nothing. The
            // equity lock has already been released at this point.
            return 0;
        }

        /// <summary>
        /// This function gets the NSE Preference Symbol for the specified ISIN
        /// </summary>
        /// <param name="f_strISIN">ISIN specified</param>
        /// <param name="f_strSeries">NSE Series </param>
        /// <param name="f_strSymbol">NSE Symbol</param>   
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEPreferenceSymbolForISIN(String f_strISIN,
                                                    ref String f_strSeries,
                                                    ref String f_strSymbol)
        {
            // Same equity lock as the warrant lookup, so warrant, preference and MB IV lookups
            // through these wrappers run one at a time.
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    // The wrapper does not reset f_strSeries or f_strSymbol before the call. On a
                    // -1 result they hold whatever the caller passed in, or whatever the callee
                    // assigned before failing.
                    if (m_objNSEScrip.GetNSEPreferenceSymbolForISIN(f_strISIN,
                                                                    ref f_strSeries,
                                                                        ref f_strSymbol) == -1)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEPreferenceSymbolForISIN()",
                                                " GetNSEPreferenceSymbolForISIN() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    // The caller sees the same -1 for a thrown exception and for a -1 result. Only
                    // the log text, which has the Exception suffix here, tells the two apart.
                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEPreferenceSymbolForISIN()",
                                            "GetNSEPreferenceSymbolForISIN() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// This function gets the NSE EQ MB IV Symbol for the specified ISIN
        /// </summary>
        /// <param name="f_strISIN">ISIN specified</param>
        /// <param name="f_strSeries">NSE Series </param>
        /// <param name="f_strSymbol">NSE Symbol</param>   
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEEQ_MB_IV_SymbolForISIN(String f_strISIN,
                                                    ref String f_strSeries,
                                                    ref String f_strSymbol)
        {
            // The MB IV lookup follows the same lock, try and -1 mapping as the other ISIN lookups
            // in this file.
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    // Only an exact -1 is failure here as well. For example, a callee result of 0
                    // or 1 makes this wrapper return 0.
                    if (m_objNSEScrip.GetNSEEQ_MB_IV_SymbolForISIN(f_strISIN,
                                                                    ref f_strSeries,
                                                                        ref f_strSymbol) == -1)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEEQ_MB_IV_SymbolForISIN()",
                                                " GetNSEEQ_MB_IV_SymbolForISIN() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEEQ_MB_IV_SymbolForISIN()",
                                            "GetNSEEQ_MB_IV_SymbolForISIN() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    // An exception is logged with its message and reported as -1, the same as a -1
                    // result.
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// This function gets the valid NSE EQ group that the exchange sends.
        /// </summary>
        /// <param name="f_objNSEEQGroupSeriesArrayList">ArrayList of valid NSE EQ group characters</param>      
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEEQGroup(ref ArrayList f_objNSEEQGroupSeriesArrayList)
        {          
            // Delegates to GetNSEEquitySeries under the equity lock. The ArrayList is passed by
            // reference, so the callee may fill the caller's list or assign a different list to
            // the caller's variable.
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    // A null f_objNSEEQGroupSeriesArrayList is handed to the callee as is.
                    // Whatever that produces is either a -1 result or an exception, and both end
                    // in -1 here.
                    if (m_objNSEScrip.GetNSEEquitySeries(ref f_objNSEEQGroupSeriesArrayList) == -1)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEEQGroup()",
                                                " GetNSEEQGroup() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEEQGroup()",
                                            "GetNSEEQGroup() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }

            // Success is reported only after the lock is released.
            return 0;
        }

        /// <summary>
        /// This function gets the NSE Series for the specified Symbol
        /// </summary>
        /// <param name="f_strSeries">NSE Series (Output)</param>      
        /// <param name="f_strSymbol">NSE Symbol</param>
        /// <returns>0 on success -1 on failure</returns>

        public short GetSeriesForSymbol(ref String f_strSeries, String f_strSymbol)
        {
            // The output parameter comes first and the input symbol second, the reverse of the
            // ISIN lookups above. Callers must keep this order because both are strings.
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    // f_strSeries is assigned by the callee through the reference. Any result
                    // other than -1 counts as success, whatever the series holds.
                    if (m_objNSEScrip.GetSeriesForSymbol(ref f_strSeries, f_strSymbol) == -1)
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetSeriesForSymbol()",
                                                " GetSeriesForSymbol() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetSeriesForSymbol()",
                                            "GetSeriesForSymbol() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    // On an exception, f_strSeries may already have been changed by the callee
                    // before the throw. The wrapper does not restore it.
                    return -1;
                }
            }

            return 0;
        }
        /// <summary>
        /// This function gets the NSE Future And Option Code for the specified details.
        /// </summary>
        /// <param name="f_nFTCode">Future Option Code</param>      
        /// <param name="f_strInstrument">Instrument</param> 
        /// <param name="f_nExpiryDate">ExpiryDate</param> 
        /// <param name="f_nStrikePrice">Strike price</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <param name="f_objGetQuoteScripDataInfo">Get quote scrip data (Output)</param>
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEFAOGetQuoteScripDataInfo(int f_nFTCode,
                                                    String f_strInstrument,
                                                    int f_nExpiryDate,
                                                    int f_nStrikePrice,
                                                    String f_strOptionType,
                                                    ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Holds the instrument text used only to pick a lock. The callee below is still given
            // the original f_strInstrument.
            String l_strInstrument;
            // The comparisons below are exact and case-sensitive string equality on the value this
            // helper returns.
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            // For example, FUTSTK takes the FAO branch and OPTIDX the options branch. A value such
            // as EQ, an empty string or lowercase futidx matches neither branch. In that case no
            // lookup runs, f_objGetQuoteScripDataInfo is left as passed, and the method returns 0.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                // Futures run under m_objMRENSEFAOScrip, the lock that
                // InitialiseNSEFAOScripMasterFileInfo also takes, so a quote lookup cannot run
                // during that wrapper's file load.
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // f_objGetQuoteScripDataInfo is passed by reference, so the callee can
                        // fill the caller's object or replace it with another instance.
                        if (m_objNSEScrip.GetNSEFAOGetQuoteScripDataInfo(f_nFTCode,
                                                                        f_strInstrument,
                                                                        f_nExpiryDate,
                                                                        f_nStrikePrice,
                                                                        f_strOptionType,
                                                                        ref f_objGetQuoteScripDataInfo) == -1)
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs",
                                                " GetNSEFAOGetQuoteScripDataInfo()",
                                                    " GetNSEFAOGetQuoteScripDataInfo() Failed.",
                                                        (short)ERequestorType.Etypelivemktdata);
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOGetQuoteScripDataInfo()",
                                                "GetNSEFAOGetQuoteScripDataInfo() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }

            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // Options run under m_objMRENSEOptionsScrip, which the options initialise and
                // incremental update wrappers also take. Both branches make an identical call;
                // they differ only in which lock they hold.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        // Same arguments as the futures branch, including the raw f_strInstrument
                        // rather than l_strInstrument.
                        if (m_objNSEScrip.GetNSEFAOGetQuoteScripDataInfo(f_nFTCode,
                                                                        f_strInstrument,
                                                                        f_nExpiryDate,
                                                                        f_nStrikePrice,
                                                                        f_strOptionType,
                                                                        ref f_objGetQuoteScripDataInfo) == -1)
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs",
                                                " GetNSEFAOGetQuoteScripDataInfo()",
                                                    " GetNSEFAOGetQuoteScripDataInfo() Failed.",
                                                        (short)ERequestorType.Etypelivemktdata);
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOGetQuoteScripDataInfo()",
                                                "GetNSEFAOGetQuoteScripDataInfo() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }

            }

            // Also the result for an instrument that matched neither branch, where no call was
            // made and nothing was logged.
            return 0;
        }

        /// <summary>
        /// This function gets the NSE Future And Option Symbols for the specified details.
        /// </summary>
        /// <param name="f_ArrayListSymbols">ArrayList of Symbols</param>
        /// <returns>0 on success -1 on failure</returns>


        public short GetNSEFAOSymbols(ref ArrayList f_ArrayListSymbols)
        {
            // There is no instrument argument, so this always takes the FAO lock. A load running
            // under m_objMRENSEOptionsScrip does not hold it off.
            lock (m_objMRENSEFAOScrip)
            {
                try
                {
                    // Unlike most wrappers here, a -1 from the callee returns -1 without writing a
                    // log entry. Only exceptions are logged.
                    if (m_objNSEScrip.GetNSEFAOSymbols(ref f_ArrayListSymbols) == -1)
                        return -1;
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEFAOSymbols()",
                                            "GetNSEFAOSymbols() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// This function checks the FO file size with downloaded file size to specify file corruption.
        /// </summary>
        /// <param name="f_nFileSize">File size</param>      
        /// <returns>0 on success -1 on failure</returns>

        public Int16 CheckNSEFAOFileSizeIntegrity(Int64 f_nFileSize)
        {

            // No lock and no try: this call can run while another thread holds any of the three
            // locks, and an exception from it goes straight to the caller. The Int16 result is
            // passed through unchanged, so a value other than 0 or -1 also reaches the caller.
            return m_objNSEScrip.CheckNSEFAOFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// This function checks the Spread file size with downloaded file size to specify file corruption.
        /// </summary>
        /// <param name="f_nFileSize">File size</param>      
        /// <returns>0 on success -1 on failure</returns>

        public Int16 CheckNSESpreadFileSizeIntegrity(Int64 f_nFileSize)
        {

            // Like the futures-and-options size check, this takes no lock, does not catch
            // exceptions and returns the callee's value unchanged.
            return m_objNSEScrip.CheckNSESpreadFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// This function gets the max last update time for option.
        /// </summary>
        /// <returns>The last update time, 0 on failure.</returns>

        public int GetNSEOptionsMaxLastUpdateTime()
        {
            // Starts at 0, so the catch path returns 0 whenever the callee throws before the
            // assignment completes.
            int l_nRetVal = 0;

            // Here the try encloses the lock rather than the reverse. A throw inside the lock
            // first leaves the lock block, releasing it, and then reaches the catch with l_nRetVal
            // still 0.
            try
            {
                lock(m_objMRENSEOptionsScrip)
                {
                      // The options lock keeps this read from overlapping the options full load or
                      // incremental update done through this class.
                      l_nRetVal = m_objNSEScrip.GetNSEOptionsMaxLastUpdateTime();
                }

                // The callee's value is returned unchanged. A genuine time of 0 and a failure both
                // come back as 0, so callers cannot tell them apart from the value alone.
                return l_nRetVal;
            }
            catch (Exception e)
            {

                CErrorLog.WriteLog("NSEDataInfo.cs",
                                    " GetNSEOptionsMaxLastUpdateTime()",
                                        "GetNSEOptionsMaxLastUpdateTime() Failed. Exception : " + e.Message,
                                            (short)ERequestorType.Etypelivemktdata);
                // Returns the initial 0, because the assignment inside the lock did not complete.
                return l_nRetVal;
            }

        }

        /// <summary>
        /// This function gets the max last update time for futures.
        /// </summary>
        /// <returns>The last update time, 0 on failure.</returns>

        public int GetMaxFuturesLastUpdateTime()
        {
            // Futures counterpart of the options maximum time, using the same try-outside-lock
            // shape and the same 0 failure value.
            int l_nRetVal = 0;

            try
            {

                // Taken on the FAO lock, so this read does not overlap the FAO file load done
                // through InitialiseNSEFAOScripMasterFileInfo.
                lock (m_objMRENSEFAOScrip)
                {
                    l_nRetVal = m_objNSEScrip.GetMaxFuturesLastUpdateTime();
                }

                return l_nRetVal;
            }
            catch (Exception e)
            {

                CErrorLog.WriteLog("NSEDataInfo.cs",
                                    " GetMaxFuturesLastUpdateTime()",
                                        "GetMaxFuturesLastUpdateTime() Failed. Exception : " + e.Message,
                                            (short)ERequestorType.Etypelivemktdata);

                // 0 again: when GetMaxFuturesLastUpdateTime throws, l_nRetVal keeps its initial
                // value.
                return l_nRetVal;

            }
        }

        /// <summary>
        /// This function gets the temp min last update time for option.
        /// </summary>
        /// <returns>The last update time, 0 on failure.</returns>

        public int GetNSEOptionsTempMinLastUpdateTime()
        {
            // 0 is both the starting value and the value returned on an exception.
            int l_nRetVal = 0;
            // Here the lock encloses the try, the reverse of the maximum-time wrappers. The callee
            // called is GetNSEFAOTempMinLastUpdateTime, but it is read under the options lock.
            lock(m_objMRENSEOptionsScrip)
            { 
                try
                {
                    // Whatever integer the callee returns is passed on as is; no value is treated
                    // as failure.
                    l_nRetVal = m_objNSEScrip.GetNSEFAOTempMinLastUpdateTime();
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEOptionsTempMinLastUpdateTime()",
                                            "GetNSEOptionsTempMinLastUpdateTime() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);

                                // This return and the final return give the same value. l_nRetVal
                                // is still 0 when the call throws, so the catch could fall through
                                // with the same result.
                                return l_nRetVal;
                }
             
            }
            return l_nRetVal;
        }

        /// <summary>
        /// This function gets the temp max last update time for option.
        /// </summary>
        /// <returns>The last update time, 0 on failure.</returns>

        public int GetNSEOptionsTempMaxLastUpdateTime()
        {

            // Same shape as the temporary minimum: the initial 0 doubles as the failure result.
            int l_nRetVal = 0;
            // The callee called is GetNSEFAOTempMaxLastUpdateTime, read under
            // m_objMRENSEOptionsScrip rather than the FAO lock.
            lock(m_objMRENSEOptionsScrip)
            { 
                try
                {
                    l_nRetVal = m_objNSEScrip.GetNSEFAOTempMaxLastUpdateTime();
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEOptionsTempMaxLastUpdateTime()",
                                            "GetNSEOptionsTempMaxLastUpdateTime() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);

                    // Leaves the method with 0, and the lock is released as control exits the
                    // block.
                    return l_nRetVal;
                }
            }

            return l_nRetVal;
        }


        /// <summary>
        /// This function gets the Index Of expiry for Mkt Eye
        /// </summary>
        /// <param name="f_strSymbol">Symbol</param>      
        /// <returns>Always 0</returns>

        public short GetIndexOfExpiryForMktEyeFAO(String f_strSymbol)
        {
            // f_strSymbol is not read and no lock is taken; every call returns 0.
            return 0;
        }

        /// <summary>
        /// This function gets the NSE Future And Option StrikePrices for the specified details.
        /// </summary>
        /// <param name="f_strSymbol">Symbol</param>
        /// <param name="f_strInstrument">Instrument</param>
        /// <param name="f_strOptionType">OptionType</param>
        /// <param name="f_nExpiryDate">ExpiryDate</param>
        /// <param name="f_nArrayStrikePrices">ArrayList Of StrikePrices</param>
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEFAOStrikePrice(String f_strSymbol,
                                          String f_strInstrument,
                                          String f_strOptionType,
                                          Int32 f_nExpiryDate,
                                          ref ArrayList f_nArrayStrikePrices)
        {
            // Instrument text used only for routing. The callee receives f_strInstrument
            // unchanged.
            String l_strInstrument;
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            // Same routing as the quote lookup. An unrecognised instrument leaves
            // f_nArrayStrikePrices as passed and returns 0 without calling the scrip object.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // f_nArrayStrikePrices is passed by reference, so the list assigned or
                        // filled by the callee reaches the caller. Any result other than -1 is
                        // success.
                        if (-1 == m_objNSEScrip.GetNSEFAOStrikePrice(f_strSymbol,
                                                                        f_strInstrument,
                                                                        f_strOptionType,
                                                                        f_nExpiryDate,
                                                                        ref f_nArrayStrikePrices))
                        {
                            // The message names the scrip object's method, which separates a -1
                            // result from the exception entry below.
                            CErrorLog.WriteLog("NSEDataInfo.cs",
                                                " GetNSEFAOStrikePrice()",
                                                    "m_objNSEScrip.GetNSEFAOStrikePrice() Failed.",
                                                            (short)ERequestorType.Etypelivemktdata);
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOStrikePrice()",
                                                "GetNSEFAOStrikePrice() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }

            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // Options strike prices are read under the options lock, so they do not overlap an
                // options full load or incremental update made through these wrappers.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        // Identical call to the futures branch; only the lock differs.
                        if (-1 == m_objNSEScrip.GetNSEFAOStrikePrice(f_strSymbol,
                                                                        f_strInstrument,
                                                                        f_strOptionType,
                                                                        f_nExpiryDate,
                                                                        ref f_nArrayStrikePrices))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs",
                                                " GetNSEFAOStrikePrice()",
                                                    "m_objNSEScrip.GetNSEFAOStrikePrice() Failed.",
                                                            (short)ERequestorType.Etypelivemktdata);
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOStrikePrice()",
                                                "GetNSEFAOStrikePrice() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }

            }

            // Reached on success, or when the instrument matched neither branch and nothing was
            // done.
            return 0;
        }

        /// <summary>
        /// This function gets the NSE Future And Option StrikePrices for the specified details.
        /// </summary>
        /// <param name="f_nFtCode">Future Option Code</param>
        /// <param name="f_strInstrument">Instrument</param>
        /// <param name="f_strOptionType">OptionType</param>
        /// <param name="f_nExpiryDate">ExpiryDate</param>
        /// <param name="f_nArrayStrikePrices">ArrayList Of StrikePrices</param>
        /// <param name="f_strOptionTypeCForExpiryDate">Option type for the expiry date (Output)</param>
        /// <returns>0 on success -1 on failure</returns>

        public short GetStrikePriceForExpiryDate(int f_nFtCode,
                                          String f_strInstrument,
                                          String f_strOptionType,
                                          Int32 f_nExpiryDate,
                                          ref ArrayList f_nArrayStrikePrices, ref String f_strOptionTypeCForExpiryDate)
        {
            // Only the cleaned text is compared. The scrip object gets the original
            // f_strInstrument.
            String l_strInstrument;
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            // FUTIDX and FUTSTK select the FAO lock, OPTIDX and OPTSTK the options lock, and
            // anything else returns 0 without touching either output.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // Both f_nArrayStrikePrices and f_strOptionTypeCForExpiryDate are passed
                        // by reference. The callee can set both, and what it sets is visible to
                        // the caller even on a -1 result.
                        if (-1 == m_objNSEScrip.GetStrikePriceForExpiryDate(f_nFtCode,
                                                                        f_strInstrument,
                                                                        f_strOptionType,
                                                                        f_nExpiryDate,
                                                                        ref f_nArrayStrikePrices, ref f_strOptionTypeCForExpiryDate))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs",
                                                " GetStrikePriceForExpiryDate()",
                                                    "m_objNSEScrip.GetNSEFAOStrikePrice() Failed.",
                                                            (short)ERequestorType.Etypelivemktdata);
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetStrikePriceForExpiryDate()",
                                                "GetStrikePriceForExpiryDate() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }

            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // The options branch repeats the futures call under m_objMRENSEOptionsScrip.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        if (-1 == m_objNSEScrip.GetStrikePriceForExpiryDate(f_nFtCode,
                                                                        f_strInstrument,
                                                                        f_strOptionType,
                                                                        f_nExpiryDate,
                                                                        ref f_nArrayStrikePrices, ref f_strOptionTypeCForExpiryDate))
                        {
                            CErrorLog.WriteLog("NSEDataInfo.cs",
                                                " GetStrikePriceForExpiryDate()",
                                                    "m_objNSEScrip.GetNSEFAOStrikePrice() Failed.",
                                                            (short)ERequestorType.Etypelivemktdata);
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetStrikePriceForExpiryDate()",
                                                "GetStrikePriceForExpiryDate() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }

            }

            // A 0 here does not guarantee that either output was set, because unrecognised
            // instruments also reach this line.
            return 0;
        }
        /// <summary>
        /// This function Ititializes the NSE FAO Symbol Info
        /// </summary>
        /// <param name="f_strFileName">File Name</param>
        /// <returns>0 on success -1 on failure</returns>

        public short InitialiseNSEFAOScripMasterFileInfo(String f_strFileName)
        {
            // The FAO lock is held for the whole file load. Every futures wrapper here that takes
            // this lock waits until the load returns.
            lock (m_objMRENSEFAOScrip)
            {
                try
                {
                    // Only a -1 result is failure. The file name is handed over as given, with no
                    // check for null or empty.
                    if (-1 == m_objNSEScrip.InitializeNSEFAOScripMasterFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " InitialiseNSEFAOScripMasterFileInfo()",
                                                " InitializeNSEFAOScripMasterFileInfo() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " InitialiseNSEFAOScripMasterFileInfo()",
                                            "InitialiseNSEFAOScripMasterFileInfo() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }
            // Reached after a successful load, with the FAO lock already released.
            return 0;
        }


        /// <summary>
        /// This function Ititializes the NSE Option Symbol Info
        /// </summary>
        /// <param name="f_strFileName">File Name</param>
        /// <returns>0 on success -1 on failure</returns>

        public short InitialiseNSEOptionsScripMasterFileInfo(String f_strFileName)
        {
            // Options file loads take m_objMRENSEOptionsScrip, so options lookups through these
            // wrappers wait until the load finishes. Futures lookups on the FAO lock are not
            // blocked.
            lock (m_objMRENSEOptionsScrip)
            {
                try
                {
                    // Only -1 means failure. Any other value counts as a completed load here.
                    if (-1 == m_objNSEScrip.InitialiseNSEOptionsScripMasterFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " InitialiseNSEOptionsScripMasterFileInfo()",
                                                " InitialiseNSEOptionsScripMasterFileInfo() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " InitialiseNSEOptionsScripMasterFileInfo()",
                                            "InitialiseNSEOptionsScripMasterFileInfo() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function Ititializes the NSE Options Info
        /// </summary>
        /// <param name="f_strFileName">File Name</param>
        /// <returns>0 on success -1 on failure</returns>
        public short UpdateNSEOptionsScripMasterIncrementalFileInfo(String f_strFileName)
        {
            // The incremental file is applied under the same lock as the full options load, so an
            // incremental update and a full load cannot run at once through these wrappers.
            lock (m_objMRENSEOptionsScrip)
            {
                try
                {
                    // The file name is passed through unchecked. The callee decides what a missing
                    // or malformed file returns.
                    if (-1 == m_objNSEScrip.UpdateNSEOptionsScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " UpdateNSEOptionsScripMasterIncrementalFileInfo()",
                                                " UpdateNSEOptionsScripMasterIncrementalFileInfo() Failed.",
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " UpdateNSEOptionsScripMasterIncrementalFileInfo()",
                                            "UpdateNSEOptionsScripMasterIncrementalFileInfo() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }
            // Success is reported without re-reading any state after the update.
            return 0;
        }


        /// <summary>
        /// This method gets the FT Codes for the Instrument type.
        /// </summary>
        /// <param name="f_strInstrument">Instrument Type</param>
        /// <param name="f_arrFTCode">arraylist of FT Codes</param>      
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEFTCodeForShortcutChart(String f_strInstrument, ref ArrayList f_arrFTCode)
        {
            // No try/catch: an exception from the callee propagates to the caller after the lock
            // statement releases m_objMRENSEFAOScrip. The FAO lock is taken whatever
            // f_strInstrument holds.
            lock (m_objMRENSEFAOScrip)
            {
                if (-1 == m_objNSEScrip.GetNSEFTCodeForShortcutChart(f_strInstrument, ref f_arrFTCode))
                {
                    // Logged under ETypeChart, unlike the live market data requestor type used by
                    // the other wrappers.
                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        "GetNSEFTCodeForShortcutChart()",
                                            "GetNSEFTCodeForShortcutChart() Failed.",
                                                (short)ERequestorType.ETypeChart);
                    return -1;
                }
            }

            return 0;
        }


        /// <summary>
        /// This method gets the FT Code info.
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_strInstrument">Instrument Type</param>
        /// <param name="f_strSymbolInfo">Symbol Info Type</param>      
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEFAOSymbolInfoforShortcutChart(int f_nFTCode, String f_strInstrument, ref String f_strSymbolInfo)
        {
            // f_strInstrument is not routed on. The FAO lock is taken for every instrument,
            // including OPTIDX and OPTSTK, and exceptions are not caught here.
            lock (m_objMRENSEFAOScrip)
            {
                // f_strSymbolInfo is passed by reference, so the callee's assignment reaches the
                // caller. A result of -1 is logged under ETypeChart and returned.
                if (-1 == m_objNSEScrip.GetNSEFAOSymbolInfoforShortcutChart(f_nFTCode, f_strInstrument, ref f_strSymbolInfo))
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        "GetNSEFTCodeForShortcutChart()",
                                            "GetNSEFTCodeForShortcutChart() Failed.",
                                                (short)ERequestorType.ETypeChart);
                    return -1;
                }
            }

            return 0;
        }


        //Gets the Expiry Position For MktEye

        /// <summary>
        /// This method gets the Expiry Position For MktEye.
        /// </summary>
        /// <param name="f_strSymbol">Symbol</param>
        /// <param name="f_nExpirydate">Expiry date</param>
        /// <returns>Expiry position</returns>

        public int GetNSEFAOExpiryPositionForMktEye(String f_strSymbol, Int32 f_nExpirydate)
        {


            // The callee's position is returned unchanged, under the FAO lock and with no
            // exception handling.
            lock (m_objMRENSEFAOScrip)
            {
                // Returning inside the lock block still releases m_objMRENSEFAOScrip before the
                // value reaches the caller.
                return m_objNSEScrip.GetNSEFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate);
            }
        }

        /// <summary>
        /// This method gets the FAOScrip
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btInstrument">Instrument</param>
        /// <param name="f_nExpiryDate">ExpiryDate</param>
        /// <param name="f_nStrikePrice">StrikePrice</param>
        /// <param name="f_btOptionType">Option Type</param>
        /// <param name="f_objTickerPlantNSEFAOScripInfo">Object of CTickerPlantNSEFAOScripInfo class</param>      
        /// <returns>0 on success -1 on failure</returns>


        public short GetNSEFAOScrip(int f_nFTCode, byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice,
        byte[] f_btOptionType, ref CTickerPlantNSEFAOScripInfo f_objTickerPlantNSEFAOScripInfo)
        {
            // Used only to choose the lock. The byte arrays themselves are what the scrip object
            // receives.
            String l_strInstrument;

            // This calls the helper's byte array overload. f_btInstrument is not modified by this
            // wrapper, and the same array is passed on below.
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);

            // An instrument matching neither branch skips the lookup, leaves
            // f_objTickerPlantNSEFAOScripInfo as passed and returns 0.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // A -1 result returns -1 without a log entry. Only exceptions are logged
                        // by this overload.
                        if (-1 == m_objNSEScrip.GetNSEFAOScrip(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                          ref f_objTickerPlantNSEFAOScripInfo))
                        {
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOScrip()",
                                                "GetNSEFAOScrip() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // Options scrips are looked up under m_objMRENSEOptionsScrip with the same
                // arguments as the futures branch.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        if (-1 == m_objNSEScrip.GetNSEFAOScrip(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                          ref f_objTickerPlantNSEFAOScripInfo))
                        {
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOScrip()",
                                                "GetNSEFAOScrip() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }


            }

            // Success, or an unrecognised instrument for which nothing was looked up.
            return 0;


        }

        /// <summary>
        /// This method gets the FAOScrip
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Object of CTickerPlantPortFolioInfo</param>
        /// <param name="f_objLinkListNSEFAOScripMaster">Linklist of scrip</param>     
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEFAOScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            // Overload keyed by a portfolio entry instead of separate fields. The instrument is
            // read from that entry.
            String l_strInstrument;

            // The portfolio object is dereferenced before any try. A null
            // f_objTickerPlantPortFolioInfo throws here, and the exception reaches the caller.
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);

            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The whole portfolio entry is passed on. f_objLinkListNSEFAOScripMaster
                        // is passed by reference, so the callee's list reaches the caller.
                        if (-1 == m_objNSEScrip.GetNSEFAOScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEFAOScripMaster))
                        {
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOScrip()",
                                                "GetNSEFAOScrip() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // OPTIDX and OPTSTK entries are served under the options lock, with the same call
                // as the futures branch.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        if (-1 == m_objNSEScrip.GetNSEFAOScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEFAOScripMaster))
                        {
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOScrip()",
                                                "GetNSEFAOScrip() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }


            }

            // Returned as well when the portfolio entry's instrument matches none of the four
            // values.
            return 0;


        }

        /// <summary>
        /// This method gets the FAOScrip
        /// </summary>
        /// <param name="f_nSegmentId">SegmentId</param>
        /// <param name="f_nInstrumentType">Instrument Type</param>
        /// <param name="f_nFTCodeRequested">FTCode</param>
        /// <param name="f_strSymbol">Symbol</param>
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEFAOSymbol(int f_nSegmentId, int f_nInstrumentType, int f_nFTCodeRequested, ref String f_strSymbol)
        {
            // f_nInstrumentType is not used for routing; every call takes the FAO lock.
            lock (m_objMRENSEFAOScrip)
            {
                try
                {
                    // f_strSymbol is set by the callee through the reference. A -1 result returns
                    // -1 without logging.
                    if (-1 == m_objNSEScrip.GetNSEFAOSymbol(f_nSegmentId, f_nInstrumentType, f_nFTCodeRequested, ref f_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (Exception e)
                {

                    CErrorLog.WriteLog("NSEDataInfo.cs",
                                        " GetNSEFAOSymbol()",
                                            "GetNSEFAOSymbol() Failed. Exception : " + e.Message,
                                                (short)ERequestorType.Etypelivemktdata);
                    return -1;
                }
            }

            // Reached for any callee result other than -1.
            return 0;
        }

        /// <summary>
        /// This method gets the FAOScrip
        /// </summary>
        /// <param name="f_objFTCodeArraylist">FTCode ArrayList</param>
        /// <param name="f_btInstrument">Instrument Type</param>
        /// <param name="f_btOptionType">F O Type</param>
        /// <param name="f_nExpiryDate">ExpiryDate</param>
        /// <param name="f_strUserCodeSymbol">UserCodeSymbol</param>
        /// <param name="f_objNSEFAOIndexScripDetailList">NSE FAO Index Scrip Detail List</param>
        /// <returns>0 on success -1 on failure</returns>

        public short GetNSEFAOIndexRecordLinkList(ArrayList f_objFTCodeArraylist, byte[] f_btInstrument, byte[] f_btOptionType,
            Int32 f_nExpiryDate, String f_strUserCodeSymbol, ref CLINKLIST f_objNSEFAOIndexScripDetailList)
        {
            // Used only to pick the lock. The callee gets the original f_btInstrument and
            // f_btOptionType arrays.
            String l_strInstrument;

            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);

            // As with the other routed wrappers, an instrument outside the four values returns 0
            // and leaves the link list as passed.
            if (l_strInstrument == "FUTIDX" || l_strInstrument == "FUTSTK")
            {
                lock (m_objMRENSEFAOScrip)
                {
                    try
                    {
                        // The FT code list and user code symbol are passed as given. The link list
                        // is passed by reference, so the callee can build it into the caller's
                        // variable.
                        if (-1 == m_objNSEScrip.GetNSEFAOIndexRecordLinkList(f_objFTCodeArraylist, f_btInstrument, f_btOptionType,
                        f_nExpiryDate, f_strUserCodeSymbol, ref f_objNSEFAOIndexScripDetailList))
                        {
                            // A -1 result is returned with no log entry.
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOIndexRecordLinkList()",
                                                "GetNSEFAOIndexRecordLinkList() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }
            }
            else if (l_strInstrument == "OPTIDX" || l_strInstrument == "OPTSTK")
            {
                // The options branch makes the identical call under m_objMRENSEOptionsScrip.
                lock (m_objMRENSEOptionsScrip)
                {
                    try
                    {
                        if (-1 == m_objNSEScrip.GetNSEFAOIndexRecordLinkList(f_objFTCodeArraylist, f_btInstrument, f_btOptionType,
                        f_nExpiryDate, f_strUserCodeSymbol, ref f_objNSEFAOIndexScripDetailList))
                        {
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {

                        CErrorLog.WriteLog("NSEDataInfo.cs",
                                            " GetNSEFAOIndexRecordLinkList()",
                                                "GetNSEFAOIndexRecordLinkList() Failed. Exception : " + e.Message,
                                                    (short)ERequestorType.Etypelivemktdata);
                        return -1;
                    }
                }

            }

            // Success, or no call at all when the instrument was not recognised.
            return 0;
        }
    }
}
