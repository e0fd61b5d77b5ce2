/*
 * Keeps the stock-trend screen's filter panels, column layout and grid look in step with what the
 * user picks, and exports the grid with a text path of the active filters. A trend choice shows or
 * hides the input panels, fills in default thresholds, sends a fresh data request when the index
 * and sector lists are bound, and stores the trend in the workspace filter criteria. Column
 * changes pass through m_objColumnInfo: the grid's on-screen order and widths are captured into it
 * before a dialog opens, and the dialog's apply event writes it back. The visual settings dialog
 * is filled from the grid, applies its changes through an event and can save them to XML.
 * CheckWorkSpaceLoad decides whether defaults may overwrite values that a workspace load has
 * restored.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Drawing;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync 
    {
		/// <summary>
		/// Runs when the trend selection changes. It puts the filter panels into one of five
		/// layouts chosen by the trend text, then sends a new request and stores the trend for
		/// workspace saving. Any exception is logged, not rethrown, so a failed layout change
		/// leaves the panels as they were at the point of failure.
		/// </summary>
		private void m_TPStockTrendCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
                // Outside a workspace load the portfolio list is reduced to the single "-SELECT-"
                // entry at index 0; during a load it is left alone so the restored portfolio
                // choice survives.
                if (CheckWorkSpaceLoad == false)
                {
                    m_TPComboBoxPortfolio.Items.Clear();
                    m_TPComboBoxPortfolio.Items.Add("-SELECT-");
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
                // Gap trends show the open-gap range panel with the range combo and default panel
                // enabled, so the user can change both the comparison and the percentage.
                if (m_TPStockTrendCombo.Text == "Open Gap Up" || m_TPStockTrendCombo.Text == "Open Gap Down" || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High" || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High" || m_TPStockTrendCombo.Text == "Gap Down with High < Prev. Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = High" || m_TPStockTrendCombo.Text == "Gap Down with Open = Low" || m_TPStockTrendCombo.Text == "Gap Down with Open = High")
				{
					m_panelOpenLowRev.Visible=false;
					m_panelreversalLow.Visible=false;
					m_reversalPanelHigh.Visible=false;
					m_panelHigh.Visible=false;
					m_LabelX.Visible=false;
					m_TPTextBoxX.Visible=false;
					m_panelOpenGapRange.Visible=true;
					m_panelCircuitLimit.Visible = false;
					m_PanelDefault.Visible=true;
					m_PanelBetween.Visible=false;
					m_LabelRange.Enabled=true;
					m_ComboBoxRange.Enabled=true;
					m_PanelDefault.Enabled=true;
                    m_ButtonLinkUnlink.BringToFront();
                    // Every branch raises the link/unlink button and moves it to the fixed point
                    // (926, 31) so it stays above whichever panel has just been shown.
                    m_ButtonLinkUnlink.Location = new Point(926, 31);

                    if (CheckWorkSpaceLoad == false)
                    {
                        // A gap trend chosen by hand starts as ">= 2"; a workspace load keeps
                        // whatever range and value it restored.
                        m_ComboBoxRange.SelectedItem = ">=";
                        m_TxtBoxDefault.Text = Convert.ToString(2);
                    }
				}
                else if (m_TPStockTrendCombo.Text == "At Upper Circuit" || m_TPStockTrendCombo.Text == "At Lower Circuit" || m_TPStockTrendCombo.Text == "Near To Upper Circuit" || m_TPStockTrendCombo.Text == "Near To Lower Circuit")
                {
                    // Circuit trends hide both the default and between range panels and use the
                    // circuit-limit panel instead.
                    m_panelOpenLowRev.Visible = false;
                    m_panelreversalLow.Visible = false;
                    m_reversalPanelHigh.Visible = false;
                    m_panelHigh.Visible = false;
                    m_LabelX.Visible = false;
                    m_TPTextBoxX.Visible = false;
                    m_panelOpenGapRange.Visible = false;
                    m_ButtonLinkUnlink.BringToFront();
                    m_ButtonLinkUnlink.Location = new Point(926, 31);

                    // Only the two "Near To" trends take a circuit range value; for "At
                    // Upper/Lower Circuit" the value combo stays visible but disabled.
                    if (m_TPStockTrendCombo.Text == "Near To Upper Circuit" || m_TPStockTrendCombo.Text == "Near To Lower Circuit")
                        m_ComboCircuitRangeValue.Enabled = true;
                    else
                        m_ComboCircuitRangeValue.Enabled = false;
                    m_panelCircuitLimit.Visible = true;
                    m_panelCircuitLimit.BringToFront();
                    m_PanelDefault.Visible = false;
                    m_PanelBetween.Visible = false;
                }
                else if (m_TPStockTrendCombo.Text == "LTP > Today's Low By X %" || m_TPStockTrendCombo.Text == "LTP < Today's High By X %")
				{
					// The LTP trends show the X box, which is cleared only outside a workspace
					// load. The range controls are disabled here, and they are reset to ">= 2"
					// even during a workspace load.
					m_panelOpenLowRev.Visible=false;
					m_panelreversalLow.Visible=false;
					m_reversalPanelHigh.Visible=false;
					m_panelHigh.Visible=false;
					m_LabelX.Visible=true;
					m_TPTextBoxX.Visible=true;

                    if (CheckWorkSpaceLoad == false)
                    {
                        m_TPTextBoxX.Text = "";
                    }
					m_panelOpenGapRange.Visible=true;
					m_panelCircuitLimit.Visible = false;
					m_panelCircuitLimit.SendToBack();
					m_PanelDefault.Visible=true;
					m_PanelBetween.Visible=false;
                    m_ButtonLinkUnlink.BringToFront();
                    m_ButtonLinkUnlink.Location = new Point(926, 31);
                    m_LabelRange.Enabled=false;
					m_ComboBoxRange.Enabled=false;
					m_PanelDefault.Enabled=false;
					m_PanelBetween.Enabled=false;
                    m_ComboBoxRange.SelectedItem = ">=";
                    m_TxtBoxDefault.Text = Convert.ToString(2);
                    m_panelCircuitLimit.Visible = false;
				}
                else if (m_TPStockTrendCombo.Text == "Low <= X % Open & reversal by X % " || m_TPStockTrendCombo.Text == "High >= X % Open & reversal by X % ")
				{
					// Low-reversal layout: the low panels come to the front and are enabled, the
					// high panels are hidden and sent back, and outside a workspace load the X and
					// reversal boxes start at 3 and 60.
					if(m_TPStockTrendCombo.Text == "Low <= X % Open & reversal by X % " )
					{
						m_panelOpenLowRev.Visible=true;
						m_panelreversalLow.Visible=true;
						
						m_panelOpenLowRev.BringToFront();
						m_panelreversalLow.BringToFront();
						
						m_panelOpenLowRev.Enabled=true;
						m_panelreversalLow.Enabled=true;
						m_reversalPanelHigh.Visible=false;
						m_reversalPanelHigh.SendToBack();
						m_panelHigh.Visible=false;
						m_panelHigh.SendToBack();
						
						m_LabelX.Visible=false;
						m_TPTextBoxX.Visible=false;
						
						m_panelOpenGapRange.Visible=false;
						m_panelOpenGapRange.SendToBack();
						m_panelCircuitLimit.Visible = false;
						m_panelCircuitLimit.SendToBack();
						
						m_PanelDefault.Visible=true;
						m_PanelBetween.Visible=false;
                        m_ButtonLinkUnlink.BringToFront();
                        m_ButtonLinkUnlink.Location = new Point(926, 31);
                        m_LabelRange.Enabled=false;
						m_ComboBoxRange.Enabled=false;
						m_PanelDefault.Enabled=false;
						m_PanelBetween.Enabled=false;

                        if (CheckWorkSpaceLoad == false)
                        {
                            m_txtBoxX.Text = Convert.ToString(3);
                            m_txtboxReversal.Text = Convert.ToString(60);
                        }
                        m_panelCircuitLimit.Visible = false;
					}
					else
					{
						// High-reversal layout mirrors the low one but fills the high-side boxes,
						// m_txtboxValueX and m_txtboxReversalhigh, with the same 3 and 60.
						m_panelOpenLowRev.Visible=false;
						m_panelOpenLowRev.SendToBack();
						m_panelreversalLow.Visible=false;
						m_panelreversalLow.SendToBack();
						m_panelHigh.Enabled=true;
						m_reversalPanelHigh.Enabled=true;
						m_panelHigh.Visible=true;
						m_reversalPanelHigh.Visible=true;
						m_panelHigh.BringToFront();
						m_reversalPanelHigh.BringToFront();
						
						m_LabelX.Visible=false;
						m_TPTextBoxX.Visible=false;
						
						m_panelOpenGapRange.Visible=false;
						m_panelOpenGapRange.SendToBack();
						m_panelCircuitLimit.Visible = false;
						m_panelCircuitLimit.SendToBack();
						
						m_PanelDefault.Visible=true;
						m_PanelBetween.Visible=false;
                        m_ButtonLinkUnlink.BringToFront();
                        m_ButtonLinkUnlink.Location = new Point(926, 31);
                        m_LabelRange.Enabled=false;
						m_ComboBoxRange.Enabled=false;
						m_PanelDefault.Enabled=false;
						m_PanelBetween.Enabled=false;

                        if (CheckWorkSpaceLoad == false)
                        {
                            m_txtboxValueX.Text = Convert.ToString(3);
                            m_txtboxReversalhigh.Text = Convert.ToString(60);
                        }
                        m_panelCircuitLimit.Visible = false;
					}
				}
				else
				{
					// Any other trend gets the same layout as the LTP branch but without the X
					// box; the disabled range is reset to ">= 2" in every case.
					m_panelOpenLowRev.Visible=false;
					m_panelreversalLow.Visible=false;
					m_reversalPanelHigh.Visible=false;
					m_panelHigh.Visible=false;
					m_LabelX.Visible=false;
					m_TPTextBoxX.Visible=false;
					m_panelOpenGapRange.Visible=true;
					m_panelCircuitLimit.Visible = false;
					m_panelCircuitLimit.SendToBack();
					m_PanelDefault.Visible=true;
					m_PanelBetween.Visible=false;
                    m_ButtonLinkUnlink.BringToFront();
                    m_ButtonLinkUnlink.Location = new Point(926, 31);
                    m_LabelRange.Enabled=false;
					m_ComboBoxRange.Enabled=false;
					m_PanelDefault.Enabled=false;
					m_PanelBetween.Enabled=false;
                    m_ComboBoxRange.SelectedItem = ">=";
                    m_TxtBoxDefault.Text = Convert.ToString(2);
                    m_panelCircuitLimit.Visible = false;
				}

                // A request is formed only once both the index and sector combos have a data
                // source and a trend is selected, so selection changes made while the form is
                // still being bound send nothing.
                if (m_TPIndexComboBox.DataSource != null && m_TPSectorComboBox.DataSource != null)
                {
                    if (m_TPStockTrendCombo.Text != "")
                    {
                        if (CheckWorkSpaceLoad == false)
                        {
                            // The portfolio flag is cleared only for a change made by hand; during
                            // a workspace load a restored portfolio stays applied.
                            m_bIsPortfolioApplied = false;
                        }
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                    }
                }

                //***************Begin: Set the Current view for Saving in WorkSpace****************
                m_stFilterCriteria.m_strStockTrend = m_TPStockTrendCombo.Text;
                //***************End: Set the Current view for Saving in WorkSpace****************
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_TPStockTrendCombo_SelectedIndexChanged()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}

		/// <summary>
		/// Builds a column profile from the grid as it is on screen. For each grid column it finds
		/// the entry with the same name among the first m_nNoOfSelectedColumns entries of
		/// m_objColumnInfo, then places it in f_objColumnInfo at the column's DisplayIndex with the
		/// column's current width. For example, a column shown at position 2 with width 80 that
		/// matches entry 5 puts entry 5 into slot 2, with its width set to 80.
		/// </summary>
		protected void FillColumnProfileLocal(DataGridView f_objDataGridView,ref CUIColumnInfo f_objColumnInfo)
		{
			string f_strName;
			int i;

			foreach (DataGridViewColumn f_dgvColumn in f_objDataGridView.Columns)
			{
				f_strName = "";

				// Two grid columns carry different names from their profile entries: the
				// group-name column is matched as the series column and the display-name-code
				// column as the symbol-code column.
				if  (TERMINAL_COLUMN_GROUP_NAME == f_dgvColumn.Name)
				{
					f_strName = TERMINAL_COLUMN_SERIES;
				}
				else if ( TERMINAL_COLUMN_DISPLAY_NAME_CODE == f_dgvColumn.Name)
				{
					f_strName = TERMINAL_COLUMN_SSYMBOLCODE;
				}
				else
				{
					f_strName = f_dgvColumn.Name;
				}

				i=0;

				// Linear search by name. Stored names are byte buffers, so trailing null
				// characters are removed before comparing; when nothing matches, the loop leaves i
				// equal to the entry count.
				for(i=0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i ++)
				{
					if  ( CCommonFunctions.RemoveTrailingNullChar(m_objColumnInfo.m_objColumnAttr[i].m_btName) == f_strName)
					{
						break;
					}
				}
					
				// i equal to the count means the grid column has no profile entry, for example a
				// helper column, so it is not written into the new profile.
				if (i == m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns)
				{
					continue;
				}
				// The matching entry is stored at the column's on-screen position, so the saved
				// profile follows the order the user dragged columns into, not the order they were
				// created. Columns with no matching entry are skipped.
				f_objColumnInfo.m_objColumnAttr[f_dgvColumn.DisplayIndex] = m_objColumnInfo.m_objColumnAttr[i];
				f_objColumnInfo.m_objColumnAttr[f_dgvColumn.DisplayIndex].m_nWidth = f_dgvColumn.Width;
				f_objColumnInfo.m_objColumnAttr[f_dgvColumn.DisplayIndex].m_Alignment = m_objColumnInfo.m_objColumnAttr[i].m_Alignment;
			}
			// The entry count is taken from the existing profile, not from the number of grid
			// columns that matched.
			f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
		}
		/// <summary>
		/// Opens the Select Fields dialog. The current on-screen order and widths are first
		/// captured into m_objColumnInfo so that the dialog starts from what the user sees; the
		/// default profile for this form's name is loaded for the dialog alongside it. The apply
		/// event is wired before the modal ShowDialog, and the dialog is disposed once it returns.
		/// </summary>
		private void m_ToolStripMenuItemSelectFields_Click(object sender, System.EventArgs e)
		{
			try
			{
				CUIColumnInfo objTempUiInfo = new CUIColumnInfo ();
				FillColumnProfileLocal(m_dgvGridView,ref objTempUiInfo);
				m_objColumnInfo = objTempUiInfo;

				CUIColumnInfo objUiColumnInfo = new CUIColumnInfo();
				ReturnDefaultProfile(ref objUiColumnInfo,this.Name);

				//insert the new reference object with the default profile
				m_objFrmUISelectFields=new CFrmUISelectFields(objUiColumnInfo,m_objColumnInfo);
				
				//Add Event handler to handle the call back process when Select Fields click.
				m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
				m_objFrmUISelectFields.TopMost = true;
				m_objFrmUISelectFields.ShowDialog();
				m_objFrmUISelectFields.Dispose();
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_MenuItemSelectFields_Click()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}
		/// <summary>
		/// Applies the profile chosen in Select Fields. It rebuilds the grid columns, clears the
		/// sort column if that column is gone, rebinds the data, hides the helper columns and
		/// applies the previous sort again. For example, if the user removed the column the grid
		/// was sorted on, m_strSortColName becomes "" and no sort is applied.
		/// </summary>
		private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
		{
			try
			{
				m_objColumnInfo = f_objColumnInfo;
				UpdateColumnProfileInGridView(m_objColumnInfo);

                if (!m_dgvGridView.Columns.Contains(m_strSortColName))
                {
                    m_strSortColName = "";
                }
				if(m_objDataSet.Tables.Count > 0)
				{
					// Setting the DataSource to null and then to the first table of a copied
					// DataSet makes the grid bind afresh, so it picks up the new column set.
					m_objDataSet = m_objDataSet.Copy();
					m_dgvGridView.DataSource = null;
					m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    SetZeroToBlank();

                    // Rebinding can bring the helper columns back, so Key, SymbolForChart,
                    // SeriesForChart and the numeric date-time column are hidden again after every
                    // rebind.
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
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_DATE_TIME))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].Visible = false;
                    }
					
                    ShowColumnsInGridView();
                    if (m_bIsSortApply && m_dgvGridView.Columns.Count > 0 && m_strSortColName != "" && m_dgvGridView.Columns.Contains(m_strSortColName))
                    {
                        // When the date-time header was the one clicked, the sort runs on the
                        // hidden numeric date-time column. The arrow is then set by hand on the
                        // visible date-time column, because the grid only draws it on the column
                        // it sorted.
                        if (m_bIsDateTimeClicked == true)
                        {
                            m_dgvGridView.Sort(m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME], m_objSortDirection);

                            if (m_objSortDirection == ListSortDirection.Ascending)
                            {
                                m_dgvGridView.Columns[TERMINAL_COLUMN_DATE_TIME].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }
                            else if (m_objSortDirection == ListSortDirection.Descending)
                            {
                                m_dgvGridView.Columns[TERMINAL_COLUMN_DATE_TIME].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }
                        }
                        else
                        {
                            m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                        }
                    }
				}
				else
				{
					// With no tables loaded there is nothing to rebind; only the helper columns
					// are hidden.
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
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_DATE_TIME))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].Visible = false;
                    }
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_objFrmUISelectFields_m_eventApplySelectFields()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}
		/// <summary>
		/// Saves the column layout. It captures the grid through FillColumnProfile, not the local
		/// variant above, keeps the result as the current profile, writes it to XML under this
		/// form's name and confirms with a top-most message box.
		/// </summary>
		private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Show Save Column Profile message box
				CUIColumnInfo objTempUiInfo = new CUIColumnInfo ();
				FillColumnProfile(m_dgvGridView,ref objTempUiInfo);
				m_objColumnInfo = objTempUiInfo;

				WriteXmlUISettings(this.Name,m_objColumnInfo);
				CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE,"Ticker MVT™",MessageBoxButtons.OK,MessageBoxIcon.Information);

			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_MenuItemSaveColumnProfile_Click()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}
		/// <summary>
		/// Opens the visual settings dialog as a modal child of this form, filled with the grid's
		/// current colours and fonts. Its apply event calls the handler below.
		/// </summary>
		private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(m_dgvGridView != null)
				{
					m_objVisualSettings = new CFrmUIVisualSettings();
					m_objVisualSettings.Owner = (Form)this;
					m_objVisualSettings.SetVisualSettings(FillSettingStructure());
					m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);
					m_objVisualSettings.TopMost = true;
					m_objVisualSettings.ShowDialog();
					m_objVisualSettings.Dispose();
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_ToolStripMenuItemVisualSettings_Click()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}
		/// <summary>
		/// Applies the chosen colours and fonts to the grid and label. The even-row colour also
		/// becomes the grid background, and one font description is used for the grid, its cells
		/// and its headers. The settings are kept for workspace saving, the dialog is closed so its
		/// ShowDialog returns, and they are written to XML only when f_bSave is true.
		/// </summary>
		private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
		{
			try
			{
				//Set the back,Fore colors to the Grid
				m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
				m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
				m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
				m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
				m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
				Font objFont = new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.Font=objFont;
				m_dgvGridView.DefaultCellStyle.Font=new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.ColumnHeadersDefaultCellStyle.Font=new Font (f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle );
				//Set the back,fore colors and fonts to the Label m_txtboxLabel
				m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
				m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
				m_TxtBoxLabel.Font = new Font (f_objVisualSettings.m_strLblFontName,f_objVisualSettings.m_nLblFontSize,f_objVisualSettings.m_nLblFontStyle) ;
				// The label panel is resized to the label's height after the font change so a
				// larger font is not clipped.
				m_PanelLabel.Height = m_TxtBoxLabel.Height;

				m_objVisualSettingWorkSpace = f_objVisualSettings;
				m_objVisualSettings.Close();
				if (f_bSave)
				{
				//Write the settings to the xml
					WriteXMLVisualSettings(this.Name,f_objVisualSettings);
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_objVisualSettings_SetNewVisualSettings()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}
		/// <summary>
		/// Reads the current grid and label appearance into a settings structure, in the reverse of
		/// the apply handler. The font name and style come from the grid's Font, but the size comes
		/// from DefaultCellStyle.Font. If a read fails, the error is logged and the partly filled
		/// structure is still returned.
		/// </summary>
		private CVisualSettingStructure FillSettingStructure()
		{
			CVisualSettingStructure objVisualStructure = new CVisualSettingStructure();
			try
			{
				objVisualStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor ;
				objVisualStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
				objVisualStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
				objVisualStructure.m_strFontName = m_dgvGridView.Font.Name;
				objVisualStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
				objVisualStructure.m_nFontStyle = m_dgvGridView.Font.Style;
				objVisualStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
				objVisualStructure.m_stGridColor = m_dgvGridView.GridColor;
				objVisualStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
				objVisualStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVisualStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","FillSettingStructure()",ex.Message,MESSAGE_TYPE.ERROR);
			}
			return objVisualStructure;
		}

		/// <summary>
		/// Shows or hides the header panel and mirrors the state into m_bIsHeaderVisible for
		/// workspace saving.
		/// </summary>
		private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(m_ToolStripMenuItemHeader.Checked == true)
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
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_ToolStripMenuItemHeader_CheckedChanged()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}

		/// <summary>
		/// Shows or hides the title bar. Showing it restores the caption from the form's Tag; a
		/// null Tag raises an exception here, which is logged. After either change the form is
		/// reset to the size saved in the base class.
		/// </summary>
		private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(m_ToolStripMenuItemTitle.Checked == true)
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
                this.Size = base.m_objSavedWindowSize;
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_ToolStripMenuItemTitle_CheckedChanged()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}

		/// <summary>
		/// Floats or docks the window. The location is saved before the form leaves its MDI parent
		/// and restored when it is docked again; FloatChildWindow receives the same flag that is
		/// stored in m_bIsFloatWindow.
		/// </summary>
		private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(m_ToolStripMenuItemFloat.Checked == true)
				{
                    OriginalLocation = Location;
					this.MdiParent = null;
					m_bIsFloatWindow = true;
                    FloatChildWindow(true);
				}
				else
				{
					Location = OriginalLocation;
					m_bIsFloatWindow = false;
                    FloatChildWindow(false);
				}

			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_ToolStripMenuItemFloat_CheckedChanged()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}

		/// <summary>
		/// Shows or hides the label panel and mirrors the state into m_bIsLabelVisible for
		/// workspace saving.
		/// </summary>
		private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(m_ToolStripMenuItemLabel.Checked == true)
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
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_ToolStripMenuItemLabel_CheckedChanged()",ex.Message,MESSAGE_TYPE.ERROR);
			}
		}

		/// <summary>
		/// Exports the grid to Excel with a path of the active filters. Index, sector and group are
		/// added only when they are not "ALL" (compared without regard to case), followed by the
		/// trend and, where it applies, the range or the circuit value. The two reversal trends
		/// replace the whole path with the exchange and their two values.
		/// </summary>
		private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
		{
			try
			{
                string f_strPath = "Equity >>Stock Trends >>" + m_TPExchangeComboBox.Text;
                if (m_TPIndexComboBox.Text.ToUpper() != "ALL")
                {
                    f_strPath = f_strPath + " >> " + m_LabelIndex.Text + ": " + m_TPIndexComboBox.Text;
                }

                if (m_TPSectorComboBox.Text.ToUpper() != "ALL")
                {
                    f_strPath = f_strPath + " >> " + m_LabelSector.Text + ": " + m_TPSectorComboBox.Text;
                }

                // The group appears in the path only while its combo is enabled, even if it holds
                // a value.
                if (m_TPGroupComboBox.Enabled == true)
                {
                    if (m_TPGroupComboBox.Text.ToUpper() != "ALL")
                    {
                        f_strPath = f_strPath + " >> " + m_LabelGroup.Text + ": " + m_TPGroupComboBox.Text;
                    }
                }


                f_strPath = f_strPath + " >> " + m_LabelStockTrend.Text + ": " + m_TPStockTrendCombo.Text;

                // The range is added only while its combo is both enabled and visible, so the
                // layouts that disable it (LTP, reversal and the default branch) leave it out.
                // "Between" writes From and To; any other choice writes one value, for example ">=
                // 2%".
                if (m_ComboBoxRange.Enabled == true && m_ComboBoxRange.Visible == true)
                {
                    if (m_ComboBoxRange.Text != "Between")
                    {
                        f_strPath = f_strPath + " >> " + m_LabelRange.Text + ": " + m_ComboBoxRange.Text + " " + m_TxtBoxDefault.Text + "%";
                    }
                    else
                    {
                        f_strPath = f_strPath + " >> " + m_LabelRange.Text + ": " + m_ComboBoxRange.Text + " " + m_TxtBoxFrom.Text + "% and " + m_TxtBoxTo.Text + "%";
                    }
                }

                // The circuit range appears only for the two "Near To" trends and only when a
                // value is chosen.
                if (m_ComboCircuitRangeValue.Visible == true)
                {
                    if (m_TPStockTrendCombo.Text == "Near To Upper Circuit" || m_TPStockTrendCombo.Text == "Near To Lower Circuit")
                    {
                        if (m_ComboCircuitRangeValue.Text != "")
                        {
                            f_strPath = f_strPath + " >> " + m_lblCircuitRange.Text + ": " + m_ComboCircuitRangeValue.Text;
                        }
                    }
                }
                // For example, exchange "NSE" with X 3 and reversal 60 gives "Equity >>Stock
                // Trends >>NSE >> Low < =3% Open & reversal by 60%"; the filters built above are
                // discarded.
                if (m_TPStockTrendCombo.Text == "Low <= X % Open & reversal by X % ")
				{
					f_strPath="";
					f_strPath = "Equity >>Stock Trends >>" + m_TPExchangeComboBox.Text;							
					
					string strLow = "Low < =";
					string strOpenBy = "% Open & reversal by";
					string strPer = "%";
					f_strPath=f_strPath + " >> "  + strLow +m_txtBoxX.Text + strOpenBy + " " + m_txtboxReversal.Text + strPer;
				}
				
			
				if (m_TPStockTrendCombo.Text == "High >= X % Open & reversal by X % ")
				{
					f_strPath="";
					f_strPath = "Equity >>Stock Trends >>" + m_TPExchangeComboBox.Text;							
					string strHigh = "High > =";
					string strOpenBy = "% Open & reversal by";
					string strPer = "%";
					
					f_strPath=f_strPath + " >> "  + strHigh+ m_txtboxValueX.Text+ strOpenBy + " " + m_txtboxReversalhigh.Text + strPer;
				}

				// The last update time is appended to the path before the grid, this form and the
				// sheet title are passed to the export.
				OpenExcelForCsvvString(m_dgvGridView,this,"Equity - Stock Trends",f_strPath + " >>"+m_strLastUpdateTime,"");	

			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog("CFrmStockTrend","m_ToolStripMenuItemExportExcel_Click()",ex.Message,MESSAGE_TYPE.ERROR);
			}	
		}
	}
}
