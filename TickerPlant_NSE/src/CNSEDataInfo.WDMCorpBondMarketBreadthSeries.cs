/*
 * Wraps lookups and loads against the NSE scrip, market breadth and index masters so that each
 * call runs inside a monitor on one of four lock objects (WDM, corporate bond, market breadth,
 * equity) and gets a uniform result. Work is forwarded to m_objNSEScrip,
 * m_objMarketBreadthMasterInfo or m_objNSEIndexMasterInfo. Results travel back through ref
 * parameters or through collections the caller passes in. Most methods return 0 on success and -1
 * when the delegate returns -1 or throws, logging the exception text through CErrorLog.WriteLog.
 * The last-update-time methods return the delegate's int instead, and the file-size checks pass
 * straight through with no lock.
 */
using System;
using System.Collections;
using System.Data;
using TickerPlant_Common;

namespace  TickerPlant_NSE
{
    public partial class CNSEDataInfo
    {
        //Quickwatch
        public short GetNSECORPBONDScripForQuickWatch(String f_strSymbol,
                                                 ref CTickerPlantNSECORPBONDScripInfo f_objTickerPlantNSECORPBONDScripInfo)
        {
            // Takes the WDM lock, not the corporate bond lock, although the lookup is for a
            // corporate bond record. It therefore excludes WDM readers and the corporate bond
            // incremental update, which holds both locks, but not callers that hold only
            // m_objMRENSECORPBONDScrip.
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    // Only an exact -1 from the delegate counts as failure here. Any other value,
                    // including other negatives, falls through to return 0. This -1 path writes no
                    // log entry; only a thrown exception is logged.
                    if (-1 == m_objNSEScrip.GetNSECORPBONDScripForQuickWatch(f_strSymbol, 
                        ref f_objTickerPlantNSECORPBONDScripInfo))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    // The exception is logged and turned into -1, so callers get a status code
                    // instead of an exception. The lock statement releases the monitor as the
                    // catch block returns.
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMScripForQuickWatch()",
                                "GetNSEWDMScripForQuickWatch() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Has no try/catch, unlike its neighbours, so an exception from the search propagates to
        /// the caller. The lock is still released as the exception leaves the lock block. The
        /// filter string goes to the delegate untouched, and the caller's DataTable is filled or
        /// replaced through ref.
        /// </summary>
        public short GetNSECorporateBondsBondSearch(String f_strFilters, ref DataTable f_objTable)
        {
            lock (m_objMRENSECORPBONDScrip)
            {
                if (-1 == m_objNSEScrip.GetNSECorporateBondsBondSearch(
                    f_strFilters, ref f_objTable))
                {
                    // Logs with level argument 25 where the rest of this file passes 10, and with
                    // function names that differ from this method's own.
                    CErrorLog.WriteLog("NSEScripInfo.cs", " GetFIMMDABenchmarkIndexName()",
                        " GetFIMMDABenchmarkIndexName() Failed.", 25);
                    return -1;
                }
            }
            return 0;
        }
        // WDM Info

        public short GetNSEWDMScrip(int f_nFTCode, byte[] f_btSymbol,
                                                 ref CTickerPlantNSEWDMScripInfo f_objTickerPlantNSEWDMScripInfo)
        {
            // Holds the WDM lock for the whole lookup so that a concurrent initialise or
            // incremental update of the WDM master cannot interleave with the read.
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    // Looks the record up by FT code together with the raw symbol bytes, and
                    // passes both through unchanged. On failure the ref record holds whatever the
                    // delegate left in it, so callers should check the return value before reading
                    // it.
                    if (-1 == m_objNSEScrip.GetNSEWDMScrip(f_nFTCode, f_btSymbol,
                        ref f_objTickerPlantNSEWDMScripInfo))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMScrip()",
                                "GetNSEWDMScrip() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        //Corporate Bonds Info
        public short GetNSECORPBONDScrip(int f_nFTCode, byte[] f_btSymbol,
                                                 ref CTickerPlantNSECORPBONDScripInfo f_objTickerPlantNSECORPBONDScripInfo)
        {
            // Uses the WDM lock for a corporate bond lookup, matching
            // GetNSECORPBONDScripForQuickWatch rather than GetNSECORPBONDScripInfo, which uses the
            // corporate bond lock.
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    // A -1 from the delegate returns -1 without a log entry. An exception returns
                    // -1 after logging, so callers cannot tell the two cases apart from the status
                    // alone.
                    if (-1 == m_objNSEScrip.GetNSECORPBONDScrip(f_nFTCode, f_btSymbol,
                        ref f_objTickerPlantNSECORPBONDScripInfo))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMScrip()",
                                "GetNSEWDMScrip() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        //Bond Senstivity
        public short IsBondSensitivityKeyExistForCorpBond(String f_strBondSensitivityKey)
        {
            // Checks a bond sensitivity key against the corporate bond data under the corporate
            // bond lock. A -1 from the delegate and a caught exception both come back as -1.
            lock (m_objMRENSECORPBONDScrip)
            {
                try
                {
                    // The key string is passed to the delegate without any null or empty check at
                    // this level.
                    if (-1 == m_objNSEScrip.IsBondSensitivityKeyExistForCorpBond( f_strBondSensitivityKey))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " IsBondSensitivityKeyExist()",
                                "IsBondSensitivityKeyExist() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Does the same check as IsBondSensitivityKeyExistForCorpBond but calls the WDM-side
        /// delegate under the WDM lock. Callers pick the variant that matches the master the key
        /// belongs to.
        /// </summary>
        public short IsBondSensitivityKeyExist(String f_strBondSensitivityKey)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.IsBondSensitivityKeyExist(f_strBondSensitivityKey))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " IsBondSensitivityKeyExist()",
                                "IsBondSensitivityKeyExist() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        //NSE WDM Gsec Search
        public short GetNSEWDMScripFromCompanyFTCode(int f_nCompanyFTCode, ref ArrayList f_objKeyArraylist)
        {
            // Collects keys for a company FT code into the caller's ArrayList, which is passed by
            // ref so the delegate may also replace the instance. The list is filled while the WDM
            // lock is held, so it reflects one consistent state of the master.
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMScripFromCompanyFTCode(f_nCompanyFTCode, ref f_objKeyArraylist))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMScripFromCompanyFTCode()",
                                "GetNSEWDMScripFromCompanyFTCode() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's CLINKLIST with WDM master entries for the given portfolio under the
        /// WDM lock. On -1 or an exception, the list keeps whatever entries the delegate had added
        /// before it stopped.
        /// </summary>
        public short GetNSEWDMScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSEWDMScripMaster)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEWDMScripMaster))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMScripInfo()",
                                "GetNSEWDMScripInfo() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Corporate bond counterpart of GetNSEWDMScripInfo. It runs under the corporate bond lock,
        /// so it is serialised with corporate bond readers and with the incremental update, which
        /// also takes this lock.
        /// </summary>
        public short GetNSECORPBONDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSECORPBONDScripMaster)
        {
            lock (m_objMRENSECORPBONDScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSECORPBONDScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSECORPBONDScripMaster))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMScripInfo()",
                                "GetNSEWDMScripInfo() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        //WDM
        public short GetNSEWDMISINForSymbol(String f_strIssuer, String f_strIssuerType, String f_strSymbol, ref String f_strISINNo)
        {
            // Resolves an ISIN from issuer, issuer type and symbol under the WDM lock. The answer
            // comes back through the ref string, which the caller should trust only when this
            // method returns 0.
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMISINForSymbol(f_strIssuer, f_strIssuerType, f_strSymbol, ref f_strISINNo))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMISINForSymbol()",
                                "GetNSEWDMISINForSymbol() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        //Integrity for NSE WDM
        public int GetNSEWDMMaxLastUpdateTime()
        {
            // Starts at 0 so that the exception path returns 0. A caller cannot distinguish a
            // logged failure from a master whose maximum really is 0.
            int l_nMaxLastUpdateTime = 0;
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    // The delegate's value is returned as is, with no range check. The lock keeps
                    // the value from being read partway through a WDM master load.
                    l_nMaxLastUpdateTime = m_objNSEScrip.GetNSEWDMMaxLastUpdateTime();
                }
                catch (Exception l_error)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMMaxLastUpdateTime()",
                                       "GetNSEWDMMaxLastUpdateTime() Failed. Exception : " + l_error.Message, 10);
                    return l_nMaxLastUpdateTime;
                }
            }
            return l_nMaxLastUpdateTime;
        }

        //Integrity for NSE CORP BOND
        public int GetNSECORPBONDMaxLastUpdateTime()
        {
            // Same as GetNSEWDMMaxLastUpdateTime but for the corporate bond master, under the
            // corporate bond lock. It also yields 0 when an exception is caught.
            int l_nMaxLastUpdateTime = 0;
            lock (m_objMRENSECORPBONDScrip)
            {
                try
                {
                    l_nMaxLastUpdateTime = m_objNSEScrip.GetNSECORPBONDMaxLastUpdateTime();
                }
                catch (Exception l_error)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMMaxLastUpdateTime()",
                                       "GetNSEWDMMaxLastUpdateTime() Failed. Exception : " + l_error.Message, 10);
                    return l_nMaxLastUpdateTime;
                }
            }
            return l_nMaxLastUpdateTime;
        }

        //Integrity for NSE WDM
        public int GetTempNSEWDMMaxLastUpdateTime()
        {
            // Reads the maximum last-update time of the temporary WDM data under the WDM lock. It
            // returns 0 if the delegate throws.
            int l_nMaxLastUpdateTime = 0;
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    l_nMaxLastUpdateTime = m_objNSEScrip.GetTempNSEWDMMaxLastUpdateTime();
                }
                catch (Exception l_error)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetTempNSEWDMMaxLastUpdateTime()",
                                       "GetTempNSEWDMMaxLastUpdateTime() Failed. Exception : " + l_error.Message, 10);
                    return l_nMaxLastUpdateTime;
                }
            }
            return l_nMaxLastUpdateTime;
        }

        //Integrity for NSE CORP BOND
        public int GetTempNSECORPBONDMaxLastUpdateTime()
        {
            // Temporary corporate bond counterpart, under the corporate bond lock, again returning
            // 0 when an exception is caught.
            int l_nMaxLastUpdateTime = 0;
            lock (m_objMRENSECORPBONDScrip)
            {
                try
                {
                    l_nMaxLastUpdateTime = m_objNSEScrip.GetTempNSECORPBONDMaxLastUpdateTime();
                }
                catch (Exception l_error)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetTempNSEWDMMaxLastUpdateTime()",
                                       "GetTempNSEWDMMaxLastUpdateTime() Failed. Exception : " + l_error.Message, 10);
                    return l_nMaxLastUpdateTime;
                }
            }
            return l_nMaxLastUpdateTime;
        }

        //Integrity for NSE WDM
        public int GetTempNSEWDMMinLastUpdateTime()
        {
            // Reads the minimum rather than the maximum last-update time of the temporary WDM
            // data. It shares the 0-on-exception rule, so 0 is ambiguous here too.
            int l_nMinLastUpdateTime = 0;
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    l_nMinLastUpdateTime = m_objNSEScrip.GetTempNSEWDMMinLastUpdateTime();
                }
                catch (Exception l_error)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetTempNSEWDMMinLastUpdateTime()",
                                       "GetTempNSEWDMMinLastUpdateTime() Failed. Exception : " + l_error.Message, 10);
                    return l_nMinLastUpdateTime;
                }
            }
            return l_nMinLastUpdateTime;
        }
        /// <summary>
        /// Runs without taking any lock and without catching exceptions. The delegate's short
        /// status is returned unchanged, and anything it throws reaches the caller.
        /// </summary>
        public short CheckNSEWDMFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNSEScrip.CheckNSEWDMFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// Corporate bond file-size check. Like the WDM one, it takes no lock, and exceptions
        /// propagate to the caller.
        /// </summary>
        public short CheckNSECORPBONDFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNSEScrip.CheckNSECORPBONDFileSizeIntegrity(f_nFileSize);
        }
        
        /// <summary>
        /// Loads the WDM master from the named file while holding the WDM lock, so no WDM reader in
        /// this class sees a half-built master. Both a -1 result and an exception are logged here,
        /// unlike the read methods, which log only exceptions.
        /// </summary>
        public short InitialiseNSEWDMScripMasterFileInfo(String f_strFileName)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.InitialiseNSEWDMScripMasterFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " InitialiseNSEWDMScripMasterFileInfo()",
                            " InitialiseNSEWDMScripMasterFileInfo() Failed.", 10);
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " InitialiseNSEWDMScripMasterFileInfo()",
                                "InitialiseNSEWDMScripMasterFileInfo() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Applies an incremental WDM file under the WDM lock, so readers and the full initialise
        /// are excluded for the whole update.
        /// </summary>
        public short UpdateNSEWDMScripMasterIncrementalFileInfo(String f_strFileName)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.UpdateNSEWDMScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " UpdateNSEWDMScripMasterIncrementalFileInfo()",
                            " UpdateNSEWDMScripMasterIncrementalFileInfo() Failed.", 10);
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " UpdateNSEWDMScripMasterIncrementalFileInfo()",
                                "UpdateNSEWDMScripMasterIncrementalFileInfo() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// The corporate bond incremental update takes the corporate bond lock and then the WDM
        /// lock, so it serialises with readers that hold either lock.
        /// </summary>
        public short UpdateNSECORPBONDScripMasterIncrementalFileInfo(String f_strFileName)
        {
            // The two locks are nested, with the corporate bond lock first and the WDM lock
            // second. Any other method that needs both must take them in this same order, or two
            // threads could each hold one lock and wait forever for the other.
            lock (m_objMRENSECORPBONDScrip)
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.UpdateNSECORPBONDScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " UpdateNSEWDMScripMasterIncrementalFileInfo()",
                            " UpdateNSEWDMScripMasterIncrementalFileInfo() Failed.", 10);
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " UpdateNSEWDMScripMasterIncrementalFileInfo()",
                                "UpdateNSEWDMScripMasterIncrementalFileInfo() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        //NSE EQ MARKET BREADTH
        public short InitialiseNSEMarketBreadthMasterFileInfo(String f_strFileName)
        {
            // Market breadth data has its own lock, m_objMRENSEMB, so loading it does not block
            // the WDM, corporate bond or equity readers.
            lock (m_objMRENSEMB)
            {
                try
                {
                    // The file goes to InitializeNSEMBFileInfoForSymbolSearch. A -1 from it is
                    // logged and returned as -1.
                    if (-1 == m_objMarketBreadthMasterInfo.InitializeNSEMBFileInfoForSymbolSearch(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " InitialiseNSEMarketBreadthMasterFileInfo()",
                                           "InitialiseNSEMarketBreadthMasterFileInfo() Failed.", 10);
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " InitialiseNSEMarketBreadthMasterFileInfo()",
                                       "InitialiseNSEMarketBreadthMasterFileInfo() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// The ArrayList is passed by value, so the delegate can add names to the caller's instance
        /// but cannot replace it. Existing entries are left to the delegate's handling.
        /// </summary>
        public short GetNSEEQMarketBreadthNames(String f_strSeries, ArrayList f_ArrayListNSEEQMBNames)
        {
            lock (m_objMRENSEMB)
            {
                try
                {
                    if (-1 == m_objMarketBreadthMasterInfo.GetNSEEQMarketBreadthNames(f_strSeries, f_ArrayListNSEEQMBNames))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQMarketBreadthNames()",
                                "GetNSEEQMarketBreadthNames() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Debentures counterpart of GetNSEEQMarketBreadthNames, with the same MB lock and the same
        /// by-value list.
        /// </summary>
        public short GetNSEDebenturesMarketBreadthNames(String f_strSeries, ArrayList f_ArrayListNSEDebenturesMBNames)
        {
            lock (m_objMRENSEMB)
            {
                try
                {
                    if (-1 == m_objMarketBreadthMasterInfo.GetNSEDebenturesMarketBreadthNames(f_strSeries, f_ArrayListNSEDebenturesMBNames))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebenturesMarketBreadthNames()",
                                "GetNSEDebenturesMarketBreadthNames() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Looks up one equity market breadth record by symbol string and fills the caller's record
        /// through ref. This overload and the next differ only in the key used for the lookup.
        /// </summary>
        public short GetNSEEQMarketBreadthMasterRecord(String f_strSymbol, 
                                                ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo)
        {
            lock (m_objMRENSEMB)
            {
                try
                {
                    if (-1 == m_objMarketBreadthMasterInfo.GetNSEEQMarketBreadthMasterRecord(f_strSymbol, 
                                                    ref f_objTickerPlantEquityMarketBreadthIndicatorInfo))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQMarketBreadthMasterRecord()",
                                "GetNSEEQMarketBreadthMasterRecord() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Overload keyed by FT code plus raw series bytes instead of a symbol string. Locking and
        /// status handling are the same as the string overload.
        /// </summary>
        public short GetNSEEQMarketBreadthMasterRecord(int f_nFtCode, byte[] f_btSeries,
                                                ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo)
        {
            lock (m_objMRENSEMB)
            {
                try
                {
                    if (-1 == m_objMarketBreadthMasterInfo.GetNSEEQMarketBreadthMasterRecord(f_nFtCode, f_btSeries,
                                                    ref f_objTickerPlantEquityMarketBreadthIndicatorInfo))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQMarketBreadthMasterRecord()",
                                "GetNSEEQMarketBreadthMasterRecord() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike the WDM and corporate bond Info methods, the CLINKLIST here is not passed by ref.
        /// The delegate can fill it but cannot swap it for another instance.
        /// </summary>
        public short GetNSEEQMarketBreadthMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                    CLINKLIST f_objLinkListNSEEQIndexMaster)
        {
            lock (m_objMRENSEMB)
            {
                try
                {
                    if (-1 == m_objMarketBreadthMasterInfo.GetNSEEQMarketBreadthMasterInfo(f_objTickerPlantPortFolioInfo,
                                                    f_objLinkListNSEEQIndexMaster))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQMarketBreadthMasterInfo()",
                                "GetNSEEQMarketBreadthMasterInfo() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Passes through without taking the MB lock and without catching exceptions.
        /// </summary>
        public short CheckNSEEQMBFileSizeIntegrity(long f_nFileSize)
        {
            return m_objMarketBreadthMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Starts at 0, but the exception path below returns -1 rather than this 0.
        /// </summary>
        public int GetNSEEQMBMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            lock (m_objMRENSEMB)
            {
                try
                {
                    l_nMaxLastUpdateTime = m_objMarketBreadthMasterInfo.GetMaxLastUpdateTime();
                }
                catch (Exception l_error)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQMBMaxLastUpdateTime()",
                                       "GetNSEEQMBMaxLastUpdateTime() Failed. Exception : " + l_error.Message, 10);
                    // Returns -1 on an exception, while the WDM and corporate bond last-update
                    // methods return 0. A caller comparing times should treat -1 from this method
                    // as a failure, not as a time.
                    return -1;
                }
            }
            return l_nMaxLastUpdateTime;
        }

        //MB SERIES
        public short GetMBSeries(ref ArrayList f_objArraySeries)
        {
            // Fills the caller's list with market breadth series under the MB lock. Both -1 and an
            // exception are logged.
            lock (m_objMRENSEMB)
            {
                try
                {
                    if (-1 == m_objMarketBreadthMasterInfo.GetSeries(ref f_objArraySeries))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetMBSeries()",
                            "GetSeries() Failed.", 10);
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetMBSeries()",
                                "GetMBSeries() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        
        //NSE EQ INDEX
        public short GetNSEEQIndexNames(ref Hashtable f_objHashTableNSEIndexNames)
        {
            // Index names come from m_objNSEIndexMasterInfo but are guarded by the equity scrip
            // lock, not by a dedicated index lock.
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEIndexMasterInfo.GetNSEEQIndexNames(ref f_objHashTableNSEIndexNames))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQIndexNames()",
                                "GetNSEEQIndexNames() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the series for one FT code through the ref string under the equity lock. This
        /// overload has the same name as the list-filling overload below but a different contract.
        /// </summary>
        public short GetNSEEquitySeries(int f_nFTCode,ref String f_strSeries)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEquitySeries(f_nFTCode, ref f_strSeries))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEquitySeries()",
                                "GetNSEEquitySeries() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Calls GetNSEEquitySeriesForEQ_BE_DR rather than GetNSEEquitySeries, so for a given FT
        /// code its result can differ from GetNSEEquitySeries(int, ref String).
        /// </summary>
        public short GetSeriesForFTCode(int f_nFTCode, ref String f_strSeries)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEquitySeriesForEQ_BE_DR(f_nFTCode, ref f_strSeries))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetSeriesForFTCode()",
                                "GetSeriesForFTCode() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds one list in two stages: equity series first under the equity lock, then market
        /// breadth series under the MB lock. The locks are taken one after the other, not nested,
        /// so another thread may change either master between the stages.
        /// </summary>
        public short GetNSEEquitySeries(ref ArrayList f_ArrayListSeries)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEquitySeries(ref f_ArrayListSeries))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEquitySeries()",
                                "GetNSEEquitySeries() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }

            // This stage has no try/catch, so an exception from GetSeries propagates to the caller
            // after the MB lock is released. A failure in the first stage returns before this
            // stage runs.
            lock (m_objMRENSEMB)
            {
                if (-1 == m_objMarketBreadthMasterInfo.GetSeries(ref f_ArrayListSeries))
                {
                    return -1;
                }
            }

            // Sorts outside both locks with ArrayList's default comparer, and duplicates are kept.
            // For example, equity B, A and market breadth A, C give A, A, B, C. Elements must be
            // mutually comparable, or Sort throws.
            f_ArrayListSeries.Sort();
            return 0;
        }


        /// <summary>
        /// Collects debenture series under the equity lock, then sorts them after the lock is
        /// released.
        /// </summary>
        public short GetNSEDebenturesSeries(ref ArrayList f_ArrayListSeries)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEDebenturesSeries(ref f_ArrayListSeries))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebenturesSeries()",
                                "GetNSEDebenturesSeries() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            // Runs only on the success path. The sort is not inside the try block, so a comparison
            // failure propagates to the caller.
            f_ArrayListSeries.Sort();
            return 0;
        }
        
        //NSE CORPORATE BOND
        public short GetNSEDebenturesFTcode(String f_Series, ref ArrayList f_ArrayListFTCodeCollection)
        {
            // FT codes for a debenture series are read under the equity lock. The exception log
            // names GetNSEDebenturesSeries rather than this method.
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEDebenturesFTCode(f_Series, ref f_ArrayListFTCodeCollection))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebenturesSeries()",
                                "GetNSEDebenturesSeries() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            // The sort runs after the lock is released and is not caught. An ArrayList holding,
            // for example, 30, 10, 20 becomes 10, 20, 30.
            f_ArrayListFTCodeCollection.Sort();
            return 0;
        }

        /// <summary>
        /// The warrant series list is returned in the delegate's order; unlike the debenture and
        /// preference lists, no Sort is applied.
        /// </summary>
        public short GetNSEWarrantsSeries(ref ArrayList f_ArrayListSeries)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWarrantsSeries(ref f_ArrayListSeries))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWarrantsSeries()",
                                "GetNSEWarrantsSeries() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same pattern as GetNSEDebenturesSeries: read under the equity lock, then sort outside
        /// it.
        /// </summary>
        public short GetNSEPreferenceSeries(ref ArrayList f_ArrayListSeries)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEPreferenceSeries(ref f_ArrayListSeries))
                    {
                        return -1;
                    }
                }
                catch (Exception l_Err)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEPreferenceSeries()",
                                "GetNSEPreferenceSeries() Failed. Exception : " + l_Err.Message, 10);
                    return -1;
                }
            }
            // Sorting happens only after the delegate succeeds. Entries that compare equal are all
            // kept.
            f_ArrayListSeries.Sort();
            return 0;
        }
    }
}
