/*
 * Stands between the rest of the program and two stores built once in the constructor: one
 * CNSELScripInfo and one CNSELTouchlineInfo. A full master load parses the file into a local list
 * and loads it with REBUILD. An FTP load parses the same way, keeps the records in
 * m_objLinkListForTempNSELSPOTRecords and only hands them to the store's time-update step.
 * AddOrUpdateTempToMainNSELSPOTScripFileInfo later feeds that held list to the store with
 * CALCULATE, so it has records to merge only after an FTP load has succeeded. The remaining
 * methods forward their arguments and return values unchanged.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSEL
{
    /// <summary>
    /// The main program's front for the NSEL spot stores: the scrip master (CNSELScripInfo, with its temporary
    /// store for downloads) and the touchlines (CNSELTouchlineInfo). A master downloaded by FTP waits in a
    /// temporary list until AddOrUpdateTempToMainNSELSPOTScripFileInfo merges it. Methods return 0 on success
    /// and -1 on failure, as the stores do.
    /// </summary>
    public class CNSELDataInfo
    {
        // The instrument the main program's (046) portfolio lists NSEL symbols by: the spot instrument (1).
        public enum m_enumInstrument
        {
            /// <summary>
            /// The value is taken from the NSEL constants, so this member always equals the
            /// instrument code the feed constants define for spot.
            /// </summary>
            SPOT = CNSELConstants.InfoFeedNSELInstrumentTypes.INFOFEED_NSEL_SPOT_INST
        }

        /// <summary>
        /// Source name that every CErrorLog.WriteLog call in this class passes, so failures here
        /// show under this name in the log.
        /// </summary>
        private const string NSEL_DATAINFO_FILE_NAME = "NSELDataInfo.cs";

        private readonly CNSELScripInfo m_objNSELScripInfo;
        private readonly CNSELTouchlineInfo m_objNSELTouchlineInfo;
        /// <summary>
        /// Holds the records of the latest FTP download between the FTP load and the merge; it is
        /// emptied at the start of each FTP load and again after a successful merge.
        /// </summary>
        private readonly CLINKLIST m_objLinkListForTempNSELSPOTRecords;

        public CNSELDataInfo()
        {
            // All three members are readonly and created only here, so every call on this object
            // works on the same stores for the object's whole life.
            m_objNSELScripInfo = new CNSELScripInfo();
            m_objNSELTouchlineInfo = new CNSELTouchlineInfo();
            m_objLinkListForTempNSELSPOTRecords = new CLINKLIST();
        }

        /// <summary>Reads the master file into the scrip store (records numbered afresh).</summary>
        public short InitialiseNSELSPOTScripMasterFileInfo(string f_strFileName)
        {
            // The list is local to this call; it is emptied once loading has succeeded.
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objNSELScripInfo.GetNSELScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(NSEL_DATAINFO_FILE_NAME, "InitialiseNSELSPOTScripMasterFileInfo()", "GetNSELScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // REBUILD is the transfer type for a full load, where the merge below uses CALCULATE;
            // that is the only difference between the two calls into the store's loader.
            if (-1 == m_objNSELScripInfo.LoadNSELSPOTScripMasterFileInfo(l_objLinkList, TransferType.REBUILD))
            {
                CErrorLog.WriteLog(NSEL_DATAINFO_FILE_NAME, "InitialiseNSELSPOTScripMasterFileInfo()", "LoadNSELSPOTScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>Reads a downloaded master into the temporary list and the temporary store's update times.</summary>
        public short InitialiseNSELSPOTScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objNSELScripInfo.GetNSELScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(NSEL_DATAINFO_FILE_NAME, "InitialiseNSELSPOTScripMasterFTPFileInfo()", "GetNSELScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // The temporary list is emptied before the copy, so a second download before a merge
            // replaces the waiting records rather than adding to them. The copy also happens
            // before the time update, so the list already holds the new records even when that
            // update returns -1.
            m_objLinkListForTempNSELSPOTRecords.DeleteAllNodes();
            m_objLinkListForTempNSELSPOTRecords.CopyList(l_objLinkList);
            // Only the update times kept for the downloaded records change here, using
            // TRANSFER_TYPE_UPDATE; the scrip store receives the records themselves only at the
            // merge.
            if (-1 == m_objNSELScripInfo.ModifyTimeParamForDownLoadNSELSPOTScripMasterFileInfo(l_objLinkList, TransferType.TRANSFER_TYPE_UPDATE))
            {
                CErrorLog.WriteLog(NSEL_DATAINFO_FILE_NAME, "InitialiseNSELSPOTScripMasterFTPFileInfo()", "ModifyTimeParamForDownLoadNSELSPOTScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>Merges the downloaded records into the scrip store, noting the changed ones first.</summary>
        public short AddOrUpdateTempToMainNSELSPOTScripFileInfo()
        {
            // The change set is taken from the same temporary list before the load runs. On -1 the
            // list is left in place, so calling the merge again retries the same download.
            if (-1 == m_objNSELScripInfo.AddInChangeRecordsHashNSELSPOT(m_objLinkListForTempNSELSPOTRecords))
                return -1;
            // If this load fails, the temporary list is kept as well, and -1 goes back without a
            // log entry, unlike the two Initialise methods.
            if (-1 == m_objNSELScripInfo.LoadNSELSPOTScripMasterFileInfo(m_objLinkListForTempNSELSPOTRecords, TransferType.CALCULATE))
                return -1;
            // The list is emptied only after both steps succeed, so a later merge with no new
            // download hands the store an empty list.
            m_objLinkListForTempNSELSPOTRecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// These five forward to the scrip store and return its result unchanged; the two Temp
        /// getters and the plain maximum are separate store calls.
        /// </summary>
        public short WriteNSELSPOTScrip() { return m_objNSELScripInfo.WriteNSELSPOTScrip(); }
        public short CheckFileSizeIntegrityNSELScrip(long f_nFileSize) { return m_objNSELScripInfo.CheckFileSizeIntegrity(f_nFileSize); }
        public int GetNSELSPOTMaxLastUpdateTime() { return m_objNSELScripInfo.GetNSELSPOTMaxLastUpdateTime(); }
        public int GetNSELSPOTTempMaxLastUpdateTime() { return m_objNSELScripInfo.GetNSELSPOTTempMaxLastUpdateTime(); }
        public int GetNSELSPOTTempMinLastUpdateTime() { return m_objNSELScripInfo.GetNSELSPOTTempMinLastUpdateTime(); }

        /// <summary>Empties the spot scrip store.</summary>
        public void CleanUpSPOTScripInfo() { m_objNSELScripInfo.CleanupSPOT(); }

        /// <summary>
        /// The four GetNSELSPOTScripInfo overloads differ only in how the caller names what it
        /// wants: FT code, instrument identifier and symbol bytes; a symbol key with a portfolio; a
        /// portfolio with an exact-match flag; or an instrument type. Each forwards to the store's
        /// overload of the same shape.
        /// </summary>
        public short GetNSELSPOTScripInfo(int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol, CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            return m_objNSELScripInfo.GetNSELSPOTScripInfo(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, f_objTickerPlantNSELScripInfo);
        }

        /// <summary>
        /// The list is passed by ref, so the store may hand back a different list object from the
        /// one the caller passed in.
        /// </summary>
        public short GetNSELSPOTScripInfo(string f_strSymbolInfoKey, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSELSPOTScripMaster)
        {
            return m_objNSELScripInfo.GetNSELSPOTScripInfo(f_strSymbolInfoKey, f_objTickerPlantPortFolioInfo, ref f_objLinkListNSELSPOTScripMaster);
        }

        public short GetNSELSPOTScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSELSPOTScripMaster, bool f_bExactStatus)
        {
            return m_objNSELScripInfo.GetNSELSPOTScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSELSPOTScripMaster, f_bExactStatus);
        }

        /// <summary>The spot symbols of an instrument type.</summary>
        public short GetNSELSPOTScripInfo(string f_sInstrumentType, ref ArrayList f_strArrayListSymbol)
        {
            return m_objNSELScripInfo.GetNSELSPOTScripInfo(f_sInstrumentType, ref f_strArrayListSymbol);
        }

        /// <summary>
        /// Touchline calls go to the separate touchline store. Like the first scrip lookup, the get
        /// and delete calls identify a record by FT code, instrument identifier and symbol bytes.
        /// </summary>
        public short AddOrUpdateNSELTouchlineInfo(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            return m_objNSELTouchlineInfo.AddOrUpdateNSELTouchlineInfo(f_objTickerPlantNSELTouchline);
        }

        public short GetNSELSPOTTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol, CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            return m_objNSELTouchlineInfo.GetNSELSPOTTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, f_objTickerPlantNSELTouchline);
        }

        public short DeleteNSELSPOTTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol)
        {
            return m_objNSELTouchlineInfo.DeleteNSELSPOTTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol);
        }
    }
}
