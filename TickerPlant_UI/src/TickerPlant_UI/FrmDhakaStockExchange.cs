/*
 * Shows a grid of index prices titled "Latest Price Report" and keeps it updated through
 * StartAsyncProcess and the two overrides at the end of the class. SetAttributes, or the grid
 * becoming visible again, calls FormAndProcessRequest to build a filtered request.
 * ProcessFunctionAsync saves each row's previous index value by Key, lets RaiseBaseEvent refill
 * m_objDataSet, and has CreateChartKey add the hidden Key and SymbolForChart columns and blank out
 * zero cells. CallBackOnMainThread binds the table, stores the returned MaxTimeStamp for the next
 * request, updates the title and re-applies any header-click sort. CellPainting uses the saved
 * values and the signs of the change columns to choose up/down tick colours, and the context menu
 * handles column selection, visual settings, zoom, printing, export, floating, the label and
 * charting.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text; 
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmDhakaStockExchange : frmUIBaseAsync   
    {
        // Members of this window (as the other report windows declare them).
        private Point base_FloatLocation;
        /// <summary>
        /// Set by the Load handler so that the first grid VisibleChanged after loading does not
        /// send a second request; every VisibleChanged clears it again.
        /// </summary>
        private bool base_FormLoad;
        /// <summary>
        /// Mirrors the Header menu check; SetAttributes copies it back into that item, whose
        /// CheckedChanged handler then shows or hides the zoom-button panel.
        /// </summary>
        private bool base_HeaderVisible;
        /// <summary>
        /// Size that the Title toggle restores. It is captured in the constructor, on Load and each
        /// time the context menu opens, so showing or hiding the title bar puts the form back to
        /// that size.
        /// </summary>
        private Size base_WindowSize;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;

        public string m_strFormName = "FrmDhakaStockExchange";        
        /// <summary>
        /// Formatted last-update text. CallBackOnMainThread sets it only while the title is
        /// visible.
        /// </summary>
        string m_strLastUpdateTime = "";//Added m_nLastUpdateTime Time in window title
        /// <summary>
        /// CreateChartKey clears it and refills it with one composite key per row of table 0, in
        /// row order.
        /// </summary>
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Name of the column last sorted by a header click. It is cleared when a new column
        /// profile drops that column, and it is used to sort again after each rebind.
        /// </summary>
        private string m_strSortColName ="";
        /// <summary>
        /// Counts repeated header clicks on the same column: odd counts sort ascending and even
        /// counts descending. A click on a different column resets the count to zero first.
        /// </summary>
        private double m_nClickCount = 0;
        /// <summary>
        /// Passed together with m_strViewType to fireApplychartevent when Chart is chosen from the
        /// menu.
        /// </summary>
        private int m_nMsgType = 2;
        private string m_strViewType = "CompactChart";        
        /// <summary>
        /// Newest server timestamp received so far. It goes into the request filter, so -1 is sent
        /// until a MaxTimeStamp arrives, and again after each SetAttributes call.
        /// </summary>
        private int m_nLastUpdateTime = -1;
        /// <summary>
        /// Direction of the last header-click sort, applied again after rebinding.
        /// </summary>
        private ListSortDirection m_objSortDirection;
        /// <summary>
        /// Becomes true after the first header-click sort. Until then, rebinding leaves the row
        /// order as the data source gives it.
        /// </summary>
        private bool m_bIsSortApply = false;
        /// <summary>
        /// FormAndProcessRequest builds this and ProcessFunctionAsync passes it to RaiseBaseEvent,
        /// so a request must be formed before the async work runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Maps each row's Key to its index value from the previous data set. It is rebuilt at the
        /// start of every ProcessFunctionAsync, before new data replaces the table.
        /// </summary>
        Hashtable m_objKeyValueHash = new Hashtable();
        /// <summary>
        /// Table 0 holds the rows and table 1, when present, holds MaxTimeStamp. The worker path
        /// and the UI-thread callback both lock on it.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Colours for cells whose value rose or fell; visual settings and SetVisualSetting replace
        /// them.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        /// <summary>
        /// Tick colours in effect when the visual settings dialog opened. FillSettingStructure
        /// captures them so that SetGridColor can find the cells still painted with them.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        /// <summary>
        /// Text colour that SetGridColor gives to change and value cells carrying neither old tick
        /// colour.
        /// </summary>
        private Color m_RowForeColor;
        private CUIVisualSettings m_objUIVisualSettings;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Last size worked out by the zoom buttons, as a whole number of points.
        /// </summary>
        private int m_nCurrentFont;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        
        public FrmDhakaStockExchange()
        {
            try
            {
                // InitializeComponent must run first, because the following lines size the form
                // and read the grid it creates.
                InitializeComponent();
                // The width and height come from base-class fields, so every window of this kind
                // opens at the same configured size.
                this.Size = new Size(this.m_nWidth, m_nHeight);
                SetGridProperties(this.m_dgvGridView, true);
                // Records the grid's starting Y position after docking has placed it.
                this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                SetUIChartAndMarketWatchProperties(true, false,false, false);
                // Starting size for the Title toggle, used until Load or the context menu records
                // a newer one. A failure anywhere in the constructor is logged, not thrown, so the
                // form is still created.
                base_WindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "FrmDhakaStockExchange()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Returns the same fixed text used as m_strFormName and as the error-log source name.
        /// </summary>
        public string GetWindowName()
        {
            return "FrmDhakaStockExchange";
        }

        /// <summary>
        /// For a freshly opened window, SetAttributes does the whole setup and sends the first
        /// request. When a saved workspace is being restored and the window was maximized, the
        /// restore size and location become the defaults, so Restore later returns the form there.
        /// </summary>
        private void FrmDhakaStockExchange_Load(object sender, EventArgs e)
        {
            try
            {
                // Tells the grid VisibleChanged handler to skip the request that this setup path
                // already sends.
                base_FormLoad = true;
                base_WindowSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // Cleared on every load, so any later logic treats the window as opened normally.
                this.CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "FrmDhakaStockExchange_Load()", ex.Message, (short)1);            
            }
        }

        /// <summary>
        /// Builds the request for this report and starts the async cycle. The request travels
        /// through the m_stRequestStructure field, not through a return value.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                int l_nClientId = -1;
                int l_nMarketSegmentId = 0;
                int l_nContract = 0;
                int l_nConsolidatespecified = 0;
                int l_nIndexOrInstPrice = 1;
                
                // Segment and instrument type; CreateChartKey puts the same two enum values at the
                // start of every row key.
                l_nMarketSegmentId = (int)eTABLEOBJECT.TABLEOBJECT_BDS;
                l_nContract = (int)eBDSPRICE1.BDSPRICE1_INDEX;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16((int)(WebServiceConstant.MsgCode.TERMINAL_DSE_INFO));
                m_stRequestStructure.l_nSegmentId = l_nMarketSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nContract;

                // Produces text of the form "|a=0|b=-1|c=T|d=1|", where a to d are the integer
                // values of the four BDSPRICE1indices members and T is m_nLastUpdateTime. On the
                // first request T is -1; after data arrives it is the last MaxTimeStamp. The text
                // is sent as ASCII bytes.
                string l_strFilterStructure = "|" + ((int)BDSPRICE1indices.BDSPRICE1_CONSOLIDATESPECIFIED) + "=" + l_nConsolidatespecified + '|' + ((int)BDSPRICE1indices.BDSPRICE1_CLIENTID) + "=" + l_nClientId + '|' + ((int)BDSPRICE1indices.BDSPRICE1_MSGTIMESTAMP) + "=" + m_nLastUpdateTime + '|' + ((int)BDSPRICE1indices.BDSPRICE1_INDEXORINSTRPRICE) + "=" + l_nIndexOrInstPrice + '|';
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterStructure);
                // Must come after the structure is complete, because the worker reads the field as
                // soon as the async process starts.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "FormAndProcessRequest()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// StartAsyncProcess takes no arguments. ProcessFunctionAsync reads the request from
        /// m_stRequestStructure, which FormAndProcessRequest has already filled.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "ProcessWebRequest()", ex.Message, (short)1);   
            }
        }
        
        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys even while the grid has
        /// focus. Escape closes the form. Ctrl with plus or minus, from the keypad or the main row,
        /// calls the zoom handlers, so the same size limits apply.
        /// </summary>
        private void FrmDhakaStockExchange_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "FrmDhakaStockExchange_KeyDown()", ex.Message, (short)1);
            }
        }

        private void StartRefreshTimer()
        {
        }

        public void FrmDhakaStockExchange_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the grid's columns from the first m_nNoOfSelectedColumns entries of the
        /// profile. Existing columns, their widths and any sort glyphs are discarded.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clearing first leaves only the profile's columns. With AutoGenerateColumns off,
                // binding a table later does not add back the table columns the profile leaves
                // out.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The name bytes become both the column Name and its DataPropertyName, so a
                    // profile column shows data only when its name matches a DataTable column,
                    // such as "IndexName". The display-name bytes become the header text.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // With Programmatic mode, header clicks do not sort by themselves;
                    // m_dgvGridView_CellClick calls Sort with the direction it works out.
                    if (!this.m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                // During a workspace restore, the helper columns are appended to both the grid and
                // the profile at slot n, and n is incremented each time. With 10 selected columns,
                // Key goes into slot 10 and SymbolForChart into slot 11, and the count becomes 12.
                // The attribute array must therefore have room beyond the selected columns.
                if (this.m_bCheckWorkSpaceLoad)
                {
                    if (!this.m_dgvGridView.Columns.Contains("Key"))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("Key");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)TERMINAL_COLUMNS_IDS.TERMINAL_COLUMN_KEY;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("Key");                        
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        this.m_dgvGridView.Columns.Add("Key", "Key");
                        this.m_dgvGridView.Columns["Key"].DataPropertyName = "Key";
                    }
                    if (!this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        this.m_dgvGridView.Columns.Add("SymbolForChart", "SymbolForChart");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("SymbolForChart");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)TERMINAL_COLUMNS_IDS.TERMINAL_COLUMN_SYMBOL_FOR_CHART;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("SymbolForChart");                        
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        this.m_dgvGridView.Columns["SymbolForChart"].DataPropertyName = "SymbolForChart";
                    }
                }                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "UpdateColumnProfileInGridView()", ex.Message, (short)1);
            }            
        }
       
        /// <summary>
        /// Checked detaches the window from its MDI parent and floats it. Unchecked puts back the
        /// saved location and asks FloatChildWindow to dock it again. SetAttributes sets Checked
        /// from m_bIsFloatWindow, and that calls this handler only when the value actually changes.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // Saved before leaving the MDI parent so that unchecking puts the form back
                    // where it was.
                    base_FloatLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = base_FloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Hiding the title clears the caption and control box; showing it restores the caption
        /// from Tag. Tag holds "Latest Price Report", plus the LUT suffix once data has arrived.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    // Tag must already be set, which SetAttributes and CallBackOnMainThread both
                    // do.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Restores the size captured when the context menu last opened, so toggling the
                // title bar does not leave the form at a different size.
                this.Size = base_WindowSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (short)1);   
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the zoom-button panel and records the state in base_HeaderVisible
                // so SetAttributes can apply it again.
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    this.m_PanelHeader.Visible = true;
                    base_HeaderVisible = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    base_HeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (short)1);
            }
        }

        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Takes a snapshot of the live grid layout (order and widths) into
                // m_objColumnInfo, so the dialog starts from what the user currently sees.
                CUIColumnInfo l_objDummyColumnInfo = new CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref l_objDummyColumnInfo);
                this.m_objColumnInfo = l_objDummyColumnInfo;
                CUIColumnInfo l_objColumnInfoDefaults = new CUIColumnInfo();
                // Default columns for this form are looked up by its Name and given to the dialog
                // next to the current profile.
                this.ReturnDefaultProfile(ref l_objColumnInfoDefaults, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfoDefaults, this.m_objColumnInfo);
                // When the user applies the selection, the dialog raises this event and
                // m_objFrmUISelectFields_m_eventApplySelectFields rebuilds the grid.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here once the modal loop returns.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_MenuItemSelectFields_Click()", ex.Message, (short)1);   
            }
        }

        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Saves the current grid layout as this form's column profile under its Name. The
                // designer hides this menu item.
                CUIColumnInfo l_objDummyColumnInfo = new CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref l_objDummyColumnInfo);
                this.m_objColumnInfo = l_objDummyColumnInfo;
                this.WriteXmlUISettings(this.Name, this.m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)1);   
            }
        }

        /// <summary>
        /// Applies a profile chosen in the Select Fields dialog. It rebuilds the columns, forgets a
        /// sort column that no longer exists, rebinds any existing rows, hides the helper columns
        /// and sorts again.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(this.m_objColumnInfo);
                // Without this, the sort step below would look for a column that is gone.
                if (!this.m_dgvGridView.Columns.Contains(this.m_strSortColName))
                {
                    m_strSortColName = "";
                }
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // The copy is a new DataSet holding the same data. Setting DataSource to null
                    // and back to its table makes the grid bind against the new column set.
                    m_objDataSet = this.m_objDataSet.Copy();
                    this.m_dgvGridView.DataSource = null;
                    this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                    if (this.m_dgvGridView.Columns.Contains("Key"))
                    {
                        this.m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    // Rebinding loses the grid's sort, so the last header-click sort is applied
                    // again when its column survived.
                    if (m_bIsSortApply == true && this.m_dgvGridView.Columns.Count > 0 && m_strSortColName != "" && this.m_dgvGridView.Columns.Contains(m_strSortColName))
                    {
                        this.m_dgvGridView.Sort(this.m_dgvGridView.Columns[this.m_strSortColName], m_objSortDirection);
                    }
                }
                else
                {
                    // With no rows, only the helper columns are hidden, in case the new profile
                    // includes them.
                    if (this.m_dgvGridView.Columns.Contains("Key"))
                    {
                        this.m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)1);

            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the grid through the base CSV/Excel helper, passing the report title and
                // its menu-path text for the sheet heading.
                OpenExcelForCsvvString(this.m_dgvGridView, this, "Latest Price Report", "Equity >>Dhaka Stock Exchange>>Latest price report ", "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)1);                
            }
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dgvGridView != null)
                {
                    // FillSettingStructure seeds the dialog with the current look. The dialog
                    // calls m_objVisualSettings_SetNewVisualSettings, which applies the result and
                    // closes it; the form is disposed after ShowDialog returns.
                    this.m_objVisualSettings = new CFrmUIVisualSettings();
                    this.m_objVisualSettings.Owner = this;
                    this.m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    this.m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                    this.m_objVisualSettings.TopMost = true;
                    this.m_objVisualSettings.ShowDialog();
                    this.m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Applies stored visual settings during SetAttributes. Unlike the dialog callback, it
        /// falls back to defaults for label colours and font that were never set.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // The even-row colour is also used for the grid background, so the empty area
                // below the last row matches the rows.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_CurrentFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_CurrentFont;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                //setting the default color of the label textbox
                if (f_objVisualSettings.m_stLblBackColor != Color.Empty)
                {
                    // Color.Empty means the label colour was never set, so the market-watch
                    // default constant is used. The fore colour and the LostFocus handler follow
                    // the same rule.
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor != Color.Empty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A null font name or a size of 0 means no label font was saved. The fallback is
                // Tahoma 12 with FontStyle 1, which is Bold — the same font the designer gives the
                // label.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_LabelDefaultFont = new Font("Tahoma", (float)Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));

                    m_TxtBoxLabel.Font = l_LabelDefaultFont;
                }
                else
                {
                    Font l_LblCurrentFonts = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_LblCurrentFonts;
                }
                //Added if condition to check for valid values of column color object
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    // Header colours change only when a value was saved; empty values keep the
                    // current header look.
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The text box height follows its font size, so the panel is resized to match and
                // a larger label font is not cut off.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "SetVisualSetting()", ex.Message, (short)1);
            }
        }

        //Fill setting structure object from here and return colors
        private CVisualSettingStructure FillSettingStructure()
        {
            // Returns the structure even if a read fails partway; any fields not yet read keep
            // their defaults, and the error is logged.
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;

                l_objVisualSettings.m_strFontName = this.m_dgvGridView.Font.Name;
                // The size is taken from DefaultCellStyle, which the zoom buttons change, while
                // the name and style come from the grid's Font. The dialog therefore shows the
                // zoomed size.
                l_objVisualSettings.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = this.m_dgvGridView.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = this.m_dgvGridView.GridColor;
                l_objVisualSettings.m_stColorDownTick = m_DownTickColor;
                l_objVisualSettings.m_stColorUpTick = m_UpTickColor;
                // Each time the dialog opens, the current tick colours are recorded as the old
                // ones, so SetGridColor can repaint cells coloured before the change.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;

                l_objVisualSettings.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_objVisualSettings.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "FillSettingStructure()", ex.Message, (short)1);                
            }
            return l_objVisualSettings;
        }
        //Do the settings for new visual setting
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies what the dialog returned. It sets the row, grid, header and label looks,
            // replaces the tick colours, repaints coloured cells, stores the settings for the
            // workspace, closes the dialog and optionally saves.
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;

                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The same font goes to the grid, its cells and its headers, so any size set by
                // the zoom buttons is replaced by the chosen size.
                Font l_CurrentFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_CurrentFont;
                this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //setting the color of the label textbox
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Runs after the new tick colours are stored, so cells painted with the old
                // colours switch to the new ones.
                SetGridColor();
                // The zoom handlers and the label LostFocus handler read these stored settings
                // later.
                this.m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                // Written under the form's Name only when the dialog asked to save; otherwise the
                // change lasts for this session and the workspace.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built. The header and title both come
                // from Tag.
                this.Refresh();
                string l_strHeader = this.Tag.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strHeader);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {                    
                // Same as preview but sends the grid straight to the printer, with Tag as title
                // and header.
                string l_strHeader = this.Tag.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strHeader);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemPrint_Click()", ex.Message, (short)1);   
            }
        }

        /// <summary>
        /// Export is enabled only when all three hold: the user has the equity latest-price-report
        /// privilege (0 means not allowed, checked first), the grid has rows, and the ExportToExcel
        /// flag is on. MouseDown also calls this with null arguments, so it must not use its
        /// parameters.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)eMessages.MSG_CATEGORY_EQUITY, (int)eMessages.MSG_EQUITY_LATEST_PRICE_REPORT) == 0)
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                // Records the size that the Title toggle restores.
                this.base_WindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ContextMenuStrip_Opening()", ex.Message, (short)1);   
            }
        }

        /// <summary>
        /// Adds 2 points to the cell and header fonts, keeping the grid Font's name and style, and
        /// stores the new size in the workspace settings so a save keeps it.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds to the nearest whole number, with halves going to the
                // even one: 8.25 becomes 8 and 10.5 becomes 10.
                this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Only sizes of 20 or less grow, so the largest reachable size is 22. From 8 it
                // goes to 10; at 21 nothing changes.
                if (this.m_nCurrentFont <= 20)
                {
                    this.m_nCurrentFont += 2;
                    this.m_dgvGridView.DefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, this.m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font =  new Font(this.m_dgvGridView.Font.Name, this.m_nCurrentFont, this.m_dgvGridView.Font.Style); 

                    if (this.m_objVisualSettingWorkSpace != null)
                    {
                        this.m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;                        
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_btnZoomIn_Click()", ex.Message, (short)1);   
            }
        }

        /// <summary>
        /// Takes 2 points off the cell and header fonts and stores the new size in the workspace
        /// settings.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Only sizes of 10 or more shrink, so the smallest reachable size is 8. From 11 it
                // goes to 9; at 9 nothing changes.
                if (this.m_nCurrentFont >= 10)
                {
                    this.m_nCurrentFont -= 2;
                    this.m_dgvGridView.DefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, this.m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, this.m_nCurrentFont, this.m_dgvGridView.Font.Style);   

                    if (this.m_objVisualSettingWorkSpace != null)
                    {
                        this.m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;                        
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_btnZoomOut_Click()", ex.Message, (short)1);   
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is stored in the profile slot at the column's display position, not its
            // collection index. The profile has to follow display order, which
            // m_dgvGridView_ColumnDisplayIndexChanged keeps by taking a new snapshot.
            this.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the header panel or the grid raises this child window above the others.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_PanelHeader_MouseUp()", ex.Message, (short)1);   
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_dgvGridView_MouseUp()", ex.Message, (short)1);   
            }
        }       
       
        /// <summary>
        /// Applies a scroll-bar mode to the grid, stores it in the base ScrollBars property, and
        /// leaves exactly one of the four menu items checked.
        /// </summary>
        private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every drop-down item under ScrollBars is a ToolStripMenuItem, so the cast in the
                // loop holds. Clearing all four first means only the matching one ends up checked.
                foreach (ToolStripMenuItem l_ToolStripMenuItem in this.m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_ToolStripMenuItem.Checked = false;
                }
                // SetAttributes passes this property back in, so a restored workspace gets the
                // same mode and check mark.
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "SetScrollBars()", ex.Message, (short)1);   
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the four scroll-bar items passes its own mode to SetScrollBars, which
                // also moves the check mark.
                SetScrollBars(System.Windows.Forms.ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)1);   
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)1);   
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)1);  
            }

        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)1);   
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Takes a new profile snapshot after a column is dragged, so the profile order
                // matches the display order that ColumnWidthChanged relies on.
                CUIColumnInfo l_objDummyColumnInfo = new CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref l_objDummyColumnInfo);
                this.m_objColumnInfo = l_objDummyColumnInfo;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)1);
            }
        }


        /// <summary>
        /// Main setup, run on a normal load. The order matters: Tag and columns first, then menu
        /// states, visual settings, the first request, scroll bars and finally the label.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Set before anything that reads Tag, such as the Title toggle and printing.
                this.Tag = "Latest Price Report";
                // A restored workspace may already supply a profile; otherwise it is read from the
                // web settings by form Name.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // -1 is the timestamp sent before any MaxTimeStamp has been received.
                this.m_nLastUpdateTime = -1;
                StartRefreshTimer();
                this.ContextMenuStrip = this.m_ContextMenuStrip;
                // Setting Checked calls the CheckedChanged handlers only when the value differs,
                // which applies the saved header, title and float states.
                this.m_ToolStripMenuItemHeader.Checked = base_HeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // When workspace visual settings exist, the stored m_objVisualSettingWorkSpace is
                // applied. Otherwise settings are read by form Name and kept as the workspace
                // copy, which the label LostFocus handler needs to be non-null.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettings);
                }
                else
                {

                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Sent after the columns exist, so the first bind in CallBackOnMainThread finds
                // the profile columns.
                FormAndProcessRequest();
                SetScrollBars(ScrollBars);
                // Setting the text calls m_TxtBoxLabel_TextChanged, which writes the same value
                // back to m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "SetAttributes()", ex.Message, (short)1);                
            }
        }

        //For showing Label
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the label panel and records the state for SetAttributes.
                if (m_ToolStripMenuItemLabel.Checked == true)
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
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)1);   
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The label upper-cases what is typed (CharacterCasing.Upper in the designer), so
                // the placeholder is compared in upper case. It is selected so typing replaces it,
                // and the box switches to menu colours while being edited.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_TxtBoxLabel_MouseDown()", ex.Message, (short)1);   
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel, which ends editing and calls LostFocus to
                // restore the colours. Any other key first clears the placeholder, so the key
                // lands in an empty box.
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_TxtBoxLabel_KeyDown()", ex.Message, (short)1);   
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps m_strLabel in step with the text, so SetAttributes can put it back.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_TxtBoxLabel_TextChanged()", ex.Message, (short)1);   
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the colours used outside editing from the workspace settings, falling
                // back to the defaults for Empty. If the workspace settings are null, the error is
                // logged and the editing colours stay.
                m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_TxtBoxLabel_LostFocus()", ex.Message, (short)1);   
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the base copy event with this window as the object; the cut item below
                // works the same way with the cut event.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Records the minimized state and clears the maximized one, which the Restore handler
            // reads.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // After this handler, m_bMinimize is false, m_bMaximize is true and Maximise(this) has
            // been called.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // Three cases. During a workspace restore, the form goes to its default size and
            // location and the flag is cleared. When not maximized but minimized, it is maximized
            // through Maximise. When maximized, the saved restore size and location are applied
            // and the flag is cleared.
            if (this.m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                this.m_bCheckWorkSpaceLoad = false;
            }
            else if (!m_bMaximize)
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Needs at least one row and more than two columns, because the hidden Key and
            // SymbolForChart columns count toward the total.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
            {
                return;
            }

            string l_strKey = "";
            string l_strSymbolForChart = "";
            string l_strSymbolForCompactChart = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {

                // Uses the first selected cell's row; a right-click selects the cell under the
                // cursor, so this is normally the row the menu opened on.
                int RowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;

                // Missing values leave the key or symbol as an empty string, which is still passed
                // on.
                if (this.m_dgvGridView.Rows[RowIndex].Cells["Key"].Value != null && this.m_dgvGridView.Rows[RowIndex].Cells["Key"].Value != "")
                {
                    l_strKey = this.m_dgvGridView.Rows[RowIndex].Cells["Key"].Value.ToString();
                }
                if (this.m_dgvGridView.Rows[RowIndex].Cells["SymbolForChart"].Value != null && this.m_dgvGridView.Rows[RowIndex].Cells["SymbolForChart"].Value != "")
                {
                    l_strSymbolForChart = this.m_dgvGridView.Rows[RowIndex].Cells["SymbolForChart"].Value.ToString();
                }

                l_strSymbolForCompactChart = l_strSymbolForChart;
                // Sends the message type 2 and the "CompactChart" view along with the row's key
                // and symbol.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSymbolForCompactChart);
            }
        }

        /// <summary>
        /// Adds and fills the Key and SymbolForChart columns and tidies each row. The lock is
        /// re-entrant on the same thread, so calling this from inside ProcessFunctionAsync's lock
        /// does not block.
        /// </summary>
        private void CreateChartKey()
        {
            lock (this.m_objDataSet)
            {
                try
                {
                    int l_nSeriesType;
                    int l_nRegionCode = 0;
                    string IndexSymbol = "";
                    string Indexnm = "";
                    string PassKey = "";
                    l_nSeriesType = 0;
                    m_objArrayKeyCollection.Clear();
                    // Callers only reach this when the data set has at least one table. An empty
                    // table 0 leaves the key list empty and the columns unchanged.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The added columns are string columns, so their values go through
                        // ToString when read.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            // SymbolForChart is copied from IndexName before the whitespace
                            // clean-up below, so the chart symbol keeps the original spacing.
                            if (m_objDataSet.Tables[0].Columns.Contains("IndexName"))
                            {
                                Indexnm = m_objDataSet.Tables[0].Rows[i]["IndexName"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = Indexnm;
                            }
                            // These locals are declared outside the loop and only assigned when
                            // their column exists, so missing columns give 0, 0 and an empty
                            // symbol for every row.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                l_nSeriesType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_REGION_CODE))
                            {
                                l_nRegionCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_REGION_CODE]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINDEX_SYMBOL))
                            {
                                IndexSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINDEX_SYMBOL]);
                            }

                            // Builds text like "A|B|3|7|SYM", where A and B are the integer values
                            // of the two enum members, 3 is the region code, 7 the series type and
                            // SYM the index symbol. The request's segment and instrument type use
                            // the same A and B.
                            PassKey = Convert.ToString((int)eTABLEOBJECT.TABLEOBJECT_BDS) + '|' + ((int)eBDSPRICE1.BDSPRICE1_INDEX).ToString() + '|' + l_nRegionCode.ToString() + '|' + l_nSeriesType.ToString() + '|' + IndexSymbol;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = PassKey;
                            m_objArrayKeyCollection.Add(PassKey);
                            // Squeezes runs of spaces in IndexName: "X  Y" splits into X, empty
                            // and Y, and becomes "X Y " with one trailing space. This line reads
                            // IndexName even when that column is absent, in which case the
                            // exception ends the pass and is logged.
                            string[] l_strArrIndex = Convert.ToString(this.m_objDataSet.Tables[0].Rows[i]["IndexName"]).Split(new char[] { ' ' });
                            StringBuilder l_objindex = new StringBuilder();
                            for (int l_nIndex = 0; l_nIndex < l_strArrIndex.Length; l_nIndex++)
                            {
                                if (l_strArrIndex[l_nIndex] != "")
                                {
                                    l_objindex.Append(l_strArrIndex[l_nIndex] + " ");
                                }
                            }
                            m_objDataSet.Tables[0].Rows[i]["IndexName"] = Convert.ToString(l_objindex);
                            // Every cell that converts to decimal zero, including text "0",
                            // becomes DBNull so the grid shows it blank. Cells that do not
                            // convert, such as the Key text, throw, are skipped silently and keep
                            // their values.
                            for (int l_nCounter = 0; l_nCounter < m_objDataSet.Tables[0].Columns.Count; l_nCounter++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][l_nCounter]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][l_nCounter] = DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("FrmDhakaStockExchange", "CreateChartKey()", ex.Message, (short)1);
                }
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Updates the Export item's state before the menu appears; null arguments are
                    // passed because that handler does not use them.
                    m_ContextMenuStrip_Opening(null, null);
                    // select the row 
                    DataGridView.HitTestInfo l_nHittest;
                    // A negative row or column index means the click hit a header or empty space.
                    // Otherwise the cell under the cursor is selected, so Chart acts on that row.
                    l_nHittest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_nHittest.RowIndex >= 0 && l_nHittest.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView[l_nHittest.ColumnIndex, l_nHittest.RowIndex].Selected = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_dgvGridView_MouseDown()", ex.Message, (short)1);
            }
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Runs for every data cell painted and sets the colours of the three watched cells
                // in that row. The styles stay on the cells, which SetGridColor later checks.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // For Index Change 
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_CHANGE) && this.m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Value != DBNull.Value)
                    {
                        // Positive changes get the up colour and negative ones the down colour.
                        // Zero leaves whatever colour the cell already had.
                        if (Convert.ToDouble(this.m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Value) > 0)
                        {
                            this.m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Style.ForeColor = this.m_UpTickColor;
                        }
                        else
                            if (Convert.ToDouble(this.m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Value) < 0)
                            {
                                this.m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Style.ForeColor = this.m_DownTickColor;
                            }
                    }
                    //For Index PercentChange//
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_PERCENTCHANGE) && this.m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Value != DBNull.Value)
                    {
                        if (Convert.ToDouble(this.m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Value) > 0)
                        {
                            this.m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Style.ForeColor = this.m_UpTickColor;
                        }
                        else
                            if (Convert.ToDouble(this.m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Value) < 0)
                            {
                                this.m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Style.ForeColor = this.m_DownTickColor;
                            }
                    }
                    // The index value is compared with the value saved for the same Key before the
                    // last refresh. With 5010 now and 5000 saved, it gets the up colour; with
                    // equal values it gets the default row colour. Rows whose Key is new, or whose
                    // values are DBNull, are left alone.
                    if (this.m_dgvGridView.Columns.Contains("Key") && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_VALUE) && this.m_dgvGridView["Key", e.RowIndex].Value != DBNull.Value &&
                        this.m_objKeyValueHash.ContainsKey(this.m_dgvGridView["Key", e.RowIndex].Value) && this.m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Value != DBNull.Value)
                    {
                        if (Convert.ToDouble(this.m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Value) > Convert.ToDouble(m_objKeyValueHash[this.m_dgvGridView["Key", e.RowIndex].Value]))
                        {
                            this.m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (Convert.ToDouble(this.m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Value) < Convert.ToDouble(m_objKeyValueHash[this.m_dgvGridView["Key", e.RowIndex].Value]))
                        {
                            this.m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Style.ForeColor = this.m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "m_dgvGridView_MouseDown()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Repaints cells after a visual-settings change. In every row, each watched column's cell
        /// gets the new up colour if it carried the old up colour, the new down colour if it
        /// carried the old down colour, and otherwise m_RowForeColor. For example, a cell in the
        /// old up colour moves to the new up colour.
        /// </summary>
        private void SetGridColor()
        {
            try
            {
                for (int l_nCounter = 0; l_nCounter < m_dgvGridView.Rows.Count; l_nCounter++)
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_CHANGE) == true)
                    {
                        if (this.m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, l_nCounter].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, l_nCounter].Style.ForeColor = m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, l_nCounter].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, l_nCounter].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, l_nCounter].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_PERCENTCHANGE) == true)
                    {
                        if (this.m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, l_nCounter].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, l_nCounter].Style.ForeColor = m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, l_nCounter].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, l_nCounter].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, l_nCounter].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_VALUE) == true)
                    {
                        if (this.m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, l_nCounter].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, l_nCounter].Style.ForeColor = m_UpTickColor;
                        }
                        else
                            if (this.m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, l_nCounter].Style.ForeColor)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, l_nCounter].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, l_nCounter].Style.ForeColor = this.m_RowForeColor;
                            }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("FrmDhakaStockExchange", "SetGridColor()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Runs through StartAsyncProcess under the data-set lock. It saves the current values by
        /// Key, lets RaiseBaseEvent refill m_objDataSet by reference using m_stRequestStructure,
        /// then adds keys and tidies the new rows with CreateChartKey.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                // The save happens before the refresh, so after it m_objKeyValueHash holds the
                // previous values that CellPainting compares against.
                m_objKeyValueHash.Clear();
                // The first run has no Key column yet, so the saved map stays empty and no value
                // cell gets a tick colour on the first load.
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Columns.Count != 0 && m_objDataSet.Tables[0].Columns.Contains("Key"))
                {
                    for (int l_nCounter = 0; l_nCounter < m_objDataSet.Tables[0].Rows.Count; l_nCounter++)
                    {
                        // If two rows share a Key, the first row's value is kept.
                        if (!m_objKeyValueHash.ContainsKey(m_objDataSet.Tables[0].Rows[l_nCounter]["Key"]))
                        {
                            m_objKeyValueHash.Add(m_objDataSet.Tables[0].Rows[l_nCounter]["Key"], m_objDataSet.Tables[0].Rows[l_nCounter][TERMINAL_COLUMN_INDEX_VALUE]);
                        }
                    }
                }
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    CreateChartKey();
                }
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            // Setting DataSource to null and back to the table forces a full
                            // rebind to the refreshed data.
                            this.m_dgvGridView.DataSource = null;
                            this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                            if (this.m_dgvGridView.Columns.Contains("Key"))
                            {
                                this.m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                        }
                        // A second table carries MaxTimeStamp in its first row. A non-empty value
                        // becomes m_nLastUpdateTime, which the next request sends in its filter.
                        if (this.m_objDataSet.Tables.Count > 1)
                        {
                            if (this.m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (this.m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                {
                                    if (this.m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != DBNull.Value && Convert.ToString(this.m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                                    {
                                        this.m_nLastUpdateTime = Convert.ToInt32(this.m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                }
                            }
                        }
                    }
                    // The timestamp is counted in seconds from 1 January 1980 at midnight: 86400
                    // shows as "02-January-1980 00:00", and the starting -1 shows as
                    // "31-December-1979 23:59".
                    if (this.IsTitleVisible)
                    {
                        DateTime EpochTime = new DateTime(1980, 1, 1, 0, 0, 0);
                        string l_strLastUpdateTime = EpochTime.AddSeconds(this.m_nLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                        // The " IST" suffix is added only when that time-zone offset constant is
                        // zero.
                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                        {
                            l_strLastUpdateTime = l_strLastUpdateTime + " IST";
                        }
                        this.m_strLastUpdateTime = l_strLastUpdateTime;
                        // Tag gets the same text, so the Title toggle and printing use the latest
                        // time.
                        this.Text = "Latest Price Report" + ( "   LUT : " + l_strLastUpdateTime);
                        this.Tag = "Latest Price Report" + ( "   LUT : " + l_strLastUpdateTime);
                    }
                }

                // m_PanelFront is hidden once data has been bound.
                m_PanelFront.Visible = false;
                // Rebinding dropped the sort, so the last header-click sort is applied again if
                // its column still exists.
                if (m_bIsSortApply == true && this.m_dgvGridView.Columns.Count > 0 && m_strSortColName != "" && this.m_dgvGridView.Columns.Contains(m_strSortColName))
                {
                    this.m_dgvGridView.Sort(this.m_dgvGridView.Columns[this.m_strSortColName], m_objSortDirection);
                }                
            }
            catch (Exception)
            {
                // Unlike the other handlers, this one passes exceptions on to its caller instead
                // of logging them.
                throw;
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only header clicks sort (row index -1). For example, a first click on a column sorts
            // ascending, a second descending, a third ascending again, and clicking another column
            // starts over at ascending.
            if (e.ColumnIndex > -1 && e.RowIndex == -1)
            {
                m_objSortDirection = ListSortDirection.Ascending;
                if (m_strSortColName != this.m_dgvGridView.Columns[e.ColumnIndex].Name)
                {
                    this.m_nClickCount = 0;
                }
                this.m_strSortColName = this.m_dgvGridView.Columns[e.ColumnIndex].Name;
                this.m_nClickCount++;
                if (this.m_nClickCount % 2 == 0)
                {
                    this.m_objSortDirection = ListSortDirection.Descending;
                }
                this.m_dgvGridView.Sort(this.m_dgvGridView.Columns[e.ColumnIndex], m_objSortDirection);
                this.m_bIsSortApply = true;
            }
        }

        private void m_dgvGridView_VisibleChanged(object sender, EventArgs e)
        {
            // Checks the form's Visible, not the grid's. The change right after Load is skipped
            // because SetAttributes has already sent a request. Later, when the grid's visibility
            // changes while the form is visible, a fresh request is sent.
            if (this.Visible == true && base_FormLoad == false)
            {
                FormAndProcessRequest();
            }
            base_FormLoad = false;
        }
    }
}
