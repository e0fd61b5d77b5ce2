/*
 * Acts as a single entry point over three LME stores: scrip master data, touchline quotes and
 * additional per-symbol details, each held in one instance that the constructor creates. Touchline
 * and additional-detail calls are forwarded without taking a lock. Scrip-master calls run inside a
 * lock on one of the static lock objects, chosen either by instrument type (metal, plastic or
 * steel) or by master kind (month code, warehouse grade code or warehouse location). Because those
 * lock objects are static, every CLMEDataInfo instance waits on the same ones even though each
 * instance holds its own stores. Most methods turn a callee's -1 into a short -1, often after
 * writing an error log entry, and return 0 otherwise.
 */
using System.Collections;
using System.Data;

using TickerPlant_Common;

namespace TickerPlant_LME
{
    public class CLMEDataInfo
    {
        /// <summary>
        /// Each lock field gets its own boxed int, so each field refers to a distinct object even
        /// though all of them box the value 1. Taking one of these locks therefore never blocks a
        /// thread that holds a different one. Because the fields are public and static, they are
        /// shared by every instance of this class, and any outside code that locks the same field
        /// joins the same exclusion.
        /// </summary>
        public static object m_objMRELMEMetalScrip = 1;
        public static object m_objMRELMEMetalSpreadsRingKerbScrip = 1;
        public static object m_objMRELMEMetalSpreadsRingScrip = 1;
        public static object m_objMRELMEMetalSpreadsKerbScrip = 1;
        public static object m_objMRELMEMetalSpreadsSelectScrip = 1;
        public static object m_objMRELMEMetalSpreadsReportScrip = 1;
        public static object m_objMRELMEMetalSpreadsInterOfficeScrip = 1;
        public static object m_objMRELMEMetalSpreadsAdministrationScrip = 1;
        /// <summary>
        /// The plastic and steel lock objects guard the same scrip store calls as the metal lock.
        /// The dispatch methods below choose among the three by instrument type, so work on one
        /// instrument does not wait for work on another.
        /// </summary>
        public static object m_objMRELMEPlasticScrip = 1;
        public static object m_objMRELMESteelScrip = 1;
        /// <summary>
        /// The month-code, warehouse grade-code and warehouse-location lock objects guard the three
        /// smaller masters. InitialiseOthersLMEScripMasterFileInfo loads those masters and the
        /// matching getters further down read them back.
        /// </summary>
        public static object m_objMRELMEMonthCode = 1;
        public static object m_objMRELMEWharehouseGradeCode = 1;
        public static object m_objMRELMEWharehouseLocation = 1;


        /// <summary>
        /// Assigned only in the constructor and never reassigned in this class, so each method here
        /// dereferences the stores directly without a null check.
        /// </summary>
        private CLMEScripInfo m_objLMEScripInfo;
        private CLMETouchlineInfo m_objLMETouchlineInfo;
        private CLMEAdditionalInfo m_objLMEAdditionalInfo;

        /// <summary>
        /// Creates all three stores when the object is built. Each CLMEDataInfo therefore owns
        /// separate store instances, while the locks that guard scrip access stay shared across
        /// instances.
        /// </summary>
        public CLMEDataInfo()
        {
            m_objLMEScripInfo = new CLMEScripInfo();
            m_objLMETouchlineInfo = new CLMETouchlineInfo();
            m_objLMEAdditionalInfo = new CLMEAdditionalInfo();
        }

