/*
 * Builds a quote message for one index, picked by its FT code, and hands it to a UI window. There
 * are five methods, each for one segment and instrument pair. Each one first checks the user's
 * privilege for its pair and returns 0 at once when it is denied. It then reads the index master
 * record from its data store and looks up the matching live index record. When that lookup returns
 * -1, it fills the message header, FT code and message code from the master so the record still
 * identifies the index. The record is passed on as a CGeneralMessage. If a window is given, it
 * goes to that window, chosen by comparing its window name. If not, it goes to
 * ProcessOtherWindowMessages. A failed master lookup or dispatch is logged and returned as -1.
 */
using System; 
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_Global;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;

using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_BSECOM;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using VelviNor;
using NorviNor;

using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;
using TickerPlant_MCX_SE;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Sends the index record for the given FT code in segment 2, instrument 2 to one window or
        /// to the other windows. The pair (2, 2) is written into the privilege check and both
        /// lookups before the master is read, so a change to one must be made in all three calls.
        /// Returns 0 when the privilege is denied or the message was handled, and -1 when the
        /// master lookup or a window's processing fails.
        /// </summary>
        public short ProcessMCXSpotIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {
            // A result of 0 means the user may not see this pair. Returning 0 rather than -1 makes
            // a denied request look like success to the caller, so nothing is logged for it.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2) == 0)
                return 0;
            // New master and info objects are created on every call, so nothing carries over from
            // an earlier index; the lookups below fill them in.
            CTerminalMCXIndexMasterInfo l_objTerminalMCXIndexMaster = new CTerminalMCXIndexMasterInfo();
            CTickerPlantMCXIndex l_objMCXIndexInfo = new CTickerPlantMCXIndex();

            m_objMCXDataInfo.GetMCXIndexInfoRecord(2, 2, f_nFTCode, l_objMCXIndexInfo);

            // The master record supplies the segment, instrument, message length, FT code and
            // index name used below. Without it there is nothing to build the message from, so the
            // method logs and stops with -1.
            if (-1 == m_objMCXDataInfo.GetMCXIndexMasterRecord(2, 2, f_nFTCode, ref l_objTerminalMCXIndexMaster))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndexRecord()", " GetMCXIndexMasterRecord() Failed.", 1);
                return -1;
            }
            // The live record is looked up again, this time with the segment, instrument and FT
            // code taken from the master rather than from the arguments. On -1, the header fields
            // are copied from the master and the message code is set to 2, so the record passed on
            // still carries the index's identity even though the lookup failed.
            if (-1 == m_objMCXDataInfo.GetMCXIndexInfoRecord(l_objTerminalMCXIndexMaster.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTerminalMCXIndexMaster.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTerminalMCXIndexMaster.m_objTerminalMCXIndexMaster.m_nFTCode, l_objMCXIndexInfo))
            {
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTerminalMCXIndexMaster.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTerminalMCXIndexMaster.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTerminalMCXIndexMaster.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objMCXIndexInfo.m_nFTCode = l_objTerminalMCXIndexMaster.m_objTerminalMCXIndexMaster.m_nFTCode;
                // Copies exactly 21 bytes of the index name. Buffer.BlockCopy throws
                // ArgumentException if either array is shorter than 21 bytes, so both name buffers
                // must hold at least that many.
                Buffer.BlockCopy(l_objTerminalMCXIndexMaster.m_objTerminalMCXIndexMaster.m_btMCXIndexName, 0, l_objMCXIndexInfo.m_btMCXIndexName, 0, 21);
            }

            // The index record is passed on through its CGeneralMessage base type, which every
            // ProcessMessage call and ProcessOtherWindowMessages take in this file.
            CGeneralMessage l_objGeneralMessage = l_objMCXIndexInfo;


            // With a window given, only that window is fed, matched by its GetWindowName() result.
            // With null, the message goes to ProcessOtherWindowMessages instead. The name checks
            // are separate if statements, not an else chain, so GetWindowName() is called again
            // for each check until a ProcessMessage call returns -1.
            if ((null != f_objGeneralUIWindow))
            {
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    // The cast assumes that a window reporting the market watch name is a
                    // CfrmMarketWatch; any other type with that name would throw
                    // InvalidCastException here. The second argument 0 is passed the same way to
                    // every ProcessMessage call in this file.
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndexRecord", "ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }

                // The select chart and performance chart checks follow the same pattern: cast on a
                // name match, then log and return -1 if the form's ProcessMessage reports -1.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSpotIndexRecord", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSpotIndexRecord()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
            }
            else if ((-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndexRecord()", " ProcessOtherWindowMessages() Failed.", 1);
                return -1;
            }
            // Reached when the matching window handled the message without error, and also when
            // the given window's name matched none of the three checks; both count as success.
            return 0;
        }

        /// <summary>
        /// Same flow as ProcessMCXSpotIndexRecord, but for segment 9, instrument 1 on
        /// m_objNCDEXDataInfo and with a different master layout: the FT code and name come from
        /// m_objNCDEXIndexMasterRecord. Returns 0 on denial or success, and -1 on a failed master
        /// lookup or window dispatch.
        /// </summary>
        public short ProcessNCDEXFAOIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {

            // This is the gate for segment 9, instrument 1. A result of 0 means denied, and the
            // method returns 0 without touching any data store.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
                return 0;
            CTickerPlantNCDEXIndexMasterInfo l_objTerminalNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
            CTickerPlantNCDEXIndex l_objNCDEXIndexInfo = new CTickerPlantNCDEXIndex();

            m_objNCDEXDataInfo.GetNCDEXIndexInfoRecord(9, 1, f_nFTCode, l_objNCDEXIndexInfo);

            if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(9, 1, f_nFTCode, ref l_objTerminalNCDEXIndexMasterInfo))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndexRecord()", " GetNCDEXIndexMasterRecord() Failed.", 1);
                return -1;
            }
            // The lookup is repeated with the master's own segment, instrument and FT code. On -1,
            // the header is rebuilt from the master with message code 2 and the FT code is copied,
            // so the record sent on still identifies the index.
            if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexInfoRecord(l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTerminalNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode, l_objNCDEXIndexInfo))
            {
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objNCDEXIndexInfo.m_nFTCode = l_objTerminalNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode;
                // Only 11 bytes of the name are copied, into m_btSymbol, against 21 in the MCX
                // method. Both arrays must hold at least 11 bytes or Buffer.BlockCopy throws
                // ArgumentException.
                Buffer.BlockCopy(l_objTerminalNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0, l_objNCDEXIndexInfo.m_btSymbol, 0, 11);
            }

            CGeneralMessage l_objGeneralMessage = l_objNCDEXIndexInfo;


            // Only the market watch, select chart and performance chart windows are matched here.
            // A window with any other name receives nothing, and the method still returns 0.
            if ((f_objGeneralUIWindow != null))
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndexRecord", "ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOIndexRecord", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOIndexRecord()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
            }
            else if ((-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0)))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndexRecord()", " ProcessOtherWindowMessages() Failed.", 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Identical to ProcessNCDEXFAOIndexRecord except that each hard-coded pair is segment 9,
        /// instrument 2. The privilege check and both lookups therefore address the second
        /// instrument type on the same data store.
        /// </summary>
        public short ProcessNCDEXSpotIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {

            // A result of 0 means the user lacks the (9, 2) privilege, and the method returns 0
            // without any lookup.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2) == 0)
                return 0;
            CTickerPlantNCDEXIndexMasterInfo l_objTerminalNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
            CTickerPlantNCDEXIndex l_objNCDEXIndexInfo = new CTickerPlantNCDEXIndex();

            m_objNCDEXDataInfo.GetNCDEXIndexInfoRecord(9, 2, f_nFTCode, l_objNCDEXIndexInfo);

            if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(9, 2, f_nFTCode, ref l_objTerminalNCDEXIndexMasterInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndexRecord()", " GetNCDEXIndexMasterRecord() Failed.", 1);
                return -1;
            }
            // As in the FAO method, a -1 here leaves the info record with its header and FT code
            // copied from the master, message code 2, and an 11-byte name copied into m_btSymbol.
            if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexInfoRecord(l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTerminalNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode, l_objNCDEXIndexInfo))
            {
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
                l_objNCDEXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTerminalNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objNCDEXIndexInfo.m_nFTCode = l_objTerminalNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode;
                Buffer.BlockCopy(l_objTerminalNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0, l_objNCDEXIndexInfo.m_btSymbol, 0, 11);
            }

            CGeneralMessage l_objGeneralMessage = l_objNCDEXIndexInfo;


            // Dispatch matches the same three window names as the FAO method, and each failure is
            // logged and returned as -1.
            if ((f_objGeneralUIWindow != null))
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndexRecord", "ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotIndexRecord", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotIndexRecord()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
            }
            else if ((-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndexRecord()", " ProcessOtherWindowMessages() Failed.", 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the index broadcast record for the FT code from m_objNSEDataInfo and adds up to
        /// five historical column values from lookup tables. It then feeds the record to one of ten
        /// named window types, or to the other windows when none is given. Returns 0 on denial or
        /// success, and -1 when the master lookup or a window fails.
        /// </summary>
        public short ProcessNSEEQIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {
            // The request is denied only when both pairs are refused. If (4, 1) returns 0 and (4,
            // 7) returns 1, the && is false and processing goes on. The master lookup below still
            // uses (4, 1) in either case.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) == 0)
                return 0;
            short l_flag = 0;
            CTickerPlantNSEEQIndexMasterInfo l_objTerminalNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
            CTickerPlantNSEEQMultipleIndicesBcast l_objLorvaDexNSEEQMultipleIndicesBcast = new CTickerPlantNSEEQMultipleIndicesBcast();

            l_flag = 0;
            // Unlike the MCX and NCDEX methods, no live record lookup is made before this master
            // lookup; the master's FT code alone then drives GetNSEEQIndexRecord.
            if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(4, 1, f_nFTCode, ref l_objTerminalNSEEQIndexMasterInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndexRecord()", " GetNSEIndexMasterRecord() Failed.", 1);
                return -1;
            }


            l_flag = 0;
            // On -1, the header fields and FT code are copied from the master, with message code
            // 2. The index name is not set inside this branch but by the copy just below.
            if (-1 == m_objNSEDataInfo.GetNSEEQIndexRecord(l_objTerminalNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode, l_objLorvaDexNSEEQMultipleIndicesBcast))
            {
                l_objLorvaDexNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTerminalNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objLorvaDexNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTerminalNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objLorvaDexNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
                l_objLorvaDexNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTerminalNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objLorvaDexNSEEQMultipleIndicesBcast.m_nFTCode = l_objTerminalNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
            }
            // The 51-byte name copy runs whether or not the live lookup succeeded, so the master's
            // name overwrites the first 51 bytes of whatever the lookup wrote. Both arrays must
            // hold at least 51 bytes or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(l_objTerminalNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0, l_objLorvaDexNSEEQMultipleIndicesBcast.m_btIndexName, 0, 51);
            string strIndexName = "";
            // Any exception from building the key, reading the tables or converting values is
            // caught and discarded. The record is still dispatched, carrying whichever dated
            // columns were set before the exception.
            try
            {

                // CreateKeyNSEEQIndices fills strIndexName from the record and the master. The
                // historical lookups run only when it returns 0 and the key is non-null; otherwise
                // the dated columns keep the values already in the record.
                if (CreateKeyNSEEQIndices(l_objLorvaDexNSEEQMultipleIndicesBcast, l_objTerminalNSEEQIndexMasterInfo, ref strIndexName) == 0)
                {
                    if (strIndexName != null)
                    {
                        // Each of the five tables is checked separately, so a key present in only
                        // some tables fills only those columns. A null stored value leaves its
                        // column unchanged.
                        if (m_objHashHistoricalDatedColumn1.ContainsKey(strIndexName.Trim()) && m_objHashHistoricalDatedColumn1[strIndexName] != null)
                        {
                            l_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn1 = Convert.ToDouble(m_objHashHistoricalDatedColumn1[strIndexName]);
                        }
                        if (m_objHashHistoricalDatedColumn2.ContainsKey(strIndexName.Trim()) && m_objHashHistoricalDatedColumn2[strIndexName] != null)
                        {
                            l_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn2 = Convert.ToDouble(m_objHashHistoricalDatedColumn2[strIndexName]);
                        }
                        if (m_objHashHistoricalDatedColumn3.ContainsKey(strIndexName.Trim()) && m_objHashHistoricalDatedColumn3[strIndexName] != null)
                        {
                            l_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn3 = Convert.ToDouble(m_objHashHistoricalDatedColumn3[strIndexName]);
                        }
                        if (m_objHashHistoricalDatedColumn4.ContainsKey(strIndexName.Trim()) && m_objHashHistoricalDatedColumn4[strIndexName] != null)
                        {
                            l_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn4 = Convert.ToDouble(m_objHashHistoricalDatedColumn4[strIndexName]);
                        }
                        if (m_objHashHistoricalDatedColumn5.ContainsKey(strIndexName.Trim()) && m_objHashHistoricalDatedColumn5[strIndexName] != null)
                        {
                            l_objLorvaDexNSEEQMultipleIndicesBcast.m_nDatedColumn5 = Convert.ToDouble(m_objHashHistoricalDatedColumn5[strIndexName]);
                        }
                    }
                }
            }
            catch (Exception)
            { }
            // The record, now including any dated columns that were found, is dispatched through
            // its CGeneralMessage base type.
            CGeneralMessage l_objGeneralMessage = l_objLorvaDexNSEEQMultipleIndicesBcast;


            // This method matches more window types than the others in the file. Besides the
            // market watch and the two charts, it also feeds option chain, pivot point, option
            // calculator, IV and Greeks, IV and Greeks chart, OI analysis and scrip watch windows.
            if ((f_objGeneralUIWindow != null))
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndexRecord", "ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                // The option chain window is matched against the literal "CFrmOptionChainReq"
                // rather than a static name getter, so this string must equal what that form's
                // GetWindowName() returns.
                if (f_objGeneralUIWindow.GetWindowName() == "CFrmOptionChainReq")
                {
                    CFrmOptionChainReq l_objfrmOptionChainReq = (CFrmOptionChainReq)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmOptionChainReq.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator l_objfrmPivotPointCalci = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmPivotPointCalci.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord", " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    CFrmOptionCalculator l_objfrmOptionCalci = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmOptionCalci.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreek.GetOptionGreekString())
                {
                    CFrmOptionIVandGreek l_objfrmOptionIVandGreek = (CFrmOptionIVandGreek)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmOptionIVandGreek.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessMessage() for OptionIVandGreeks Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreeksChart.GetOptionGreekChartString())
                {
                    CFrmOptionIVandGreeksChart l_objfrmOptionIVandGreekChart = (CFrmOptionIVandGreeksChart)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmOptionIVandGreekChart.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessMessage() for OptionIVandGreeks Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionOIAnalysis.GetOptionOIAnalysisString())
                {
                    CFrmOptionOIAnalysis l_objfrmOptionOIAnalysis = (CFrmOptionOIAnalysis)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmOptionOIAnalysis.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessMessage() for OIAnalysis Failed.", 1);
                        return -1;
                    }
                }
                if (l_flag == 0)
                {
                    // The scrip watch window is the last one checked. As with the others, a -1
                    // from its ProcessMessage is logged and returned.
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch l_objfrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if ((-1 == l_objfrmScripWatch.ProcessMessage(l_objGeneralMessage, 0)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessMessage() for Market Movement Failed.", 1);
                            return -1;
                        }
                    }
                }
            }
            else if ((-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0)))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndexRecord()", " ProcessOtherWindowMessages() Failed.", 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the index record for segment 34, instrument 3 from m_objMCXSEDataInfo and feeds
        /// it to a market watch or option calculator window, or to the other windows when none is
        /// given. Returns 0 on denial or success, and -1 on a failed master lookup or dispatch.
        /// </summary>
        public short ProcessMCXSEEQIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3) == 0)
                return 0;
            CTickerPlantMCXSEEQIndexMasterInfo l_objLorvaDexMCXSEIndexMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();
            CTickerPlantMCXSEIndex l_objMCXIndexInfo = new CTickerPlantMCXSEIndex();

            // As in the other methods, the master record is required: a -1 is logged and ends the
            // call before any window is touched.
            if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(34, 3, f_nFTCode, ref l_objLorvaDexMCXSEIndexMasterInfo))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndexRecord()", " GetMCXSEIndexMasterRecord() Failed.", 1);
                return -1;
            }
            // The live record is found by the master's FT code alone. On -1, the header and FT
            // code come from the master, with message code 2.
            if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexInfoRecord(l_objLorvaDexMCXSEIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode, l_objMCXIndexInfo))
            {
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
                l_objMCXIndexInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objMCXIndexInfo.m_nFTCode = l_objLorvaDexMCXSEIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
            }
            // The 13-byte name copy runs after either outcome, so the master's name always
            // replaces the first 13 bytes of m_btIndexName. Both arrays need at least 13 bytes.
            Buffer.BlockCopy(l_objLorvaDexMCXSEIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0, l_objMCXIndexInfo.m_btIndexName, 0, 13);
            CGeneralMessage l_objGeneralMessage = l_objMCXIndexInfo;


            // Only market watch and option calculator windows are fed. Any other named window gets
            // nothing, and the method returns 0.
            if ((f_objGeneralUIWindow != null))
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndexRecord", "ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    CFrmOptionCalculator l_objfrmOptionCalci = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if ((-1 == l_objfrmOptionCalci.ProcessMessage(l_objGeneralMessage, 0)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQIndexRecord()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
            }
            else if ((-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndexRecord()", " ProcessOtherWindowMessages() Failed.", 1);
                return -1;
            }
            return 0;
        }
    }
}
