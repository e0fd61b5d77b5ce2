/*
 * Shows the bulk deals of one instrument, picked by FT code from a data set the caller passes in,
 * in a grid below a header that names the exchange, company and sector. The constructor stores the
 * arguments, builds the grid columns from a saved column profile, applies visual settings and sets
 * the window title from the second table's timestamp. The Load handler then copies the matching
 * rows of the first table into a new table and binds it to the grid. Timestamps are shifted by
 * TICKERPLANT_TIME_ZONE_OFFSET seconds when that offset is non-zero. A callback applies, and can
 * save, colours and fonts chosen in a visual settings form.
 */
using System;
using System.Windows.Forms;
using System.Data;

using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayBulkDealsDetails : frmUIBase
    {
        #region Fields
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

        /// <summary>
        /// Constructor arguments kept for the Load handler; the exchange name is also read while
        /// building columns.
        /// </summary>
        private string l_strExchangeName    = "";
        private string l_strSectorName      = "";
        private string l_strCompanyName     = "";
        /// <summary>
        /// Only rows whose FT code column equals this value are shown.
        /// </summary>
        private int l_nFTCode = 0;
        /// <summary>
        /// Replaced by the caller's data set in the constructor; table 0 holds the deals, and an
        /// optional table 1 holds the timestamp for the title.
        /// </summary>
        DataSet m_objIntrdayBulkDealsDetails = new DataSet();

        /// <summary>
        /// Passed to CErrorLog as the source name for every error logged here.
        /// </summary>
        public string m_strFormName = "CFrmIntradayBulkDealsDetails";

        public CFrmIntradayBulkDealsDetails(string f_strExchangeName, string f_strSectorName, string f_strCompanyName, int f_nFTCode, DataSet f_objIntrdayBulkDealsDetails)
          
        {
            
            // Must run first, because the column and style steps below use m_dgvGridView.
            InitializeComponent();

            

            // These assignments must come before UpdateColumnProfileInGridView, which reads
            // l_strExchangeName to decide whether the series column becomes a group column.
            this.l_strExchangeName  = f_strExchangeName;
            this.l_strSectorName    = f_strSectorName;
            this.l_strCompanyName   = f_strCompanyName;
            this.l_nFTCode = f_nFTCode;
            this.m_objIntrdayBulkDealsDetails = f_objIntrdayBulkDealsDetails;

            //Initialize colprofiles from read xml to gridview
            m_objVisualSetting = new CVisualSettingStructure();
            // The column layout is read by form name only when no column info exists yet;
            // otherwise the existing info is reused.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            this.UpdateColumnProfileInGridView(m_objColumnInfo);

            CVisualSettingStructure objVisualSetting;
            // When VisualSettings is set, the shared workspace settings are applied; otherwise the
            // settings are read by form name, stored in the workspace and then applied.
            if (VisualSettings != null)
            {
                objVisualSetting = m_objVisualSettingWorkSpace;
                this.SetVisualSetting(objVisualSetting);
            }
            else
            {
                this.m_objVisualSetting = new CVisualSettingStructure();
                this.ReadWebVisualSettings(this.Name, ref this.m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                this.SetVisualSetting(this.m_objVisualSetting);
            }

            SetGridProperties(m_dgvGridView, false);
            // Records the grid's top edge, 26 in the designer layout, which is just below the
            // header panel.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

            // Table 1 must hold at least one row when present, because only its first row's
            // timestamp is read.
            if (f_objIntrdayBulkDealsDetails.Tables.Count > 1)
            {
                string ltpTime = "";
                // With a zero offset, adding seconds leaves the time unchanged and the title gets
                // an " IST" suffix; with a non-zero offset the shifted time is shown with no
                // suffix. The format gives the day, the full month name, the year and a 24-hour
                // time.
                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                {
                    DateTime date1 = Convert.ToDateTime(Convert.ToString(f_objIntrdayBulkDealsDetails.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]));
                    DateTime date2 = date1.AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                    ltpTime = date2.ToString("dd-MMMM-yyyy HH:mm") + " IST";
                }
                else
                {
                    DateTime date3 = Convert.ToDateTime(Convert.ToString(f_objIntrdayBulkDealsDetails.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]));
                    ltpTime = date3.AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                }

                // With no second table, the designer title "Intraday Bulk Deals Details" stays.
                Text = "Equity - Intraday Bulk Deals Details LUT : " + ltpTime;
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the selected entries of the column profile, decoding each
        /// name and display name from ASCII bytes. Any exception is logged and the columns built so
        /// far are kept.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding in Load shows only the profile's columns, and
                // each column is matched to table data through its DataPropertyName.
                m_dgvGridView.AutoGenerateColumns = false;

                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // For BSE the series column is replaced by a group column with a fixed width
                    // of 80 and left alignment; other exchanges keep the profile's series column.
                    if (TERMINAL_COLUMN_SERIES == (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)))
                    {
                        if ("BSE" == l_strExchangeName)
                        {
                            m_dgvGridView.Columns.Add(TERMINAL_COLUMN_GROUP_NAME, TERMINAL_COLUMN_DISPLAY_NAME_GROUP);
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].DataPropertyName = TERMINAL_COLUMN_GROUP_NAME;
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].Width = 80;
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        }
                    }
                    else
                    {
                        m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    }

                    // Each pass adds exactly one column, so index i is the column just added.
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Builds a table of five columns for the rows that match l_nFTCode, fills the header
        /// labels and binds the table. An exception, such as an FT code value that is not a boxed
        /// int, is logged and leaves the grid unbound.
        /// </summary>
        private void CFrmIntradayBulkDealsDetails_Load(object sender, EventArgs e)
        {
            try
            {
                DataSet objShowIntraDayBulkDealDetails = new DataSet();
                DataTable m_objIntraDayBulkDealDetailTable = new DataTable();

                // Columns added by name alone are string columns, so the timestamp can later be
                // replaced by a formatted "HH:mm" string.
                m_objIntraDayBulkDealDetailTable.Columns.Add(TERMINAL_COLUMN_TIMESTAMP);
                m_objIntraDayBulkDealDetailTable.Columns.Add(TERMINAL_COLUMN_SSERIES);
                m_objIntraDayBulkDealDetailTable.Columns.Add("nLastTradedPrice");
                m_objIntraDayBulkDealDetailTable.Columns.Add("nTotalBulkDealQty");
                m_objIntraDayBulkDealDetailTable.Columns.Add(TERMINAL_COLUMN_NTRADED_VALUE);

                // Cleared first, so that the grid stays empty if a step below throws.
                m_dgvGridView.DataSource = null;

                DataRow row;
                // The copy's default view has no sort or filter, so view index i and row i of
                // Tables[0] are the same row.
                DataView m_objIntraDayBulkDealDetailView = m_objIntrdayBulkDealsDetails.Tables[0].Copy().DefaultView;
                m_LabelExchangeText.Text = this.l_strExchangeName;
                m_LabelSectorNameText.Text = this.l_strSectorName;
                m_LabelCompanyNameText.Text = this.l_strCompanyName;

                for (int i = 0; i < this.m_objIntrdayBulkDealsDetails.Tables[0].Rows.Count; i++)
                {
                    // Rows with other FT codes are skipped; if none match, the grid shows column
                    // headers only.
                    if (this.l_nFTCode == (int)this.m_objIntrdayBulkDealsDetails.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE])
                    {
                        row = m_objIntraDayBulkDealDetailTable.NewRow();
                        row[TERMINAL_COLUMN_TIMESTAMP] = m_objIntraDayBulkDealDetailView[i].Row[TERMINAL_COLUMN_TIMESTAMP];
                        row[TERMINAL_COLUMN_SSERIES] = m_objIntraDayBulkDealDetailView[i].Row[TERMINAL_COLUMN_SSERIES];
                        row["nLastTradedPrice"] = m_objIntraDayBulkDealDetailView[i].Row["nLastTradedPrice"];
                        row["nTotalBulkDealQty"] = m_objIntraDayBulkDealDetailView[i].Row["nTotalBulkDealQty"];
                        row[TERMINAL_COLUMN_NTRADED_VALUE] = m_objIntraDayBulkDealDetailView[i].Row[TERMINAL_COLUMN_NTRADED_VALUE];

                        m_objIntraDayBulkDealDetailTable.Rows.Add(row);
                    }
                }
                objShowIntraDayBulkDealDetails.Tables.Add(m_objIntraDayBulkDealDetailTable);

                if (objShowIntraDayBulkDealDetails.Tables.Count > 0)
                {


                    //Display Local Time
                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET != 0)
                    {
                        // Example: a timestamp of 09:15 with an offset of 3600 becomes "10:15".
                        // With a zero offset the stored text is shown as it is.
                        for (int i = 0; i < objShowIntraDayBulkDealDetails.Tables[0].Rows.Count; i++)
                        {
                            objShowIntraDayBulkDealDetails.Tables[0].Rows[i][TERMINAL_COLUMN_TIMESTAMP] = Convert.ToDateTime(objShowIntraDayBulkDealDetails.Tables[0].Rows[i][TERMINAL_COLUMN_TIMESTAMP]).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("HH:mm");
                        }
                    }

                    m_dgvGridView.DataSource = objShowIntraDayBulkDealDetails.Tables[0];
                
                }



            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmIntradayBulkDealsDetails_Load()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This function is used to Set Visual Settings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font l_Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_Font;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This function fills the Visual setting structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objColor = new CVisualSettingStructure();

            try
            {
                l_objColor.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objColor.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objColor.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objColor.m_strFontName = m_dgvGridView.Font.Name;
                l_objColor.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objColor.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objColor.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objColor.m_stGridColor = m_dgvGridView.GridColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, 1);
            }

            return l_objColor;
        }

        /// <summary>
        /// This is a event handler for new visual settings. This is call back function for VisualSetting form
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {

            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font l_Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                                                                         f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                                                                         f_objVisualSettings.m_nFontStyle);
                this.m_objVisualSettingWorkSpace = f_objVisualSettings;
                this.m_objVisualSettings.Close();
                // Settings are written to XML under the form name only when the caller asks to
                // save; otherwise they last only for the current workspace.
                if (f_bSave)
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 1);
            }
        }

    }
}
