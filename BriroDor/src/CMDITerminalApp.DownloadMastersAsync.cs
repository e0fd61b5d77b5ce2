/*
 * Downloads and loads master data for every market segment the logged-on user is privileged for,
 * one segment after another in a fixed order on the calling thread. Most segments follow the same
 * pattern: a privilege check, a download call that is repeated in a second mode if it returns -1,
 * then a file-info initialisation that may be skipped when the user started the download and
 * nothing new arrived. Local flags tie segments together: bProcessMasterForMCXCOM gates the shared
 * sector, index and company masters, and bMCXMasterDownload, bNCDEXMasterDownload and bLMEDownload
 * gate each family's follow-up masters. Between groups the method polls
 * CCommonFunctions.CancelDownload and steps the optional progress popup, and it ends by sorting
 * the forex symbol list and trimming the process working set.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_UI;
using TickerPlant_Tullett;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_MutualFund;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_ICEX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CME;
using TickerPlant_ICE;
using TickerPlant_GBOT;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_LME;
using TickerPlant_CBOT;
using TickerPlant_AgriWatch;
using TickerPlant_NorviNor;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_INTL_FOREX;
#endregion

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs synchronously: nothing here starts a task or awaits, so every step blocks the
		/// caller until it returns. Every exit path returns 0, both the cancellation exits and the
		/// normal end. A caller therefore cannot tell a cancelled run from a finished one by the
		/// return value and has to read CCommonFunctions.CancelDownload itself. Failures of
		/// individual steps are logged through CErrorLog and never stop the sequence, so one broken
		/// segment does not prevent later segments from loading.
		/// </summary>
		short DownloadMastersAsync()
		{
            // Becomes true when any of the privileges (4,1), (3,1), (3,5) or (34,3) is granted, or
            // any of the Tullet_* privileges. It is read in three places: the sector and index
            // master block further down, and the company catalog and company master blocks. The
            // sector block is evaluated before the Tullet_* regions run, so a user whose only such
            // privilege is a Tullet_* one gets the company masters but not the sector and index
            // masters.
            bool bProcessMasterForMCXCOM = false;
            // Shared "something was actually downloaded" flag. It is passed by ref into most
            // Process* download calls and then tested together with
            // CCommonFunctions.DownloadByUser to decide whether the segment's file info is
            // initialised. Because one variable serves every segment, it is reset to false before
            // each segment that reads it. Otherwise a true left over from an earlier segment would
            // make a later segment look as if it had downloaded data.
            bool bIsDataDownLoad = false;

            // IsUserPrivilegesAllowed is compared against 1. Any other return value counts as "not
            // allowed". This check only raises bProcessMasterForMCXCOM: ProcessNSEMasters below
            // runs whether or not the privilege is held.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1)) //Segment ID : for NSEFO
			{
                // Thread.Sleep(1) suspends the calling thread for at least one millisecond before
                // the segment's work starts. The same call appears at the start of most segments
                // below.
                Thread.Sleep(1);
                bProcessMasterForMCXCOM = true;
			}

            // Called unconditionally. The Process* methods report failure by returning -1. That
            // case is only logged, and the method carries on with the next segment.
            if (-1 == ProcessNSEMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," DownloadMasters()", "ProcessNSEEQMasters Failed", 15);
            }

            // Cancellation is polled only at these checkpoints between segments. A Process* call
            // that is already running is not interrupted, so a cancel request takes effect at the
            // next checkpoint. The method returns 0 here exactly as it does on completion, which
            // means the sorts and the working-set trim at the end are skipped.
            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            // The download popup is optional. When it is null the run proceeds without progress
            // reporting. A run that reaches the end calls PerformStepForProgressBar fifteen times,
            // once per segment group, so the popup's step count and maximum have to match that
            // number for the bar to end full.
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            // The (3,1) and (3,5) branches are exclusive through the else-if. A user granted both
            // gets only ProcessBSEMasters and never the GarnoTec index path. Either branch raises
            // bProcessMasterForMCXCOM.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
            {
                bProcessMasterForMCXCOM = true;
                if (-1 == ProcessBSEMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," DownloadMasters()", 
                        "ProcessBSEMasters Failed",
                        15);
                }
            }
            else if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5))
            {
                bProcessMasterForMCXCOM = true;
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "BSE Index Master  Downloading Start",
                   15);
                // Reset here so that the DownloadByUser test below reflects only the outcome of
                // ProcessGarnoTecMasters.
                bIsDataDownLoad = false;
                // The && short-circuits. When m_bIsDownloadCanBePossible is false,
                // ProcessGarnoTecMasters is not called, no failure is logged, and bIsDataDownLoad
                // stays false from the reset above. Unlike the ScripMasters segments, this call
                // has no second attempt in another mode when it returns -1.
                if (m_bIsDownloadCanBePossible && -1 == ProcessGarnoTecMasters(ref bIsDataDownLoad))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEMasters()",
                        "ProcessGarnoTecMasters Failed",
                        15);
                }
                // The file info is loaded unless the user started the download and nothing was
                // fetched. Traced: DownloadByUser false gives !(false && …) = true, so the info is
                // loaded. DownloadByUser true with bIsDataDownLoad true gives !(true && false) =
                // true, so it is loaded. DownloadByUser true with bIsDataDownLoad false gives
                // !(true && true) = false, so it is skipped and the data already loaded stays as
                // it is.
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    // Loads the file info under the name "GarnoTecMaster" into m_objBSEDataInfo. A
                    // -1 is logged under the initialise log file rather than the download log,
                    // like the other Initialise* failures in this method.
                    if (-1 == m_objBSEDataInfo.InitialiseGarnoTecMasterFileInfo("GarnoTecMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseGarnoTecFileInfo()",
                            "Initialize BSE EQ Index Master File Info Failed .",
                            (short)1);
                    }
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "BSE Index Master  Downloading End",
                   15);
            }

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            // Like the (4,1) check, this privilege only raises bProcessMasterForMCXCOM.
            // ProcessMCXSEMasters below runs for every user.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3)) //Segment ID : for MCXSX
            {
                Thread.Sleep(1);
                bProcessMasterForMCXCOM = true;
            }

            // Unconditional, with failures logged only. It runs before the sector and index block,
            // whose GetMCXSEEQIndexDataSet call reads from m_objMCXSEDataInfo.
            if (-1 == ProcessMCXSEMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "ProcessNSEEQMasters Failed", 15);
            }
            
            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            // Sorted once the three equity master loads above have had their turn. This runs
            // before the cancellation-free remainder of the equity work, so the list is sorted
            // even when the later sector and index step is gated off.
            CCommonFunctions.m_objSymbolDescrAllEquity.Sort();

            // The flag is evaluated at this point, so only privileges checked above it count here.
            // The block first refreshes the sector master, then reads sector, BSE index, NSE
            // index, MCXSE index and BSE group data and hands each to CUIFunctions for the UI.
            if (bProcessMasterForMCXCOM)
            {
                // Runs before GetSectorMasterFileInfo so that the read below sees the freshly
                // processed sector master.
                if (-1 == ProcessSectorMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "ProcessSectorMasters Failed", 15);
                }


                // Fresh containers for each run. If a getter below fails, the failure is logged
                // and the empty or partly filled container is still passed to the matching
                // CUIFunctions setter.
                DataSet objDSSectorMasterDataSet = new DataSet();
                DataSet objBSEEQIndexDataSet = new DataSet();
                DataSet objNSEEQIndexDataSet = new DataSet();
                DataSet dsNSEMCXIndexDataSet = new DataSet();

                ArrayList objBSEGroup = new ArrayList();

                // A -1 from the getter leaves the DataSet with no tables. The Tables.Count test
                // below then skips sorting and the empty DataSet goes to SetSectorMasterInfo.
                if (-1 == m_objGlobalDataInfo.GetSectorMasterFileInfo(objDSSectorMasterDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "GetSectorMasterFileInfo Failed .",
                        (short)1);
                }

                //added for sorting at the time of loading
                if (objDSSectorMasterDataSet.Tables.Count != 0)
                {
                    // Sorting is done by setting Sort on the table's DefaultView and copying it
                    // with ToTable, which yields a new table whose rows are in view order. The
                    // copy keeps the original table name, so it is placed in a brand-new DataSet
                    // rather than added back, where the name would collide. Only Tables[0]
                    // survives the step: any further tables in the DataSet returned by the getter
                    // are dropped. The same sequence is repeated for each index DataSet below.
                    DataView objDVSectorMaster = new DataView();
                    objDVSectorMaster = objDSSectorMasterDataSet.Tables[0].DefaultView;
                    // "SecLName" must be a column of the sector table, or setting Sort throws. The
                    // setting also stays on the original table's DefaultView after the copy is
                    // made.
                    objDVSectorMaster.Sort = "SecLName ASC";
                    objDSSectorMasterDataSet = new DataSet();
                    objDSSectorMasterDataSet.Tables.Add(objDVSectorMaster.ToTable());
                }


                // Receives the sorted single-table copy, or the untouched empty DataSet when the
                // getter produced no tables.
                if (-1 == CUIFunctions.SetSectorMasterInfo(objDSSectorMasterDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "SetSectorMasterInfo Failed .",
                        (short)1);
                }
                // Passed by ref, so the getter may replace the instance created above. The
                // Tables.Count test afterwards guards the sort against an empty or failed result.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexDataSet(ref objBSEEQIndexDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "GetBSEEQIndexDataSet Failed .",
                        (short)1);
                }

                //added for sorting at the time of loading
                if (objBSEEQIndexDataSet.Tables.Count != 0)
                {
                    DataView objDVBSEEQIndexDataSet = new DataView();
                    objDVBSEEQIndexDataSet = objBSEEQIndexDataSet.Tables[0].DefaultView;
                    // "IndexName" must exist in the BSE index table. The NSE and MCXSE index
                    // tables below are sorted on the same column name and carry the same
                    // requirement.
                    objDVBSEEQIndexDataSet.Sort = "IndexName ASC";
                    objBSEEQIndexDataSet = new DataSet();
                    objBSEEQIndexDataSet.Tables.Add(objDVBSEEQIndexDataSet.ToTable());
                }


                // Set only after sorting, so the UI receives the index list in IndexName order.
                if (-1 == CUIFunctions.SetBSEEQIndexMasterInfo(objBSEEQIndexDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "SetBSEEQIndexMasterInfo Failed .",
                        (short)1);
                }
                // Filled from m_objNSEDataInfo by ref. As with the BSE set, a failure is logged
                // and the empty DataSet continues to the sort guard and then to the setter.
                if (-1 == m_objNSEDataInfo.GetNSEEQIndexDataSet(ref objNSEEQIndexDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "GetNSEEQIndexDataSet Failed .",
                        (short)1);
                }


                //added for sorting at the time of loading
                if (objNSEEQIndexDataSet.Tables.Count != 0)
                {
                    DataView objDVNSEEQIndexDataSet = new DataView();
                    objDVNSEEQIndexDataSet = objNSEEQIndexDataSet.Tables[0].DefaultView;
                    objDVNSEEQIndexDataSet.Sort = "IndexName ASC";
                    objNSEEQIndexDataSet = new DataSet();
                    objNSEEQIndexDataSet.Tables.Add(objDVNSEEQIndexDataSet.ToTable());
                }


                // Receives the NSE index list sorted by IndexName, or an empty DataSet when the
                // getter failed.
                if (-1 == CUIFunctions.SetNSEEQIndexMasterDataSet(objNSEEQIndexDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "SetNSEEQIndexMasterDataSetFailed .",
                        (short)1);
                }
                // dsNSEMCXIndexDataSet is filled from m_objMCXSEDataInfo, that is, the MCXSE index
                // data processed by ProcessMCXSEMasters earlier in this run.
                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexDataSet(ref dsNSEMCXIndexDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "GetMCXSEEQIndexDataSet Failed .",
                        (short)1);
                }


                //added for sorting at the time of loading
                if (dsNSEMCXIndexDataSet.Tables.Count != 0)
                {
                    DataView objDVNSEMCXIndexDataSet = new DataView();
                    objDVNSEMCXIndexDataSet = dsNSEMCXIndexDataSet.Tables[0].DefaultView;
                    objDVNSEMCXIndexDataSet.Sort = "IndexName ASC";
                    dsNSEMCXIndexDataSet = new DataSet();
                    dsNSEMCXIndexDataSet.Tables.Add(objDVNSEMCXIndexDataSet.ToTable());
                }


                // The MCXSE index list reaches the UI through SetMCXSEEQIndexMasterDataSet after
                // the same DefaultView sort.
                if (-1 == CUIFunctions.SetMCXSEEQIndexMasterDataSet(dsNSEMCXIndexDataSet))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "SetMCXSEEQIndexMasterDataSetFailed .",
                        (short)1);
                }



                // The BSE group list is an ArrayList and is handed to the UI in the order
                // GetBSEGroup produced, with no sorting step.
                if (-1 == m_objBSEDataInfo.GetBSEGroup(ref objBSEGroup))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "GetBSEGroup Failed .",
                        (short)1);
                }
                if (-1 == CUIFunctions.SetBSEGroupMasterInfo(objBSEGroup))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()",
                        "SetBSEGroupMasterInfo Failed .",
                        (short)1);
                }


            }


            #region MCX_SPOT_MASTERS_DOWNLOAD
            // bMCXMasterDownload records whether either MCX scrip segment below ran. That later
            // decides whether the MCX index master is processed.
            bIsDataDownLoad = false;
            bool bMCXMasterDownload = false;

            // Spot and FAO are independent checks. A user holding both privileges runs both
            // blocks.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2)) //Segment ID : For MCXSpot
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "MCX Spot Masters Downloading Start",
                    15);
                bIsDataDownLoad = false;
                bMCXMasterDownload = true;
                Thread.Sleep(1);

                // Download pattern used by most ScripMasters segments. The first call passes
                // eDownload_DownloadFileMaster_FUNCTIONALITY. If it returns -1, the failure is
                // logged and the same method is called again with
                // eDownload_AppInitializationFunctionality, and that second result is ignored.
                // Both calls share bIsDataDownLoad by ref, so the retry can still set it. When
                // m_bIsDownloadCanBePossible is false, neither call is made.
                if (true == m_bIsDownloadCanBePossible &&  -1 == ProcessMCXSpotScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad)) // for MCXSpot
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessMCXSpotMasters()", 
                        "ProcessMCXSpotScripMasters() Failed",
                        15);

                    ProcessMCXSpotScripMasters((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }
                // Same gate as the GarnoTec step: the spot file info is reloaded unless
                // DownloadByUser is true and neither spot call set bIsDataDownLoad.
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    // Loads the spot scrip master file info under "MCXSpotScripMaster" into
                    // m_objMCXDataInfo, the same object the FAO and index steps below initialise.
                    if (-1 == m_objMCXDataInfo.InitializeSpotScripMasterFileInfoForSymbolSearch("MCXSpotScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMCXFileInfo()",
                            "Initialize MCX  ScripMaster File Info Failed .",
                            (short)1);
                    }
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MCX Spot Masters Downloading End",
                   15);
                
            }

            // Runs even if the spot block above did not, and also raises bMCXMasterDownload.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "MCX FAO  Masters Downloading Start",
                    15);

                bMCXMasterDownload = true;
                Thread.Sleep(1);

                // Reset so that a download flagged by the spot block does not count as an FAO
                // download in the DownloadByUser test below.
                bIsDataDownLoad = false;

                // Same download-then-retry pattern as the spot step, this time with
                // ProcessMCXFAOScripMasters.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessMCXFAOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXFAOMasters()", "ProcessMCXFAOScripMasters() Failed",
                        15);

                    ProcessMCXFAOScripMasters((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);
                }

                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    // Loads "MCXFAOScripMaster" into m_objMCXDataInfo. The failure message is the
                    // same text used for the spot step.
                    if (-1 == m_objMCXDataInfo.InitializeFAOScripMasterFileInfoForSymbolSearch("MCXFAOScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMCXFileInfo()",
                            "Initialize MCX  ScripMaster File Info Failed .",
                            (short)1);
                    }

                }


                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MCX FAO Masters Downloading End",
                   15);
            }

            // The index master is processed once when either MCX scrip segment was allowed. With
            // both allowed it still runs only once.
            if (bMCXMasterDownload)
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                       "MCX Index Master  Downloading Start",
                       15);
                // Reset so the DownloadByUser gate below depends only on ProcessMCXIndexMasters.
                // There is no second-mode retry for the index master.
                bIsDataDownLoad = false;
                if (m_bIsDownloadCanBePossible && -1 == ProcessMCXIndexMasters(ref bIsDataDownLoad))
                {

                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSpotMasters()",
                        "ProcessMCXIndexMasters() Failed",
                        15);
                }
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    // "MCXIndexMaster" is loaded into m_objMCXDataInfo under the same
                    // DownloadByUser gate as the scrip masters.
                    if (-1 == m_objMCXDataInfo.InitializeIndexScripMasterFileInfoForSymbolSearch("MCXIndexMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMCXFileInfo()",
                                                "Initialize MCX  IndexMaster File Info Failed .",
                                                (short)1);
                    }

                }


                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "MCX Index Master  Downloading End",
                    15);
            }


            #endregion //MCX_SPOT_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            #region NCDEX_MASTERS_DOWNLOAD

            // bNCDEXMasterDownload plays the same role for NCDEX that bMCXMasterDownload plays for
            // MCX: set by either scrip segment, it gates the NCDEX index master.
            bool bNCDEXMasterDownload = false;
            bIsDataDownLoad = false;

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2)) //Segment ID : For NCDEXSpot
            {
                bNCDEXMasterDownload = true;
                Thread.Sleep(1);
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NCDEX Spot Master  Downloading Start",
                    15);

                // Same download and second-mode retry as the MCX scrip steps. bIsDataDownLoad was
                // reset just above, before the privilege test.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessNCDEXSpotScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad)) // for NCDEXSPOT
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNCDEXSpotMasters()", 
                        "ProcessNCDEXSpotScripMasters() Failed",
                        15);

                    ProcessNCDEXSpotScripMasters((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }

                // Loads the NCDEX spot file info only when the DownloadByUser gate passes.
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    if (-1 == m_objNCDEXDataInfo.InitializeSpotScripMasterFileInfoForSymbolSearch("NCDEXSpotScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNCDEXFileInfo()",
                            "Initialize NCDEX  ScripMaster File Info Failed .",
                            (short)1);
                    }

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NCDEX Spot Master  Downloading End",
                    15);

            }

            // Reset outside the privilege test so the NCDEX FAO gate starts from false whether or
            // not the spot block ran.
            bIsDataDownLoad = false;
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1)) //Segment ID : For NCDEXFAO
            {
                bNCDEXMasterDownload = true;
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "NCDEX FAO Master  Downloading Start",
                   15);

                // Download and retry for NCDEX FAO, sharing bIsDataDownLoad by ref across both
                // calls.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessNCDEXFAOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad)) // for NCDEXFAO
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNCDEXFAOMasters()",
                        "ProcessNCDEXFAoScripMasters() Failed",
                        15);

                    ProcessNCDEXFAOScripMasters((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    if (-1 == m_objNCDEXDataInfo.InitializeFAOScripMasterFileInfoForSymbolSearch("NCDEXFAOScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNCDEXFileInfo()",
                            "Initialize NCDEX  ScripMaster File Info Failed .",
                            (short)1);
                    }

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "NCDEX FAO Master  Downloading End",
                   15);
            }

            // Reset before the index step so that neither scrip block's result leaks into the
            // index gate.
            bIsDataDownLoad = false;
            if (bNCDEXMasterDownload)
            {

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NCDEX Index Master  Downloading Start",
                    15);

                // ProcessNCDEXIndexMasters has no retry. On -1 it is only logged, and
                // bIsDataDownLoad keeps whatever that call left in it.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessNCDEXIndexMasters(ref bIsDataDownLoad))
                {

                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNCDEXIndexMasters()",
                        "ProcessNCDEXIndexMasters() Failed",
                        15);
                }
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    // Loads "NCDEXIndexMaster" into m_objNCDEXDataInfo only when the
                    // DownloadByUser gate passes.
                    if (-1 == m_objNCDEXDataInfo.InitializeNCDEXIndexMasterFileInfoForSymbolSearch("NCDEXIndexMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNCDEXFileInfo()",
                                                " Initialize NCDEX  IndexMaster File Info Failed .",
                                                (short)1);
                    }

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", 
                    "NCDEX Index Master  Downloading End",
                    15);


            }

            #endregion //NCDEX_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }


            #region COMEX_MASTERS_DOWNLOAD

            // COMEX has a single scrip segment, so there is no aggregate flag and no separate
            // index step.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1))
            {              
                Thread.Sleep(1);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                       "COMEX Masters  Downloading Start",
                       15);

                bIsDataDownLoad = false;

                // The usual download and retry. bIsDataDownLoad was reset just above inside this
                // block.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessCOMEXFAOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad)) // for COMEXFAO
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXMasters()", 
                        "ProcessCOMEXFAOScripMasters() Failed", 15);

                    ProcessCOMEXFAOScripMasters((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }

                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    // The COMEX file info loader takes the name "COMEXScripMaster". It runs only
                    // when the DownloadByUser gate passes.
                    if (-1 == m_objCOMEXDataInfo.InitialiseCOMEXScripMasterFileInfo("COMEXScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCOMEXFileInfo()",
                            "Initialize COMEX  ScripMaster File Info Failed .",
                            (short)1);
                    }

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "COMEX Masters  Downloading End",
                    15);
            }

            #endregion //COMEX_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }


            #region NYMEX_MASTERS_DOWNLOAD

            // The NYMEX block follows the same scrip-master pattern as COMEX.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                  "NYMEX Masters  Downloading Start",
                  15);
                bIsDataDownLoad = false;
                Thread.Sleep(1);

                if (true == m_bIsDownloadCanBePossible && -1 == ProcessNYMEXFAOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessNYMEXMasters()", 
                        "ProcessNYMEXFAOScripMasters() Failed", 15);

                    ProcessNYMEXFAOScripMasters((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    // The NYMEX scrip master is loaded through
                    // InitializeFAOScripMasterFileInfoForSymbolSearch under the name
                    // "NYMEXScripMaster".
                    if (-1 == m_objNYMEXDataInfo.InitializeFAOScripMasterFileInfoForSymbolSearch("NYMEXScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNYMEXFileInfo()",
                            "Initialize NYMEX  ScripMaster File Info Failed .",
                            (short)1);
                    }

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "NYMEX Masters  Downloading End",
                    15);
            }

            #endregion //NYMEX_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            // Sorted after the commodity segments above. This sits after the cancellation check,
            // so a cancel at that point leaves the commodity symbol list unsorted.
            CCommonFunctions.m_objSymbolDescrAllCommodity.Sort();

            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }


            #region NCX_MASTERS_DOWNLOAD

            // NCX FAO uses a different shape. There is no bIsDataDownLoad, no second-mode retry
            // and no DownloadByUser gate, and both initialisation calls sit inside the
            // m_bIsDownloadCanBePossible test. When that field is false, only the start and end
            // log lines are written.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NCX  FAO Downloading Start",
                     15);

                if (true == m_bIsDownloadCanBePossible)
                {


                    if (-1 == ProcessNCXFAOScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNCXFAOMasters()"
                            , "ProcessNCXFAOScripMasters() Failed",
                            15);
                    }


                    // Runs even when ProcessNCXFAOScripMasters returned -1, so it works on
                    // whatever NCX data is already present.
                    if (-1 == m_objNCXDataInfo.InitialiseNCXFAOScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNCXFAOMasters()",
                            "InitialiseNCXFAOScripMasters() Failed",
                            15);
                    }

                    // Follows InitialiseNCXFAOScripMasters, with the file-info load under
                    // "NCXFAOScripMaster" as the last NCX FAO step.
                    if (-1 == m_objNCXDataInfo.InitialiseNCXFAOScripMasterFileInfo("NCXFAOScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "ProcessNCXFAOMasters()",
                            "InitialiseNCXFAOScripMasterFileInfo Failed .",
                            15);
                    }
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NCX FAO  Downloading End",
                     15);
            }

            #endregion //NCX_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #region NCX_IRD_MASTERS_DOWNLOAD

            // NCX IRD only downloads. No initialisation call follows in this method, and a failure
            // is just logged.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 2))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NCX  IRD Downloading Start",
                     15);

                if (true == m_bIsDownloadCanBePossible &&
                    -1 == ProcessNCXIRDScripMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNCXIRDMasters()", 
                        "ProcessNCXIRDScripMasters() Failed",
                        15);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NCX  IRD Downloading End",
                     15);
            }

            #endregion //NCX_MASTERS_DOWNLOAD


            #region NSECOM_MASTERS_DOWNLOAD

            // NSECOM has the same shape as NCX FAO: a guarded download followed by
            // InitialiseNSECOMFAOScripMasters, with no retry and no DownloadByUser gate. The
            // cancellation check above covers both NCX blocks, and the next check comes after this
            // block.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(68, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NSECOM Downloading Start",
                     15);

                if (true == m_bIsDownloadCanBePossible)
                {

                    if (-1 == ProcessNSECOMFAOScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSECOMFAOScripMasters()"
                            , "ProcessNSECOMFAOScripMasters() Failed",
                            15);
                    }


                    // Runs whether or not the download returned -1, as long as
                    // m_bIsDownloadCanBePossible is true.
                    if (-1 == m_objNSECOMDataInfo.InitialiseNSECOMFAOScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSECOMFAOScripMasters()",
                            "InitialiseNSECOMScripMasters() Failed",
                            15);
                    }
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "NSECOM FAO  Downloading End",
                     15);
            }

            #endregion //NSECOM_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #region BSECOM_MASTERS_DOWNLOAD

            // BSECOM mirrors NSECOM: a guarded download, then InitialiseBSECOMFAOScripMasters
            // regardless of the download result.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(69, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "BSECOM Downloading Start",
                     15);

                if (true == m_bIsDownloadCanBePossible)
                {

                    if (-1 == ProcessBSECOMFAOScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSECOMFAOScripMasters()"
                            , "ProcessBSECOMFAOScripMasters() Failed",
                            15);
                    }


                    if (-1 == m_objBSECOMDataInfo.InitialiseBSECOMFAOScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSECOMFAOScripMasters()",
                            "InitialiseBSECOMScripMasters() Failed",
                            15);
                    }
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "BSECOM FAO  Downloading End",
                     15);
            }

            #endregion //BSECOM_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }


            #region DGCX_MASTERS_DOWNLOAD

            // bIsDataDownLoad is not reset for this segment, so it enters
            // ProcessDGCXFNOScripMasters holding whatever the last segment that wrote it left
            // behind. No file-info initialisation follows in this block.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "DGCX FNO  Masters Downloading Start",
                    15);
                Thread.Sleep(1);

                // The same download and second-mode retry as the other ScripMasters segments,
                // under m_bIsDownloadCanBePossible.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessDGCXFNOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessDGCXFNOScripMasters Failed", 15);

                    ProcessDGCXFNOScripMasters((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "DGCX FNO Masters Downloading End",
                    15);
            }

            #endregion //dgcx_masters_download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            #region ECO_IND_DOWNLOAD

            // This segment is not gated by m_bIsDownloadCanBePossible and takes no mode argument.
            // It is called directly whenever the privilege is held.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 1))
            {
                if (-1 == ProcessECONINDINDIAMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessECOINDINDIAMasters Failed",
                        (short)15);
                }
            }

            #endregion //ECOIND_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            #region MF_DOWNLOAD

            // The mutual fund segment runs four downloads in a row: the scrip master, then scheme
            // type, scheme category and monthly AUM. It then reads all four back from
            // m_objMutualFundDataInfo into the containers created below and publishes them to the
            // UI.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(28, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                  "MutalFund MF Masters  Downloading Start",
                  15);
                Thread.Sleep(1);
                // Empty containers filled by InitialiseDataStoreElementForMF at the end of this
                // block. They are read only when that call succeeds.
                DataSet objDSSchemeTypeInfoScripMaster = new DataSet();
                DataSet objDSSchemeCategoryInfoScripMaster = new DataSet();
                Hashtable objHTMFScripMasterInfo = new Hashtable();
                Hashtable objHTMFAUMMonthWiseInfo = new Hashtable();
                bIsDataDownLoad = false;
                // The scrip master follows the download-and-retry pattern. bIsDataDownLoad was
                // reset on the line before.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessMFScripMasterInfo((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessMFInfo Failed",
                       (short)15);

                    ProcessMFScripMasterInfo((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }
                // Only the scrip master file info is gated on DownloadByUser. The scheme type,
                // category and AUM initialisations below run on every pass through this block.
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    if (-1 == m_objMutualFundDataInfo.InitializeMFcripMasterFileInfoForSymbolSearch("MFScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMutualFundFileInfo()",
                            "Initialize MutualFund master File Info Failed .",

                            (short)1);
                    }

                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MutalFund MF Masters  Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MutalFund MutualFundSchemeTypeMaster Masters  Downloading Start",
                   15);

                // The download is guarded by m_bIsDownloadCanBePossible, but the initialisation
                // that follows is not. It reloads the scheme type file info even when the download
                // was skipped or failed.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessMutualFundSchemeTypeMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessMutualFundSchemeTypeMaster Failed",
                        15);
                }
                // Always runs inside this block, using the file name
                // "MutualFundSchemeTypeScripMaster".
                if (-1 == m_objMutualFundDataInfo.InitializeMutualFundSchemeTypeScripMasterFileInfo("MutualFundSchemeTypeScripMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMutualFundFileInfo()",
                            "Initialize MutualFund master File Info Failed .",

                            (short)1);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MutalFund MutualFundSchemeTypeMaster Masters  Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MutalFund MutualFundSchemeCategoryMaster Masters  Downloading Start",
                   15);

                // The failure message logged here repeats the SchemeType text although the call is
                // ProcessMutualFundSchemeCategoryMaster, so search the log by the Start and End
                // lines around it.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessMutualFundSchemeCategoryMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessMutualFundSchemeTypeMaster Failed",
                        15);
                }
                if (-1 == m_objMutualFundDataInfo.InitializeMutualFundSchemeCategoryScripMasterFileInfo("MutualFundSchemeCategoryScripMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMutualFundFileInfo()",
                            "Initialize MutualFund master File Info Failed .",

                            (short)1);
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MutalFund MutualFundSchemeCategoryMaster Masters  Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MutalFund MonthlyFundwiseMFAUMInfo Masters  Downloading Start",
                   15);

                // The monthly AUM download, guarded like the two before it, with its file info
                // loaded unconditionally afterwards.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessMonthlyFundwiseMFAUMInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessMonthlyFundwiseMFAUMInfo Failed",
                        15);
                }
                if (-1 == m_objMutualFundDataInfo.InitialiseMonthlyFundwiseMFAUMFileInfo("MonthlyFundwiseMFAUMInfoScripMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMutualFundFileInfo()",
                            "Initialize MutualFund master File Info Failed .",

                            (short)1);
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "MutalFund MonthlyFundwiseMFAUMInfo Masters  Downloading End",
                   15);

                // Fills all four containers by ref from the file info loaded above. Only on
                // success are they pushed to CUIFunctions. On -1 the UI setters are skipped and
                // the UI keeps its previous mutual fund data.
                if (-1 == m_objMutualFundDataInfo.InitialiseDataStoreElementForMF(ref objDSSchemeTypeInfoScripMaster,
                    ref objDSSchemeCategoryInfoScripMaster, ref objHTMFScripMasterInfo, ref objHTMFAUMMonthWiseInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseDataStoreElementForMF()",
                            "Initialize MutualFund master File Info Failed .",

                            (short)1);

                }
                else
                {
                    CUIFunctions.SetSchemeCategoryMasterInfo(objDSSchemeCategoryInfoScripMaster);
                    CUIFunctions.SetSchemeTypeMasterInfo(objDSSchemeTypeInfoScripMaster);
                    CUIFunctions.SetMutualFundAUMMonth(objHTMFAUMMonthWiseInfo);
                    // The scrip hashtable is handed over while holding the lock on
                    // CMutualFundDataInfo.m_objMREMFScrip. This serialises the update with any
                    // other code that locks the same object, so readers synchronised on it do not
                    // see the table mid-swap.
                    lock (TickerPlant_MutualFund.CMutualFundDataInfo.m_objMREMFScrip)
                    {
                        CUIFunctions.SetMutualFundScripInfo(ref objHTMFScripMasterInfo);
                    }

                }


            }
            // In this group the progress step comes before the cancellation check, the reverse of
            // most groups, so the bar advances even when the run stops here.
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #endregion //MF_DOWNLOAD
            // Runs whether or not the mutual fund privilege was held, because it sits outside the
            // privilege block.
            CCommonFunctions.m_objSymbolDescrAllMutualFund.Sort();

            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }


            #region INSURANCE_MASTER_DOWNLOAD

            // The insurance segment mirrors the mutual fund one. The scrip master uses download,
            // retry and the DownloadByUser gate. The insurer, plan and fund-option masters
            // download under m_bIsDownloadCanBePossible and always initialise afterwards. All four
            // are then read back and published to the UI.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(43, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  Scrip Master Downloading Start",
                   15);
                Thread.Sleep(1);


                // Filled by GetInsuranceMastersInfo at the end of the block and used only when
                // that call succeeds.
                DataSet objDSInsuranceMasters = new DataSet();
                DataSet objDSInsurerMaster = new DataSet();
                Hashtable objHTInsurancePlanMaster = new Hashtable();
                Hashtable objHTInsuranceFundOptionMaster = new Hashtable();
                bIsDataDownLoad=false;
                // bIsDataDownLoad was reset on the line above, so the DownloadByUser gate depends
                // only on the two ProcessInsuranceScripMaster calls.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessInsuranceScripMaster((short)eDownload_DownloadFileMaster_FUNCTIONALITY, ref bIsDataDownLoad))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessInsuranceScripMaster Failed",
                       (short)15);

                    ProcessInsuranceScripMaster((short)eDownload_AppInitializationFunctionality, ref bIsDataDownLoad);

                }
                if (!((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
                {
                    if (-1 == m_objInsuranceDataInfo.InitialiseInsuranceScripMasterFileInfo("InsuranceScripMaster"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()",
                                "Initialize Insurance master File Info Failed .",

                                (short)1);
                    }
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  Scrip Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  Master Downloading Start",
                   15);
                // No retry. The insurer master file info is initialised immediately afterwards
                // whatever this returns.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessInsurerMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessInsurerMasterMaster Failed",
                        15);
                }
                if (-1 == m_objInsuranceDataInfo.InitialiseInsurerMasterInfo("InsurerMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()",
                            "Initialize Insurer master File Info Failed .",

                            (short)1);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  Master Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  Plan Master Downloading Start",
                   15);
                // Plan master download, followed by an unconditional
                // InitialiseInsurancePlanMasterFileInfo.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessInsurancePlanMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessInsurancePlanMasterMaster Failed",
                        15);
                }
                if (-1 == m_objInsuranceDataInfo.InitialiseInsurancePlanMasterFileInfo("InsurancePlanMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()",
                            "Initialize Insurance Plan master File Info Failed .",

                            (short)1);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  Plan Master Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  InsuranceFundOptionMaster Downloading Start",
                   15);
                // Fund-option master download under the same guard, with its file info loaded
                // unconditionally afterwards.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessInsuranceFundOptionMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessInsuranceFundOptionMasterMaster Failed",
                        15);
                }
                if (-1 == m_objInsuranceDataInfo.InitialiseInsuranceFundOptionMasterFileInfo("InsuranceFundOptionMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()",
                            "Initialize Insurance Fund Option master File Info Failed .",

                            (short)1);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                   "Insurance  InsuranceFundOptionMaster Downloading End",
                   15);

                // A -1 skips all four UI setters together. A partial failure inside the getter
                // cannot publish only some of the insurance masters.
                if (-1 == m_objInsuranceDataInfo.GetInsuranceMastersInfo(ref objDSInsuranceMasters,
                    ref objDSInsurerMaster, ref objHTInsurancePlanMaster, ref objHTInsuranceFundOptionMaster))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()",
                            "GetInsuranceMastersInfo Failed .",

                            (short)1);

                }
                else
                {
                    CUIFunctions.SetInsuranceScripMasterInfo(objDSInsuranceMasters);//insurance
                    CUIFunctions.SetInsurerMasterInfo(objDSInsurerMaster);//insurance
                    CUIFunctions.SetInsurancePlanMasterInfo(objHTInsurancePlanMaster);//insurance
                    CUIFunctions.SetInsuranceFundOptionMasterInfo(objHTInsuranceFundOptionMaster);//insurance
                }
                


            }

            // Sorted before the cancellation check, so the insurance symbol list is ordered even
            // if the run stops right after it.
            CCommonFunctions.m_objSymbolDescrAllInsurance.Sort();

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #endregion //INSURANCE_MASTER_DOWNLOAD


            // Set by any of the metal, plastic or steel privileges. It gates the shared month
            // code, warehouse grade and warehouse location masters processed after them.
            bool bLMEDownload = false;

            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }


            #region LME_MASTERS_DOWNLOAD

            // Metal runs eight scrip-master downloads in turn, each with its own second-mode retry
            // on -1. None of these calls takes bIsDataDownLoad, and no DownloadByUser gate appears
            // in the LME regions.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1))
            {
                Thread.Sleep(1);
                bLMEDownload = true;

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading Start",
                    15);

                // The first of the eight metal downloads. Each later one repeats the guard, call,
                // log and retry for one spread type, and their results do not affect one another.
                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessLMEMetalMasters Failed", 15);

                    ProcessLMEMetalScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalSpreadsRingKerbScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessLMEMetalRingKerbMasters Failed",

                        15);

                    ProcessLMEMetalSpreadsRingKerbScripMasters((short)eDownload_AppInitializationFunctionality);


                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalSpreadsRingScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessLMEMetalRingMasters Failed",

                        15);

                    ProcessLMEMetalSpreadsRingScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalSpreadsKerbScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessLMEMetalKerbMasters Failed",

                        15);

                    ProcessLMEMetalSpreadsKerbScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);


                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalSpreadsReportScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessLMEMetalReportMasters Failed", 15);

                    ProcessLMEMetalSpreadsReportScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalSpreadsSelectScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessLMEMetalSelectMasters Failed",

                        15);

                    ProcessLMEMetalSpreadsSelectScripMasters((short)eDownload_AppInitializationFunctionality);
                    
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalSpreadsInterOfficeScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessLMEMetalInterOfficeMasters Failed",
                         15);

                    ProcessLMEMetalSpreadsInterOfficeScripMasters((short)eDownload_AppInitializationFunctionality);
                }


                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEMetalSpreadsAdministrationScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessLMEMetalAdministrationMasters Failed",

                        15);

                    ProcessLMEMetalSpreadsAdministrationScripMasters((short)eDownload_AppInitializationFunctionality);
                }


                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Metal Downloading End",
                    15);
            }
            // Plastic is independent of metal and steel. Any of the three privileges sets
            // bLMEDownload.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 2))
            {
                Thread.Sleep(1);
                bLMEDownload = true;

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Plastic Downloading Start",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMEPlasticScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessLMEPlasticMasters Failed", 15);

                    ProcessLMEPlasticScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Plastic Downloading End",
                    15);
            }

            // Steel follows the same single download-and-retry step as plastic.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 3))
            {
                Thread.Sleep(1);
                bLMEDownload = true;

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Steel Downloading Start",
                    15);

                if (true == m_bIsDownloadCanBePossible && -1 ==
                    ProcessLMESteelScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessLMESteelMasters Failed", 15);

                    ProcessLMESteelScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  Steel Downloading End",
                    15);
            }
            // Runs once when at least one LME segment was allowed, after all of their scrip
            // masters.
            if (bLMEDownload)
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  MonthCodeMaster Downloading Start",
                   15);
                // Month code, warehouse grade and warehouse location downloads are guarded by
                // m_bIsDownloadCanBePossible and have no retry. A failure is only logged.
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessLMEMonthCodeMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessLMEMonthCodeMaster Failed", 15);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  MonthCodeMaster Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  WarehouseGradeCodeMaster Downloading Start",
                   15);
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessLMEWarehouseGradeCodeMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessLMEWarehouseGradeCodeMaster Failed", 15);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  WarehouseGradeCodeMaster Downloading End",
                   15);

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  WarehouseLocationMaster Downloading Start",
                   15);
                if (true == m_bIsDownloadCanBePossible && -1 == ProcessLMEWarehouseLocationMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessLMEWarehouseLocationMaster Failed", 15);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LME  WarehouseLocationMaster Downloading End",
                   15);
                // Not guarded by m_bIsDownloadCanBePossible, so it runs even when the three
                // downloads above were skipped, loading whatever files are already present.
                if (-1 == m_objLMEDataInfo.InitialiseOthersLMEScripMasterFileInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseOthersLMEScripMasterFileInfo()",
                            "InitialiseOthersLMEScripMasterFileInfo File Info Failed .",

                            (short)1);
                }
                // Filled from m_objLMEDataInfo and passed to the UI. If either getter fails, the
                // empty container is still handed to its setter.
                Hashtable objHTLMEGradeInfo = new Hashtable();
                DataSet objDSLMEWareHouseLocationInfo = new DataSet();

                // Fills the grade-code hashtable by ref from the data initialised just above.
                if (-1 == m_objLMEDataInfo.GetLMEGradeCodeInfo(ref objHTLMEGradeInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseLMEFileInfo()",
                            "Initialize LME  ScripMaster File Info Failed .",

                            (short)1);
                }
                // Returns -1 on failure like the data-side calls, and is logged under the same
                // generic message.
                if (-1 == TickerPlant_UI.CUIFunctions.SetLMEWareHouseGradeCode(objHTLMEGradeInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseLMEFileInfo()",
                            "Initialize LME  ScripMaster File Info Failed .",

                            (short)1);
                }

                if (-1 == m_objLMEDataInfo.GetLMEWareHouseLocationDataSetInfo(ref objDSLMEWareHouseLocationInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseLMEFileInfo()",
                            "Initialize LME  ScripMaster File Info Failed .",

                            (short)1);
                }
                // The location DataSet is passed by ref, so the setter may replace the local
                // instance. Nothing reads it afterwards in this method.
                if (-1 == TickerPlant_UI.CUIFunctions.SetLMEWareHouseLocationMaster(ref objDSLMEWareHouseLocationInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseLMEFileInfo()",
                            "Initialize LME  ScripMaster File Info Failed .",

                            (short)1);
                }

            }

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #endregion //LME_MASTERS_DOWNLOAD




            #region Tullet_ForexFWD_Download

            // The Tullet_* regions are not guarded by m_bIsDownloadCanBePossible, so their
            // downloads run even when other segments skip theirs. Each raises
            // bProcessMasterForMCXCOM, which by now only affects the company catalog and company
            // master blocks.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Forex Fwd Masters  Downloading Start",
                    15);

                Thread.Sleep(1);
                
                bProcessMasterForMCXCOM = true;

                // The first call uses the download mode. On -1 the same method is called in the
                // initialisation mode and that result is ignored. The other Tullet_* regions
                // repeat this.
                if (-1 == ProcessTullettForexFWDScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTulletteForexFWDMasters()",
                        "ProcessTulletteForexFWDScripMasters Failed",
                        15);

                    ProcessTullettForexFWDScripMasters((short)eDownload_AppInitializationFunctionality);
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Forex Fwd Masters  Downloading End", 15);


            }

            #endregion // Tullet_ForexFWD_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region Tullet_ForexSpot_Download

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 2))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Forex Spot Masters  Downloading Start", 15);
                Thread.Sleep(1);
                
                bProcessMasterForMCXCOM = true;

                // Forex spot, with the same privilege group and the same download and retry as
                // forex forward.
                if (-1 == ProcessTullettForexSpotScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessTullettForexSpotMasters Failed",
                        15);

                    ProcessTullettForexSpotScripMasters((short)eDownload_AppInitializationFunctionality);
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Forex Spot Masters  Downloading End", 15);

            }

            #endregion //Tullet_ForexSpot_Download


            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #region Tullet_MoneyMkt_Download

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 3))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Money Mkt Masters  Downloading Start", 15);

                Thread.Sleep(1);
                bProcessMasterForMCXCOM = true;

                // Money market under the same privilege group, sub-privilege 3.
                if (-1 == ProcessTullettMoneyMarketScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessTullettMoneyMarketMasters Failed",
                        15);

                    ProcessTullettMoneyMarketScripMasters((short)eDownload_AppInitializationFunctionality);
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Money Mkt Masters  Downloading End", 15);

            }


            #endregion //Tullet_MoneyMkt_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #region Tullet_Bond_Download

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Forex Bond Masters  Downloading Start", 15);

                Thread.Sleep(1);
                bProcessMasterForMCXCOM = true;
                // Bond under the same privilege group, sub-privilege 4, with the same retry on -1.
                if (-1 == ProcessTullettBondScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessTullettBondMasters Failed",
                        15);

                    ProcessTullettBondScripMasters((short)eDownload_AppInitializationFunctionality);
                }


                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet Forex Bond Masters  Downloading End", 15);

            }

            #endregion //Tullet_Bond_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #region Tullet_FxOptions_Download

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 5))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet FX Options Masters  Downloading Start", 15);

                Thread.Sleep(1);
                
                bProcessMasterForMCXCOM = true;

                // FX options, the last of the Tullet_* regions. After it bProcessMasterForMCXCOM
                // has its final value for the company blocks.
                if (-1 == ProcessTullettFXOptionScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessTullettFXOptionMasters Failed",
                        15);

                    ProcessTullettFXOptionScripMasters((short)eDownload_AppInitializationFunctionality);
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Tullet FX Options Masters  Downloading End", 15);
            }

            #endregion //Tullet_FxOptions_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #region FWDIRPENDING_COMPANYCATALOGMASTER

            // Runs when any equity, BSE index or Tullet_* privilege raised the flag. There is no
            // retry in the initialisation mode here: a -1 is only logged.
            if (bProcessMasterForMCXCOM)
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CompanyCatalog Masters  Downloading Start",15);

                if (-1 == ProcessCompanyCatalogMaster((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                     "ProcessCompanyCatalogMaster Failed", 15);


                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CompanyCatalog Masters  Downloading End", 15);

            }

            #endregion //FWDIRPENDING_COMPANYCATALOGMASTER

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }



            #region FWDIRPENDING_COMPANYMASTER

            // Gated by the same flag as the catalog above, and likewise only logs a failure.
            if (bProcessMasterForMCXCOM)
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Company Master Downloading Start", 15);

                if (-1 == ProcessCompanyMaster((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                      "ProcessCompanyMaster Failed",15);


                }


                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Company Master Masters  Downloading End", 15);

            }

            #endregion //FWDIRPENDING_COMPANYMASTER

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }


            #region FIMMDA_Download

            // FIMMDA, FBIL, NMCE, LIFFE, the CCIL regions and money market all call their download
            // directly without m_bIsDownloadCanBePossible, with a retry in the initialisation mode
            // on -1.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "FIMMDA Masters  Downloading Start", 15);

                Thread.Sleep(1);
                if (-1 == ProcessFIMMDABenchmarkIndexScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessFIMMDAMasters Failed",
                       15);

                    ProcessFIMMDABenchmarkIndexScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "FIMMDA Masters  Downloading End", 15);

            }

            #endregion //FIMMDA_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region FBIL_Download

            // Same pattern as FIMMDA, under its own privilege.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(67, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "FBIL Masters  Downloading Start", 15);

                Thread.Sleep(1);
                if (-1 == ProcessFBILBenchmarkIndexScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                         "ProcessFBILMasters Failed",
                        15);

                    ProcessFBILBenchmarkIndexScripMasters((short)eDownload_AppInitializationFunctionality);

                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "FBIL Masters  Downloading End",
                    15);
            }

            #endregion //FBIL_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            #region NMCE_IDX_SP_MASTERS_DOWNLOAD

            // NMCE FAO uses the same direct download with retry.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "NMCE FAO Masters  Downloading Start", 15);

                Thread.Sleep(1);
                if (-1 == ProcessNMCEFAOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessNMCEFAOMasters Failed",
                       15);

                    ProcessNMCEFAOScripMasters((short)eDownload_AppInitializationFunctionality);

                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "NMCE FAO Masters  Downloading End", 
                    15);
            }

            #endregion //NMCE_IDX_SP_MASTERS_DOWNLOAD

            if (CCommonFunctions.CancelDownload == true)
                return 0;


            #region LIFFE_MASTERS_DOWNLOAD

            // There is no cancellation check between this block and the RBI NDS block below. Once
            // LIFFE starts, the next chance to stop comes after RBI NDS.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LIFFE Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                if (-1 == ProcessLIFFEFAOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessLIFFEFAOMasters Failed", 15);

                    ProcessLIFFEFAOScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "LIFFE Scrip Masters  Downloading End", 15);
            }

            #endregion //LIFFE_MASTERS_DOWNLOAD

            #region RBI_NDS_Download
            // RBI Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL RBI NDS OM Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // The CCIL regions below each check one sub-privilege of the same privilege group
                // (1, 2, 3, 4, 5, 7 and 8). Each is followed by a cancellation check.
                if (-1 == ProcessCCILRBINDSOMScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessCCILRBINDSOMMasters Failed",
                        15);

                    ProcessCCILRBINDSOMScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL RBI NDS OM Scrip Masters  Downloading End", 15);
            }
            #endregion //RBI_NDS_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region RBI_NDS_CALL_MONEY_Download
            // RBI Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 2))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL RBI NDS Call Money Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // Call money download with the usual retry on -1.
                if (-1 == ProcessCCILRBINDSCALLMONEYScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessCCILRBINDSCALLMONEYMasters Failed", 15);

                    ProcessCCILRBINDSCALLMONEYScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
                    "CCIL RBI NDS Call Money  Scrip Masters  Downloading End", 
                    15);
            }

            #endregion //RBI_NDS_CALL_MONEY_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region CCIL_CBLO_Download

            // CCIL CBLO Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 3))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL CBLO Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // CBLO, same shape as the other CCIL regions.
                if (-1 == ProcessCCILCBLOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessCCILCBLOMasters Failed", 15);

                    ProcessCCILCBLOScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL CBLO Scrip Masters  Downloading End", 15);
            }

            #endregion //CCIL_CBLO_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region CCIL_REPO_Download

            // CCIL REPO Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL Repo Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // Repo download and retry.
                if (-1 == ProcessCCILREPOScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessCCILREPOMasters Failed", 15);

                    ProcessCCILREPOScripMasters((short)eDownload_AppInitializationFunctionality);


                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL Repo Scrip Masters  Downloading End", 15);
            }

            #endregion //CCIL_REPO_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region CCIL_CALL_Download
            // CCIL CALL Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 5))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL Call Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // Call download and retry.
                if (-1 == ProcessCCILCALLScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessCCILCALLMasters Failed", 15);

                    ProcessCCILCALLScripMasters((short)eDownload_AppInitializationFunctionality);


                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL Call Scrip Masters  Downloading End", 15);
            }
            #endregion //CCIL_CALL_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region CCIL_FOREX_SPOT_Download

            // CCIL FOREX SPOT Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 7))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL Forex Spot Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // Forex spot download and retry.
                if (-1 == ProcessCCILFOREXSPOTScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessCCILFOREXSPOTMasters Failed", 15);

                    ProcessCCILFOREXSPOTScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL Forex Spot Scrip Masters  Downloading End", 15);
            }

            #endregion //CCIL_FOREX_SPOT_Download

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #region CCIL_CROMS_Download
            // CCIL Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 8))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL CROMS Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // The failure text logged here is the RBI NDS OM one, so a CROMS failure looks
                // like an RBI NDS failure in the log unless it is read together with the CROMS
                // start and end lines.
                if (-1 == ProcessCCILCROMSScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessCCILRBINDSOMMasters Failed", 15);

                    ProcessCCILCROMSScripMasters((short)eDownload_AppInitializationFunctionality);


                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "CCIL CROMS Scrip Masters  Downloading End", 15);
            }

            #endregion //CCIL_CROMS_Download

            if (CCommonFunctions.CancelDownload == true)
                return 0;


            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }

            #region MONEY_MARKET_MASTERS_DOWNLOAD

            // From here through the General Feed regions and the TW news step there is no
            // cancellation check. The next one follows ProcessTWNewsMasters.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30, 1))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Money Market Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                if (-1 == ProcessMoneyMarketScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()",
                        "ProcessMoneyMarketScripMasters() Failed",
                        15);

                    ProcessMoneyMarketScripMasters((short)eDownload_AppInitializationFunctionality);

                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Money Market Scrip Masters  Downloading End", 15);
            }
            #endregion //MONEY_MARKET_MASTERS_DOWNLOAD


            #region GENERAL_FEED_RBI_REF_RATE_DOWNLOAD

            // Reset before the privilege test so that the RBI reference rate initialisation below
            // starts from false even when this block does not run.
            bIsDataDownLoad = false;
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 4))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "General Feed RBI Reference Rate Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                // This call takes no ref flag, so the method derives bIsDataDownLoad from the
                // return value: it becomes true only when the first-mode call returns something
                // other than -1. If the retry in the initialisation mode is used, the flag stays
                // false even if the retry works.
                if (-1 == ProcessGeneralFeedRBIRefRateScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessGeneralFeedRBIRefRateMasters Failed",
                        15);

                    ProcessGeneralFeedRBIRefRateScripMasters((short)eDownload_AppInitializationFunctionality);

                }
                else
                {
                    bIsDataDownLoad = true;
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "General Feed RBI Reference Rate Scrip Masters  Downloading Ends", 15);
                
            }

            // Gated by the same privilege as above. The DownloadByUser check uses the
            // bIsDataDownLoad value set by this segment's download step.
            if ((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 4)) && !((CCommonFunctions.DownloadByUser) && (!bIsDataDownLoad)))
            {
                // Reached only when the privilege is held and the DownloadByUser gate passes. With
                // DownloadByUser true and a failed first download, the file info is not reloaded.
                if (-1 == m_objGeneralFeedDataInfo.InitializeGeneralFeedRBIRefRateScripMasterFileInfoForSymbolSearch("GeneralFeedRBIREFRATEScripMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeGeneralFeedRBIRefRateScripMasterFileInfoForSymbolSearch()",
                        "Initialize General Feed File Info Failed .",
                        (short)1);
                }
                
            }


            #endregion //GENERAL_FEED_RBI_REF_RATE_DOWNLOAD

            #region GENERAL_FEED_MONEY_MARKET_DOWNLOAD


            // General Feed money market: a download and retry only, with no initialisation step in
            // this method.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 5))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "General Feed Money Mkt Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                if (-1 == ProcessGeneralFeedMoneyMarketsScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessGeneralFeedMaoneyMarketsMasters Failed",
                        15);

                    ProcessGeneralFeedMoneyMarketsScripMasters((short)eDownload_AppInitializationFunctionality);

                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "General Feed Money Mkt Scrip Masters  Downloading Ends", 15);
            }


            #endregion //GENERAL_FEED_MONEY_MARKET_DOWNLOAD

            #region GENERAL_FEED_COMMODITY_DOWNLOAD

            // General Feed commodity follows the same download-and-retry shape as money market.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 8))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "General Feed Cmdty Scrip Masters  Downloading Start", 15);

                Thread.Sleep(1);

                if (-1 == ProcessGeneralFeedCommodityScripMasters((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessGeneralFeedCommodityMasters Failed",
                        15);

                    ProcessGeneralFeedCommodityScripMasters((short)eDownload_AppInitializationFunctionality);

                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "General Feed Cmdty Scrip Masters  Downloading Ends", 15);
            }


            #endregion //GENERAL_FEED_COMMODITY_DOWNLOAD


            #region DJ_DOWNLOAD

            bool bDJ = false;

            // Looks directly through the logon response for a segment entry rather than calling
            // IsUserPrivilegesAllowed. The loop requires nNoOfRecord not to exceed the length of
            // SegmentAllowed. With nNoOfRecord zero no entry is examined and bDJ stays false. The
            // break stops at the first matching entry, so duplicates do not matter.
            for (int nCount = 0; (nCount < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord); nCount++)
            {
                if ((int)eExchangeSegmentID.NEWSTW ==
                    m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[nCount].SegmentId)
                {

                    bDJ = true;

                    break;
                }
            }

            if (bDJ)
            {
                Thread.Sleep(1);
                // ProcessTWNewsMasters takes no mode and has no retry. A -1 is logged and the run
                // continues.
                if (-1 == ProcessTWNewsMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessTWNewsMasters Failed",
                        15);
                }
                
            }

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            // DJ news masters are processed once if any of the three sub-privileges is held.
            // Holding several does not repeat the call.
            if (
                (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(6, 1))
                || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(6, 2))
                || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(6, 3))
                )
            {
                Thread.Sleep(1);
                if (-1 == ProcessDJNewsMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessDJNewsMasters Failed",
                        15);
                }
               
            }


            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }
            #endregion //DJ_DOWNLOAD

            #region AGRIWATCH_DOWNLOAD

            // AgriWatch news is processed once for any of its three sub-privileges, in the same
            // way as DJ news.
            if (
                (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(29, 2))
                || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(29, 3))
                || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(29, 1))
                )
            {
                Thread.Sleep(1);
                if (-1 == ProcessAgriWatchNewsMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessAgriWatchNewsMasters Failed",
                        15);
                }
                
            }

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #endregion //AGRIWATCH_DOWNLOAD

            #region LORVADEX_DOWNLOAD
            if (
                (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(21, 1))
                || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(21, 2))
              )
            {
                Thread.Sleep(1);
                // Processed once when either sub-privilege is granted. A failure is only logged.
                if (-1 == ProcessPTINewsMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessPTINewsMasters Failed",
                        15);
                }
                
            }

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #endregion // LORVADEX_DOWNLOAD

            #region BSE_NEWS_DOWNLOAD
            // Gated by the same privilege as ProcessBSEMasters at the start, so a user holding
            // only the (3,5) BSE index privilege gets no BSE news masters.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
            {
                Thread.Sleep(1);
                if (-1 == ProcessBSENewsMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessBSENewsMasters Failed",
                        15);
                }

            }

            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }

            #endregion // BSE_NEWS_DOWNLOAD

            bool bTPContents = false;
            // The same direct scan of the logon response as the TW news check, this time for the
            // NEWSTPCD segment, with the same bound on nNoOfRecord.
            for (int nCount = 0; (nCount < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord); nCount++)
            {
                if ((int)eExchangeSegmentID.NEWSTPCD ==
                    m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[nCount].SegmentId)
                {

                    bTPContents = true;

                    break;
                }
            }

            if (bTPContents)
            {
                Thread.Sleep(1);
                // ProcessTPContentNewsMasters runs once, when the NEWSTPCD segment was found, with
                // failures logged only.
                if (-1 == ProcessTPContentNewsMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessTPContentNewsMasters Failed",
                        15);
                }
                
            }
            // The last progress step of the run, taken before the final cancellation checks.
            if (m_objFrmDownloadPopUp != null)
            {
                m_objFrmDownloadPopUp.PerformStepForProgressBar();
            }
            if (CCommonFunctions.CancelDownload == true)
            {
                return 0;
            }



            #region NSDEQ_BONDSCHEDULERINFO

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 16))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Bond Scrip Masters  Downloading Start", 15);

                // Bond schedule data uses the download mode first and the initialisation mode on
                // -1, without m_bIsDownloadCanBePossible.
                if (-1 == ProcessBondScheduleDateInfo((short)eDownload_DownloadFileMaster_FUNCTIONALITY))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBondScheduleInfo()",

                        "ProcessBondScheduleDateInfo() Failed", 15);

                    ProcessBondScheduleDateInfo((short)eDownload_AppInitializationFunctionality);
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Bond Scrip Masters  Downloading End", 15);


            }

            #endregion //NSDEQ_BONDSCHEDULERINFO

            if ((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
                    || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
                    || (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
                )
            {
                Thread.Sleep(1);
                bProcessMasterForMCXCOM = true;
            }

            // Called unconditionally for every user. A -1 is logged under the ProcessNSEEQMasters
            // message text.
            if (-1 == ProcessCompanyShareDetailsMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                    "ProcessNSEEQMasters Failed",

                    15);
            }


            if (CCommonFunctions.CancelDownload == true)
                return 0;

            // Reached only when no cancellation checkpoint fired. A cancelled run leaves the
            // working set and the forex sort as they were.
            CCommonFunctions.SetProcessWorkingSetToMinMemory();

            // The forex list is sorted after all Tullet_*, CCIL, General Feed and bond segments
            // have had their turn, and only on a full run.
            CCommonFunctions.m_objSymbolDescrAllForex.Sort();
            // The same value as every cancellation exit. Completion and cancellation are told
            // apart only by CCommonFunctions.CancelDownload.
            return 0;
        }


    }
}
