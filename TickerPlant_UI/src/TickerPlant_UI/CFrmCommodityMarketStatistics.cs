/*
 * Shows commodity market statistics in a grid for one exchange segment the user may view, and
 * requests that data through the base form's web request path. The constructor sizes the window
 * and records m_objSavedWindowSize and the grid's start Y, and Load applies saved workspace
 * attributes and hides helper columns. FillExchangeComboBox fills the exchange combo from
 * privilege checks and picks the selection. FormAndProcessRequest reads that combo and the
 * instrument combo, builds a pipe-delimited filter string and passes the request to
 * ProcessWebRequest. Menu handlers print, export, float, toggle title and header, and open the
 * visual settings dialog. FillSettingStructure and m_objVisualSettings_SetNewVisualSettings copy
 * the grid's look to and from that dialog.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Web.Services;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketStatistics : frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        // The spot instrument's name in the instrument combo (as the forex windows' own TERMINAL_SPOT).
        private const string TERMINAL_SPOT = "SPOT";

        // Parameters
        object m_nLockVar = new Object();
        /// <summary>
        /// Public and settable, so it can differ from the fixed literal GetWindowName returns;
        /// FormAndProcessRequest logs its errors under this name.
        /// </summary>
        public string m_strFormName = "CFrmCommodityMarketStatistics";
        private DataSet DataSetds = new DataSet();
        DataSet m_objDataSet = new DataSet();
        ArrayList l_arrListGroup = new ArrayList();
        ArrayList l_arrListSector = new ArrayList();
        ArrayList l_arrListIndex = new ArrayList();
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Appended to the title of the export in m_ToolStripMenuItemExportExcel_Click.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Sent as the value of the trailing field in every filter string FormAndProcessRequest
        /// builds, so a request made while it is still -1 ends with "=-1|".
        /// </summary>
        private long m_nLastUpdateTime = -1;
        DataSet m_ObjDataSetBKP = new DataSet();
        /// <summary>
        /// Font name and size kept in step with the grid font by SetVisualSetting and
        /// m_objVisualSettings_SetNewVisualSettings.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25F;
        /// <summary>
        /// The data set handed to the export call, not the grid's own rows.
        /// </summary>
        private DataSet m_objDataSetFilter = new DataSet();
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private string m_strSymbolSelected = "";
        private string m_strSelectedExpiry = "";
        /// <summary>
        /// Exposes m_nSegmentId directly, with no checking on set.
        /// </summary>
        public int SegmentId
        {
            get { return m_nSegmentId; }
            set { m_nSegmentId = value; }
        }
        /// <summary>
        /// The size is fixed before the grid's start position and m_objSavedWindowSize are captured, so both record
        /// the sized layout. The title toggle later restores this size from m_objSavedWindowSize.
        /// </summary>
        public CFrmCommodityMarketStatistics()
        {
            try
            {
                InitializeComponent();
                // Grid and chart properties are set before the size is applied, so the size and
                // the saved values below reflect the configured form.
                SetGridProperties(m_dgvGridView.m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.Size = new System.Drawing.Size(this.m_nWidth, this.m_nHeight);

                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = Size;
                // The handler is attached to the inner DataGridView rather than the wrapper
                // control, so key presses typed in the grid cells reach m_dgvGridView_KeyPress.
                m_dgvGridView.m_dgvGridView.KeyPress += new KeyPressEventHandler(m_dgvGridView_KeyPress);
            }
            catch (Exception Ex)
            {
                // A failure here is only logged, so the form can still be shown with whatever
                // setup finished before the exception.
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "CFrmDerivativeMarketStatistic()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// Applies stored visual settings to the grid and the label. Unlike
        /// m_objVisualSettings_SetNewVisualSettings, empty label colours and a missing label font
        /// fall back to defaults, and empty header colours leave the current header colours in
        /// place.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The grid's Font is set here, while m_objVisualSettings_SetNewVisualSettings sets
                // DefaultCellStyle.Font and the header font instead.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.Font = l_objFont;
                // The painting fields mirror the grid font so other drawing uses the same face and
                // size.
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                else
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                else
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

                // A null font name or a zero size means no label font was stored; the fallback is
                // Tahoma 12 with style 1, which is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objLblFont;
                }
                else
                {
                    Font l_objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objLblFont;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The text box height follows its font, so the panel is resized after the font
                // change to fit the label exactly.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "SetVisualSetting()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// Returns a fixed literal, independent of m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCommodityMarketStatistics";
        }
        //WorkSpace Implemetation
        private void CFrmCommodityMarketStatistics_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Size is captured again at load, after any designer or base-class layout, so the
                // title toggle restores the size the form actually opened with.
                m_bIsFormLoad = true;
                m_objSavedWindowSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    this.SetAttributes();
                }
                else
                {
                    // When a workspace restores a maximized window, the restore size and location
                    // are replaced with the defaults before SetAttributes applies them.
                    if (m_bMaximize)
                    {
                        this.m_objRestoreSize = m_objDefaultSize;
                        this.m_objLocation = m_objDefaultLocation;
                    }
                    this.SetAttributes();
                }

                // Each column is checked with Contains first because indexing Columns by a missing
                // name throws; the hidden columns still hold their data for keys and charts.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key")) m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart")) m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart")) m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR)) m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
              

                m_dgvGridView.Show();
                // Clearing these flags after the first load makes later layout calls treat the
                // form as already loaded rather than restored from a workspace.
                CheckWorkSpaceLoad = false;
                m_bCheckFormLoad = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "CFrmCommodityMarketStatistics_Load()", Ex.Message, 1);
            }
        }
        private void m_ToolStripMenuItemPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string l_strHeaderPrint;
                // Refresh repaints the form first, so the preview reflects the current grid
                // contents.
                Refresh();
                // The header is Tag, " >> ", the selected exchange and a newline. If Tag or
                // SelectedItem is null, ToString throws, the exception is logged and no preview is
                // shown.
                l_strHeaderPrint = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + "\n";
                SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), l_strHeaderPrint);
                PrintPreview();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemPint_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string l_strHeaderPrint;
                // Same header as the print preview, but printed directly with no Refresh
                // beforehand.
                l_strHeaderPrint = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + "\n";
                SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), l_strHeaderPrint);
                Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemPint_Click()", Ex.Message, 1);
            }
        }
        private void m_ToolStripMenuItemExportExcel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string l_strTitleText = "Commodity >>Market Statistics >>" + this.m_TPComboBoxExchange.Text;

                // The title passed on is "Commodity >>Market Statistics >>", the exchange text, "
                // >>" and m_strLastUpdateTime.
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetFilter, this.m_dgvGridView.m_dgvGridView, this, "CFrmCommodityMarketStatistics", l_strTitleText + " >>" + m_strLastUpdateTime, "");

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemExportExcel_Click()", Ex.Message, 1);
            }
        }
        private void m_ToolStripMenuItemFloat_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The location is saved before MdiParent is cleared, while it is still the
                // position inside the parent, and is written back when floating is turned off.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = (true);
                    this.FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    this.m_bIsFloatWindow = (false);
                    this.FloatChildWindow(false);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemFloat_CheckedChanged()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// Shows or hides the caption and control box together and records the state in
        /// m_bIsTitileVisible.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Toggling ControlBox and the caption changes the non-client area, so the saved
                // size m_objSavedWindowSize is reapplied to keep the window from shrinking or growing.
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemTitle_CheckedChanged()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// The header panel's visibility follows the menu item's checked state.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    this.m_PanelHeader.Visible = true;
                    ac = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    ac = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemHeader_CheckedChanged()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// Returns -1 when no exchange is allowed or an exception is caught, and 0 otherwise. The
        /// segment id found for the preferred exchange is used only to choose the selection, not
        /// returned.
        /// </summary>
        public short FillExchangeComboBox()
        {
            short l_nSegmentId = -1;
            string l_strExchangeName = "";
            try
            {
                // Items are cleared first so repeated calls do not duplicate exchange names.
                this.m_TPComboBoxExchange.Items.Clear();
                // Each block adds one exchange name when the privilege check returns 1, so the
                // combo's order follows the order of these checks. When several names equal
                // m_strPreferredExchange, the last match sets l_nSegmentId.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNSE, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeMCX))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNSE);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNSE;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CMCX.en_MCX.enInstrumentTypeMCX, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeMCX))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)CMCX.en_MCX.enInstrumentTypeMCX);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (int)CMCX.en_MCX.enInstrumentTypeMCX;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CTPEquityIndices.en_TPEquityIndices.enExchangeTypeMCXSX, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeMCX))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)CTPEquityIndices.en_TPEquityIndices.enExchangeTypeMCXSX);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (int)CTPEquityIndices.en_TPEquityIndices.enExchangeTypeMCXSX;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CNCX.en_NCX.enExchange_Type_NCX, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeMCX))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)CNCX.en_NCX.enExchange_Type_NCX);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (int)CNCX.en_NCX.enExchange_Type_NCX;
                    }
                }
                // This segment is listed if the user has either of its two privilege types.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNCDEX, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeNCDEX) || 1 == CUIFunctions.IsUserPrivilegesAllowed((int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNCDEX, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeNCDEXSpot))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNCDEX);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNCDEX;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(52, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(52);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = 52;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(54, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(54);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = 54;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(55, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(55);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = 55;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(56, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(56);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = 55;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(60, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(60);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = 60;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(5, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(5);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = 5;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(8, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(8);
                    this.m_TPComboBoxExchange.Items.Add(l_strExchangeName);
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = 8;
                    }
                }
                // With no allowed exchange, nothing is selected and the caller gets -1.
                if (this.m_TPComboBoxExchange.Items.Count <= 0)
                    return -1;
                // The selection is chosen in priority order. A non-empty ExchangeName wins, then
                // the first item when no name matched the preferred exchange, then the first item
                // when the preferred name is empty, and otherwise the preferred name. A null
                // m_strPreferredExchange never matches, because CompareTo(null) on a string
                // returns 1, so the empty-string test is never reached with null.
                if (this.ExchangeName != "" && this.ExchangeName != null)
                {
                    this.m_TPComboBoxExchange.Text = this.ExchangeName;
                }
                else if (l_nSegmentId == -1)
                {
                    this.m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    this.m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    this.m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "FillExchangeComboBox()", Ex.Message, 1);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// A new dialog is built on each click, so the handler subscription does not build up
        /// across opens. It is seeded with the current look, shown modally, and disposed once
        /// ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemVisualSettings_Click()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// Takes a snapshot of the grid and label appearance for the settings dialog. On an
        /// exception the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure f_objMktWtchSettings = new CVisualSettingStructure();
            try
            {
                f_objMktWtchSettings.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objMktWtchSettings.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objMktWtchSettings.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objMktWtchSettings.m_strFontName = m_dgvGridView.m_dgvGridView.Font.Name;
                // Name and style come from the grid's Font, while the size comes from
                // DefaultCellStyle.Font, the property m_objVisualSettings_SetNewVisualSettings
                // writes.
                f_objMktWtchSettings.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objMktWtchSettings.m_nFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
                f_objMktWtchSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
                f_objMktWtchSettings.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
                f_objMktWtchSettings.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objMktWtchSettings.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objMktWtchSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objMktWtchSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objMktWtchSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objMktWtchSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objMktWtchSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "FillSettingStructure()", Ex.Message, 1);
            }
            return f_objMktWtchSettings;
        }
        /// <summary>
        /// Called by the dialog's IntializeNewVisualSettings event. Every value is applied as
        /// given, with none of the empty-value fallbacks SetVisualSetting uses.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // The applied settings are kept in m_objVisualSettingWorkSpace so they can be read
                // back later.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The dialog is closed from inside its own event, which ends ShowDialog in
                // m_ToolStripMenuItemVisualSettings_Click; that method then disposes it.
                m_objVisualSettings.Close();
                // Settings are written to the XML store, keyed by this.Name, only when the dialog
                // asks to save.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_objVisualSettings_SetNewVisualSettings()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// Builds a fresh request for the selected exchange and hands it to ProcessWebRequest. The
        /// user id and key are left null, and the filter string always ends with the last-update
        /// field.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strExchangeName = "";
                string l_strFilterCriteria = "";
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                
                l_strExchangeName = m_TPComboBoxExchange.Text;
                // The segment id comes from the exchange combo's text, so the combo must hold a
                // selection before this runs.
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchangeName);
              
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_STATISTIC_DATA_MSG_CODE);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                // These segments only set the request's instrument type to 1 and add no instrument
                // field to the filter string.
                if (m_stRequestStructure.l_nSegmentId == (int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNSE)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == (int)CNCX.en_NCX.enExchange_Type_NCX)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == (int)CMCX.en_MCX.enInstrumentTypeMCX)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == (int)CTPEquityIndices.en_TPEquityIndices.enExchangeTypeMCXSX)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 60)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 5)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 8)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 52 || m_stRequestStructure.l_nSegmentId == 54 || m_stRequestStructure.l_nSegmentId == 55 || m_stRequestStructure.l_nSegmentId == 56)
                {
                    switch (m_TPComboBoxInstrument.Text)
                    {
                        case "FUTURE":
                            l_nInstrumentType = 1;
                            break;
                        case "OPTION":
                            l_nInstrumentType = 2;
                            break;
                        case "SPREAD":
                            l_nInstrumentType = 3;
                            break;
                        case TERMINAL_SPOT:
                            l_nInstrumentType = 4;
                            break;
                        default:
                            l_nInstrumentType = 1;
                            break;
                    }
                    m_stFilterCriteria.m_nSectorCode = l_nInstrumentType;
                    // The request's instrument type is set to 1 only when the exchange text is one
                    // of these four names; for any other text it is left as the new structure
                    // holds it.
                    if (l_strExchangeName == "SMX")
                    {
                        m_stRequestStructure.l_nInstrumentType = 1;
                    }
                    else if (l_strExchangeName == "LIFFE")
                    {
                        m_stRequestStructure.l_nInstrumentType = 1;
                    }
                    else if (l_strExchangeName == "GBOT")
                    {
                        m_stRequestStructure.l_nInstrumentType = 1;
                    }
                    else if (l_strExchangeName == "BFX")
                    {
                        m_stRequestStructure.l_nInstrumentType = 1;
                    }
                    // For example, OPTION with m_nLastUpdateTime at -1 gives "|1041=2", and the
                    // line after the branches turns it into "|1041=2|1195=-1|".
                    l_strFilterCriteria = "|" + 1041 + "=" + l_nInstrumentType.ToString();
                }
                else if (m_stRequestStructure.l_nSegmentId == (int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNCDEX)
                {
                    // This switch matches "FUTURES" where the one above matches "FUTURE". Either
                    // text maps to 1 anyway, because the default case is also 1.
                    switch (m_TPComboBoxInstrument.Text)
                    {
                        case "FUTURES":
                            l_nInstrumentType = 1;
                            break;
                        case "OPTION":
                            l_nInstrumentType = 2;
                            break;
                        case "SPREAD":
                            l_nInstrumentType = 3;
                            break;
                        case TERMINAL_SPOT:
                            l_nInstrumentType = 4;
                            break;
                        default:
                            l_nInstrumentType = 1;
                            break;
                    }
                    m_stFilterCriteria.m_nSectorCode = l_nInstrumentType;
                    // The spot privilege is checked first, so a user with both privileges gets
                    // instrument type 1, and a user with only the other privilege gets 2. With
                    // neither, the request's instrument type is not set here.
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNCDEX, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeNCDEXSpot))
                    {
                        m_stRequestStructure.l_nInstrumentType = 1;
                    }
                    else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CTPEquityIndices.en_TPEquityIndices.enInstrumentTypeNCDEX, (int)CTPEquityIndices.en_TPEquityIndices.enPrivilageTypeNCDEX))
                    {
                        m_stRequestStructure.l_nInstrumentType = 2;
                    }
                    l_strFilterCriteria = "|" + 1041 + "=" + l_nInstrumentType.ToString();
                }
                // A segment with no branch that adds the instrument field sends only "|1195=" plus
                // m_nLastUpdateTime plus "|".
                l_strFilterCriteria = l_strFilterCriteria + "|" + 1195 + "=" + m_nLastUpdateTime + "|";
                // The filter is sent as ASCII bytes, so any non-ASCII character in it would be
                // replaced during encoding.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception Ex)
            {
                // Errors are logged with level 3, unlike the level 1 used by the other handlers.
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", Ex.Message, 3);

            }
        }
    }
}
