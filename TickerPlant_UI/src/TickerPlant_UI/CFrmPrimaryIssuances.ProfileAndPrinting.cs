/*
 * Sets up and styles a grid form for primary issuances. It applies colour and font settings to the
 * grid and its heading label, builds a print header from the current filter controls, fills a
 * default ten-column profile, and initialises the form. SetAttributes runs the start-up sequence:
 * it picks a column profile, applies it to the grid, applies visual settings, fills the exchange
 * combo box and finally forms the data request. State is shared through m_objColumnInfo,
 * m_objColumnInfoSelected and m_objVisualSettingWorkSpace. Every method catches its own
 * exceptions, logs them at level 3 and does not rethrow them.
 */
using System;

using System.Text;

using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;




namespace TickerPlant_UI
{
	public partial class CFrmPrimaryIssuances : frmUIBaseAsync
	{
        #region ProfilesSettings

		/// <summary>
		/// Copies every grid and label setting from f_objVisualSettings, stores it as the workspace
		/// settings, calls Close on m_objVisualSettings, and writes the XML settings under the form
		/// name only when f_bSave is true.
		/// </summary>
		public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings,bool f_bSave)
		{
			try
			{
			// Headers setting
				m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
				// Row 0 takes the even colour and row 1 the odd colour, because the alternating
				// style applies to odd-indexed rows.
				m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
				m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
				// The background uses the even-row colour, so the empty area below the last row
				// blends with the rows.
				m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
				
				// The gridline style comes from the settings, so it is reapplied on every call
				// along with the colours.
				m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

				m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
				m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

				// Three separate Font objects are built from the same name, size and style, one
				// each for the grid, the default cell style and the column headers.
				Font tf=new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.Font=tf;
				m_dgvGridView.DefaultCellStyle.Font=new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.ColumnHeadersDefaultCellStyle.Font=new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
				// Label heading settings

				m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;				
				m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
				m_TxtBoxLabel.Font=new Font(f_objVisualSettings.m_strLblFontName,f_objVisualSettings.m_nLblFontSize,f_objVisualSettings.m_nLblFontStyle);				
				// The panel is resized to the label's height after the new label font is set, so a
				// larger font is not clipped by the panel.
				m_PanelLabel.Height=m_TxtBoxLabel.Height;
				
				// The settings are stored before the optional save, so later workspace reads get
				// these values even when nothing is written.
				m_objVisualSettingWorkSpace=f_objVisualSettings;
				m_objVisualSettings.Close();
				if(f_bSave)
					WriteXMLVisualSettings(this.Name,  f_objVisualSettings);

				// For the scaling effect
				m_nCurrentFont=Convert.ToInt32(f_objVisualSettings.m_nFontSize);
			}
			catch (Exception ex)
			{
				// A failure part-way through leaves any settings already assigned in place on the
				// grid.
				CErrorLog.WriteLog(m_strFormName,"m_objVisualSettings_SetNewVisualSettings()",ex.Message,3);
			}
		}
		#endregion
		#region Priting

		// for print
		private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
		{
			// Builds the same header as the print handler, then opens a preview instead of
			// printing.
			try
			{
				// Repaints the form before the grid is handed to the print routines.
				this.Refresh();
				// Tag holds the title that SetAttributes assigns from m_strTitle.
				string strHeader=this.Tag.ToString();
				if(m_TPComboBoxExchange.Text !="")
					strHeader = strHeader + " >> "  + m_TPComboBoxExchange.Text;
				if(m_TPComboBoxInstrumentType.Text !="")
					strHeader = strHeader + " >> "  + m_TPComboBoxInstrumentType.Text + " >> ";
				
				if(m_DateTimeDealtDate.Text !="")
					strHeader=strHeader + "Dealt from Date :" + m_DateTimeDealtDate.Text + " >> ";
				if(m_DateTimeDealtToDate.Text !="")
					strHeader=strHeader   + "Dealt To Date :"   + m_DateTimeDealtToDate.Text;
							
				// Tag is passed separately as the title, and the composed filter string is passed
				// as the header.
				SetPrinterParameters(m_dgvGridView,this.Tag.ToString(),strHeader);
				PrintPreview();  
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemPrintPreview_Click()",ex.Message,3);
			}
		}
		
