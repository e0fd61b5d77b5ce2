/*
 * Builds the default column profiles for the two bulk-deal grid variants and handles the form's
 * load and context-menu actions. On load the form type string, "CFrmMarketWatchBulkDealOnline" or
 * "CFrmMarketWatchBulkDealExchangeRepoted", picks which profile FillDefaultProfile fills, unless a
 * workspace is being restored. The chosen profile goes to UpdateColumnProfileInGridView, and then
 * visual and bulk-deal settings are taken from workspace copies or read by form name. After that,
 * menu checkmarks are synced with stored flags and grid columns are shown or hidden by name. The
 * menu handlers write the flags that Load reads back: m_bIsHeaderVisible, m_bIsTitileVisible,
 * m_bIsLabelVisible, m_bIsFloatWindow, m_bMaximize and m_bMinimize. They also drive printing,
 * scroll bars and a modal visual-settings dialog.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI.Properties;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmMarketWatchBulkDeal : frmUIBaseAsync
    {
        #region Fields
        private Size bc; // the window's size when it floated (set by the float toggle)
        #endregion

        #region Fields
        /// <summary>
        /// Replaced during Load, either by the workspace copy or by a freshly read config, so this
        /// initial instance only matters before Load runs.
        /// </summary>
        private CBulkDealConfig m_objBulkDealConfig = new CBulkDealConfig();
        /// <summary>
        /// Holds the visual-settings dialog only while it is open; a new one is created on each
        /// menu click and disposed after ShowDialog returns.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

        /// <summary>
        /// Writes column definitions into consecutive slots of f_objColumnInfo.m_objColumnAttr and
        /// stores each slot's index in the matching m_objColumnPos field. Other code can then find
        /// a column by role rather than by position. The online form gets 12 columns and the
        /// exchange-reported form gets 5. Every form name, including an unknown one, then gets the
        /// same 3 trailing helper columns. That gives counts of 15, 8 or 3, so m_objColumnAttr must
        /// already have at least that many slots. Returns 0 on success and -1 after logging any
        /// exception.
        /// </summary>
        private int FillDefaultProfile(string f_strFormName, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Serves both as the next free slot index and, once all columns are written, as
                // the total column count.
                int nColumnCounter = 0;
                if (f_strFormName == "CFrmMarketWatchBulkDealOnline")
                {
                    // Names are stored as ASCII bytes. The Load handler later looks up grid
                    // columns by these same strings (for example "nHighPrice" or "Key"), so
                    // renaming one here silently disables its visibility toggle there.
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("dtDateTime");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1345;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Time");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Recording the slot index here is what lets later code find the date-time
                    // column without scanning names; both form branches write this same position
                    // field.
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                    nColumnCounter++;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("sSymbol");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1024;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Symbol");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSYMBOL = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                    nColumnCounter++;

                    // TERMINAL_COLUMN_SSYMBOL_INFO doubles as the column name and as the lookup
                    // key Load uses to hide or show this column.
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SSYMBOL_INFO);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1257;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Descr.");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSYMBOL_INFO = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 150;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NDIFF_VOLUME);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1001;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("D.Vol");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NDIFF_VOLUME = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 60;
                    nColumnCounter++;

                    // The index of this column is kept in TERMINAL_COLUMN_FOREX_CONTRACTS_TRADED,
                    // so anything needing the contracts-traded position must read that field.
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("nContractsTraded");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1204;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("ContractsTraded");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_CONTRACTS_TRADED = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 100;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NTRADED_VALUE);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1051;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_DIFF_VALUE_IN_CRORE);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NTRADED_VALUE = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BUY_SELL_INDICATOR);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1113;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BUY_SELL_INDICATOR);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BUY_SELL_INDICATOR = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 40;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("nLastTradedPrice");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1064;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLTP = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("%Change");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1016;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("%Chg");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PERCENT_CHANGE = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 60;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("nAverage");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1096;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_DAVGPRICE);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAVERAGE = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                    nColumnCounter++;

                    // High and low price are always part of the online profile. Load shows them
                    // only for the segment, instrument and operation-code combination it checks,
                    // and hides them otherwise.
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("nHighPrice");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1376;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("HighPrice");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NHIGH_PRICE = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("nLowPrice");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1377;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("LowPrice");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLOW_PRICE = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                    nColumnCounter++;
                }
                else if (f_strFormName == "CFrmMarketWatchBulkDealExchangeRepoted")
                {

                    // Reuses the name "dtDateTime" but with column id 1411, display "Date" and
                    // width 120. The same name therefore gets different attributes depending on
                    // which form type is built.
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("dtDateTime");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1411;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 120;
                    nColumnCounter++;

                    // The client name column is the widest default at 280, holding the
                    // exchange-reported client name.
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_S_CLIENT_NAME);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1386;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_CLIENT_NAME);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CLIENT_NAME = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 280;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BUY_SELL);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1385;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BUY_SELL);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BUY_SELL = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 60;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_N_QUANTITY);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1387;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_QTY_TRADED);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_QUANTITY_TRADED = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 75;
                    nColumnCounter++;

                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NPRICE);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1232;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_TRADED_PRICE);
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAl_COLUMN_TRADED_PRICE = nColumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 75;
                    nColumnCounter++;


                }

                #region
                // These three helper columns are appended after whichever branch ran, so they
                // always occupy the last slots. For the online form, Key lands at index 12,
                // SymbolForChart at 13 and SeriesForChart at 14, giving a count of 15. Load hides
                // all three.
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1272;
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nColumnCounter;
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                nColumnCounter++;

                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1273;
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nColumnCounter;
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                nColumnCounter++;

                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("SeriesForChart");
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1274;
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("SeriesForChart");
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nColumnCounter;
                f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
                nColumnCounter++;
                #endregion

                // Only the first m_nNoOfSelectedColumns slots hold profile data; any slots beyond
                // this count keep whatever they held before.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumnCounter;
                return 0;
            }
            catch (Exception Ex)
            {
                // Slots filled before the exception stay written in f_objColumnInfo, and the error
                // goes to the log at level 3.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", Ex.Message, (short)3);
                return -1;
            }

        }

        /// <summary>
        /// Sets up the form when it opens, whether it is created fresh or restored from a
        /// workspace. The step order matters: the column profile must reach the grid before the
        /// name-based visibility toggles below, because each toggle is skipped when its column does
        /// not exist yet.
        /// </summary>
        private void CFrmMarketWatchBulkDeal_Load(object sender, EventArgs e)
        {
            try
            {
                // The print handlers pass Tag as their title argument, so prints are labelled
                // "Bulk Deal" until the title toggle overwrites Tag.
                Tag = "Bulk Deal";
                // Captured before any menu toggles run; the title toggle reapplies this size after
                // changing the control box and caption.
                m_objSavedWindowSize = Size;
                // A fresh open builds the default profile for the form type, but only if that
                // profile object is still null. When it already exists, m_objColumnInfo and the
                // start/stop button visibility are left as they are in this block.
                if (CheckWorkSpaceLoad == false)
                {
                    if (m_strFormType == "CFrmMarketWatchBulkDealExchangeRepoted")
                    {
                        if (m_objColumnInfoBulkDealEQReport == null)
                        {
                            m_objColumnInfoBulkDealEQReport = new CUIColumnInfo();
                            FillDefaultProfile(m_strFormType, ref m_objColumnInfoBulkDealEQReport);
                            this.m_objColumnInfo = m_objColumnInfoBulkDealEQReport;
                            // The exchange-reported view shows the segment panel and has no
                            // start/stop buttons; the online view is the reverse.
                            m_PenelSegment.Visible = true;
                            m_BtnStart.Visible = false;
                            m_BtnStop.Visible = false;
                        }
                    }
                    else if (m_strFormType == "CFrmMarketWatchBulkDealOnline")
                    {
                        if (m_objColumnInfoBulkDealOnline == null)
                        {
                            m_objColumnInfoBulkDealOnline = new CUIColumnInfo();
                            FillDefaultProfile(m_strFormType, ref m_objColumnInfoBulkDealOnline);
                            this.m_objColumnInfo = m_objColumnInfoBulkDealOnline;
                            m_PenelSegment.Visible = false;
                            m_BtnStart.Visible = true;
                            m_BtnStop.Visible = true;
                        }
                    }
                }
                else
                {
                    // When restoring a maximized workspace window, the restore size and location
                    // fall back to the defaults, so a later restore does not reuse stale values.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                    m_bIsComingFromWorkSpace = true;
                }
                // Applies whatever profile m_objColumnInfo holds at this point: the one built
                // above on a fresh open, or the one already set when restoring a workspace.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // With existing settings, the workspace copy is applied. Otherwise settings are
                // read by the form's Name and the same object is stored as the workspace copy, so
                // later edits to either reference affect both.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure loadsetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(loadsetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Same pattern as the visual settings: reuse the workspace config if one exists,
                // otherwise read it by form Name and keep it as the workspace copy.
                if (BulkDealConfig != null)
                {
                    m_objBulkDealConfig = m_objBulkDealConfigWorkSpace;
                }
                else
                {
                    m_objBulkDealConfig = new CBulkDealConfig();
                    ReadBulkDealConfigSettings(this.Name, ref m_objBulkDealConfig);
                    m_objBulkDealConfigWorkSpace = m_objBulkDealConfig;
                }

                // Checkmarks are set from the stored flags. In WinForms, changing Checked raises
                // CheckedChanged, so the toggle handlers below can run with these values during
                // load.
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                m_TxtBoxHeading.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // Only hides the header here; when the flag is true the panel keeps its designer
                // visibility.
                if (m_bIsHeaderVisible == false) m_PanelHeader.Visible = false;
                // Reapplies the current ScrollBars setting through SetScrollBars so the grid
                // matches it after the profile is loaded.
                this.SetScrollBars(ScrollBars);

                // The button image shows the action a click would perform: a linked window
                // displays the Unlink image and tooltip, and an unlinked one displays Link.
                if (IsLinkMktWatchBulkDeal == true)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
                    if (qs != null)
                        qs(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
                // High and low prices are shown, and description and contracts traded hidden, only
                // when the operation code is 2 and instrument type is 1 with segment 3 or 4. For
                // example, segment 4, instrument 1, operation 2 shows high/low. Segment 4,
                // instrument 1, operation 1 takes the else branch and shows description and
                // contracts traded instead. The Contains checks matter because the
                // exchange-reported profile has none of these columns.
                if ((((m_nSegmentID == 4) && (m_nInstrumentType == 1)) || ((m_nSegmentID == 3) && (m_nInstrumentType == 1))) && (m_nOprationCode == 2))
                {
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                        m_dgvGridView.Columns["nHighPrice"].Visible = true;
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                        m_dgvGridView.Columns["nLowPrice"].Visible = true;
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SSYMBOL_INFO].Visible = false;
                    if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                        m_dgvGridView.Columns["nContractsTraded"].Visible = false;
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                        m_dgvGridView.Columns["nHighPrice"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                        m_dgvGridView.Columns["nLowPrice"].Visible = false;
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SSYMBOL_INFO].Visible = true;
                    if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                        m_dgvGridView.Columns["nContractsTraded"].Visible = true;
                }

                // Panel visibility is set again here regardless of the earlier branch, so a
                // workspace restore, which skips that branch, still gets the right panels.
                if (this.m_strFormType == "CFrmMarketWatchBulkDealExchangeRepoted")
                {
                    m_PenelSegment.Visible = true;
                    m_PanelConfig.Visible = false;
                }
                else if (this.m_strFormType == "CFrmMarketWatchBulkDealOnline")
                {
                    m_PenelSegment.Visible = false;
                    m_PanelConfig.Visible = true;
                }

                // The three helper columns from the profile are always hidden; the grid keeps them
                // only as data.
                if (m_dgvGridView.Columns.Contains("Key"))
                    m_dgvGridView.Columns["Key"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                // Reset so a later load of this form is treated as a fresh open rather than a
                // workspace restore.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmMarketWatchBulkDeal_Load()", Ex.Message, 1);
            }
        }
                
        /// <summary>
        /// Prints the grid with the window caption as heading and Tag as the title argument, so the
        /// output reflects any title set through the title toggle.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string heading = this.Text;
                SetPrinterParameters(m_dgvGridView, Convert.ToString(this.Tag), heading);
                Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Same parameters as the print handler, but shows a preview instead of printing directly.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string heading = this.Text;
                SetPrinterParameters(m_dgvGridView, Convert.ToString(this.Tag), heading);
                PrintPreview();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Keeps the header panel and m_bIsHeaderVisible in step with the menu check, so Load can
        /// restore the checkmark later. Reassigning Checked to its current value does not raise
        /// this event again.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                    m_ToolStripMenuItemHeader.Checked = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                    m_ToolStripMenuItemHeader.Checked = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Tag is set to m_strSetTempTitle in both branches, so printing uses that title even when
        /// the caption is hidden.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Tag = m_strSetTempTitle;
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    this.Text = m_strSetTempTitle;
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // The size from m_objSavedWindowSize is reapplied, since showing or hiding the control box and
                // caption would otherwise change the window size.
                Size = m_objSavedWindowSize;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// The label flag, text box and label panel are switched together so they never disagree
        /// about whether the label shows.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxHeading.Visible = true;
                    m_PanelLable.Visible = true;
                }
                else
                {
                    m_bIsLabelVisible = false;
                    m_TxtBoxHeading.Visible = false;
                    m_PanelLable.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeading_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Floating saves the current location and size into fields before detaching the form from
        /// its MDI parent; un-floating puts the saved location back before calling
        /// FloatChildWindow(false). The flag is stored so Load can restore the Float checkmark.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    bc = Size;
                    m_objLocationBeforeFloat = Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", Ex.Message, 1);
            }

        }

        /// <summary>
        /// Each click clears the minimize flag, sets m_bMaximize and calls Maximise on this form.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            this.m_bMaximize = false;
            if (this.m_bMaximize == false)
            {
                if (this.m_bMinimize == true)
                {
                    this.m_bMinimize = false;
                }
                this.m_bMaximize = true;
                this.Maximise(this);
            }
            else
            {
                this.Size = this.m_objRestoreSize;
                this.Location = this.m_objLocation;
                this.m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first restore after a workspace load snaps the window to its default size and
        /// location and clears m_bCheckWorkSpaceLoad, then returns. Otherwise, a minimized and
        /// unmaximized window is maximized again, and a maximized one goes back to m_objRestoreSize
        /// and m_objLocation. A window that is neither minimized nor maximized is left unchanged.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                Size = m_objDefaultSize;
                this.Location = this.m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            if (this.m_bMaximize == false)
            {
                if (this.m_bMinimize == true)
                {
                    this.m_bMinimize = false;
                    this.m_bMaximize = true;
                    this.Maximise(this);
                }
            }
            else
            {
                if (this.m_bMinimize == true)
                {
                    this.m_bMinimize = false;
                }
                this.Size = this.m_objRestoreSize;
                this.Location = this.m_objLocation;
                this.m_bMaximize = false;
            }
        }

        /// <summary>
        /// Sets both flags so a later restore knows the window came from a minimized state and is
        /// no longer maximized.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (this.m_bMinimize == false)
            {
                this.m_bMinimize = true;
            }
            this.m_bMaximize = false;
        }

        /// <summary>
        /// Closes the form through the normal Close path, so any close handlers run as usual.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each scroll-bar menu item passes one fixed ScrollBars value to SetScrollBars, the same
        /// method Load uses with the current setting.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.None);

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Both);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Opens a modal visual-settings dialog filled from FillSettingStructure. The
        /// IntializeNewVisualSettings handler is attached only for the lifetime of ShowDialog. It
        /// is detached before Dispose, so the disposed dialog keeps no reference to this form's
        /// handler. Nothing opens when the grid is null.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += m_objVisualSettings_SetNewVisualSettings;
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.IntializeNewVisualSettings -= m_objVisualSettings_SetNewVisualSettings;
                    m_objVisualSettings.Dispose();

                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", Ex.Message, 1);
            }
        }
    }
}
