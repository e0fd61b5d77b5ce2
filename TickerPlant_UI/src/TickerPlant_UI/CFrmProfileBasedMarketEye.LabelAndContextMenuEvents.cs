/*
 * Sets up a profile-based market eye form and handles its grid, heading label and context-menu
 * commands. SetAttributes builds a fresh twelve-column table, binds it to m_dgvGridView and hides
 * the helper columns. It then either reuses the workspace copies of the column, visual and
 * event-tracker settings or reads new ones under the form's Name. The chart, quote and
 * time-and-sales handlers act on the row of the first selected cell, which the right-click
 * MouseDown handler sets to the cell under the cursor. Most methods log exceptions to CErrorLog
 * instead of letting them escape.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
	public partial class CFrmProfileBasedMarketEye : frmUIBase
	{
	
		/// <summary>
		/// Configures the form for display. It is called with m_strUserFolderName, m_strTitle and,
		/// when restoring a workspace, the column, visual and event-tracker settings already set.
		/// m_bIsComingFromWorkSpace is true only while this method runs with column info supplied,
		/// and is reset at the end.
		/// </summary>
		public void SetAttributes()
		{
			try
			{
				
				// The portfolio folder is rebuilt on every call from the start-up path and m_strUserFolderName.
				m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Market Eye";
				// Both null and empty PortfolioName fall back to the bare title. Text and Tag are
				// kept identical. The Descr branch further down can still override both.
				if(PortfolioName != null && PortfolioName != "")
				{
					this.Text = m_strTitle + " - " + PortfolioName;
					this.Tag = m_strTitle + " - " + PortfolioName;
				}
				else
				{
					this.Text = m_strTitle;
					this.Tag = m_strTitle;
				}
				
				// A null m_objColumnInfo means a fresh window, so column settings are read by the
				// form's Name. A non-null one means the caller supplied it, and this is marked as
				// a workspace restore for the calls that follow.
				if (m_objColumnInfo == null)
				{
					m_objColumnInfo = new CUIColumnInfo();
					ReadWebUISettings(this.Name,ref m_objColumnInfo);
				}
				else
				{
					m_bIsComingFromWorkSpace = true;
				}
				// Runs before the grid is rebound, so the filter and column profile are in place
				// when the new table is attached.
				FillFilter();
				UpdateColumnProfileInGridView(m_objColumnInfo);

				// DataSet.Clear removes rows but keeps table objects. The key list is emptied
				// together with the rows so both stay aligned.
				m_objDataSet.Clear();
				m_objKeyArrayList.Clear();

				// The table uses untyped string columns. Key, SymbolForChart, SeriesForChart and
				// the index flag are stored per row so the menu handlers can read them from the
				// grid.
				DataTable l_objDataTable = new DataTable();

				l_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL);

                l_objDataTable.Columns.Add("sSymbol");
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_SMESSAGE);
                l_objDataTable.Columns.Add("nClosePrice");
                l_objDataTable.Columns.Add("PercentChange");

				l_objDataTable.Columns.Add(TERMINAL_COLUMN_MESSAGE_CODE);
                l_objDataTable.Columns.Add("Key");
                l_objDataTable.Columns.Add("SymbolForChart");
                l_objDataTable.Columns.Add("SeriesForChart");
				l_objDataTable.Columns.Add(TERMINAL_COLUMN_IS_INDEX_COLUMN);

				l_objDataTable.Columns.Add("dtDateTime");
				l_objDataTable.Columns.Add("Volume");
				m_objDataSet.Tables.Add(l_objDataTable);

				// Setting the source to null first clears the previous binding, so the grid
				// regenerates its columns from the new table.
				m_dgvGridView.DataSource = null;
				m_dgvGridView.DataSource = m_objDataSet.Tables[0];
				
				// The helper columns stay in the grid but are hidden. The chart, quote and
				// time-and-sales handlers read them by name, so removing them would break those
				// handlers.
				if(m_dgvGridView.Columns.Contains("Key"))
				{
					m_dgvGridView.Columns["Key"].Visible = false;
				}
				if(m_dgvGridView.Columns.Contains("SymbolForChart"))
				{
					m_dgvGridView.Columns["SymbolForChart"].Visible = false;
				}
				if(m_dgvGridView.Columns.Contains("SeriesForChart"))
				{
					m_dgvGridView.Columns["SeriesForChart"].Visible = false;
				}
				if(m_dgvGridView.Columns.Contains("VASMessageCode"))
				{
					m_dgvGridView.Columns["VASMessageCode"].Visible = false;
				}
				if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_IS_INDEX_COLUMN))
				{
					m_dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].Visible = false;
				}

				this.ContextMenuStrip = m_ContextMenuStrip;

				// With workspace visual settings present, the stored m_objVisualSettingWorkSpace
				// is applied. Otherwise settings are read by form Name and kept in the workspace
				// field, which the label LostFocus handler later reads its colors from.
				if(VisualSettings != null)
				{
					CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
					SetVisualSetting(l_objVisualSetting);
				}
				else
				{
					m_objVisualSetting = new CVisualSettingStructure();
					ReadWebVisualSettings(this.Name,ref m_objVisualSetting);
					m_objVisualSettingWorkSpace = m_objVisualSetting;
					SetVisualSetting(m_objVisualSetting);
				}
				// Must come before the Descr block, because that block copies
				// m_ComboBoxProfiles.Text into the filter criteria.
				AddInMarketEyeComboBox();

				// A non-empty Descr overrides the title set above and also becomes PortfolioName.
				if(Descr != null && Descr != "")
				{
					this.Text = m_strTitle + " - " + Descr;
					this.Tag = m_strTitle + " - " + Descr;
					PortfolioName = Descr;
					m_stFilterCriteria.m_strDescr = m_ComboBoxProfiles.Text;
				}
				
				// Data is requested here only when all three workspace configs exist. If any one
				// is null, all three are recreated and read from settings, and RequestData is not
				// called in this method.
				if(EventTrackerConfigEQ != null && EventTrackerConfigFAO!= null && EventTrackerConfigEQIDX != null)
				{
					m_objEventTrackerConfigEQ = m_objEventTrackerConfigWorkSpaceEQ;
					m_objEventTrackerConfigFAO = m_objEventTrackerConfigWorkSpaceFAO;
					m_objEventTrackerConfigEQIDX = m_objEventTrackerConfigWorkSpaceEQIDX;
					RequestData();
				}
				else
				{
					m_objEventTrackerConfigEQ = new CEventTrackerConfig();
					m_objEventTrackerConfigFAO = new CEventTrackerConfig();
					m_objEventTrackerConfigEQIDX = new CEventTrackerConfig();
					ReadProfileBasedMarketEyeConfigSettings(this.Name,ref m_objEventTrackerConfigEQ,ref m_objEventTrackerConfigFAO,ref m_objEventTrackerConfigEQIDX);
					m_objEventTrackerConfigWorkSpaceEQ = m_objEventTrackerConfigEQ;
					m_objEventTrackerConfigWorkSpaceFAO = m_objEventTrackerConfigFAO;
					m_objEventTrackerConfigWorkSpaceEQIDX = m_objEventTrackerConfigEQIDX;
				}
				// Setting Checked raises CheckedChanged when the value changes. For the label
				// item, that runs the handler that shows or hides m_PanelLabel.
				m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
				m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
				m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
				
				SetScrollBars(ScrollBars);
                
                // Assigning Text raises TextChanged, which writes the same value back into
                // m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

				// Cleared only on the successful path. An exception above skips this line.
				m_bIsComingFromWorkSpace = false;
				
			}
			catch (Exception l_e)
			{
				CErrorLog.WriteLog(m_strFormName,"SetAttributes()" , l_e.Message,(int)CErrorSeverity.SeverityLevel1) ;
			}
		}

        /// <summary>
        /// Keeps m_PanelLabel visibility and m_bIsLabelVisible equal to the menu item's checked
        /// state, whether it is toggled by the user or set in SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
            catch (Exception l_e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", l_e.Message, (int)CErrorSeverity.SeverityLevel1);
            }
        }

        /// <summary>
        /// Restores the workspace label colors after editing. MouseDown switches the box to system
        /// menu colors while it is being edited.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception l_e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", l_e.Message, (int)CErrorSeverity.SeverityLevel1);
            }

        }


        /// <summary>
        /// Enter ends editing by moving focus to m_PanelBody, which fires LostFocus. Any other key
        /// clears the placeholder heading first. Unlike MouseDown, this check does not trim, so it
        /// matches only the exact placeholder text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }

            }
            catch (Exception l_e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", l_e.Message, (int)CErrorSeverity.SeverityLevel1);
            }
        }

        /// <summary>
        /// Clicking selects the whole placeholder so typing replaces it, and it switches to editing
        /// colors.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;

            }
            catch (Exception l_e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", l_e.Message, (int)CErrorSeverity.SeverityLevel1);
            }
        }

        /// <summary>
        /// Every edit is mirrored into m_strLabel, which SetAttributes puts back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception l_e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", l_e.Message, (int)CErrorSeverity.SeverityLevel1);
            }
        }
		/// <summary>
		/// Builds a chart symbol string for the selected row and raises the chart event. The guard
		/// needs at least one row and more columns than the SERIESFORCHART index.
		/// </summary>
		private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)((int)(CMarketEye_Col.SERIESFORCHART)))
					return;

				string l_symbolForChart = "";
				string l_strKey = "";
				string l_strSymbol = "";
				string l_strSeries = "";
				string l_strSymbolSeriesForChart = "";
				string l_strSeriesForChart="";
				
				int l_nStartTime = 0;
				int l_nExpDate = 0;
				string l_strOptType = "";

				if (m_dgvGridView.SelectedCells.Count > 0)
				{
					int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                        // A null Key cell leaves l_strKey empty. Convert.ToInt32 on the single
                        // empty split part then throws, so the handler logs and exits without
                        // charting.
                        if (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value != null)
                        {
                            l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value != null)
                        {
                            l_strSymbol = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        // Field 0 of the pipe-separated key is the exchange type and field 1 the
                        // segment. Which later field holds the start time depends on the exchange
                        // type.
                        string[] l_strArrayKeySplit = l_strKey.Split(new char[] { '|' });
                        Int32 l_nExchangeType = Convert.ToInt32(l_strArrayKeySplit[0]);
                        Int32 l_nSegment = Convert.ToInt32(l_strArrayKeySplit[1]);

                        // Field 5 is used for type 34. Field 4 is used for types 35, 9 and 2, and
                        // for type 4 only when the segment is 2. Every other case leaves
                        // l_nStartTime at 0, giving the base date itself.
                        switch ((int)l_nExchangeType)
                        {

                            case 34: l_nStartTime = Convert.ToInt32(l_strArrayKeySplit[5]); break;

                            case 35: l_nStartTime = Convert.ToInt32(l_strArrayKeySplit[4]); break;

                            case 9: l_nStartTime = Convert.ToInt32(l_strArrayKeySplit[4]); break;

                            case 2: l_nStartTime = Convert.ToInt32(l_strArrayKeySplit[4]); break;

                            case 4: if (l_nSegment == 2)
                                    {
                                        l_nStartTime = Convert.ToInt32(l_strArrayKeySplit[4]);                                       
                                    } break;

                        }

                        // The start time is taken as seconds after this base date. For example,
                        // 86400 gives 02 JAN 1980. Types 2 and 34 recompute it from the 1970 base
                        // below.
                        DateTime dtDate = Convert.ToDateTime("01/01/1980");

                        dtDate = dtDate.AddSeconds((double)l_nStartTime);
                        string l_strExpirymonth = dtDate.Date.ToString("dd MMM yyyy").ToUpper();


                        // Read without a null check. A null SeriesForChart cell throws here and is
                        // caught by the outer handler.
                        l_strSeriesForChart = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();



                        switch ((int)l_nExchangeType)
                        {
                            // GetScripCodeData fills the expiry and option type by ref. The
                            // literal prefix is added only when the symbol does not already start
                            // with it.
                            case 3:

                                GetScripCodeData(l_strSymbol, ref l_nExpDate, ref l_strOptType);

                                if (!l_strSymbol.StartsWith("BSE"))
                                {
                                    if (l_nExpDate != 0 || l_strOptType != "")
                                    {
                                        // For example, symbol "ABC" with expiry 0 and option type
                                        // "" takes the else branch: prefix, two spaces, then
                                        // "ABC". A non-zero expiry or non-empty type appends both,
                                        // separated by single spaces.
                                        l_symbolForChart = "BSE" + "  " + l_strSymbol.Trim() + " " + l_nExpDate + " " + l_strOptType;
                                    }
                                    else
                                    {
                                        l_symbolForChart = "BSE" + "  " + l_strSymbol.Trim();
                                    }
                                }
                                else
                                {
                                    if (l_nExpDate != 0 || l_strOptType != "")
                                    {
                                        l_symbolForChart = l_strSymbol.Trim() + " " + l_nExpDate + " " + l_strOptType;
                                    }
                                    else
                                    {
                                        l_symbolForChart = l_strSymbol.Trim();
                                    }
                                }
                                break;


                            // For type 4, both segment 1 and segment 2 use the SeriesForChart cell
                            // as the chart symbol. Any other segment leaves the symbol empty.
                            case 4:
                                switch ((int)l_nSegment)
                                {
                                    case 2:
                                        l_strExpirymonth = dtDate.Date.ToString("ddMMMyyyy").ToUpper();
                                        l_strSeries = "NSE";
                                        l_symbolForChart = l_strSeriesForChart;
                                        break;

                                    case 1:
                                        l_strSymbolSeriesForChart = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                                        l_symbolForChart = l_strSymbolSeriesForChart;
                                        break;

                                }
                                break;


                            // Expiry uses the compact "ddMMMyyyy" form. For example, a start time
                            // of 86400 gives 02JAN1980.
                            case 9:
                                string l_strStrike = "";
                                string l_strOptionType = "";
                                l_strSeries = "NCDEX";
                                l_strExpirymonth = dtDate.Date.ToString("ddMMMyyyy").ToUpper();
                                // The SSYMBOL cell is split on single spaces. With more than two
                                // parts, part 2 is read as the strike and part 3 as the option
                                // type. With exactly three parts the option type is left empty.
                                string l_strStrikeOptionType = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[(int)CMarketEye_Col.SSYMBOL].Value.ToString();
                                string[] l_strStriekeOptionType = l_strStrikeOptionType.Split(new Char[] { ' ' });
                                if (l_strStriekeOptionType.Length > 2)
                                {
                                    double dbl_StrikePrice = Convert.ToDouble(l_strStriekeOptionType[2]);
                                    l_strStrike = dbl_StrikePrice.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    l_strOptionType = l_strStriekeOptionType.Length > 3 ? l_strStriekeOptionType[3] : "";
                                    l_symbolForChart = l_strSeries + " " + l_strSymbol.Trim() + " " + l_strExpirymonth.Trim() + " " + l_strStrike + " " + l_strOptionType;
                                }
                                else
                                {
                                    l_symbolForChart = l_strSeries + " " + l_strSymbol.Trim() + " " + l_strExpirymonth;
                                }

                                break;

                            // Same strike and option parsing as type 9, but the expiry is
                            // recomputed from the 1970 base instead of the 1980 one.
                            case 2:
                                string l_strMCXStrike = "";
                                string l_strMCXOptionType = "";
                                l_strSeries = "MCX";
                                dtDate = Convert.ToDateTime("01/01/1970");
                                dtDate = dtDate.AddSeconds((double)l_nStartTime);
                                l_strExpirymonth = dtDate.Date.ToString("ddMMMyyyy").ToUpper();
                                string l_strMCXStrikeOptionType = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[(int)CMarketEye_Col.SSYMBOL].Value.ToString();
                                string[] l_strMCXStriekeOptionType = l_strMCXStrikeOptionType.Split(new Char[] { ' ' });
                                if (l_strMCXStriekeOptionType.Length > 2)
                                {
                                    double dbl_StrikePrice = Convert.ToDouble(l_strMCXStriekeOptionType[2]);
                                    l_strMCXStrike = dbl_StrikePrice.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    l_strMCXOptionType = l_strMCXStriekeOptionType.Length > 3 ? l_strMCXStriekeOptionType[3] : "";
                                    l_symbolForChart = l_strSeries + " " + l_strSymbol.Trim() + " " + l_strExpirymonth.Trim() + " " + l_strMCXStrike + " " + l_strMCXOptionType;
                                }
                                else
                                {
                                    l_symbolForChart = l_strSeries + " " + l_strSymbol.Trim() + " " + l_strExpirymonth;
                                }
                                break;

                            // No strike or option is added. The expiry keeps the spaced "dd MMM
                            // yyyy" form computed from the 1980 base.
                            case 35:

                                l_strSeries = "NSE-CUR";
                                l_symbolForChart = l_strSeries + " " + l_strSymbol.Trim() + " " + l_strExpirymonth;
                                break;

                            // The expiry comes from the 1970 base but keeps the spaced "dd MMM
                            // yyyy" form, unlike types 2 and 9.
                            case 34:

                                l_strSeries = "MCX-SX";
                                dtDate = Convert.ToDateTime("01/01/1970");
                                dtDate = dtDate.AddSeconds((double)l_nStartTime);
                                l_strExpirymonth = dtDate.Date.ToString("dd MMM yyyy").ToUpper();
                                l_symbolForChart = l_strSeries + " " + l_strSymbol.Trim() + " " + l_strExpirymonth;
                                break;


                        }

                        // The event fires only when the index column exists and its cell is
                        // non-null. Rows without that flag never chart. Exchange types with no
                        // matching case send an empty symbol.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_IS_INDEX_COLUMN)==true)
                        {
                            if (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[TERMINAL_COLUMN_IS_INDEX_COLUMN].Value != null)
                            {

                                if (Convert.ToBoolean(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells[TERMINAL_COLUMN_IS_INDEX_COLUMN].Value) == false)
                                {
                                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_symbolForChart);
                                }
                                else
                                {
                                    // For index rows, every "EQ" substring is removed from the
                                    // symbol, and m_nIndexMsgType is sent instead of m_nMsgType.
                                    l_symbolForChart = l_symbolForChart.Replace("EQ", "");
                                    fireApplychartevent(m_nIndexMsgType, m_strViewType, l_strKey, l_symbolForChart);
                                }
                            } 
                        }
				}
			}
			catch(Exception l_e)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemChart_Click()" , l_e.Message,(int)CErrorSeverity.SeverityLevel3) ;
			}
		}

		/// <summary>
		/// Hands out a shallow copy of m_objKeyArrayList so listeners cannot change the form's own
		/// list. The copy is cleared after the event returns, so a listener must take what it needs
		/// during the call.
		/// </summary>
		private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (m_dgvGridView.RowCount <= 0)
					return;
					
				ArrayList l_objArrayList = new ArrayList();
				l_objArrayList  = (ArrayList)m_objKeyArrayList.Clone();
					
				fireEventExportToMarketWatch(l_objArrayList);
				l_objArrayList.Clear();
			}
			catch(Exception l_e)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemExportToMarketWatch_Click()" , l_e.Message,(int)CErrorSeverity.SeverityLevel3) ;
			}
		}

		/// <summary>
		/// On right-click, the menu-opening logic is run directly, and then the cell under the
		/// pointer is selected. The menu handlers read SelectedCells[0], so without this step they
		/// would act on the previous selection. Clicks on headers give a negative index and select
		/// nothing.
		/// </summary>
		private void m_dgvGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(e.Button == MouseButtons.Right )
				{
					m_ContextMenuStrip_Opening(null, null);
					DataGridView.HitTestInfo l_IHit = m_dgvGridView.HitTest(e.X,e.Y);
					if(l_IHit.RowIndex >= 0 && l_IHit.ColumnIndex >= 0)
					{
						m_dgvGridView[l_IHit.ColumnIndex,l_IHit.RowIndex].Selected=true;
					}
				}
					
			}
			catch(Exception l_e)
			{
				CErrorLog.WriteLog(m_strFormName,"m_dgvGridView_MouseDown()" , l_e.Message,(int)CErrorSeverity.SeverityLevel1) ;
			}
		}

		/// <summary>
		/// Only a left-button drag with something selected is forwarded to m_DgvControl_MouseMove.
		/// Plain moves and other buttons are ignored.
		/// </summary>
		private void m_dgvGridView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
                if (m_dgvGridView.SelectedCells.Count > 0 && (e.Button & System.Windows.Forms.MouseButtons.Left) == MouseButtons.Left)
				{
					m_DgvControl_MouseMove(sender,e);
				}
				
			}
			catch(Exception l_e)
			{
				CErrorLog.WriteLog(m_strFormName,"m_dgvGridView_MouseMove()" , l_e.Message,(int)CErrorSeverity.SeverityLevel1) ;
			}
		}

		/// <summary>
		/// Sends the selected row's Key with a market depth of 0. A missing Key column or an empty
		/// key returns without a request, while a null Key cell throws on ToString and is logged.
		/// </summary>
		private void m_ToolStripMenuItemGetQuote_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)((int)(CMarketEye_Col.SERIESFORCHART)))
					return;
				
				int l_nMarketDepth = 0;
				string l_strHookKey="";
				
				if(m_dgvGridView.SelectedCells.Count > 0)
				{
					int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
					{
                        l_strHookKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
					}
				}
				if(l_strHookKey == "" || l_strHookKey == null)
					return;
					
				AttachGetQuoteEvent(this, l_strHookKey, l_nMarketDepth);
			}
			catch(Exception e1)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemGetQuote_Click()" , e1.Message,(int)CErrorSeverity.SeverityLevel1) ;
			}
		}

		/// <summary>
		/// Mirrors the Get Quote handler: same guard, same key lookup and same depth of 0, but
		/// calls AttachTimeAndSalesEvent.
		/// </summary>
		private void m_ToolStripMenuItemTimeAndSales_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= (int)((int)(CMarketEye_Col.SERIESFORCHART)))
					return;
				
				int l_nMarketDepth = 0;
				string l_strHookKey="";
				
				if(m_dgvGridView.SelectedCells.Count > 0)
				{
					int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
					{
                        l_strHookKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
					}
				}
				if(l_strHookKey == "" || l_strHookKey == null)
					return;
					
				AttachTimeAndSalesEvent(l_strHookKey, l_nMarketDepth);
			}
			catch(Exception e1)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemTimeAndSales_Click()" , e1.Message,(int)CErrorSeverity.SeverityLevel1) ;
			}
		}
			
		/// <summary>
		/// Remaps cell fore colors after the tick colors change. A cell showing m_UpTickOldColor
		/// becomes m_UpTickColor, one showing m_DownTickOldColor becomes m_DownTickColor, and any
		/// other becomes m_RowForeColor. This needs the old colors to still hold the previous
		/// values when it runs.
		/// </summary>
		private void GridColorChange()
		{
			try
			{
				for(int l_nRowCounter = 0; l_nRowCounter < m_dgvGridView.Rows.Count;l_nRowCounter++)
				{
						
					// When checked, every listed column keeps its up/down tick coloring.
					if(m_chkSetForeColor.Checked)
					{
						if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor=m_RowForeColor;
							}
						}
						
						if(m_dgvGridView.Columns.Contains("dtDateTime"))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["dtDateTime"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["dtDateTime"].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["dtDateTime"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["dtDateTime"].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["dtDateTime"].Style.ForeColor=m_RowForeColor;
							}
						}

						if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor=m_RowForeColor;
							}
						}
						if(m_dgvGridView.Columns.Contains("sSymbol"))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["sSymbol"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["sSymbol"].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["sSymbol"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["sSymbol"].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["sSymbol"].Style.ForeColor=m_RowForeColor;
							}
						}
						if(m_dgvGridView.Columns.Contains("nClosePrice"))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["nClosePrice"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["nClosePrice"].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["nClosePrice"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["nClosePrice"].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["nClosePrice"].Style.ForeColor=m_RowForeColor;
							}
						}
						if(m_dgvGridView.Columns.Contains("PercentChange"))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["PercentChange"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["PercentChange"].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["PercentChange"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["PercentChange"].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["PercentChange"].Style.ForeColor=m_RowForeColor;
							}
						}
						
						if(m_dgvGridView.Columns.Contains("Volume"))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["Volume"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["Volume"].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells["Volume"].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["Volume"].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells["Volume"].Style.ForeColor=m_RowForeColor;
							}
						}
						
								
					}
					else
					{
						// When unchecked, only the message column keeps tick coloring. All other
						// listed columns are reset to m_RowForeColor.
						if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
						{
							if(m_UpTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor=m_UpTickColor;
							}
							else if(m_DownTickOldColor == m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor=m_DownTickColor;
							}
							else
							{
								m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor=m_RowForeColor;
							}
						}
						
						if(m_dgvGridView.Columns.Contains("dtDateTime"))
						{
							m_dgvGridView.Rows[l_nRowCounter].Cells["dtDateTime"].Style.ForeColor=m_RowForeColor;
						}

						if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
						{
							m_dgvGridView.Rows[l_nRowCounter].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor=m_RowForeColor;
						}
						if(m_dgvGridView.Columns.Contains("sSymbol"))
						{
							m_dgvGridView.Rows[l_nRowCounter].Cells["sSymbol"].Style.ForeColor=m_RowForeColor;
						}
						if(m_dgvGridView.Columns.Contains("nClosePrice"))
						{
							m_dgvGridView.Rows[l_nRowCounter].Cells["nClosePrice"].Style.ForeColor=m_RowForeColor;
						}
						if(m_dgvGridView.Columns.Contains("PercentChange"))
						{
							m_dgvGridView.Rows[l_nRowCounter].Cells["PercentChange"].Style.ForeColor=m_RowForeColor;
						}
						
						if(m_dgvGridView.Columns.Contains("Volume"))
						{
							m_dgvGridView.Rows[l_nRowCounter].Cells["Volume"].Style.ForeColor=m_RowForeColor;
						}
								
					}
				}
			}
			catch(Exception e1)
			{
				CErrorLog.WriteLog(m_strFormName,"GridColorChange()" , e1.Message,(int)CErrorSeverity.SeverityLevel3) ;
			}
		}

		/// <summary>
		/// Flips the item's CheckState on each click. The state change then raises CheckedChanged,
		/// which updates m_bAlwaysOnTopFlag.
		/// </summary>
		private void m_contextMenuAlwaysOnTop_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(((ToolStripMenuItem)(sender)).CheckState == CheckState.Checked)
				{
					((ToolStripMenuItem)(sender)).CheckState = CheckState.Unchecked;
				}
				else 
				{
					((ToolStripMenuItem)(sender)).CheckState = CheckState.Checked;
				}
					
			}
			catch(Exception l_e)
			{
				CErrorLog.WriteLog(m_strFormName,"m_contextMenuAlwaysOnTop_Click()" , l_e.Message,(int)CErrorSeverity.SeverityLevel3) ;
			}
		}

		/// <summary>
		/// Derives m_bAlwaysOnTopFlag solely from the sender's CheckState. Any state other than
		/// Checked counts as false.
		/// </summary>
		private void m_contextMenuAlwaysOnTop_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(((ToolStripMenuItem)(sender)).CheckState == CheckState.Checked)
				{
					m_bAlwaysOnTopFlag = true;
				}
				else 
				{
					m_bAlwaysOnTopFlag = false;
				}
					
			}
			catch(Exception l_e)
			{
				CErrorLog.WriteLog(m_strFormName,"m_contextMenuAlwaysOnTop_CheckedChanged()" , l_e.Message,(int)CErrorSeverity.SeverityLevel3) ;
			}
		}

		private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Records the minimized state in m_bMinimize alongside the window state change.
		/// </summary>
		private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
			m_bMinimize = true;
		}

		/// <summary>
		/// Saves the current size and location before Maximise, so they are available for restoring
		/// the window later.
		/// </summary>
		private void m_ToolStripMenuItemMaximize_Click(object sender, System.EventArgs e)
		{
			l_ObjRestoreSize = this.Size;
			l_objLocation = this.Location;
			Maximise(this);
		}
	}
}
