/*
 * Sets up a stock screener and strategy report form and loads its saved strategy conditions.
 * SetAttributes first calls InitializeScreenerValues to settle m_nScreenerReportType, lay out the
 * toolbar and fill the condition combo for that report kind. It then applies column and visual
 * settings, fills the exchange combo, builds the result table schema and syncs the header menu
 * checks. For strategy reports, ReadReportFromFile parses Strategy_Report.dat as DataSet XML into
 * a condition lookup table, a per-condition DataSet and the condition combo. The report type must
 * be settled before the schema is built, because it decides whether the nScripCode column is
 * added.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_MCX;
using TickerPlant_NCDEX;


namespace TickerPlant_QueryModule
{
    #region Functions

    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        #region SetAttributes

        /// <summary>
        /// One-time setup of the form. A second call would add duplicate columns to m_objDataTable,
        /// which throws a DuplicateNameException, and would add m_objDataTable to m_objDataSet
        /// again. Any exception, including one from InitializeScreenerValues, is only logged, and
        /// every step after the failing one is skipped.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // This runs first because it sets m_nScreenerReportType, which the nScripCode
                // check below reads.
                InitializeScreenerValues();
                #region Column Info
                // The column profile is read from the web UI settings only when none exists yet.
                // The profile held in m_objColumnInfo is then applied to the grid on every call.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                SetDataGridViewColumnsVisibility();

                this.ContextMenuStrip = m_ContextMenuStrip;

                #endregion
                #region VisualSetting
                // When VisualSettings is set, the layout saved in the workspace is applied.
                // Otherwise the settings are read by form name and also stored as the workspace
                // setting, so the workspace field is filled on both paths.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualStructure = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualStructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                this.ContextMenuStrip = m_ContextMenuStrip;

                #endregion 
                #region Fill ComboBox
                FillExchangeComboBox();

                #endregion
                #region DataTable Columns
                // Columns added without a type hold strings. The typed Double columns below
                // compare numerically when sorted or filtered, so "10" ranks above "9".
                m_objDataTable.Columns.Add("nSegmentId");
                m_objDataTable.Columns.Add("nInstrumentType");
                m_objDataTable.Columns.Add("dtDateTime");
                m_objDataTable.Columns.Add("sScripName");
                m_objDataTable.Columns.Add("sDescription");
                m_objDataTable.Columns.Add("nLTP");
                m_objDataTable.Columns.Add("Volume");
                m_objDataTable.Columns.Add("Key");
                m_objDataTable.Columns.Add("SymbolForChart");
                m_objDataTable.Columns.Add("SeriesForChart");
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_CONTRACT_TYPE);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRIKE_PRICE);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_LTP_NAME, Type.GetType("System.Double"));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_VOLUME_NAME, Type.GetType("System.Double"));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_MOV_AVG);
                m_objDataTable.Columns.Add("nPrevClose");
                m_objDataTable.Columns.Add("nPrevTradedVolume");
                m_objDataTable.Columns.Add("nPercentChange");
                m_objDataTable.Columns.Add("nPercentMovAvg");

                m_objDataTable.Columns.Add(TERMINAL_COLUMN_MOVAVG_NAME, Type.GetType("System.Double"));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PREV_CLOSE_NAME, Type.GetType("System.Double"));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PREV_VOL_NAME, Type.GetType("System.Double"));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PERCENT_NET_CHANGE_NAME, Type.GetType("System.Double"));
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PERCENT_MOV_AVG_NAME, Type.GetType("System.Double"));
                // Only non-strategy reports get an nScripCode column, so code reading that column
                // must check the report type first.
                if(  !( (int)ScreenerReportEnum.STRATEGY_REPORT == m_nScreenerReportType))
                {
                    m_objDataTable.Columns.Add("nScripCode");
                }

                // The table is added to the DataSet before cloning so that the backup gets the
                // same table and columns.
                m_objDataSet.Tables.Add(m_objDataTable);
                // DataSet.Clone copies only the schema, so m_objDataSetBkp starts with the same
                // columns and no rows.
                m_objDataSetBkp = m_objDataSet.Clone();

                #endregion
                #region HeaderMenu
                // The menu item checks mirror the current visibility flags so that the menu
                // matches the form's state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                SetScrollBars(this.ScrollBars);
                m_TextBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                #endregion
            }
            catch (Exception exSetAttributes)
            {
                // Only the exception message is logged, and the form stays partly initialised.
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", exSetAttributes.Message, 47);
            }
        }
        #endregion
        # region InitializeScreenerValues
        /// <summary>
        /// Chooses the report kind and arranges the toolbar for it. The type comes from the
        /// workspace's Report value when one is present, otherwise from a prefix of the workspace
        /// title. Without a workspace load, the value already in m_nScreenerReportType is used.
        /// </summary>
        private void InitializeScreenerValues()
        {
            // Calls the multiple-source button handler directly with a null sender and null event
            // args, so that handler must accept nulls.
            m_BtnMultipleSource_Click(null, null);
            if (true == m_bCheckWorkSpaceLoad)
            {
                // An empty, null or "~" Report falls back to the title. Any other value must be an
                // integer string such as "3", or Convert.ToInt32 throws a FormatException, which
                // SetAttributes catches and logs.
                if (Report != "" && Report != null && Report != "~")
                {
                    m_nScreenerReportType = Convert.ToInt32(Report);
                }
              
                else if (m_strTilteFromWorkSpace.StartsWith(TERMINAL_STRATEGY_REPORT))
                {
                    m_nScreenerReportType = (int)ScreenerReportEnum.STRATEGY_REPORT;                    
                }
                else if (m_strTilteFromWorkSpace.StartsWith(TERMINAL_PRICE_SCREENER_REPORT))
                {
                    m_nScreenerReportType = (int)ScreenerReportEnum.PRICE_SCREENER;
                }
                else if (m_strTilteFromWorkSpace.StartsWith(TERMINAL_PRICE_PERFORMANCE_REPORT))
                {
                    m_nScreenerReportType = (int)ScreenerReportEnum.PRICE_PERFORMANCE;
                }
                else if (m_strTilteFromWorkSpace.StartsWith(TERMINAL_VOLUME_SCREENER_REPORT))
                {
                    m_nScreenerReportType = (int)ScreenerReportEnum.VOLUME_SCREENER;
                }
                else if (m_strTilteFromWorkSpace.StartsWith(TERMINAL_VOLUME_PERFORMANCE_REPORT))
                {
                    m_nScreenerReportType = (int)ScreenerReportEnum.VOLUME_PERFORMANCE;
                }
            }

            // The portfolio button, label and combo go to their default positions whatever the
            // report kind.
            m_BtnPortfolio.Location = QUERY_MODULE_BTN_DEFAULT;
            m_LabelPortfolio.Location = QUERY_MODULE_LBL_DEFAULT;
            m_TPComboBoxPortfolio.Location = QUERY_MODULE_CMB_DEFAULT;

            // This adds another select entry on every call. The entry sits at index 0 and is
            // selected.
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_QUERY_MODULE_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;
            // There is no default branch. An unrecognised type leaves the controls as designed and
            // leaves m_strReportTitle unchanged, and that title is still assigned to the form
            // caption at the end.
            switch (m_nScreenerReportType)
            {
                // Strategy Report
                case (int)ScreenerReportEnum.STRATEGY_REPORT:
                    // These columns must exist before ReadReportFromFile runs, because it fills
                    // rows by these exact names. RowCount is typed int.
                    m_DataTableReportAddCondition.Columns.Add("Condition");
                    m_DataTableReportAddCondition.Columns.Add("Condition Description");
                    m_DataTableReportAddCondition.Columns.Add("RowCount", typeof(int));
                    ReadReportFromFile();
                    // Strategy reports hide the day count and the moving-average percentage but
                    // leave the instrument combo as it is. Every other kind hides the instrument
                    // combo.
                    m_LabelNoOfDays.Visible = m_TextBoxNoOfDays.Visible = false;

                    m_BtnBuilder.Visible = true;
                    m_BtnRelation.Visible = true;
                    m_TPComboBoxCondition.Visible = true;
                    m_LabelCondition.Visible = true;
                    m_LabelPercentMovAvg.Visible = m_TextBoxPercentMovAvg.Visible = false;
                    // The strategy layout uses a wider condition combo than the screeners, so that
                    // the "Rn : description" entries fit.
                    m_TPComboBoxCondition.Size = new System.Drawing.Size(QUERY_MODULE_CONDITION_STRATEGY_REPORT_COMBO_X, 21);
                    m_TPComboBoxCondition.DropDownWidth = QUERY_MODULE_NO_OF_DAYS_COMBO_X;
                    m_TPComboBoxCondition.Focus();
                    m_strReportTitle = TERMINAL_STRATEGY_REPORT;
                    // Buttons and combos sit at y 4, while labels sit at y 9, 5 pixels lower, next
                    // to the 21-pixel-high controls.
                    m_BtnBuilder.Location = new System.Drawing.Point(QUERY_MODULE_BUILDER_BUTTON_X, 4);
                    m_BtnRelation.Location = new System.Drawing.Point(QUERY_MODULE_RELATION_BUTTON_X, 4);
                    m_BtnApply.Location = new System.Drawing.Point(QUERY_MODULE_APPLY_BUTTON_X, 4);
                    this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(QUERY_MODULE_LINK_BUTTON_X, 4);
                    break;

                // Price Screener
                case (int)ScreenerReportEnum.PRICE_SCREENER:
                    // Price and volume screeners share the four crossover and trend conditions,
                    // with cross over selected by default.
                    FillConditionCombo();
                    m_LabelNoOfDays.Visible = true;
                    m_TextBoxNoOfDays.Visible = true;

                    m_labelInstType.Visible = false;
                    m_TPComboBoxInstrument.Visible = false;
                    m_BtnBuilder.Visible = false;
                    m_BtnRelation.Visible = false;
                    m_TextBoxNoOfDays.Focus();
                    m_TPComboBoxCondition.Visible = true;
                    m_LabelCondition.Visible = true;
                    // Only the price and volume screener kinds show the moving-average percentage
                    // inputs. The two crossover kinds below use the same layout with those inputs
                    // hidden.
                    m_LabelPercentMovAvg.Visible = m_TextBoxPercentMovAvg.Visible = true;
                    m_TPComboBoxCondition.Size = new System.Drawing.Size(QUERY_MODULE_CONDITION_COMBO_X, 21);
                    m_TPComboBoxCondition.DropDownWidth = 50;
                    // The stored day count is shown as text, so a value of 20 appears as "20".
                    m_TextBoxNoOfDays.Text = Convert.ToString(m_nScreenerReportTypeValue);
                    m_strReportTitle = TERMINAL_PRICE_SCREENER_REPORT;
                    this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(QUERY_MODULE_LINK_BUTTON_X_NEW, 4);
                    m_LabelCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_LABLE_X, 9);
                    this.m_TPComboBoxCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_COMBO_X, 4);

                    m_LabelNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_LABLE_X, 9);
                    m_TextBoxNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_COMBO_X, 4);
                    this.m_BtnApply.Location = new System.Drawing.Point(QUERY_MODULE_SCREENER_APPLY_BUTTON_X, 4);
                    break;

                // Volume Screener
                case (int)ScreenerReportEnum.VOLUME_SCREENER:
                    FillConditionCombo();
                    m_LabelNoOfDays.Visible = true;
                    m_TextBoxNoOfDays.Visible = true;
                    m_labelInstType.Visible = false;
                    m_TPComboBoxInstrument.Visible = false;
                    m_BtnBuilder.Visible = false;
                    m_BtnRelation.Visible = false;
                    m_TextBoxNoOfDays.Focus();
                    m_TPComboBoxCondition.Visible = true;
                    m_LabelCondition.Visible = true;
                    m_LabelPercentMovAvg.Visible = m_TextBoxPercentMovAvg.Visible = true;
                    m_TPComboBoxCondition.Size = new System.Drawing.Size(QUERY_MODULE_CONDITION_COMBO_X, 21);
                    m_TPComboBoxCondition.DropDownWidth = 50;
                    m_TextBoxNoOfDays.Text = Convert.ToString(m_nScreenerReportTypeValue);
                    m_strReportTitle = TERMINAL_VOLUME_SCREENER_REPORT;
                    this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(QUERY_MODULE_LINK_BUTTON_X_NEW, 4);
                    m_LabelCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_LABLE_X, 9);
                    this.m_TPComboBoxCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_COMBO_X, 4);

                    m_LabelNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_LABLE_X, 9);
                    m_TextBoxNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_COMBO_X, 4);
                    this.m_BtnApply.Location = new System.Drawing.Point(QUERY_MODULE_SCREENER_APPLY_BUTTON_X, 4);
                    break;

                // Price Screener without percentage of moving average
                case (int)ScreenerReportEnum.PRICE_CROSSOVER:
                    // This uses the price screener's conditions and title, so the caption does not
                    // tell it apart from the price screener.
                    FillConditionCombo();
                    m_LabelNoOfDays.Visible = true;
                    m_TextBoxNoOfDays.Visible = true;
                    m_labelInstType.Visible = false;
                    m_TPComboBoxInstrument.Visible = false;
                    m_BtnBuilder.Visible = false;
                    m_BtnRelation.Visible = false;
                    m_TextBoxNoOfDays.Focus();
                    m_TPComboBoxCondition.Visible = true;
                    m_LabelCondition.Visible = true;
                    m_LabelPercentMovAvg.Visible = false;
                    m_TextBoxPercentMovAvg.Visible = false;
                    m_TPComboBoxCondition.Size = new System.Drawing.Size(QUERY_MODULE_CONDITION_COMBO_X, 21);
                    m_TPComboBoxCondition.DropDownWidth = 50;
                    m_TextBoxNoOfDays.Text = Convert.ToString(m_nScreenerReportTypeValue);
                    m_strReportTitle = TERMINAL_PRICE_SCREENER_REPORT;
                    this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(QUERY_MODULE_LINK_BUTTON_X_NEW, 4);
                    m_LabelCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_LABLE_X, 9);
                    this.m_TPComboBoxCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_COMBO_X, 4);

                    m_LabelNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_LABLE_X, 9);
                    m_TextBoxNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_COMBO_X, 4);
                    this.m_BtnApply.Location = new System.Drawing.Point(QUERY_MODULE_SCREENER_APPLY_BUTTON_X, 4);
                    break;

                // Volume Screener without percentage of moving average
                case (int)ScreenerReportEnum.VOLUME_CROSSOVER:
                    // Like the volume screener, but the moving-average percentage inputs stay
                    // hidden. It shares the volume screener's title.
                    FillConditionCombo();
                    m_LabelNoOfDays.Visible = true;
                    m_TextBoxNoOfDays.Visible = true;
                    m_labelInstType.Visible = false;
                    m_TPComboBoxInstrument.Visible = false;
                    m_BtnBuilder.Visible = false;
                    m_BtnRelation.Visible = false;
                    m_TextBoxNoOfDays.Focus();
                    m_TPComboBoxCondition.Visible = true;
                    m_LabelCondition.Visible = true;
                    m_LabelPercentMovAvg.Visible = false;
                    m_TextBoxPercentMovAvg.Visible = false;
                    m_TPComboBoxCondition.Size = new System.Drawing.Size(QUERY_MODULE_CONDITION_COMBO_X, 21);
                    m_TPComboBoxCondition.DropDownWidth = 50;
                    m_TextBoxNoOfDays.Text = Convert.ToString(m_nScreenerReportTypeValue);
                    m_strReportTitle = TERMINAL_VOLUME_SCREENER_REPORT;
                    this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(QUERY_MODULE_LINK_BUTTON_X_NEW, 4);
                    m_LabelCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_LABLE_X, 9);
                    this.m_TPComboBoxCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_COMBO_X, 4);

                    m_LabelNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_LABLE_X, 9);
                    m_TextBoxNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_COMBO_X, 4);
                    this.m_BtnApply.Location = new System.Drawing.Point(QUERY_MODULE_SCREENER_APPLY_BUTTON_X, 4);
                    break;

                // Price Performance
                case (int)ScreenerReportEnum.PRICE_PERFORMANCE:
                    // Performance reports offer only the positive and negative conditions. They do
                    // not use the crossover list.
                    FillPriceVolumePerformanceCombo();
                    m_LabelNoOfDays.Visible = true;
                    m_TextBoxNoOfDays.Visible = true;
                    m_labelInstType.Visible = false;
                    m_TPComboBoxInstrument.Visible = false;
                    m_BtnBuilder.Visible = false;
                    m_BtnRelation.Visible = false;
                    m_TextBoxNoOfDays.Focus();
                    m_TPComboBoxCondition.Visible = true;
                    m_LabelCondition.Visible = true;
                    m_LabelPercentMovAvg.Visible = false;
                    m_TextBoxPercentMovAvg.Visible = false;
                    m_TPComboBoxCondition.Size = new System.Drawing.Size(QUERY_MODULE_CONDITION_COMBO_X, 21);
                    m_TPComboBoxCondition.DropDownWidth = 50;
                    m_TextBoxNoOfDays.Text = Convert.ToString(m_nScreenerReportTypeValue);
                    m_strReportTitle = TERMINAL_PRICE_PERFORMANCE_REPORT;
                    this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(QUERY_MODULE_LINK_BUTTON_X_NEW, 4);
                    m_LabelCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_LABLE_X, 9);
                    this.m_TPComboBoxCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_COMBO_X, 4);

                    m_LabelNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_LABLE_X, 9);
                    m_TextBoxNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_COMBO_X, 4);
                    this.m_BtnApply.Location = new System.Drawing.Point(QUERY_MODULE_SCREENER_APPLY_BUTTON_X, 4);
                    break;

                // Volume Performance
                case (int)ScreenerReportEnum.VOLUME_PERFORMANCE:
                    FillPriceVolumePerformanceCombo();
                    m_LabelNoOfDays.Visible = true;
                    m_TextBoxNoOfDays.Visible = true;
                    m_labelInstType.Visible = false;
                    m_TPComboBoxInstrument.Visible = false;
                    m_BtnBuilder.Visible = false;
                    m_BtnRelation.Visible = false;
                    m_TextBoxNoOfDays.Focus();
                    m_TPComboBoxCondition.Visible = true;
                    m_LabelCondition.Visible = true;
                    m_LabelPercentMovAvg.Visible = false;
                    m_TextBoxPercentMovAvg.Visible = false;
                    m_TPComboBoxCondition.Size = new System.Drawing.Size(QUERY_MODULE_CONDITION_COMBO_X, 21);
                    m_TPComboBoxCondition.DropDownWidth = 50;
                    m_TextBoxNoOfDays.Text = Convert.ToString(m_nScreenerReportTypeValue);
                    m_strReportTitle = TERMINAL_VOLUME_PERFORMANCE_REPORT;
                    this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(QUERY_MODULE_LINK_BUTTON_X_NEW, 4);
                    m_LabelCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_LABLE_X, 9);
                    this.m_TPComboBoxCondition.Location = new System.Drawing.Point(QUERY_MODULE_INSTRUMENT_COMBO_X, 4);

                    m_LabelNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_LABLE_X, 9);
                    m_TextBoxNoOfDays.Location = new System.Drawing.Point(QUERY_MODULE_NO_OF_DAYS_COMBO_X, 4);
                    this.m_BtnApply.Location = new System.Drawing.Point(QUERY_MODULE_SCREENER_APPLY_BUTTON_X, 4);
                    break;



            }
            // The caption is set after the switch. A type that matched no case keeps whatever
            // title was set before.
            this.Text = m_strReportTitle;
        }
        #endregion

        # region FillCondition Combo
        /// <summary>
        /// Replaces the condition items with four entries and selects the first. Clearing first
        /// means repeated calls never stack duplicates.
        /// </summary>
        private void FillConditionCombo()
        {
            m_TPComboBoxCondition.Items.Clear();
            m_TPComboBoxCondition.Items.Add(QUERY_MODULE_CROSS_OVER);
            m_TPComboBoxCondition.Items.Add(QUERY_MODULE_CROSS_UNDER);
            m_TPComboBoxCondition.Items.Add(QUERY_MODULE_TRENDING_UP);
            m_TPComboBoxCondition.Items.Add(QUERY_MODULE_TRENDING_DOWN);
            m_TPComboBoxCondition.SelectedIndex = 0;
        }
        /// <summary>
        /// Replaces the condition items with two entries and selects the first. The earlier items
        /// are cleared, so switching report kinds does not mix the lists.
        /// </summary>
        private void FillPriceVolumePerformanceCombo()
        {
            m_TPComboBoxCondition.Items.Clear();
            m_TPComboBoxCondition.Items.Add(QUERY_MODULE_POSITIVE);
            m_TPComboBoxCondition.Items.Add(QUERY_MODULE_NEGATIVE);
            m_TPComboBoxCondition.SelectedIndex = 0;
        }
        #endregion

        #region ReadReportFromFile
        /// <summary>
        /// Function to read the strategy report conditions from the report file
        /// </summary>
        public void ReadReportFromFile()
        {
            // Rebuilds the condition lookup table, m_DataSetReportConditionNames and the condition
            // combo from scratch. A pending selection in m_strTempConditionName is applied once
            // and then cleared. Any failure, such as a non-numeric RowCount or a non-R table with
            // no rows, is logged and leaves the lists partly filled.
            try
            {
                DataTable dataTableTemp;
                DataRow dtRow;
                DataSet dataSetReportCondition = new DataSet();
                // A new DataSet on each call means reloading replaces the earlier conditions
                // instead of adding to them.
                m_DataSetReportConditionNames = new DataSet();
                //Reset
                m_DataTableReportAddCondition.Rows.Clear();

                string strTableName = "";
                string strTableNameDescript = "";
                m_TPComboBoxCondition.Items.Clear();
                // The select entry is always at index 0, ahead of every loaded condition.
                m_TPComboBoxCondition.Items.Add(TERMINAL_QUERY_MODULE_SELECT);
                //Read from the file 
                dataSetReportCondition.DataSetName = "Strategy_Report";
                // Called before any path under m_strFolderPath is touched.
                CheckDirectoryExists();
                if (System.IO.File.Exists(m_strFolderPath + "\\Strategy_Report.dat"))
                {
                    // through a stream, as WriteXml wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (System.IO.FileStream l_objStream = System.IO.File.OpenRead(m_strFolderPath + "\\Strategy_Report.dat"))
                    {
                        dataSetReportCondition.ReadXml(l_objStream);
                    }
                }
                else
                {
                    // When no file exists, the empty DataSet is written out and read back. It has
                    // no tables, so the combo holds only the select entry.
                    dataSetReportCondition.WriteXml(m_strFolderPath + "\\Strategy_Report.dat");
                    // through a stream, as WriteXml wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (System.IO.FileStream l_objStream = System.IO.File.OpenRead(m_strFolderPath + "\\Strategy_Report.dat"))
                    {
                        dataSetReportCondition.ReadXml(l_objStream);
                    }
                }
                // Each table in the file is either a saved condition, when its name starts with
                // "R", or a single-row entry whose Condition text goes straight into the combo.
                foreach (DataTable dataTableReportCondition in dataSetReportCondition.Tables)
                {
                    strTableName = dataTableReportCondition.TableName.ToString();
                    if (strTableName.StartsWith("R"))
                    {
                        // The description comes back through the ref argument. An empty
                        // description drops the table entirely, so it is added to neither the
                        // lookup, the names DataSet nor the combo.
                        GetReportConditionName(dataTableReportCondition, ref strTableNameDescript);

                        if (strTableNameDescript != "")
                        {
                            dataTableTemp = new DataTable();
                            dataTableTemp = dataTableReportCondition.Clone();
                            // After this assignment, renaming dataTableTemp renames the table read
                            // from the file. The Copy added below therefore carries the
                            // description as its table name.
                            dataTableTemp = dataTableReportCondition;
                            dataTableTemp.TableName = strTableNameDescript;

                            dtRow = m_DataTableReportAddCondition.NewRow();
                            // The Condition column keeps the name captured before the rename, for
                            // example "R3".
                            dtRow["Condition"] = strTableName;
                            dtRow["Condition Description"] = strTableNameDescript;
                            // Removing the "R" leaves the number as a string, for example "R12"
                            // becomes "12", which the int column converts to 12. A remainder that
                            // is not an integer raises an ArgumentException, which is caught
                            // below.
                            dtRow["RowCount"] = strTableName.Replace("R", "");
                            // Inserting at Rows.Count appends, so the rows follow the order of the
                            // tables in the file.
                            m_DataTableReportAddCondition.Rows.InsertAt(dtRow, m_DataTableReportAddCondition.Rows.Count);
                            // Combo entries take the form "R3 : description", so a selection can
                            // be split at " : " to get the table name back.
                            m_TPComboBoxCondition.Items.Add(strTableName + " : " + strTableNameDescript);
                            m_DataSetReportConditionNames.Tables.Add(dataTableTemp.Copy());
                        }
                    }
                    else
                    {
                        m_TPComboBoxCondition.Items.Add(Convert.ToString(dataTableReportCondition.Rows[0]["Condition"]));
                    }
                }
                // A pending name must equal a whole combo entry, for example "R2 : X".
                // Items.Contains compares the full text.
                if (m_strTempConditionName != "")
                {
                    if (m_TPComboBoxCondition.Items.Contains(m_strTempConditionName))
                    {
                        m_TPComboBoxCondition.Text = m_strTempConditionName;
                    }
                    else
                    {
                        // When the saved condition no longer exists, the user is told. The main
                        // DataSet is replaced with an empty one, the main-thread callback runs,
                        // and the config text and selection go back to their defaults.
                        CTopMostMessageBox.Show("Condition " + m_strTempConditionName + " is Changed", "Ticker MVT™",
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        m_objDataSetMain = new DataSet();
                        CallBackOnMainThread();
                        m_RichTextBoxConfig.Text = TERMINAL_QUERY_MODULE_STRATEGY_CONDITION_CONSTANT;
                        m_TPComboBoxCondition.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_TPComboBoxCondition.SelectedIndex = 0;
                }
                // Cleared after every load, so the pending name is used only once.
                m_strTempConditionName = "";
            }
            catch (Exception exReadReportFromFile)
            {
                // The error is logged under this form's name. The combo keeps whatever entries
                // were added before the failure.
                CErrorLog.WriteLog(m_strFormName, "ReadReportFromFile", exReadReportFromFile.Message, 47);
            }
        }
        #endregion
    }

        #endregion

}
