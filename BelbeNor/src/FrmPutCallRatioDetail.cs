/*
 * Shows the put-call ratio detail rows of a DataSet in a grid, under a header of exchange,
 * group-by, based-on and last-update-time labels, with a context menu for print, print preview and
 * Excel export. The parameterised constructor fills the header labels and keeps the DataSet. The
 * Load handler then calls SetAttributes, unless a workspace is being loaded. SetAttributes builds
 * the grid columns from a column profile, applies colours and fonts, and finally calls
 * ShowInfoInGridView. That method binds the first table, blanks zero cells, pads the ratio column
 * to two decimals and builds the last-update text from the second table. Most methods catch
 * exceptions and log them with CErrorLog instead of letting them reach the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_MCX_SE;
using TickerPlant_NSE;
using TickerPlant_UI;

namespace BelbeNor
{
    public partial class FrmPutCallRatioDetail : frmUIBase
    {
        /// <summary>
        /// This holds the last time when data is received from server.
        /// </summary>
        private string m_strLastUpdateTime = "";

        #region Object Declaration
        /// <summary>
        /// Filled by the parameterised constructor and read later by ShowInfoInGridView and the
        /// CellPainting handler; with the parameterless constructor it stays an empty DataSet with
        /// no tables.
        /// </summary>
        DataSet m_ObjDataSetPutcallRatio = new DataSet();
        private string m_strDescription = "";
        #endregion
         
        #region Constructor
        /// <summary>
        /// Default Constructor of PutCallRatioDetail class.
        /// Used for saved worksapce 
        /// </summary>
        public FrmPutCallRatioDetail()
        {
        }


        /// <summary>
        ///  This Method is called on the load event of Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPutcallRatioDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps the form's size as it stands at load time.
                m_objWindowTitleSize = this.Size;
                // Grid setup runs only when the form is not being restored from a saved workspace;
                // in that case the heading text box is also hidden.
                if (!CheckWorkSpaceLoad)
                {
                    /// method to set the Grid Attributes
                    SetAttributes();

                    /// Hide Hearder Bar
                    m_TxtBoxHeading.Visible = false;
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "FrmPutcallRatioDetail_Load()",
                   exp.Message, 3);
            }
        }
        /// <summary>
        /// This is the Parameterised Constructor of the class.
        /// </summary>
        /// <param name="f_ObjDataSetPutcallRatio"></param>
        /// <param name="f_strExchange"></param>
        /// <param name="f_strGroupBy"></param>
        /// <param name="f_strBasedOn"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strDescription"></param>
        public FrmPutCallRatioDetail(DataSet f_ObjDataSetPutcallRatio, string f_strExchange, string f_strGroupBy, string f_strBasedOn, int f_nFTCode,string f_strDescription)
        {
            try
            {
                // InitializeComponent must run first, because the label and grid fields used below
                // are only created there.
                InitializeComponent();

                m_LblExchangeValue.Text = f_strExchange;
                m_LblUnderlyingGroupByValue.Text = f_strGroupBy;
                m_lblBasedOnValue.Text = f_strBasedOn;

                // The description appears only in the window caption; the header labels carry
                // exchange, group-by and based-on.
                this.Text = "Derivative Put-Call Ratio Detail-" + f_strDescription;
                // The width is fixed at 400, while the height comes from m_nHeight, which is not
                // set in this class.
                this.Size = new Size(400, m_nHeight);

                this.SetGridProperties(m_dgvDataGridView, false);
                // Only stored here; binding waits until Load calls SetAttributes, so the DataSet
                // is already in place when the grid is filled.
                m_ObjDataSetPutcallRatio = f_ObjDataSetPutcallRatio;

                
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "FrmPutCallRatioDetail()",
                   exp.Message, 3);
            }
        }
        #endregion

        #region Printing & Export
        /// <summary>
        /// This method show the Printer Setup page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The form Tag, set to the title text in SetAttributes, becomes the print title;
                // the subtitle is the fixed text "Underlying".
                SetPrinterParameters(m_dgvDataGridView, Convert.ToString(this.Tag), "Underlying");

                Print();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "m_ToolStripMenuItemPrint_Click()",
                  exp.Message, 3);
            }
        }

        /// <summary>
        /// Show the PrintPreview Page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreView_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh repaints the form at once, which runs CellPainting and gives the visible
                // TOTAL rows their bold style before the grid is previewed.
                this.Refresh();

                // The subtitle joins exchange, group-by and the last-update text with ">>"; unlike
                // the Excel export, it leaves out the based-on value.
                SetPrinterParameters(m_dgvDataGridView, Convert.ToString(this.Tag), "Derivative >>" + this.m_LblExchangeValue.Text + ">>" + this.m_LblUnderlyingGroupByValue.Text + ">>" + this.m_strLastUpdateTime);

                PrintPreview();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "m_ToolStripMenuItemPrintPreview_Click()",
                  exp.Message, 3);
            }
        }

        /// <summary>
        /// Handle to fill in datato the excel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The export subtitle adds the based-on value between group-by and the last-update
                // text, so it carries all header values.
                SetExcelDataForProcess(m_dgvDataGridView, "Put-Call Detail DetailInfo. >> PutCallRatioDeatil", "Derivative >>" + this.m_LblExchangeValue.Text + ">>" + this.m_LblUnderlyingGroupByValue.Text + ">>" + this.m_lblBasedOnValue.Text + ">>" + this.m_strLastUpdateTime);
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "m_ToolStripMenuItemExportExcel_Click()",
                  exp.Message, 3);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// create grid view columns dynamically
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Reads the grid's current column layout and stores it in m_objColumnInfo; the
                // loop below still uses the profile passed in.
                CUIColumnInfo columnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvDataGridView, ref columnInfo);
                m_objColumnInfo = columnInfo;

                CUIColumnInfo uiDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref uiDefaultColumnInfo, this.Name);


                // The old columns are cleared and AutoGenerateColumns is turned off, so after
                // binding the grid shows only the profile's columns.
                m_dgvDataGridView.Columns.Clear();
                m_dgvDataGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns entries of the attribute array are used,
                // and they are added in array order.
                for (int nIdx = 0; nIdx < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIdx++)
                {
                    // Column names and header texts are stored as byte arrays and turned into
                    // strings as ASCII; the name is also used as the lookup key below.
                    m_dgvDataGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIdx].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIdx].m_btDisplayName));

                    // DataPropertyName is set equal to the column name, so each column binds to
                    // the DataTable column of the same name.
                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIdx].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIdx].m_btName);

                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIdx].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIdx].m_nWidth;

                    // The same alignment is applied to both the cells and the header of the
                    // column.
                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIdx].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nIdx].m_Alignment;

                    m_dgvDataGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIdx].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nIdx].m_Alignment;

                    if (!m_bIsSortingAllowed)
                    {
                        // Indexing by nIdx works because the collection was cleared before the
                        // loop, so the column added in this pass sits at position nIdx.
                        m_dgvDataGridView.Columns[nIdx].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (System.Exception exp)
            {

                CErrorLog.WriteLog("FrmPutCallRatioDetail", "UpdateColumnProfileInGridView()", exp.Message, 3);

            }
        }


        /// <summary>
        /// Sets the Default/Saved/work space Properties to the GridView.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // This Tag text later becomes the print and preview title.
                this.Tag = "Markets - Put-Call Ratio Details";

                // The saved profile is read only when no column profile has been set yet; an
                // existing one, such as one restored from a workspace, is reused.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();

                    ReadWebUISettings(this.Name, ref m_objColumnInfo);

                }

                // Columns must exist before ShowInfoInGridView binds data, because automatic
                // column generation is switched off.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // When VisualSettings is set, the stored workspace structure is applied; otherwise
                // settings are read by form name and also stored as the workspace copy.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure ObjCVisualSettingStructure = m_objVisualSettingWorkSpace;

                    SetVisualSetting(ObjCVisualSettingStructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();

                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                    m_objVisualSettingWorkSpace = m_objVisualSetting;

                    SetVisualSetting(m_objVisualSetting);
                }
                // Data binding comes last, after columns and styles are in place.
                ShowInfoInGridView();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "SetAttributes()",
                   exp.Message, 3);
            }
        }

        /// <summary>
        /// Method to set the visual settings to the grid and also the header lable
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // The even-row colour serves both for the rows and for the empty grid background
                // below them.
                m_dgvDataGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvDataGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                m_dgvDataGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvDataGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;


                m_dgvDataGridView.GridColor = f_objVisualSettings.m_stGridColor;

                m_dgvDataGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvDataGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines ;

                // The grid font is built from name, size and style in the settings; a failure here
                // is caught and logged, and the heading settings below are then skipped.
                Font ObjFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvDataGridView.Font = ObjFont;

                // Header colours are set only when given; an empty Color keeps the grid's current
                // header colour.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // Heading Label VisualSettings;

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                Font objFont1;
                // A null font name or a size of zero falls back to Tahoma 12 with style 1, which
                // is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    objFont1 = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxHeading.Font = objFont1;
                }
                else
                {
                    objFont1 = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxHeading.Font = objFont1;
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "SetVisualSetting()",
                  exp.Message, 3);
            }
        }

        /// <summary>
        /// handle to set a different fonts to Total Row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Indexes of -1 mark header cells, so only data cells are checked.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // These guards stop the row lookup from running when the DataSet has no table
                    // or no rows.
                    if (m_ObjDataSetPutcallRatio.Tables.Count > 0)
                    {
                        if (m_ObjDataSetPutcallRatio.Tables[0].Rows.Count > 0)
                        {
                            /// The total row is drawn bold with a fixed font size of 8.25
                            if (Convert.ToString(((DataRowView)m_dgvDataGridView.Rows[e.RowIndex].DataBoundItem)["sExpiryDateValue"]) == "TOTAL")
                            {
                                // The row style is changed only on the first paint of that row;
                                // later paints see LightBlue and skip making a new Font.
                                if (m_dgvDataGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor != System.Drawing.Color.LightBlue)
                                {
                                    m_dgvDataGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.LightBlue;
                                    // The TOTAL row keeps the grid's font family and style, adds
                                    // bold, and fixes the size at 8.25 whatever the visual
                                    // settings say.
                                    m_dgvDataGridView.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(m_dgvDataGridView.Font.FontFamily, 8.25f, m_dgvDataGridView.Font.Style | FontStyle.Bold);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// this method set data to the grid
        /// </summary>
        private void ShowInfoInGridView()
        {
            try
            {


                #region Show Information in Grid
                // A null DataSet or one with no tables leaves the grid unbound; the label is still
                // set below from the current m_strLastUpdateTime.
                if (m_ObjDataSetPutcallRatio != null)
                {
                    if (m_ObjDataSetPutcallRatio.Tables.Count > 0)
                    {
                        /// We set the ObjDataSet.Tables[0] to the Source of the DataGridView.
                        m_dgvDataGridView.DataSource = m_ObjDataSetPutcallRatio.Tables[0];

                        #region Convert Zero to Blank


                        /// To set Zero to Blank in total row
                        SetZeroToBlank();
                        #endregion

                        #region convert integer to Float

                        /// to set int values to Float values
                        SetIntToDecimal();
                        #endregion


                        if (m_ObjDataSetPutcallRatio.Tables[0].Rows.Count > 0)
                        {
                            // The update time comes from the first row of a second table, and only
                            // when the first table has rows.
                            if (m_ObjDataSetPutcallRatio.Tables.Count > 1)
                            {

                                if (m_ObjDataSetPutcallRatio.Tables[1].Rows.Count > 0)
                                {
                                    if (m_ObjDataSetPutcallRatio.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        // An empty timestamp clears the text; when the second
                                        // table or its nMsgTimeStamp column is missing, the
                                        // previous text is kept.
                                        if (m_ObjDataSetPutcallRatio.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            /// Conver the time to the Indian Standard Time
                                            m_strLastUpdateTime = Convert.ToDateTime(m_ObjDataSetPutcallRatio.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            // The "LUT" prefix and leading spaces are part of the
                                            // text reused in the print and export subtitles.
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

                                            // The IST suffix is added only when the offset is
                                            // zero; any other offset, for example 3600, moves the
                                            // time by one hour and adds no suffix.
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                /// set the Last Update Time to the label 
                m_LblLastUpdatetime.Text = m_strLastUpdateTime;
                #endregion
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatioDetail", "ShowInfoInGridView()", exp.Message, 3);

            }
        }

        /// <summary>
        /// This method Sets the Zero Value according to the Design Fit in the Grid.
        /// </summary>
        private void SetZeroToBlank()
        {
            // Visits every row and column of the grid, including text columns.
            for (int nRow = 0; nRow < m_dgvDataGridView.Rows.Count; nRow++)
            {
                for (int nColumn = 0; nColumn < m_dgvDataGridView.Columns.Count; nColumn++)
                {
                    // Each cell has its own try block, so a cell that cannot be read as a decimal,
                    // such as a "TOTAL" text or a DBNull value, is skipped and the loop goes on.
                    try
                    {
                        // Convert.ToDecimal turns a null value into 0, so null cells are also set
                        // to DBNull.
                        if (Convert.ToDecimal(m_dgvDataGridView.Rows[nRow].Cells[nColumn].Value) == 0)
                        {
                            m_dgvDataGridView.Rows[nRow].Cells[nColumn].Value = DBNull.Value;
                        }
                    }
                    catch (System.Exception )
                    {
                    }
                }
            }
        }

        /// <summary>
        /// to set the int to decimal
        /// </summary>
        private void SetIntToDecimal()
        {
            // A single try surrounds the whole loop, so the first exception, for example from a
            // missing nPCRatio column or a null value, ends the formatting of all later rows.
            try
            {
                for (int nRow = 0; nRow < m_dgvDataGridView.Rows.Count; nRow++)
                {
                    if (!m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value.ToString().Contains(".")
                        && m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value != DBNull.Value)
                    {
                        double nValue = Convert.ToDouble(m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value);
                        // A whole value gets two decimals: 2 becomes "2.00".
                        m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value = nValue.ToString("0.00");
                    }
                    // A non-empty value shorter than four characters is padded: "1.5" becomes
                    // "1.50", while "2.00" has four characters and is left alone.
                    if (m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value.ToString() != ""
                        && m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value.ToString().Length < 4)
                    {
                        double nValue = Convert.ToDouble(m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value);
                        m_dgvDataGridView.Rows[nRow].Cells["nPCRatio"].Value = nValue.ToString("0.00");
                    }
                }
            }
            catch (System.Exception )
            {
            }
        }
    }
}
