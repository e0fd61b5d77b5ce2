/*
 * Puts two scrip stores, a touchline store and a temporary record list behind one object, and most
 * methods simply forward to the main scrip store and return its code. A download takes two calls
 * in order. InitialiseGlobalIndicesScripMasterFTPFileInfo reads the file through the main store,
 * copies the records into the temporary list and records their update times in the temporary
 * store. AddOrUpdateTempToMainGlobalIndicesScripFileInfo then loads that list into the main store
 * as a Delta and empties it. The privilege hash is shared between the two paths: a load replaces
 * it, and the merge reuses the last one kept.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_GlobalIndices
{
    /// <summary>
    /// The main program's front for the global indices stores: the scrip master (CGlobalIndicesScripInfo, with
    /// a temporary store for downloads) and the touchlines (CGlobalIndicesTouchlineInfo). A downloaded master
    /// waits in a temporary list until AddOrUpdateTempToMainGlobalIndicesScripFileInfo merges it, with the
    /// instrument privileges of the last load. Methods return 0 on success and -1 on failure, as the stores do.
    /// </summary>
    public class CGlobalIndicesDataInfo
    {
        private const string GLOBALINDICES_DATAINFO_FILE_NAME = "GlobalIndicesDataInfo.cs";

        private readonly CGlobalIndicesScripInfo m_objGlobalIndicesScripInfo;
        private readonly CGlobalIndicesScripInfo m_objTempGlobalIndicesScripInfo;
        private readonly CGlobalIndicesTouchlineInfo m_objGlobalIndicesTouchlineInfo;
        private readonly CLINKLIST m_objLinkListForTempGlobalIndicesRecords;
        /// <summary>
        /// Starts empty rather than null, so a merge run before any load passes an empty hash to
        /// the store.
        /// </summary>
        private Hashtable m_objPrivilegeInstrumentHash = new Hashtable();

        public CGlobalIndicesDataInfo()
        {
            m_objGlobalIndicesScripInfo = new CGlobalIndicesScripInfo();
            m_objTempGlobalIndicesScripInfo = new CGlobalIndicesScripInfo();
            m_objGlobalIndicesTouchlineInfo = new CGlobalIndicesTouchlineInfo();
            m_objLinkListForTempGlobalIndicesRecords = new CLINKLIST();
        }

        #region Scrip master

        public short GetGlobalIndicesScripMasterFileInfo(string f_strFileName, ref CLINKLIST f_objGlobalIndicesScripMasterList)
        {
            return m_objGlobalIndicesScripInfo.GetGlobalIndicesScripMasterFileInfo(f_strFileName, ref f_objGlobalIndicesScripMasterList);
        }

        /// <summary>
        /// Loads the records into the scrip store for the instruments in f_objPrivilegeInstrumentHash. A whole
        /// master (the main program's SYNC at start-up and TRANSFER_FULL after a full download) is a full load:
        /// records numbered from 1.
        /// </summary>
        public short LoadGlobalIndicesScripMasterFileInfo(CLINKLIST f_objGlobalIndicesScripMasterList, Hashtable f_objPrivilegeInstrumentHash, TransferType f_enumTransferType)
        {
            // Any other value, such as Delta, is passed to the store unchanged.
            if (f_enumTransferType == TransferType.SYNC || f_enumTransferType == TransferType.TRANSFER_FULL)
                f_enumTransferType = TransferType.Full;
            // A null argument keeps the previous load's hash. Only the reference is stored, so
            // later changes the caller makes to that table also show up here.
            if (f_objPrivilegeInstrumentHash != null)
                m_objPrivilegeInstrumentHash = f_objPrivilegeInstrumentHash;
            return m_objGlobalIndicesScripInfo.LoadGlobalIndicesScripMasterFileInfo(f_objGlobalIndicesScripMasterList, m_objPrivilegeInstrumentHash, f_enumTransferType);
        }

        /// <summary>The same, for a caller that passes the transfer type as a number.</summary>
        public short LoadGlobalIndicesScripMasterFileInfo(CLINKLIST f_objGlobalIndicesScripMasterList, Hashtable f_objPrivilegeInstrumentHash, short f_nTransferType)
        {
            // The cast does no range check. A number that is not SYNC or TRANSFER_FULL goes
            // through as whatever enum value it happens to be.
            return LoadGlobalIndicesScripMasterFileInfo(f_objGlobalIndicesScripMasterList, f_objPrivilegeInstrumentHash, (TransferType)f_nTransferType);
        }

        /// <summary>
        /// Reads a downloaded master into f_objGlobalIndicesScripMasterList and the temporary list, and notes its
        /// update times in the temporary store.
        /// </summary>
        public short InitialiseGlobalIndicesScripMasterFTPFileInfo(string f_strFileName, ref CLINKLIST f_objGlobalIndicesScripMasterList)
        {
            // A null list is replaced before the read, so the caller gets a list object back even
            // when the read fails.
            if (f_objGlobalIndicesScripMasterList == null)
                f_objGlobalIndicesScripMasterList = new CLINKLIST();
            if (-1 == m_objGlobalIndicesScripInfo.GetGlobalIndicesScripMasterFileInfo(f_strFileName, ref f_objGlobalIndicesScripMasterList))
            {
                CErrorLog.WriteLog(GLOBALINDICES_DATAINFO_FILE_NAME, "InitialiseGlobalIndicesScripMasterFTPFileInfo()", "GetGlobalIndicesScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // The list is cleared before the copy, so a second download before a merge replaces
            // the first set of records instead of adding to them.
            m_objLinkListForTempGlobalIndicesRecords.DeleteAllNodes();
            m_objLinkListForTempGlobalIndicesRecords.CopyList(f_objGlobalIndicesScripMasterList);
            // Times are always noted as Delta and only in the temporary store. The main store does
            // not change until the merge. If this step fails, the temporary list already holds the
            // copied records.
            if (-1 == m_objTempGlobalIndicesScripInfo.ModifyTimeParamForDownLoadGlobalIndicesScripMasterFileInfo(f_objGlobalIndicesScripMasterList, TransferType.Delta))
            {
                CErrorLog.WriteLog(GLOBALINDICES_DATAINFO_FILE_NAME, "InitialiseGlobalIndicesScripMasterFTPFileInfo()", "ModifyTimeParamForDownLoadGlobalIndicesScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            return 0;
        }

        /// <summary>Merges the downloaded records into the scrip store, noting the changed ones first.</summary>
        public short AddOrUpdateTempToMainGlobalIndicesScripFileInfo()
        {
            // When either step fails, the method returns -1 before the list is cleared, so the
            // downloaded records stay available for another attempt.
            if (-1 == m_objGlobalIndicesScripInfo.AddInChangeRecordsHash(m_objLinkListForTempGlobalIndicesRecords))
                return -1;
            if (-1 == m_objGlobalIndicesScripInfo.LoadGlobalIndicesScripMasterFileInfo(m_objLinkListForTempGlobalIndicesRecords, m_objPrivilegeInstrumentHash, TransferType.Delta))
                return -1;
            // Cleared only after both steps succeed. A second merge then passes an empty list.
            m_objLinkListForTempGlobalIndicesRecords.DeleteAllNodes();
            return 0;
        }

        public short WriteGlobalIndicesScrip() { return m_objGlobalIndicesScripInfo.WriteGlobalIndicesScrip(); }
        public short CheckFileSizeIntegrity(long f_nFileSize) { return m_objGlobalIndicesScripInfo.CheckFileSizeIntegrity(f_nFileSize); }
        /// <summary>
        /// Comes from the main store, while the next two calls read only the times noted for the
        /// last download.
        /// </summary>
        public int GetGlobalIndicesMaxLastUpdateTime() { return m_objGlobalIndicesScripInfo.GetMaxLastUpdateTime(); }
        public int GetGlobalIndicesTempMaxLastUpdateTime() { return m_objTempGlobalIndicesScripInfo.GetMaxLastUpdateTime(); }
        public int GetGlobalIndicesTempMinLastUpdateTime() { return m_objTempGlobalIndicesScripInfo.GetMinLastUpdateTime(); }

        public short GetGlobalIndicesScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, int f_nInstrumentType, ref CLINKLIST f_objLinkListGetGlobalIndicesScripMaster)
        {
            return m_objGlobalIndicesScripInfo.GetGlobalIndicesScripInfo(f_objTickerPlantPortFolioInfo, f_nInstrumentType, ref f_objLinkListGetGlobalIndicesScripMaster);
        }

        public short GetGlobalIndicesScripInfo(int f_nFTCode, int f_nIndexCode, int f_nInstrumentType, CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            // The index code is narrowed to short without a check. In C#'s default unchecked
            // context, 40000 becomes 40000 - 65536 = -25536.
            return m_objGlobalIndicesScripInfo.GetGlobalIndicesScripInfo(f_nFTCode, (short)f_nIndexCode, f_nInstrumentType, f_objTickerPlantGlobalIndicesScripInfo);
        }

        public short GetGlobalIndicesForQuickWatch(string f_strSymbol, ref CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            return m_objGlobalIndicesScripInfo.GetGlobalIndicesForQuickWatch(f_strSymbol, ref f_objTickerPlantGlobalIndicesScripInfo);
        }

        public short GetGlobalIndicesInstrumentType(string f_strSymbol, ref int f_nInstrumentType)
        {
            return m_objGlobalIndicesScripInfo.GetGlobalIndicesInstrumentType(f_strSymbol, ref f_nInstrumentType);
        }

        public short GetGlobalIndicesSymbol(int f_nInstrumentType, ref string f_strSymbol)
        {
            return m_objGlobalIndicesScripInfo.GetGlobalIndicesSymbol(f_nInstrumentType, ref f_strSymbol);
        }

        public short GetGlobalIndicesSymbol(ref ArrayList f_strArrayList)
        {
            return m_objGlobalIndicesScripInfo.GetGlobalIndicesSymbol(ref f_strArrayList);
        }

        #endregion

        #region Touchlines

        public short GetGlobalIndicesTouchlineRecord(int f_nFTCode, int f_nIndexCode, int f_nInstrumentType, CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            // The same unchecked narrowing applies to the index code here.
            return m_objGlobalIndicesTouchlineInfo.GetGlobalIndicesTouchlineInfo(f_nFTCode, (short)f_nIndexCode, f_nInstrumentType, f_objTickerPlantGlobalIndicesTouchline);
        }

        public short DeleteGlobalIndicesTouchlineRecord(int f_nInstrumentType, int f_nFTCode, int f_nIndexCode)
        {
            // This method takes the instrument type first, unlike the touchline getter, which
            // takes it after the codes.
            return m_objGlobalIndicesTouchlineInfo.DeleteGlobalIndicesTouchlineInfo(f_nInstrumentType, f_nFTCode, (short)f_nIndexCode);
        }

        /// <summary>Empties the scrip store, before a replaced master is loaded (the touchlines stay).</summary>
        public void CleanUpGlobalIndices()
        {
            // Only the main scrip store is cleared. The temporary store, the temporary list and
            // the kept privilege hash stay as they are.
            m_objGlobalIndicesScripInfo.Cleanup();
        }

        #endregion
    }
}
