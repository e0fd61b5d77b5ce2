/*
 * Drives the bulk-deal grid form's cell colouring, context menus, zoom, heading label and filter
 * inputs. CellPainting colours cells by the buy/sell indicator, either for grid row 0 across a
 * fixed set of columns or cell by cell as each cell is painted. The menu handlers enable items,
 * switch scroll bars and the always-on-top flag, and raise chart, market-watch and quote events
 * from the pipe-separated "Key" column. Apply and the Enter key in the volume and value boxes
 * clamp both inputs to per-segment minimums and store them in m_stFilterCriteria, but only Apply
 * then calls FormAndProcessRequest. Painting and cell clicks both write m_nColumnIndex, and column
 * width and order changes keep m_objColumnInfo current.
 */
namespace TickerPlant_UI
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using TickerPlant_Common;
	using FennoRel;


	public partial class CFrmFAOBulkDeal : frmUIBaseAsync
	{    
		/// <summary>
		/// Turns a count of seconds into a date-time string measured from a fixed 1980 midnight
		/// baseline, whatever the segment. For example, 3600 gives one hour past that midnight,
		/// formatted with the current culture's default pattern. There is no catch here, so an
		/// out-of-range result throws to the caller.
		/// </summary>
		private string ConvertToDateTime(double f_dblSeconds)
		{
			// Day and month are both 1, so the parse gives the same date whether the culture reads
			// day-first or month-first.
			string strBaseLinDate = "01/01/1980 00:00:00";
			DateTime objTime = DateTime.Parse(strBaseLinDate);
			double dTime =  System.Convert.ToDouble(f_dblSeconds);
			string strTimen =  objTime.AddSeconds(dTime).ToString();
			String strUpdatedTime =  strTimen.Trim();
			return strUpdatedTime;               
		}

		/// <summary>
		/// MCX and MCX-SX seconds are counted from a 1970 baseline and every other segment from
		/// 1980, chosen by m_nSegmentID.
		/// </summary>
		private string GetBaseLineDate()
		{
			string strBaseLinDate = "";
			int a=m_nSegmentID;
			switch(a)
			{
				case CUIFunctions.MCX_SEGMENT_ID:
				case CUIFunctions.MCXSX_SEGMENT_ID:strBaseLinDate = "01/01/1970 00:00:00";break;     
				default:strBaseLinDate = "01/01/1980 00:00:00";break;     
			}

			return strBaseLinDate;
		}
		/// <summary>
		/// Same conversion as ConvertToDateTime, but it uses the segment's baseline from
		/// GetBaseLineDate and turns any failure into an empty string.
		/// </summary>
		private string ConvertToDate(double f_dblSeconds)
		{
			try
			{
				
				string strBaseLinDate = GetBaseLineDate();
			
				DateTime objTime = DateTime.Parse(strBaseLinDate);
				double dTime =  System.Convert.ToDouble(f_dblSeconds);
				string strTimen =  objTime.AddSeconds(dTime).ToString();
				String strUpdatedTime =  strTimen.Trim();
				return strUpdatedTime;               
			}
			catch(Exception)
			{
				// An empty string is returned when parsing or AddSeconds throws, for example when
				// the seconds push the result outside DateTime's range.
				return "";
			}
		}

		/// <summary>
		/// Row index -1 is the column-header row, so the colouring is skipped for headers. The
		/// column-index bookkeeping at the end still runs for every painted cell with a real
		/// column.
		/// </summary>
		private void m_dgvGridView_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				if(e.RowIndex != -1)
				{
					// With the checkbox on, only grid row 0 is coloured, using the indicator in
					// row 0 of the first data table. An indicator other than "B" or "S" leaves the
					// colours as they were.
					if(m_chkSetForeColor.Checked)
					{
						// Each column is checked with Contains before indexing, because indexing
						// the grid by a name it lacks throws and would end this handler in the
						// catch below.
						if(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BUY_SELL_INDICATOR].ToString()== "B")
						{
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
							{
								m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR,0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nLastTradedPrice"))
							{
								m_dgvGridView["nLastTradedPrice",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
							{
								m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE,0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("sSymbol"))
							{
								m_dgvGridView["sSymbol",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("%Change"))
							{
								m_dgvGridView["%Change",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
							{
								m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME,0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nAverage"))
							{
								m_dgvGridView["nAverage",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nContractsTraded"))
							{
								m_dgvGridView["nContractsTraded",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
							{
								m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE,0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nHighPrice"))
							{
								m_dgvGridView["nHighPrice",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("dtDateTime"))
							{
								m_dgvGridView["dtDateTime",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nLowPrice"))
							{
								m_dgvGridView["nLowPrice",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
							{
								m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO,0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("Volume"))
							{
								m_dgvGridView["Volume",0].Style.ForeColor = m_UpTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nLowPrice"))
							{
								m_dgvGridView["nLowPrice",0].Style.ForeColor = m_UpTickColor;
							}
						}
						else if(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BUY_SELL_INDICATOR].ToString()== "S")
						{
							// Mirror of the "B" branch with m_DownTickColor for the same column
							// set.
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
							{
								m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR,0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nLastTradedPrice"))
							{
								m_dgvGridView["nLastTradedPrice",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
							{
								m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE,0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("sSymbol"))
							{
								m_dgvGridView["sSymbol",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("%Change"))
							{
								m_dgvGridView["%Change",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
							{
								m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME,0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nAverage"))
							{
								m_dgvGridView["nAverage",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nContractsTraded"))
							{
								m_dgvGridView["nContractsTraded",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
							{
								m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE,0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nHighPrice"))
							{
								m_dgvGridView["nHighPrice",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("dtDateTime"))
							{
								m_dgvGridView["dtDateTime",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nLowPrice"))
							{
								m_dgvGridView["nLowPrice",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
							{
								m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO,0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("Volume"))
							{
								m_dgvGridView["Volume",0].Style.ForeColor = m_DownTickColor;
							}
							if(m_dgvGridView.Columns.Contains("nLowPrice"))
							{
								m_dgvGridView["nLowPrice",0].Style.ForeColor = m_DownTickColor;
							}
						}
					}
					else
					{
						// Per-cell mode: the indicator cell itself is up-coloured for "B" and
						// down-coloured for any other value.
						if(m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_BUY_SELL_INDICATOR)
						{
							if(m_dgvGridView[e.ColumnIndex,e.RowIndex].Value.ToString() == "B")
							{
								m_dgvGridView[e.ColumnIndex,e.RowIndex].Style.ForeColor = m_UpTickColor;
							}
							else
							{
								m_dgvGridView[e.ColumnIndex,e.RowIndex].Style.ForeColor = m_DownTickColor;
							}
						}

						// The last-traded-price cell takes its colour from the same row's
						// indicator cell when that column is in the grid. Otherwise it falls back
						// to field 7 of the data table rows.
						if(m_dgvGridView.Columns[e.ColumnIndex].Name == "nLastTradedPrice")
						{
							if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
							{
								if(m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR,e.RowIndex].Value.ToString() == "B")
								{
									m_dgvGridView[e.ColumnIndex,e.RowIndex].Style.ForeColor = m_UpTickColor;
								}
								else
								{
									m_dgvGridView[e.ColumnIndex,e.RowIndex].Style.ForeColor = m_DownTickColor;
								}
							}
							else if(m_objDataSet.Tables.Count>0)
							{
								// The first paint without an indicator column colours every row
								// from the table. m_bInitializeFlag then stops the full loop, and
								// later paints recolour only row 0. The loop indexes grid rows by
								// table row position, so the two must line up.
								if(!m_bInitializeFlag)
								{
									for(int i=0;i<m_objDataSet.Tables[0].Rows.Count;i++)
									{
										if(m_objDataSet.Tables[0].Rows[i].ItemArray[7].ToString() == "B")
										{
											if(m_dgvGridView.Columns.Contains("nLastTradedPrice"))
											{
												m_dgvGridView["nLastTradedPrice",i].Style.ForeColor = m_UpTickColor;
											}
										}
										else
										{
											if(m_dgvGridView.Columns.Contains("nLastTradedPrice"))
											{
												m_dgvGridView["nLastTradedPrice",i].Style.ForeColor = m_DownTickColor;
											}
										}
									}
									m_bInitializeFlag = true;
								}								
								else if(m_objDataSet.Tables[0].Rows[0].ItemArray[7].ToString()== "B")
								{
									if(m_dgvGridView.Columns.Contains("nLastTradedPrice"))
									{
										m_dgvGridView["nLastTradedPrice",0].Style.ForeColor = m_UpTickColor;
									}
								}
								else
								{
									if(m_dgvGridView.Columns.Contains("nLastTradedPrice"))
									{
										m_dgvGridView["nLastTradedPrice",0].Style.ForeColor = m_DownTickColor;
									}
								}
							}
						}
					}
				}
				if(e.ColumnIndex != -1)
				{
					// m_nColumnIndex is shared with CellClick. Whichever of the two wrote last is
					// the value that remains.
					m_nColumnIndex = FirstCompletelyVisibleColumnIndex;
				}
			}
			catch(Exception objE)
			{
				// Any exception from indexing rows, columns or null cell values is only logged at
				// level 3. Painting then goes on with whatever styles were already set.
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", objE.Message, 3);
			}

		}
	
		
		/// <summary>
		/// The size is read from DefaultCellStyle.Font and rounded to an int, and the new font is
		/// set on the grid itself. Up to size 20 it grows by 2: 20 becomes 22, while 21 or more
		/// stays as it is.
		/// </summary>
		private void m_btnZoomIn_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.BringToFront();
				m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
				if(m_nCurrentFont <= 20)
				{
					m_nCurrentFont = m_nCurrentFont+2;
					m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name,m_nCurrentFont,m_dgvGridView.Font.Style);
					
					// The new size is copied into the workspace settings only when a workspace
					// object exists, so a form without one still zooms.
					if(m_objVisualSettingWorkSpace!=null)
					{
						m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
					}
				}
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", objE.Message, 3);
			}
		}

		

		/// <summary>
		/// Shrinks by 2 while the rounded size is at least 10: 10 becomes 8, while 9 or less stays
		/// as it is.
		/// </summary>
		private void m_btnZoomOut_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.BringToFront();
				m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
				if(m_nCurrentFont >= 10)
				{
					m_nCurrentFont = m_nCurrentFont-2;
					m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name,m_nCurrentFont,m_dgvGridView.Font.Style);
					if(m_objVisualSettingWorkSpace!=null)
					{
						m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
					}
				}
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", objE.Message, 3);
			}
		}

		

		private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Export and Chart need at least one row and more than three columns. The same column
			// threshold guards the chart and quote handlers.
			if((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount <=3))
			{
				m_ToolStripMenuItemExportExcel.Enabled = false;
				m_ToolStripMenuItemChart.Enabled = false;
			}	
			else
			{
				// Even with data present, export is offered only when the global
				// CUIFunctions.ExportToExcel switch is on.
				if(CUIFunctions.ExportToExcel)
					m_ToolStripMenuItemExportExcel.Enabled = true;
				else
					m_ToolStripMenuItemExportExcel.Enabled = false;
				m_ToolStripMenuItemChart.Enabled = true;
			}
			
			if(IsLinkFAOBulkDeal == true)
			{
				m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
			}
			else if(IsLinkFAOBulkDeal == false)
			{
				m_ToolStripMenuItemLinkUnlink.Text = "Link";
			}
			// The window size is saved each time the menu opens.
			m_objSavedWindowSize = this.Size;
			
		}

		/// <summary>
		/// The width is stored at the column's display position, not its data index, so
		/// m_objColumnAttr follows the on-screen order. ColumnDisplayIndexChanged rebuilds that
		/// list when columns move.
		/// </summary>
		private void m_dgvGridView_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
		}

		
		private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.BringToFront();		
		}

		private void m_PanelHeader_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.BringToFront();
		}
		
		/// <summary>
		/// The item's check state is toggled by hand here. The change raises CheckedChanged, which
		/// copies the state into m_bAlwaysOnTopFlag.
		/// </summary>
		private void m_contextMenuAlwaysOnTop_Click(object sender, System.EventArgs e)
		{
			if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
			{
				((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
			}
			else
			{
				((ToolStripMenuItem)sender).CheckState = CheckState.Checked;
			}
		}
		
		private void m_contextMenuAlwaysOnTop_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
			{
				m_bAlwaysOnTopFlag = true;
			}
			else
			{
				m_bAlwaysOnTopFlag = false;
			}
		}

		/// <summary>
		/// A click on a real column records it in m_nColumnIndex. The next cell paint overwrites it
		/// with FirstCompletelyVisibleColumnIndex.
		/// </summary>
		private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.ColumnIndex != -1)
			{
				m_nColumnIndex = e.ColumnIndex;
			}
		}
		/// <summary>
		/// Counts the visible columns and compares that count with the first scrolled-in column
		/// index. It returns that index + 1 unless the index equals the visible count minus 1. For
		/// example, with 5 visible columns, index 2 gives 3 and index 4 gives 4.
		/// </summary>
		public int FirstCompletelyVisibleColumnIndex
		{
			
			get
			{
				int noOfColumns=0;
				foreach(DataGridViewColumn col in m_dgvGridView.Columns)
				{
					if(col.Visible == true)
					{
						noOfColumns++;
					}
				}
				int nIndex= m_dgvGridView.FirstDisplayedScrollingColumnIndex;
				if(nIndex!=(noOfColumns-1))
					return  nIndex+1;
				else
					return nIndex;
			}
			
		}

		/// <summary>
		/// Applies one scroll-bar mode to both the grid and the form, then re-checks the menu. All
		/// drop-down items are unchecked first, so only the item for the chosen mode ends up
		/// checked.
		/// </summary>
		private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
		{
			try
			{
				m_dgvGridView.ScrollBars = f_objScrollBar;
				
				// Every drop-down item must be a ToolStripMenuItem; anything else makes the cast
				// throw, and the exception is logged.
				foreach( ToolStripMenuItem menuItem in m_ToolStripMenuItemScrollBars.DropDownItems )
					menuItem.Checked = false;

				this.ScrollBars = f_objScrollBar;

				switch( f_objScrollBar )
				{
					case System.Windows.Forms.ScrollBars.Both:
						m_ToolStripMenuItemScrollBarBoth.Checked = true;
						break;
					case System.Windows.Forms.ScrollBars.None:
						m_ToolStripMenuItemScrollBarNone.Checked = true;
						break;
					case System.Windows.Forms.ScrollBars.Horizontal:
						m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
						break;
					case System.Windows.Forms.ScrollBars.Vertical:
						m_ToolStripMenuItemScrollBarVertical.Checked = true;
						break;
				}

			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objE.Message, 3);
			}
		}

		private void m_ToolStripMenuItemScrollBars_Click(object sender, System.EventArgs e)
		{

		}


		private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.None);
		}

		private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
		}

		private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		}

		private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(System.Windows.Forms.ScrollBars.Both);
		}

		/// <summary>
		/// A fresh CUIColumnInfo is filled from the grid's current layout and replaces
		/// m_objColumnInfo. Width updates keyed by display index then land on the right entries
		/// after a reorder.
		/// </summary>
		private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			CUIColumnInfo stColInfo = new CUIColumnInfo();
			FillColumnProfile(m_dgvGridView , ref stColInfo);
			m_objColumnInfo = stColInfo;
		
		}

		/// <summary>
		/// The broadcast delete and unlink are sent only when the main program's delete request
		/// handler is attached (SendDelBCastRequest raises it unchecked).
		/// </summary>
		public void CFrmFAOBulkDeal_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (SendEventDelBCastRequestEvnt!=null)
			{
				SendDelBCastRequest();
				// The delete broadcast request goes out before the unlink event.
				AttachUnLinkEvent(this);
			}
		}

		/// <summary>
		/// FillFilterArray runs first, and both counts are checked against what it leaves behind.
		/// An empty exchange list or filter list shows a warning and sends nothing.
		/// </summary>
		private void m_BtnApply_Click(object sender, System.EventArgs e)
		{
			FillFilterArray();
			if(m_ArrayListCheck.Count == 0)
			{
				CTopMostMessageBox.Show("Please select Exchange(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if(m_ArrReqFilterList.Count < 1)
			{
				CTopMostMessageBox.Show("Please select Filter(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			try
			{
				// Minimum traded value per segment: 5000000 for NSE, MCX and NCDEX, 4000000 for
				// MCX-SX and NSE-CUR, and 0 for any other segment.
				int nMinValue =0;
				switch(m_nSegmentID)
				{
					case CUIFunctions.NSE_SEGMENT_ID:
						nMinValue = 5000000; break;
						
					case CUIFunctions.MCX_SEGMENT_ID:
						nMinValue = 5000000; break;

					case CUIFunctions.NCDEX_SEGMENT_ID:
						nMinValue = 5000000; break;

					case CUIFunctions.MCXSX_SEGMENT_ID:
						nMinValue = 4000000;break;

					case CUIFunctions.NSECX_SEGMENT_ID:
						nMinValue = 4000000;break;
				}

				// Blank boxes are filled before conversion, because Convert.ToInt32 throws on
				// empty text. Non-numeric text still throws, and it is logged without sending the
				// request.
				if(m_TPTextBoxVolume.Text.Trim() == "")
					m_TPTextBoxVolume.Text = Convert.ToString(1);

				if(m_TPTextBoxValue.Text.Trim() == "")
					m_TPTextBoxValue.Text = Convert.ToString(nMinValue);

				// Values are raised to their floor and never lowered. For example, a value of
				// 3000000 on NSE becomes 5000000, and a volume of 0 becomes 1.
				if(Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
				{
					m_TPTextBoxVolume.Text = Convert.ToString(1);
				}

				if(Convert.ToInt32(m_TPTextBoxValue.Text) < nMinValue)
				{
					m_TPTextBoxValue.Text = Convert.ToString(nMinValue);
				}
				
				// Maps the combo text to m_nTabIndex: "High" gives 1, "Low" gives 2, the combined
				// high/low display name gives 3, and any other text gives -1.
				switch(m_TPComboBoxLTP.Text)
				{
					case "High":
						m_nTabIndex = 1;
						break;
					case "Low":	
						m_nTabIndex = 2;
						break;
					case TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW:
						m_nTabIndex = 3;
						break;
					default:
						m_nTabIndex = -1;
						break;
				}
				
				m_stFilterCriteria.m_strVolume = m_TPTextBoxVolume.Text;
				m_stFilterCriteria.m_strValue = m_TPTextBoxValue.Text;
				m_stFilterCriteria.m_nTabIndex = m_nTabIndex;
				m_strLTP = m_TPComboBoxLTP.Text;

				// m_nFlag is 1 only for the exact text "OR". Any other text, including empty,
				// gives 0.
				if(m_TPComboBoxAndOr.Text == "OR")
				{
					m_nFlag = 1;
				}
				else
				{
					m_nFlag = 0;
				}
				
				// Runs only after the filter criteria, LTP text and flag above have been stored.
				FormAndProcessRequest();
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", objE.Message, 3);
			}
		}

		/// <summary>
		/// On Enter, applies the same blank-filling and minimum clamping as Apply and saves volume
		/// and value into m_stFilterCriteria. No request is sent here, so the change takes effect
		/// on the next Apply.
		/// </summary>
		private void m_TPTextBoxVolume_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == Keys.Return)
			{

				int nMinValue =0;
				switch(m_nSegmentID)
				{
					case CUIFunctions.NSE_SEGMENT_ID:
						nMinValue = 5000000; break;
						
					case CUIFunctions.MCX_SEGMENT_ID:
						nMinValue = 5000000; break;

					case CUIFunctions.NCDEX_SEGMENT_ID:
						nMinValue = 5000000; break;

					case CUIFunctions.MCXSX_SEGMENT_ID:
						nMinValue = 4000000;break;

					case CUIFunctions.NSECX_SEGMENT_ID:
						nMinValue = 4000000;break;
				}

				if(m_TPTextBoxVolume.Text.Trim() == "")
					m_TPTextBoxVolume.Text = Convert.ToString(1);

				if(m_TPTextBoxValue.Text.Trim() == "")
					m_TPTextBoxValue.Text = Convert.ToString(nMinValue);

				if(Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
				{
					m_TPTextBoxVolume.Text = Convert.ToString(1);
				}

				if(Convert.ToInt32(m_TPTextBoxValue.Text) < nMinValue)
				{
					m_TPTextBoxValue.Text = Convert.ToString(nMinValue);
				}

				m_stFilterCriteria.m_strVolume = m_TPTextBoxVolume.Text;
				m_stFilterCriteria.m_strValue = m_TPTextBoxValue.Text;
			}
			
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxVolume_KeyDown()", objE.Message, 3);
			}
		}

		/// <summary>
		/// Same as the volume box's Enter handling: both boxes are validated and saved, whichever
		/// one has focus.
		/// </summary>
		private void m_TPTextBoxValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == Keys.Return)
			{

				int nMinValue =0;
				switch(m_nSegmentID)
				{
					case CUIFunctions.NSE_SEGMENT_ID:
						nMinValue = 5000000; break;
						
					case CUIFunctions.MCX_SEGMENT_ID:
						nMinValue = 5000000; break;

					case CUIFunctions.NCDEX_SEGMENT_ID:
						nMinValue = 5000000; break;

					case CUIFunctions.MCXSX_SEGMENT_ID:
						nMinValue = 4000000;break;

					case CUIFunctions.NSECX_SEGMENT_ID:
						nMinValue = 4000000;break;
				}

				if(m_TPTextBoxVolume.Text.Trim() == "")
					m_TPTextBoxVolume.Text = Convert.ToString(1);

				if(m_TPTextBoxValue.Text.Trim() == "")
					m_TPTextBoxValue.Text = Convert.ToString(nMinValue);

				if(Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
				{
					m_TPTextBoxVolume.Text = Convert.ToString(1);
				}

				if(Convert.ToInt32(m_TPTextBoxValue.Text) < nMinValue)
				{
					m_TPTextBoxValue.Text = Convert.ToString(nMinValue);
				}
				
				m_stFilterCriteria.m_strVolume = m_TPTextBoxVolume.Text;
				m_stFilterCriteria.m_strValue = m_TPTextBoxValue.Text;
			}
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName, "m_TPTextBoxValue_KeyDown()", objE.Message, 3);
			}
		}

		/// <summary>
		/// m_bIsLabelVisible tracks the heading panel's visibility alongside the menu check.
		/// </summary>
		private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_ToolStripMenuItemLabel.Checked)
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

		private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
		{
			m_strLabel = m_TxtBoxLabel.Text;
		}
		/// <summary>
		/// Enter moves focus to the body panel, which raises LostFocus and restores the label
		/// colours. Any other key clears the placeholder text first. KeyDown fires before the
		/// character is inserted, so the typed character lands in an empty box.
		/// </summary>
		private void m_TxtBoxLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData == Keys.Return)
			{
				m_PanelBody.Focus();
			}
			else
			{
				if(m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
				 m_TxtBoxLabel.Text = "";
			}
		}

		/// <summary>
		/// A click on the placeholder selects all of it so typing replaces it. The box switches to
		/// system menu colours while it is being edited.
		/// </summary>
		private void m_TxtBoxLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
			{
				m_TxtBoxLabel.SelectAll();	
			}
			m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu ;
			m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText ; 
		}

		/// <summary>
		/// Restores the workspace label colours. Unlike the zoom handlers, this does not check
		/// m_objVisualSettingWorkSpace for null, so a missing workspace ends up in the catch.
		/// </summary>
		private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor; 
				m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor; 
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objE.Message, 3);
			}
		}

		/// <summary>
		/// Builds a chart symbol from the first selected cell's row and raises the chart event with
		/// that row's key.
		/// </summary>
		private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
		{
			if((m_dgvGridView.RowCount <= 0) || ((m_dgvGridView.ColumnCount <= 3)))
			{
				return;
			}
			
			string strExchange = "";
			string strKey = "";
			string strSymbol= "";
			string strOtherChartSymbol = "";
			string strSeries = "";
			int nExpiry;
			
			try
			{				
				if(m_dgvGridView.SelectedCells.Count >  0)
				{
					int nRowValue = m_dgvGridView.SelectedCells[0].RowIndex;

					// Key and SymbolForChart are read null-safely. An empty key still reaches the
					// split, where converting an empty first field throws and is logged.
					if(m_dgvGridView.Rows[nRowValue].Cells["Key"].Value != null)
						strKey = m_dgvGridView.Rows[nRowValue].Cells["Key"].Value.ToString();
					if(m_dgvGridView.Rows[nRowValue].Cells["SymbolForChart"].Value != null)
						strSymbol = m_dgvGridView.Rows[nRowValue].Cells["SymbolForChart"].Value.ToString();
					
					char charSplitter = '|';		
					// The key is pipe-separated, and field 0 is the segment id.
					String [] stSymbol = strKey.Split((charSplitter));

					// The expiry field is field 5 for MCX-SX and field 4 for every other segment.
					int Segid = System.Convert.ToInt32(stSymbol[0]);

					if(Segid == CUIFunctions.MCXSX_SEGMENT_ID)
					{
						nExpiry = System.Convert.ToInt32(stSymbol[5]);
					}
					else
					{
						nExpiry = System.Convert.ToInt32(stSymbol[4]);
					}

					// The expiry is first taken as seconds from the 1980 baseline and formatted as
					// ddMMMyyyy in upper case. MCX and MCX-SX recompute it from 1970 below.
					DateTime objExpiry = System.Convert.ToDateTime("01/01/1980");
					objExpiry = objExpiry.AddSeconds(nExpiry);
					string strExpiry = objExpiry.Date.ToString("ddMMMyyyy").ToUpper();
					
					
					// SeriesForChart is read without a null check, unlike Key and SymbolForChart.
					strSeries = m_dgvGridView.Rows[nRowValue].Cells["SeriesForChart"].Value.ToString();
	
					switch(Segid)
					{
					
						case (CUIFunctions.NSE_SEGMENT_ID):
						{	
							strExchange = "NSE";
							// When NSE field 5 is non-zero and field 6 is not "XX", field 6 and a
							// strike are appended after the expiry. Field 5 is divided by 100 with
							// integer division, so 1550000 gives 15500 and 1550050 also gives
							// 15500.
							if((Convert.ToInt32(stSymbol[5])!= 0) && (stSymbol[6] !="XX"))
							{
								int nStrikePrice =  Convert.ToInt32(stSymbol[5])/100;							
								strOtherChartSymbol  = strExchange+ " " + strSymbol.Trim() + " " + strExpiry.Trim()+" "+ stSymbol[6] + " " + nStrikePrice ;
							}
							else
							{
								strOtherChartSymbol  = strExchange + " " + strSymbol.Trim() + " " + strExpiry.Trim()  ;
							}
						}
						break;
						
					
						case (CUIFunctions.NCDEX_SEGMENT_ID):
						{
							strExchange = "NCDEX";
							strOtherChartSymbol = strSeries;
						}
						break;
					
						// For the segments other than NSE, the chart symbol is the SeriesForChart
						// text as it stands.
						case (CUIFunctions.MCX_SEGMENT_ID):
						{	
							strExchange ="MCX";
							objExpiry = System.Convert.ToDateTime("01/01/1970");
							objExpiry = objExpiry.AddSeconds(nExpiry);
							strExpiry = objExpiry.Date.ToString("ddMMMyyyy").ToUpper();
							strOtherChartSymbol = strSeries;
						}
						break;

						case (CUIFunctions.NSECX_SEGMENT_ID): 
						{
							strExchange = "NSE-CUR";
							strOtherChartSymbol = strSeries;
						}
						break;

						case (CUIFunctions.MCXSX_SEGMENT_ID):
						{
							strExchange ="MCX-SX";
							objExpiry = System.Convert.ToDateTime("01/01/1970");
							objExpiry = objExpiry.AddSeconds(nExpiry);
							strExpiry = objExpiry.Date.ToString("ddMMMyyyy").ToUpper();
							strOtherChartSymbol = strSeries;
						}	break;
					}									
					
					// A segment id outside the switch leaves the chart symbol empty, and the event
					// is still raised with the key.
					fireApplychartevent(m_nMsgType,m_strViewType,strKey,strOtherChartSymbol);
				}
				
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemChart_Click()", objE.Message   ,3 );	
			}
			

		}
		
		/// <summary>
		/// Collects each distinct non-empty Key value in grid-row order into m_objKeyArrayList.
		/// Duplicates are detected with ArrayList.Contains, which uses Equals on the cell values.
		/// </summary>
		private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(m_dgvGridView.RowCount <= 0)
				{
					return ;
				}
				
				m_objKeyArrayList.Clear();
				for(int i=0;i<m_dgvGridView.Rows.Count ;i++ )
				{
					 if((m_dgvGridView.Rows[i].Cells["Key"].Value != null) && (m_dgvGridView.Rows[i].Cells["Key"].Value.ToString() != "") && (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value)))
					 {
						 m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
					 }
				}

				// ArrayList.Clone makes a shallow copy, so InsertMsgCode can change the copy
				// through ref without touching m_objKeyArrayList.
				System.Collections.ArrayList m_objKeyArrayList2 = new ArrayList();
				m_objKeyArrayList2= (ArrayList)m_objKeyArrayList.Clone();

				CUIFunctions.InsertMsgCode(ref m_objKeyArrayList2);
				
				fireEventExportToMarketWatch(m_objKeyArrayList2);
				// The copy is cleared once the event has been raised, while m_objKeyArrayList
				// keeps the collected keys until the next export.
				m_objKeyArrayList2.Clear();
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemExportToMarketWatch_Click()", objE.Message   ,3 );	
			}
			
		}

		/// <summary>
		/// Sends the first selected row's Key to the get-quote handler with message id 0, using the
		/// same row and column guard as the chart.
		/// </summary>
		private void m_ToolStripMenuItemGetQuote_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(m_dgvGridView.RowCount <= 0 || (m_dgvGridView.ColumnCount <= 3))
				{
					return ;
				}
				int nMessageid = 0;
				string strKey = "";
				if(m_dgvGridView.SelectedCells.Count >  0)
				{
					int nRowValue = m_dgvGridView.SelectedCells[0].RowIndex;
					if(m_dgvGridView.Columns.Contains("Key"))
					{
						strKey = m_dgvGridView.Rows[nRowValue].Cells["Key"].Value.ToString();
					}
				}				
				
				// Nothing is sent when the grid has no Key column or no cell is selected, because
				// strKey is then still empty.
				if((strKey == "") || (strKey == null))
					return;

				AttachGetQuoteEvent(this,strKey, nMessageid);
			}
			catch(Exception objE)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemGetQuote_Click()", objE.Message   ,3 );	
			}

		}

	}
}
