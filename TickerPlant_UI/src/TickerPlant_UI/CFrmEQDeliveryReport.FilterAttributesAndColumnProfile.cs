/*
 * Sets up and drives the filter panel, grid columns and styling of the equity delivery report
 * form. SetAttributes is the setup path: it loads the column profile and visual settings, builds
 * grid columns through UpdateColumnProfileInGridView, applies colours and fonts through
 * SetVisualSetting, fills the exchange, group, frequency and filter combo boxes in that order, and
 * creates the schemas of the two report DataTables. FillFilterComboBox builds its choices from the
 * frequency box's current text, so the frequency box must be filled first. The Apply button copies
 * the panel's values into m_stFilterCriteria, calls FormAndProcessRequest, then relabels quantity
 * and comparison headers to match the chosen frequency. Setup errors are caught and written to
 * CErrorLog instead of being raised.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Text;
using TickerPlant_GlobalIndices;

namespace TickerPlant_UI
{    
    /// <summary>
    /// Form for Terminal Equity Delivery Report
    /// </summary>
    public partial class CFrmEQDeliveryReport : frmUIBaseAsync
    {

        #region function:private short FillFilterComboBox()
        /// <summary>
        /// Rebuilds the filter choices from the frequency selected in m_TPComboBoxFrequency and
        /// picks the initial choice. Returns 0 on success and -1 after logging any exception.
        /// </summary>
        private short FillFilterComboBox()
        {
          
            try
            {
                // Clearing first keeps choices from an earlier frequency out of the list when this
                // runs again.
                m_TPComboBoxFilter.Items.Clear();

              
                    // "Daily" and "Weekly" are matched as literals, while monthly and quarterly
                    // use constants. Every known frequency offers the delivery-versus-trade filter
                    // first; Daily also offers the plain delivery filter, giving four entries
                    // against three for the others.
                    switch(m_TPComboBoxFrequency.Text)
                    {
                        case "Daily":
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_DAILY);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_DAILY);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY);
                            break;

                        case "Weekly":
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_WEEKLY);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_WEEKLY);
                            break;

                        case TERMINAL_EQUITY_DELIVERY_REPORT_MONTHLY:
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_MONTHLY);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_MONTHLY);
                            break;

                        case TERMINAL_EQUITY_DELIVERY_REPORT_QUARTERLY:
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_QUART);
                            m_TPComboBoxFilter.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_QUART);
                            break;

                        // Any other frequency text, including an empty box, leaves the list empty.
                        default:
                            break;
                    }
                
                // Delivery-versus-trade is set as the default text before any saved value is
                // considered, so it stays shown even when the list is empty.
                m_TPComboBoxFilter.Text = TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE;
                if (m_TPComboBoxFilter.Items.Count > 0)
                {
                    // A saved Period is restored only while a workspace is being loaded and only
                    // when it is non-null, non-empty and not "~"; otherwise the default set above
                    // stands.
                    if ((m_bCheckWorkSpaceLoad) && (Period != "") && (Period != null) && (Period != "~"))
                    {
                        // The saved Period may belong to another frequency; for example a weekly
                        // filter saved with a daily frequency is not in the list and falls back to
                        // the first entry.
                        if (m_TPComboBoxFilter.Items.Contains(Period))
                        {
                            m_TPComboBoxFilter.Text = Period;
                        }
                        else
                        {
                            m_TPComboBoxFilter.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "FillFilterComboBox()", objException.Message, 3);
                return -1;
            }
            return 0;
        }
        #endregion


        #region public void SetAttributes()

        /// <summary>  
        /// Function used to set attribute of the form
        /// </summary> 
        public void SetAttributes()
        {
            try
            {
                // m_bIsFirstTime stays true for the whole setup and is cleared once the combo
                // boxes and menu states are filled.
                m_bIsFirstTime = true;
                
                this.Tag = TERMINAL_EQUITY_DELIVERY_TAG;
                // The column profile is read only when none is held, so a profile already set, for
                // example from a workspace, is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                // The grid is rebuilt from the profile before the Key column is hidden, because
                // rebuilding clears every grid column.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Key is hidden only if the profile contains it; the Contains check avoids a null
                // column from the name indexer.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                ContextMenuStrip = m_ContextMenuStrip;
                // When VisualSettings is set, the workspace copy of the settings is applied;
                // otherwise settings are read fresh and also stored as the workspace copy, so both
                // fields then refer to the same object.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();

                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
              
                ContextMenuStrip = m_ContextMenuStrip;

                // m_bCheckFormLoad is raised before the combo boxes are filled.
                m_bCheckFormLoad = true;

                FillExchangeComboBox();

                m_MenuItemPreDefined.Checked = true;                

                // The handler is called directly with null sender and arguments, so its body must
                // not depend on either.
                m_ContextMenuStripPortfolio_MouseLeave(null, null);
                FillGroupComboBox();
                // Frequency is filled before the filter, since FillFilterComboBox reads the
                // frequency text to choose its entries; its return code is not checked here.
                FillFrequencyComboBox();
                FillFilterComboBox();
                
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Routes through SetScrollBars so the grid, the ScrollBars property and the menu
                // check marks stay in step.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                m_bIsFirstTime = false;

                // These column names match the DataPropertyName values set in
                // UpdateColumnProfileInGridView, which is how grid columns bind to table data;
                // ScripCode and Key are carried for lookup even when not shown.
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_COMPANY);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NDELIVERABLE_QTY);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NTRADED_QTY);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NDELIVERABLE_TO_TRADED_QTY);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV);
                m_objDataTable.Columns.Add("ScripCode");
                m_objDataTable.Columns.Add("Key");
               
                // The table must be in the DataSet before the clone so the backup gets the same
                // table schema; DataSet.Clone copies structure but no rows.
                m_objDataSet.Tables.Add(m_objDataTable);
                m_objDataSetBkp = m_objDataSet.Clone();

                // The delivery-quantity table holds the company, thirty date columns and Key.
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_COMPANY);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_ONE);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_TWO);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_THREE);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_FOUR);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_FIVE);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_SIX);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_SEVEN);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_EIGHT);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_NINE);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_TEN);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_ELEVEN);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_12);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_13);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_14);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_15);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_16);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_17);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_18);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_19);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_20);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_21);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_22);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_23);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_24);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_25);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_26);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_27);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_28);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_29);
                m_objDataTableDeliveryQty.Columns.Add(TERMINAL_COLUMN_NAME_DATE_30);
                m_objDataTableDeliveryQty.Columns.Add("Key");
                m_objDataSetDeliveryQty.Tables.Add(m_objDataTableDeliveryQty);
                
                // The symbol box starts with a single select entry chosen, so it has a valid
                // selection before any symbols are added.
                m_TPComboboxSymbol.Items.Add(TERMINAL_SOLVELIA_SELECT);                
                m_TPComboboxSymbol.SelectedIndex = 0;
              
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "SetAttributes()", objException.Message, 3);
            }
        }

        #endregion

        #region private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        /// <summary>
        /// Rebuilds every grid column from the first m_nNoOfSelectedColumns entries of the profile,
        /// taking name, header, width and alignment from each entry.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // AutoGenerateColumns is turned off after clearing so binding a DataTable does not
                // add its other columns, such as Key, back to the grid.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Column names and headers are stored as byte arrays and decoded as ASCII; the
                // decoded name serves as the grid column name and as the DataPropertyName that
                // binds it to the DataTable column of the same name.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        // Indexing by i reaches the column just added because the collection was
                        // cleared and columns are added in profile order.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // For the six known report columns the header stored in the profile is
                    // replaced by a fixed constant; any other column keeps its profile display
                    // name.
                    switch (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName))
                    {

                        case TERMINAL_COLUMN_COMPANY:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_COMPANY].HeaderText = TERMINAL_EQUITY_COMPANY;
                            break;

                        case TERMINAL_COLUMN_NDELIVERABLE_QTY:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_QTY].HeaderText = TERMINAL_EQUITY_DELIVERABLE_QTY;
                            break;

                        case TERMINAL_COLUMN_NTRADED_QTY:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY].HeaderText = TERMINAL_EQUITY_TRADED_QTY;
                            break;

                        case TERMINAL_COLUMN_NDELIVERABLE_TO_TRADED_QTY:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_TO_TRADED_QTY].HeaderText = TERMINAL_EQUITY_DLY_TO_TRADED_QTY;
                            break;

                        case TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV].HeaderText = TERMINAL_EQUITY_DLY_VS_PREV_DAY;
                            break;

                        case TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV].HeaderText = TERMINAL_EQUITY_TRADED_OVER_PREV_DAY;
                            break;
                    }
                }

                // During a workspace load a ScripCode column is appended when the profile lacks
                // it. The profile is updated at index m_nNoOfSelectedColumns, so m_objColumnAttr
                // must have a free slot past the selected count, and the count is then raised by
                // one; with 6 selected columns the new entry goes into slot 6 and the count
                // becomes 7.
                if ((m_bCheckWorkSpaceLoad) && (!m_dgvGridView.Columns.Contains("ScripCode")))
                {
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes("ScripCode");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1271;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ScripCode");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;
                    m_dgvGridView.Columns.Add("ScripCode", "ScripCode");
                    m_dgvGridView.Columns["ScripCode"].DataPropertyName = "ScripCode";
                    m_dgvGridView.Columns["ScripCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["ScripCode"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // ScripCode is never sortable, whatever m_bIsSortingAllowed says.
                    m_dgvGridView.Columns["ScripCode"].SortMode = DataGridViewColumnSortMode.NotSortable;


                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "UpdateColumnProfileInGridView()", objException.Message, 3);
            }
        }
        #endregion

        #region private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        /// <summary>
        /// Applies grid colours, grid font, the label's colours and font, and header colours from
        /// one settings object.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows and the grid background share the even colour, and both row styles
                // share one fore colour.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                
                
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;


                // An empty label colour falls back to the shared market watch defaults.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A missing label font name or a zero size falls back to Tahoma 12 with style
                // value 1, which is FontStyle.Bold.
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    Font lblFont = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    this.m_TxtBoxLabel.Font = lblFont;                    
                }
                else
                {
                    Font lblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = lblFont;                    
                }

                // Header colours are changed only when set; an empty colour leaves the header
                // style as it already was.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                }
                // The panel height is taken after the label font is set, because the font change
                // can change the label's height.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "SetVisualSetting()", objException.Message, 3);
            }
        }
        #endregion

        #region private void SetScrollbars(ScrollBars f_objScrollBar)

        /// <summary>
        /// Applies a scrollbar mode to the grid, stores it in ScrollBars and checks the one
        /// matching menu entry.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // All entries are unchecked first so exactly one stays checked afterwards; the
                // loop casts every drop-down item to ToolStripMenuItem, so any other kind of item
                // there would throw and be logged.
                foreach (ToolStripMenuItem objScrollBarItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objScrollBarItem.Checked = false;
                }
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "SetScrollBars()", objException.Message, 3);
            }
        }

        #endregion

        #region  event: private void m_BtnApply_Click(System.Object sender, EventArgs e)

        /// <summary>
        /// Reads the filter panel into m_stFilterCriteria and sends the request, then relabels the
        /// quantity columns for the chosen frequency.
        /// </summary>
        private void m_BtnApply_Click(System.Object sender, EventArgs e)
        {
            // Nothing is read or sent when the date range fails validation.
            if (!DateValidation(m_DateTimePickerFromDate.Value, m_DateTimePickerToDate.Value))
                return;

            // Only the form's fields are reset here; m_stFilterCriteria is not, so any criterion
            // skipped below because its box is empty keeps its earlier value.
            m_strExchangeName = "";
            m_strIndexName = "";
            m_strGroupName = "";
            m_strFrequency = "";
            m_strFilter = "";
            m_strRange = "";
            string m_strminDeliveryQtyPer = "";
            string m_strmaxDeliveryQtyPer = "";

            m_strExchangeName = m_TPComboBoxExchange.Text;
            m_stFilterCriteria.m_strSegmentName = m_strExchangeName;
            m_strIndexName = m_TPComboBoxPortfolio.Text;
            if (m_TPComboBoxPortfolio.SelectedValue != null)
            {
                // SelectedValue must be a numeric string: Convert.ToInt32 throws otherwise, and
                // this handler has no catch. With no selection the earlier index code stays.
                m_stFilterCriteria.m_nIndexCode = Convert.ToInt32(m_TPComboBoxPortfolio.SelectedValue.ToString());

            }
            m_strGroupName = m_TPComboBoxGroup.Text;
            if (m_strGroupName != "")
            {
                m_stFilterCriteria.m_strGroupName = m_strGroupName;
            }

            m_strFrequency = m_TPComboBoxFrequency.Text;
            if (m_strFrequency != "")
            {
                m_stFilterCriteria.m_strSource = m_strFrequency;
            }

            m_strFilter = m_TPComboBoxFilter.Text;
            if (m_strFilter != "")
            {
                m_stFilterCriteria.m_strPeriod = m_strFilter;
            }

            m_strVolume = m_TxtBoxTickVolumeValue.Text;
            if (m_strVolume != "")
            {
                m_stFilterCriteria.m_strVolume = m_strVolume;
            }

            // Dates are stored in the current culture's DateTime text form.
            m_strFromDate = m_DateTimePickerFromDate.Value.ToString();
            if (m_strFromDate != "")
            {
                m_stFilterCriteria.m_strFromdate = m_strFromDate;
            }

            m_strToDate = m_DateTimePickerToDate.Value.ToString();
            if (m_strToDate != "")
            {
                m_stFilterCriteria.m_strToDate = m_strToDate;
            }

            m_strIndexName = m_TPComboBoxPortfolio.Text;
            m_stFilterCriteria.m_strIndexName = m_strIndexName;

            m_strminDeliveryQtyPer = m_TxtBoxDeliveryQtyMinPercentage.Text;
            m_strmaxDeliveryQtyPer = m_TxtBoxDeliveryQtyMaxPercentage.Text;
            // The range is min and max joined by a dash after trimming, so "5" and " 20" give
            // "5-20"; two empty boxes give "-".
            m_strRange = m_strminDeliveryQtyPer.Trim() + '-' + m_strmaxDeliveryQtyPer.Trim();
            if (m_strRange != "")
            {
                m_stFilterCriteria.m_strRange = m_strRange;
            }
            // The user-defined menu state goes into m_bIsLeftCollapsed and the predefined state
            // into m_bIsRightCollapsed.
            m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
            m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
            m_strPortfolioName = m_TPComboBoxPortfolio.Text;




            // The user-defined codes are reset each time, so a predefined selection sends none.
            // For a user-defined portfolio the key collection is cleared and refilled before the
            // code string is built.
            m_strUserDefinedPortfolioFTCodes = "";
            if (m_MenuItemUserDefined.Checked)
            {
                m_objProfileKeyCollection.Clear();
                FillKeyInArrayList();
                m_strUserDefinedPortfolioFTCodes = getFTCodesFromUserDefinedPortHash();
            }


            // The request is formed only after every criterion above has been written.
            FormAndProcessRequest();

            // Headers are left alone for the plain delivery filter. For the others, Daily uses the
            // plain quantity headers while the other frequencies use average-quantity headers, and
            // the two comparison headers name the matching previous period. All four columns must
            // exist in the grid, since the name indexer returns null for a missing column.
            if (m_strFilter != TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY)
            {
                switch (m_strFrequency)
                {
                    case "Daily":
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV].HeaderText = TERMINAL_EQUITY_DLY_VS_PREV_DAY;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV].HeaderText = TERMINAL_EQUITY_TRADED_OVER_PREV_DAY;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_QTY].HeaderText = TERMINAL_EQUITY_DELIVERABLE_QTY;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY].HeaderText = TERMINAL_EQUITY_TRADED_QTY;
                       
                        break;

                    case "Weekly":
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV].HeaderText = TERMINAL_EQUITY_DLY_VS_PREV_WEEK;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV].HeaderText = TERMINAL_EQUITY_TRADED_OVER_PREV_WEEK;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_QTY].HeaderText = TERMINAL_EQUITY_AVG_DELIVERABLE_QTY;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY].HeaderText = TERMINAL_EQUITY_AVG_TRADED_QTY;
                        break;

                    case TERMINAL_EQUITY_DELIVERY_REPORT_MONTHLY:
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV].HeaderText = TERMINAL_EQUITY_DLY_VS_PREV_MONTH;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV].HeaderText = TERMINAL_EQUITY_TRADED_OVER_PREV_MONTH;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_QTY].HeaderText = TERMINAL_EQUITY_AVG_DELIVERABLE_QTY;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY].HeaderText = TERMINAL_EQUITY_AVG_TRADED_QTY;
                        break;

                    case TERMINAL_EQUITY_DELIVERY_REPORT_QUARTERLY:
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV].HeaderText = TERMINAL_EQUITY_DLY_VS_PREV_QUART;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV].HeaderText = TERMINAL_EQUITY_TRADED_OVER_PREV_QUART;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NDELIVERABLE_QTY].HeaderText = TERMINAL_EQUITY_AVG_DELIVERABLE_QTY;
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_QTY].HeaderText = TERMINAL_EQUITY_AVG_TRADED_QTY;
                        break;
                }
            }

           
        }

        #endregion
    }
}
