/*
 * Shows one instrument's market report detail in a grid and re-requests it for a chosen source.
 * The constructor stores the instrument, symbol and first dataset, and binds the source combo to
 * the dataset's second table. Load builds the grid columns from the saved column profile, applies
 * visual settings, then calls FillDataGrid. FillDataGrid shifts times, blanks zeros and writes the
 * last-update time into the title. Apply builds a request in m_stRequestStructure and calls
 * StartAsyncProcess; ProcessFunctionAsync fills m_objDataSetGeneralFeedReportDetail through the
 * event, and CallBackOnMainThread passes that dataset to FillDataGrid.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_FIMMDA;
using TickerPlant_CCIL;
using TickerPlant_GeneralFeed;
using TickerPlant_BSE;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;

namespace DalvaRix
{
    /// <summary>
    /// Class for CFrmGeneralFeedReport-CFrmGeneralFeedReportDetail
    /// </summary>
    public partial class CFrmGeneralFeedReportDetail : frmUIBaseAsync
    {
        
        /// <summary>
        /// Base caption. FillDataGrid appends the last-update text to it and stores the result in
        /// Tag, which the title toggle and printing read back.
        /// </summary>
        public string m_strTitle = "Market Report-Details";
        private string m_strFormName = "FrmGeneralFeedReport-Details";
        /// <summary>
        /// Whole-number grid font size, shared by the zoom buttons and the visual-settings
        /// callback; each zoom click re-reads it from the grid first.
        /// </summary>
        public int m_nCurrentFont = 0;
        private string m_strSource = "";
        private string m_strInstrumentName = "";
        private string m_strInstrumentType = "";
        /// <summary>
        /// Filled by the m_objEventProcessRequest handler through its ref parameter and shown by
        /// CallBackOnMainThread; it stays empty until a request has run.
        /// </summary>
        private DataSet m_objDataSetGeneralFeedReportDetail = new DataSet();		
        /// <summary>
        /// Holds the formatted last-update suffix, for example "   LUT : &lt;time&gt;" plus " IST"
        /// when the offset is zero.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Dataset passed to the constructor and shown once on Load; it is the caller's own object,
        /// so changes made here reach the caller's tables as well.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Single request object, overwritten by each Apply and read by ProcessFunctionAsync, so a
        /// request should finish before the next Apply changes it.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();
        /// <summary>
        /// Raised by ProcessFunctionAsync to fetch data; a handler must be attached before Apply is
        /// pressed.
        /// </summary>
        public event m_objProcessRequest m_objEventProcessRequest;
        #region CControlDeclaration

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.Panel m_PanelContainerPanelForGrid;
        private System.Windows.Forms.TextBox m_TxtBoxHeading;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.DataGridView m_dgvDataGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.ComboBox m_ComboSource;
        private System.Windows.Forms.Label m_LblSource;
        private System.Windows.Forms.Label m_LblDescriptionValue;
        private System.Windows.Forms.Label m_LblDescription;
        

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

        /// <summary>
        /// Creates no controls: only the five-argument constructor calls InitializeComponent.
        /// </summary>
        public CFrmGeneralFeedReportDetail()
        {
        }

        /// <summary>
        /// Sets the frmDetails instrumen name and type and sets the form title
        /// </summary>
        /// <param name="f_strDescription">
        /// Description
        /// </param>
        /// <param name="f_strInstrumentName">
        /// Instrument Name
        /// </param>
        /// <param name="f_strInstrumentType">
        /// InstrumentType
        /// </param>
        public CFrmGeneralFeedReportDetail(string f_strDescription, string f_strSymbol, string f_strInstrumentName, string f_strInstrumentType, DataSet f_objDataSet)
		{
			// Any failure here is logged at level 1 and the form is still created, though some
			// controls may be left unset.
			try
			{										

				// Controls must exist before the label, grid and combo are touched below.
				InitializeComponent();                
				m_strInstrumentName = f_strInstrumentName;
				m_strInstrumentType = f_strInstrumentType;
				this.m_LblDescriptionValue.Text = f_strDescription;
				this.m_dgvDataGridView.DataSource = null;

				this.m_strSymbol = f_strSymbol;
				// Only stored here; the grid is filled later, in the Load handler.
				this.m_objDataSet = f_objDataSet;

                //get value for combo source

                if (f_objDataSet.Tables.Count > 0)
                {
                    // The combo's items come from the second table, which is expected to hold the
                    // sources in a column named sSource.
                    if (f_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        // "ALL" goes at row 0 only when the first row is not already "ALL", so
                        // passing the same dataset in again does not add a second "ALL". This
                        // changes the caller's table.
                        if (f_objDataSet.Tables[1].Rows[0][0].ToString() != "ALL")
                        {
                            DataRow dtRow = f_objDataSet.Tables[1].NewRow();
                            dtRow[0] = "ALL";
                            // InsertAt(…, 0) puts "ALL" first so that SelectedIndex 0 below picks
                            // it.
                            f_objDataSet.Tables[1].Rows.InsertAt(dtRow, 0);
                        }

                        // The combo is bound whether or not "ALL" was inserted just now.
                        m_ComboSource.DataSource = f_objDataSet.Tables[1];
                        // Display and value both use sSource, so m_ComboSource.Text is the raw
                        // source string that FormAndProcessRequest sends.
                        m_ComboSource.DisplayMember = "sSource";
                        m_ComboSource.ValueMember = "sSource";
                        // Selecting index 0 raises SelectedIndexChanged, which only moves focus to
                        // Apply and sends no request.
                        m_ComboSource.SelectedIndex = 0;                      
                    }
                }
                           
				
			}
			catch (Exception exp)
			{
				// Constructor errors are logged under this form's name at level 1.
				CErrorLog.WriteLog(m_strFormName,"frmGeneralFeedReportDetail()",exp.Message,1);
			}
		}
        /// <summary>
        /// Fills grid
        /// </summary>
        /// <param name="f_objDataSet">
        ///  Dataset
        /// </param>
        private void FillDataGrid(DataSet f_objDataSet)
        {

            // Any exception is logged at level 3; the grid keeps whatever state it reached before
            // the failure.
            try
            {

                // A null dataset leaves the grid, title and Export item untouched.
                if (f_objDataSet != null)
                {
                    if (f_objDataSet.Tables.Count != 0)
                    {
                        // The grid is unbound first, so an empty first table leaves it showing no
                        // rows rather than old data.
                        this.m_dgvDataGridView.DataSource = null;
                        if (f_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Times are shifted in the table before binding, so the grid shows the
                            // adjusted values.
                            SetTimeOffset(ref f_objDataSet);
                            this.m_dgvDataGridView.DataSource = f_objDataSet.Tables[0];                            
                            // Runs after binding because it walks the grid's cells, not the table.
                            SetZeroToBlank();
                            if (f_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                //Sets the 1st row of the LUT to the grid header
                                if (f_objDataSet.Tables.Count > 2)
                                {
                                    if (f_objDataSet.Tables[2].Rows.Count > 0)
                                    {
                                        // When the column is missing or the value is empty, Text
                                        // and Tag keep their previous values.
                                        if (f_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                                        {
                                            if (Convert.ToString(f_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]) != null && Convert.ToString(f_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"]) != "")
                                            {
                                                // The value is parsed as a date/time, shifted by the
                                                // offset in seconds and formatted with the full
                                                // month name. For example, with an offset of 3600, a
                                                // stamp of 04:00 becomes 05:00.
                                                m_strLastUpdateTime = Convert.ToDateTime(f_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");

                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

                                                // The " IST" suffix is added only when no offset was
                                                // applied, meaning the time is shown as received.
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                                }
                                                // While the title is hidden the caption stays empty;
                                                // Tag still gets the new text, so turning the title
                                                // back on shows it.
                                                if (this.IsTitleVisible)
                                                {
                                                    this.Text = m_strTitle + m_strLastUpdateTime;
                                                }
                                                this.Tag = m_strTitle + m_strLastUpdateTime;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    this.Text = m_strTitle;
                                }
                            }
                            else
                            {
                                this.Text = m_strTitle;
                            }
                        }

                    }
                    else
                    {
                        this.Text = m_strTitle;
                    }
                    // Export is enabled only when the grid has rows. This is re-evaluated whenever
                    // the dataset is not null, including when it has no tables.
                    if (m_dgvDataGridView.Rows.Count > 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                                       
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDataGrid()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Applies CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET to the display time column
        /// </summary>
        /// <param name="f_objDataSet">
        ///  DataSet 
        /// </param>
        private void SetTimeOffset(ref DataSet f_objDataSet)
        {
            // The try wraps the whole loop, so one unparsable time stops the loop and later rows
            // keep their raw value.
            try
            {
                // Works in place on the first table. Calling it twice on the same table shifts the
                // times twice, for example 09:15:00 becomes 10:15:00 and then 11:15:00 with an
                // offset of 3600.
                for (int i = 0; i < f_objDataSet.Tables[0].Rows.Count; i++)
                {
                    // Tables without an sDisplayTime column pass through unchanged.
                    if (f_objDataSet.Tables[0].Columns.Contains("sDisplayTime"))
                    {
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET !=0)
                        { 
                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET != 0)
                            {
                                // Parses the cell, adds the offset in seconds and writes back a
                                // string in HH:mm:ss form. The date part is dropped, so a shift
                                // past midnight wraps, for example 23:30:00 plus 3600 gives
                                // 00:30:00.
                                f_objDataSet.Tables[0].Rows[i]["sDisplayTime"] = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[i]["sDisplayTime"]).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("HH:mm:ss");
                            }                           
                        }
                        else
                        {
                            // With a zero offset the value is still parsed and rewritten, which
                            // normalises it to HH:mm:ss.
                            f_objDataSet.Tables[0].Rows[i]["sDisplayTime"] = Convert.ToDateTime(f_objDataSet.Tables[0].Rows[i]["sDisplayTime"]).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("HH:mm:ss");
                        }
                    }                 
                    
                }
            }
            catch (Exception exp)
            {
                        CErrorLog.WriteLog(m_strFormName, "FillDataGrid()", exp.Message, 3);
            }
        }
       	
        /// <summary>
        /// All zeros should be set to blank.
        /// </summary>
 
        private void SetZeroToBlank()
        {
            // Walks every column and row of the grid itself, after binding.
            for (int j = 0; j < m_dgvDataGridView.Columns.Count; j++)
            {
                for (int i = 0; i < m_dgvDataGridView.Rows.Count; i++)
                {
                    // The try is per cell: a non-numeric cell such as "09:15:00" throws, is
                    // skipped, and the scan goes on.
                    try
                    {
                        // Any value that converts to decimal zero is blanked, including the
                        // strings "0" and "0.00". A DBNull cell throws on conversion and is
                        // skipped.
                        if ( Convert.ToDecimal(m_dgvDataGridView.Rows[i].Cells[j].Value)== 0)// Content must be converted into Decimal.Because there has doubt that content can be object
                        {
                            // DBNull displays as an empty cell, so zero figures appear blank.
                            m_dgvDataGridView.Rows[i].Cells[j].Value = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }            
        }
		
		#region EventHandler

		/// <summary>
		/// Setup order matters: columns come from the profile first, then the grid properties, and
		/// only then is data bound. With AutoGenerateColumns off, data columns that are not in the
		/// profile stay hidden.
		/// </summary>
		private void FrmGeneralFeedReportDetail_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Tag starts as the bare title; FillDataGrid may extend it with the last-update
				// time.
				this.Tag =m_strTitle;                

				// The column profile is read only when none is present yet, so an existing profile
				// is reused.
				if (m_objColumnInfo == null)
				{
					//Load column Settings
					m_objColumnInfo = new CUIColumnInfo();
					ReadWebUISettings(m_strFormName, ref m_objColumnInfo);
				}	

				//Load Visual settings
				if (this.VisualSettings != null)
				{
					CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
					SetVisualSetting(objVisualSetting);
				}
				else
				{
					m_objVisualSetting = new CVisualSettingStructure();                    
                    ReadWebVisualSettings(m_strFormName, ref m_objVisualSetting);                 
					
					m_objVisualSettingWorkSpace = m_objVisualSetting;
					SetVisualSetting(m_objVisualSetting);
				}
				


				UpdateColumnProfileInGridView(m_objColumnInfo);

				SetGridProperties(m_dgvDataGridView, false);

				// Unbinding here means the grid shows nothing when the dataset has no tables and
				// FillDataGrid is skipped.
				this.m_dgvDataGridView.DataSource = null;
				
				if (m_objDataSet.Tables.Count > 0)
				{
					FillDataGrid(m_objDataSet);
				}
				   
				// Menu checks are set from the saved flags. Each change raises CheckedChanged,
				// which shows or hides the header panel and title to match.
				this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
				this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
				this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // The heading text box is always hidden on load, although visual settings still
                // style it.
                this.m_TxtBoxHeading.Visible = false;
                
			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"frmGeneralFeedReportDetail_Load()",exp.Message,1);
			}
		}
        /// <summary>
        /// UpdateColumnProfileInGridView() - sets column proerties , alignment and width
        /// Sets header properyties######
        /// </summary>
        /// <param name="f_objColumnInfo">
        ///  Column Info
        /// </param>
		private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
		{
			// Errors are logged at level 1; columns added before a failure stay in the grid.
			try
			{
				// Clearing first means index i in Columns matches the i-th profile entry, which
				// the SortMode line depends on.
				this.m_dgvDataGridView.Columns.Clear();
				this.m_dgvDataGridView.AutoGenerateColumns = false;

				// Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are turned into
				// columns, in profile order.
				for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
				{
					
					// Column name and header text are decoded from ASCII bytes; the name also
					// serves as the lookup key in the lines below.
					this.m_dgvDataGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
					// Binding goes by name, so a profile name must match a data column name
					// exactly, or the column shows empty.
					this.m_dgvDataGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
					this.m_dgvDataGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
					this.m_dgvDataGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
					this.m_dgvDataGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
					
					// Sorting is turned off for each profile column.
					this.m_dgvDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"UpdateColumnProfileInGridView()",exp.Message,1);
			}
		}
        /// <summary>
        ///  SetVisualSetting() - Set Visual Settings like back color , fore color, font size ,font style etc
        /// </summary>
        /// <param name="f_objVisualSettings">
        ///  Struture containing Visual setting
        /// </param>
		private void SetVisualSetting (CVisualSettingStructure f_objVisualSettings)
		{
			// Errors are logged at level 1; properties set before the failure keep their new
			// values.
			try
			{
				
                // The even-row colour is used for both normal rows and the grid background, so
                // empty space matches the rows.
                this.m_dgvDataGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;

				this.m_dgvDataGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

				// The same fore colour is used for normal and alternating rows.
				this.m_dgvDataGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

				this.m_dgvDataGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

				this.m_dgvDataGridView.GridColor = f_objVisualSettings.m_stGridColor;

				this.m_dgvDataGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

				this.m_dgvDataGridView.CellBorderStyle= f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

				// The font is built from name, size and style. A bad value throws here and skips
				// the header colours that follow.
				Font objFont = new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
				this.m_dgvDataGridView.Font = objFont;

				// An empty header colour means "not set", so the grid keeps its current header
				// colours.
				if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
				{
					this.m_dgvDataGridView.ColumnHeadersDefaultCellStyle.BackColor =  f_objVisualSettings.m_objColumnBackColor;


				}
				if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
				{                    
                    this.m_dgvDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;                    
				}
				
			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"SetVisualSetting()",exp.Message,1);
			}
		}
    
        /// <summary>
        /// m_ToolStripMenuItemPrint() - Prints the grid data.
        /// </summary>
        /// <param name="sender">
        ///  sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
		{
			// Errors are logged at level 1 and nothing is printed.
			try
			{

                // The first print line is Tag, meaning title plus last-update time; the source and
                // description line is added after a newline only when a source is selected.
                string strFrmTitle = this.Tag.ToString() + "\n";
                if (this.m_ComboSource.Text != "")
                {
                    strFrmTitle = strFrmTitle + " " + this.m_LblSource.Text + " " + this.m_ComboSource.Text + " >> " + this.m_LblDescription.Text + " " + this.m_LblDescriptionValue.Text;
                }

				// Tag goes in as the plain title and the built text as the heading, and both must
				// be set before Print.
				SetPrinterParameters(m_dgvDataGridView,Convert.ToString(this.Tag), strFrmTitle);
				Print();

			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemPrint_Click()",exp.Message,1);
			}
		}
        /// <summary>
        /// m_ToolStripMenuItemPrintPreView_Click() - Shows print preview of grid
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemPrintPreView_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Builds the same heading as Print, so the preview matches the printed page.
				string strFrmTitle =this.Tag.ToString() + "\n";
                 if (this.m_ComboSource.Text != "")
                {
                    strFrmTitle = strFrmTitle + " " + this.m_LblSource.Text + " " + this.m_ComboSource.Text + " >> " + this.m_LblDescription.Text + " " + this.m_LblDescriptionValue.Text;
                }

				SetPrinterParameters(m_dgvDataGridView,Convert.ToString(this.Tag), strFrmTitle);
				PrintPreview();

			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemPrintPreView_Click()",exp.Message,1);
			}
		}
        /// <summary>
        /// m_ToolStripMenuItemScrollbarsNone_Click() - Sets scroll bars - none, horizontal, vertical
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemScrollBarsNone_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Every scroll-bar item goes through SetScrollBars, which keeps the menu checks
                // consistent.
                SetScrollBars(ScrollBars.None);

			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemScrollBarsNone_Click()",exp.Message,1);
			}
		}
        /// <summary>
        ///  m_ToolStripMenuItemScrollbarsHorizontal_Click() - Sets scroll bars  horizontal vertical
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Horizontal);


			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemScrollBarHorizontal_Click()",exp.Message,1);
			}
		}
        /// <summary>
        /// m_ToolStripMenuItemScrollbarVertical_Click() - Sets scroll bars vertical
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemScrollBarsVertical_Click(object sender, System.EventArgs e)
		{
			try
			{
                SetScrollBars(ScrollBars.Vertical);

			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemScrollBarsVertical_Click()",exp.Message,1);
			}
		}
        /// <summary>
        /// m_ToolStripMenuItemScrollBarsBoth_Click() - Sets scroll bars both horizontal vertical
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemScrollBarsBoth_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Both);

			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemScrollBarsBoth_Click()",exp.Message,1);
			}
		}
        /// <summary>
        /// m_ToolStripMenuItemVisualSetting_Click() - Pops up Visual Setting form
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
		{
			// Opens a modal settings dialog seeded from the grid's current look. The dialog's
			// callback applies the choice, and the dialog is disposed here once ShowDialog
			// returns.
			try
			{
				if(m_dgvDataGridView !=null)
				{
					this.m_objVisualSettings = new CFrmUIVisualSettings();
					this.m_objVisualSettings.Owner = this;
					// Passes a snapshot of the current grid and heading styles as the dialog's
					// starting values.
					this.m_objVisualSettings.SetVisualSettings(FillSettingStructure());
					// The handler is attached before ShowDialog, so the dialog can call back while
					// it is open.
					this.m_objVisualSettings.IntializeNewVisualSettings +=new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
					this.m_objVisualSettings.TopMost = true;
					this.m_objVisualSettings.ShowDialog();
					this.m_objVisualSettings.Dispose();
				}

			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemVisualSettings_Click()",exp.Message,1);
			}
		}
        /// <summary>
        /// m_ToolStripMenuItemHeader_CheckedChanged() - Toggles Header panel visibility
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shows or hides the header panel, with its zoom, source and Apply controls, and
			// remembers the state in m_bIsHeaderVisible.
			try
			{
				if(this.m_ToolStripMenuItemHeader.Checked)
				{
					this.m_PanelHeader.Visible = true;
					this.m_bIsHeaderVisible =true;
					// Setting Checked to the value it already has raises no further
					// CheckedChanged, so this does not loop.
					this.m_ToolStripMenuItemHeader.Checked = true;
				}
				else
				{
					this.m_PanelHeader.Visible = false;
					this.m_bIsHeaderVisible = false ;
					this.m_ToolStripMenuItemHeader.Checked = false;
				}

			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemHeader_CheckedChanged()",exp.Message,1);

			}
		}
        /// <summary>
        /// m_ToolStripMenuItemTitle_CheckedChanged() - Toggles Title visibility.
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Hiding the title clears Text and removes the control box. Showing it restores Text
			// from Tag, which FillDataGrid keeps up to date.
			try
			{
				if(this.m_ToolStripMenuItemTitle.Checked)
				{
					this.ControlBox =true;
					this.Text = Convert.ToString(this.Tag);
					this.m_bIsTitileVisible = true ;
				}
				else
				{
					this.Text = "";
					this.ControlBox =false;
					this.m_bIsTitileVisible = false ;
				}
				
			}
			catch(Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemTitle_CheckedChanged()",exp.Message,1);
			}
		}
        /// <summary>
        /// m_ToolStripMenuItemExportExcel() - export excel file
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
		{
			// Uses m_strTitle rather than Tag, so the export title does not include the
			// last-update time.
			try
			{
                string strFrmTitle = this.m_strTitle;
                // The source and description are added only when a source is selected.
                if (this.m_ComboSource.Text != "")
                {
                    strFrmTitle = strFrmTitle + " " + this.m_LblSource.Text + " " + this.m_ComboSource.Text + " >> " + this.m_LblDescription.Text + " " + this.m_LblDescriptionValue.Text;
                }

                SetExcelDataForProcess(m_dgvDataGridView, m_strTitle, strFrmTitle);
				

			}
			catch(Exception exp)
			{
						CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemExportExcel_Click()",exp.Message,3);
			}
		}
        /// <summary>
        /// SetScrollBars() - Sets the values for corresponding Scroll Bars
        /// </summary>
        /// <param name="f_objScrollBar">
        /// Scroll Bars
        /// </param>
		private void SetScrollBars(ScrollBars f_objScrollBar)
		{
			// Errors are logged at level 3.
			try
			{
				m_dgvDataGridView.ScrollBars = f_objScrollBar;
			
				// All items are unchecked first because CheckOnClick lets a click check an item
				// without unchecking the others; the switch below then checks only the item that
				// matches.
				foreach (ToolStripMenuItem objMenuItem1 in m_ToolStripMenuItemScrollBars.DropDownItems)
				{
					objMenuItem1.Checked = false;
				}
				// Stores the choice on the form as well as applying it to the grid.
				this.ScrollBars =f_objScrollBar;

				switch(f_objScrollBar)
				{
					case(System.Windows.Forms.ScrollBars.Both):
						this.m_ToolStripMenuItemScrollBarsBoth.Checked = true;
						break;
					case(System.Windows.Forms.ScrollBars.None):
						this.m_ToolStripMenuItemScrollBarsNone.Checked = true;
						break;
					case(System.Windows.Forms.ScrollBars.Horizontal):
						this.m_ToolStripMenuItemScrollBarHorizontal.Checked =true;
						break;	
					case(System.Windows.Forms.ScrollBars.Vertical):
						this.m_ToolStripMenuItemScrollBarsVertical.Checked =true;
						break;	

				}
				

			}
			catch(Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"SetScrollBars()",exp.Message,3);
			}
		}

        /// <summary>
        /// Fils the setting structur notestructure with the font , back color, fore color and border style.
        /// </summary>
        /// <returns>
        /// CVisualSettingStructure
        /// </returns>
		private CVisualSettingStructure FillSettingStructure()
		{
			// Created before the try, so a failure part way through still returns an object, with
			// the fields read up to that point.
			CVisualSettingStructure objTemp1 = new CVisualSettingStructure();
			try
			{
				objTemp1.m_stColorEvenColor = this.m_dgvDataGridView.RowsDefaultCellStyle.BackColor;
				objTemp1.m_stColorOddColor = this.m_dgvDataGridView.AlternatingRowsDefaultCellStyle.BackColor;
				objTemp1.m_stColorForeColor = this.m_dgvDataGridView.RowsDefaultCellStyle.ForeColor;
				objTemp1.m_strFontName = this.m_dgvDataGridView.Font.Name;
				// Size is read from DefaultCellStyle.Font, which the zoom buttons change, while
				// name and style come from the grid's Font.
				objTemp1.m_nFontSize = this.m_dgvDataGridView.DefaultCellStyle.Font.Size;
				objTemp1.m_nFontStyle = this.m_dgvDataGridView.Font.Style;
				objTemp1.m_DataGridViewCellBorderStyleGridLines = this.m_dgvDataGridView.CellBorderStyle;
				objTemp1.m_stGridColor = this.m_dgvDataGridView.GridColor;
				objTemp1.m_objColumnForeColor = this.m_dgvDataGridView.ColumnHeadersDefaultCellStyle.ForeColor;
				objTemp1.m_objColumnBackColor = this.m_dgvDataGridView.ColumnHeadersDefaultCellStyle.BackColor;
                // The heading text box styles are carried along so the dialog can edit them
                // together with the grid's.
                objTemp1.m_stLblBackColor = this.m_TxtBoxHeading.BackColor;
                objTemp1.m_stLblForeColor = this.m_TxtBoxHeading.ForeColor; 
                objTemp1.m_strLblFontName =this.m_TxtBoxHeading.Font.Name;
                objTemp1.m_nLblFontSize =this.m_TxtBoxHeading.Font.Size;
                objTemp1.m_nLblFontStyle=this.m_TxtBoxHeading.Font.Style;


			}
			catch (Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"FillSettingStructure()",exp.Message,3);
			}
			return objTemp1;
		}

        /// <summary>
        /// m_objVisualSettings_SetNewVisualSettings - applies and saves visual settings for grid and users
        /// </summary>
        /// <param name="f_objVisualSettings">
        ///   struture with updated visual setting
        /// </param>
        /// <param name="f_bSave">
        /// boolean value for save profile
        /// </param>
		public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
		{
			// Called by the settings dialog. It applies every field of the structure to the grid
			// and heading, closes the dialog itself and saves only when asked to.
			try
			{

				this.m_dgvDataGridView.RowsDefaultCellStyle.BackColor =f_objVisualSettings.m_stColorEvenColor;
				this.m_dgvDataGridView.AlternatingRowsDefaultCellStyle.BackColor =f_objVisualSettings.m_stColorOddColor;
				this.m_dgvDataGridView.RowsDefaultCellStyle.ForeColor =f_objVisualSettings.m_stColorForeColor;
				this.m_dgvDataGridView.AlternatingRowsDefaultCellStyle.ForeColor =f_objVisualSettings.m_stColorForeColor;
				this.m_dgvDataGridView.GridColor =f_objVisualSettings.m_stGridColor;
				this.m_dgvDataGridView.BackgroundColor =f_objVisualSettings.m_stColorEvenColor;
				this.m_dgvDataGridView.CellBorderStyle=f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                 // Convert.ToInt32 rounds the float size, for example 9.75 becomes 10, so the zoom
                 // buttons start from the rounded size.
                 m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);


                // Header colours are applied even when empty, unlike SetVisualSetting, which skips
                // empty ones.
                this.m_dgvDataGridView.ColumnHeadersDefaultCellStyle.BackColor =  f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font objFont = new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize,f_objVisualSettings.m_nFontStyle);
                this.m_dgvDataGridView.Font = objFont;
                // The grid font, cell style font and header font are all set, so earlier zoom
                // changes to the cell style are replaced.
                this.m_dgvDataGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


                this.m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;

                this.m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);   

				// The workspace copy is replaced so the zoom buttons and later loads see these
				// settings.
				m_objVisualSettingWorkSpace =f_objVisualSettings;
				// Closing here lets the ShowDialog call in the Visual Settings handler return and
				// dispose the dialog.
				this.m_objVisualSettings.Close();
				// Settings are written under this.Name only when f_bSave is set; otherwise they
				// last only for this window.
				if (f_bSave)
				{
					//whether to save the visual settings for other controlers
					WriteXMLVisualSettings(this.Name, f_objVisualSettings);
				}

			}
			catch(Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_objVisualSettings_SetNewVisualSettings()",exp.Message,3);
			}
		}
        /// <summary>
        /// On press of "A+" button font size of grid data should increase.
        ///code put to make no error is selction of cell is there
        /// </summary>
        /// <param name="sender">
        ///  sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_btnZoomIn_Click(object sender, System.EventArgs e)
		{
			// Errors are logged at level 3.
			try
			{
				this.BringToFront();

               		
                // The current size is read and rounded each time, for example 8.25 becomes 8.
                m_nCurrentFont = Convert.ToInt32(this.m_dgvDataGridView.DefaultCellStyle.Font.Size);

                // Sizes up to 20 grow by 2, so the largest result is 22; for example 8 becomes 10,
                // and 21 stays 21.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;

                    // Only the cell and header fonts change; the name and style come from the
                    // grid's base Font.
                    this.m_dgvDataGridView.DefaultCellStyle.Font = new Font(this.m_dgvDataGridView.Font.Name, (float)m_nCurrentFont, this.m_dgvDataGridView.Font.Style);

                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvDataGridView.Font.Name, m_nCurrentFont, m_dgvDataGridView.Font.Style);

                    // The workspace size is kept in step so that later uses of the workspace
                    // settings pick up the zoom.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

			}
			catch(Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_btnZoomIn_Click()",exp.Message,3);
			}
		}
        /// <summary>
        /// On press of "A-" button font size of grid data should decrease.
        /// code put to make no error is selction of cell is there
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_btnZoomOut_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.BringToFront();
			
                m_nCurrentFont = Convert.ToInt32(this.m_dgvDataGridView.DefaultCellStyle.Font.Size);
                // Sizes of 10 or more shrink by 2, so the smallest result is 8; for example 10
                // becomes 8, and 9 stays 9.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;

                    this.m_dgvDataGridView.DefaultCellStyle.Font = new Font(this.m_dgvDataGridView.Font.Name, m_nCurrentFont, this.m_dgvDataGridView.Font.Style);

                   
                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvDataGridView.Font.Name, m_nCurrentFont, m_dgvDataGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    
                }				
			
			}
			catch(Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"m_btnZoomOut_Click()",exp.Message,3);
			}
		}
        /// <summary>
        /// On selection of combo source sets focus on apply button.
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
        private void m_ComboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a source sends no request; it only moves focus to Apply.
            m_BtnApply.Focus();
        }
        /// <summary>
        /// sets process request and calls async process
        /// </summary>
        private void FormAndProcessRequest()
        {
            // Errors are logged at level 3 and no request is started.
            try
            {
                int nSegmentID = 0;
                int nInstrumentType = (int)InstrumentType.GENERAL;
                // The combo text is sent as the source, and may be "ALL".
                string strSource = this.m_ComboSource.Text;

                string strFilterCriteria = "";
                nSegmentID = (int)Segment.MGS;
                // User id and key are sent as null.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.GENERAL_FEED_REPORT_DETAIL);
                m_stRequestStructure.l_nSegmentId = (int)Segment.MGS;
                m_stRequestStructure.l_nInstrumentType = (int)InstrumentType.GENERAL;
                m_stFilterCriteria.m_strInstrumentName = m_strInstrumentName;

                // Builds a pipe-separated list of tag=value pairs that also starts and ends with a
                // pipe. With instrument name N, source S and symbol Y it reads
                // "|1129=2|1041=<type>|1147=N|1148=S|1076=Y|". Values are not escaped, so a "|"
                // inside one of them would split that field.
                strFilterCriteria = '|'.ToString() + 1129 + "=2" + '|' + 1041 + "=" + nInstrumentType + '|' + 1147 + "=" + m_strInstrumentName + '|' + 1148 + "=" + strSource + '|' + 1076 + "=" + m_strSymbol + '|';


                // The filter is encoded as ASCII, so any non-ASCII character becomes '?'.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);
                // The request structure must be complete before this call, because
                // ProcessFunctionAsync reads it.
                StartAsyncProcess();

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exp.Message, 3);

            }
        }
        /// <summary>
        /// On press of apply sets and processes request.
        /// </summary>
        /// <param name="f_sender">
        ///  sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_BtnApply_Click(object f_sender, System.EventArgs e)
		{
			// Each click overwrites the shared request and starts another fetch.
			FormAndProcessRequest();
		}
        /// <summary>
        /// Grid key events
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void m_dgvDataGridView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
        /// <summary>
        /// Form key events
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
		private void FrmGeneralFeedReportDetail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so the form gets these keys before the grid does.
			try
			{
				// Escape closes the form; the zoom checks below still run but cannot match.
				if (e.KeyCode == Keys.Escape)
				{
					this.Close();
				}
                // && binds tighter than ||, so either Ctrl+numpad plus or Ctrl+main-keyboard plus
                // zooms in.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
				{
					m_btnZoomIn_Click(sender,e);
				}
				else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
				{
					m_btnZoomOut_Click(sender,e);
				}
			}
			catch(Exception exp)
			{
				CErrorLog.WriteLog(m_strFormName,"FrmGeneralFeedReportDetail_KeyDown()",exp.Message,1);
			}
		}
        /// <summary>
        /// Function which calls on main thread on the base of recieve reponse. we req & Res are relative to CallBackFunction.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Shows whatever ProcessFunctionAsync left in the response dataset, replacing the
            // initial data.
            FillDataGrid(m_objDataSetGeneralFeedReportDetail);
        }
        /// <summary>
        /// Invokes async.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The dataset is passed by ref, so the handler may fill it or swap in a new instance,
            // and CallBackOnMainThread reads whichever it leaves.
            m_objEventProcessRequest(this, m_stRequestStructure, ref m_objDataSetGeneralFeedReportDetail);
        }

		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not during finalisation.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmGeneralFeedReportDetail));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelContainerPanelForGrid = new System.Windows.Forms.Panel();
            this.m_dgvDataGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LblDescriptionValue = new System.Windows.Forms.Label();
            this.m_LblDescription = new System.Windows.Forms.Label();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_ComboSource = new System.Windows.Forms.ComboBox();
            this.m_LblSource = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelContainerPanelForGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDataGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreView,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 158);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreView
            // 
            this.m_ToolStripMenuItemPrintPreView.Name = "m_ToolStripMenuItemPrintPreView";
            this.m_ToolStripMenuItemPrintPreView.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreView.Text = "Print PreView";
            this.m_ToolStripMenuItemPrintPreView.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreView_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarsNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarsVertical,
            this.m_ToolStripMenuItemScrollBarsBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarsNone
            // 
            this.m_ToolStripMenuItemScrollBarsNone.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsNone.Name = "m_ToolStripMenuItemScrollBarsNone";
            this.m_ToolStripMenuItemScrollBarsNone.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemScrollBarsNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarsNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarsVertical
            // 
            this.m_ToolStripMenuItemScrollBarsVertical.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsVertical.Name = "m_ToolStripMenuItemScrollBarsVertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarsBoth
            // 
            this.m_ToolStripMenuItemScrollBarsBoth.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsBoth.Name = "m_ToolStripMenuItemScrollBarsBoth";
            this.m_ToolStripMenuItemScrollBarsBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarsBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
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
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.Visible = false;
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemClose,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(32, 19);
            // 
            // m_PanelContainerPanelForGrid
            // 
            this.m_PanelContainerPanelForGrid.Controls.Add(this.m_dgvDataGridView);
            this.m_PanelContainerPanelForGrid.Controls.Add(this.m_PanelHeader);
            this.m_PanelContainerPanelForGrid.Controls.Add(this.m_TxtBoxHeading);
            this.m_PanelContainerPanelForGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelContainerPanelForGrid.Location = new System.Drawing.Point(0, 0);
            this.m_PanelContainerPanelForGrid.Name = "m_PanelContainerPanelForGrid";
            this.m_PanelContainerPanelForGrid.Size = new System.Drawing.Size(865, 287);
            this.m_PanelContainerPanelForGrid.TabIndex = 10;
            // 
            // m_dgvDataGridView
            // 
            this.m_dgvDataGridView.AllowDrop = true;
            this.m_dgvDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvDataGridView.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_dgvDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvDataGridView.EnableHeadersVisualStyles = false;
            this.m_dgvDataGridView.Location = new System.Drawing.Point(0, 57);
            this.m_dgvDataGridView.Name = "m_dgvDataGridView";
            this.m_dgvDataGridView.Size = new System.Drawing.Size(865, 230);
            this.m_dgvDataGridView.TabIndex = 10;
            this.m_dgvDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvDataGridView_KeyDown);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LblDescriptionValue);
            this.m_PanelHeader.Controls.Add(this.m_LblDescription);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_ComboSource);
            this.m_PanelHeader.Controls.Add(this.m_LblSource);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(865, 30);
            this.m_PanelHeader.TabIndex = 9;
            // 
            // m_LblDescriptionValue
            // 
            this.m_LblDescriptionValue.AutoSize = true;
            this.m_LblDescriptionValue.Location = new System.Drawing.Point(154, 11);
            this.m_LblDescriptionValue.Name = "m_LblDescriptionValue";
            this.m_LblDescriptionValue.Size = new System.Drawing.Size(0, 13);
            this.m_LblDescriptionValue.TabIndex = 7;
            // 
            // m_LblDescription
            // 
            this.m_LblDescription.AutoSize = true;
            this.m_LblDescription.Location = new System.Drawing.Point(87, 10);
            this.m_LblDescription.Name = "m_LblDescription";
            this.m_LblDescription.Size = new System.Drawing.Size(66, 13);
            this.m_LblDescription.TabIndex = 6;
            this.m_LblDescription.Text = "Description :";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(575, 4);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(75, 23);
            this.m_BtnApply.TabIndex = 4;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ComboSource
            // 
            this.m_ComboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSource.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSource.FormattingEnabled = true;
            this.m_ComboSource.Location = new System.Drawing.Point(410, 5);
            this.m_ComboSource.Name = "m_ComboSource";
            this.m_ComboSource.Size = new System.Drawing.Size(157, 21);
            this.m_ComboSource.TabIndex = 3;
            this.m_ComboSource.SelectedIndexChanged += new System.EventHandler(this.m_ComboSource_SelectedIndexChanged);
            // 
            // m_LblSource
            // 
            this.m_LblSource.AutoSize = true;
            this.m_LblSource.Location = new System.Drawing.Point(365, 10);
            this.m_LblSource.Name = "m_LblSource";
            this.m_LblSource.Size = new System.Drawing.Size(47, 13);
            this.m_LblSource.TabIndex = 2;
            this.m_LblSource.Text = "Source :";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(37, 4);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(35, 23);
            this.m_btnZoomOut.TabIndex = 1;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(2, 4);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(35, 23);
            this.m_btnZoomIn.TabIndex = 0;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.Multiline = true;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(865, 27);
            this.m_TxtBoxHeading.TabIndex = 7;
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CFrmGeneralFeedReportDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 287);
            this.Controls.Add(this.m_PanelContainerPanelForGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "CFrmGeneralFeedReportDetail";
            this.Text = "Market Report-Detail";
            this.Load += new System.EventHandler(this.FrmGeneralFeedReportDetail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGeneralFeedReportDetail_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelContainerPanelForGrid.ResumeLayout(false);
            this.m_PanelContainerPanelForGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDataGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		#region New Add for CCIL Async
		/// <summary>
		/// Signature for the fetch handler: it receives the window, the filled request and the
		/// dataset by ref, so it can return results through that parameter.
		/// </summary>
		public delegate void m_objProcessRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet);		
		#endregion
    }
}