		// for print
		private void m_ToolStripMenuItemPrint_Click(object sender,EventArgs e)
		{
			try
			{
				// Builds the same header text as the preview handler, so both outputs carry
				// identical filter captions.
				String strHeader = Convert.ToString(this.Tag);
				if(m_TPComboBoxExchange.Text !="")
					strHeader = strHeader + " >> "  + m_TPComboBoxExchange.Text;
				if(m_TPComboBoxInstrumentType.Text !="")
					strHeader = strHeader + " >> "  + m_TPComboBoxInstrumentType.Text + " >> ";
				
				if(m_DateTimeDealtDate.Text !="")
					strHeader=strHeader + "Dealt from Date :" + m_DateTimeDealtDate.Text + " >> ";
				if(m_DateTimeDealtToDate.Text !="")
					strHeader=strHeader   + "Dealt To Date :"   + m_DateTimeDealtToDate.Text;
				
				SetPrinterParameters(m_dgvGridView,this.Tag.ToString(),strHeader);
				// Sends the grid straight to the printer using the parameters set just above.
				Print();    
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemPrint_Click()",ex.Message,3);
			}
		}
		#endregion
			
		#region Functions
		//function to fill in the primary issuances profile with initial default values.
		private short ReturnPrimaryIssuancesDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
		{
			// Fills ten consecutive entries of m_objColumnAttr, each with ASCII name bytes, a
			// numeric column id, display-name bytes, alignment and width. Each entry's index is
			// also stored in the matching field of m_objColumnPos. The array needs at least ten
			// slots; a shorter one throws an exception, which is caught and returns -1. The method
			// returns 0 on success.
			try
			{
				// nCnt serves as both the array index and the running column count.
				int nCnt=0;
						
				// ASCII encoding turns any non-ASCII character into '?', so names and display
				// names must stay plain ASCII.
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SREPORT_DATE);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 1220;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes("Dealt Date");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				// The position field records where this column sits, so lookups by column can find
				// its slot.
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SREPORT_DATE=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=120;
				nCnt++;
				
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NISSUE_SIZE);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 1007;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes("Issuer");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NISSUE_SIZE=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=230;
				nCnt++;
				
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes("Date");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 1210;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes("Value Date");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=230;
				nCnt++;

				
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 1137;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes("MaturityDate");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=150;
				nCnt++;
				
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes("sTenor");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 1217;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_STENOR);
				// Tenor and every later column are right-aligned, while the date and issuer
				// columns are left-aligned.
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_STENOR=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=80;
				nCnt++;

				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAMOUNT);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 1412;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes("Amt(Rs Bln)");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAMOUNT=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=80;
				nCnt++;
				
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NYTM);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 1236;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes("YTM%");
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYTM=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=80;
				nCnt++;

				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SHORT_TERM_RATING);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 2042;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SHORTTERM_RATING);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SHORT_TERM_RATING=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=80;
				nCnt++;

				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_LONG_TERM_RATING);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 2041;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_LONGTERM_RATING);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LONG_TERM_RATING=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=80;
				nCnt++;

				
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BUYERS);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nColoumnId = 2043;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_btDisplayName=System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BUYERS);
				f_objColumnInfo.m_objColumnAttr[nCnt].m_Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BUYERS=nCnt;
				f_objColumnInfo.m_objColumnAttr[nCnt].m_nWidth=80;
				nCnt++;
								
				// After ten increments nCnt is 10, and that value becomes the number of selected
				// columns.
				f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=nCnt;
				return 0;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS,"ReturnFwdRateCalcDefaultProfile()",ex.Message,3);
				// A return of -1 tells the caller the profile may be only partly filled.
				return -1;
			}
		}

		//function to set attributes for the primary issuances form
		
		public void SetAttributes()
		{
			// Sets the form title and picks the column profile. It then applies the profile, hides
			// the helper columns and sets the menu checks and visual settings. Finally it fills
			// the exchange combo box and issues the request. The order matters because the request
			// is formed last, after the filters and dates are in place.
			try
			{
				this.Tag = (object)m_strTitle;

				// A null profile means a fresh form. Saved settings are read and the exchange and
				// instrument filters are cleared; otherwise the profile and filter values come
				// from workspace properties.
				if(m_objColumnInfo==null)
				{	
					m_objColumnInfo= new CUIColumnInfo();
					ReadWebUISettings(this.Name, ref m_objColumnInfo);
					m_strExchangeName="";
					m_strInstrumentName="";
					m_strInstrumentType="";
				}
				else
				{
					m_bIsComingFromWorkSpace=true;
					m_strGroupName=GroupName;
					m_strInstrumentName=InstrumentName;
					// Dates are set only when non-empty. Convert.ToDateTime parses with the
					// current culture, and a parse failure jumps to the catch, which skips all
					// remaining setup.
					if(!string.IsNullOrEmpty(FromDate))
						m_DateTimeDealtDate.Value=Convert.ToDateTime(FromDate);
					m_strFromDate=FromDate;
					if(!string.IsNullOrEmpty(ToDate))
						m_DateTimeDealtToDate.Value=Convert.ToDateTime(ToDate);
					m_strToDate=ToDate;
				}
				UpdateColumnProfileInGridView(m_objColumnInfo);
				// These helper columns are hidden only when the profile produced them.
				if(m_dgvGridView.Columns.Contains("Key"))
				{
					m_dgvGridView.Columns["Key"].Visible=false;
				}
				if(m_dgvGridView.Columns.Contains("SymbolForChart"))
				{
					m_dgvGridView.Columns["SymbolForChart"].Visible=false;
				}
				if(m_dgvGridView.Columns.Contains("SeriesForChart"))
				{
					m_dgvGridView.Columns["SeriesForChart"].Visible=false;
				}

				// On a workspace load the loaded profile becomes the selected one, and
				// m_objColumnInfo is reset to the ten-column default. Otherwise the form's default
				// profile becomes the selected one and is applied to the grid, replacing the
				// earlier profile.
				if(m_objColumnInfoSelected==null)
				{
					if(CheckWorkSpaceLoad)
					{
						m_objColumnInfoSelected=m_objColumnInfo;
						m_objColumnInfo= new CUIColumnInfo();
						ReturnPrimaryIssuancesDefaultProfile(ref m_objColumnInfo);
					}
					else
					{
						m_objColumnInfoSelected= new CUIColumnInfo();
						ReturnDefaultProfile(ref m_objColumnInfoSelected, this.Name);
						UpdateColumnProfileInGridView(m_objColumnInfoSelected);
					}
				}
				this.ContextMenuStrip = m_ContextMenuStrip ;
				// The refresh timer starts before the visual settings and combo box are set up.
				StartRefreshTimer();  
				
				m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
				m_ToolStripMenuItemTitle.Checked=m_bIsTitileVisible;
				m_ToolStripMenuItemFloat.Checked=m_bIsFloatWindow;
				if(VisualSettings !=null)
				{
					// When VisualSettings is set, the stored workspace settings are applied, not
					// the VisualSettings value itself.
					CVisualSettingStructure objVisualSetting=m_objVisualSettingWorkSpace;
					SetVisualSetting(objVisualSetting);			
				}
				else
				{			
					m_objVisualSetting = new CVisualSettingStructure();
					ReadWebVisualSettings(this.Name,ref m_objVisualSetting);
					m_objVisualSettingWorkSpace=m_objVisualSetting;
					SetVisualSetting(m_objVisualSetting);			
				}

				// If the exchange combo box fails to fill, setup stops here, so the scroll bars,
				// the label text and the data request are all skipped.
				if(-1==FillExchangeComboBox())
					return;
										
				SetScrollBars(ScrollBars);
				m_TxtBoxLabel.Text=m_strLabel;
				m_ToolStripMenuItemLabel.Checked=m_bIsLabelVisible;
			
				// The request is formed only after the profile, filters and dates are all in
				// place.
				FormAndProcessRequest();				
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName,"SetAttributes()",ex.Message,3);
			}
		}			
		#endregion
		
		
	}
	
}
