/*
 * Holds the appearance, printing, setup and context-menu logic for a debt market statistics grid
 * with an editable heading label. SetAttributes is the setup path. It applies a column profile,
 * hides the helper columns, applies visual settings through SetVisualSetting and fills the
 * exchange combo. CreateChartKey writes Key and SymbolForChart values into table 0 of m_objDataSet
 * and collects the keys. The chart, quote, time-and-sales and export handlers then read the Key
 * column back from the grid. m_objVisualSettingWorkSpace is shared state: the settings dialog
 * result and setup write it, and the label's LostFocus reads its colours back.
 */
using System;

namespace DalvaRix
{
	public partial class  CFrmDebtMoneyMarketStastics : TickerPlant_UI.frmUIBaseAsync
	{
		/// <summary>
		/// Applies a settings structure to the grid and label with fallbacks. Empty label colours
		/// take the CUIConstants defaults, a null label font name or zero label size gives a bold
		/// Tahoma 12 label, and empty header colours leave the current header colours unchanged.
		/// Unlike m_objVisualSettings_SetNewVisualSettings, it neither stores, saves nor closes
		/// anything.
		/// </summary>
		private void SetVisualSetting(TickerPlant_UI.CVisualSettingStructure f_objVisualSettings)
		{
			try
			{
				// The float size is rounded to the nearest integer with ties to even, so 10.5
				// becomes 10 and 11.5 becomes 12.
				m_nCurrentFont = System.Convert.ToInt32(f_objVisualSettings.m_nFontSize);
				m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
				m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
				// The empty area below the last row uses the even-row colour, so it blends with
				// the first row style.
				m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor; 
				m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Only the grid's Font is replaced here; DefaultCellStyle.Font and the header font
                // keep whatever they held before.
                m_dgvGridView.m_dgvGridView.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
				{
					m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
				}
				else
				{
					m_TxtBoxLabel.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
				}
				if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
				{
					m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
				}
				else
				{
					m_TxtBoxLabel.ForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
				}
				if (f_objVisualSettings.m_strLblFontName != null && f_objVisualSettings.m_nLblFontSize != 0)
				{
					m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
				}
				else
				{
					// Convert.ToSingle("12") gives 12, and casting 1 to FontStyle gives Bold.
					m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)(System.Convert.ToInt32("1")));
				}
				if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
				{
					m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
				}
				if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
				{
					m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
				}
				// The panel height is resynced after any label font change so the panel fits the
				// resized text box.
				m_PanelLabel.Height = m_TxtBoxLabel.Height;
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"SetVisualSetting()",ex.Message,(short)3);
			}
			
		}

		/// <summary>
		/// Reads the live grid and label appearance back into a new structure, mirroring the fields
		/// SetVisualSetting writes. If a read throws, the partly filled structure is still returned
		/// after logging.
		/// </summary>
		private TickerPlant_UI.CVisualSettingStructure FillSettingStructure()
		{
			TickerPlant_UI.CVisualSettingStructure objTempSettings=new TickerPlant_UI.CVisualSettingStructure();
			try
			{
				objTempSettings.m_stColorEvenColor=m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
				objTempSettings.m_stColorOddColor=m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
				objTempSettings.m_stColorForeColor=m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
				objTempSettings.m_strFontName=m_dgvGridView.m_dgvGridView.Font.Name;
				// The size comes from DefaultCellStyle.Font while the name and style come from the
				// grid's Font. m_objVisualSettings_SetNewVisualSettings sets both to the same
				// font, so after it they agree.
				objTempSettings.m_nFontSize=m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
				objTempSettings.m_nFontStyle=m_dgvGridView.m_dgvGridView.Font.Style;
				objTempSettings.m_DataGridViewCellBorderStyleGridLines=m_dgvGridView.m_dgvGridView.CellBorderStyle;
				objTempSettings.m_stGridColor=m_dgvGridView.m_dgvGridView.GridColor;
				objTempSettings.m_objColumnForeColor=m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
				objTempSettings.m_objColumnBackColor=m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
				
				objTempSettings.m_stLblBackColor=m_TxtBoxLabel.BackColor;
				objTempSettings.m_stLblForeColor=m_TxtBoxLabel.ForeColor;
				objTempSettings.m_strLblFontName=m_TxtBoxLabel.Font.Name;
				objTempSettings.m_nLblFontSize=m_TxtBoxLabel.Font.Size;
				objTempSettings.m_nLblFontStyle=m_TxtBoxLabel.Font.Style;
				
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"FillSettingStructure()",ex.Message,(short)3);
			}
			return objTempSettings;
		}

		/// <summary>
		/// Applies a settings result without fallbacks: empty colours and the label font are
		/// assigned exactly as given. It then records the structure as the workspace settings,
		/// closes m_objVisualSettings, optionally saves under the form's Name and updates
		/// m_nCurrentFont.
		/// </summary>
		public void m_objVisualSettings_SetNewVisualSettings(TickerPlant_UI.CVisualSettingStructure f_objVisualSettings,bool f_bSave)
		{
			try
			{
				m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor=f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor=f_objVisualSettings.m_stColorOddColor;
				m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor=f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor=f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
				m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor; 
				m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
				m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor=f_objVisualSettings.m_objColumnBackColor;
				m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor=f_objVisualSettings.m_objColumnForeColor;
				m_dgvGridView.m_dgvGridView.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				
				// Each of the three font slots gets its own Font instance built from the same
				// name, size and style, so cells and headers match the grid font.
				m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                
				m_TxtBoxLabel.BackColor=f_objVisualSettings.m_stLblBackColor;
				m_TxtBoxLabel.ForeColor=f_objVisualSettings.m_stLblForeColor;
				m_TxtBoxLabel.Font=new System.Drawing.Font(f_objVisualSettings.m_strLblFontName,f_objVisualSettings.m_nLblFontSize,f_objVisualSettings.m_nLblFontStyle);
				m_PanelLabel.Height = m_TxtBoxLabel.Height;
			
				// Later readers, such as the label's LostFocus handler and the workspace branch of
				// SetAttributes, take their values from this field.
				m_objVisualSettingWorkSpace = f_objVisualSettings;
				// The dialog is closed before the save. If WriteXMLVisualSettings throws, the
				// dialog is already gone, the catch logs the error and m_nCurrentFont keeps its
				// old value.
				m_objVisualSettings.Close();
				if(f_bSave)
				{
					// With f_bSave false the new look lasts only for this form instance and
					// nothing is written.
					this.WriteXMLVisualSettings(this.Name,f_objVisualSettings);
				}
				m_nCurrentFont=System.Convert.ToInt32(f_objVisualSettings.m_nFontSize);
			
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_objVisualSettings_SetNewVisualSettings()",ex.Message,(short)3);
			}
				
		}
		
		# region Toolbar
		/// <summary>
		/// Builds the print subtitle by appending " &gt;&gt; " and then each non-empty filter in
		/// order: exchange, instrument type, from date and to date. For example, with exchange NSE
		/// and type WDM and both dates set, the subtitle reads Tag &gt;&gt; NSE &gt;&gt; WDM
		/// &gt;&gt; the from-date label: its text &gt;&gt; the to-date label: its text. The title
		/// itself is the Tag alone.
		/// </summary>
		private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Repaints the form before the preview is generated from the grid.
				this.Refresh();
				// A null Tag throws here; the catch logs it and no preview is shown.
				string strPrintTag=base.Tag.ToString();
				if(m_TPComboBoxExchange.Text!="")
				{
					strPrintTag=strPrintTag+" >> "+m_TPComboBoxExchange.Text;
				}
				if(m_TPComboBoxInstrumentType.Text!="")
				{
					strPrintTag=strPrintTag+" >> "+m_TPComboBoxInstrumentType.Text;
				}
				// ToUpper does not change whether the text is empty, so this is a plain emptiness
				// test.
				if(m_DateTimePickerFromDate.Text.ToUpper()!="")
				{
					strPrintTag=strPrintTag+" >> "+m_LabelDate.Text +": "+m_DateTimePickerFromDate.Text;
				}
				if(m_DateTimePickerToDate.Text.ToUpper()!="")
				{
					strPrintTag=strPrintTag+" >> "+m_LabelToDate.Text +": "+m_DateTimePickerToDate.Text;
				}	
				this.SetPrinterParameters(m_dgvGridView.m_dgvGridView,base.Tag.ToString(),strPrintTag);
				PrintPreview();
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemPrintPreview_Click()",ex.Message,(short)3);
			}
			
		}

		/// <summary>
		/// Same subtitle rules as the preview handler, but it prints directly without refreshing
		/// first.
		/// </summary>
		private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Convert.ToString tolerates a null Tag here, but the SetPrinterParameters call
				// below still calls base.Tag.ToString().
				string strPrintTag=System.Convert.ToString(Tag);
				if(m_TPComboBoxExchange.Text!="")
				{
					strPrintTag=strPrintTag+" >> "+m_TPComboBoxExchange.Text;
				}
				if(m_TPComboBoxInstrumentType.Text!="")
				{
					strPrintTag=strPrintTag+" >> "+m_TPComboBoxInstrumentType.Text;
				}
				if(m_DateTimePickerFromDate.Text.ToUpper()!="")
				{
					strPrintTag=strPrintTag+" >> "+m_LabelDate.Text +": "+m_DateTimePickerFromDate.Text;
				}
				if(m_DateTimePickerToDate.Text.ToUpper()!="")
				{
					strPrintTag=strPrintTag+" >> "+m_LabelToDate.Text +": "+m_DateTimePickerToDate.Text;
				}	
				this.SetPrinterParameters(m_dgvGridView.m_dgvGridView,base.Tag.ToString(),strPrintTag);
				this.Print();
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemPrint_Click()",ex.Message,(short)3);
			}	
		}
		# endregion 
		
		/// <summary>
		/// A mouse-up on the panel brings the whole form to the front.
		/// </summary>
		private void m_PanelCCILPriceYield_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.BringToFront();
		}

		/// <summary>
		/// Prepares the form for display. A null m_objColumnInfo means a fresh window: the column
		/// profile is read under the form's Name and the exchange and instrument fields are
		/// cleared. Otherwise, the filter state is copied from the base properties, as when
		/// restoring a workspace.
		/// </summary>
		public void SetAttributes()
		{
			try
			{
				m_nLastUpdateTime=-1;
				m_bIsFilter=true;
				// The print handlers read Tag as the heading, so it takes the title here.
				Tag=m_strTitle;
				
				if(m_objColumnInfo==null)
				{
					m_objColumnInfo=new TickerPlant_UI.CUIColumnInfo();
					ReadWebUISettings(Name,ref m_objColumnInfo);
					m_strExchangeName="";
					m_strInstrumentName="";
					m_strInstrumentType="";
				}
				else
				{
					m_bIsComingFromWorkSpace=true;
					m_strExchangeName=base.ExchangeName;
					m_strInstrumentName=base.InstrumentName;
					m_strInstrumentType=base.InstrumentType;
					m_strSymbol=base.Symbol;
					m_strToDate=base.ToDate;
					m_strFromDate=base.FromDate;
					m_nSectorCode=base.SectorCode;
					m_strIssuerName=base.IssuerName ;
					m_strIssuerType=base.IssuerType ;
					// Convert.ToDateTime parses with the current culture. Text it cannot parse
					// throws, and the catch then skips all remaining setup, including the visual
					// settings and the exchange combo.
					if(!string.IsNullOrEmpty(base.FromDate)) m_DateTimePickerFromDate.Value=Convert.ToDateTime( base.FromDate);
					if(!string.IsNullOrEmpty(base.ToDate)) m_DateTimePickerToDate.Value=Convert.ToDateTime( base.ToDate);
				}
                // The profile is applied first, because the checks that follow force Key,
                // SymbolForChart, SeriesForChart and nLastTradedDate hidden and Date shown,
                // whatever the profile said.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if(m_dgvGridView.m_dgvGridView.Columns.Contains("Key")==true)
                   m_dgvGridView.m_dgvGridView.Columns["Key"].Visible=false;
                if(m_dgvGridView.m_dgvGridView.Columns.Contains("Date")==true)
                    m_dgvGridView.m_dgvGridView.Columns["Date"].Visible=true;
                if(m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart")==true)
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible=false;
                if(m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart")==true)
                    m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible=false;
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("nLastTradedDate") == true)
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].Visible = false;
				this.ContextMenuStrip=m_ContextMenuStrip;
				m_ToolStripMenuItemHeader.Checked=m_bIsHeaderVisible;
				m_ToolStripMenuItemTitle.Checked=m_bIsTitileVisible;
				m_ToolStripMenuItemFloat.Checked=m_bIsFloatWindow;
				// The check reads the VisualSettings property but applies
				// m_objVisualSettingWorkSpace, so that field must already hold the settings on
				// this path.
				if(VisualSettings  !=null)
				{
					TickerPlant_UI.CVisualSettingStructure m_objVisualSettingDisplay = m_objVisualSettingWorkSpace;
					SetVisualSetting(m_objVisualSettingDisplay);
				}
				else
				{
					// Settings saved under the form's Name become both the displayed and the
					// workspace settings, so the label's LostFocus has colours to restore.
					m_objVisualSetting=new TickerPlant_UI.CVisualSettingStructure();
					ReadWebVisualSettings(Name,ref m_objVisualSetting);
					m_objVisualSettingWorkSpace=m_objVisualSetting;
					SetVisualSetting(m_objVisualSetting);
				}
				// On -1 the method returns early, so scroll bars, the label text and the label
				// menu check are left as they were.
				if(FillExchangeComboBox()==-1)
				{
					return;
				}
				SetScrollBars(this.ScrollBars);
				m_TxtBoxLabel.Text = m_strLabel;
				m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"SetAttributes()",ex.Message,(short)3);
			}
		}

		/// <summary>
		/// Rebuilds the chart keys for every row of table 0. The exchange and instrument are read
		/// from the combos, so every row gets the same treatment. Only NSE rows get a Key and a
		/// SymbolForChart value; for any other exchange the loop runs but writes nothing.
		/// </summary>
		private void CreateChartKey()
		{
			try
			{
				int nExchangeSegment;
				int	nInstrumentType;
				string strExchangeCode="";
				string strInstrumentType="";
				string strSymbol="";
				string strSymbolForChart="";
				int nInstrumentCode=0;
				string strKey="";
				// Locking the dataset serialises this rewrite with any other code that locks the
				// same object.
				lock(m_objDataSet)
				{
					nExchangeSegment=0;
					nInstrumentType=0;
					strExchangeCode="";
					strInstrumentType="";
					strSymbol="";
					strSymbolForChart="";
					nInstrumentCode=0;
					strKey="";
					// The key list is emptied first, so it holds only keys from this pass. If
					// CreateKey fails partway, the list keeps the keys for the rows before the
					// failure.
					m_objArrayKeyCollection.Clear();
					
					if(m_objDataSet.Tables.Count >0 && m_objDataSet.Tables[0].Rows.Count >0)
					{
						if(!(m_objDataSet.Tables[0].Columns.Contains ("Key")))
						{
							// Columns added by name alone are string columns, so keys and chart
							// symbols are stored as text.
							m_objDataSet.Tables[0].Columns.Add("Key");
						}
						if(!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
						{
							m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
						}
						if(!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
						{
							m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
						}
						
						for(int nRow=0;nRow<m_objDataSet.Tables[0].Rows.Count;nRow++)
						{
							
							strExchangeCode=m_TPComboBoxExchange.Text;
							strInstrumentType=m_TPComboBoxInstrumentType.Text;
							
							switch(strExchangeCode)
							{
								case "NSE":
									// Segment 4 and, for WDM, instrument type 4 are the pair that
									// m_ToolStripMenuItemChart_Click maps back to the NSE chart
									// title.
									nExchangeSegment=4;
									// For any type other than WDM, nInstrumentType stays at the 0
									// set before the loop.
									if(strInstrumentType=="WDM")
									{
										nInstrumentType=4;
									}
									if(m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
									{
										// A DBNull nFTCode makes Convert.ToInt32 throw. The catch
										// then stops the loop, and the remaining rows get no key.
										nInstrumentCode=System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRow]["nFTCode"]);
									}
									if(m_objDataSet.Tables[0].Columns.Contains("Symbol"))
									{
										strSymbol = m_objDataSet.Tables[0].Rows[nRow]["Symbol"].ToString(); 
									}
									if(m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
									{
										strSymbolForChart=m_objDataSet.Tables[0].Rows[nRow]["InstrumentDescription"].ToString();
										m_objDataSet.Tables[0].Rows[nRow]["SymbolForChart"] =strSymbolForChart.Trim() ;
									}
									// The symbol is passed as ASCII bytes, so each non-ASCII
									// character becomes '?'. A -1 result returns at once,
									// releasing the lock with later rows unkeyed.
									if(-1==TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey (nExchangeSegment,nInstrumentType,nInstrumentCode,System.Text.Encoding.ASCII.GetBytes (strSymbol),ref strKey))
									{
										return;
									}
									m_objDataSet.Tables[0].Rows[nRow]["Key"]=strKey;
									m_objArrayKeyCollection.Add(strKey);
									break;
								
								default:
									break;
							}
						
						}
					}
				}
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"CreateChartKey()",ex.Message,(short)3);
			}
		}

		private void m_dgvGridView_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{

		}
		/// <summary>
		/// The flag mirrors the panel so SetAttributes can restore the menu check state.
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
		
		/// <summary>
		/// Clicking a label that still shows the ENTER HEADING HERE placeholder selects it, so
		/// typing replaces it. The editing colours switch to the system menu colours until
		/// LostFocus restores the workspace colours.
		/// </summary>
		private void m_TxtBoxLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_TxtBoxLabel.Text.Trim()==("ENTER HEADING HERE").ToUpper())
				m_TxtBoxLabel.SelectAll();
				
			m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
			m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
		}

		/// <summary>
		/// Return moves focus to the body panel, which ends editing and fires LostFocus. Any other
		/// key clears an exact, untrimmed placeholder before the key's character is inserted.
		/// </summary>
		private void m_TxtBoxLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == System.Windows.Forms.Keys.Return)
			{
				m_PanelBody.Focus();
			}
			else
				if (m_TxtBoxLabel.Text == ("ENTER HEADING HERE").ToUpper() )
				m_TxtBoxLabel.Text = "";
		}

		/// <summary>
		/// m_strLabel keeps the heading text that SetAttributes writes back into the box.
		/// </summary>
		private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
		{
			m_strLabel = m_TxtBoxLabel.Text;
		}

		/// <summary>
		/// The colours come from the workspace settings, not from the CUIConstants fallbacks that
		/// SetVisualSetting may have applied.
		/// </summary>
		private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
		{
			m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
			m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
		}


		/// <summary>
		/// Collects every non-empty Key in the grid that is not already in m_objKeyArrayList. Keys
		/// repeated across grid rows are each added, since the new list is not checked against
		/// itself. The list is passed through InsertMsgCode and then raised to listeners.
		/// </summary>
		private void m_ToolStripMenuItemExportToMarketWatcht_Click(object sender, System.EventArgs e)
		{
			if(!(m_dgvGridView.m_dgvGridView.RowCount>0))
				return;
			try
			{
				System.Collections.ArrayList arrKeyArrayList =new System.Collections.ArrayList();
				for(int nRow=0;nRow<m_dgvGridView.m_dgvGridView.Rows.Count ;nRow++)
				{
                    // Without a Key column nothing is collected, but the event still fires with an
                    // empty list.
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key")==true)
                    {
                        if (m_objKeyArrayList.Contains(m_dgvGridView.m_dgvGridView.Rows [nRow].Cells["Key"].Value)!=true)
                       {
						   if(Convert.ToString(m_dgvGridView.m_dgvGridView.Rows [nRow].Cells["Key"].Value)!="")
						   {
							arrKeyArrayList.Add(m_dgvGridView.m_dgvGridView.Rows [nRow].Cells["Key"].Value);
							}
                        }
                    }
				}
				TickerPlant_UI.CUIFunctions.InsertMsgCode(ref arrKeyArrayList);			
				fireEventExportToMarketWatch(arrKeyArrayList);
				// The list is cleared after the event returns, so a listener that kept the
				// reference finds it empty.
				arrKeyArrayList.Clear();
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemExportToMarketWatcht_Click()",ex.Message,(short)3);
			}

		}

		/// <summary>
		/// Needs at least one row and more than three columns. Only the first selected cell's row
		/// is used.
		/// </summary>
		private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(m_dgvGridView.m_dgvGridView.RowCount <=0 || m_dgvGridView.m_dgvGridView.ColumnCount <=3)
					return;
				string strExchangeCode="";
				string strKey="";
				string strSymbol="";
				string strCharTitle="";
				string strInstrumentType="";
				int nExchangeSegment=0;
				int nInstrumentType=0;
				strInstrumentType=m_TPComboBoxInstrumentType .Text;
				if(m_dgvGridView.m_dgvGridView .SelectedCells.Count >0)
				{
					int nIndex=m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;
					if(m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["Key"].Value!=null && m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["Key"].Value !="")
					{
						strKey=m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["Key"].Value.ToString ();
					}
					if(m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["SymbolForChart"].Value!=null && m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["SymbolForChart"].Value!="")
					{
						strSymbol=m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["SymbolForChart"].Value.ToString ();
					}
					// The key is split on '|': the first part is read as the instrument type and
					// the second as the exchange segment. For a key beginning 4|4|, the title
					// becomes NSE followed by the trimmed symbol. Any other pair leaves the title
					// empty, but the event still fires.
					string[] strIntegerKey=strKey.Split('|');
					// An empty key splits into a single element, so reading index 1 throws. The
					// catch logs it and no chart event is raised.
					nInstrumentType=System.Convert.ToInt32(strIntegerKey [0]);
					nExchangeSegment=System.Convert.ToInt32(strIntegerKey[1]);	
					switch(nExchangeSegment)
					{					
						case 4:
							switch (nInstrumentType)
							{
								case 4:
									strExchangeCode ="NSE";
									strCharTitle=strExchangeCode +" "+strSymbol.Trim() ;
									break;
								default:
									break;

							}
							break;
							
								
						default:
							break;
					}
					fireApplychartevent(m_nMsgType,m_strViewType,strKey,strCharTitle);
				}
			
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemChart_Click()",ex.Message,(short)3);
			}
		}

		/// <summary>
		/// On a right click the context menu's Opening logic runs first. Then the cell under the
		/// cursor is selected, so the row-based menu items act on it.
		/// </summary>
		private void m_dgvGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(e.Button ==System.Windows.Forms.MouseButtons.Right )
				{
					m_ContextMenuStrip_Opening(null,null);
					System.Windows.Forms.DataGridView.HitTestInfo  objHitInfo=m_dgvGridView.m_dgvGridView.HitTest (e.X,e.Y);
					// A negative row index means the header row or empty space, and nothing is
					// selected.
					if(objHitInfo.RowIndex<0)
						return;
					// A click on the row header gives column index -1, so this indexer throws and
					// the catch logs it.
					m_dgvGridView.m_dgvGridView[objHitInfo.ColumnIndex,objHitInfo.RowIndex].Selected=true;
				}
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_dgvGridView_MouseDown()",ex.Message,(short)3);
			}

		}

		private void m_dgvGridView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Passes the Key of the first selected cell's row with instrument type 0. A null Key cell
		/// makes ToString throw, which the catch logs.
		/// </summary>
		private void m_ToolStripMenuItemGetQuote_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(m_dgvGridView.m_dgvGridView.RowCount <=0 || m_dgvGridView.m_dgvGridView.ColumnCount <=3)
					return;
				int nInstrumentType=0;
				string strKey="";
				if(m_dgvGridView.m_dgvGridView .SelectedCells.Count >0)
				{
					int nIndex=m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;
					if(m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
					{
						strKey=m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["Key"].Value.ToString ();
					}
				}
				if(strKey =="" || strKey ==null)
					return;
				AttachGetQuoteEvent(this,strKey,nInstrumentType);
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemGetQuote_Click()",ex.Message,(short)3);
			}
		}

		/// <summary>
		/// Same lookup as Get Quote but without a try block, so an exception from a null Key cell
		/// goes to the event's caller.
		/// </summary>
		private void m_ToolStripMenuItemTimeAndSales_Click(object sender, System.EventArgs e)
		{
			if(m_dgvGridView.m_dgvGridView.RowCount <=0 || m_dgvGridView.m_dgvGridView.ColumnCount <=3)
				return;
			int nInstrumentType=0;
			string strKey="";
			if(m_dgvGridView.m_dgvGridView .SelectedCells.Count >0)
			{
				int nIndex=m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;
				if(m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
				{
					strKey=m_dgvGridView.m_dgvGridView.Rows[nIndex].Cells ["Key"].Value.ToString ();
				}
			}
			if(strKey =="" || strKey ==null)
				return;
			AttachTimeAndSalesEvent(strKey,nInstrumentType);
		}
		#region Custom draw some desired columns
		private void m_dgvGridView_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				if(e.RowIndex >-1)
				{
				}
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog(m_strFormName,"m_dgvGridView_CellPainting()",ex.Message,(short)3);
			}
		}
		#endregion
		private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The flag is set before the event, so code run by the copy listeners already sees
				// it.
				m_bIsCutCopyOperation=true;
				fireEventCopyObject(this);
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("CFrmDebtMoneyTopGainers","m_ToolStripMenuItemCopyObject_Click()",ex.Message,1);
			}
		}

		private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_bIsCutCopyOperation=true;
				fireEventCutObject(this);
			}
			catch(Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("CFrmDebtMoneyTopGainers","m_ToolStripMenuItemCutObject_Click()",ex.Message,1);
			}
		}

		# region Toolbar
		private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Minimising also clears m_bMaximize. The conditional has the same effect as setting
		/// m_bMinimize to true directly.
		/// </summary>
		private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
		{
			WindowState = System.Windows.Forms.FormWindowState.Minimized;		
			if(m_bMinimize==false)
				m_bMinimize=true;
			m_bMaximize=false;
		}
		#endregion 
		
	}
}
