/*
 * Gives the terminal one object for loading and reading the insurance scrip master, the insurer,
 * plan and fund option masters, and the NAV touchline store. The constructor creates one worker
 * for each of these. Most methods follow one pattern: take the static lock that matches the
 * master, forward the call to its worker, and turn any exception into a log entry plus -1, or 0
 * for time queries. The touchline methods and the temp-time and file-size getters take no lock and
 * catch nothing. After an incremental scrip file is read, its time range is fetched through the
 * separate temp getters.
 */
using System;
using System.Collections;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_Insurance
{
    /// <summary>
    /// The terminal's entry to the insurance data: the scrip master and the insurer, plan and fund
    /// option masters (database tables) and the store of NAV touchlines. Each master is read under
    /// its own lock; a failure is logged to the insurance log (flag 28) and returned as -1.
    /// </summary>
    public class CInsuranceDataInfo
    {
        /// <summary>
        /// Passed as the source name in every log entry this class writes.
        /// </summary>
        public const string TERMINAL_INSURANCE_DATA_INFO = "InsuranceDataInfo.cs";
        private const short INSURANCE_LOG_FLAG = 28;

        /// <summary>
        /// These fields are public, so a caller can reach a worker directly without the locks the
        /// wrapper methods take.
        /// </summary>
        public CInsuranceScripInfo m_objInsuranceScripInfo;
        public CInsurerMasterInfo m_objInsurerMasterInfo;
        public CInsurancePlanMasterInfo m_objInsurancePlanMasterInfo;
        public CInsuranceFundOptionMasterInfo m_objInsuranceFundOptionMasterInfo;
        public CInsuranceTouchlineInfo m_objInsuranceTouchlineInfo;

        /// <summary>
        /// Locks of the four masters, shared with the main program's master downloads.
        /// </summary>
        public static object m_objMREInsuranceScrip = 1;
        /// <summary>
        /// Each field holds its own boxed object, so the four locks are distinct even though every
        /// value is 1. Being static, they are shared by all instances of this class.
        /// </summary>
        public static object m_objMREInsuranceMaster = 1;
        public static object m_objMREPlanMaster = 1;
        public static object m_objMREFundMaster = 1;

        /// <summary>
        /// The workers are created once here and never replaced by this class.
        /// </summary>
        public CInsuranceDataInfo()
        {
            m_objInsuranceScripInfo = new CInsuranceScripInfo();
            m_objInsurerMasterInfo = new CInsurerMasterInfo();
            m_objInsurancePlanMasterInfo = new CInsurancePlanMasterInfo();
            m_objInsuranceFundOptionMasterInfo = new CInsuranceFundOptionMasterInfo();
            m_objInsuranceTouchlineInfo = new CInsuranceTouchlineInfo();
        }

        #region Touchline
        /// <summary>
        /// Of the touchline calls, only this one logs a failure. The others pass the store's return
        /// code through unchanged, and none of them takes a lock or catches exceptions.
        /// </summary>
        public short AddOrUpdateInsuranceTouchlineInfo(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            if (-1 == m_objInsuranceTouchlineInfo.AddOrUpdateInsuranceTouchlineInfo(f_objTickerPlantINSURANCETouchline))
            {
                CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "AddOrUpdateInsuranceTouchlineInfo()", " AddOrUpdateInsuranceTouchlineInfo() Failed .", INSURANCE_LOG_FLAG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The store fills the caller's touchline object; its return code is passed back as is.
        /// </summary>
        public short GetInsuranceTouchlineInfo(int f_nFTCode, byte[] f_btPolicyCode, CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            return m_objInsuranceTouchlineInfo.GetInsuranceTouchlineInfo(f_nFTCode, f_btPolicyCode, f_objTickerPlantINSURANCETouchline);
        }

        public short DeleteInsuranceTouchlineInfo(int f_nFTCode, byte[] f_btPolicyCode)
        {
            return m_objInsuranceTouchlineInfo.DeleteInsuranceTouchlineInfo(f_nFTCode, f_btPolicyCode);
        }

        /// <summary>
        /// Clears the touchline store only; the masters are left as they are.
        /// </summary>
        public short CleanUpInsuranceTouchline()
        {
            return m_objInsuranceTouchlineInfo.CleanUpInsurance();
        }
        #endregion

        #region Scrip master
        public short InitialiseInsuranceScripMasterFileInfo(string f_strFileName)
        {
            lock (m_objMREInsuranceScrip)
            {
                try
                {
                    // Only -1 counts as a failure. Any other code from the worker is reported to
                    // the caller as 0.
                    if (-1 == m_objInsuranceScripInfo.InitializeInsuranceScripMasterFileInfoForSymbolSearch(f_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "InitialiseInsuranceScripMasterFileInfo()", " InitializeInsuranceScripMasterFileInfoForSymbolSearch() Failed .", INSURANCE_LOG_FLAG);
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "InitialiseInsuranceScripMasterFileInfo()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads an incremental scrip master file into the table; the file's oldest and newest
        /// trade times are then read back through GetTempInsuranceScrip*LastUpdateTime.
        /// </summary>
        public short UpdateInsuranceScripMasterIncrementalFile(string f_strFileName)
        {
            lock (m_objMREInsuranceScrip)
            {
                try
                {
                    // A -1 here returns without writing a log entry, unlike the initial load; only
                    // an exception is logged.
                    if (-1 == m_objInsuranceScripInfo.UpdateInsuranceScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "UpdateInsuranceScripMasterIncrementalFile()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Takes no lock, so it can run while a load holds the scrip lock.
        /// </summary>
        public short CheckInsuranceScripFileSizeIntegrity(long f_nFileSize)
        {
            return m_objInsuranceScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Takes no lock and only reports what the last incremental read left behind. Call it after
        /// UpdateInsuranceScripMasterIncrementalFile returns.
        /// </summary>
        public int GetTempInsuranceScripMaxLastUpdateTime()
        {
            return m_objInsuranceScripInfo.GetTempMaxLastUpdateTime();
        }

        public int GetTempInsuranceScripMinLastUpdateTime()
        {
            return m_objInsuranceScripInfo.GetTempMinLastUpdateTime();
        }

        /// <summary>
        /// The newest trade time in the table, or 0 when it cannot be read.
        /// </summary>
        public int GetInsuranceScripMaxLastUpdateTime()
        {
            // An exception also yields 0, so a caller cannot tell a failed query from a time of 0.
            lock (m_objMREInsuranceScrip)
            {
                try
                {
                    return m_objInsuranceScripInfo.GetMaxLastUpdateTime();
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsuranceScripMaxLastUpdateTime()", ex.Message, INSURANCE_LOG_FLAG);
                    return 0;
                }
            }
        }

        /// <summary>
        /// The worker may replace the caller's object through the ref parameter. Its return code is
        /// passed through, and only an exception becomes -1.
        /// </summary>
        public short GetInsuranceScripInfo(int f_nFTCode, byte[] f_btPolicyCode, ref CTickerPlantInsuranceInfoScripInfo f_objTickerPlantInsuranceInfoScripInfo)
        {
            lock (m_objMREInsuranceScrip)
            {
                try
                {
                    return m_objInsuranceScripInfo.GetInsuranceScripInfo(f_nFTCode, f_btPolicyCode, ref f_objTickerPlantInsuranceInfoScripInfo);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsuranceScripInfo()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Runs under the scrip lock, so it waits for any load or incremental update that is in
        /// progress.
        /// </summary>
        public short GetInsuranceScripInfoRecords(string f_strInsuranceCompany, string f_strPolicyName, CLINKLIST f_objLinkListRecords)
        {
            lock (m_objMREInsuranceScrip)
            {
                try
                {
                    return m_objInsuranceScripInfo.GetInsuranceScripInfoRecords(f_strInsuranceCompany, f_strPolicyName, f_objLinkListRecords);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsuranceScripInfoRecords()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
        }

        /// <summary>
        /// The list reference is passed by ref, so the worker may swap in a new list rather than
        /// fill the one given.
        /// </summary>
        public short GetInsuranceCompanyList(ref ArrayList f_objInsuranceCompanyList)
        {
            lock (m_objMREInsuranceScrip)
            {
                try
                {
                    return m_objInsuranceScripInfo.GetInsuranceCompanyList(ref f_objInsuranceCompanyList);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsuranceCompanyList()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
        }

        /// <summary>
        /// The policy list is built for the named company only; failures are handled as in the
        /// other scrip lookups.
        /// </summary>
        public short GetInsurancePolicyListForCompany(string f_strInsuranceCompany, ref ArrayList f_objInsurancePolicyList)
        {
            lock (m_objMREInsuranceScrip)
            {
                try
                {
                    return m_objInsuranceScripInfo.GetInsurancePolicyListForCompany(f_strInsuranceCompany, ref f_objInsurancePolicyList);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsurancePolicyListForCompany()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Not wrapped in try, so an exception from CleanUp reaches the caller; the lock statement
        /// still releases the lock.
        /// </summary>
        public void CleanUpInsuranceScripInfo()
        {
            lock (m_objMREInsuranceScrip)
            {
                m_objInsuranceScripInfo.CleanUp();
            }
        }
        #endregion

        #region Insurer, plan and fund option masters
        /// <summary>
        /// The worker's return code is passed through unchanged. Only an exception is turned into
        /// -1.
        /// </summary>
        public short InitialiseInsurerMasterInfo(string f_strFileName)
        {
            lock (m_objMREInsuranceMaster)
            {
                try
                {
                    return m_objInsurerMasterInfo.InitialiseInsurerMasterInfo(f_strFileName);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "InitialiseInsurerMasterInfo()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
        }

        /// <summary>
        /// The plan worker ignores the file name and reads the InsurancePlanMaster table. A repeat
        /// load only adds codes that are not yet in its lookup.
        /// </summary>
        public short InitialiseInsurancePlanMasterFileInfo(string f_strFileName)
        {
            lock (m_objMREPlanMaster)
            {
                try
                {
                    return m_objInsurancePlanMasterInfo.InitialiseInsurancePlanMasterFileInfo(f_strFileName);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "InitialiseInsurancePlanMasterFileInfo()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Like the plan load, this reads InsuranceFundOptionMaster from the database, keeps the
        /// first name seen for each code, and never removes entries.
        /// </summary>
        public short InitialiseInsuranceFundOptionMasterFileInfo(string f_strFileName)
        {
            lock (m_objMREFundMaster)
            {
                try
                {
                    return m_objInsuranceFundOptionMasterInfo.InitialiseInsuranceFundOptionMasterFileInfo(f_strFileName);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "InitialiseInsuranceFundOptionMasterFileInfo()", ex.Message, INSURANCE_LOG_FLAG);
                    return -1;
                }
            }
        }

        /// <summary>
        /// An exception gives 0. For the plan and fund option masters, an empty table or a null
        /// maximum also gives 0.
        /// </summary>
        public int GetInsurerMasterMaxLastUpdateTime()
        {
            lock (m_objMREInsuranceMaster)
            {
                try
                {
                    return m_objInsurerMasterInfo.GetMaxLastUpdateTime();
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsurerMasterMaxLastUpdateTime()", ex.Message, INSURANCE_LOG_FLAG);
                    return 0;
                }
            }
        }

        public int GetInsurancePlanMasterMaxLastUpdateTime()
        {
            lock (m_objMREPlanMaster)
            {
                try
                {
                    return m_objInsurancePlanMasterInfo.GetMaxLastUpdateTime();
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsurancePlanMasterMaxLastUpdateTime()", ex.Message, INSURANCE_LOG_FLAG);
                    return 0;
                }
            }
        }

        public int GetInsuranceFundOptionMasterMaxLastUpdateTime()
        {
            lock (m_objMREFundMaster)
            {
                try
                {
                    return m_objInsuranceFundOptionMasterInfo.GetMaxLastUpdateTime();
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_INSURANCE_DATA_INFO, "GetInsuranceFundOptionMasterMaxLastUpdateTime()", ex.Message, INSURANCE_LOG_FLAG);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Hands out the four loaded masters; -1 when one of them holds nothing yet.
        /// </summary>
        public short GetInsuranceMastersInfo(ref DataSet f_objInsuranceScripMasterDataSet, ref DataSet f_objInsurerMasterDataSet,
                                             ref Hashtable f_objInsurancePlanMasterHash, ref Hashtable f_objInsuranceFundOptionMasterHash)
        {
            // The four return codes are combined with bitwise OR. If every worker returns 0, the
            // result is 0. Because -1 has all bits set, any single -1 makes the result -1; for
            // example, 0 | -1 | 0 | 0 gives -1.
            short nRetValue = 0;
            // The locks are taken one after another and never nested, so these four never wait on
            // each other. As a result, the four masters may reflect different moments. No
            // exception is caught here.
            lock (m_objMREInsuranceScrip)
            {
                nRetValue |= m_objInsuranceScripInfo.GetInsuranceScripMasterDataSet(ref f_objInsuranceScripMasterDataSet);
            }
            lock (m_objMREInsuranceMaster)
            {
                nRetValue |= m_objInsurerMasterInfo.GetInsurerMasterDataSet(ref f_objInsurerMasterDataSet);
            }
            lock (m_objMREPlanMaster)
            {
                // The plan and fund option calls hand over the workers' own tables, so anything a
                // later load adds also shows up in the caller's reference.
                nRetValue |= m_objInsurancePlanMasterInfo.GetInsurancePlanMasterHashTable(ref f_objInsurancePlanMasterHash);
            }
            lock (m_objMREFundMaster)
            {
                nRetValue |= m_objInsuranceFundOptionMasterInfo.GetInsuranceFundOptionMasterHashTable(ref f_objInsuranceFundOptionMasterHash);
            }
            // -1 is returned as soon as any master is empty, even though the non-empty ones have
            // already been assigned to the caller's references.
            return nRetValue;
        }
        #endregion
    }
}
