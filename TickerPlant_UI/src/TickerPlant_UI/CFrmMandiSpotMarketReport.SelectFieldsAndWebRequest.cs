/*
 * Drives a report form for mandi spot market data: it applies visual settings to the grid and
 * label, builds and sends a filtered report request, and lets the user pick, save and zoom grid
 * columns. A request starts in FormAndProcessRequest, which checks the combo selections, gets a
 * filter string from FillFilterCriteria, stores the request in m_stRequestStructure and hands off
 * through ProcessWebRequest to StartAsyncProcess. Columns are rebuilt from a CUIColumnInfo profile
 * by UpdateColumnProfileInGridView, which SetAttributes and the Select Fields handler both call
 * before data is shown. m_objVisualSettingWorkSpace and m_nCurrentFont are shared by the settings,
 * zoom and label handlers, so a change in one shows up in the others.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MCX;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmMandiSpotMarketReport : frmUIBaseAsync
    {

        #region Settings
        /*================================================
         * Function Name :	m_objVisualSettings_SetNewVisualSettings
         * Arguments 	 :	CVisualSettingStructure f_objVisualSettings, bool f_bSave
         * Return Value	 :	N/A
         * Functionality :	To set the new visual settings sent from the Setting from form.
         * Called by	 : 	Child Form, CFrmVisualSettings
         =================================================*/
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Even rows use the default row style and odd rows the alternating style, so the
                // two colors come from separate settings while both share one fore color.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The empty area below the last row takes the even-row color, so a short grid
                // blends with its rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // This font becomes the grid-wide cell default; later lines give two other places
                // (the source column and the headers) their own Font objects.
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.DefaultCellStyle.Font = font;
                
                // The source name column is drawn underlined on top of the chosen style; OR-ing
                // Underline keeps any bold or italic from the settings.
                m_dgvGridView.Columns[TERMINAL_COLUMN_MANDI_SOURCE_NAME].DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle | FontStyle.Underline);    

                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The label font may have just changed the text box height, so the panel is
                // resized to match and the text is not clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // From here on the label, zoom and repaint code read settings from this workspace
                // copy, not from the argument.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Closes the settings form only after every value has been applied, so a failure
                // above leaves it open and goes to the error log instead.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    // Only a save request writes the settings to XML under this form's Name;
                    // otherwise they last only for this session.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                // Per-cell styles override the column default set above, so each existing row's
                // source cell is given its font again here.
                System.Drawing.FontStyle oFontStyleSource = this.m_dgvGridView.Font.Style | FontStyle.Underline;
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // With no VisualSettings the cell keeps the grid's own font name at the
                    // current zoom size; otherwise the workspace settings just stored drive the
                    // font.
                    if (VisualSettings == null)
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Style.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, oFontStyleSource);
                    }
                    else
                    {
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Style.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, m_objVisualSettingWorkSpace.m_nFontStyle|FontStyle.Underline);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, FennoRel.CUICommonConstants.ERROR);
            }
        }
        #endregion Setting Tab Functions

        #region WebForWeb functions
        /// <summary>
        /// Builds a mandi report request and sends it; an empty filter means build it from the
        /// on-screen selections, while a non-empty one is sent as given. Both branches fill the
        /// same message code, segment and instrument type, and only the first clears m_objDataSet.
        /// Any exception is written to the error log and nothing is sent.
        /// </summary>
        public void FormAndProcessRequest(string f_strFilter)
        {
            try
            {
                if (String.IsNullOrEmpty(f_strFilter))
                {
                    // A fresh data set is created only in the user-driven branch, before
                    // validation, so even a rejected request drops the previous results held here.
                    m_objDataSet = new DataSet();

                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MANDI_REPORT);
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CMCXConstants.InfoFeedMCXInstrumentTypes.COMMODITY);

                    
                    String _sFilter = "";

                    // Category and State reject index 0 as well as no selection, so the first
                    // entry of those two lists counts as "nothing chosen"; the other four combos
                    // accept index 0.
                    if (m_ComboBoxCategory.SelectedIndex <= 0)
                    {
                        MessageBox.Show("Please select a Category.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (m_ComboBoxCommodity.SelectedIndex < 0)
                    {
                        MessageBox.Show("Please select a Commodity.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (m_ComboBoxVariety.SelectedIndex < 0)
                    {
                        MessageBox.Show("Please select a Variety.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (m_ComboBoxState.SelectedIndex <= 0)
                    {
                        MessageBox.Show("Please select a State.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (m_ComboBoxMandi.SelectedIndex < 0)
                    {
                        MessageBox.Show("Please select a Mandi.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (m_ComboBoxMandiSource.SelectedIndex < 0)
                    {
                        MessageBox.Show("Please select a Mandi Source.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
 
                    // FillFilterCriteria fills _sFilter from the selections; a return of -1 stops
                    // here with no request sent.
                    if (-1 == FillFilterCriteria(ref _sFilter))
                    {

                        return;
                    }

                    // The filter is encoded as ASCII, so any character outside that range is sent
                    // as '?'; the same holds for a filter passed in by the caller.
                    m_stRequestStructure.l_btFilterCriteria = UTF8Encoding.ASCII.GetBytes(_sFilter);

                    // The request is also kept in m_stRequestStructure, which stays set after this
                    // call returns.
                    ProcessWebRequest(this, m_stRequestStructure);
                }
                else
                {
                    // Filter given by the caller: the combos are not checked and
                    // FillFilterCriteria is not called, so the string must already be in the final
                    // filter format.
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MANDI_REPORT);
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CMCXConstants.InfoFeedMCXInstrumentTypes.COMMODITY);

                    m_stRequestStructure.l_btFilterCriteria = UTF8Encoding.ASCII.GetBytes(f_strFilter);

                    ProcessWebRequest(this, m_stRequestStructure);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "FormAndProcessRequest()", ex.Message, CUICommonConstants.ERROR);
            }
        }
       
        #endregion

        #region Select Fields
        /*================================================
         * Function Name :	m_ToolStripMenuItemSelectField_Click
         * Arguments 	 :	objsender, e 
         * Return Value	 :	N/A
         * Functionality :	Open the Select Fields Form to view, remove and add fields in Grid View
         * Called by 	 :	objsender
         =================================================*/
        private void m_ToolStripMenuItemSelectField_Click(Object sender, EventArgs e)
        {
            try
            {
                // The profile is taken from the grid as it is now, so the dialog opens with the
                // current column order, widths and visibility.
                CUIColumnInfo objGridProfile = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref objGridProfile);

                m_objColumnInfo = objGridProfile;

                CUIColumnInfo objDefaultProfile = new CUIColumnInfo();
                // The form's default profile is loaded under this form's Name and passed to the
                // dialog next to the current one.
                ReturnDefaultProfile(ref objDefaultProfile,this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultProfile, m_objColumnInfo);

                // The apply event can fire while the modal dialog is still open, so the grid may
                // be rebuilt before ShowDialog returns.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // Disposed right after the modal dialog closes; the field still points at the
                // disposed form afterwards.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemSelectField_Click()", ex.Message, CUICommonConstants.ERROR);
            }
        }

        /*================================================
         * Function Name :	m_objFrmUISelectFields_m_eventApplySelectFields
         * Arguments 	 :	CUIColumnInfo f_objColumnInfo
         * Return Value	 :	N/A
         * Functionality :	Updates the Column Profile of the Grid based on the new column profile sent from the Select Fields Form
         * Called by 	 :	CFrmUISelectFields class object, Select Fields Event call
         =================================================*/
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The new profile replaces the stored one first, so a later Save Column Profile
                // starts from it as well.
                m_objColumnInfo = f_objColumnInfo;
                // Clears every grid column and adds back only the ones in the profile, so the
                // hidden-column and font steps below must run after it.
                UpdateColumnProfileInGridView(m_objColumnInfo);                
                if (m_objDataSet.Tables.Count > 0)
                {
                    // Detaching the data source before rebinding keeps the grid from holding the
                    // old table while its columns are being replaced.
                    m_dgvGridView.DataSource = null;                    
                    // ToTable(true, ...) keeps only the listed columns and drops rows that match
                    // on all of them, so two rows differing only in an unlisted column become one.
                    // Each listed name must exist in the source table or the call throws and the
                    // error is logged.
                    dtDistinctRows = m_objReportDataSet.Tables[0].DefaultView.ToTable(true,
                    new string[] {  "Category",
                                    TERMINAL_COLUMN_COMMODITY_NAME,
                                    "Variety",
                                    TERMINAL_COLUMN_MANDI_NAME,
                                    TERMINAL_COLUMN_MANDI_SOURCE_NAME,
                                    "Date",
                                    "State",
                                    TERMINAL_COLUMN_MANDI_MIN_PRICE,
                                    TERMINAL_COLUMN_MANDI_MAX_PRICE,
                                    "Price",
                                    "nClosePrice",
                                    "nOpenPrice",
                                    "nHighPrice",
                                    "nLowPrice",
                                    "Arrivals",
                                    TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE, 
                                    TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE,
                                    "Prev. Arrivals",
                                    TERMINAL_COLUMN_MANDI_PERCENT_CHANGE,
                                    "NetChange",
                                    "sDescription",
                                    "sSymbol",
                                    "Units"
                    });
                    m_dgvGridView.DataSource = dtDistinctRows;
                    DataSet oDataSet = new DataSet();
                    // A table can belong to one DataSet only; ToTable returns a table with no
                    // owner, so it can be added here.
                    oDataSet.Tables.Add(dtDistinctRows);

                    // These columns are hidden whenever the grid has them, both here and in the
                    // no-data branch, so the user never sees them whatever the profile holds.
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
                    // The size is rounded to a whole number before reuse, e.g. 8.25 becomes 8,
                    // which also sets the step zoom starts from next time.
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    System.Drawing.FontStyle oFontStyleSource = this.m_dgvGridView.Font.Style | FontStyle.Underline;
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        // Source name cells are given an underlined Verdana font at the current
                        // size, replacing whatever per-cell font they had.
                        m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Style.Font = new Font("Verdana", m_nCurrentFont, oFontStyleSource);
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
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, TickerPlant_Common.CCommonConstants.ERROR);

            }
        }

        #endregion Select Fields

        #region Save Column Profile
        /*================================================
         * Function Name :	m_ToolStripMenuItemSaveColumnProfile_Click
         * Arguments 	 :	objsender, e
         * Return Value	 :	N/A
         * Functionality :	Save the current Column Profile
         * Called by 	 :	objsender
         =================================================*/
        private void m_ToolStripMenuItemSaveColumnProfile_Click(Object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objGridProfile = new CUIColumnInfo();

                // Saves what the grid shows right now, including widths changed by dragging, not
                // the last profile applied from the dialog.
                FillColumnProfile(m_dgvGridView, ref objGridProfile);

                m_objColumnInfo = objGridProfile;

                //  Write Column attr profile to the file pointed by column profile path
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                // The top-most box stays above a floating report window so the confirmation is not
                // hidden.
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_MenuItemSaveColumnProfile_Click()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        #endregion Save Column Profile
        /// <summary>
        /// Replaces every grid column with the first m_nNoOfSelectedColumns entries of the profile,
        /// in profile order. Each entry's byte name, decoded as ASCII, is both the column name and
        /// its DataPropertyName, so a column fills with data only when a table column has that
        /// exact name. With AutoGenerateColumns off, a bound table never adds columns of its own.
        /// An error midway leaves the grid with just the columns added so far and is logged.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                  
                    m_dgvGridView.Columns.Add(UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        // Columns[i] is the column just added only because the collection was
                        // cleared first and one column is added per pass.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, CCommonConstants.CALLSTACK);
            }
        }
        
        /// <summary>
        /// Rebuilds m_objKeyArrayList from the Key column of each grid row, keeping each distinct
        /// value once in first-seen order. The lock keeps other code that locks the same list from
        /// reading it half rebuilt. Any exception, such as the grid having no Key column, is
        /// swallowed and leaves the list as far as it got.
        /// </summary>
        private void FillKeyInArrayList()
        {
            lock (m_objKeyArrayList)
            {
                try
                {
                    m_objKeyArrayList.Clear();
                    for (int j = 0; j < m_dgvGridView.Rows.Count; j++)
                    {
                        // Contains scans the whole list each time, so the cost grows with the
                        // square of the row count for large grids.
                        if (!m_objKeyArrayList.Contains(Convert.ToString(m_dgvGridView["Key", j].Value)))
                        {
                            m_objKeyArrayList.Add(Convert.ToString(m_dgvGridView["Key", j].Value));
                        }
                    }
                    if (m_objKeyArrayList.Count > 0)
                    {
                        // Called only with at least one key, so an empty grid leaves the list
                        // empty and makes no call.
                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    }
                }
                catch (Exception){}
            }
        }

        #region Web Functions

        /// <summary>
        /// Hides the helper columns before the asynchronous fetch starts, so they stay hidden once
        /// data arrives; both arguments go unused here and the request is read from
        /// m_stRequestStructure.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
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

                // StartAsyncProcess comes from frmUIBaseAsync and runs the fetch; this method
                // returns without waiting for data.
                StartAsyncProcess();                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "ProcessWebRequest()", ex.Message, CUICommonConstants.ERROR);
            }
        }

        #endregion //Web Functions
        /*================================================
         * Function Name :	CFrmMandiSpotMarketReport_KeyDown
         * Arguments 	 :	objsender, e
         * Return Value	 :	N/A
         * Functionality :	To close the form or zoom the grid in and out
         * Called by 	 :	objsender
         =================================================*/
        private void CFrmMandiSpotMarketReport_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Close runs first, but the zoom checks below still run for the same key;
                    // Escape matches none of them.
                    Close();
                }

                // && binds tighter than ||, so this matches Ctrl with either the main-keyboard
                // plus key or the keypad plus key.
                if (e.Control && e.KeyCode == Keys.Oemplus || e.Control && e.KeyCode == Keys.Add)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.OemMinus || e.Control && e.KeyCode == Keys.Subtract)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "CFrmMandiSpotMarketReport_KeyDown()", ex.Message, TickerPlant_Common.CCommonConstants.ERROR);
            }
        }

        /// <summary>
        /// Raises the grid font by two points while the rounded size is 20 or less, so the largest
        /// reachable size is 22; e.g. 20 goes to 22, and at 22 nothing changes.
        /// </summary>
        private void m_btnZoomIn_Click(Object sender, EventArgs e)
        {
            try
            {
                BringToFront();

                // The size is read from the cell style and rounded, so a fractional start such as
                // 8.25 becomes 8 and then 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // Zoom sets the grid's Font and DefaultCellStyle.Font, which the size is read
                    // from, so the next step starts from the zoomed size.
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    // The workspace settings follow the zoom, so a later settings save or repaint
                    // uses the zoomed size.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, TickerPlant_Common.CCommonConstants.CALLSTACK);
            }
        }

        /// <summary>
        /// Lowers the grid font by two points while the rounded size is 10 or more, so the smallest
        /// reachable size is 8; e.g. 10 goes to 8, and 9 stays 9.
        /// </summary>
        private void m_btnZoomOut_Click(Object sender, EventArgs e)
        {
            try
            {
                BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    // Grid Font and the cell default are set together, so the next zoom step reads
                    // the size just set.
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, TickerPlant_Common.CCommonConstants.CALLSTACK);
            }
        }
        /// <summary>
        /// Decides each time the menu opens whether Export to Excel is offered: a privilege check
        /// returning 0 disables it first, then an empty grid or one with 3 or fewer columns, then
        /// the global ExportToExcel flag decides. The window size is kept in m_objSavedWindowSize
        /// on every opening.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }

                // Taken on every opening, whatever the export check decided.
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ContextMenuStrip_Opening()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        /// <summary>
        /// Has an empty body, so column width changes do nothing here; saved widths are read from
        /// the grid only when a profile is taken.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(Object sender, DataGridViewColumnEventArgs e)
        {
        }

        private void m_dgvGridView_MouseUp(Object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the header panel brings the form to the front of other report windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(Object sender, MouseEventArgs e)
        {

            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_PanelHeader_MouseUp()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        /// <summary>
        /// Sets the grid's scroll bars and stores the same value in the form's ScrollBars property,
        /// then leaves only the matching menu item checked. Every item under the Scroll Bars menu
        /// is unchecked first, so exactly one of the four items ends up checked for any of the four
        /// values.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // The loop casts each drop-down item to ToolStripMenuItem; any item of another
                // type would throw and be logged.
                foreach (ToolStripMenuItem m_ToolStripMenuItemScrollBar in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    m_ToolStripMenuItemScrollBar.Checked = false;
                }
                // Stored on the form so SetAttributes can pass it back in when the form is set up
                // again.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "SetScrollBars()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        private void m_ToolStripMenuItemScrollBars_Click(Object sender, EventArgs e)
        {
        }
        private void m_ToolStripMenuItemScrollBarNone_Click(Object sender, EventArgs e)
        {
            try
            {
                // Each of the four menu items passes its own ScrollBars value to SetScrollBars,
                // which also moves the check mark.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(Object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        private void m_ToolStripMenuItemScrollBarVertical_Click(Object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(Object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, CUICommonConstants.ERROR);
            }
        }

        /*================================================
        * Function Name : SetAttributes
        * Arguments     : Nil 
        * Return Value  : N/A
        * Functionality : Sets the attributes of the form
        =================================================*/
        public void SetAttributes()
        {
            try
            {
                // -1 and false reset the update state of the form before the profile and settings
                // are applied.
                m_nLastUpdateTime = -1;
                m_bIsFirstTime = false;
                Tag = "Commodity - Mandi Spot Report";

                #region Workspace Load
                // A profile set earlier, for example from a loaded workspace or the Select Fields
                // dialog, is kept and not read again.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                // Runs every time so the grid columns always match m_objColumnInfo before data is
                // bound.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                ContextMenuStrip = m_ContextMenuStrip;

                // Apply the visual settings for the form
                if (VisualSettings != null)
                {
                    // With VisualSettings set, the workspace copy is applied, so it must already
                    // hold settings at this point.
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    // The settings read from storage also become the workspace copy used by zoom
                    // and the label handlers.
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    //for Setting workspace
                    SetVisualSetting(m_objVisualSetting);
                }

                ContextMenuStrip = m_ContextMenuStrip;
                m_bCheckFormLoad = true;

                m_ToolStripMenuItemHeader.Checked = Header;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;

                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // Passing the stored ScrollBars value back in resyncs both the grid and the menu
                // check marks with it.
                SetScrollBars(ScrollBars);

                // Restores the heading text kept in m_strLabel, which the TextChanged handler
                // keeps up to date.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            
                   
                if (CheckWorkSpaceLoad)
                {
                    m_bIsFirstTime = false;
                }

                #endregion Workspace Load

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "SetAttributes()", ex.Message, CUICommonConstants.ERROR);
            }

        }      
        #region Label
        private void m_TxtBoxLabel_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel, which ends editing and lets the LostFocus
                // handler restore the label colors.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_KeyDown()", ex.Message, CUICommonConstants.ERROR);
            }
        }

        private void m_TxtBoxLabel_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                // A click on the placeholder selects all of it; Trim here lets surrounding spaces
                // still count as the placeholder.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Menu system colors mark the label as being edited until LostFocus puts the
                // workspace colors back.
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_MouseDown()", ex.Message, CUICommonConstants.ERROR);
            }
        }

        private void m_TxtBoxLabel_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                // Every edit is copied into m_strLabel so SetAttributes can put the heading back.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_TextChanged()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        private void m_TxtBoxLabel_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                // Restores the label colors from the workspace settings; if those were never set
                // the call throws and is logged.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_LostFocus()", ex.Message, CUICommonConstants.ERROR);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // Panel visibility and m_bIsLabelVisible are kept equal, so SetAttributes can
                // restore the check mark from the field.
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
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, CUICommonConstants.ERROR);
            }
        }
        #endregion //Label

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }
}
