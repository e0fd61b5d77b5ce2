/*
 * Shows a market-statistics grid for the currency segments the user may view, and lets the user
 * narrow it by exchange, instrument, option type, symbol and expiry. Choosing an exchange cascades
 * through the instrument and option-type combos; the first option selection, or the Apply button,
 * copies the selections into fields and sends the request built by FormAndProcessRequest.
 * ProcessFunctionAsync fills m_objDataSet through the base class. CallBackOnMainThread then binds
 * a filtered copy of the first table, fills the symbol combo from the third, reads a last-update
 * time from the second and restarts the refresh timer, whose tick sends the same request again.
 * Hidden Key, SymbolForChart and SeriesForChart columns hold per-row keys that the chart, quote,
 * time-and-sales and market-watch actions read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmFOREXFAOMarketStatistic : frmUIBaseAsync
    {
        #region Variable declaration
        /// <summary>
        /// Exchange text that the last request was built for. Apply and the first option-type
        /// selection copy it from the exchange combo. FormAndProcessRequest turns it into a segment
        /// id, and the print and export headers show it.
        /// </summary>
        private string m_strExchange = "";
        private string m_strInstName = "";
        private string m_strOptionType = "";
        /// <summary>
        /// Symbol filter for BindGridView. Empty or "ALL" adds no symbol clause to the row filter.
        /// </summary>
        private string m_strSymbolName = "";
        /// <summary>
        /// Expiry filter for BindGridView. Empty or "ALL" adds no expiry clause. The symbol combo
        /// handler also uses it to reselect the expiry after the expiry list is rebuilt.
        /// </summary>
        private string m_strExpiryDate = "";
        /// <summary>
        /// Exchange that the symbol combo was last filled for. CallBackOnMainThread refills the
        /// symbol combo only when m_strExchange differs from this value, so refreshes on the same
        /// exchange keep the current symbol list.
        /// </summary>
        private string m_strCheckExchnage = "";
        //Added for Symbol And Expiry
        private ArrayList m_objSymbolArr = new ArrayList();
        /// <summary>
        /// This list and m_objSymbolArr are rebuilt by CreateChartKey, with "ALL" always as the
        /// first entry and each distinct symbol or expiry added once. FillSymbolAndExpiryCombo
        /// copies them into the combos.
        /// </summary>
        private ArrayList m_objExpiryArr = new ArrayList();
        /// <summary>
        /// Class name passed to CErrorLog by some of the handlers, so their log entries can be
        /// traced to this form.
        /// </summary>
        public string m_strFormName = "CFrmFOREXFAOMarketStatistic";

        private DataSet DataSetds = new DataSet();
        private ArrayList l_arrListGroup = new ArrayList();
        private ArrayList l_arrListSector = new ArrayList();
        private ArrayList l_arrListIndex = new ArrayList();
        /// <summary>
        /// Segment id of the exchange that was selected last. The exchange combo handler compares
        /// the new selection against it before overwriting it.
        /// </summary>
        private int m_nSegmentID;
        private bool m_bIsSameSegment;

        //added for string key value array list which contains key for Index to be show as chart.
        private ArrayList m_objKeyArrayList = new ArrayList();

        private ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// Suffix added to the window title, the Tag and the export sheet name. It holds "   LUT :
        /// " plus the formatted time stamp from the second result table, and stays empty until data
        /// with a time stamp arrives.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Preferred symbol for FillSymbolAndExpiryCombo. When it is empty, or is not among the
        /// combo items, the first item ("ALL") is selected. m_strSelectedExpiry plays the same role
        /// for the expiry combo.
        /// </summary>
        private string m_strSymbolSelected = "";
        private string m_strSelectedExpiry = "";
        /// <summary>
        /// Message type passed with the chart event. Get Quote and Time &amp; Sales use their own
        /// local value of 0 instead.
        /// </summary>
        private int m_nMsgType = 1;

        /// <summary>
        /// View type passed with the chart event. It keeps its starting value unless another method
        /// changes it.
        /// </summary>
        private string m_strViewType = "CompactChart";

        /// <summary>
        /// Set to true by SetAttributes and cleared at the end of the first CallBackOnMainThread.
        /// While it is true, an option-type selection sends a request right away, and the callback
        /// reads its symbol and expiry filters from the combos.
        /// </summary>
        private bool m_bIsFirstTime;
        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync. A later request
        /// replaces it.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        //For increse size of datagridview
        private int m_nCurrentFont;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;

        /// <summary>
        /// Result set for the current request. ProcessWebRequest replaces it with an empty DataSet
        /// before each request, and ProcessFunctionAsync passes it by ref to the base class to
        /// fill. By position, table 0 holds the grid rows, table 1 the time stamp, table 2 the
        /// symbol list and table 3 the symbol and expiry pairs.
        /// </summary>
        private DataSet m_objDataSet;

        private bool m_bOnlineDataSetFlag;
        /// <summary>
        /// Set by SetAttributes and cleared by the first CallBackOnMainThread. While it is set,
        /// ProcessWebRequest leaves the NLT high and low columns as they are, and
        /// FillInstrumentNameComboBox reselects the first instrument.
        /// </summary>
        private bool m_bCheckFormLoad; //For rebind at the time of workspace form load

        #endregion

        /// <summary>
        /// Builds the designer controls, then applies the shared grid and chart settings through
        /// base-class calls before fixing the starting size. Any exception is logged, and the form
        /// is left partly set up.
        /// </summary>
        public CFrmFOREXFAOMarketStatistic()
        {
            try
            {
                InitializeComponent();

                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.Size = new Size(m_nWidth, m_nHeight);

                // The grid's top Y offset is recorded only after InitializeComponent has placed
                // the grid, so the stored value matches the designer layout.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // The title toggle and the context-menu opening handler restore or refresh this
                // saved size.
                m_objSavedWindowSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "CFrmFOREXFAOMarketStatistic()", ex.Message,1);
            }
        }
        /// <summary>
        /// Applies a saved visual-settings structure to the grid and the heading text box. Empty
        /// label colours and a missing label font fall back to defaults, while empty header colours
        /// leave the designer values in place.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                // This sets the grid's Font. The visual-settings dialog handler sets
                // DefaultCellStyle.Font instead, and FillSettingStructure reads its size from the
                // cell style.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                // Color.IsEmpty is true for a colour that was never set, which is what a settings
                // structure that was never saved would hold. In that case the market-watch label
                // defaults are used.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A null font name or a zero size counts as no saved label font. The label then
                // gets a 12-point bold Tahoma font.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objLabelFont;
                }
                else
                {
                    Font l_objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objLabelFont;
                }

                // Setting Column Header Color
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                // Header colours change only when the structure has them, so an unsaved structure
                // keeps the designer's header style.
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel is resized to the text box height, because the text box height
                // changes with the new font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "SetVisualSetting()", ex.Message,1);
            }
        }

        #region Return Window Name for WorkSpace
        //Return Window Name
        public string GetWindowName()
        {
            // Constant name used to identify this window type; it matches the class name.
            return "CFrmFOREXFAOMarketStatistic";
        }
        #endregion

        /// <summary>
        /// On a normal open, SetAttributes does the full setup. When the form comes from a
        /// workspace, SetAttributes is skipped; if that workspace window was maximised, the restore
        /// size and location are reset to the defaults so a later Restore has valid values.
        /// </summary>
        private void CFrmFOREXFAOMarketStatistic_Load(object sender, EventArgs e)
        {
            try
            {
                m_objSavedWindowSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // The three helper columns hold keys and chart labels only, so they are hidden
                // wherever the column set may have changed.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "CFrmFOREXFAOMarketStatistic_Load()", ex.Message,1);
            }
        }

        #region Form Control Events
        /// <summary>
        /// Builds a print header of the form "&lt;Tag&gt; &gt;&gt; &lt;exchange&gt;", followed by a
        /// newline, and opens the base-class print preview. Tag is set in SetAttributes, so this
        /// needs the form to have been set up first.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh repaints the form before the print data is captured.
                Refresh();
                string l_strWorkspaceName = this.Tag.ToString() + " >> " + m_strExchange + "\n";

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strWorkspaceName);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message,1);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same header as the print preview. For example, with Tag "FOREX - Market
                // Statistics" and exchange "MCX-SX", the header reads "FOREX - Market Statistics
                // >> MCX-SX".
                string l_strWorkspaceName = this.Tag.ToString() + " >> " + m_strExchange + "\n";
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strWorkspaceName);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemPint_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Exports the grid through the base class. The Export menu item is enabled only when the
        /// context-menu opening handler finds the right privilege and enough data.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // For exchange "NSE-CUR", the sheet name is "FOREX >>Market Statistics >>NSE-CUR",
                // and the next line adds " >>" and the last-update suffix.
                String l_SheetName = "FOREX >>" + "Market Statistics" + " >>" + m_strExchange;

                OpenExcelForCsvvString(m_dgvGridView, this, "FOREX - Market Statistics", l_SheetName + " >>" + m_strLastUpdateTime, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemExportExcel_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Float detaches the form from its MDI parent and records that state. Unfloat moves the
        /// form back to where it stood before floating. The base FloatChildWindow does the rest of
        /// each change.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    //Saving location before floating the window
                    m_objLocationBeforeFloat = this.Location;
                    // The location is saved before clearing MdiParent, because detaching moves the
                    // form into screen coordinates.
                    MdiParent = null;
                    m_bIsFloatWindow = true;

                    FloatChildWindow(true);
                }
                else
                {
                    //Restoring location after floating the window
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message,1);
            }
        }

        /// <summary>
        /// Shows or hides the title bar text and control box, and mirrors the choice into
        /// m_bIsTitileVisible.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Changing ControlBox and Text resizes the non-client area, so the size saved in
                // m_objSavedWindowSize is applied again.
                Size = m_objSavedWindowSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message,1);
            }
        }

        /// <summary>
        /// Shows or hides the filter panel, and mirrors the state into m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message,1);
            }
        }
        #endregion

        #region Filling combobox
        /// <summary>
        /// Fills the exchange combo with the three currency segments, each only when the user has
        /// VIEW permission, and selects one. Returns -1 when no segment is allowed or an exception
        /// occurs, and 0 otherwise. Setting the selection raises SelectedIndexChanged, which starts
        /// the instrument, option-type and request chain.
        /// </summary>
        public Int16 FillExchangeComboBox()
        {
            Int16 m_nPreferedExchangeSegmenID = -1;
            string l_strSegment = "";
            try
            {
                // The combo is cleared first, so a second call does not add duplicate entries.
                m_TPComboBoxExchange.Items.Clear();
                #region BCD BSE-CURR --->> Instrument type(FUTIRD COMING WITH NO. OF MONTH IN BSE DOC, BUT DISPLAY WITHOUT NO. OF MONTH, ALSO FUTIRT INSTRUMENT TYPE FROM BROADCAST)
                // Each segment is added only when its permission check returns GRANTED. The order
                // of the three blocks sets the order of the items.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.BSE_CURR, (int)WebServiceConstant.Privilege_Permission.VIEW) == (int)WebServiceConstant.Permission_Flag.GRANTED)// BCD
                {
                    l_strSegment = CCommonFunctions.GetStringForSegment((int)WebServiceConstant.MarketType.BSE_CURR);
                    m_TPComboBoxExchange.Items.Add(l_strSegment);
                    // CompareTo returns 0 only on an exact, culture-aware match with the preferred
                    // exchange. The last matching segment sets the preferred id.
                    if (l_strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        m_nPreferedExchangeSegmenID = (short)WebServiceConstant.MarketType.BSE_CURR;
                    }
                }
                #endregion

                #region MCD MCX-SX
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.MCXSX, (int)WebServiceConstant.Privilege_Permission.VIEW) == (int)WebServiceConstant.Permission_Flag.GRANTED)// MCD
                {
                    l_strSegment = CCommonFunctions.GetStringForSegment((int)WebServiceConstant.MarketType.MCDX);
                    m_TPComboBoxExchange.Items.Add(l_strSegment);
                    if (l_strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        m_nPreferedExchangeSegmenID = (short)WebServiceConstant.MarketType.MCDX;
                    }
                }
                #endregion

                #region MCD NSE-CURR
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.NSE_CURR, (int)WebServiceConstant.Privilege_Permission.VIEW) == (int)WebServiceConstant.Permission_Flag.GRANTED)// MCD
                {
                    l_strSegment = CCommonFunctions.GetStringForSegment((int)WebServiceConstant.MarketType.NSE_CURR);
                    m_TPComboBoxExchange.Items.Add(l_strSegment);
                    if (l_strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        m_nPreferedExchangeSegmenID = (short)WebServiceConstant.MarketType.NSE_CURR;
                    }
                }
                #endregion

                // With no permitted segment the combo stays empty, and nothing is selected, so no
                // request chain starts.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                };

                // Selection priority is the ExchangeName property when it is set, then the
                // preferred exchange when it was among the segments added, then the first item.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    // For a drop-down list, setting Text selects the matching item, if any, and so
                    // raises the same change event as SelectedIndex.
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    if (m_nPreferedExchangeSegmenID == -1)
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        if (m_strPreferredExchange.CompareTo("") == 0)
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPComboBoxExchange.Text = m_strPreferredExchange;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "FillExchangeComboBox()", ex.Message,1);
                // A failure partway through still returns -1, even if some items were added
                // already.
                return -1;
            }
            return 0;
        }
        #endregion

        #region Visual Settings related functions
        /// <summary>
        /// Opens the visual-settings dialog modally, prefilled from the current grid and label. The
        /// handler attached here applies the dialog's result.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                //This must be call first, otherwise two objects are created
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // m_objVisualSettings_SetNewVisualSettings receives the new settings and
                    // closes this dialog itself.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes. The dialog is disposed right
                    // after, so the next click builds a new one.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Collects the current grid and label appearance into a new structure. On an exception,
        /// the fields filled so far are kept and the rest keep their defaults.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_stVisualSetting = new CVisualSettingStructure();
            try
            {
                l_stVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_stVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_stVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_stVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from the cell style font, while the name and style come from the
                // grid Font. This matches the zoom handlers, which keep both fonts in step.
                l_stVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_stVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_stVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_stVisualSetting.m_stGridColor = m_dgvGridView.GridColor;

                l_stVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_stVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                //Label settings
                l_stVisualSetting.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                l_stVisualSetting.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                l_stVisualSetting.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                l_stVisualSetting.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                l_stVisualSetting.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "FillSettingStructure()", ex.Message,1);
            }
            return l_stVisualSetting;
        }

        /// <summary>
        /// Applies the dialog's settings to grid rows, header and label, keeps a copy for the
        /// workspace, closes the dialog, and writes the settings to XML only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                //Change visual settings of the header column
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // Cell and header fonts are set from separate Font instances. The header font
                // therefore follows every change to the cell font, including the size.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Label settings
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                //This variable is used for copy of Workspace
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing here ends the ShowDialog call in the menu handler, which then disposes
                // the dialog.
                m_objVisualSettings.Close();
                // Without a save request, the new settings last only for this window's lifetime,
                // apart from the workspace copy kept above.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_objVisualSettings_SetNewVisualSettings()", ex.Message,1);
            }
        }


        #endregion

        #region Public Functions

        /// <summary>
        /// This function is used to call the request processing function after filling all contorls
        /// Function accept no parameter as forms have all the neccessary controls selected.
        /// Function process the request for all those controls
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Builds a market-statistics request for the segment in m_strExchange and starts it.
            // The request carries no user id or key and a one-character filter, so each request
            // asks for the whole segment, and BindGridView does all the narrowing locally.
            try
            {
                string l_strTokenValues = "";
                int l_nSegementCode = 0;
                string l_strSelectedExchange = m_TPComboBoxExchange.Text;

                // The segment comes from m_strExchange, not from the combo text. A combo change
                // alone does not change the requested segment until Apply or the first option
                // selection copies it across.
                l_nSegementCode = CUIFunctions.GetSegmentIdForString(m_strExchange);

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are left null; the base class is left to supply any identity it
                // needs.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_FAO_MARKET_STATISTIC_DATA_MSG_CODE);
                m_stRequestStructure.l_nSegmentId = l_nSegementCode;
                // All three currency segments use instrument type 1. Any other segment id leaves
                // the structure's default value.
                if (m_stRequestStructure.l_nSegmentId == (int)WebServiceConstant.MarketType.MCDX)
                {                    
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == (int)WebServiceConstant.MarketType.NSE_CURR)
                {                    
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == (int)WebServiceConstant.MarketType.BSE_CURR)
                {                    
                    m_stRequestStructure.l_nInstrumentType = 1;
                }

                // A single "|" is sent as the filter criteria, as ASCII bytes.
                l_strTokenValues = "|";

                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strTokenValues);
                // The request is passed by value, since it is a struct. ProcessFunctionAsync later
                // reads the copy stored in m_stRequestStructure.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message,3);
            }
        }

        /// <summary>
        /// This is function for calling the RaiseBaseWindow so that the task of reading the information 
        /// can be devolved on the main thread i.e. controller thread
        /// Also, it provides a message structure to be taken care of while processing the data
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Prepares an empty result set, shows the NLT high and low columns for segments other
            // than NSE_CURR outside of load time, and starts the base-class async process.
            try
            {
                // A fresh DataSet is created for every request, so tables from an earlier response
                // never mix with the new one.
                m_objDataSet = new DataSet();

                // During form load or workspace load the column visibility from the saved profile
                // is left alone. Only a later request can reveal these two columns.
                if (f_stInfoFeedRequestStructure.l_nSegmentId != (int)WebServiceConstant.MarketType.NSE_CURR && !m_bCheckFormLoad && !m_bCheckWorkSpaceLoad)
                {
                    if (m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH] != null)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH].Visible = true;
                    }
                    if (m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW] != null)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW].Visible = true;
                    }
                }

                // The base class takes over from here. ProcessFunctionAsync fills the data and
                // CallBackOnMainThread binds it.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message,3);
            }
        }

        private void FillKeyInGridView()//filling key for Index to be show as chart.
        {
            string l_strInstrumentName = "";
            int l_nFTCode = 0;
            int l_nExpiryDate = 0;
            string l_strBroadcatString = "";

            int l_nExchange = 0;
            int l_ninstNameCode = 0;
            string l_strOptionType = "";
            int l_nStrikePrice = 0;

            string l_strSymbol = "";
            string l_strExpiryDate = "";
            string l_strSymbolSeries = "";
            string l_strSelectedExchange = "";

            int l_nIdentifierOfUnderline = 0;

            l_strSymbol = System.Convert.ToString(m_dgvGridView.CurrentCell.Value);

            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_NEXPIRY_DATE_VALUE)
            {
                l_strExpiryDate = System.Convert.ToString(m_dgvGridView.CurrentCell.Value);
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }

            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_AVERGAGE_TRADE_PRICE)
            {
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }

            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_SORT_NAME)
            {
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }
            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_NNO_OF_TRADES)
            {
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }
            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_CLOSE_PRICE) //Close
            {
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }

            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_TRADED_VALUE)
            {
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }

            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_OPEN_INTREST)
            {
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }

            if ((m_dgvGridView.CurrentCell.OwningColumn.Name) == TERMINAL_COLUMN_OPEN_INT_CHANGE)
            {
                l_strSymbol = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SYMBOL].Value);
                m_strViewType = "BigChart";
            }

            l_strSymbolSeries = l_strSymbol;

            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NFTCODE))
            {
                l_nFTCode = System.Convert.ToInt32(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_NFTCODE].Value);
            }
            else if (m_dgvGridView.Columns.Contains("TPILCode"))
            {
                l_nFTCode = System.Convert.ToInt32(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["TPILCode"].Value);
            }

            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
            {
                l_nIdentifierOfUnderline = System.Convert.ToInt32(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING].Value);
            }
            else
            {
                l_nIdentifierOfUnderline = 0;
            }

            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
            {
                if (Convert.IsDBNull(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value))
                {
                    l_nStrikePrice = 0;
                }
                else
                {
                    l_nStrikePrice = System.Convert.ToInt32(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value);
                    l_nStrikePrice = l_nStrikePrice * 100;
                }
            }
            else
            {
                l_nStrikePrice = 0;
            }

            if (m_dgvGridView.Columns.Contains("sOptionType"))
            {
                l_strOptionType = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["sOptionType"].Value);
                if (l_strOptionType == "")
                {
                    l_strOptionType = "XX";
                }
            }
            else
            {
                l_strOptionType = "XX";
            }

            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
            {
                l_strInstrumentName = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SINSTRUMENT_NAME].Value);
            }

            l_strSelectedExchange = m_TPComboBoxExchange.Text;

            if (l_strSelectedExchange == "MCX-SX")
            {
                l_nExchange = (int)WebServiceConstant.MarketType.MCDX;

                if (l_strInstrumentName == "FUTCUR")
                {
                    l_ninstNameCode = 1;
                }

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                {
                    l_strExpiryDate = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value);

                    if (l_strExpiryDate != null && l_strExpiryDate != "")
                    {
                        DateTime l_dtFrom = new DateTime(1970, 1, 1);
                        DateTime l_dtDate = Convert.ToDateTime(l_strExpiryDate);
                        TimeSpan l_Span = l_dtDate.Subtract(l_dtFrom);
                        l_nExpiryDate = (int)l_Span.TotalSeconds;
                    }
                }
                else
                {
                    l_nExpiryDate = 0;
                }

                if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(l_nExchange, l_ninstNameCode, l_nFTCode, l_nIdentifierOfUnderline, Encoding.ASCII.GetBytes(l_strOptionType), l_nExpiryDate, l_nStrikePrice, ref l_strBroadcatString))
                {
                    return;
                }
                m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = l_strBroadcatString;
                l_strSymbol = "MCX  " + l_strSymbol.Trim() + " " + l_strExpiryDate;
                m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = l_strSymbol;
            }
            else if (l_strSelectedExchange == "NSE-CUR")
            {
                l_nExchange = (int)WebServiceConstant.MarketType.NSE_CURR;

                if (l_strInstrumentName == "FUTCUR")
                {
                    l_ninstNameCode = 1;
                }

                l_strExpiryDate = System.Convert.ToString(m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value);

                if (l_strExpiryDate != null && l_strExpiryDate != "")
                {
                    DateTime l_dtFrom = new DateTime(1980, 01, 01);
                    DateTime l_dtDate = Convert.ToDateTime(l_strExpiryDate);
                    TimeSpan l_Span = l_dtDate.Subtract(l_dtFrom);
                    l_nExpiryDate = (int)l_Span.TotalSeconds;
                }

                if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_nExchange, l_ninstNameCode, l_nFTCode, Encoding.ASCII.GetBytes(l_strInstrumentName), l_nExpiryDate, l_nStrikePrice, Encoding.ASCII.GetBytes(l_strOptionType), ref l_strBroadcatString))
                {
                    return;
                }

                m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = l_strBroadcatString;
                l_strSymbol = "NSE-CUR " + l_strSymbol.Trim() + " " + l_strExpiryDate;
                m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = l_strSymbol;
                //--------------------------------------------
                if (!m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns.Add("Key", "Key");
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = l_strBroadcatString;
                }
                else if (!m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns.Add("SymbolForChart", "SymbolForChart");
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = l_strSymbol;
                }
                else if (!m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns.Add("SeriesForChart", "SeriesForChart");
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = l_strSymbol;
                }
                else
                {
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = l_strBroadcatString;
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = l_strSymbol;
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = l_strSymbol;
                }
                //--------------------------------------------
            }
        }

        /// <summary>
        /// Opens the field-selection dialog with the grid's current column profile and the default
        /// profile for this form. Applying it rebuilds the grid columns.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_CUIColumnInfo = new CUIColumnInfo();
                // The current profile is read from the live grid, so column widths and order
                // changed since the last save are included.
                FillColumnProfile(m_dgvGridView, ref l_CUIColumnInfo);
                m_objColumnInfo = l_CUIColumnInfo;

                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // ReturnDefaultProfile fills the default profile for this form's name. The dialog
                // gets both the default and the current profile.
                ReturnDefaultProfile(ref l_objColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // This blocks until the dialog closes. The apply event fires during this call if
                // the user applies.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemSelectField_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// This is event fired when apply button is pressed, this will be handled and passed to bindGridview function
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from the chosen profile and rebinds the last result, if
            // there is one, so the new columns show data without a new request.
            try
            {
                // The binding is cleared before Columns.Clear runs inside
                // UpdateColumnProfileInGridView.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // No tables means no response has arrived yet. The columns are then rebuilt empty,
                // and the helper columns are still hidden.
                if (m_objDataSet.Tables.Count > 0)
                {
                    BindGridView();
                    // Rebinding can change which rows are visible, so the key list used by Export
                    // To MarketWatch is rebuilt from the grid.
                    FillKeyInArrayList();
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message,1);
            }
        }

        /// <summary>
        /// Reads the live grid into a column profile, writes it as XML under the form's name and
        /// confirms with a message box.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_CUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_CUIColumnInfo);
                m_objColumnInfo = l_CUIColumnInfo;
                // WriteXmlUISettings stores the profile under this.Name, the same name
                // ReadWebUISettings reads from in SetAttributes.
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemSaveColumnProfile_Click()", ex.Message,1);
            }
        }

        // This function is used to update the column Profile after applying profile in grid view
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Replaces every grid column with the profile's selected columns, in profile order.
            // Each column is bound by name to the data column of the same name. During workspace
            // load it also adds strike-price and option-type columns, when absent, to both the
            // grid and the profile.
            try
            {
                m_dgvGridView.Columns.Clear();
                // With AutoGenerateColumns off, binding a DataView adds no extra columns. Only the
                // profile's columns appear, plus any added here.
                m_dgvGridView.AutoGenerateColumns = false;

                // m_nNoOfSelectedColumns limits the loop, so attribute slots beyond it are
                // ignored.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The byte arrays are decoded as ASCII. One display name is swapped for a
                    // different header text; every other column uses its stored display name.
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)// For Display property name namen
                    {
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                    }
                    else
                    {
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    }
                    // DataPropertyName equal to the column name is what binds each grid column to
                    // the DataTable column of the same name in BindGridView.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Columns[i] by index works here because the columns were just added in loop
                    // order, so index i is the column added in this pass.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                // During workspace load the strike-price and option-type columns are forced in,
                // since the key building in CreateChartKey reads those columns by name.
                if (m_bCheckWorkSpaceLoad)
                {
                    if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                    {
                        // The new attribute is written into the slot just past the selected count,
                        // and the count is raised afterwards. If the array has no spare slot, this
                        // throws and the catch logs it.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NSTRIKE_PRICE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)eCOLUMN_ID.TERMINAL_COLUMN_ID_NSTRIKE_PRICE;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSTRIKE_PRICE = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        // The count is raised only after the slot is filled, so a later step that
                        // reads m_nNoOfSelectedColumns includes this column.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;
                        m_dgvGridView.Columns.Add(TERMINAL_COLUMN_NSTRIKE_PRICE, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE);
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].DataPropertyName = TERMINAL_COLUMN_NSTRIKE_PRICE;
                    }
                    if (!m_dgvGridView.Columns.Contains("sOptionType")) //For Option type
                    {
                        m_dgvGridView.Columns.Add("sOptionType", TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("sOptionType");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)eCOLUMN_ID.TERMINAL_COLUMN_ID_SOPTION_TYPE;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SOPTION_TYPE = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;
                        m_dgvGridView.Columns["sOptionType"].DataPropertyName = "sOptionType";
                    }
                }
                // Helper columns may come from a saved profile, so they are hidden again after
                // every rebuild.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message,3);
            }
        }
        #endregion

        #region RefreshTimer
        /// <summary>
        /// Attaches the tick handler and sets the interval, but does not start the timer.
        /// CallBackOnMainThread starts it after each response.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                // Each call adds one more handler. SetAttributes calls this method once on a
                // normal open.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // The interval constant is converted to milliseconds. A value that does not parse
                // throws, and the catch logs it.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "StartRefreshTimer()", ex.Message,1);
            }
        }

        /// <summary>
        /// One refresh step. The timer stops, and a request goes out; the next tick comes only
        /// after CallBackOnMainThread restarts the timer.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first means a slow response cannot overlap with another request from
                // this timer.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_objRefreshTimer_Tick()", ex.Message,1);
            }
        }
        #endregion

        // Function fired when the form is closed to stop the refresh timer
        public void CFrmFOREXFAOMarketStatistic_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Stops the refresh timer so that no tick fires once the form is closed.
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "CFrmFOREXFAOMarketStatistic_FormClosed()", ex.Message,1);
            }
        }
        /// <summary>
        /// The form receives keys before its controls (KeyPreview in the designer). Escape closes
        /// the form; Ctrl with plus or minus, on the main keyboard or the keypad, zooms the grid
        /// font.
        /// </summary>
        private void CFrmFOREXFAOMarketStatistic_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Both the keypad Add key and the main-keyboard plus key, with Ctrl, zoom in.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus)) //+ CTRL+]
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus)) // - CTRL+[
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "CFrmFOREXFAOMarketStatistic_KeyDown()", ex.Message,1);
            }
        }
        /// <summary>
        /// Makes the grid font 2 points larger, up to a limit, and records the size in the
        /// workspace settings copy.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The float size is rounded to an int. For example, the designer's 8.25 becomes 8,
                // and one zoom-in step gives 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Sizes up to 20 grow by 2, so the largest size reachable is 22. At 21 or more
                // nothing changes.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                }
                // The workspace copy gets the rounded size even when no step was taken, so a size
                // like 8.25 is stored as 8.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_btnZoomIn_Click()", ex.Message,1);
            }
        }
        /// <summary>
        /// Makes the grid font 2 points smaller, down to a limit, and records the size as zoom-in
        /// does.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Only sizes of 10 or more shrink. 10 becomes 8, and 8.25 rounds to 8 and stays at
                // 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                }
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_btnZoomOut_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Enables Export Excel only when the export permission is not DENIED, the grid has at
        /// least one row and more than three columns, and the global ExportToExcel flag is set. The
        /// window size is saved each time the menu opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // A permission check that returns DENIED disables export, whatever the grid holds.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.EXPORT, (int)WebServiceConstant.Privilege_Permission.MARKET_STATISTICS) == (int)WebServiceConstant.Permission_Flag.DENIED)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == CUIConstants.ZERO || m_dgvGridView.ColumnCount <= CUIConstants.THREE)
                {
                    // An empty grid, or one with only a few columns, is treated as having nothing
                    // to export.
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    // Only after the permission and data checks pass does the global ExportToExcel
                    // flag decide.
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                // This keeps m_objSavedWindowSize current, so a later title toggle restores this
                // size.
                m_objSavedWindowSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ContextMenuStrip_Opening()", ex.Message,1);
            }
        }

        /// <summary>
        /// Copies a new column width into the profile kept in m_objColumnInfo, so a later save
        /// keeps it.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width goes into the profile slot at the column's display position, not its
                // collection index.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_dgvGridView_ColumnWidthChanged()", ex.Message,1);
            }
        }

        /// <summary>
        /// A click in the grid brings this child window to the front of the MDI area.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_dgvGridView_MouseUp()", ex.Message,1);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_PanelHeader_MouseUp()", ex.Message,1);
            }
        }

        //For Setting ScrollBars
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies a scroll-bar mode to the grid, stores it in the base ScrollBars property and
            // ticks only the matching menu item.
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // All items are unticked first, so exactly one ends up ticked after the switch.
                foreach (ToolStripMenuItem l_objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objItem.Checked = false;
                }
                // The mode is also kept in the base property; SetAttributes passes it back in when
                // the form is set up again.
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {

                    case ScrollBars.Both: m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None: m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal: m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical: m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "SetScrollBars()", ex.Message,1);
            }
        }

        /// <summary>
        /// Each scroll-bar menu item passes its own mode to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message,1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message,1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message,1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Dragging a column to a new position rebuilds the profile from the grid. Width changes,
        /// which the width handler writes by display position, then land in the right slot.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_CUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_CUIColumnInfo);
                m_objColumnInfo = l_CUIColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message,1);
            }
        }

        /// <summary>
        /// Runs the full first-time setup. It loads the column profile and visual settings, fills
        /// the exchange combo (which starts the first request through the change events), prepares
        /// the refresh timer, and syncs the menu ticks and the label with the stored state.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Setting the first-time flag before filling the exchange combo lets the
                // option-type handler send the first request during that fill.
                m_bIsFirstTime = true;
                // Tag is the window caption base. Print, print preview and the title toggle read
                // it.
                Tag = "FOREX - Market Statistic";
                //For Reading Web Visual Settings
                if (m_objColumnInfo == null)
                {
                    // A profile is read from the web settings only when none was supplied before,
                    // for example by a workspace.
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                // The columns are rebuilt before the exchange combo is filled, so the first
                // response has columns to bind to.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                ContextMenuStrip = m_ContextMenuStrip;
                //For Reading Web Visual Settings
                if (VisualSettings != null)
                {
                    // When visual settings were supplied, the workspace copy is applied. This path
                    // expects m_objVisualSettingWorkSpace to be set too.
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    // Otherwise the settings are read from the web store under the form name and
                    // kept as the workspace copy. The label's LostFocus handler reads its colours
                    // from that copy.
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                this.ContextMenuStrip = m_ContextMenuStrip;
                // Set just before filling the exchange combo, so the request started by that fill
                // runs with load-time behaviour.
                m_bCheckFormLoad = true;

                // Filling the exchange combo selects an item. The change handlers then fill the
                // instrument and option combos, and the option handler sends the first request.
                FillExchangeComboBox();

                // The timer is only prepared here. It first starts in CallBackOnMainThread.
                StartRefreshTimer();

                // Setting Checked raises CheckedChanged, so each toggle handler applies the stored
                // state right away.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // The stored scroll-bar mode is applied again through SetScrollBars, so the grid
                // and the menu ticks match it.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "SetAttributes()", ex.Message,1);
            }
        }

        /// <summary>
        /// For each row of the first result table, builds a broadcast key and chart labels in added
        /// Key, SymbolForChart and SeriesForChart columns, and collects keys, symbols and expiries
        /// into lists. It then blanks option type "XX" and zero cells to DBNull. It returns early,
        /// leaving later rows untouched, when a key cannot be built.
        /// </summary>
        private void CreateChartKey()
        {
            // The lists are cleared and seeded with "ALL" outside the try, so they are reset even
            // when the table cannot be read.
            m_objSymbolArr.Clear();
            m_objExpiryArr.Clear();
            m_objSymbolArr.Add("ALL");
            m_objExpiryArr.Add("ALL");
            try
            {
                string l_strInstrumentName = "";
                int l_nFTCode = 0;
                int l_nExpiryDate = 0;
                string l_strBroadcatString = "";

                string l_strSelectedExchange = "";
                int l_nExchange = 0;
                int l_ninstNameCode = 0;
                string l_strOptionType = "";
                int l_nStrikePrice = 0;

                string l_strSymbol = "";
                string l_strExpiryDate = "";
                string l_strSymbolSeries = "";

                int l_nIdentifierOfUnderline = 0;

                // Only the keys added below accumulate in m_objKeyArrayList; this clear touches a
                // different list.
                m_objArrayKeyCollection.Clear();
                // Reading Tables[0] on a set with no tables throws, and the outer catch logs it.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Helper columns are added only once, so repeated calls on the same table
                    // reuse them.
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    }
                    // The per-row variables are declared outside the loop, so any value not reset
                    // in a pass carries over from the previous row.
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            l_strSymbol = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = l_strSymbol;
                        }


                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            l_strSymbolSeries = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                        }

                        // The exchange code is chosen only when the row's symbol matches one entry
                        // of TERMINAL_COLUMN_SYMBOLS, and it then comes from the combo text. Until
                        // such a row appears it stays 0, and neither key branch below runs.
                        if (l_strSymbol.Equals(TERMINAL_COLUMN_SYMBOLS[3]) || l_strSymbolSeries.Equals(TERMINAL_COLUMN_SYMBOLS[3]))
                        {
                            l_strSelectedExchange = m_TPComboBoxExchange.Text;
                            if (l_strSelectedExchange == "MCX-SX")
                            {
                                l_nExchange = (int)WebServiceConstant.MarketType.MCDX;
                            }
                            else if (l_strSelectedExchange == "NSE-CUR")
                            {
                                l_nExchange = (int)WebServiceConstant.MarketType.NSE_CURR;
                            }
                        }
                        // The code column is looked up under the NFT-code name first, with
                        // "TPILCode" as the fallback. If neither is present, the previous row's
                        // value is kept.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            l_nFTCode = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                        }
                        else if(m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                        {
                            l_nFTCode = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["TPILCode"]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                        {
                            l_nIdentifierOfUnderline = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                        }
                        else
                        {
                            l_nIdentifierOfUnderline = 0;
                        }


                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            // DBNull strike gives 0. Otherwise the value is rounded to an int and
                            // scaled by 100: 75 becomes 7500, and 74.5 rounds to 74 and becomes
                            // 7400.
                            if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                            {
                                l_nStrikePrice = 0;
                            }
                            else
                            {
                                l_nStrikePrice = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                l_nStrikePrice = l_nStrikePrice * 100;
                            }
                        }
                        else
                        {
                            l_nStrikePrice = 0;
                        }

                        //CM,CX,CO type
                        if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                        {
                            // An empty option type becomes "XX", which is also used when the
                            // column is missing. The key builders always receive two ASCII bytes
                            // in that case.
                            l_strOptionType = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sOptionType"]);
                            if (l_strOptionType == "")
                            {
                                l_strOptionType = "XX";
                            }
                        }
                        else
                        {
                            l_strOptionType = "XX";
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            l_strInstrumentName = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME]);
                        }

                        // Instrument "FUTCUR" maps to code 1 and anything else to 0, reset for
                        // every row in this branch.
                        if (l_nExchange == (int)WebServiceConstant.MarketType.MCDX)//mcd
                        {
                            if (l_strInstrumentName == "FUTCUR")
                            {
                                l_ninstNameCode = 1;
                            }
                            else
                            {
                                l_ninstNameCode = 0;
                            }

                            // The expiry string is converted to whole seconds since the base built
                            // inside the branch. Without the expiry column the value is 0; an
                            // empty string keeps the previous row's value.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                            {
                                l_strExpiryDate = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);

                                if (l_strExpiryDate != null && l_strExpiryDate != "")
                                {
                                    // Example: an expiry exactly one day after this base gives
                                    // 86400. A value more than about 68 years after it does not
                                    // fit in an int.
                                    DateTime l_dtFrom = new DateTime(1970, 1, 1);
                                    DateTime l_dtDate = Convert.ToDateTime(l_strExpiryDate);
                                    TimeSpan l_Span = l_dtDate.Subtract(l_dtFrom);
                                    l_nExpiryDate = (int)l_Span.TotalSeconds;
                                }
                            }
                            else
                            {
                                l_nExpiryDate = 0;
                            }

                            // CreateKey fills the broadcast string through the ref argument. A -1
                            // result stops the whole method, so no further rows get keys and the
                            // symbol and expiry lists stay partial.
                            if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(l_nExchange, l_ninstNameCode, l_nFTCode, l_nIdentifierOfUnderline, Encoding.ASCII.GetBytes(l_strOptionType), l_nExpiryDate, l_nStrikePrice, ref l_strBroadcatString))
                            {
                                return;
                            }
                            m_objDataSet.Tables[0].Rows[i]["Key"] = l_strBroadcatString;

                            // Series label: a fixed prefix, the trimmed symbol, one space and the
                            // raw expiry string.
                            l_strSymbolSeries = "MCX  " + l_strSymbol.Trim() + " " + l_strExpiryDate;
                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = l_strSymbolSeries;

                            // Each key is added once, since duplicates are checked with Contains.
                            if (l_strBroadcatString != null)
                            {
                                if (!m_objKeyArrayList.Contains(l_strBroadcatString))
                                {
                                    m_objKeyArrayList.Add(l_strBroadcatString);
                                }
                            }
                        }

                        else if (l_nExchange == (int)WebServiceConstant.MarketType.NSE_CURR)
                        {
                            // This branch always uses instrument code 1, whatever the instrument
                            // name.
                            l_ninstNameCode = 1;

                            l_strExpiryDate = System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);

                            if (l_strExpiryDate != null && l_strExpiryDate != "")
                            {
                                // This branch measures expiry seconds from a different base year
                                // than the other branch, so the same expiry gives a different
                                // number here.
                                DateTime l_dtFrom = new DateTime(1980, 1, 1);
                                DateTime l_dtDate = Convert.ToDateTime(l_strExpiryDate);
                                TimeSpan l_Span = l_dtDate.Subtract(l_dtFrom);
                                l_nExpiryDate = (int)l_Span.TotalSeconds;
                            }

                            if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_nExchange, l_ninstNameCode, l_nFTCode, Encoding.ASCII.GetBytes(l_strInstrumentName), l_nExpiryDate, l_nStrikePrice, Encoding.ASCII.GetBytes(l_strOptionType), ref l_strBroadcatString))
                            {
                                return;
                            }

                            m_objDataSet.Tables[0].Rows[i]["Key"] = l_strBroadcatString;

                            // The series label for this branch uses its own prefix, followed by
                            // the trimmed symbol and the raw expiry.
                            l_strSymbolSeries = "NCDEX " + l_strSymbol.Trim() + " " + l_strExpiryDate;
                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = l_strSymbolSeries;
                            if (l_strBroadcatString != null)
                            {
                                if (!m_objKeyArrayList.Contains(l_strBroadcatString))
                                {
                                    m_objKeyArrayList.Add(l_strBroadcatString);
                                }
                            }
                        }

                        // The symbol and expiry lists get each distinct value once, after the
                        // "ALL" seeded at the top.
                        if (!m_objSymbolArr.Contains(System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"])))
                        {
                            m_objSymbolArr.Add(System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]));
                        }
                        if (!m_objExpiryArr.Contains(System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE])))
                        {
                            m_objExpiryArr.Add(System.Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]));
                        }
                        //checking null value in gridview cell.
                        for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                        {
                            // Each cell is converted to decimal. A cell that cannot convert
                            // throws, and the empty catch skips it, so text columns are left as
                            // they are.
                            try
                            {
                                if (System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sOptionType"]) == "XX")
                                {
                                    m_objDataSet.Tables[0].Rows[i]["sOptionType"] = DBNull.Value;
                                }
                                // A numeric cell equal to zero becomes DBNull, so the grid shows
                                // it blank instead of 0.
                                if (System.Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "CreateChartKey()", ex.Message,1);
            }
        }
        /// <summary>
        /// Enter moves focus away from the heading box to the body panel. Any other key clears the
        /// box while it still holds the upper-case placeholder text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifiers, so only a plain Enter, without Shift or Ctrl,
                // matches.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    // The box is cleared before the typed character is inserted, so typing
                    // replaces the placeholder.
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_TxtBoxLabel_KeyDown()", ex.Message,1);
            }
        }

        /// <summary>
        /// A click selects the placeholder text for replacement and switches the box to menu
        /// colours while it is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // LostFocus puts back the colours from the workspace settings copy.
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_TxtBoxLabel_MouseDown()", ex.Message,1);
            }
        }

        /// <summary>
        /// Every edit is copied to the base m_strLabel, which SetAttributes writes back into the
        /// box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_TxtBoxLabel_TextChanged()", ex.Message,1);
            }
        }

        /// <summary>
        /// Restores the label colours from m_objVisualSettingWorkSpace. If that copy is null, the
        /// exception is logged and the editing colours stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_TxtBoxLabel_LostFocus()", ex.Message,1);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel, and mirrors the state into m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message,1);
            }
        }
        /// <summary>
        /// A right click refreshes the export item state and selects the cell under the cursor
        /// before the context menu opens.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The opening handler is called directly with null arguments; it reads neither
                    // of them.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo l_objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    // Hits on headers or empty space give negative indexes, and nothing is
                    // selected then.
                    if (l_objHitTestInfo.RowIndex >= 0 && l_objHitTestInfo.ColumnIndex >= 0)
                    {
                        // A right click selects the cell under the cursor so that menu actions use
                        // that row. A row-header hit gives column -1 and selects nothing.
                        m_dgvGridView[l_objHitTestInfo.ColumnIndex, l_objHitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_dgvGridView_MouseDown()", ex.Message,1);
            }
        }

        /// <summary>
        /// Mouse moves with the left button held are passed to the base handler, which deals with
        /// dragging a symbol out of the grid.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The button flags are masked, so the left button counts even when other buttons
                // are held too.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    //Called this event for sending symbol when mouse move then form ask to server and server return key it send to child.
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_dgvGridView_MouseMove()", ex.Message,1);
            }
        }

        /// <summary>
        /// F6 in the grid opens the chart for the selected row; the Chart menu item also has F6 as
        /// its shortcut.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6 && m_ToolStripMenuItemChart != null)
                {
                    m_ToolStripMenuItemChart_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_dgvGridView_KeyDown()", ex.Message,1);
            }
        }

        private short FillFilterCriteria(ref string f_strFilter)
        {
            return 0;
        }

        /// <summary>
        /// Passes the key list built by FillKeyInArrayList to the export-to-market-watch event, but
        /// only when the grid has rows and at least one key.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid exports nothing, even if the key list still holds keys from an
                // earlier response.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                if (m_objKeyArrayList.Count > 0)
                {
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Opens a chart for the first selected cell's row, using that row's Key and SymbolForChart
        /// values with the form's message and view types.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // At three columns or fewer the grid is treated as not yet bound, and nothing
                // happens.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }

                string l_strKey = "";
                string l_strSymbolForChart = "";
                string l_strSymbol = "";
                int l_nRowIndex = 0;

                // With no selection, the event still fires, with an empty key and symbol.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the first selected cell's row is used when several cells are selected.
                    l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    if ((m_dgvGridView.Columns.Contains("Key")) && ((m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value) != null) && ((m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value) != (object)""))
                    {
                        l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                    }

                    if ((m_dgvGridView.Columns.Contains("SymbolForChart")) && ((m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value) != null) && ((m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value) != (object)""))
                    {
                        l_strSymbolForChart = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value);
                    }

                    // The three exchange texts all use the trimmed SymbolForChart value. Any other
                    // text leaves the symbol empty.
                    switch (m_TPComboBoxExchange.Text)
                    {
                        case "MCX-SX":
                            l_strSymbol = l_strSymbolForChart.Trim();
                            break;

                        case "NSE-CUR":
                            l_strSymbol = l_strSymbolForChart.Trim();
                            break;

                        case "BSE-CUR":
                            l_strSymbol = l_strSymbolForChart.Trim();
                            break;
                    }
                }
                // The chart event is raised with the current message type and view type.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSymbol);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemChart_Click()", ex.Message,1);
            }
        }


        /// <summary>
        /// Raises the base Get Quote event for the selected row's key, with message type 0. Returns
        /// early when the grid looks unbound or the row has no key.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                // The message type passed with this event is always 0.
                Int32 l_nMsgType = 0;
                string l_strKey = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                    }
                }

                // An empty or null key means CreateChartKey has not keyed that row, and no quote
                // is requested.
                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }

                // The form itself is passed as the source of the quote request.
                AttachGetQuoteEvent(this, l_strKey, l_nMsgType);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemGetQuote_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Same flow as Get Quote, but raises the time-and-sales event with the row's key.
        /// </summary>
        private void m_ToolStripMenuItemTimeSales_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                Int32 l_nMsgType = 0;

                string l_strKey = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                    }
                }

                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }

                // Message type 0 is passed, as for Get Quote.
                AttachTimeAndSalesEvent(l_strKey, l_nMsgType);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemChart_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Responds to a new exchange: resets the base filter criteria (except during workspace
        /// load), shows the NLT high and low columns for MCX-SX, records the segment id and refills
        /// the instrument combo, which continues the selection chain.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // During workspace load the saved filter criteria are kept, so restored selections
                // are not wiped.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                string l_strSelectedExchange = "";
                int l_nSegmentID = 0;

                // For MCX-SX the NLT high and low columns are made visible here, because
                // ProcessWebRequest skips that during load.
                if (m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    if (m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH] != null)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH].Visible = true;
                    }
                    if (m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW] != null)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW].Visible = true;
                    }
                }

                l_strSelectedExchange = m_TPComboBoxExchange.Text;
                l_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strSelectedExchange);

                // Records whether the selection stayed on the same segment before the stored id is
                // overwritten.
                if (m_nSegmentID == l_nSegmentID)
                {
                    m_bIsSameSegment = true;
                }
                else
                {
                    m_bIsSameSegment = false;
                }
                // The stored id is updated after the comparison, so the next change compares
                // against this selection.
                m_nSegmentID = l_nSegmentID;
                // Refilling the instruments selects one, which fills the option types; the option
                // handler may then send a request.
                FillInstrumentNameComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message,3);
            }
        }

        /// <summary>
        /// Rebuilds m_objKeyArrayList from the Key cells of the rows now in the grid, so the list
        /// follows the filtered view, not the whole table.
        /// </summary>
        private void FillKeyInArrayList()
        {
            m_objKeyArrayList.Clear();
            for (int l_nCount = 0; l_nCount <= m_dgvGridView.Rows.Count - 1; l_nCount++)
            {
                // This assumes the grid has a "Key" column. If it is missing, the indexer throws,
                // and nothing in this method catches it. A row without a key is left out.
                if (System.Convert.ToString(m_dgvGridView["Key", l_nCount].Value) != "" && !m_objKeyArrayList.Contains(System.Convert.ToString(m_dgvGridView["Key", l_nCount].Value)))
                {
                    m_objKeyArrayList.Add(System.Convert.ToString(m_dgvGridView["Key", l_nCount].Value));
                }
            }

            // InsertMsgCode is called only on a non-empty list and receives it by ref.
            if (m_objKeyArrayList.Count > 0)
            {
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
            }
        }

        /// <summary>
        /// Raises the base copy-object event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemCopyObject_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Raises the base cut-object event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_ToolStripMenuItemCutObject_Click()", ex.Message,1);
            }
        }

        /// <summary>
        /// Closing raises FormClosed, which stops the refresh timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimises the form and clears the maximise flag, so Restore treats it as a minimised
        /// window.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        //For Maximize the child form when parent maximized
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                // Both flags are set before the base Maximise call, so a later Restore takes the
                // path that uses the saved size and location.
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// During workspace load, Restore resets to the default size and location and leaves load
        /// mode. Otherwise a minimised, non-maximised form is maximised again, and a maximised one
        /// goes back to its saved size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // Leaving load mode here means later Restores use the maximise flags.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // A form that is neither maximised nor minimised is left as it is.
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }

                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }

                    // Putting back the saved size and location clears the maximise flag.
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        #region FillGrid

        /// <summary>
        /// fill data grid view with selected index of symbol name ,create form request and call base form's RaiseBsefEvent function to fetch the data from server
        /// </summary>
        public override void ProcessFunctionAsync()
        {

            // Runs the base fetch for the stored request, passing m_objDataSet by ref so the base
            // can fill it or replace it. The lock is taken on the set that the field holds at
            // entry, and CallBackOnMainThread locks the same field.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }

        }

        /// <summary>
        /// Binds the new response: hides the helper columns, refills the symbol combo when the
        /// exchange changed, binds the filtered view, rebuilds the key list, sets the last-update
        /// suffix, then clears the load flags and restarts the refresh timer, also after a failure.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // The old binding is removed first, so the grid shows nothing from the previous
                // response while the new one is bound.
                m_dgvGridView.DataSource = null;
                lock (m_objDataSet)
                {
                    // A response with no tables leaves the grid empty; only the helper columns are
                    // hidden.
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                    else
                    {
                        // m_strCheckExchnage is updated right after the fill, so the symbol combo
                        // is rebuilt only once per exchange change.
                        if (m_strExchange != m_strCheckExchnage)
                        {
                            FillSymbolCombo();
                            m_strCheckExchnage = m_strExchange;
                        }

                        // On the first response the symbol and expiry filters come from the
                        // combos, which FillSymbolCombo has just filled.
                        if (m_bIsFirstTime)
                        {
                            m_strSymbolName = m_TPComboBoxSymbol.Text;
                            m_strExpiryDate = m_TPComboBoxExpiry.Text;
                        }

                        // Binding happens before the key list is rebuilt, because
                        // FillKeyInArrayList reads keys from the bound grid rows.
                        BindGridView();
                        FillKeyInArrayList();
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                        // The time stamp is read only when the main table has rows and a second
                        // table exists. Otherwise the previous suffix stays.
                        if ((m_objDataSet.Tables[0].Rows.Count > 0) && (m_objDataSet.Tables.Count > 1))
                        {
                            if ((m_objDataSet.Tables[1].Rows.Count > 0) && (m_objDataSet.Tables[1].Columns.Count > 0))
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                    {
                                        // The stamp is parsed with Convert.ToDateTime and
                                        // reformatted with LUT_DATE_FORMAT; a value that does not
                                        // parse throws and is logged by the catch below.
                                        m_strLastUpdateTime = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).ToString(LUT_DATE_FORMAT);
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        m_strLastUpdateTime = "";
                                    }
                                }
                            }
                        }
                    }
                    // The title text changes only when the title is visible, but Tag always gets
                    // the new suffix for print and the title toggle.
                    if (IsTitleVisible)
                    {
                        this.Text = "FOREX - Market Statistics" + m_strLastUpdateTime;
                    }
                    this.Tag = "FOREX - Market Statistics" + m_strLastUpdateTime;
                }

                // The load flags and the first-time flag are cleared after the first response, so
                // later option changes no longer send requests on their own.
                CheckWorkSpaceLoad = false;
                m_bCheckFormLoad = false;
                m_bIsFirstTime = false;
                // The front panel is hidden once data has arrived.
                m_PanelFront.Visible = false;

                // Reaching this point re-arms the refresh. If anything above throws, the catch
                // logs the error and re-arms the refresh.
                m_objRefreshTimer.Start();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "CallBackOnMainThread()", ex.Message,1);
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Reloads the symbol and expiry combos from the lists built by CreateChartKey, then
        /// selects the preferred value in each or falls back to the first item, "ALL".
        /// </summary>
        private void FillSymbolAndExpiryCombo()
        {
            try
            {
                // Both combos are cleared before loading, so repeated calls do not pile up
                // entries.
                m_TPComboBoxSymbol.Items.Clear();
                m_TPComboBoxExpiry.Items.Clear();

                if (m_objSymbolArr != null)
                {
                    // AddRange copies the list contents at this moment; later changes to the lists
                    // do not reach the combo.
                    m_TPComboBoxSymbol.Items.AddRange(m_objSymbolArr.ToArray());
                }
                if (m_objExpiryArr != null)
                {
                    m_TPComboBoxExpiry.Items.AddRange(m_objExpiryArr.ToArray());
                }

                // If either combo is empty, no selection is made.
                if (m_TPComboBoxSymbol.Items.Count == CUIConstants.ZERO)
                {
                    return;
                }

                if (m_TPComboBoxExpiry.Items.Count == CUIConstants.ZERO)
                {
                    return;
                }
                // A preferred symbol that is not in the list falls back to index 0 rather than
                // leaving the combo unselected.
                if (m_strSymbolSelected != "" && m_strSymbolSelected != null)
                {
                    if (m_TPComboBoxSymbol.Items.Contains(m_strSymbolSelected))
                    {
                        m_TPComboBoxSymbol.Text = m_strSymbolSelected;
                    }
                    else
                    {
                        m_TPComboBoxSymbol.SelectedIndex = 0;
                    }
                }


                else
                {
                    m_TPComboBoxSymbol.SelectedIndex = 0;
                }

                // The expiry selection follows the same rule: preferred value if it is listed,
                // otherwise the first item.
                if (m_strSelectedExpiry != "" && m_strSelectedExpiry != null)
                {
                    if (m_TPComboBoxExpiry.Items.Contains(m_strSelectedExpiry))
                    {
                        m_TPComboBoxExpiry.Text = m_strSelectedExpiry;
                    }
                    else
                    {
                        m_TPComboBoxExpiry.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_TPComboBoxExpiry.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolAndExpiryCombo()", ex.Message,3);
            }
        }
        #endregion

        #region Filling Option type
        /// <summary>
        /// Copies every filter combo into the fields and the base filter criteria, then requests
        /// fresh data. The filters are applied when the response is bound.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            // The exchange is copied here, so a changed exchange combo takes effect in
            // FormAndProcessRequest.
            m_strExchange = m_TPComboBoxExchange.Text;
            m_strInstName = m_TPInstrumentNameComboBox.Text;
            m_strOptionType = m_TPOptionComboBox.Text;
            m_strSymbolName = m_TPComboBoxSymbol.Text;
            m_strExpiryDate = m_TPComboBoxExpiry.Text;

            // The base filter criteria receive segment, instrument and option type; symbol and
            // expiry stay local to this form.
            m_stFilterCriteria.m_strSegmentName = m_strExchange;
            m_stFilterCriteria.m_strInstrumentName = m_strInstName;
            m_stFilterCriteria.m_strTradingType = m_strOptionType;

            // A new request is sent even when only the local filters changed, and the grid is
            // rebuilt from the response.
            FormAndProcessRequest();
        }

        /// <summary>
        /// Lists the instruments for the selected exchange and selects one, which raises the
        /// instrument change and fills the option types. Returns -1 when the exchange text matches
        /// none of the cases or an exception occurs, and 0 otherwise.
        /// </summary>
        public Int16 FillInstrumentNameComboBox()
        {
            try
            {
                m_TPInstrumentNameComboBox.Refresh();
                // Clearing resets SelectedIndex to -1, so selecting index 0 afterwards always
                // raises the change event.
                m_TPInstrumentNameComboBox.Items.Clear();
                // MCX-SX and NSE-CUR list the same two instruments.
                if (m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    m_TPInstrumentNameComboBox.Items.Add("FUTCUR");
                    m_TPInstrumentNameComboBox.Items.Add("OPTCUR");
                }
                else if (m_TPComboBoxExchange.Text == "NSE-CUR")
                {
                    m_TPInstrumentNameComboBox.Items.Add("FUTCUR");
                    m_TPInstrumentNameComboBox.Items.Add("OPTCUR");
                }
                else if (m_TPComboBoxExchange.Text == "USE")
                {
                    // "USE" adds two more instrument names to the same pair.
                    m_TPInstrumentNameComboBox.Items.Add("FUTCUR");
                    m_TPInstrumentNameComboBox.Items.Add("OPTCUR");
                    m_TPInstrumentNameComboBox.Items.Add("FUTIRT");
                    m_TPInstrumentNameComboBox.Items.Add("FUTIRD");
                }
                // An exchange text with no case here leaves the combo empty, and the chain stops.
                if (m_TPInstrumentNameComboBox.Items.Count <= CUIConstants.ZERO)
                {
                    return -1;
                }

                //For grid not loaded in workspace
                if (CheckWorkSpaceLoad)
                {
                    // A workspace instrument of "" or "~" counts as none saved.
                    if (InstrumentName != "" && InstrumentName != "~")
                    {
                        // Selecting index 0 first fills the option combo; the saved instrument is
                        // set after the request below.
                        m_TPInstrumentNameComboBox.SelectedIndex = 0;
                        // A request is sent at once for the restored window. CreateChartKey then
                        // runs under the data lock and fills the symbol and expiry lists used just
                        // below.
                        FormAndProcessRequest();
                        lock (m_objDataSet)
                        {
                            CreateChartKey();
                        }
                        // Setting Text selects the saved instrument, raising the change event
                        // again, so the option types follow the saved instrument.
                        m_TPInstrumentNameComboBox.Text = InstrumentName;
                        FillSymbolAndExpiryCombo();
                    }
                    else
                    {
                        m_TPInstrumentNameComboBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_TPInstrumentNameComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "FillInstrumentNameComboBox()", ex.Message,1);
                return -1;
            }
            // During a normal load, the first instrument is selected again after the try block.
            // This has no effect when it is already selected.
            if (m_bCheckFormLoad && !m_bCheckWorkSpaceLoad)
            {
                m_TPInstrumentNameComboBox.SelectedIndex = 0;
            }
            return 0;
        }

        /// <summary>
        /// Fills the option-type combo for an exchange and instrument pair. Futures get a single
        /// disabled "ALL", so BindGridView does not filter on option type; options get the listed
        /// types. Returns -1 when the list ends up empty for a known exchange.
        /// </summary>
        public Int16 FillOptionTypeComboBox(string f_strInstrumentName)
        {
            string l_strSelectedExchange;
            string l_strSelectedInstrumentName;

            l_strSelectedExchange = m_TPComboBoxExchange.Text;
            // The trading type read from the filter criteria is kept in a local.
            l_strSelectedInstrumentName = m_stFilterCriteria.m_strTradingType;

            if (l_strSelectedExchange == "MCX-SX")
            {
                // For futures the combo is disabled. BindGridView checks Enabled before adding an
                // option-type clause.
                if (f_strInstrumentName == "FUTCUR")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                else if (f_strInstrumentName == "OPTCUR")
                {
                    // For options the combo is enabled with four types for this exchange, so the
                    // row filter uses the chosen type.
                    m_TPOptionComboBox.Enabled = true;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("CE");
                    m_TPOptionComboBox.Items.Add("PE");
                    m_TPOptionComboBox.Items.Add("CA");
                    m_TPOptionComboBox.Items.Add("PA");
                }
                // An instrument with no case leaves the combo empty, and -1 is returned.
                if (m_TPOptionComboBox.Items.Count <= CUIConstants.ZERO)
                {
                    return -1;
                }
            }
            else if (l_strSelectedExchange == "NSE-CUR")
            {
                if (f_strInstrumentName == "FUTCUR")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                else if (f_strInstrumentName == "OPTCUR")
                {
                    m_TPOptionComboBox.Enabled = true;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("CE");
                    m_TPOptionComboBox.Items.Add("PE");
                    m_TPOptionComboBox.Items.Add("CA");
                    m_TPOptionComboBox.Items.Add("PA");
                }
                if (m_TPOptionComboBox.Items.Count <= CUIConstants.ZERO)
                {
                    return -1;
                }
            }

            else if (l_strSelectedExchange == "USE")
            {
                // "USE" offers two option types for OPTCUR, and treats FUTIRT and FUTIRD like
                // futures, with a single disabled "ALL".
                if (f_strInstrumentName == "FUTCUR")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                else if (f_strInstrumentName == "OPTCUR")
                {
                    m_TPOptionComboBox.Enabled = true;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("CE");
                    m_TPOptionComboBox.Items.Add("PE");
                }

                else if (f_strInstrumentName == "FUTIRT")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                else if (f_strInstrumentName == "FUTIRD")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                if (m_TPOptionComboBox.Items.Count <= CUIConstants.ZERO)
                {
                    return -1;
                }
            }

            // During workspace load, a saved trading type is selected when there is one;
            // otherwise, and always on a normal load, the first item is selected.
            if (CheckWorkSpaceLoad)
            {
                // "" and "~" both mean no saved trading type.
                if (TradingType != "" && TradingType != "~")
                {
                    m_TPOptionComboBox.Text = TradingType;
                }
                else
                {
                    m_TPOptionComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                // Selecting index 0 raises the option change event, which sends the first request
                // while m_bIsFirstTime is set.
                m_TPOptionComboBox.SelectedIndex = 0;
            }
            return 0;
        }
        #endregion

        #region ComboChange Events
        /// <summary>
        /// Rebuilds the option types whenever the instrument changes, using the instrument text.
        /// </summary>
        private void m_TPInstrumentNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string l_strTradingType = m_TPInstrumentNameComboBox.Text;
                // An empty instrument list, which happens during a refill, stops the chain here.
                if (m_TPInstrumentNameComboBox.Items.Count <= CUIConstants.ZERO)
                {
                    return;
                }
                FillOptionTypeComboBox(l_strTradingType);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TPIndexComboBox_SelectedIndexChanged()", ex.Message,1);
            }
        }

        /// <summary>
        /// During the first load only, copies the current selections into the fields and filter
        /// criteria and sends a request. Later option changes wait for Apply.
        /// </summary>
        private void m_TPOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPOptionComboBox.Items.Count <= CUIConstants.ZERO)
                {
                    return;
                }

                // After the first response has cleared this flag, option changes do not request
                // data.
                if (m_bIsFirstTime)
                {
                    m_strExchange = m_TPComboBoxExchange.Text;
                    m_strInstName = m_TPInstrumentNameComboBox.Text;
                    m_strOptionType = m_TPOptionComboBox.Text;

                    m_stFilterCriteria.m_strSegmentName = m_strExchange;
                    m_stFilterCriteria.m_strInstrumentName = m_strInstName;
                    m_stFilterCriteria.m_strTradingType = m_strOptionType;

                    // This is the request that loads the first data for the window.
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TPGroupComboBox_SelectedIndexChanged()", ex.Message,1);
            }
        }
        #endregion

        #region BindGridView

        /// <summary>
        /// Binds a copy of the first table to the grid through a DataView whose RowFilter combines
        /// the instrument, option-type, symbol and expiry filters with AND. Empty filters, and
        /// "ALL" for symbol or expiry, add no clause.
        /// </summary>
        private void BindGridView()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        DataSet l_CopyDataSet = new DataSet();
                        // Copy duplicates the schema and data, so the filter and the grid binding
                        // work on a copy. Later async fills of m_objDataSet do not change the
                        // bound rows.
                        l_CopyDataSet = m_objDataSet.Copy();
                        DataView l_objView = l_CopyDataSet.Tables[0].DefaultView;

                        // Each clause ends in " AND ", and the last one is cut off after the loop.
                        string l_strFilter = "";
                        if (m_strInstName != "")
                        {
                            // Single quotes are doubled, as RowFilter syntax needs: a value O'X
                            // becomes the literal 'O''X'.
                            l_strFilter = l_strFilter + "sInstrumentName='" + m_strInstName.Replace("'", "''") + "' AND ";
                        }
                        // A disabled option combo ("ALL" for futures) adds no option-type clause.
                        if (m_TPOptionComboBox.Enabled)
                        {
                            if (m_strOptionType != "")
                            {
                                l_strFilter = l_strFilter + "sOptionType='" + m_strOptionType.Replace("'", "''") + "' AND ";
                            }
                        }
                        // "ALL" is the combo's catch-all entry, so it does not filter.
                        if (m_strSymbolName != "" && m_strSymbolName != "ALL")
                        {
                            l_strFilter = l_strFilter + "sSymbol='" + m_strSymbolName.Replace("'", "''") + "' AND ";
                        }
                        if (m_strExpiryDate != "" && m_strExpiryDate != "ALL")
                        {
                            l_strFilter = l_strFilter + "sExpiryDateValue='" + m_strExpiryDate.Replace("'", "''") + "' AND ";
                        }
                        //For removing the last AND
                        if (l_strFilter != "")
                        {
                            // Removes the final five characters, " AND ". For example,
                            // "sInstrumentName='FUTCUR' AND sSymbol='X' AND " becomes
                            // "sInstrumentName='FUTCUR' AND sSymbol='X'".
                            l_strFilter = l_strFilter.Substring(0, l_strFilter.Length - 5);
                        }
                        // An empty filter shows every row of the copy.
                        l_objView.RowFilter = l_strFilter;
                        // Binding adds rows only for the profile's columns, because
                        // AutoGenerateColumns was turned off when the columns were built.
                        m_dgvGridView.DataSource = l_objView;

                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "BindGridView()", ex.Message,1);
            }
        }
        #endregion

        #region FillSymbolCombo
        /// <summary>
        /// Binds the symbol combo to the third result table, inserting an "ALL" row at the top when
        /// it is not already first, then reselects the current symbol filter.
        /// </summary>
        private void FillSymbolCombo()
        {
            try
            {
                // The old binding is removed first, so a response without a symbol table leaves
                // the combo empty.
                m_TPComboBoxSymbol.DataSource = null;

                if (m_objDataSet != null)
                {
                    //Added "ALL" for filtering on all Symbol.
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        // The "ALL" row is inserted only when the table has rows and its first row
                        // is not already "ALL", so rebinding the same table does not add it twice.
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            if (System.Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sSymbol"]) != "ALL")
                            {
                                DataRow l_drAddRow = m_objDataSet.Tables[2].NewRow();
                                l_drAddRow["sSymbol"] = "ALL";
                                // InsertAt puts the new row at position 0, which makes "ALL" the
                                // first item shown.
                                m_objDataSet.Tables[2].Rows.InsertAt(l_drAddRow, 0);
                            }
                        }

                        // Display and value both use the symbol column, so Text and SelectedValue
                        // give the same string.
                        m_TPComboBoxSymbol.DisplayMember = "sSymbol";
                        m_TPComboBoxSymbol.ValueMember = "sSymbol";
                        m_TPComboBoxSymbol.DataSource = m_objDataSet.Tables[2];
                    }
                }
                // A non-empty symbol filter is reselected after binding, when the bound list
                // contains it.
                if (m_strSymbolName != "")
                {
                    m_TPComboBoxSymbol.Text = m_strSymbolName;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "FillSymbolCombo()", ex.Message,1);
            }
        }

        /// <summary>
        /// Rebuilds the expiry list for the selected symbol from the fourth result table. "ALL"
        /// lists each distinct expiry once; a single symbol lists that symbol's expiries. The
        /// previous expiry filter is then reselected, or the first item otherwise.
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "ALL" is always the first expiry entry, even when the fourth table is missing.
            m_TPComboBoxExpiry.Items.Clear();
            m_TPComboBoxExpiry.Items.Add("ALL");
            // Without a fourth table, only "ALL" is offered.
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 3)
            {
                // For "ALL", expiries from every symbol are merged, with duplicates skipped.
                if (m_TPComboBoxSymbol.Text == "ALL")
                {
                    for (int l_nCount = 0; l_nCount < m_objDataSet.Tables[3].Rows.Count; l_nCount++)
                    {
                        if (!m_TPComboBoxExpiry.Items.Contains(System.Convert.ToString(m_objDataSet.Tables[3].Rows[l_nCount][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE])))
                        {
                            m_TPComboBoxExpiry.Items.Add(System.Convert.ToString(m_objDataSet.Tables[3].Rows[l_nCount][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]));
                        }
                    }
                }
                else
                {
                    // For one symbol, its expiry rows are added as they appear, without a
                    // duplicate check.
                    for (int l_nCount = 0; l_nCount < m_objDataSet.Tables[3].Rows.Count; l_nCount++)
                    {
                        if (System.Convert.ToString(m_objDataSet.Tables[3].Rows[l_nCount]["sSymbol"]) == m_TPComboBoxSymbol.Text)
                        {
                            m_TPComboBoxExpiry.Items.Add(System.Convert.ToString(m_objDataSet.Tables[3].Rows[l_nCount][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]));
                        }
                    }
                }
            }
            // A stored expiry filter is put back. Otherwise index 0 ("ALL") is selected.
            if (m_strExpiryDate != "")
            {
                m_TPComboBoxExpiry.Text = m_strExpiryDate;
            }
            else
            {
                m_TPComboBoxExpiry.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
