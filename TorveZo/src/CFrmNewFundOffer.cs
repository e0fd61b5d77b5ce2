/*
 * Shows new-fund-offer records for mutual funds in a grid window, with each fund's rows grouped
 * under an inserted title row. FormAndProcessRequest fills m_stRequestStructure and calls the base
 * StartAsyncProcess. ProcessFunctionAsync fills table 0 of m_objDataSet through RaiseBaseEvent,
 * inserts the title rows, formats three date columns and blanks zeros; CallBackOnMainThread then
 * binds that table to the grid, and both overrides lock m_objDataSet. Column layout comes from a
 * CUIColumnInfo profile and look from a CVisualSettingStructure, each read from stored settings or
 * supplied by a workspace when SetAttributes runs on load. Double-clicking a scheme name opens a
 * detail dialog built from that row's fields.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
namespace TorveZo
{
    public partial class CFrmNewFundOffer :frmUIBaseAsync
    {

        # region static members

        #region CFrmNewFundOffer
        /// <summary>
        /// Sizes the window from the inherited m_nWidth and m_nHeight, replacing the designer's
        /// ClientSize. It then records the grid's starting Y position and the current size in
        /// inherited fields; the Title toggle later reapplies m_objWindowTitleSize.
        /// </summary>
        public CFrmNewFundOffer()
        {
            InitializeComponent();
            this.Size = new Size(m_nWidth, m_nHeight);
            base.SetGridProperties(m_dgvGridView, false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = this.Size;
        }
        #endregion
        /// <summary>
        /// Holds a fixed form name; GetWindowName returns the same literal and does not read this
        /// field.
        /// </summary>
        public string m_strFormName = "CFrmNewFundOffer";
        #region GetWindowName
        /// <summary>
        /// Returns a constant identifier for this window type, independent of this.Name and of the
        /// title text.
        /// </summary>
        public  string   GetWindowName()
        {
            return "CFrmNewFundOffer";
        }
        #endregion
        #endregion
        #region private method

        #region m_ToolStripMenuItemFloat_CheckedChanged
        /// <summary>
        /// Float toggle. When checked, the docked location is saved and MdiParent is cleared before
        /// FloatChildWindow(true) runs, so the form is already top-level. When unchecked, the saved
        /// location is put back first. SetAttributes writes m_bIsFloatWindow back into this item,
        /// so restoring a workspace re-enters this handler.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);

            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);

            }
        }
        #endregion

        #region m_ToolStripMenuItemTitle_CheckedChanged
        /// <summary>
        /// Title toggle. The title text comes from Tag, so it shows whatever Tag last held:
        /// SetAttributes and CallBackOnMainThread set Tag to the window name, but CellDoubleClick
        /// overwrites it with the clicked scheme name.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Reapplies the size captured on load, or the last time the context menu opened, after
            // ControlBox and Text are changed, so toggling the title keeps that window size.
            this.Size = m_objWindowTitleSize;
        }
        #endregion

        #region FormAndProcessRequest
        /// <summary>
        /// Builds the one request this window sends and starts the async work. ProcessFunctionAsync
        /// later passes the field m_stRequestStructure, not any argument, to RaiseBaseEvent, so the
        /// field must be assigned before StartAsyncProcess runs. User id and key are left null.
        /// </summary>
        public void FormAndProcessRequest()
        {
            short l_nSegmentId  = 28;
            short l_nInstrumentType  = 1;
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            // The message code enum value is narrowed to short with Convert.ToInt16, which throws
            // if it lies outside the short range.
            m_stRequestStructure.l_nMsgCode =  System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_NEW_FUND_OFFER);

            m_stRequestStructure.l_nSegmentId = l_nSegmentId;
            m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
            // The filter is pipe-delimited text: if the category constant converts to k, the
            // string is "|k=15|". The closing '|' is a char appended to the string.
            string l_strFilterCriteria = "|" + System.Convert.ToInt16 (WebServiceConstant.FilterCriteria.TERMINAL_MF_SCHEME_CATEGORY)
                                            + "=" + 15 + '|';
            // Sent as ASCII bytes, so the filter must contain only ASCII characters.
            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);

            ProcessWebRequest(this, m_stRequestStructure);
        }
        #endregion

        #region ProcessWebRequest
        /// <summary>
        /// Both parameters are ignored; the work that StartAsyncProcess begins reads
        /// m_stRequestStructure. Any exception from starting that work is swallowed, so a failed
        /// start shows no message and the grid keeps its previous content.
        /// </summary>
        void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                //Now process this function on a separate thread function
                base.StartAsyncProcess();            
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region m_dgvGridView_ColumnHeaderMouseClick
        private void m_dgvGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_bIsSortingAllowed == false)
            {
                return;
            }
        }
        #endregion

        #region SetZeroToBlank
        /// <summary>
        /// Turns every cell whose value converts to decimal 0 into DBNull, so it shows blank. Text
        /// or empty cells fail the conversion, and those are skipped by the empty catch. The outer
        /// bound is the row count of table 0, which holds the cells written.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                {
                    try
                    {
                        // String cells also go through Convert.ToDecimal, so a text cell "0" or
                        // "0.00" converts to 0 and is blanked. A text cell such as a fund name
                        // throws and is kept.
                        if (System.Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0 )
                        {
                            m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion

        #region StartRefreshTimer
        /// <summary>
        /// Starts a 90000 ms (90 second) timer that re-sends the request on every tick. Each call
        /// adds another Tick subscription, so this is meant to be called once per form.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = System.Convert.ToInt32(90000L);
            m_objRefreshTimer.Start();
        }
        #endregion

        #region m_objRefreshTimer_Tick
        /// <summary>
        /// Errors from building or starting the request are logged and not thrown, so one failed
        /// refresh does not stop later ticks.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_objRefreshTimer_Tick()", ex.Message, 1);
            }
        }
        #endregion

        #region CFrmNewFundOffer_FormClosed
        /// <summary>
        /// Stops the refresh timer so no tick sends a request for a closed form.
        /// </summary>
        public void CFrmNewFundOffer_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }
        #endregion

        #region UpdateColumnProfileInGridView
        /// <summary>
        /// Rebuilds the grid columns from the profile. Each of the first m_nNoOfSelectedColumns
        /// attributes becomes a column whose name and DataPropertyName are the same ASCII-decoded
        /// name, so it binds to the table column of that name. Turning off AutoGenerateColumns
        /// keeps table columns that are not in the profile hidden, such as xShowAsTitle unless it
        /// is listed.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                            System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(
                    f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(
                    f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(
                    f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(
                    f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                // Turns off sorting on the column just added at position i. Unsortable columns
                // keep grid row i equal to table row i, and CellDoubleClick, CellPainting and
                // MouseMove depend on that when they index m_objDataSet.Tables[0].Rows by grid row
                // index.
                m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        #endregion

        #region m_MenuItemSelectFields_Click
        /// <summary>
        /// Select Fields dialog. The grid's current layout is captured into m_objColumnInfo and the
        /// default profile for this.Name is loaded, so the dialog gets both current and default
        /// columns. Applying in the dialog raises the event handled by
        /// m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objTempColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objTempColumnInfo);
            m_objColumnInfo = l_objTempColumnInfo;
            CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
            // A handler is attached to each newly created dialog; the previous dialog object is
            // simply replaced in the field.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
             ((System.Windows.Forms.Form)m_objFrmUISelectFields).TopMost =  true;
            ((System.Windows.Forms.Form)m_objFrmUISelectFields).ShowDialog();
        }
        #endregion

        #region Save Column Profile

        #region m_MenuItemSaveColumnProfile_Click
        /// <summary>
        /// Captures the grid's current columns into m_objColumnInfo and writes them under
        /// this.Name, the same key SetAttributes passes to ReadWebUISettings. The designer creates
        /// this menu item with Visible set to false.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            //fill the column info structure with the available ColumnAttributes
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #endregion


        #region m_objFrmUISelectFields_m_eventApplySelectFields
        /// <summary>
        /// Unbinding first lets the columns be cleared and rebuilt while the grid holds no data
        /// source. The table is then rebound so the new columns fill by DataPropertyName, and
        /// SetZeroToBlank runs over the table again.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields (CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            // If no response has arrived yet, table 0 does not exist and the grid stays unbound,
            // showing only the new headers.
            if (m_objDataSet.Tables.Count != 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                SetZeroToBlank();
            }
        }
        #endregion

        #region exportToExcelToolStripMenuItem_Click
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports through the base class, passing the window text and that text followed by
            // m_strLastUpdateTime.
            base.OpenExcelForCsvvString(m_dgvGridView, this, this.Text, this.Text + m_strLastUpdateTime , "" );
        }
        #endregion

        #region m_ToolStripMenuItemVisualSettings_Click
        /// <summary>
        /// Visual Settings dialog. It is prefilled with a snapshot from FillSettingStructure and
        /// made owned and top-most. Its apply event runs m_objVisualSettings_SetNewVisualSettings,
        /// which closes the dialog; ShowDialog then returns and the dialog is disposed here.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                ((System.Windows.Forms.Form)m_objVisualSettings).TopMost = true;
                ((System.Windows.Forms.Form)m_objVisualSettings).ShowDialog();
                m_objVisualSettings.Dispose();

            }
        }
        #endregion

        #region SetVisualSetting
        /// <summary>
        /// Applies a settings structure on load, with fallbacks. Empty label colours take the
        /// defaults from CUIConstants. A missing label font name or a zero size gives Tahoma 12
        /// with style 1, which is FontStyle.Bold. Header colours change only when set. The grid
        /// font name and size are copied into the painting fields that SetGridViewStyle uses.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            // The grid background takes the even-row colour, so the empty area below the last row
            // matches the rows.
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            m_dgvGridView.Font = l_objFont;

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
            Font lblFont;
            // A null name or a size of 0 cannot describe a usable font, so the fixed fallback font
            // is built instead of calling the Font constructor with those values.
            if(f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                lblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle) Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = lblFont;
            }
            else
            {
                lblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = lblFont;
            }

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // Sets the label panel to the text box height, which follows the new font, so a larger
            // label font is not clipped by a panel of the old height.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        #endregion

        #region FillSettingStructure
        /// <summary>
        /// Takes a snapshot of the grid and label look to prefill the settings dialog. Font size
        /// comes from DefaultCellStyle.Font, while name and style come from the grid Font; the zoom
        /// handlers assign the same Font to both.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objCVisualSettingStructure = new CVisualSettingStructure();

            l_objCVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objCVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objCVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objCVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
            l_objCVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objCVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objCVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objCVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
            l_objCVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objCVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            l_objCVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objCVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objCVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objCVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objCVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return l_objCVisualSettingStructure;

        }
        #endregion

        #region m_objVisualSettings_SetNewVisualSettings
        /// <summary>
        /// Handles the dialog's apply event. Every value is applied as given, with no fallback for
        /// empty colours. The same font goes to the grid, its default cell style and its headers,
        /// so zoom, which reads DefaultCellStyle, starts from the new size.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            //------------GridView-------------------------------------
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor  = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
            m_dgvGridView.DefaultCellStyle.Font   = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


            //------------------LABEL---------------------------------------------
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // Stores the structure itself, not a copy. The zoom handlers later write m_nFontSize
            // into this same object, and the label's LostFocus handler reads its label colours.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
                
             // Closing here ends the ShowDialog call in the Visual Settings click handler, which
             // then disposes the dialog. Settings are written to XML only when the dialog passes
             // f_bSave as true.
             m_objVisualSettings.Close();
             if (f_bSave)
             {
                 WriteXMLVisualSettings(this.Name, f_objVisualSettings);
             }
             m_nFontSizePainting  = f_objVisualSettings.m_nFontSize ;
             m_strFontNamePainting = f_objVisualSettings.m_strFontName ;

        }
        #endregion
       
        #region m_ToolStripMenuItemPrintPreview_Click
        /// <summary>
        /// Refresh repaints before the preview so it reflects the current cells. Tag supplies both
        /// title and header text, so after a double-click these hold the last scheme name.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {

            this.Refresh();
            string l_strHeaderInfo = Tag.ToString();
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeaderInfo);
            PrintPreview();
        }
        #endregion

        #region m_ToolStripMenuItemPint_Click
        /// <summary>
        /// Uses the same parameters as the preview but prints directly through the base class,
        /// without a Refresh first.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string l_strHeaderInfo = Tag.ToString();
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeaderInfo);
            base.Print();
        }
        #endregion

        #region CFrmNewFundOffer_Load
        /// <summary>
        /// On a normal open, SetAttributes reads stored settings and sends the first request. When
        /// CheckWorkSpaceLoad is set, that call is skipped here, and a maximized window has its
        /// restore size and location reset to the defaults. The flag is cleared afterwards in both
        /// cases.
        /// </summary>
        private void CFrmNewFundOffer_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "CFrmNewFundOffer_Load()", ex.Message, 1);
            }
        }
        #endregion

        #region CFrmNewFundOffer_KeyDown
        /// <summary>
        /// KeyPreview is on, so this runs before the focused child control gets the key. Escape
        /// closes the form. Ctrl with either the keypad plus or minus or the main-row plus or minus
        /// calls the zoom button handlers directly. After Escape, the zoom checks still run in the
        /// same call.
        /// </summary>
        private void CFrmNewFundOffer_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((e.Control == true && e.KeyCode == Keys.Add )      // For Zoom In
                   || (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract )  // For Zoom Out
                    || (e.Control == true && e.KeyCode == Keys.OemMinus)) 
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "CFrmNewFundOffer_KeyDown()", ex.Message, 1);
            }
        }
        #endregion

        #region IsNotMutualFundNameRow Method
        /// <summary>
        /// Counts cells whose trimmed text is non-empty; more than one means a data row. A title
        /// row from ProcessFunctionAsync fills only sSchemeName and xShowAsTitle, so unless
        /// xShowAsTitle is a shown column it counts 1 and returns false. A row with no text also
        /// returns false.
        /// </summary>
        private bool IsNotMutualFundNameRow(int f_nRowIndex)
        {
            int l_nRowCellCount = 0;
            foreach (DataGridViewCell l_nCell in m_dgvGridView.Rows[f_nRowIndex].Cells)
            {
                // DBNull.Value converts to an empty string here, so blank cells and zero-blanked
                // cells are not counted.
                if (l_nCell.Value.ToString().Trim() != string.Empty)
                {
                    l_nRowCellCount = l_nRowCellCount + 1;
                }
            }
            if (l_nRowCellCount > 1)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region IsMutualFundNameRow Method
        /// <summary>
        /// Returns true when exactly one cell has text, and sets l_nColumnIndex to that cell's
        /// column index. With several filled cells it returns false and l_nColumnIndex holds the
        /// last filled column seen; with none, l_nColumnIndex keeps the caller's value.
        /// </summary>
        private bool IsMutualFundNameRow(int f_nRowIndex, ref int l_nColumnIndex)
        {
            int l_nRowCellCount = 0;
            foreach (DataGridViewCell l_nCell in m_dgvGridView.Rows[f_nRowIndex].Cells)
            {
                if (l_nCell.Value.ToString().Trim() != string.Empty)
                {
                    l_nRowCellCount = l_nRowCellCount + 1;
                    l_nColumnIndex = l_nCell.ColumnIndex;
                }
            }
            if (l_nRowCellCount == 1)
            {
                return true;
            }

            return false;
        }
        #endregion
        #endregion
        #region data members
        private IContainer components = null;
        /// <summary>
        /// The data set shared by the worker-side override and the UI handlers, with both overrides
        /// locking it. Table 0 holds the rows the grid binds to, including the inserted title rows.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// The last whole-number font size computed by a zoom handler.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Appended to the window text when exporting.
        /// </summary>
        private String m_strLastUpdateTime = "";
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region  Designer generated code

        #region InitializeComponent
        /// <summary>
        /// Designer layout. The label panel is docked at the top and the body panel fills the rest,
        /// with the zoom-button header above the grid. Grid, label and form events are wired here,
        /// and KeyPreview is enabled for the zoom shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewFundOffer));
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.CausesValidation = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.Size = new System.Drawing.Size(703, 186);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_ColumnHeaderMouseClick);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(703, 26);
            this.m_PanelHeader.TabIndex = 9;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 1);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 9;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 1);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 8;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 26);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(703, 186);
            this.m_PanelGridView.TabIndex = 10;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(703, 27);
            this.m_PanelLabel.TabIndex = 11;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(703, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(703, 212);
            this.m_PanelBody.TabIndex = 12;
            // 
            // CFrmNewFundOffer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmNewFundOffer";
            this.Text = "Mutual Funds - New Fund Offer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmNewFundOffer_FormClosed);
            this.Load += new System.EventHandler(this.CFrmNewFundOffer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmNewFundOffer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
        #endregion

        /// <summary>
        /// Font name and size that SetGridViewStyle uses for the scheme-name column. They are set
        /// by SetVisualSetting, by the apply handler and by both zoom handlers.
        /// </summary>
        private String m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25F;
        #region m_ContextMenuStrip
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        #endregion
        #region m_ToolStripMenuItemSelectField
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        #endregion
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelGridView;
        public System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Set to true when SetAttributes finds a column profile already supplied. SetGridViewStyle
        /// reads it to choose the workspace font.
        /// </summary>
        private Boolean m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// The request that ProcessFunctionAsync sends; FormAndProcessRequest rebuilds it on every
        /// call.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        #region My Data Members
        
        /// <summary>
        /// The most recent Select Fields dialog.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;

        #endregion
        #region m_btnZoomIn_Click
        /// <summary>
        /// Zoom in by 2 points. The size is first rounded to an int (Convert.ToInt32 on a float
        /// rounds to nearest, ties to even), so the designer's 8.25 becomes 8 and then 10. Sizes up
        /// to 20 grow, so the largest reachable size is 22; at 21 or more nothing changes. The form
        /// is brought to the front either way.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {                  
            m_nCurrentFont =System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont <= 20)
            {       
                m_nCurrentFont = m_nCurrentFont + 2 ;
                // The new size is applied to the grid's Font and to DefaultCellStyle.Font, which
                // the next step reads. The painting fields and the workspace font size are kept
                // in step so a saved workspace restores the zoomed size.
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // DefaultCellStyle gets the same Font object, so the next zoom reads back the size
                // just set.
                m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                m_strFontNamePainting = "" ;
                m_nFontSizePainting = 0.0F; 
                m_strFontNamePainting = m_dgvGridView.Font.Name ;
                m_nFontSizePainting =  System.Convert.ToSingle (m_nCurrentFont);
                if(null != m_objVisualSettingWorkSpace)
                {
                    // Also updates the stored workspace structure, so the zoomed size is what gets
                    // saved later.
                    m_objVisualSettingWorkSpace.m_nFontSize =  m_nCurrentFont;
                }
            }
            BringToFront();
        }
        #endregion

        #region m_btnZoomOut_Click
        /// <summary>
        /// Zoom out by 2 points down to a floor. A rounded size of 10 or more shrinks, so 10
        /// becomes 8, while 9 or less is left as it is. The same painting and workspace fields as
        /// in zoom in are updated.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0.0F;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = System.Convert.ToSingle(m_nCurrentFont);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            BringToFront();
        }
        #endregion

        #region m_ContextMenuStrip_Opening
        /// <summary>
        /// Enables Export Excel only when all three checks pass:
        /// CUIFunctions.IsUserPrivilegesAllowed(19, 21) returns non-zero, the grid has rows, and
        /// CUIFunctions.ExportToExcel is true. Each time the menu opens, the window size is
        /// captured so the Title toggle can restore it.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (0  == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }

            m_objWindowTitleSize = this.Size;
        }
        #endregion
        #region m_dgvGridView_ColumnWidthChanged
        /// <summary>
        /// Writes the new width into the profile entry at the column's display position, which
        /// assumes the profile is ordered by display index. ColumnDisplayIndexChanged rebuilds
        /// m_objColumnInfo after a reorder. A display index beyond the profile's array throws here.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        #endregion

        #region m_ToolStripMenuItemHeader_CheckedChanged
        /// <summary>
        /// Shows or hides the zoom-button header panel and records the choice in
        /// m_bIsHeaderVisible, which SetAttributes writes back into this item.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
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
        #endregion
        #region m_dgvGridView_MouseUp
        /// <summary>
        /// A click release on the grid or on the header panel brings this window in front of its
        /// sibling windows.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion
        #region m_PanelHeader_MouseUp
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion

        #region SetScrollBars
        /// <summary>
        /// Applies the scroll bar choice to the grid and stores it in the inherited ScrollBars
        /// property, which SetAttributes passes back in. The four submenu items act as a radio
        /// group: all are unchecked, then the matching one is checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;

            foreach (ToolStripMenuItem l_objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objMenuItem.Checked = false;
            }

            ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;

                case ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;

                case ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;

                case ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBars_Click
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region m_ToolStripMenuItemScrollBarNone_Click
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarHorizontal_Click
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarVertical_Click
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarBoth_Click
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }
        #endregion

        #region m_dgvGridView_ColumnDisplayIndexChanged
        /// <summary>
        /// Rebuilds m_objColumnInfo from the grid whenever a column moves, so ColumnWidthChanged
        /// indexes entries by the new display order. Errors are logged and not thrown.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objTempColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objTempColumnInfo);
                m_objColumnInfo = l_objTempColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 1);
            }
        }
        #endregion 

        #region SetAttributes
        /// <summary>
        /// Applies stored or workspace state, then sends the first request. A non-null
        /// m_objColumnInfo means a workspace supplied the profile, which is flagged in
        /// m_bIsComingFromWorkSpace; otherwise the profile is read from settings under this.Name.
        /// </summary>
        public void SetAttributes()
        {
            
            Tag = "Mutual Fund - New Fund Offer";

            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bIsComingFromWorkSpace = true;
            }

            UpdateColumnProfileInGridView(m_objColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;
            // Setting Checked raises CheckedChanged when the value changes, so these lines can run
            // the Header, Title and Float handlers. For example, a workspace with m_bIsFloatWindow
            // true detaches the form from its MDI parent here.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            // When the inherited VisualSettings is set, the structure applied is
            // m_objVisualSettingWorkSpace. Otherwise settings are read under this.Name, and that
            // structure also becomes m_objVisualSettingWorkSpace, giving the label's LostFocus
            // handler colours to restore.
            if (null != VisualSettings)
            {
                CVisualSettingStructure l_objVisualSettingStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettingStructure);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            m_dgvGridView.Cursor = Cursors.Hand;
            m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            
            // The request is sent after the columns and visuals are in place, so the first bind
            // fills the profile's columns. Scroll bars, label text and label visibility are
            // applied afterwards; setting the Label item's Checked can run its handler.
            FormAndProcessRequest();
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }
        #endregion
        #region m_ToolStripMenuItemLabel_CheckedChanged
        /// <summary>
        /// Shows or hides the heading label panel and records the choice in m_bIsLabelVisible,
        /// which SetAttributes writes back into this item.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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

        #endregion

        #region m_TxtBoxLabel_LostFocus
        /// <summary>
        /// Restores the label colours from m_objVisualSettingWorkSpace, replacing the editing
        /// colours set in MouseDown. This reads the structure without a null check.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }
        #endregion
	
        #region m_TxtBoxLabel_TextChanged
        /// <summary>
        /// Keeps m_strLabel in step with the text box so SetAttributes can put the heading back.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }
        #endregion
	
        #region m_TxtBoxLabel_MouseDown
        /// <summary>
        /// The text box upper-cases its input, so the placeholder is compared in upper case. If the
        /// box still shows the placeholder, a click selects all of it so typing replaces it. Menu
        /// colours mark the box as being edited until LostFocus.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if ( m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor= System.Drawing.SystemColors.MenuText;
        }
        #endregion

        #region m_TxtBoxLabel_KeyDown
        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and raises LostFocus. Any other
        /// key first clears the placeholder text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();

            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
        }
        #endregion

        #region m_dgvGridView_CellDoubleClick
        /// <summary>
        /// A double-click on a scheme-name cell of a data row opens a modal, centred, top-most
        /// dialog listing eleven fields of that row as Detail and Info pairs. Header clicks (row
        /// -1), other columns and title rows do nothing. The row is read from table 0 by grid row
        /// index, which matches because the columns are unsortable.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
           
                {
                    if (m_dgvGridView.Columns.Count > 0)
                    {
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == "sSchemeName")
                        {
                            if (IsNotMutualFundNameRow(e.RowIndex) == true)
                            {
                                // The detail table has two string columns. Each source value is
                                // looked up by column name, so a column missing from the response
                                // throws ArgumentException out of this handler.
                                DataTable dt = new DataTable();
                                dt.Columns.Add("Detail");
                                dt.Columns.Add("Info");

                                dt.Rows.Add("Mutual Fund", m_objDataSet.Tables[0].Rows[e.RowIndex]["sMutualFundName"]);
                                dt.Rows.Add("Scheme Name", m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeName"]);
                                dt.Rows.Add("Objective of Scheme", m_objDataSet.Tables[0].Rows[e.RowIndex]["sObjectiveOfScheme"]);
                                dt.Rows.Add("Scheme Type", m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeType"]);
                                dt.Rows.Add("Scheme Category", m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeCategory"]);
                                dt.Rows.Add("New Fund Launch Date", m_objDataSet.Tables[0].Rows[e.RowIndex]["sNewOfferLaunchDT"]);
                                dt.Rows.Add("New Fund Earliest Closure Date", m_objDataSet.Tables[0].Rows[e.RowIndex]["sNewFundEarliestClosureDT"]);
                                dt.Rows.Add("New Fund Offer Closure Date", m_objDataSet.Tables[0].Rows[e.RowIndex]["sNewFundOfferClosureDT"]);
                                dt.Rows.Add("Indicate Load Seperately", m_objDataSet.Tables[0].Rows[e.RowIndex]["sIndicateLoadSeparately"]);
                                dt.Rows.Add("Offer Price (Rs.)", m_objDataSet.Tables[0].Rows[e.RowIndex]["nOfferPrice"]);
                                dt.Rows.Add("Minimum Subscription Amount", m_objDataSet.Tables[0].Rows[e.RowIndex]["sMinimumSubscriptionAmount"]);
                            
                                CFrmNewFundOfferDetails l_objFrmNewFundOfferDetails = new CFrmNewFundOfferDetails();
                                l_objFrmNewFundOfferDetails.m_dgvGridView.DataSource = dt;
                                l_objFrmNewFundOfferDetails.m_dgvGridView.ColumnHeadersVisible = false;
                                l_objFrmNewFundOfferDetails.m_dgvGridView.Columns["Detail"].Width = 170;
                                l_objFrmNewFundOfferDetails.m_dgvGridView.Columns["Info"].Width = 280;
                                // The dialog title gets the scheme name only while this window's
                                // title bar is shown. Tag is overwritten either way, so the Title
                                // toggle and printing use this scheme name until a refresh resets
                                // Tag.
                                if (IsTitleVisible == true)
                                {
                                    l_objFrmNewFundOfferDetails.Text = m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeName"].ToString();
                                }
                                this.Tag = m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeName"].ToString();
                                l_objFrmNewFundOfferDetails.StartPosition = FormStartPosition.CenterScreen;
                                l_objFrmNewFundOfferDetails.TopMost = true;
                                l_objFrmNewFundOfferDetails.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            
        }
        #endregion

        #region SetGridViewStyle
        /// <summary>
        /// Gives the sSchemeName column an underlined font, marking it as clickable. FontStyle's
        /// ToString lists flag names, for example "Bold, Underline", so the Contains test finds an
        /// existing underline before adding one. Windows loaded from a workspace take name, size
        /// and style from m_objVisualSettingWorkSpace; others use the painting fields with the
        /// grid's style.
        /// </summary>
        private void SetGridViewStyle()
        {
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
            {
                FontStyle l_objStyle = m_dgvGridView.Font.Style;
                if (!Convert.ToString(l_objStyle).Contains("Underline"))
                {
                    l_objStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
                }
                if (m_bIsComingFromWorkSpace == true)
                {
                    if (m_dgvGridView.Columns.Contains("sSchemeName"))
                    {
                        m_dgvGridView.Columns["sSchemeName"].DefaultCellStyle.Font =
                            new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize,
                           Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") == true ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                    }
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("sSchemeName"))
                    {
                        m_dgvGridView.Columns["sSchemeName"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, l_objStyle);
                    }
                }
            }
        }
        #endregion

        #region m_ToolStripMenuItemCopyObject_Click
        /// <summary>
        /// Raises the inherited copy-object event with this form as the object; errors are logged.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemCutObject_Click
        /// <summary>
        /// Raises the inherited cut-object event with this form as the object; errors are logged.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemClose_Click
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region m_ToolStripMenuItemMinimize_Click
        /// <summary>
        /// Minimizes the window and records the state so Restore knows what to undo.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        #endregion

        #region m_ToolStripMenuItemMaximize_Click
        /// <summary>
        /// Clears the minimized flag, marks the window as maximized and lets the base Maximise set
        /// its size and position.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);

            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;

            }
        }
        #endregion

        #region m_ToolStripMenuItemRestore_Click
        /// <summary>
        /// Restore has three cases. Right after a workspace load, it applies the default size and
        /// location and clears the flag. A maximized window returns to m_objRestoreSize and
        /// m_objLocation. A minimized window that is not maximized is maximized through Maximise.
        /// With neither flag set, nothing changes.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if(m_bMaximize == false) 
                {
                    if (m_bMinimize == true)
                    {

                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);

                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {

                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;

                }
            }
        }
        #endregion

        #region m_dgvGridView_CellPainting
        /// <summary>
        /// Bolds the scheme-name cell of title rows as cells paint, by setting that cell's own
        /// style font. Each guard prevents indexing an empty or unshaped table, and the row index
        /// is used on table 0 directly because grid rows and table rows line up.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        if (m_objDataSet.Tables[0].Columns.Count != 0)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("xShowAsTitle"))
                            {
                                if (m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSchemeName"))
                                    {
                                        if (m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeName"] != System.DBNull.Value)
                                        {
                                            if (m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowAsTitle"] != System.DBNull.Value)
                                            {
                                                if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowAsTitle"]))
                                                {
                                                    m_dgvGridView["sSchemeName", e.RowIndex].Style.Font = new Font(m_dgvGridView.Font.FontFamily, m_dgvGridView.Font.Size, m_dgvGridView.Font.Style | FontStyle.Bold);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                } 



            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_dgvGridView_CellPainting()", ex.Message, 1);
            }
        }
        #endregion

        #region m_dgvGridView_MouseMove
        /// <summary>
        /// Shows a hand cursor over scheme names in data rows, where a double-click opens details,
        /// and the default cursor over other cells and title rows. Rows whose xShowAsTitle is
        /// DBNull keep whatever cursor was last set. Hits on headers or on empty space (index -1)
        /// return early.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount == 0)
                {
                    return;
                }
                DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                int columnIndex = hitTest.ColumnIndex;
                int rowIndex = hitTest.RowIndex;
                if (columnIndex == -1 || rowIndex == -1)
                {
                    return;

                }
                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {

                        if (m_objDataSet.Tables[0].Columns.Contains("xShowAsTitle"))
                        {
                            if (m_objDataSet.Tables[0].Rows[rowIndex]["xShowAsTitle"] != System.DBNull.Value)
                            {
                                if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[rowIndex]["xShowAsTitle"]) == false)
                                {
                                    
                                    if (m_dgvGridView.Columns[columnIndex].Name == "sSchemeName")
                                    {
                                        m_dgvGridView.Cursor = Cursors.Hand;
                                    }
                                    else
                                    {
                                        m_dgvGridView.Cursor = Cursors.Default;
                                    }
                                }
                                else
                                {
                                    m_dgvGridView.Cursor = Cursors.Default;
                                }
                            }
                        }
                    }
                }  
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_dgvGridView_MouseMove()", ex.Message, 1);
            }
        }
        #endregion

        #region ProcessFunctionAsync
        /// <summary>
        /// Worker-side step, run under the data set lock. RaiseBaseEvent fills m_objDataSet for
        /// m_stRequestStructure, then table 0 is reshaped: a title row with the fund name in
        /// sSchemeName and xShowAsTitle true goes before each fund's first row, and the other rows
        /// get false. Three display date columns are then added if missing and filled, and zero
        /// cells are blanked.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                DataView l_objdv;
                DataView l_objDataView;
                DataTable l_objTab;
                    try
                    {  
                        l_objdv = new DataView();
                        RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {

                                if (m_objDataSet.Tables[0].Columns.Contains("xShowAsTitle") == false)
                                {
                                    // Columns.Add with only a name creates a string column, so the
                                    // flags are stored as the text "True" and "False". The
                                    // painting and mouse handlers read them back with
                                    // Convert.ToBoolean.
                                    m_objDataSet.Tables[0].Columns.Add("xShowAsTitle");
                                }

                                l_objDataView = m_objDataSet.Tables[0].DefaultView;
                                // Distinct fund names in order of first appearance (ToTable with
                                // distinct set to true). The walk below pairs these names with the
                                // rows in order, so it expects each fund's rows to be contiguous.
                                l_objTab = m_objDataSet.Tables[0].DefaultView.ToTable(true, "sMutualFundName");

                                l_objdv = l_objTab.DefaultView;
                                int j = 0;
                                // DefaultView tracks the table, so each inserted title row shifts
                                // the current data row to i + 1 and raises Count. Example with
                                // funds A, A, B: i=0 matches A, a title goes in at 0 and j becomes
                                // 1; i=1 and i=2 are A rows and are marked false; i=3 matches B, a
                                // title goes in at 3, B is the last name, row 4 is marked false
                                // and the loop stops, giving T(A), A, A, T(B), B.
                                for (int i = 0; i < l_objDataView.Count; i++)
                                {
                                    if (l_objDataView[i]["sMutualFundName"] == l_objdv[j]["sMutualFundName"])
                                    {
                                        DataRow l_objDR = m_objDataSet.Tables[0].NewRow();
                                        l_objDR["sSchemeName"] = l_objdv[j]["sMutualFundName"];
                                        l_objDR["xShowAsTitle"] = true;
                                        m_objDataSet.Tables[0].Rows.InsertAt(l_objDR, i);
                                        if (j == l_objdv.Count - 1)
                                        {
                                            // For the last fund, only the row right after its
                                            // title is marked. Later rows of that fund keep
                                            // xShowAsTitle as DBNull, which the painting and mouse
                                            // handlers skip.
                                            m_objDataSet.Tables[0].Rows[i + 1]["xShowAsTitle"] = false;
                                            break;
                                        }
                                        else
                                        {
                                            j = j + 1;
                                        }

                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[i]["xShowAsTitle"] = false;
                                    }
                                }

                                // Adds the display date columns when the response lacks them; the
                                // loops below fill them from the source date columns.
                                if (m_objDataSet.Tables[0].Columns.Contains("sNewOfferLaunchDT") == false)
                                {
                                    m_objDataSet.Tables[0].Columns.Add(new DataColumn("sNewOfferLaunchDT"));
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sNewFundOfferClosureDT") == false)
                                {
                                    m_objDataSet.Tables[0].Columns.Add(new DataColumn("sNewFundOfferClosureDT"));
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sNewFundEarliestClosureDT") == false)
                                {
                                    m_objDataSet.Tables[0].Columns.Add(new DataColumn("sNewFundEarliestClosureDT"));
                                }

                                // Each loop reformats one source date as dd-MMM-yyyy text (day,
                                // abbreviated month, four-digit year), parsing by the current
                                // culture and starting at row 1. A title row has no source value,
                                // so DBNull.ToString() gives an empty string, DateTime.Parse
                                // throws and the cell is left as it is. A missing source column
                                // throws and is skipped in the same way.
                                for (int i = 1; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                {
                                    try
                                    {
                                        m_objDataSet.Tables[0].Rows[i]["sNewOfferLaunchDT"] = DateTime.Parse(m_objDataSet.Tables[0].Rows[i]["nNewfundLaunchDate"].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }
                                for (int i = 1; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                {
                                    try
                                    {
                                        m_objDataSet.Tables[0].Rows[i]["sNewFundOfferClosureDT"] = DateTime.Parse(m_objDataSet.Tables[0].Rows[i]["nNewFundOfferClosureDate"].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }
                                for (int i = 1; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                {
                                    try
                                    {
                                        m_objDataSet.Tables[0].Rows[i]["sNewFundEarliestClosureDT"] = DateTime.Parse(m_objDataSet.Tables[0].Rows[i]["nNewFundEarliestClosureDate"].ToString()).ToString("dd-MMM-yyyy");
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }


                                // Runs last, after the title rows and dates exist. Title rows hold
                                // text or DBNull, so the conversion throws on them and they are
                                // left alone.
                                SetZeroToBlank();
                            }
                        }
                    }
                    finally
                    {
                    }
                }
        }
        #endregion

        #region CallBackOnMainThread
        /// <summary>
        /// UI-side step, run under the same lock. The grid is unbound and rebound to table 0 so it
        /// picks up the inserted rows and added columns. The first grid column is frozen so it
        /// stays in view while scrolling sideways. The title and Tag are reset to the window name
        /// and the inherited m_PanelFront is hidden, and exceptions are swallowed.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        // Columns[0] exists only if the profile built at least one column. With
                        // none, this throws, and the catch also skips hiding m_PanelFront.
                        m_dgvGridView.Columns[0].Frozen = true;
                    }
                    if (IsTitleVisible == true)
                    {
                        this.Text = "Mutual Funds - New Fund Offer";
                    }
                    Tag = "Mutual Funds - New Fund Offer";
                }
                m_PanelFront.Visible = false;

            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
