/*
 * Loads symbol-search data when a masters message arrives on
 * CGlobal.m_objDataCopyingClass.DataReceived. The handler splits the message into a masters path,
 * a server time stamp and a privilege list, and turns the list into "segment|instrument" keys. It
 * stops unless one of the three export-to-Excel privileges is present. Otherwise it initialises
 * the ticker plant, creates the shared CTerminalConstants sorted lists, runs the loaders for each
 * privileged segment under a lock, and then sorts the lists. Each loader reads master rows through
 * CDataLayer or master files, builds a pipe-separated key with a static CreateKeyFor method, and
 * adds a display name mapped to "key@@kind". All loaders share one m_objDataReader field and run
 * one after another.
 */
using TickerPlant_DGCX;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_COMEX;
using TickerPlant_Common;
using TickerPlant_MutualFund;
using TickerPlant_NCX;
using TickerPlant_NYMEX;
namespace NorbeRa
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;
    /// <summary>
    /// Each instance owns the reader, query text, lookup tables and helper objects used by the
    /// loaders. The symbol lists it fills are static members of CTerminalConstants, so every
    /// instance writes to the same lists. Work on those lists from the event handler happens inside
    /// a lock on CCommonConstants.m_objMRENSEEQIndexMaster.
    /// </summary>
    public class CDataRecieved
    {
        /// <summary>
        /// Reused by every database loader. Each one assigns the result of CDataLayer.ExecuteQuery
        /// here, reads it to the end, then closes and disposes it. Because this is a single field,
        /// a second loader started before the first finished would replace the reader the first is
        /// still reading. The handler avoids this by calling the loaders in sequence inside one
        /// lock.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        private int m_nRecordNo;
        private int m_nMinTime;
        private int m_nMaxLastUpdatetime;
        /// <summary>
        /// Holds the text of the most recent query issued by a loader that stores it here. Other
        /// loaders build their query in a local string instead, so this field need not match the
        /// query that ran last.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// The hashtables declared here are created with the instance and are never reassigned.
        /// Cleanup empties them in place.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        private CTPContributorsFWDScripInfo m_objTPContributorsFWDScripInfo;
        private Hashtable m_objTPContributorsSpotSourceHash = new Hashtable();
        private CTPContributorsSpotScripInfo m_objTPContributorsSpotScripInfo;
        private CTPContributorsTouchlineInfo m_objTPContributorsTouchlineInfo;
        private Hashtable m_objTPContributorsSpotScripInfoHashTable = new Hashtable();
        private Hashtable m_objTPContributorSpotSymbolHashTable = new Hashtable();
        private CTPContributorsScripInfo m_objTPContributorsScripInfo;
        private CTPContributorsDataInfo m_objTPContributorsDataInfo;
        private CINTL_FOREXScripInfo m_objIntlFOREXScripInfo;
        private CINTL_FOREXDataInfo m_objIntlFOREXDataInfo;
        private Hashtable m_objIntlFOREXScripFwdInfoHashtable = new Hashtable();
        private Hashtable m_objIntlFOREXSymbolDescriptionInfoHashtable = new Hashtable();
        private Hashtable m_objIntlFOREXLeftSpotDescriptionInfoHashtable = new Hashtable();
        private Hashtable m_objIntlFOREXRightSpotDescriptionInfoHashtable = new Hashtable();
        private Hashtable m_objIntlFOREXSpotScripInfoHashtable = new Hashtable();
        private Hashtable m_objIntlFOREXSpotSymbolAndFTCodeHashTable = new Hashtable();
        private Hashtable m_objTPContributorsFWDSourceHash = new Hashtable();
        private CDGCXFAOScripInfo m_objDGCXFAOScripInfo;
        /// <summary>
        /// Static and public: one list is shared across all instances, and other classes can assign
        /// it.
        /// </summary>
        public static ArrayList m_objTPContributorsSpotSourceArrayList;
        /// <summary>
        /// Privilege set built by the handler. Each key is "segmentId|instrumentType" in decimal,
        /// for example "4|1", and every value is an empty string, so only whether a key is present
        /// is ever tested.
        /// </summary>
        private Hashtable m_hashPrivelege;
        /// <summary>
        /// Returns the live table, not a copy. The handler clears and refills it when a masters
        /// message arrives, so a caller that keeps the reference sees the new contents.
        /// </summary>
        public Hashtable Privilege
        {
            get
            {
                return this.m_hashPrivelege;
            }
        }
        /// <summary>
        /// Creates the helper objects that the file-based loaders call into.
        /// m_objTPContributorsTouchlineInfo and m_objDGCXFAOScripInfo are not created here and stay
        /// null.
        /// </summary>
        public CDataRecieved()
        {
            this.m_hashPrivelege = new Hashtable();
            this.m_objTPContributorsScripInfo = new CTPContributorsScripInfo();
            this.m_objTPContributorsFWDScripInfo = new CTPContributorsFWDScripInfo();
            this.m_objTPContributorsSpotScripInfo = new CTPContributorsSpotScripInfo();
            this.m_objTPContributorsDataInfo = new CTPContributorsDataInfo();
            this.m_objIntlFOREXScripInfo = new CINTL_FOREXScripInfo();
            this.m_objIntlFOREXDataInfo = new CINTL_FOREXDataInfo();
        }
        public int GetMaxLastUpdateTime()
        {
            return this.m_nMaxLastUpdatetime;
        }
        public int GetMinLastUpdateTime()
        {
            return this.m_nMinTime;
        }
        /// <summary>
        /// Empties the per-instance lookup tables and returns 0. It leaves the privilege table, the
        /// helper objects and the shared CTerminalConstants lists as they are; ClearArray is the
        /// method that empties those lists.
        /// </summary>
        public short Cleanup()
        {
            this.m_objUpdatedKeyHashTable.Clear();
            this.m_objTPContributorSpotSymbolHashTable.Clear();
            this.m_objTPContributorsSpotScripInfoHashTable.Clear();
            this.m_objTPContributorsSpotSourceHash.Clear();
            this.m_objIntlFOREXScripFwdInfoHashtable.Clear();
            this.m_objIntlFOREXSymbolDescriptionInfoHashtable.Clear();
            this.m_objIntlFOREXLeftSpotDescriptionInfoHashtable.Clear();
            this.m_objIntlFOREXRightSpotDescriptionInfoHashtable.Clear();
            this.m_objIntlFOREXSpotSymbolAndFTCodeHashTable.Clear();
            this.m_objTPContributorsFWDSourceHash.Clear();
            return 0;
        }
        /// <summary>
        /// Subscribes the handler only when CGlobal.m_objDataCopyingClass exists; with no source
        /// object the call does nothing. Calling it twice adds the handler twice. Master loading
        /// still happens only once while CCommonFunctions.FirstTime stays true, because the handler
        /// checks that flag first.
        /// </summary>
        public void AttacheDataReceivedEvent()
        {
            if (CGlobal.m_objDataCopyingClass != null)
            {
                // The handler runs on whichever thread raises DataReceived, since .NET event
                // invocation is a plain synchronous call.
                CGlobal.m_objDataCopyingClass.DataReceived += (new DataReceivedEventHandler(this.m_objDataCopyingClass_DataReceived));
            }
        }
        /// <summary>
        /// Removes the handler by passing a fresh delegate. .NET matches delegates by target and
        /// method, so this undoes one earlier AttacheDataReceivedEvent call. When the source object
        /// is null it does nothing.
        /// </summary>
        public void DetachDataReceivedEvent()
        {
            if (CGlobal.m_objDataCopyingClass != null)
            {
                CGlobal.m_objDataCopyingClass.DataReceived -= (new DataReceivedEventHandler(this.m_objDataCopyingClass_DataReceived));
            }
        }
        /// <summary>
        /// Runs for every DataReceived event but acts only on a message starting with
        /// "MastersPath@@@" while CCommonFunctions.FirstTime is false. Any other message, or a
        /// masters message after the first, passes through untouched. Every exception ends in the
        /// outer catch, which logs it, so the raiser of the event never sees a failure.
        /// </summary>
        private void m_objDataCopyingClass_DataReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {
                // System.Convert.ToString returns an empty string for a null e.Data, so a null
                // payload simply fails the prefix test.
                if (System.Convert.ToString(e.Data).StartsWith("MastersPath@@@") && !CCommonFunctions.FirstTime)
                {
                    // The flag is set before any parsing. If a later step throws or the Excel
                    // check returns early, later masters messages are still ignored until
                    // something resets FirstTime.
                    CCommonFunctions.FirstTime = true;
                    // The privileges and the shared lists are emptied first, so nothing from an
                    // earlier load carries into the new one.
                    this.m_hashPrivelege.Clear();
                    this.ClearArray();
                    // Without a '#' the message is not split. The earlier CGlobal.m_strPrivilege,
                    // CGlobal.m_strMastersPath and server time stamp are then used as they stand.
                    if (System.Convert.ToString(e.Data).Contains("#"))
                    {
                        // Worked example: "MastersPath@@@P#100#4~1|3~1" splits into
                        // "MastersPath@@@P", "100" and "4~1|3~1". That gives time stamp 100,
                        // privilege text "4~1|3~1" and, after the prefix is removed, masters path
                        // "P". Fewer than three parts throws IndexOutOfRangeException, which the
                        // outer catch logs.
                        string[] strArray = System.Convert.ToString(e.Data).Split(new char[] { '#' });
                        // Convert.ToInt32 throws FormatException for non-numeric text. The stored
                        // stamp is later concatenated into the expiry filters of several loader
                        // queries and passed to GetExpiryDates.
                        CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP = System.Convert.ToInt32(strArray[1]);
                        CGlobal.m_strPrivilege = strArray[2];
                        CGlobal.m_strMastersPath = strArray[0].Replace("MastersPath@@@", "");
                    }
                    // Privilege entries are separated by '|', and each holds a segment and an
                    // instrument joined by '~'. Traced: "4~1|3~1" yields the keys "4|1" and "3|1",
                    // both with empty values.
                    string[] strArray2 = CGlobal.m_strPrivilege.Split(new char[] { '|' });
                    foreach (string str in strArray2)
                    {
                        // An entry without '~' leaves strArray3 with one element, so reading
                        // strArray3[1] throws and the outer catch ends the load. Duplicate entries
                        // are skipped by the ContainsKey check, so a privilege listed twice still
                        // gives one key.
                        string[] strArray3 = str.Split(new char[] { '~' });
                        if (!this.m_hashPrivelege.ContainsKey(strArray3[0] + '|' + strArray3[1]))
                        {
                            this.m_hashPrivelege.Add(strArray3[0] + '|' + strArray3[1], "");
                        }
                    }
                    // Any one of the basic, intermediate or advanced export instrument keys under
                    // the premium-features segment is enough. The outcome is stored in
                    // CCommonFunctions.ExcelAllowed for other code to read.
                    if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_PREMIUMFEATURES_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedPremiumFeaturesInstrumentTypes.INFOFEED_EXPORT_TO_EXCEL_BASIC_INST).ToString())) || (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_PREMIUMFEATURES_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedPremiumFeaturesInstrumentTypes.INFOFEED_EXPORT_TO_EXCEL_INTERMEDIATE_INST).ToString())) || (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_PREMIUMFEATURES_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedPremiumFeaturesInstrumentTypes.INFOFEED_EXPORT_TO_EXCEL_ADVANCED_INST).ToString())))
                    {
                        CCommonFunctions.ExcelAllowed = true;
                    }
                    else
                    {
                        CCommonFunctions.ExcelAllowed = false;
                        // Returning here skips ticker plant setup and every loader, so the lists
                        // stay cleared. FirstTime is already true, so a later masters message will
                        // not retry the load.
                        return;
                    }
                    // A failure here is only logged. Master loading still goes ahead with whatever
                    // state InitializeLorvaDexApp left behind.
                    if (TickerPlantInitialize.InitializeTickerPlantApp(CGlobal.m_strMastersPath) == -1)
                    {
                        CErrorLog.WriteLog("CDataReceived.cs", "InitializeLorvaDexApp", "InitializeLorvaDexApp() Failed", 1);
                    }
                    // Must run before the loaders: it creates the lists they write to, and each
                    // loader adds names only when its target list is non-null. A -1 result is
                    // logged, and loading continues with whatever lists exist.
                    if (InitializeArrayForIndex(this.m_hashPrivelege) == -1)
                    {
                        CErrorLog.WriteLog("CDataReceived.cs", "InitializeLorvaDexApp", "InitializeArrayForIndex() Failed", 1);
                    }
                    // All loaders and the final sorts run while this lock is held, so other code
                    // that locks the same object cannot rebuild or read the shared lists midway.
                    // The inner catch turns any exception into one log entry and skips every
                    // remaining step, including the sorts.
                    lock (CCommonConstants.m_objMRENSEEQIndexMaster)
                    {
                        try
                        {
                            // Each check builds a privilege key from two enum values and calls the
                            // loader only when that key is present; && short-circuits, so a loader
                            // without its privilege is never called. A -1 result is logged, and
                            // the next check still runs.
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXInstrumentTypes.INFOFEED_MCX_FUTURE_INST).ToString())) && (this.InitializeMCXFAOScripMasterFileInfoForSymbolSearch("MCXFAOScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMCXFAOScripMasterFileInfoForSymbolSearch() Failed.", 6);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXInstrumentTypes.INFOFEED_MCX_FUTURE_INST).ToString())) && (this.InitializeMCXIndexMasterFileInfoForSymbolSearch("MCXIndexMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMCXIndexMasterFileInfoForSymbolSearch() Failed.", 6);
                            }
                            // The spot loader depends on the spot instrument privilege, separately
                            // from the two future-privilege loaders above.
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXInstrumentTypes.INFOFEED_MCX_SPOT_INST).ToString())) && (this.InitializeMCXSpotScripMasterFileInfoForSymbolSearch("MCXSpotScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMCXSpotScripMasterFileInfoForSymbolSearch() Failed.", 6);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_BSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.BSEInstrumentType.INFOFEED_BSE_EQ_INSTRUMENTTYPE).ToString())) && (this.InitializeBSEEQScripMasterFileInfoForSymbolSearch("BSEEQScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeBSEEQScripMasterFileInfoForSymbolSearch() Failed.", 5);
                            }
                            // InitializeBSEEQIndexMasterFileInfoForSymbolSearch has no try block
                            // of its own, so a database error there reaches the inner catch and
                            // abandons every loader after it. The same holds for
                            // InitializeMCXIndexMasterFileInfoForSymbolSearch,
                            // InitializeMCXFAOScripMasterFileInfoForSymbolSearch,
                            // InitializeNCXFAOScripMasterFileInfoForSymbolSearch and the file
                            // loaders without a try.
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_BSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.BSEInstrumentType.INFOFEED_BSE_EQ_INSTRUMENTTYPE).ToString())) && (this.InitializeBSEEQIndexMasterFileInfoForSymbolSearch("GarnoTecMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeBSEEQIndexMasterFileInfoForSymbolSearch() Failed.", 5);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_EQUITY_INST).ToString())) && (this.InitializeNSEEQIndexMasterFileInfoForSymbolSearch("NSEIndexMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeNSEEQIndexMasterFileInfoForSymbolSearch() Failed.", 10);
                            }
                            // For this privilege the index loader runs before the scrip loader.
                            // Both add to the equity list.
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_EQUITY_INST).ToString())) && (this.InitializeNSEEQScripMasterFileInfoForSymbolSearch("NSEEQScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeNSEEQScripMasterFileInfoForSymbolSearch() Failed.", 10);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCXSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXSEInstrumentTypes.INFOFEED_MCXSE_EQ_INST).ToString())) && (this.InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch("MCXSXIndexMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch() Failed.", 17);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCXSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXSEInstrumentTypes.INFOFEED_MCXSE_EQ_INST).ToString())) && (this.InitializeMCXSEEQScripMasterFileInfoForSymbolSearch("NSEEQScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch() Failed.", 17);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCXSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXSEInstrumentTypes.INFOFEED_MCXSE_DERIVATIVE_INST).ToString())) && (this.InitializeMCXSEDerScripMasterFileInfoForSymbolSearch("MCXSXIndexMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMCXSEDerScripMasterFileInfoForSymbolSearch() Failed.", 17);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCXSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXSEInstrumentTypes.INFOFEED_MCXSE_DERIVATIVE_INST).ToString())) && (this.InitialiseMCXSEOptionsScripMasterFileInfo("MCXSXIndexMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMCXSEOptionScripMasterFileInfoForSymbolSearch() Failed.", 17);
                            }
                            // The derivative privilege drives two loaders: the FAO loader, which
                            // looks up expiries per future, then the options loader.
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_DERV_INST).ToString())) && (this.InitializeNSEFAOScripMasterFileInfoForSymbolSearch("NSEFAOScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch() Failed.", 10);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_DERV_INST).ToString())) && (this.InitializeNSEOptionsScripMasterFileInfoForSymbolSearch("NSEOptionsScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeNSEOptionsScripMasterFileInfoForSymbolSearch() Failed.", 10);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NCDEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNCDEXInstrumentTypes.INFOFEED_NCDEX_FAO_INST).ToString())) && (this.InitializeNCDEXFAOScripMasterFileInfoForSymbolSearch("NCDEXFAOScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeNCDEXFAOScripMasterFileInfoForSymbolSearch() Failed.", 7);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NCDEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNCDEXInstrumentTypes.INFOFEED_NCDEX_SPOT_INST).ToString())) && (this.InitializeNCDEXSpotScripMasterFileInfoForSymbolSearch("NCDEXFAOScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeNCDEXSpotScripMasterFileInfoForSymbolSearch() Failed.", 7);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_COMEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedCOMEXInstrumentTypes.INFOFEED_COMEX_FAO_INST).ToString())) && (this.InitialiseCOMEXScripMasterFileInfoForSymbolSearch("COMEXScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", "m_objDataCopyingClass_DataReceived()", "InitialiseCOMEXScripMasterFileInfoForSymbolSearch Failed .", 8);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NYMEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.TerminalNYMEXInstrumentTypes.INFOFEED_NYMEX_FAO_INST).ToString())) && (this.InitializeNYMEXFAOScripMasterFileInfoForSymbolSearch("NYMEXScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", "m_objDataCopyingClass_DataReceived()", "InitialiseCOMEXScripMasterFileInfoForSymbolSearch Failed .", 1);
                            }
                            // The spot other-info step runs whether or not the spot master file
                            // loaded, and its return value is not checked.
                            if (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_SPOT_INST).ToString()))
                            {
                                if (this.InitializeTPContributorsSpotScripMasterFileInfoForSymbolSearch("TPContributorsSpotScripMaster.dat") == -1)
                                {
                                    CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeTPContributorsScripMasterFileInfoForSymbolSearch() Failed.", 14);
                                }
                                this.InitializeTPContributorSpotOtherInfo(1);
                            }
                            // As for spot, the forward other-info step runs even after a failed
                            // forward file load, this time with instrument type 2.
                            if (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_FWD_INST).ToString()))
                            {
                                if (this.InitializeTPContributorsFwdScripMasterFileInfoForSymbolSearch("TPContributorsFWDScripMaster.dat") == -1)
                                {
                                    CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeTPContributorsScripMasterFileInfoForSymbolSearch() Failed.", 14);
                                }
                                this.InitializeTPContributorSpotOtherInfo(2);
                            }
                            // The cross-currency master is loaded directly through the data-info
                            // helper. Its result is discarded, so a failure here adds no log
                            // entry.
                            if (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_CROSS_CURRENCY_SPOT_INST).ToString()))
                            {
                                this.m_objTPContributorsDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo("TPContributorsCrossCurrencyScripMaster.dat");
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_INTL_FOREX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_FORWARD_INST).ToString())) && (this.InitialiseIntlForexFwdScripMasterFileInfo("IntlFOREXFwdScripMaster.dat") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", "InitialiseIntlForexFwdScripMasterFileInfo() Failed.", 12);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_INTL_FOREX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_SPOT_INST).ToString())) && (this.InitialiseIntlForexSpotScripMasterFileInfo("IntlFOREXSpotScripMaster.dat") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", "m_objDataCopyingClass_DataReceived()", "InitialiseIntlForexFwdScripMasterFileInfo() Failed .", 12);
                            }
                            // The spot other-info step for Intl FOREX runs after the spot master
                            // load whenever the spot privilege is present, even if that load
                            // returned -1.
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_INTL_FOREX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_SPOT_INST).ToString())) && (this.InitializeIntlForexSpotOtherInfo() == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", "m_objDataCopyingClass_DataReceived()", "InitialiseIntlForexFwdScripMasterFileInfo() Failed .", 12);
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST).ToString())) && (this.InitializeNCXFAOScripMasterFileInfoForSymbolSearch("NCXFAOScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeNCXFAOScripMasterFileInfoForSymbolSearch() Failed.", 0x10);
                            }
                            // Either the FAO or the FNO instrument privilege enables the DGCX
                            // loader, which writes into the equity list.
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_DGCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedDGCXInstrumentTypes.INFOFEED_DGCX_FAO_INST).ToString())) || this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_DGCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedDGCXInstrumentTypes.INFOFEED_DGCX_FNO_INST).ToString()))
                            {
                                if (this.InitializeDGCXFAOScripMasterFileInfoForSymbolSearch("DGCXFAOScripMaster.dat") == -1)
                                {
                                    CErrorLog.WriteLog("CDataRecieved.cs", "m_objDataCopyingClass_DataReceived()", "InitialiseDGCXFAOScripMasterFileInfo() Failed .", 39);
                                }
                            }
                            if ((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MUTUAL_FUND_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CMutualFundConstants.InfoFeedMutualFundInstrumentTypes.INFOFEED_MUTUAL_FUND_INFO_INST).ToString())) && (this.InitializeMFcripMasterFileInfoForSymbolSearch("MFScripMaster") == -1))
                            {
                                CErrorLog.WriteLog("CDataRecieved.cs", " m_objDataCopyingClass_DataReceived()", " InitializeMFcripMasterFileInfoForSymbolSearch() Failed.", 0x17);
                            }
                            // Each list is sorted once, after every loader that writes to it in
                            // this pass has finished. ClearArray emptied the list and
                            // InitializeArrayForIndex may have replaced it, so the sort covers
                            // only names added in this load.
                            if (((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_BSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.BSEInstrumentType.INFOFEED_BSE_EQ_INSTRUMENTTYPE).ToString())) || this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_EQUITY_INST).ToString())) || this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_DERV_INST).ToString()))
                            {
                                CTerminalConstants.m_objSymbolDescrAllEquity.Sort();
                            }
                            if (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXInstrumentTypes.INFOFEED_MCX_FUTURE_INST).ToString()) || this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NCDEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNCDEXInstrumentTypes.INFOFEED_NCDEX_FAO_INST).ToString()))
                            {
                                CTerminalConstants.m_objSymbolDescrAllCommodity.Sort();
                            }
                            if (((this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_FWD_INST).ToString())) || this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_SPOT_INST).ToString())) || (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_INTL_FOREX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_SPOT_INST).ToString()) || (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_INTL_FOREX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_FORWARD_INST).ToString()) || this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST).ToString()))))
                            {
                                CTerminalConstants.m_objSymbolDescrAllForex.Sort();
                            }
                            if (this.m_hashPrivelege.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MUTUAL_FUND_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CMutualFundConstants.InfoFeedMutualFundInstrumentTypes.INFOFEED_MUTUAL_FUND_INFO_INST).ToString()))
                            {
                                CTerminalConstants.m_objSymbolDescrAllMutualFund.Sort();
                            }
                        }
                        catch (Exception exception)
                        {
                            // The log text names InitializeArrayForIndex whatever step threw; only
                            // the exception message identifies the failing loader.
                            CErrorLog.WriteLog("CDataReceived.cs", "InitializeArrayForIndex() Failed", " " + exception.Message, 1);
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                // Catches failures in message parsing and in the ticker plant and list setup,
                // which run outside the lock. The handler itself always returns normally.
                CErrorLog.WriteLog("CDataReceived.cs", "m_objDataCopyingClass_DataReceived", " " + exception2.Message, 1);
            }
        }
        /// <summary>
        /// Empties each shared list that exists and skips null ones. It is called before
        /// InitializeArrayForIndex, which may then replace some of these instances with new ones.
        /// </summary>
        public void ClearArray()
        {
            if (CTerminalConstants.m_objSymbolDescrAllCommodity != null)
            {
                // ClearStringArray acts on the existing instance, so any other reference to the
                // same list sees it emptied as well.
                CTerminalConstants.m_objSymbolDescrAllCommodity.ClearStringArray();
            }
            if (CTerminalConstants.m_objSymbolDescrAllEquity != null)
            {
                CTerminalConstants.m_objSymbolDescrAllEquity.ClearStringArray();
            }
            if (CTerminalConstants.m_objSymbolDescrAllForex != null)
            {
                CTerminalConstants.m_objSymbolDescrAllForex.ClearStringArray();
            }
            if (CTerminalConstants.m_objSymbolDescrAllInsurance != null)
            {
                CTerminalConstants.m_objSymbolDescrAllInsurance.ClearStringArray();
            }
            if (CTerminalConstants.m_objSymbolDescrAllMutualFund != null)
            {
                CTerminalConstants.m_objSymbolDescrAllMutualFund.ClearStringArray();
            }
            if (CTerminalConstants.m_objSymbolDescrAllForex != null)
            {
                CTerminalConstants.m_objSymbolDescrAllForex.ClearStringArray();
            }
        }
        /// <summary>
        /// Static, so it depends only on the privilege table it is given. A list is replaced by a
        /// new CCommonTwoDSortedList, sized from the matching CTerminalConstants record count, when
        /// any of its privileges is present. A list whose privileges are all absent keeps whatever
        /// instance it had, which ClearArray emptied earlier in the handler. Returns 0, or -1 when
        /// constructing a list throws.
        /// </summary>
        public static short InitializeArrayForIndex(Hashtable l_hashPriveleges)
        {
            try
            {
                if (l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedMCXInstrumentTypes.INFOFEED_MCX_FUTURE_INST).ToString()))
                {
                    // The commodity list can be created here and again below when the NCDEX, COMEX
                    // or NYMEX privileges are also held. The second construction replaces the
                    // first, and both are still empty at this point.
                    CTerminalConstants.m_objSymbolDescrAllCommodity = new CCommonTwoDSortedList(CTerminalConstants.m_nCommodityRecords);
                }
                if ((l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_BSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.BSEInstrumentType.INFOFEED_BSE_EQ_INSTRUMENTTYPE).ToString()) || l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_BSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.BSEInstrumentType.INFOFEED_BSE_DERV_INST).ToString())) || (l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_EQUITY_INST).ToString()) || l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NSE_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_DERV_INST).ToString())) || l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_DGCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedDGCXInstrumentTypes.INFOFEED_DGCX_FAO_INST).ToString()))
                {
                    // One equity list is shared by the BSE, NSE and DGCX privileges tested in this
                    // condition.
                    CTerminalConstants.m_objSymbolDescrAllEquity = new CCommonTwoDSortedList(CTerminalConstants.m_nEquityRecords);
                }
                if ((l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NCDEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedNCDEXInstrumentTypes.INFOFEED_NCDEX_FAO_INST).ToString()) || l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_COMEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedCOMEXInstrumentTypes.INFOFEED_COMEX_FAO_INST).ToString())) || l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NYMEX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.TerminalNYMEXInstrumentTypes.INFOFEED_NYMEX_FAO_INST).ToString()))
                {
                    CTerminalConstants.m_objSymbolDescrAllCommodity = new CCommonTwoDSortedList(CTerminalConstants.m_nCommodityRecords);
                }
                if ((l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_FWD_INST).ToString()) || l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_SPOT_INST).ToString())) || (l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_TPCONTRIBUTORS_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CCommonConstants.InfoFeedTPContributorsFOREXInstrumentTypes.INFOFEED_TPCONTRIBUTORS_FOREX_CROSS_CURRENCY_SPOT_INST).ToString()) || l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_NCX_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST).ToString())))
                {
                    // The forex list is created for any of the three TP contributors FOREX
                    // privileges or the NCX FAO privilege.
                    CTerminalConstants.m_objSymbolDescrAllForex = new CCommonTwoDSortedList(CTerminalConstants.m_nForexRecords);
                }
                if (l_hashPriveleges.ContainsKey(System.Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_MUTUAL_FUND_SEGMENT_ID).ToString() + '|' + System.Convert.ToInt32(CMutualFundConstants.InfoFeedMutualFundInstrumentTypes.INFOFEED_MUTUAL_FUND_INFO_INST).ToString()))
                {
                    CTerminalConstants.m_objSymbolDescrAllMutualFund = new CCommonTwoDSortedList(CTerminalConstants.m_nMutualFundRecords);
                }
                // When no privilege matches, no list is touched and the method still returns 0.
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|series|N, with a literal 'N' as the last field.
        /// The series is whatever CCommonFunctions.RemoveTrailingNullChar returns for the bytes.
        /// string.Concat calls ToString on each boxed element, so the chars and strings join with
        /// no extra separators.
        /// </summary>
        public static short CreateKeyForNSEEQScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, ref string f_strKey)
        {
            f_strKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btSeries), '|', 'N' });
            return 0;
        }
        /// <summary>
        /// Worked example: segment 3, instrument 1 and FTCode 500 give "3|1|500". Adding a char to
        /// a string appends the character, so '|' is never treated as its numeric code here.
        /// </summary>
        public static short CreateKeyForBSEEQScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBSEEQScripKey)
        {
            f_strBSEEQScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|marketType|series. Unlike the NSE equity key,
        /// there is no trailing 'N', and the market type comes before the series.
        /// </summary>
        public static short CreateKeyForMCXSXScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, short f_nMarketType, ref string f_strMCXSEEQScripKey)
        {
            f_strMCXSEEQScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', f_nMarketType.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btSeries) });
            return 0;
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|instrument name|expiry|strike|option type. The
        /// ints are written as decimal text and the two byte fields as RemoveTrailingNullChar text.
        /// CreateKeyForCNSEFAOScripMaster builds the identical string from the same arguments.
        /// </summary>
        public static short CreateKeyForNSEOptionsScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strKey)
        {
            f_strKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btInstrument), '|', f_nExpiryDate.ToString(), '|', f_nStrikePrice.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) });
            return 0;
        }
        public static short CreateKeyForCNSEFAOScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strKey)
        {
            f_strKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btInstrument), '|', f_nExpiryDate.ToString(), '|', f_nStrikePrice.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) });
            return 0;
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|underlying id|option type|expiry|strike. Unlike
        /// the NSE option key, the option type comes before expiry and strike, and there is no
        /// instrument-name field. CreateKeyForMCXSEOptionScripMaster produces the same string.
        /// </summary>
        public static short CreateKeyForMCXSEDerScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btoptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strScripKey)
        {
            f_strScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', f_nUnderlyingUniqueIdentifier.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btoptionType), '|', f_nExpiryDate.ToString(), '|', f_nStrikePrice.ToString() });
            return 0;
        }
        public static short CreateKeyForMCXSEOptionScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btoptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strScripKey)
        {
            f_strScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', f_nUnderlyingUniqueIdentifier.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btoptionType), '|', f_nExpiryDate.ToString(), '|', f_nStrikePrice.ToString() });
            return 0;
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|underlying|expiry|strike|option type. Expiry and
        /// strike are boxed without ToString, but string.Concat calls ToString on them, so they
        /// still appear as plain decimal digits.
        /// </summary>
        public static short CreateKeyForMCXFAOScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strMCXFAOScripKey)
        {
            f_strMCXFAOScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', f_nIdentifierOfTheUnderlying.ToString(), '|', f_nExpiryDate, '|', f_nStrikePrice, '|', CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) });
            return 0;
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|instrument|expiry|strike|option
        /// type|market|symbol. Convert.ToChar turns the market byte into its character, so a byte
        /// taken from 'N' is written as N rather than as a number.
        /// </summary>
        public static short CreateKeyForNCDEXFAOScripInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol, ref string f_strNCDEXFAOTouchlineKey)
        {
            f_strNCDEXFAOTouchlineKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btInstrument), '|', f_nExpiryDate.ToString(), '|', f_nStrikePrice, '|', CCommonFunctions.RemoveTrailingNullChar(f_btOptionType), '|', Convert.ToChar(f_btMarketType), '|', CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) });
            return 0;
        }
        /// <summary>
        /// Worked example: segment 2, instrument 2, FTCode 10 and instrument identifier 20 give
        /// "2|2|10|20".
        /// </summary>
        public static short CreateKeyForMCXSpotScripInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nInstrumentIdentifier, ref string f_strMCXSpotScripKey)
        {
            f_strMCXSpotScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', f_nInstrumentIdentifier.ToString() });
            return 0;
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|symbol, with the symbol bytes passed through
        /// RemoveTrailingNullChar.
        /// </summary>
        public static short CreateKeyForNCDEXSpotScripInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strNCDEXSpotScripKey)
        {
            f_strNCDEXSpotScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) });
            return 0;
        }
        /// <summary>
        /// The four index key methods from here on build the same three-field shape,
        /// segment|instrument|FTCode. For example, 34, 3 and 7 give "34|3|7".
        /// </summary>
        public static short CreateKeyForNSEEQIndexMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEEQIndexIndexKey)
        {
            f_strNSEEQIndexIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        public static short CreateKeyForBSEEQIndexMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBSEEQIndexKey)
        {
            f_strBSEEQIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        public static short CreateKeyForMCXSEEQIndexMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXSEEQIndexIndexKey)
        {
            f_strMCXSEEQIndexIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        public static short CreateKeyForMCXIndexMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXIndexIndexKey)
        {
            f_strMCXIndexIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        /// <summary>
        /// The COMEX and NYMEX keys share one layout: segment|instrument|FTCode|exchange symbol.
        /// The symbol comes from the fixed-size byte field of the scrip info object the loader
        /// fills.
        /// </summary>
        public static short CreateKeyForCOMEX(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strCOMEXFAOScripKey)
        {
            f_strCOMEXFAOScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol) });
            return 0;
        }
        public static short CreateKeyForNYMEX(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strNYMEXFAOScripKey)
        {
            f_strNYMEXFAOScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol) });
            return 0;
        }
        /// <summary>
        /// Key layout: the seven NSE FAO fields followed by the symbol and the unique id as given
        /// strings, nine fields in all.
        /// </summary>
        public static short CreateKeyForCDGCXFAOScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, string f_strSymbol, string f_strUniqId, ref string f_strKey)
        {
            f_strKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btInstrument), '|', f_nExpiryDate.ToString(), '|', f_nStrikePrice.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btOptionType), '|', f_strSymbol, '|', f_strUniqId });
            return 0;
        }
        /// <summary>
        /// Same layout as the NSE option key; only the segment and instrument the caller passes
        /// differ.
        /// </summary>
        public static short CreateKeyForNCXFAOScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strKey)
        {
            f_strKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btInstrument), '|', f_nExpiryDate.ToString(), '|', f_nStrikePrice.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) });
            return 0;
        }
        /// <summary>
        /// Adds every NSE equity scrip to the equity list as "SYMBOL.NSE", or "SYMBOL SERIES.NSE"
        /// when the series is not EQ, BE or DR. Returns -1 on any exception; the reader is then
        /// closed.
        /// </summary>
        public short InitializeNSEEQScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            // str2 receives the current row's key. It is rebuilt on every row before the display
            // name is added.
            string str = "";
            string str2 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_strQueryString = "select * from NSEEQScripMaster";
            try
            {
                // When ExecuteQuery returns null, the loop and close are skipped and the method
                // still returns 0. To the caller, an unavailable table then looks the same as an
                // empty one.
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        // GetInt32 throws when the column is not an int or holds DBNull. The catch
                        // then closes the reader and returns -1, so one bad row ends the whole
                        // load, with earlier rows already added.
                        int num = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        string str3 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        string str4 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();
                        // Segment 4 and instrument 1 are literals here, so every key from this
                        // loader starts with "4|1|".
                        if (CreateKeyForNSEEQScripMaster(4, 1, num, Encoding.ASCII.GetBytes(str4), ref str2) == -1)
                        {
                            CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEEQScripMasterFileInfoForSymbolSearch()", " InitializeNSEEQScripMasterFileInfoForSymbolSearch() Failed.", 10);
                            return -1;
                        }
                        if ((str3.Trim() != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            // Worked example: symbol "abc" with series "EQ" becomes "ABC.NSE", and
                            // with series "xy" becomes "ABC XY.NSE". Upper-casing runs after the
                            // join, but the test against EQ, BE and DR is case-sensitive on the
                            // raw trimmed series.
                            if ((str4 == "EQ") || (str4 == "BE") || (str4 == "DR"))
                            {
                                str = (str3.Trim() + ".NSE").ToUpper();
                            }
                            else
                            {
                                str = (str3.Trim() + " " + str4 + ".NSE").ToUpper();
                            }
                            // The value is the key followed by "@@1". Scrip loaders use kind 1,
                            // and the index loaders use kind 2.
                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str2 + "@@" + 1);
                        }
                    }
                    // The reader is closed after the last row; the catch below does the same when
                    // a read throws.
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Adds each BSE equity scrip to the equity list twice, once under its scrip id and once
        /// under its numeric scrip code. Both names point at the same "3|1|FTCode" key with kind 1.
        /// Returns 0 after all rows, or -1 from the catch after the reader is closed.
        /// </summary>
        public short InitializeBSEEQScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            // Every column passed to GetOrdinal below must be in this list; a missing name makes
            // GetOrdinal throw IndexOutOfRangeException, and the load returns -1.
            this.m_strQueryString = "select nFTCode, nmarketLot,sGroupName,sScripId, nScripCode from BSEEQScripMaster";
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        int num = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        string str4 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sScripId")).ToString();
                        int num2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nScripCode"));
                        // Worked example: FTCode 500 gives key "3|1|500" and the value
                        // "3|1|500@@1" for both names of that scrip.
                        if (CreateKeyForBSEEQScripMaster(3, 1, num, ref str) == -1)
                        {
                            CErrorLog.WriteLog("BSEEQScripInfo.cs", "  AddorUpdateBSEEQScripDetail()", "CreateKey() Failed.", 5);
                            return -1;
                        }
                        if ((str4 != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            // A scrip id "abc" becomes "ABC.BSE"; an empty id adds no name.
                            str2 = (str4 + ".BSE").ToUpper();
                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str2, str + "@@" + 1);
                        }
                        // A scrip code of 0 counts as absent. Code 532 becomes "532.BSE"; ToUpper
                        // applies only to the literal suffix, and digits are unaffected anyway.
                        if ((num2 != 0) && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            str3 = (Convert.ToString(num2) + ".BSE".ToUpper());
                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str3, str + "@@" + 1);
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Same shape as the NSE equity loader, but it reads the MCXSXEQScripMaster table, uses the
        /// ".SX" suffix, and builds a key that includes the market type. Returns 0, or -1 from the
        /// catch.
        /// </summary>
        public short InitializeMCXSEEQScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_strQueryString = "select * from MCXSXEQScripMaster";
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        int fTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        string str3 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                        string str4 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sinstser")).ToString().Trim();
                        // nmrkttype is read as an int and narrowed with Convert.ToInt16, which
                        // throws OverflowException outside -32768 to 32767. The catch then returns
                        // -1.
                        short nMarketType = Convert.ToInt16(this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nmrkttype")));
                        // 0x22 is 34, so keys start "34|3|", followed by FTCode, market type and
                        // series.
                        if (CreateKeyForMCXSXScripMaster(0x22, 3, fTCode, Encoding.ASCII.GetBytes(str4), nMarketType, ref str2) == -1)
                        {
                            CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch()", " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch() Failed.", 0x11);
                            return -1;
                        }
                        if ((str3.Trim() != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            // Example: code "abc" with series "EQ" gives "ABC.SX", and with series
                            // "xy" gives "ABC XY.SX".
                            if ((str4 == "EQ") || (str4 == "BE") || (str4 == "DR"))
                            {
                                str = (str3.Trim() + ".SX").ToUpper();
                            }
                            else
                            {
                                str = (str3.Trim() + " " + str4 + ".SX").ToUpper();
                            }
                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str2 + "@@" + 1);
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Index names are added with kind 2 and are not upper-cased. This method returns -1 when
        /// an exception is caught, so the caller logs the failure.
        /// </summary>
        public short InitializeNSEEQIndexMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            // Every column of NSEIndexMaster is selected, but only nFTCode and sIndexName are
            // read.
            this.m_strQueryString = "select * from NSEIndexMaster";
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        int fTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        string str3 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();
                        // Worked example: FTCode 7 gives key "4|1|7", so the name's value is
                        // "4|1|7@@2".
                        if (CreateKeyForNSEEQIndexMaster(4, 1, fTCode, ref str2) == -1)
                        {
                            CErrorLog.WriteLog("NSEIndexMasterInfo.cs", " GetNSEIndexMasterRecord()", " CreateKey() Failed.", 10);
                            return -1;
                        }
                        // The name is built even when the index name is empty, but the check below
                        // keeps an empty name out of the list.
                        str = str3 + ".NSE";
                        if ((CTerminalConstants.m_objSymbolDescrAllEquity != null) && (str3 != ""))
                        {
                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str2 + "@@" + 2);
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Loads index names from the GarnoTecMaster table into the equity list under keys
        /// "3|1|FTCode" with kind 2. It has no try block, so a database or copy error reaches the
        /// caller, and the reader is not closed on that path.
        /// </summary>
        public short InitializeBSEEQIndexMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster";
            // With a null reader the method returns 0 without reading anything.
            this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
            if (this.m_objDataReader != null)
            {
                while (this.m_objDataReader.Read())
                {
                    int fTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                    this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nIndexCode"));
                    int f_nInstrumentType = 1;
                    // Fixed buffers of 25 and 0x65 (101) bytes receive the short and long index
                    // names. ASCII gives one byte per character, so the string length equals the
                    // byte count copied. Buffer.BlockCopy throws ArgumentException when a trimmed
                    // name is longer than its buffer.
                    byte[] dst = new byte[25];
                    byte[] buffer2 = new byte[0x65];
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0, dst, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()), 0, buffer2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);
                    string f_strBSEEQIndexKey = "";
                    // f_nInstrumentType is fixed at 1, so every key from this loader starts
                    // "3|1|".
                    if (CreateKeyForBSEEQIndexMaster(3, f_nInstrumentType, fTCode, ref f_strBSEEQIndexKey) == -1)
                    {
                        CErrorLog.WriteLog("GarnoTecMasterInfo.cs", "  InitializeBSEEQIndexMasterFileInfoForSymbolSearch()", "CreateKey() Failed.", 5);
                        return -1;
                    }
                    // RemoveTrailingNullChar turns the padded 25-byte buffer back into text, so
                    // the display name is the short name plus ".BSE". A name that comes back empty
                    // is skipped.
                    string str2 = CCommonFunctions.RemoveTrailingNullChar(dst) + ".BSE";
                    if ((CTerminalConstants.m_objSymbolDescrAllEquity != null) && (CCommonFunctions.RemoveTrailingNullChar(dst) != ""))
                    {
                        CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str2, f_strBSEEQIndexKey + "@@" + 2);
                    }
                }
                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Loads index names into the commodity list. The instrument type comes from each row's
        /// nInstType rather than a literal, so keys read "2|&lt;nInstType&gt;|FTCode", and the
        /// values carry kind 2. There is no try block, so exceptions reach the caller.
        /// </summary>
        public short InitializeMCXIndexMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string f_strMCXIndexIndexKey = "";
            string str2 = "";
            string str3 = "";
            int f_nFTCode = 0;
            int f_nInstrumentType = 0;
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_strQueryString = "select * from MCXIndexMaster";
            this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
            if (this.m_objDataReader != null)
            {
                while (this.m_objDataReader.Read())
                {
                    f_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                    str3 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim();
                    f_nInstrumentType = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nInstType"));
                    if (CreateKeyForMCXIndexMaster(2, f_nInstrumentType, f_nFTCode, ref f_strMCXIndexIndexKey) == -1)
                    {
                        CErrorLog.WriteLog("MCXIndexMasterInfo.cs", " CreateKeyForMCXIndexMaster()", "CreateKeyForMCXIndexMaster failed", 6);
                        // On a key failure the reader is closed here before returning -1, because
                        // no catch block would close it.
                        this.m_objDataReader.Close();
                        this.m_objDataReader.Dispose();
                        return -1;
                    }
                    // Example: index name "Abc" gives "Abc.MCX", keeping the original case.
                    str2 = str3 + ".MCX";
                    if ((CTerminalConstants.m_objSymbolDescrAllCommodity != null) && (str3 != ""))
                    {
                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str2, f_strMCXIndexIndexKey + "@@" + 2);
                    }
                }
                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Adds index names from MCXSXIndexMaster to the equity list as "&lt;name&gt;.SX" with kind
        /// 2, under keys "34|3|FTCode". Returns -1 from the catch after closing the reader.
        /// </summary>
        public short InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_strQueryString = "select * from MCXSXIndexMaster ";
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        int fTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        string str3 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();
                        if (CreateKeyForMCXSEEQIndexMaster(0x22, 3, fTCode, ref str2) == -1)
                        {
                            CErrorLog.WriteLog("MCXSEIndexMasterInfo.cs", " InitializeMCXSXIndexMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 0x11);
                            return -1;
                        }
                        str = str3 + ".SX";
                        if ((CTerminalConstants.m_objSymbolDescrAllEquity != null) && (str3 != ""))
                        {
                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str2 + "@@" + 2);
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Adds unexpired option and future rows, ordered by expiry, to the equity list. Futures
        /// get NEAR, NEXT and FAR names on the row's own key. Calls and puts get "C." or "P." names
        /// with an expiry label and strike. NIFTY and BANKNIFTY rows use a weekly label "W&lt;n&gt;
        /// &lt;month&gt;" counted over the ordered rows.
        /// </summary>
        public short InitializeNSEOptionsScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            try
            {
                string str = "";
                string str2 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9 = "";
                string str10 = "";
                string str11 = "";
                CDataLayer dataLayer = CDataLayer.DataLayer;
                // Rows whose nExpryDate is up to 86399 below the stamp still pass, unlike the
                // plain >= filter in the FAO loader. Ordering by expiry is what makes the weekly
                // counter work, because the counter only compares each row with the previous
                // label.
                str2 = "select * from NSEOptionsScripMaster where (nExpryDate + 86399) >= " + CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP + "order by nExpryDate";
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str2);
                if (this.m_objDataReader != null)
                {
                    int num2 = 0;
                    string f_strMonth = "";
                    while (this.m_objDataReader.Read())
                    {
                        int num3 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDate"));
                        int num4 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        int num5 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrice"));
                        CCommonFunctions.ConvertToDateTime(num3, 4.ToString());
                        // The month label and the day-and-month label both come from the expiry,
                        // with "4" as the second argument.
                        str5 = CCommonFunctions.ConvertExpiryToMonth(num3, 4.ToString());
                        str4 = CCommonFunctions.ConvertExpiryToDayAndMonth(num3, 4.ToString());
                        str8 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        str10 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();
                        str11 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        switch (str11)
                        {
                            case "BANKNIFTY":
                            case "NIFTY":
                                // Weekly counter trace over ordered rows: the first row with day
                                // label A in month M sets num2 to 1; another row with A keeps 1; a
                                // row with day B in M makes 2; a row in month N resets it to 1.
                                // NIFTY and BANKNIFTY rows share the counter, so it counts
                                // distinct expiry days across both symbols.
                                if (num2 == 0)
                                {
                                    num2++;
                                    str9 = str4;
                                    f_strMonth = str5;
                                }
                                else if (!f_strMonth.Equals(str5))
                                {
                                    num2 = 1;
                                    str9 = str4;
                                    f_strMonth = str5;
                                }
                                else if (f_strMonth.Equals(str5) && (!str9.Equals(str4) && (num2 != 0)))
                                {
                                    num2++;
                                    str9 = str4;
                                    f_strMonth = str5;
                                }
                                // str4 is overwritten with the weekly label, for example "W2
                                // <month>", and becomes the option's expiry text. Other symbols
                                // use the month label alone.
                                str6 = "W" + num2 + " " + str5;
                                str4 = str6;
                                break;

                            default:
                                str4 = str5;
                                break;
                        }
                        // Segment 4 and instrument 2. The instrument name and option type are read
                        // again from the reader; they match the trimmed values already held in
                        // str8 and str10.
                        if (CreateKeyForNSEOptionsScripMaster(4, 2, num4, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), num3, num5, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref str7) == -1)
                        {
                            CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 10);
                            return -1;
                        }
                        if ((str11 != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            switch (str8)
                            {
                                case "FUTIDX":
                                case "FUTSTK":
                                    str = str11 + " NEAR.NSE";
                                    // All three future names share the row's own key; only the
                                    // digit after "@@1:" differs. Worked value: key K gives
                                    // "K@@1:1", "K@@1:2" and "K@@1:3", because each + with a
                                    // string on the left appends the digit or ':' as text.
                                    CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str7 + "@@" + 1 + ':' + 1);
                                    str = str11 + " NEXT.NSE";
                                    CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str7 + "@@" + 1 + ':' + 2);
                                    str = str11 + " FAR.NSE";
                                    CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str7 + "@@" + 1 + ':' + 3);
                                    break;

                                case "OPTIDX":
                                case "OPTSTK":
                                    // Option types other than CA, CE, PA and PE add no name.
                                    switch (str10)
                                    {
                                        case "CA":
                                        case "CE":
                                            // Worked example: symbol "ABC", label "W1 <month>" and
                                            // nStrkPrice 1234550 give "C.ABC W1 <month>
                                            // 12345.5.NSE". The strike is divided by 100, rounded
                                            // to two places, and printed with default double
                                            // formatting, which drops trailing zeros and uses the
                                            // current culture's decimal separator.
                                            str = "C." + str11 + " " + str4 + " " + Math.Round(((double)num5) / 100.0, 2) + ".NSE";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str7 + "@@" + 1);
                                            break;

                                        case "PA":
                                        case "PE":
                                            str = "P." + str11 + " " + str4 + " " + Math.Round(((double)num5) / 100.0, 2) + ".NSE";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str, str7 + "@@" + 1);
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Like the options loader, but futures look up to three expiries with
        /// CCommonFunctions.GetExpiryDates, and the key is rebuilt for each. NEAR, NEXT and FAR
        /// therefore point at keys with different expiries. Returns -1 from the catch after closing
        /// the reader.
        /// </summary>
        public short InitializeNSEFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string f_strNSEFAOTouchlineKey = "";
            string str4 = "";
            string str6 = "";
            string str7 = "";
            string str8 = "";
            string str9 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            // Plain >= filter, so rows whose expiry is below the stamp are dropped, with no 86399
            // margin.
            str = "select * from NSEFAOScripMaster where nExpryDate >= " + CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP + "order by nExpryDate";
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
                if (this.m_objDataReader != null)
                {
                    int num3 = 0;
                    string f_strMonth = "";
                    string str10 = "";
                    while (this.m_objDataReader.Read())
                    {
                        int num4 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDate"));
                        int FTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        int num6 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrice"));
                        CCommonFunctions.ConvertToDateTime(num4, 4.ToString());
                        str2 = CCommonFunctions.ConvertExpiryToMonth(num4, 4.ToString());
                        str9 = CCommonFunctions.ConvertExpiryToDayAndMonth(num4, 4.ToString());
                        str6 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        str8 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();
                        string str11 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        // Same weekly-label logic as the options loader, with num3, f_strMonth and
                        // str10 as the shared counter and last labels.
                        switch (str11)
                        {
                            case "BANKNIFTY":
                            case "NIFTY":
                                if (num3 == 0)
                                {
                                    num3++;
                                    str10 = str9;
                                    f_strMonth = str2;
                                }
                                else if (!f_strMonth.Equals(str2))
                                {
                                    num3 = 1;
                                    str10 = str9;
                                    f_strMonth = str2;
                                }
                                else if ((f_strMonth.Equals(str2) && !str10.Equals(str9)) && (num3 != 0))
                                {
                                    num3++;
                                    str10 = str9;
                                    f_strMonth = str2;
                                }
                                str7 = "W" + num3 + " " + str2;
                                str9 = str7;
                                break;

                            default:
                                str9 = str2;
                                break;
                        }
                        // The row's key is built first. For futures it is then rebuilt for each
                        // expiry, and the next row rebuilds it again before using it.
                        if (CreateKeyForCNSEFAOScripMaster(4, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), num4, num6, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref f_strNSEFAOTouchlineKey) == -1)
                        {
                            CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 10);
                            return -1;
                        }
                        if ((str11 != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            switch (str6)
                            {
                                case "FUTIDX":
                                case "FUTSTK":
                                    {
                                        ArrayList plstExpdate = new ArrayList();
                                        // GetExpiryDates fills plstExpdate through ref. A null
                                        // result skips the row with continue, and entries 0, 1 and
                                        // 2 become the NEAR, NEXT and FAR expiries. With two
                                        // entries only NEAR and NEXT are added.
                                        CCommonFunctions.GetExpiryDates("NSEFAOScripMaster", f_strNSEFAOTouchlineKey, CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP, FTCode, str11, ref plstExpdate);
                                        if (plstExpdate == null)
                                        {
                                            continue;
                                        }
                                        if (plstExpdate.Count > 0)
                                        {
                                            // Each rebuild changes only the expiry, which is
                                            // Convert.ToInt32 of the list entry; FTCode, strike
                                            // and option type stay those of the row.
                                            CreateKeyForCNSEFAOScripMaster(4, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), Convert.ToInt32(plstExpdate[0]), num6, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref f_strNSEFAOTouchlineKey);
                                            str4 = str11 + " NEAR.NSE";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strNSEFAOTouchlineKey + "@@" + 1 + ':' + 1);
                                        }
                                        if (plstExpdate.Count > 1)
                                        {
                                            CreateKeyForCNSEFAOScripMaster(4, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), Convert.ToInt32(plstExpdate[1]), num6, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref f_strNSEFAOTouchlineKey);
                                            str4 = str11 + " NEXT.NSE";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strNSEFAOTouchlineKey + "@@" + 1 + ':' + 2);
                                        }
                                        if (plstExpdate.Count > 2)
                                        {
                                            CreateKeyForCNSEFAOScripMaster(4, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), Convert.ToInt32(plstExpdate[2]), num6, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref f_strNSEFAOTouchlineKey);
                                            str4 = str11 + " FAR.NSE";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strNSEFAOTouchlineKey + "@@" + 1 + ':' + 3);
                                        }
                                        break;
                                    }
                                case "OPTIDX":
                                case "OPTSTK":
                                    switch (str8)
                                    {
                                        case "CA":
                                        case "CE":
                                            // Option names use the row's own key from the first
                                            // build, since options never reach the per-expiry
                                            // rebuilds above.
                                            str4 = "C." + str11 + " " + str9 + " " + Math.Round(((double)num6) / 100.0, 2) + ".NSE";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strNSEFAOTouchlineKey + "@@" + 1);
                                            break;

                                        case "PA":
                                        case "PE":
                                            str4 = "P." + str11 + " " + str9 + " " + Math.Round(((double)num6) / 100.0, 2) + ".NSE";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strNSEFAOTouchlineKey + "@@" + 1);
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Loads rows from MCXSXDERFuturesScripMaster into the equity list with ".SX" names. Rows
        /// are filtered by the stamp in SQL and again through CCommonFunctions.CheckForExpiry.
        /// Futures get per-expiry keys; option rows get strikes scaled by 10000. Returns -1 from
        /// the catch after closing the reader.
        /// </summary>
        public short InitializeMCXSEDerScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string f_strScripKey = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            str = "select * from MCXSXDERFuturesScripMaster where nExpDate >= " + CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP;
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
                if (this.m_objDataReader != null)
                {
                    double num = 0.0;
                    while (this.m_objDataReader.Read())
                    {
                        // f_sIsExpired starts at 1, and the row is kept only if it is still 1
                        // after CheckForExpiry. Any other value skips the row before its key is
                        // built.
                        short f_sIsExpired = 1;
                        int num2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpDate"));
                        CCommonFunctions.CheckForExpiry(0x22, num2, ref f_sIsExpired);
                        if (f_sIsExpired != 1)
                        {
                            continue;
                        }
                        int FTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        int num8 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrc"));
                        CCommonFunctions.ConvertToDateTime(num2, 0x22.ToString());
                        str4 = CCommonFunctions.ConvertExpiryToMonth(num2, 0x22.ToString());
                        str5 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        str7 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim();
                        str6 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                        int num9 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nUndUniqid"));
                        // The key starts "34|4|" and includes the underlying id from nUndUniqid,
                        // then option type, expiry and strike.
                        if (CreateKeyForMCXSEDerScripMaster(0x22, 4, FTCode, num9, Encoding.ASCII.GetBytes(str7), num2, num8, ref f_strScripKey) == -1)
                        {
                            CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitializeMCXSEFAOScripMasterFileInfoForSymbolSearch()", " CreateKeyForMCXSEDerScripMaster() Failed.", 0x11);
                            return -1;
                        }
                        if ((str6 != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            num = 0.0;
                            switch (str5)
                            {
                                case "FUTIDX":
                                case "FUTSTK":
                                    {
                                        ArrayList al = new ArrayList();
                                        CCommonFunctions.GetExpiryDates("MCXSXDERFuturesScripMaster", f_strScripKey, CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP, FTCode, str6, ref al);
                                        // A null or empty expiry list skips the row, so NEAR is
                                        // added only when at least one expiry is found. NEXT and
                                        // FAR follow for two and three entries.
                                        if ((al == null) || (al.Count <= 0))
                                        {
                                            continue;
                                        }
                                        CreateKeyForMCXSEDerScripMaster(0x22, 4, FTCode, num9, Encoding.ASCII.GetBytes(str7), Convert.ToInt32(al[0]), num8, ref f_strScripKey);
                                        str2 = str6 + " NEAR.SX";
                                        CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str2, f_strScripKey + "@@" + 1 + ':' + 1);
                                        if (al.Count > 1)
                                        {
                                            CreateKeyForMCXSEDerScripMaster(0x22, 4, FTCode, num9, Encoding.ASCII.GetBytes(str7), Convert.ToInt32(al[1]), num8, ref f_strScripKey);
                                            str2 = str6 + " NEXT.SX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str2, f_strScripKey + "@@" + 1 + ':' + 2);
                                        }
                                        if (al.Count > 2)
                                        {
                                            CreateKeyForMCXSEDerScripMaster(0x22, 4, FTCode, num9, Encoding.ASCII.GetBytes(str7), Convert.ToInt32(al[2]), num8, ref f_strScripKey);
                                            str2 = str6 + " FAR.SX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str2, f_strScripKey + "@@" + 1 + ':' + 3);
                                        }
                                        break;
                                    }
                                case "OPTIDX":
                                case "OPTSTK":
                                    switch (str7)
                                    {
                                        case "CA":
                                        case "CE":
                                            // The strike is scaled by 10000 and printed with four
                                            // decimals: nStrkPrc 12345 gives "C.<code> <month>
                                            // 1.2345.SX". The "0.0000" format keeps trailing
                                            // zeros, so 10000 prints as 1.0000.
                                            num = Math.Round(((double)num8) / 10000.0, 4);
                                            str2 = "C." + str6 + " " + str4 + " " + num.ToString("0.0000") + ".SX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str2, f_strScripKey + "@@" + 1);
                                            break;

                                        case "PA":
                                        case "PE":
                                            num = Math.Round(((double)num8) / 10000.0, 4);
                                            str2 = "P." + str6 + " " + str4 + " " + num.ToString("0.0000") + ".SX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str2, f_strScripKey + "@@" + 1);
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Loads MCXSXDEROptionsScripMaster rows into the equity list. Futures names reuse the
        /// row's own key for NEAR, NEXT and FAR, and option names divide the strike by 100. Returns
        /// -1 from the catch after closing the reader.
        /// </summary>
        public short InitialiseMCXSEOptionsScripMasterFileInfo(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string f_strMCXSEOptionsScripKey = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_strQueryString = "select * from MCXSXDEROptionsScripMaster where nExpDate >= " + CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP;
            try
            {
                double num2;
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        short f_sIsExpired = 1;
                        int f_nExpiryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpDate"));
                        // As in the futures-table loader, the row is kept only when the flag is
                        // still 1 after CheckForExpiry.
                        CCommonFunctions.CheckForExpiry(4, f_nExpiryDate, ref f_sIsExpired);
                        if (f_sIsExpired != 1)
                        {
                            continue;
                        }
                        int FTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        int num5 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrc"));
                        CCommonFunctions.ConvertToDateTime(f_nExpiryDate, 0x22.ToString());
                        str = CCommonFunctions.ConvertExpiryToMonth(f_nExpiryDate, 0x22.ToString());
                        str2 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        str4 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim();
                        str6 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                        int num6 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nUndUniqid"));
                        // The key starts "34|4|" and uses the same field order as the
                        // futures-table key.
                        if (CreateKeyForMCXSEOptionScripMaster(0x22, 4, FTCode, num6, Encoding.ASCII.GetBytes(str4), f_nExpiryDate, num5, ref f_strMCXSEOptionsScripKey) == -1)
                        {
                            CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitialiseMCXSEOptionsScripMasterFileInfo()", " CreateKeyForMCXSEOptionScripMaster() Failed.", 0x11);
                            return -1;
                        }
                        if ((str6 != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            num2 = 0.0;
                            switch (str2)
                            {
                                // Futures rows here reuse the row's own key for all three names,
                                // unlike the futures-table loader, which rebuilds the key for each
                                // expiry.
                                case "FUTIDX":
                                case "FUTSTK":
                                    str5 = str6 + " NEAR.SX";
                                    CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str5, f_strMCXSEOptionsScripKey + "@@" + 1 + ':' + 1);
                                    str5 = str6 + " NEXT.SX";
                                    CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str5, f_strMCXSEOptionsScripKey + "@@" + 1 + ':' + 2);
                                    str5 = str6 + " FAR.SX";
                                    CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str5, f_strMCXSEOptionsScripKey + "@@" + 1 + ':' + 3);
                                    break;

                                case "OPTIDX":
                                case "OPTSTK":
                                    switch (str4)
                                    {
                                        case "CA":
                                        case "CE":
                                            // Example: nStrkPrc 12345 gives 123.45, rounded to
                                            // four places but printed with default formatting, so
                                            // the name is "C.<code> <month> 123.45.SX". Trailing
                                            // zeros are dropped, unlike with the "0.0000" format
                                            // used in the futures-table loader.
                                            num2 = Math.Round(((double)num5) / 100.0, 4);
                                            str5 = "C." + str6 + " " + str + " " + num2.ToString() + ".SX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str5, f_strMCXSEOptionsScripKey + "@@" + 1);
                                            break;

                                        case "PA":
                                        case "PE":
                                            num2 = Math.Round(((double)num5) / 100.0, 4);
                                            str5 = "P." + str6 + " " + str + " " + num2.ToString() + ".SX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str5, f_strMCXSEOptionsScripKey + "@@" + 1);
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Adds MCXFAOScripMaster rows whose sInstName is "FUTCOM" to the commodity list as NEAR,
        /// NEXT and FAR names, each keyed by an expiry from GetExpiryDates. There is no SQL expiry
        /// filter and no try block. Rows of other instruments are read but not added, and
        /// exceptions reach the caller.
        /// </summary>
        public short InitializeMCXFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            int f_nFTCode = 0;
            int f_nIdentifierOfTheUnderlying = 0;
            int f_nExpiryDate = 0;
            int f_nStrikePrice = 0;
            string str4 = "";
            string str5 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            str = "select * from MCXFAOScripMaster";
            this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
            if (this.m_objDataReader != null)
            {
                while (this.m_objDataReader.Read())
                {
                    f_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                    f_nIdentifierOfTheUnderlying = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nIdntUnder"));
                    // The expiry used in the first key is the nOrgExDt column.
                    f_nExpiryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOrgExDt"));
                    f_nStrikePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStkPrice"));
                    str4 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                    // The key starts "2|1|" and continues with FTCode, the underlying id from
                    // nIdntUnder, expiry, strike and option type.
                    if (CreateKeyForMCXFAOScripMaster(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref str2) == -1)
                    {
                        CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeMCXFAOScripMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 6);
                        return -1;
                    }
                    string str6 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                    if ((str6 == "FUTCOM") && (CTerminalConstants.m_objSymbolDescrAllCommodity != null))
                    {
                        ArrayList al = new ArrayList();
                        // A null list adds nothing for the row; otherwise entries 0 to 2 drive
                        // NEAR, NEXT and FAR.
                        CCommonFunctions.GetExpiryDates("MCXFAOScripMaster", str2, CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP, f_nFTCode, str5, ref al);
                        if (al != null)
                        {
                            if (al.Count > 0)
                            {
                                CreateKeyForMCXFAOScripMaster(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, Convert.ToInt32(al[0]), f_nStrikePrice, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref str2);
                                str3 = str4 + " NEAR.MCX";
                                // Names are upper-cased: code "abc" gives "ABC NEAR.MCX" with the
                                // value "<key>@@1:1".
                                CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str2 + "@@" + 1 + ':' + 1);
                            }
                            if (al.Count > 1)
                            {
                                CreateKeyForMCXFAOScripMaster(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, Convert.ToInt32(al[1]), f_nStrikePrice, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref str2);
                                str3 = str4 + " NEXT.MCX";
                                CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str2 + "@@" + 1 + ':' + 2);
                            }
                            if (al.Count > 2)
                            {
                                CreateKeyForMCXFAOScripMaster(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, Convert.ToInt32(al[2]), f_nStrikePrice, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref str2);
                                str3 = str4 + " FAR.MCX";
                                CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str2 + "@@" + 1 + ':' + 3);
                            }
                        }
                    }
                }
                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Adds NCDEX futures, the rows whose sInstName is "FUTCOM", to the commodity list. Keys
        /// are built with literal segment 9, instrument 1 and market type 'N'. Returns -1 on a
        /// caught exception or a failed key build, and the reader is closed in both cases.
        /// </summary>
        public short InitializeNCDEXFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string f_strNCDEXFAOTouchlineKey = "";
            string str4 = "";
            int f_nFTCode = 0;
            int f_nExpiryDate = 0;
            int f_nStrikePrice = 0;
            int num4 = 0;
            int num5 = 0;
            CDataLayer dataLayer = CDataLayer.DataLayer;
            try
            {
                str = "select nFTCode, nBokClSDat,nIsueSDate, nIMatDate,nExerSDate, nExerEDate, nBokCLEDat,nMinLotQty, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,sDelUnit,sPriceUnit,sQtyUnit from NCDEXFAOScripMaster  ";
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        // Segment and instrument are reset on every row, so every key starts
                        // "9|1|".
                        num5 = 9;
                        num4 = 1;
                        string instrument = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        // f_strNCDEXFAOTouchlineKey holds the trimmed sSymbol here; it is passed
                        // to GetExpiryDates and used as the root of the display names.
                        f_strNCDEXFAOTouchlineKey = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        f_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        f_nExpiryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDate"));
                        f_nStrikePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrice"));
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nNoDelSDat"));
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nNoDelEDat"));
                        byte[] f_btInstrument = Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim());
                        byte[] f_btOptionType = Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim());
                        byte[] f_btSymbol = Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim());
                        byte f_btMarketType = 0;
                        // 'N' is converted to its byte value and back to a char inside the key, so
                        // the key's market field reads N.
                        f_btMarketType = Convert.ToByte('N');
                        if (CreateKeyForNCDEXFAOScripInfo(num5, num4, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, ref str2) == -1)
                        {
                            this.m_objDataReader.Close();
                            this.m_objDataReader.Dispose();
                            return -1;
                        }
                        if ((instrument == "FUTCOM") && (CTerminalConstants.m_objSymbolDescrAllCommodity != null))
                        {
                            ArrayList al = new ArrayList();
                            CCommonFunctions.GetExpiryDates("NCDEXFAOScripMaster", str2, CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP, f_nFTCode, f_strNCDEXFAOTouchlineKey, ref al);
                            if (al != null)
                            {
                                if (al.Count > 0)
                                {
                                    // Example: symbol "abc" with three expiries found gives "ABC
                                    // NEAR.NCDEX", "ABC NEXT.NCDEX" and "ABC FAR.NCDEX", each
                                    // mapped to a key rebuilt with that expiry.
                                    CreateKeyForNCDEXFAOScripInfo(num5, num4, f_nFTCode, f_btInstrument, Convert.ToInt32(al[0]), f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, ref str2);
                                    str4 = f_strNCDEXFAOTouchlineKey + " NEAR.NCDEX";
                                    CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str4.ToUpper(), str2 + "@@" + 1 + ':' + 1);
                                }
                                if (al.Count > 1)
                                {
                                    CreateKeyForNCDEXFAOScripInfo(num5, num4, f_nFTCode, f_btInstrument, Convert.ToInt32(al[1]), f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, ref str2);
                                    str4 = f_strNCDEXFAOTouchlineKey + " NEXT.NCDEX";
                                    CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str4.ToUpper(), str2 + "@@" + 1 + ':' + 2);
                                }
                                if (al.Count > 2)
                                {
                                    CreateKeyForNCDEXFAOScripInfo(num5, num4, f_nFTCode, f_btInstrument, Convert.ToInt32(al[2]), f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, ref str2);
                                    str4 = f_strNCDEXFAOTouchlineKey + " FAR.NCDEX";
                                    CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str4.ToUpper(), str2 + "@@" + 1 + ':' + 3);
                                }
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Adds MCXSpotScripMaster rows to the commodity list as "&lt;sInstCode&gt;.MCX",
        /// upper-cased, keyed "2|2|FTCode|nInstIdnt" with kind 1. Returns -1 from the catch after
        /// closing the reader.
        /// </summary>
        public short InitializeMCXSpotScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string f_strMCXSpotScripKey = "";
            int f_nInstrumentIdentifier = 0;
            int f_nFTCode = 0;
            CDataLayer dataLayer = CDataLayer.DataLayer;
            str = "select * from MCXSpotScripMaster  ";
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        f_nInstrumentIdentifier = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nInstIdnt"));
                        f_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        // Example: FTCode 10 and nInstIdnt 20 give the value "2|2|10|20@@1".
                        if (CreateKeyForMCXSpotScripInfo(2, 2, f_nFTCode, f_nInstrumentIdentifier, ref f_strMCXSpotScripKey) == -1)
                        {
                            this.m_objDataReader.Close();
                            this.m_objDataReader.Dispose();
                            return -1;
                        }
                        str3 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                        if ((str3 != "") && (CTerminalConstants.m_objSymbolDescrAllCommodity != null))
                        {
                            str2 = str3 + ".MCX";
                            CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str2.ToUpper(), f_strMCXSpotScripKey + "@@" + 1);
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Adds NCDEX spot symbols to the commodity list as "&lt;symbol&gt;.NCDEX", upper-cased,
        /// keyed "9|2|FTCode|symbol" with kind 1.
        /// </summary>
        public short InitializeNCDEXSpotScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string f_strNCDEXSpotScripKey = "";
            string str4 = "";
            string str6 = "";
            int f_nFTCode = 0;
            CDataLayer dataLayer = CDataLayer.DataLayer;
            try
            {
                str = "select nFTCode, nBokClSDat,nIsueSDate, nIMatDate,nExerSDate, nExerEDate, nBokCLEDat,nMinLotQty, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,sDelUnit,sPriceUnit,sQtyUnit from NCDEXSpotScripMaster  ";
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        f_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        str4 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        // Some columns are read without storing the value. Those GetInt32 calls
                        // still throw for a non-int or DBNull value, and that ends the load with
                        // -1.
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDate"));
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrice"));
                        this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();
                        str6 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nNoDelSDat"));
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nNoDelEDat"));
                        if (CreateKeyForNCDEXSpotScripInfo(9, 2, f_nFTCode, Encoding.ASCII.GetBytes(str6), ref f_strNCDEXSpotScripKey) == -1)
                        {
                            this.m_objDataReader.Close();
                            this.m_objDataReader.Dispose();
                            return -1;
                        }
                        str4 = CCommonFunctions.RemoveTrailingNullChar(Encoding.ASCII.GetBytes(str4));
                        // The symbol passes through ASCII encoding and RemoveTrailingNullChar both
                        // for the empty test and for building the name.
                        if ((CCommonFunctions.RemoveTrailingNullChar(Encoding.ASCII.GetBytes(str6)) != "") && (CTerminalConstants.m_objSymbolDescrAllCommodity != null))
                        {
                            str2 = CCommonFunctions.RemoveTrailingNullChar(Encoding.ASCII.GetBytes(str6)) + ".NCDEX";
                            CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str2.ToUpper(), f_strNCDEXSpotScripKey + "@@" + 1);
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Adds NYMEX futures whose exchange symbol starts with F and which pass CheckForExpiry to
        /// the commodity list. Each row is copied into a CTickerPlantNYMEXScripInfo, whose session
        /// indicator selects an RTH or ETH name. Benchmark contracts also get NEAR, NEXT and FAR
        /// names built from the first two characters of the contract name.
        /// </summary>
        public short InitializeNYMEXFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            CDataLayer dataLayer = CDataLayer.DataLayer;
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            try
            {
                this.m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont from NYMEXScripMaster where sExchSymbl like 'F%'";
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        // A new info object for each row, with segment 8 and instrument 1 in its
                        // header. Its fixed byte fields receive the copied strings.
                        CTickerPlantNYMEXScripInfo info = new CTickerPlantNYMEXScripInfo();
                        info.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
                        info.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        info.m_objTickerPlantNYMEXScripDetail.m_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        // BlockCopy copies the trimmed ASCII bytes into m_btSymbol. Text longer
                        // than that field makes it throw ArgumentException, which the catch turns
                        // into -1.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, info.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, info.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                        info.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nSetDatLst"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDate"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, info.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        info.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCurrCode"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nLstUpdTim"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = this.m_objDataReader.GetDouble(this.m_objDataReader.GetOrdinal("nStrPrcMul"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = (short)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nSesnIndi"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFstDelDat"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nLstDelDat"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = (short)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTPPrecisn"));
                        info.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = (short)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nIsBenCont"));
                        string str8 = "";
                        // The key "8|1|FTCode|<exchange symbol>" is built before the expiry check,
                        // so an expired row still builds a key but adds nothing.
                        if (CreateKeyForNYMEX(8, 1, info.m_objTickerPlantNYMEXScripDetail.m_nFTCode, info.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, ref str8) == -1)
                        {
                            this.m_objDataReader.Close();
                            this.m_objDataReader.Dispose();
                            return -1;
                        }
                        // The row continues only while the flag is still 1 after CheckForExpiry.
                        short f_sIsExpired = 1;
                        CCommonFunctions.CheckForExpiry(8, info.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate, ref f_sIsExpired);
                        if (f_sIsExpired != 1)
                        {
                            continue;
                        }
                        // RemoveTrailingNullChar turns the fixed-size exchange symbol buffer back
                        // into text before it is parsed.
                        str5 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);
                        // Worked example: "F:AB\C" keeps the text after the first ':', giving
                        // "AB\C", and backslashes then become spaces, giving "AB C" with root
                        // "AB". With no ':' IndexOf returns -1, so Substring(0) keeps the whole
                        // text.
                        str5 = str5.Substring(str5.IndexOf(':') + 1);
                        str5 = str5.Replace(@"\", " ");
                        str7 = "";
                        str4 = "";
                        // The two-character root is taken only when the name is longer than 2;
                        // otherwise it stays empty.
                        if (str5.Length > 2)
                        {
                            str7 = str5.Substring(0, 2);
                        }
                        // Session 1 is labelled RTH and 2 is ETH. Any other value leaves the
                        // label empty, and the row falls through the switch below without adding
                        // anything.
                        if (info.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator == 1)
                        {
                            str4 = "RTH";
                        }
                        else if (info.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator == 2)
                        {
                            str4 = "ETH";
                        }
                        // Description appended after '|' in every value: symbol, name and session
                        // label separated by spaces, for example "SYM AB C RTH".
                        str6 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantNYMEXScripDetail.m_btSymbol) + " " + str5 + " " + str4;
                        if ((str5 != "") && (CTerminalConstants.m_objSymbolDescrAllCommodity != null))
                        {
                            switch (str4)
                            {
                                case "ETH":
                                    str3 = str5 + ".NYMEX";
                                    // ETH rows are named without a session tag, for example "AB
                                    // C.NYMEX", with the value "<key>@@1:0|<description>". The 0
                                    // stands in the place where the NEAR, NEXT and FAR names put
                                    // 1, 2 and 3.
                                    CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + "0" + '|' + str6);
                                    // The extra names are added only when the exchange symbol
                                    // begins with F and nIsBenCont is 1.
                                    if (CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && (info.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract == 1))
                                    {
                                        // NEAR, NEXT and FAR use the two-character root and the
                                        // same key; only the digit after ':' differs. When the
                                        // root stayed empty, the name becomes " NEAR.NYMEX", and
                                        // so on for NEXT and FAR.
                                        str3 = str7 + " NEAR.NYMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 1 + '|' + str6);
                                        str3 = str7 + " NEXT.NYMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 2 + '|' + str6);
                                        str3 = str7 + " FAR.NYMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 3 + '|' + str6);
                                    }
                                    break;

                                case "RTH":
                                    // RTH rows carry the tag in the name, for example "AB C
                                    // RTH.NYMEX", and in the benchmark names, for example "AB RTH
                                    // NEAR.NYMEX".
                                    str3 = str5 + " " + str4 + ".NYMEX";
                                    CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + "0" + '|' + str6);
                                    if (CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && (info.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract == 1))
                                    {
                                        str3 = str7 + " " + str4 + " NEAR.NYMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 1 + '|' + str6);
                                        str3 = str7 + " " + str4 + " NEXT.NYMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 2 + '|' + str6);
                                        str3 = str7 + " " + str4 + " FAR.NYMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 3 + '|' + str6);
                                    }
                                    break;
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Follows the NYMEX loader for COMEXScripMaster rows whose exchange symbol starts with F,
        /// with segment 5 and a ".COMEX" suffix.
        /// </summary>
        public short InitialiseCOMEXScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            CDataLayer dataLayer = CDataLayer.DataLayer;
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            try
            {
                string str = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont from COMEXScripMaster where sExchSymbl like 'F%'";
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        CTickerPlantCOMEXScripInfo info = new CTickerPlantCOMEXScripInfo();
                        info.m_objTickerPlantMsgHeader.m_nSegmentId = 5;
                        info.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        info.m_objTickerPlantCOMEXScripDetail.m_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, info.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, info.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                        info.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nSetDatLst"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDate"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkPrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, info.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        info.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCurrCode"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nLstUpdTim"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = this.m_objDataReader.GetDouble(this.m_objDataReader.GetOrdinal("nStrPrcMul"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = (short)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nSesnIndi"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFstDelDat"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nLstDelDat"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = (short)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTPPrecisn"));
                        info.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = (short)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nIsBenCont"));
                        string str8 = "";
                        // The key is "5|1|FTCode|<exchange symbol>", built from the fixed-size
                        // exchange symbol field.
                        if (CreateKeyForCOMEX(5, 1, info.m_objTickerPlantCOMEXScripDetail.m_nFTCode, info.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, ref str8) == -1)
                        {
                            return -1;
                        }
                        short f_sIsExpired = 1;
                        CCommonFunctions.CheckForExpiry(5, info.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate, ref f_sIsExpired);
                        if (f_sIsExpired != 1)
                        {
                            continue;
                        }
                        str5 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);
                        str5 = str5.Substring(str5.IndexOf(':') + 1);
                        str5 = str5.Replace(@"\", " ");
                        str7 = "";
                        str4 = "";
                        if (str5.Length > 2)
                        {
                            str7 = str5.Substring(0, 2);
                        }
                        if (info.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 1)
                        {
                            str4 = "RTH";
                        }
                        else if (info.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 2)
                        {
                            str4 = "ETH";
                        }
                        // Description and names are built as in the NYMEX loader, for example "AB
                        // C.COMEX" for ETH and "AB C RTH.COMEX" for RTH, and the benchmark names
                        // follow the same rule.
                        str6 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantCOMEXScripDetail.m_btSymbol) + " " + str5 + " " + str4;
                        if ((str5 != "") && (CTerminalConstants.m_objSymbolDescrAllCommodity != null))
                        {
                            switch (str4)
                            {
                                case "ETH":
                                    str3 = str5 + ".COMEX";
                                    CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + "0" + '|' + str6);
                                    if (CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && (info.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract == 1))
                                    {
                                        str3 = str7 + " NEAR.COMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 1 + '|' + str6);
                                        str3 = str7 + " NEXT.COMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 2 + '|' + str6);
                                        str3 = str7 + " FAR.COMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 3 + '|' + str6);
                                    }
                                    break;

                                case "RTH":
                                    str3 = str5 + " " + str4 + ".COMEX";
                                    CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + "0" + '|' + str6);
                                    if (CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && (info.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract == 1))
                                    {
                                        str3 = str7 + " " + str4 + " NEAR.COMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 1 + '|' + str6);
                                        str3 = str7 + " " + str4 + " NEXT.COMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 2 + '|' + str6);
                                        str3 = str7 + " " + str4 + " FAR.COMEX";
                                        CTerminalConstants.m_objSymbolDescrAllCommodity.AddOrUpdateNode(str3.ToUpper(), str8 + "@@" + 1 + ':' + 3 + '|' + str6);
                                    }
                                    break;
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Loads TP contributors spot scrips from a master file.
        /// GetTPContributorsScripMasterFileInfo fills a CLINKLIST of paths for the given name, and
        /// LoadTPContributorSpotScripMasterFileInfo loads those paths with TransferType.Main. The
        /// path list is emptied afterwards. Each failure is logged and returns -1; an exception
        /// returns -1 without logging.
        /// </summary>
        public short InitializeTPContributorsSpotScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            try
            {
                CLINKLIST plstFilePaths = new CLINKLIST();
                if (this.m_objTPContributorsScripInfo.GetTPContributorsScripMasterFileInfo(f_strFileName, plstFilePaths) == -1)
                {
                    CErrorLog.WriteLog("CDataReceived.cs", "InitializeTPContributorsScripMasterFileInfoForSymbolSearch", "InitializeTPContributorsScripMasterFileInfoForSymbolSearch() Failed", 14);
                    return -1;
                }
                if (this.m_objTPContributorsSpotScripInfo.LoadTPContributorSpotScripMasterFileInfo(plstFilePaths, TransferType.Main) == -1)
                {
                    CErrorLog.WriteLog("CDataReceived.cs", "LoadTPContributorSpotScripMasterFileInfo", "LoadTPContributorSpotScripMasterFileInfo() Failed", 14);
                    return -1;
                }
                plstFilePaths.DeleteAllNodes();
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Forward counterpart of the spot loader, using the FWD helper object. It has no try
        /// block, so exceptions reach the handler's inner catch.
        /// </summary>
        public short InitializeTPContributorsFwdScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            CLINKLIST plstFilePaths = new CLINKLIST();
            if (this.m_objTPContributorsScripInfo.GetTPContributorsScripMasterFileInfo(f_strFileName, plstFilePaths) == -1)
            {
                CErrorLog.WriteLog("CDataReceived.cs", "InitializeTPContributorsFwdScripMasterFileInfoForSymbolSearch", "InitializeTPContributorsFwdScripMasterFileInfoForSymbolSearch() Failed", 14);
                return -1;
            }
            if (this.m_objTPContributorsFWDScripInfo.LoadTPContributorsFWDScripMasterFileInfo(plstFilePaths, TransferType.Main) == -1)
            {
                CErrorLog.WriteLog("CDataReceived.cs", "LoadTPContributorsFWDScripMasterFileInfo", "LoadTPContributorsFWDScripMasterFileInfo() Failed", 14);
                return -1;
            }
            plstFilePaths.DeleteAllNodes();
            return 0;
        }
        /// <summary>
        /// Fetches file paths for the given name through the Intl FOREX helper and loads them as
        /// forward scrips. Either failure returns -1 without logging, and the handler writes the
        /// log entry.
        /// </summary>
        public short InitialiseIntlForexFwdScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST plstFilePaths = new CLINKLIST();
            if (this.m_objIntlFOREXScripInfo.GetIntlFOREXScripMasterFileInfo(f_strFileName, plstFilePaths) == -1)
            {
                return -1;
            }
            if (this.m_objIntlFOREXScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(plstFilePaths, TransferType.Main) == -1)
            {
                return -1;
            }
            plstFilePaths.DeleteAllNodes();
            return 0;
        }
        /// <summary>
        /// Same steps as the forward method, but it calls LoadIntlFOREXSpotScripMasterFileInfo on
        /// the same helper.
        /// </summary>
        public short InitialiseIntlForexSpotScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST plstFilePaths = new CLINKLIST();
            if (this.m_objIntlFOREXScripInfo.GetIntlFOREXScripMasterFileInfo(f_strFileName, plstFilePaths) == -1)
            {
                return -1;
            }
            if (this.m_objIntlFOREXScripInfo.LoadIntlFOREXSpotScripMasterFileInfo(plstFilePaths, TransferType.Main) == -1)
            {
                return -1;
            }
            plstFilePaths.DeleteAllNodes();
            return 0;
        }
        /// <summary>
        /// Instrument type 1 reads the spot source list into a local ArrayList with the Get call
        /// and passes it to the matching Set call on the same helper; type 2 does the same for the
        /// forward list. Any other value does nothing and returns 0. Each step returns -1 on
        /// failure without logging.
        /// </summary>
        private short InitializeTPContributorSpotOtherInfo(int f_nInstType)
        {
            ArrayList plstSourceArrayList = new ArrayList();
            ArrayList al = new ArrayList();
            if (f_nInstType == 1)
            {
                if (this.m_objTPContributorsDataInfo.GetTPContributorSpotSourceList(ref plstSourceArrayList) == -1)
                {
                    return -1;
                }
                if (this.m_objTPContributorsDataInfo.SetTPContributorSpotSourceList(plstSourceArrayList) == -1)
                {
                    return -1;
                }
            }
            if (f_nInstType == 2)
            {
                if (this.m_objTPContributorsDataInfo.GetTPContributorFWDSourceList(ref al) == -1)
                {
                    return -1;
                }
                if (this.m_objTPContributorsDataInfo.SetTPContributorFWDSourceList(al) == -1)
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Reads the spot symbol and FTCode table and the left and right symbol descriptions from
        /// the Intl FOREX data helper, then hands each to CUIFunctions. The getters' results are
        /// not checked, and the method returns 0.
        /// </summary>
        private short InitializeIntlForexSpotOtherInfo()
        {
            DataSet leftSpotSymbolDescriptionData = new DataSet();
            DataSet rightSpotSymbolDescriptionData = new DataSet();
            Hashtable ht = new Hashtable();
            this.m_objIntlFOREXDataInfo.GetSpotSymbolAndFTCodeInfo(ref ht);
            this.m_objIntlFOREXDataInfo.GetLeftSpotSymbolDescriptionInfo(ref leftSpotSymbolDescriptionData);
            this.m_objIntlFOREXDataInfo.GetRightSpotSymbolDescriptionInfo(ref rightSpotSymbolDescriptionData);
            CUIFunctions.SetIntlFOREXSpotSymbolAndFTCodeInfo(ht);
            CUIFunctions.SetIntlFOREXSpotLeftSymbolInfo(leftSpotSymbolDescriptionData);
            CUIFunctions.SetIntlFOREXSpotRightSymbolInfo(rightSpotSymbolDescriptionData);
            return 0;
        }
        /// <summary>
        /// Adds DGCXFNOScripMaster rows from the stamp onward to the equity list, all with a
        /// ".DGCX" suffix. "FUTURES" rows get NEAR, NEXT and FAR names with per-expiry keys.
        /// "OPTION" rows get "C." or "P." names with month and strike. Returns -1 from the catch
        /// after closing the reader.
        /// </summary>
        public short InitializeDGCXFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string f_strDGCXFAOTouchlineKey = "";
            string str4 = "";
            string str5 = "";
            string str7 = "";
            string str8 = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            str = "select * from DGCXFNOScripMaster where nexpdate >= " + CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP;
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(str);
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        int num = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nexpdate"));
                        int FTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        int num3 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStkPrice"));
                        CCommonFunctions.ConvertToDateTime(num, 10.ToString());
                        str2 = CCommonFunctions.ConvertExpiryToMonth(num, 10.ToString());
                        str5 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInst")).ToString().Trim();
                        str7 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sopttype")).ToString().Trim();
                        str8 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        string f_strUniqId = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sunqid")).ToString().Trim();
                        // The key starts "10|2|" and ends with the symbol and sunqid values, so
                        // two rows that differ only in unique id get different keys.
                        if (CreateKeyForCDGCXFAOScripMaster(10, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), num, num3, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()), str8, f_strUniqId, ref f_strDGCXFAOTouchlineKey) == -1)
                        {
                            CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 10);
                            return -1;
                        }
                        if ((str8 != "") && (CTerminalConstants.m_objSymbolDescrAllEquity != null))
                        {
                            switch (str5)
                            {
                                case "FUTURES":
                                    {
                                        ArrayList plstExpdate = new ArrayList();
                                        // A null expiry list skips the row; entries 0, 1 and 2
                                        // give the NEAR, NEXT and FAR keys.
                                        CCommonFunctions.GetExpiryDates("DGCXFNOScripMaster", f_strDGCXFAOTouchlineKey, CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP, FTCode, str8, ref plstExpdate);
                                        if (plstExpdate == null)
                                        {
                                            continue;
                                        }
                                        if (plstExpdate.Count > 0)
                                        {
                                            CreateKeyForCDGCXFAOScripMaster(10, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), Convert.ToInt32(plstExpdate[0]), num3, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), str8, f_strUniqId, ref f_strDGCXFAOTouchlineKey);
                                            str4 = str8 + " NEAR.DGCX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strDGCXFAOTouchlineKey + "@@" + 1 + ':' + 1);
                                        }
                                        if (plstExpdate.Count > 1)
                                        {
                                            CreateKeyForCDGCXFAOScripMaster(10, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), Convert.ToInt32(plstExpdate[1]), num3, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), str8, f_strUniqId, ref f_strDGCXFAOTouchlineKey);
                                            str4 = str8 + " NEXT.DGCX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strDGCXFAOTouchlineKey + "@@" + 1 + ':' + 2);
                                        }
                                        if (plstExpdate.Count > 2)
                                        {
                                            CreateKeyForCDGCXFAOScripMaster(10, 2, FTCode, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), Convert.ToInt32(plstExpdate[2]), num3, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), str8, f_strUniqId, ref f_strDGCXFAOTouchlineKey);
                                            str4 = str8 + " FAR.DGCX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strDGCXFAOTouchlineKey + "@@" + 1 + ':' + 3);
                                        }
                                        break;
                                    }
                                case "OPTION":
                                    switch (str7)
                                    {
                                        case "CA":
                                        case "CE":
                                            // Example: symbol "ABC", month label M and nStkPrice
                                            // 250 give "C.ABC M 2.5.DGCX", with default double
                                            // formatting as in the NSE option names.
                                            str4 = "C." + str8 + " " + str2 + " " + Math.Round(((double)num3) / 100.0, 2) + ".DGCX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strDGCXFAOTouchlineKey + "@@" + 1);
                                            break;

                                        case "PA":
                                        case "PE":
                                            str4 = "P." + str8 + " " + str2 + " " + Math.Round(((double)num3) / 100.0, 2) + ".DGCX";
                                            CTerminalConstants.m_objSymbolDescrAllEquity.AddOrUpdateNode(str4, f_strDGCXFAOTouchlineKey + "@@" + 1);
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return 0;
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
        }
        /// <summary>
        /// Key layout: segment|instrument|FTCode|scheme code. The loader passes 28 and 1, so FTCode
        /// 7 gives "28|1|7|" followed by the scheme code text.
        /// </summary>
        public static short CreateKeyForMFScripMaster(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btTPSchemeCode, ref string f_strMFScripKey)
        {
            f_strMFScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', CCommonFunctions.RemoveTrailingNullChar(f_btTPSchemeCode) });
            return 0;
        }
        /// <summary>
        /// Adds mutual fund schemes to the mutual fund list as "&lt;scheme name&gt;.MF",
        /// upper-cased, with kind 1. Returns 0 after all rows, or -1 from the catch or from a
        /// failed key build.
        /// </summary>
        public short InitializeMFcripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string f_strMFScripKey = "";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_strQueryString = "select  nFTCode, nSchCode, sMFName,sSchName,nSchType,nSchCat,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,sSrcSitNam,sTPSchCode,sTPISINCod,nAMFCOde,sUniqSym  from MFScripMaster";
            try
            {
                this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
                if (this.m_objDataReader != null)
                {
                    int num;
                    while (this.m_objDataReader.Read())
                    {
                        this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim();
                        str2 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSchName")).ToString().Trim();
                        num = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nSchType"));
                        this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nSchCat"));
                        this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sMFName")).ToString().Trim();
                        // On a failed key build the reader is closed here before returning -1.
                        if (CreateKeyForMFScripMaster(28, 1, num, Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim()), ref f_strMFScripKey) == -1)
                        {
                            CErrorLog.WriteLog("MFScripInfo.cs", " InitializeMFcripMasterFileInfoForSymbolSearch()", "CreateKeyForMFScripMaster() Failed.", 0x17);
                            this.m_objDataReader.Close();
                            this.m_objDataReader.Dispose();
                            return -1;
                        }
                        // Empty scheme names add nothing; "abc fund" becomes "ABC FUND.MF".
                        if ((str2.Trim() != "") && (CTerminalConstants.m_objSymbolDescrAllMutualFund != null))
                        {
                            str = (str2 + ".MF").ToUpper();
                            CTerminalConstants.m_objSymbolDescrAllMutualFund.AddOrUpdateNode(str, f_strMFScripKey + "@@" + 1);
                        }
                    }
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
            }
            catch (Exception)
            {
                if (this.m_objDataReader != null)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Adds NCXFAOScripMaster rows from the stamp onward, ordered by expiry, to the forex list
        /// with ".NSE-CUR" names. "FUTCUR" rows get NEAR, NEXT and FAR names with per-expiry keys.
        /// "OPTCUR" rows get call and put names, and USDINR options use the weekly "W&lt;n&gt;
        /// &lt;month&gt;" label. There is no try block.
        /// </summary>
        public short InitializeNCXFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string str = "";
            string str2 = "";
            string str4 = "";
            string str5 = "";
            int f_nFTCode = 0;
            int f_nExpiryDate = 0;
            int f_nStrikePrice = 0;
            string str6 = "";
            string str7 = "";
            // Fixed 7-byte and 3-byte buffers for the instrument name and option type are
            // allocated once and filled by BlockCopy on each row. A longer value makes BlockCopy
            // throw ArgumentException, which reaches the caller.
            byte[] f_btInstrument = new byte[7];
            byte[] f_btOptionType = new byte[3];
            this.m_strQueryString = "select * from NCXFAOScripMaster where nExpDate >= " + CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP + "order by nExpDate";
            CDataLayer dataLayer = CDataLayer.DataLayer;
            this.m_objDataReader = (OleDbDataReader)dataLayer.ExecuteQuery(this.m_strQueryString);
            if (this.m_objDataReader != null)
            {
                int num = 0;
                string str8 = "";
                string str9 = "";
                while (this.m_objDataReader.Read())
                {
                    f_nExpiryDate = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpDate"));
                    f_nFTCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode"));
                    str4 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_btInstrument, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_btOptionType, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    str5 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    str7 = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();
                    f_nStrikePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStkPrice"));
                    CCommonFunctions.ConvertToDateTime(f_nExpiryDate, 0x23.ToString());
                    str2 = CCommonFunctions.ConvertExpiryToMonth(f_nExpiryDate, 0x23.ToString());
                    str9 = CCommonFunctions.ConvertExpiryToDayAndMonth(f_nExpiryDate, 0x23.ToString());
                    // Same weekly counter as in the NSE option loaders, but applied only to OPTCUR
                    // rows for USDINR; every other row uses the month label alone.
                    if ((str4 == "OPTCUR") && str5.Equals("USDINR"))
                    {
                        if (num == 0)
                        {
                            num++;
                            str6 = str9;
                            str8 = str2;
                        }
                        else if (!str8.Equals(str2))
                        {
                            num = 1;
                            str6 = str9;
                            str8 = str2;
                        }
                        else if (str8.Equals(str2) && (!str6.Equals(str9) && (num != 0)))
                        {
                            num++;
                            str6 = str9;
                            str8 = str2;
                        }
                        str9 = "W" + num + " " + str2;
                    }
                    else
                    {
                        str9 = str2;
                    }
                    // Key layout: "35|1|FTCode|instrument|expiry|strike|option type", with the two
                    // byte fields taken from the buffers above.
                    if (CreateKeyForNCXFAOScripMaster(0x23, 1, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref str) == -1)
                    {
                        CErrorLog.WriteLog("NCXScripInfo.cs", " InitializeScripMasterFileInfoForSymbolSearch()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", 0x10);
                        return -1;
                    }
                    if ((str5 != "") && (CTerminalConstants.m_objSymbolDescrAllForex != null))
                    {
                        double d = 0.0;
                        switch (str4)
                        {
                            case "FUTCUR":
                                {
                                    ArrayList plstExpdate = new ArrayList();
                                    // A null list skips the row; otherwise up to three expiries
                                    // give NEAR, NEXT and FAR. From here str2, which held the
                                    // month label, is reused for the display name.
                                    CCommonFunctions.GetExpiryDates("NCXFAOScripMaster", str, CCommonConstants.LORVADEX_ACTUAL_SERVER_TIME_STAMP, f_nFTCode, str5, ref plstExpdate);
                                    if (plstExpdate == null)
                                    {
                                        continue;
                                    }
                                    if (plstExpdate.Count > 0)
                                    {
                                        CreateKeyForNCXFAOScripMaster(0x23, 1, f_nFTCode, f_btInstrument, Convert.ToInt32(plstExpdate[0]), f_nStrikePrice, f_btOptionType, ref str);
                                        str2 = str5 + " NEAR.NSE-CUR";
                                        CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(str2, str + "@@" + 1 + ':' + 1);
                                    }
                                    if (plstExpdate.Count > 1)
                                    {
                                        CreateKeyForNCXFAOScripMaster(0x23, 1, f_nFTCode, f_btInstrument, Convert.ToInt32(plstExpdate[1]), f_nStrikePrice, f_btOptionType, ref str);
                                        str2 = str5 + " NEXT.NSE-CUR";
                                        CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(str2, str + "@@" + 1 + ':' + 2);
                                    }
                                    if (plstExpdate.Count > 2)
                                    {
                                        CreateKeyForNCXFAOScripMaster(0x23, 1, f_nFTCode, f_btInstrument, Convert.ToInt32(plstExpdate[2]), f_nStrikePrice, f_btOptionType, ref str);
                                        str2 = str5 + " FAR.NSE-CUR";
                                        CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(str2, str + "@@" + 1 + ':' + 3);
                                    }
                                    break;
                                }
                            case "OPTCUR":
                                switch (str7)
                                {
                                    case "CA":
                                    case "CE":
                                        // The strike is divided by 10000 and shown with two
                                        // decimals: nStkPrice 745000 gives 74.50, so the name is
                                        // "C.USDINR W1 <month> 74.50.NSE-CUR".
                                        d = Math.Round(((double)f_nStrikePrice) / 10000.0, 2);
                                        str2 = "C." + str5 + " " + str9 + " " + d.ToString("0.00") + ".NSE-CUR";
                                        CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(str2, str + "@@" + 1);
                                        break;

                                    case "PA":
                                    case "PE":
                                        d = Math.Round(((double)f_nStrikePrice) / 10000.0, 2);
                                        str2 = "P." + str5 + " " + str9 + " " + d.ToString("0.00") + ".NSE-CUR";
                                        CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(str2, str + "@@" + 1);
                                        break;
                                }
                                break;
                        }
                    }
                }
                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();
            }
            return 0;
        }
    }
}