        #region Public DataMembers for TouchLine
        /// <summary>
        /// Looks up the metal touchline for an FT code and raw exchange-symbol bytes. The result
        /// goes into the touchline object the caller passes in, because the return value carries
        /// only a status. Only an exact -1 from the store counts as failure; any other value,
        /// including other negative values, yields 0. No log entry is written here.
        /// </summary>
        public short GetLMEMetalTouchLineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if (-1 == m_objLMETouchlineInfo.GetLMEMetalTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
            {
                return (short)-1;
            }
            return 0;
        }
        /// <summary>
        /// Same lookup pattern as the metal version, routed to the plastic touchline store. The
        /// caller's touchline object receives the result.
        /// </summary>
        public short GetLMEPlasticTouchLineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if (-1 == m_objLMETouchlineInfo.GetLMEPlasticTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
            {
                return (short)-1;
            }
            return 0;
        }
        /// <summary>
        /// Same lookup pattern routed to the steel touchline store. As with metal and plastic, no
        /// lock is taken and no log entry is written.
        /// </summary>
        public short GetLMESteelTouchLineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if (-1 == m_objLMETouchlineInfo.GetLMESteelTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
            {
                return (short)-1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the metal touchline entry keyed by FT code and symbol bytes. A -1 from the store
        /// comes back as -1 without a log entry; any other result returns 0.
        /// </summary>
        public short DeleteLMEMetalTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objLMETouchlineInfo.DeleteLMEMetalTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return (short)-1;
            }
            return 0;
        }
        public short DeleteLMEPlasticTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objLMETouchlineInfo.DeleteLMEPlasticTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return (short)-1;
            }
            return 0;
        }

        /// <summary>
        /// The store method takes the symbol bytes before the instrument type, so the arguments are
        /// passed in a different order from this method's own signature. Keep that order in mind
        /// when changing either side.
        /// </summary>
        public short DeleteLMEAdditionalRecord(int f_nFtCode,int f_nInstrumentType,byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objLMEAdditionalInfo.DeleteLMEAdditionalInfo(f_nFtCode,f_btExchangeSymbol,f_nInstrumentType))
            {
                return (short)-1;
            }
            return 0;
        }
        /// <summary>
        /// Steel counterpart of the metal and plastic deletes, with the same status mapping.
        /// </summary>
        public short DeleteLMESteelTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objLMETouchlineInfo.DeleteLMESteelTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return (short)-1;
            }
            return 0;
        }

        /// <summary>
        /// Converts a raw touchline feed struct into the caller's ticker-plant touchline object. It
        /// first looks up additional details by the struct's FT code, header instrument type and
        /// exchange symbol, then hands those details to the touchline converter. The lookup's
        /// return value is not checked, so a failed lookup does not stop the conversion; the
        /// converter then uses whatever the lookup left in the new object.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedLMETouchline f_stInfoFeedLMETouchline, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // A fresh additional-details object is created on every call, so this method never
            // reuses details from an earlier conversion.
            CTickerPlantLMEAdditional objTickerPlantLMEAdditional = new CTickerPlantLMEAdditional();

            // The instrument type is read from the feed message header rather than from the FT
            // code. Together with the symbol bytes, these three values form the lookup key.
            m_objLMEAdditionalInfo.GetLMEAdditionalDetail(f_stInfoFeedLMETouchline.FTCode, f_stInfoFeedLMETouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedLMETouchline.ExchangeSymbol, ref objTickerPlantLMEAdditional);
            
            if (-1 == m_objLMETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedLMETouchline, objTickerPlantLMEAdditional, f_objTickerPlantLMETouchline))
            {
                CErrorLog.WriteLog("LMEDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                return (short)-1;
            }
            return 0;
        }

        /// <summary>
        /// To fill the values in CTickerPlantLMETouchline for No MD Symbol.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantLMEAdditional f_objLMEAdditional, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // Unlike the struct overloads, this overload does no additional-detail lookup. The
            // caller supplies the additional object directly, so nothing is read from the
            // additional store here.
            if (-1 == m_objLMETouchlineInfo.ConvertStructToClassInfo(f_objLMEAdditional, f_objTickerPlantLMETouchline))
            {
                CErrorLog.WriteLog("LMEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() For No MD Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                return (short)-1;
            }
            return 0;
        }

        /// <summary>
        /// Follows the same flow as the two-argument struct overload. The extra flag is passed
        /// unchanged to the touchline converter; this method does nothing else with it.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedLMETouchline f_stInfoFeedLMETouchline, CTickerPlantLMETouchline f_objTickerPlantLMETouchline, bool f_bNoMDFlag)
        {
            CTickerPlantLMEAdditional objTickerPlantLMEAdditional = new CTickerPlantLMEAdditional();

            m_objLMEAdditionalInfo.GetLMEAdditionalDetail(f_stInfoFeedLMETouchline.FTCode, f_stInfoFeedLMETouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedLMETouchline.ExchangeSymbol, ref objTickerPlantLMEAdditional);

            if (-1 == m_objLMETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedLMETouchline, objTickerPlantLMEAdditional, f_objTickerPlantLMETouchline, f_bNoMDFlag))
            {
                CErrorLog.WriteLog("LMEDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                return (short)-1;
            }
            return 0;
        }
        /// <summary>
        /// Converts an additional-info feed struct into the caller's additional object. This method
        /// itself stores nothing; AddLMEAdditionalInfo is the method here that hands such an object
        /// to the additional store.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedLMEAdditionalInfo f_stInfoFeedLMEAdditionalInfo, CTickerPlantLMEAdditional f_objTickerPlantLMEAdditional)
        {
            if (-1 == m_objLMEAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedLMEAdditionalInfo, f_objTickerPlantLMEAdditional))
            {
                CErrorLog.WriteLog("LMEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                return (short)-1;
            }
            return 0;
        }
        /// <summary>
        /// Stores a touchline object, such as one filled by ConvertStructToClassInfo, through the
        /// store's add-or-update call. A failure is logged and returned as -1.
        /// </summary>
        public short AddOrUpdateLMETouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if (-1 == m_objLMETouchlineInfo.AddOrUpdateLMETouchlineInfo(f_objTickerPlantLMETouchline))
            {
                CErrorLog.WriteLog("LMEDataInfo.cs", "AddOrUpdateLMETouchlineInfo()", "AddOrUpdateLMETouchlineInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                return (short)-1;
            }
            return 0;
        }
        /// <summary>
        /// Passes the object to the additional store's add-or-update call. Unlike
        /// AddOrUpdateLMETouchlineInfo, a failure here returns -1 without a log entry.
        /// </summary>
        public short AddLMEAdditionalInfo(CTickerPlantLMEAdditional f_objTickerPlantLMEAdditional)
        {
            if (-1 == m_objLMEAdditionalInfo.AddOrUpdateLMEAdditionalDetail(f_objTickerPlantLMEAdditional))
            {
                return (short)-1;
            }
            return 0;
        }
        /// <summary>
        /// Clears the touchline store first, then the scrip store, then the additional-detail
        /// store. None of the static locks is taken during cleanup.
        /// </summary>
        public void CleanUp()
        {
            m_objLMETouchlineInfo.CleanUp();
            m_objLMEScripInfo.CleanUp();
            m_objLMEAdditionalInfo.CleanUp();
        }
        #endregion Public DataMembers
        #region Public DataMembers For Scrip Master File Information

        /// <summary>
        /// Loads the month-code, warehouse grade-code and warehouse-location masters in that order.
        /// For each master, a temporary linked list is filled by the Get call and then handed to
        /// the matching Load call, both inside that master's lock, so readers that take the same
        /// lock cannot run between the two steps. Any -1 returns at once: later masters are not
        /// loaded, masters already loaded stay loaded, and the failing master's list is not
        /// cleared.
        /// </summary>
        public short InitialiseOthersLMEScripMasterFileInfo()
        {
            // Each master gets its own list, which is needed only until its Load call finishes.
            CLINKLIST objLinkListLMEMonthCodeMaster = new CLINKLIST();
            lock (m_objMRELMEMonthCode)
            {
                if (-1 == m_objLMEScripInfo.GetLMEMonthCodeMaster(objLinkListLMEMonthCodeMaster))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEScripMasterFileInfo()", " GetLMEMonthCodeMaster() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
                if (-1 == m_objLMEScripInfo.LoadLMEMonthCodeMasterFileInfo(objLinkListLMEMonthCodeMaster))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEScripMasterFileInfo()", " LoadLMEMonthCodeMasterFileInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            // Runs after the lock is released. The list is local to this call, so no other thread
            // can reach it.
            objLinkListLMEMonthCodeMaster.DeleteAllNodes();

            CLINKLIST objLinkListLMEWarehouseGradeCodeMaster = new CLINKLIST();
            // Second master, with the same Get, Load and clear steps under the grade-code lock. It
            // is reached only if neither month-code step returned -1.
            lock (m_objMRELMEWharehouseGradeCode)
            {
                if (-1 == m_objLMEScripInfo.GetLMEWarehouseGradeCodeMaster(objLinkListLMEWarehouseGradeCodeMaster))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEScripMasterFileInfo()", " GetLMEWarehouseGradeCodeMaster() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
                if (-1 == m_objLMEScripInfo.LoadLMEWarehouseGradeCodeMasterFileInfo(objLinkListLMEWarehouseGradeCodeMaster))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEScripMasterFileInfo()", " LoadLMEWarehouseGradeCodeMasterFileInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            objLinkListLMEWarehouseGradeCodeMaster.DeleteAllNodes();

            CLINKLIST objLinkListLMEWarehouseLocationMaster = new CLINKLIST();
            // Third master, reached only when both earlier masters went through Get and Load
            // without a -1.
            lock (m_objMRELMEWharehouseLocation)
            {
                if (-1 == m_objLMEScripInfo.GetLMEWarehouseLocationMaster(objLinkListLMEWarehouseLocationMaster))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEScripMasterFileInfo()", " GetLMEWarehouseLocationMaster() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
                if (-1 == m_objLMEScripInfo.LoadLMEWarehouseLocationMasterFileInfo(objLinkListLMEWarehouseLocationMaster))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEScripMasterFileInfo()", " LoadLMEWarehouseLocationMasterFileInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            objLinkListLMEWarehouseLocationMaster.DeleteAllNodes();
            // A 0 here means all three masters were fetched and loaded.
            return 0;
        }

        /// <summary>
        /// Lets the store fill or replace the caller's hashtable inside the grade-code lock, so the
        /// read cannot fall between that master's Get and Load. The store's return value is not
        /// read, so this method returns 0 in every case and callers cannot detect a failed lookup
        /// from the return code.
        /// </summary>
        public short GetLMEGradeCodeInfo(ref Hashtable f_objLMEGradeCodeHashTable)
        {
            lock (m_objMRELMEWharehouseGradeCode)
            {
                m_objLMEScripInfo.GetLMEGradeCodeWareHouse(ref f_objLMEGradeCodeHashTable);
            }
            return 0;
        }

        /// <summary>
        /// The DataSet is passed by ref, so the store may hand back a different instance from the
        /// one passed in. Callers should use their variable after the call, not a reference they
        /// copied before it.
        /// </summary>
        public short GetLMEWareHouseLocationDataSetInfo(ref DataSet f_DataSetLMEWareHouseLocationMaster)
        {
            lock (m_objMRELMEWharehouseLocation)
            {
                if (-1 == m_objLMEScripInfo.GetLMEWareHouseLocationDataSet(ref f_DataSetLMEWareHouseLocationMaster))
                {
                    return (short)-1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 without consulting any store or taking any lock.
        /// </summary>
        public int GetLMECurrencyCodeMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Like the currency-code getter, this returns the constant 0 with no store or lock
        /// involved.
        /// </summary>
        public int GetLMEPromptDateMasterMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Reads the month-code master's stored last-update time inside its lock, so the read
        /// cannot happen between that master's Get and Load during initialisation.
        /// </summary>
        public int GetLMEMonthCodeMasterMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMRELMEMonthCode)
            {
                nMaxLastUpdateTime = m_objLMEScripInfo.LMEMonthCodeMasterMaxLastUpdateTime;
            }
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Same locked read as the month-code getter, for the warehouse grade-code master.
        /// </summary>
        public int GetLMEWarehouseGradeCodeMasterMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMRELMEWharehouseGradeCode)
            {
                nMaxLastUpdateTime = m_objLMEScripInfo.LMEWarehouseGradeCodeMasterMaxLastUpdateTime;
            }
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Same locked read for the warehouse-location master.
        /// </summary>
        public int GetLMEWarehouseLocationMasterMaxLastUpadateTime()
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMRELMEWharehouseLocation)
            {
                nMaxLastUpdateTime = m_objLMEScripInfo.LMEWarehouseLocationMasterMaxLastUpadateTime;
            }
            return nMaxLastUpdateTime;
        }
        /// <summary>
        /// Applies an incremental metal scrip-master file for one instrument code and session
        /// indicator inside the metal lock. Metal lookups in this class wait until the update
        /// finishes. Returning -1 from inside the lock block still releases the lock, because the
        /// lock statement exits on every path.
        /// </summary>
        public short UpdateMetalScripMasterIncrementalFileInfo(string f_strFileName, string f_strInstrumentCode, int f_nSessionIndicator)
        {
            lock (m_objMRELMEMetalScrip)
            {
                if (-1 == m_objLMEScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName, f_strInstrumentCode, f_nSessionIndicator))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEMetalScripMasterFTPFileInfo()", " InitializeLMEMetalScripMasterFTPFileInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Calls the same store method as the metal update, but passes an empty instrument code and
        /// session indicator 0, and runs inside the plastic lock instead of the metal one. Metal
        /// and steel lookups in this class are therefore not blocked while a plastic file is
        /// applied.
        /// </summary>
        public short UpdatePlasticScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRELMEPlasticScrip)
            {
                if (-1 == m_objLMEScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName, "", 0))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEMetalScripMasterFTPFileInfo()", " InitializeLMEMetalScripMasterFTPFileInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Steel counterpart of the plastic update: same store call, same empty code and zero
        /// session, under the steel lock.
        /// </summary>
        public short UpdateSteelScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRELMESteelScrip)
            {
                if (-1 == m_objLMEScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName, "", 0))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", " InitialiseLMEMetalScripMasterFTPFileInfo()", " InitializeLMEMetalScripMasterFTPFileInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Reads the metal master's latest update time for one instrument code and session inside
        /// the metal lock, so the read cannot overlap an incremental metal update.
        /// </summary>
        public int GetLMEMetalMaxLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMRELMEMetalScrip)
            {
                nMaxLastUpdateTime = m_objLMEScripInfo.GetLMEMetalMaxLastUpdateTime(f_strInstrumentCode, f_nSessionIndicator);
            }
            return nMaxLastUpdateTime;
        }
        /// <summary>
        /// All three file-size checks call the same store method, with no lock and no distinction
        /// by instrument. The store's result is passed back unchanged, so any value it returns
        /// reaches the caller, not only 0 or -1.
        /// </summary>
        public short CheckLMEMetalFileSizeIntegrity(long f_nFileSize)
        {
           return m_objLMEScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// The temp-time getters call the store without any lock, unlike
        /// GetLMEMetalMaxLastUpdateTime, which holds the metal lock for its read.
        /// </summary>
        public int GetLMEMetalTempMaxLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            return m_objLMEScripInfo.GetLMEMetalTempMaxLastUpdateTime(f_strInstrumentCode, f_nSessionIndicator);
        }
        public int GetLMEMetalTempMinLastUpdateTime(string f_strInstrumentCode, int f_nSessionCode)
        {
            return m_objLMEScripInfo.GetLMEMetalTempMinLastUpdateTime(f_strInstrumentCode, f_nSessionCode);
        }
        /// <summary>
        /// The two name orders reach different store methods: GetLMEMetalTemp... and
        /// GetTempLMEMetal... each call their own like-named counterpart. Swapping one for the
        /// other changes which value is read.
        /// </summary>
        public int GetTempLMEMetalMaxLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            return m_objLMEScripInfo.GetTempLMEMetalMaxLastUpdateTime(f_strInstrumentCode, f_nSessionIndicator);
        }
        public int GetTempLMEMetalMinLastUpdateTime(string f_strInstrumentCode, int f_nSessionCode)
        {
            return m_objLMEScripInfo.GetTempLMEMetalMinLastUpdateTime(f_strInstrumentCode, f_nSessionCode);
        }
        /// <summary>
        /// Plastic counterpart of the locked metal read. It takes no instrument code or session,
        /// because the plastic store method has none.
        /// </summary>
        public int GetLMEPlasticMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMRELMEPlasticScrip)
            {
                nMaxLastUpdateTime = m_objLMEScripInfo.GetLMEPlasticMaxLastUpdateTime();
            }
            return nMaxLastUpdateTime;
        }
        public short CheckLMEPlasticFileSizeIntegrity(long f_nFileSize)
        {
            return m_objLMEScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// The plastic temp getters call the store without the plastic lock.
        /// </summary>
        public int GetTempLMEPlasticMaxLastUpdateTime()
        {
            return m_objLMEScripInfo.GetTempLMEPlasticMaxLastUpdateTime();
        }
        public int GetTempLMEPlasticMinLastUpdateTime()
        {
            return m_objLMEScripInfo.GetTempLMEPlasticMinLastUpdateTime();
        }
        /// <summary>
        /// Steel's latest update time, read inside the steel lock.
        /// </summary>
        public int GetLMESteelMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMRELMESteelScrip)
            {
                nMaxLastUpdateTime = m_objLMEScripInfo.GetLMESteelMaxLastUpdateTime();
            }
            return nMaxLastUpdateTime;
        }
        public short CheckLMESteelFileSizeIntegrity(long f_nFileSize)
        {
            return m_objLMEScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// Here the GetTempLMESteel... names call store methods named GetLMESteelTemp..., unlike
        /// the metal getters, where the two name orders reach different store methods.
        /// </summary>
        public int GetTempLMESteelMaxLastUpdateTime()
        {
            return m_objLMEScripInfo.GetLMESteelTempMaxLastUpdateTime();
        }
        public int GetTempLMESteelMinLastUpdateTime()
        {
            return m_objLMEScripInfo.GetLMESteelTempMinLastUpdateTime();
        }
        /// <summary>
        /// Chooses the lock from the portfolio header's instrument type and then calls the same
        /// store method in every case; only the lock differs. An instrument type other than metal,
        /// plastic or steel matches no case and returns 0 with the list left untouched. The list is
        /// passed by ref, so the store may replace it.
        /// </summary>
        public short GetLMEStrikePriceFromExpiry(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, ref ArrayList f_objArrayListExpiryDate)
        {
            // Read before any lock is taken, because this value decides which lock guards the
            // call.
            int nInstrumentType = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            switch (nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEStrikePriceFromExpiry(f_objTickerPlantPortfolioInfo, ref f_objArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetLMEStrikePriceFromExpiry()", " GetLMEStrikePriceFromExpiry() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEStrikePriceFromExpiry(f_objTickerPlantPortfolioInfo, ref f_objArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetLMEStrikePriceFromExpiry()", " GetLMEStrikePriceFromExpiry() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEStrikePriceFromExpiry(f_objTickerPlantPortfolioInfo, ref f_objArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetLMEStrikePriceFromExpiry()", " GetLMEStrikePriceFromExpiry() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Uses the same dispatch as GetLMEStrikePriceFromExpiry, but failures are not logged. The
        /// list is passed by value, so the store can add to it but cannot replace the caller's
        /// list.
        /// </summary>
        public short GetLMEUniqueInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ArrayList f_objSortedListSymbolDetailInfo)
        {
            int nInstrumentType = f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            switch (nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEUniqueInfo(f_objTickerPlantPortFolioInfo, f_objSortedListSymbolDetailInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEUniqueInfo(f_objTickerPlantPortFolioInfo, f_objSortedListSymbolDetailInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEUniqueInfo(f_objTickerPlantPortFolioInfo, f_objSortedListSymbolDetailInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Looks up one contract by instrument, symbol, option type, strike price, expiry date,
        /// session and currency, and lets the store fill or replace the caller's scrip object.
        /// Unlike the portfolio-based dispatchers, this method takes the instrument type as an
        /// argument, and the same value is forwarded to the store.
        /// </summary>
        public short GetLMEQuickWatch(int f_nInstrumentType, string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, string f_strCurrencyName, ref CTickerPlantLMEScripInfo f_objTickerPlantLMEScripInfo)
        {
            switch (f_nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEQuickWatch(f_nInstrumentType, f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, f_strCurrencyName, ref f_objTickerPlantLMEScripInfo))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetLMEMetalQuickWatch()", " GetLMEMetalQuickWatch() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEQuickWatch(f_nInstrumentType, f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, f_strCurrencyName, ref f_objTickerPlantLMEScripInfo))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetLMEMetalQuickWatch()", " GetLMEMetalQuickWatch() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEQuickWatch(f_nInstrumentType, f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, f_strCurrencyName, ref f_objTickerPlantLMEScripInfo))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetLMEMetalQuickWatch()", " GetLMEMetalQuickWatch() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// This overload identifies the contract by exchange-symbol bytes instead of option type,
        /// strike and expiry. Failures return -1 without a log entry, and an unmatched instrument
        /// type returns 0 with the scrip object untouched.
        /// </summary>
        public short GetLMEQuickWatch(int f_nInstrumentType, string f_strInstrument, string f_strSymbol, byte[] f_btExchangeSymbol, int f_nSessionIndicator, string f_strCurrencyName, ref CTickerPlantLMEScripInfo f_objTickerPlantLMEScripInfo)
        {
            switch (f_nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEQuickWatch(f_nInstrumentType, f_strInstrument, f_strSymbol, f_btExchangeSymbol, f_nSessionIndicator, f_strCurrencyName, ref f_objTickerPlantLMEScripInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEQuickWatch(f_nInstrumentType, f_strInstrument, f_strSymbol, f_btExchangeSymbol, f_nSessionIndicator, f_strCurrencyName, ref f_objTickerPlantLMEScripInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEQuickWatch(f_nInstrumentType, f_strInstrument, f_strSymbol, f_btExchangeSymbol, f_nSessionIndicator, f_strCurrencyName, ref f_objTickerPlantLMEScripInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// The starts-with flag is passed through unchanged; this method does not interpret it.
        /// Only the chosen lock differs between the three cases.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, ref ArrayList f_nArrayExpiryDates, bool f_bStartsWith)
        {
            int nInstrumentType = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            switch (nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetExpiryDates(f_objTickerPlantPortfolioInfo, ref f_nArrayExpiryDates, f_bStartsWith))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetExpiryDates(f_objTickerPlantPortfolioInfo, ref f_nArrayExpiryDates, f_bStartsWith))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetExpiryDates(f_objTickerPlantPortfolioInfo, ref f_nArrayExpiryDates, f_bStartsWith))
                        {
                            CErrorLog.WriteLog("LMEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Although the parameter name mentions metal, the same list is filled for plastic and
        /// steel too, each under its own lock. Because the list is passed by ref, the store may
        /// replace it.
        /// </summary>
        public short GetLMEScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListLMEMetalScripMaster)
        {
            int nInstrumentType = f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            switch (nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListLMEMetalScripMaster))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListLMEMetalScripMaster))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListLMEMetalScripMaster))
                        {
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Same dispatch as GetLMEScripInfo, routed to the store's market-depth lookup. Failures
        /// are not logged.
        /// </summary>
        public short GetLMEScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListLMEMetalScripMaster)
        {
            int nInstrumentType = f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            switch (nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo, ref f_objLinkListLMEMetalScripMaster))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo, ref f_objLinkListLMEMetalScripMaster))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo, ref f_objLinkListLMEMetalScripMaster))
                        {
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Looks up a single scrip by FT code and symbol bytes. The instrument type both selects
        /// the lock and is forwarded to the store.
        /// </summary>
        public short GetLMEScripInfo(int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantLMEScripInfo f_objTickerPlantLMEScripInfo)
        {
            switch (f_nInstrumentType)
            {
                case (int)InstrumentType.INSTRUMENT_TYPE_METAL:
                    lock (m_objMRELMEMetalScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfo(f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantLMEScripInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_PLASTIC:
                    lock (m_objMRELMEPlasticScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfo(f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantLMEScripInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
                case (int)InstrumentType.INSTRUMENT_TYPE_STEEL:
                    lock (m_objMRELMESteelScrip)
                    {
                        if (-1 == m_objLMEScripInfo.GetLMEScripInfo(f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantLMEScripInfo))
                        {
                            return (short)-1;
                        }
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// This class offers the index-symbol list for metal only, so only the metal lock is used.
        /// </summary>
        public short GetLMEMetalINDEXScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRELMEMetalScrip)
            {
                if (-1 == m_objLMEScripInfo.GetLMEMetalINDEXScripInfo(ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", "GetLMEMetalScripInfo()", "GetLMEMetalScripInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills or replaces the caller's list with metal symbols inside the metal lock, so the
        /// list cannot be built during an incremental metal update.
        /// </summary>
        public short GetLMEMetalScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRELMEMetalScrip)
            {
                if (-1 == m_objLMEScripInfo.GetLMEMetalScripInfo(ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", "GetLMEMetalScripInfo()", "GetLMEMetalScripInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Plastic symbol list, built inside the plastic lock.
        /// </summary>
        public short GetLMEPlasticScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRELMEPlasticScrip)
            {
                if (-1 == m_objLMEScripInfo.GetLMEPlasticScripInfo(ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", "GetLMEPlasticScripInfo()", "GetLMEPlasticScripInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Steel symbol list, built inside the steel lock. Like the metal and plastic versions, it
        /// logs and returns -1 on failure.
        /// </summary>
        public short GetLMESteelScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRELMESteelScrip)
            {
                if (-1 == m_objLMEScripInfo.GetLMESteelScripInfo(ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("LMEDataInfo.cs", "GetLMESteelScripInfo()", "GetLMESteelScripInfo() Failed.", (short)(CErrorLog.enumERROR_TYPE.ERROR_ERROR));
                    return (short)-1;
                }
            }
            return 0;
        }
        #endregion Public DataMembers For Scrip Master File Information
    }
}
