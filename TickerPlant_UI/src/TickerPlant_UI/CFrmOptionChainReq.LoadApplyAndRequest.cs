/*
 * Drives the option chain window from load to data request. Loading sizes the call, strike and put
 * panels, restores column and visual settings, and ties the grids' scrolling together. Apply
 * checks the symbol, expiry, gap and optional underlying price, raises delete events for earlier
 * subscribed keys and clears the open-interest caches before it calls FormAndProcessRequest. That
 * method encodes the choices as a pipe-delimited ASCII filter, fetches a DataSet through
 * RaiseBaseEvent, merges its first two tables and builds the strike column and a strike-to-row
 * map. For the third exchange item it also fetches two rate tables, whose values SetRatesForNSECUR
 * picks by days to expiry, and then it runs CreateRequestForDataGridView, CreateChartKey and
 * CreateBroadCastKey in that order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZedGraph;
using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {


        /// <summary>
        /// Applies the stored window state to the form: the column profile, the context-menu check
        /// marks, both grids' column layout, the exchange and instrument combos and the label text.
        /// Any exception is logged at level 3 and not rethrown, so a failure part way through
        /// leaves the later steps undone.
        /// </summary>
        private void SetAttributes()
        {
            try
            {
                this.Tag = m_strFormTitle;

                // The column profile is read from the web UI settings only when none is held yet,
                // so a profile that is already set, for example one restored with a workspace, is
                // kept and not overwritten.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                // Each menu item's check mark mirrors its matching flag, so the context menu shows
                // the current header, title, float and label state.
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;


                // The call and put grids receive the same column-info object, so both sides of the
                // chain share one column layout.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                UpdateColumnProfileInGridViewPut(m_objColumnInfo);

                FillExchangeComboBox();
                FillInstrumentComboBox();
                m_TxtBoxLabel.Text = m_strLabel;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "SetAttributes()", ex.Message, 3);


            }
        }

        /// <summary>
        /// Checks the inputs, cancels the old subscriptions, clears the open-interest caches and
        /// then issues a new chain request. The old future keys and exchange-specific broadcast
        /// keys are cleared before validation, so even a rejected Apply drops them. Any exception
        /// is logged and the loading panel is hidden.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                //to delete the future broadcast key,if already exists.
                m_objNCXFUTUREHashTable.Clear();
                m_objMCXFUTUREHashTable.Clear();
                // Only the label and the broadcast-key store for the chosen exchange are reset. If
                // the exchange text matches none of the three items, neither branch runs and the
                // labels keep their current visibility.
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    m_TPLabelCurrentValue.Visible = true;
                    m_TPLabelCurrentValueNCX.Visible = false;
                    m_TPLabelCurrentValueNCXFirstTime.Visible = false;
                    m_btnApplyValueLabelChange = true;
                    m_btnApplyValueLabelChangeNCX = false;
                    m_objArrayListEqFAOBroadCastKeyNSE.Clear();
                }
                else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE || m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
                {
                    m_TPLabelCurrentValueNCXFirstTime.Visible = false;
                    m_TPLabelCurrentValueNCX.Visible = true;
                    m_TPLabelCurrentValue.Visible = false;
                    m_btnApplyValueLabelChange = false;
                    m_btnApplyValueLabelChangeNCX = true;
                    m_objHashTableEqFAOBroadCastKey.Clear();
                    m_objHashTableEqFAOBroadCastKeyMCX.Clear();
                }
                // The symbol is refused when it is empty, equals m_strSelect or equals the literal
                // "-SELECT-". These early returns come before the loading panel is shown, so it
                // stays hidden.
                if (m_TPComboBoxSymbol.Text == m_strSelect || m_TPComboBoxSymbol.Text == "-SELECT-" || m_TPComboBoxSymbol.Text == "")
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select Symbol", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (m_TPComboBoxExpiry.Text == m_strSelect)
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select Expiry", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The expiry text must parse as a date; the placeholder is refused above.
                m_strKeyInfoFUT = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                // The expiry is kept on the form both as a DateTime and as a message timestamp,
                // and both are set before the gap check, so they keep the new expiry even when
                // Apply stops at that check.
                m_nKeyInfoFUTOPT = ConvertDateTimeToMsgTimeStamp(m_strKeyInfoFUT);
                // The check is on the text: only the exact string "0" is refused here, and it also
                // unbinds both grids. An empty gap is not refused; it gets a default further down.
                if (m_txtGap.Text == "0")
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Gap cannot be zero", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dgvGridView_Call.DataSource = null;
                    m_dgvGridView_Put.DataSource = null;
                    return;
                }

                
                // The loading panel is raised in front before the grids are cleared.
                // FormAndProcessRequest hides it after a request goes through, and the catch below
                // hides it on an exception.
                m_PanelFront.BringToFront();
                m_PanelFront.Visible = true;
                ClearGridAndLabels();          


                // Each delete event is raised only when its key list holds entries. This method
                // does not clear the lists. The two calls with the argument 1 go through the
                // option-key delete event, and the index-future list goes through its own event
                // with the argument 2.
                if (m_objNSEFAODeleteKeyArrayList.Count != 0)
                {
                    m_eventOptionchainDelcast(m_objNSEFAODeleteKeyArrayList, 1);
                }
                if (l_objNSEEQDeleteTouchlineArrayList.Count != 0)
                {
                    m_eventOptionchainEQDelcast(l_objNSEEQDeleteTouchlineArrayList, 1);
                }
                if (l_objNSEFAODeleteFUTIDX.Count != 0)
                {
                    m_eventOptionchainEQIndicesDelcast(l_objNSEFAODeleteFUTIDX, 2);
                }

                // For the NCX and MCX keys, the option delete and the future delete are both
                // raised when the option list is non-empty. The future list's own count is not
                // checked.
                if (m_objNCXFAODeleteKeyArrayList.Count != 0)
                {
                    m_eventOptionChainDelBcastNSECUR(m_objNCXFAODeleteKeyArrayList, 1);
                    m_eventOptionChainDelBcastNSECURFUT(m_objNCXFUTUREDelKeyArraylist, 1);
                }

                if (m_objMCXFAODeleteKeyArrayList.Count != 0)
                {
                    m_eventOptionChainDelBcastMCX(m_objMCXFAODeleteKeyArrayList, 1);
                    m_eventOptionChainDelBcastMCXFUT(m_objMCXFUTUREDelKeyArraylist, 1);
                }
                // All four open-interest caches, current and previous for call and put, are
                // emptied before the new request, so values from the old chain cannot mix with the
                // new one.
                m_objCallOIKeyValue.Clear();
                m_objPUTOIKeyValue.Clear();
                m_objCallPreOIKeyValue.Clear();
                m_objPUTPreOIKeyValue.Clear();


                string l_strExchange = m_TPComboBoxExchange.Text;
                double l_nGap = 0;
                string l_strSymbol = m_TPComboBoxSymbol.Text;
                // The symbol combo's SelectedValue is taken as the FT code and is also stored in
                // m_nFTCode for later use.
                int l_nFTCode = Convert.ToInt32(m_TPComboBoxSymbol.SelectedValue);
                m_nFTCode = l_nFTCode;
                string l_strInstrument = m_TPComboBoxInstrument.Text;
                DateTime l_strExpiryDate = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                int l_nExpiryDate = ConvertDateTimeToMsgTimeStamp(l_strExpiryDate);
                string l_strExpiryDateasString = l_strExpiryDate.ToString(CUIConstants.INFOFEED_EXPIRY_DATE_FORMAT);


                // These guards return silently, with no message to the user, when the exchange or
                // symbol is empty or when the expiry timestamp comes out as 0.
                if (l_strExchange == "")
                {
                    return;
                }
                if (l_strSymbol == "")
                {
                    return;
                }
                if (l_nExpiryDate == 0)
                {
                    return;
                }
                if (m_txtGap.Text == "")                
                {
                    if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE || m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)

                    {
                        l_nGap = (double)0;
                    }
                    else
                    {
                        l_nGap = (double)1;
                    }
                }
              
                else
                {
                    l_nGap = Convert.ToDouble(m_txtGap.Text);
                }
                // The underlying price is checked only while the underlying checkbox is on. Text
                // such as "abc" fails TryParse, shows a message and hides the loading panel. Valid
                // text is parsed again into m_nUnderLyingPriceTextBoxValue.
                if (m_bUnderLyingPriceTextBoxValue)
                {
                    double l_dUnderlyingPrice;
                    if(m_bUnderLyingPriceTextBoxValue && (m_txtUnderlying.Text == "" || !double.TryParse(m_txtUnderlying.Text, out l_dUnderlyingPrice)))
                    {

                        TickerPlant_Common.CTopMostMessageBox.Show("Please Enter Underlying Price", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_PanelFront.Visible = false;
                        return;
                    }
                    m_nUnderLyingPriceTextBoxValue = Convert.ToDouble(m_txtUnderlying.Text);
                }

                // m_bApplyButton is set just before the request goes out. Toggling the underlying
                // checkbox resets it to false.
                m_bApplyButton = true;
                FormAndProcessRequest(l_strExchange, l_strSymbol, l_strInstrument, l_nExpiryDate, l_nGap, l_nFTCode);

            }

            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "m_BtnApply_Click()", ex.Message, 3);
                m_PanelFront.Visible = false;


            }
        }
        /// <summary>
        /// Sets up the window on load: the first-time NCX label, the panel widths, the record-count
        /// choices, the stored attributes, the visual settings and the grid scroll handlers.
        /// </summary>
        private void CFrmOptionChainReq_Load(object sender, EventArgs e)
        {

            m_strFirstTime = true;

            if (m_strFirstTime == true)
            {
                m_TPLabelCurrentValueNCXFirstTime.Visible = true;
                m_TPLabelCurrentValueNCX.Visible = false;
            }

            m_LabelCondition.Text = m_strConditionText;
            m_chkBoxChart.Visible = false;            
            // The call panel gets half the body width less 35, the strike panel takes what remains
            // of the container, and the put panel takes the rest after the strike panel. With a
            // body and container of 800 each, call = 365, strike = 435 and put = 365, so call and
            // put come out equal.
            panel_Call.Width = (m_PanelBody.Width / 2) - 35;
            panel_StrikePrice.Width = panel_Strike_Put.Width - panel_Call.Width;
            panel_Put.Width = panel_Strike_Put.Width - panel_StrikePrice.Width ;
            m_PanelCallLabel.Width = panel_Call.Width;
            m_PanelPutLabel.Width = panel_Put.Width;



            // The record-count combo holds the eight values 3 to 10, and index 0 makes 3 the
            // default. Its text is sent as the number-of-records filter in FormAndProcessRequest.
            for (int l_nCounter = 3; l_nCounter < 11; l_nCounter++)
            {
                cLorvaDexComboBoxNoRecords.Items.Add(l_nCounter);
            }
            cLorvaDexComboBoxNoRecords.SelectedIndex = 0;
            SetAttributes();
            if (CheckWorkSpaceLoad == false)
            {
                SetAttributes();
            }
            else if (m_bMaximize == true)
            {
                // For a workspace load of a maximized window, the restore size and location fall
                // back to the defaults.
                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;
            }

            CVisualSettingStructure l_objVisualSettingWorkSpace;
            // When VisualSettings is non-null, the workspace copy held in
            // m_objVisualSettingWorkSpace is applied. Otherwise fresh settings are read from the
            // web settings, stored in both fields and then applied.
            if (VisualSettings != null)
            {
                l_objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettingWorkSpace);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);

            }

            // Only the call and put grids get scroll handlers. The strike grid has its scrollbars
            // turned off later and is moved by these two handlers.
            m_dgvGridView_Call.Scroll += new ScrollEventHandler(m_dgvGridView_Call_Scroll);
            m_dgvGridView_Put.Scroll += new ScrollEventHandler(m_dgvGridView_Put_Scroll);

           

            m_dgvGridView_Call.RowHeadersVisible = false;
            m_dgvGridView_Put.RowHeadersVisible = false;
            m_dgvGridView_StrikePrice.RowHeadersVisible = false;


            DataTable l_dtTable = new DataTable();

            l_dtTable.Columns.Add(new DataColumn(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_THETA, typeof(string)));
            l_dtTable.Columns.Add(new DataColumn(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_GAMMA, typeof(string)));
            l_dtTable.Columns.Add(new DataColumn(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_DELTA, typeof(string)));
            l_dtTable.Columns.Add(new DataColumn(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_IV, typeof(string)));
            l_dtTable.Columns.Add(new DataColumn("V", typeof(string)));
            l_dtTable.Columns.Add(new DataColumn("VI", typeof(string)));
            l_dtTable.Columns.Add(new DataColumn("VII", typeof(string)));
            l_dtTable.Columns.Add(new DataColumn("VIII", typeof(string)));


            DataTable l_dtStrikePriceData = new DataTable();
            l_dtStrikePriceData.Columns.Add(new DataColumn("Strike Price test ahyiuigogoutuxc " , typeof(string)));
        }

        /// <summary>
        /// To set Graph and Grid Visual Setting.
        /// </summary>
        /// <param name="f_objVisualSettings">Visual Settings</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            //    - Grid

            m_dgvGridView_StrikePrice.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_StrikePrice.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView_StrikePrice.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_StrikePrice.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

            m_dgvGridView_StrikePrice.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView_StrikePrice.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_StrikePrice.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            // One Font object is built and shared by all three grids. The painting font name and
            // size are set from the same settings, so they always match the grid font.
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;



            m_dgvGridView_StrikePrice.Font = l_objFont;


            m_dgvGridView_Call.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Call.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView_Call.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_Call.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

            m_dgvGridView_Call.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView_Call.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Call.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;


            m_dgvGridView_Call.Font = l_objFont;

            m_dgvGridView_Put.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Put.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView_Put.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_Put.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

            m_dgvGridView_Put.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView_Put.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Put.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_dgvGridView_Put.Font = l_objFont;

            // Color.Empty means no colour was saved, so the label falls back to the market-watch
            // default colours.
            if (f_objVisualSettings.m_stLblBackColor != Color.Empty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (f_objVisualSettings.m_stLblForeColor != Color.Empty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            // With no saved label font name, or a size of 0, the label uses Tahoma 12 with style
            // 1, which is FontStyle.Bold.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font l_objFontLbl = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objFontLbl;
            }
            else
            {
                Font l_objFontLbl = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objFontLbl;
            }
            // Header colours change only when the settings hold one, so an empty colour leaves the
            // current header colours in place.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView_StrikePrice.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView_Call.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView_Put.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView_StrikePrice.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dgvGridView_Call.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dgvGridView_Put.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel's height is set after the label's font, so it follows the height of
            // the new font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Checking the box lets the user type an underlying price for Apply to validate.
        /// Unchecking disables the box and empties it. Either way m_bApplyButton goes back to false
        /// until the next Apply.
        /// </summary>
        private void m_chkBoxUnderlying_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkBoxUnderlying.Checked == true)
            {
                m_txtUnderlying.Enabled = true;
                m_bUnderLyingPriceTextBoxValue = true;
                m_bApplyButton = false;

            }
            else if(m_chkBoxUnderlying.Checked == false)
            {
                m_txtUnderlying.Enabled = false;
                m_txtUnderlying.Text = "";
                m_bUnderLyingPriceTextBoxValue = false;
                m_bApplyButton = false;
            }
        }

        private void m_chkBoxChart_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only when the box is checked and the merged dataset holds a table. The segment
            // id comes from the named column of row 0 and the instrument type from column index 1.
            // The checkbox is made visible only when the call table returned rows.
            if (m_chkBoxChart.Checked == true && m_objDataSetPutCallValues.Tables.Count > 0)
            {
                DataTable dtCallValue = m_objDataSetPutCallValues.Tables[0];
                int nNsegmentId = int.Parse(dtCallValue.Rows[0][CUIConstants.TERMINAL_COLUMN_NSEGMENTID].ToString());
                int nInstType = int.Parse(dtCallValue.Rows[0][1].ToString());
                DateTime result = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                int f_nExpDate = 0;
                f_nExpDate = ConvertDateTimeToMsgTimeStamp(result);
                m_strInstrument = m_TPComboBoxInstrument.Text;
                m_strClintName = m_TPComboBoxSymbol.Text + " " + m_TPComboBoxExpiry.Text;
                // In WinForms text a single ampersand marks a mnemonic, so doubling it makes a
                // symbol such as "M&M" display literally. FormAndProcessRequest does the same for
                // the title.
                m_strClintName = m_strClintName.Replace("&", "&&");

                GetEventStrategyDetailsEvnt(m_strArrayListKey, m_strArrayStrikePrice, f_nExpDate, m_strInstrument, m_strClintName, nInstType, nNsegmentId);


            }
        }
        /// <summary>
        /// Forwards a request from the chart window through RaiseBaseEvent, so the chart's dataset
        /// is filled by the same path as this window's own requests.
        /// </summary>
        public void l_objFrmOptionChainChart_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);

        }
        /// <summary>
        /// Scrolling the call grid sets the strike and put grids to the same first row, and the put
        /// grid to the same first column and horizontal offset. The empty catch keeps out-of-range
        /// errors, raised when the grids' row or column counts differ, from reaching the user.
        /// </summary>
        private void m_dgvGridView_Call_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                m_dgvGridView_StrikePrice.FirstDisplayedScrollingRowIndex = m_dgvGridView_Call.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Put.FirstDisplayedScrollingRowIndex = m_dgvGridView_Call.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Put.FirstDisplayedScrollingColumnIndex = m_dgvGridView_Call.FirstDisplayedScrollingColumnIndex;
                int offset = m_dgvGridView_Call.HorizontalScrollingOffset;
                m_dgvGridView_Put.HorizontalScrollingOffset = offset;
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// This handler has no body, and Load does not attach it.
        /// </summary>
        private void m_dgvGridView_StrikePrice_Scroll(object sender, ScrollEventArgs e)
        {

        }
        /// <summary>
        /// The mirror of the call handler: the put grid drives the strike grid's rows and the call
        /// grid's rows, columns and horizontal offset.
        /// </summary>
        private void m_dgvGridView_Put_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                m_dgvGridView_StrikePrice.FirstDisplayedScrollingRowIndex = m_dgvGridView_Put.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Call.FirstDisplayedScrollingRowIndex = m_dgvGridView_Put.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Call.FirstDisplayedScrollingColumnIndex = m_dgvGridView_Put.FirstDisplayedScrollingColumnIndex;
                int offset = m_dgvGridView_Put.HorizontalScrollingOffset;
                m_dgvGridView_Call.HorizontalScrollingOffset = offset;
            }
            catch (Exception Ex)
            {

            }
        }
       
        /// <summary>
        /// Builds and sends the option chain request, then fills the strike grid and the keys. The
        /// exchange is read from the combo rather than from f_strExchange: the first item maps to
        /// segment 4 with instrument type 2, the third to 35 with 1, the second to 2 with 1, and
        /// any other text leaves both at 0.
        /// </summary>
        public void FormAndProcessRequest(string f_strExchange, string f_strSymbol, string f_strInstrument, int f_nExpiryDate, double f_nGap,int f_nFTCode)
        {
            try
            {
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;

                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    l_nSegmentId = 4;
                    l_nInstrumentType = 2;
                }
                else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                {
                    l_nSegmentId = 35;
                    l_nInstrumentType = 1;
                }
                else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
                {
                    l_nSegmentId = 2;
                    l_nInstrumentType = 1;
                }

                string l_strBinaryFilterCriteria = "";
                string l_strSymbol = f_strSymbol;
                int l_nExpiryDate = f_nExpiryDate;
                double l_nGap = f_nGap;
                int l_nFTCode = f_nFTCode;
                m_tpLableTitle.Text = l_strSymbol.Replace("&", "&&");
                string l_strInstType = f_strInstrument;

                //Form the Request Structure
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_OPTION_CHAIN_AT_THE_MONEY);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                // The filter has the shape "|code=value|code=value|...|" with the numeric
                // FilterCriteria codes for segment, instrument text, expiry timestamp, gap, FT
                // code and record count. The gap is a double concatenated with current-culture
                // formatting, so 0.5 becomes "0.5" under an invariant-style culture. The second
                // exchange item also appends its symbol pair.
                l_strBinaryFilterCriteria = '|' + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL).ToString() + '=' + l_nSegmentId + '|' + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE) + '=' + l_strInstType + '|' + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_DERIVATIVE_CALL_PUT_EXPIRY) + '=' + l_nExpiryDate + '|' + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_STOCK_TRENDS_OPENGAP_DEFAULT) + '=' + l_nGap + '|' + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_FTCODE) + '=' + l_nFTCode + '|' + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_NUMBER_OF_RECOREDS) + '=' + cLorvaDexComboBoxNoRecords.Text.ToString() + '|';

                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
                {
                    l_strBinaryFilterCriteria += Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_SYMBOL).ToString() + '=' + l_strSymbol + '|';
                }

                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strBinaryFilterCriteria);
                //Call the Event
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                DataTable l_objDataTableReq1 = new DataTable();
                DataTable l_objDataTableReq2 = new DataTable();
                l_objDataTableReq1 = m_objDataSet.Tables[0].Copy();
                m_objDataSetCopy = m_objDataSet.Copy();
                DataTable l_objDataTableReq3 = new DataTable();
                l_objDataTableReq3 = m_objDataSet.Tables[1].Copy();    //set to copy
                DataTable l_objDataTableReq4 = new DataTable();
                l_objDataTableReq4 = l_objDataTableReq1.Copy();
                l_objDataTableReq4.Merge(l_objDataTableReq3);
                m_objDataSetPutCallValues.Tables.Clear();
                m_objDataSetPutCallValues.AcceptChanges();
                m_objDataSetPutCallValues.Tables.Add(l_objDataTableReq4);

                // One strike row is added for each row of table 0, showing its DisplayStrikePrice,
                // while m_objStrikepriceKeyValue maps the raw strike price text to the row index.
                // For example, strikes 100 and 105 map "100" to 0 and "105" to 1, so the strike
                // rows line up with the call rows by index.
                l_objDataTableReq2.Columns.Add("Strike Price", typeof(String));
                m_objStrikepriceKeyValue.Clear();
                for (int l_nCount = 0; l_nCount < l_objDataTableReq1.Rows.Count; l_nCount++)
                {
                    DataRow l_objDataRow = l_objDataTableReq2.NewRow();
                    l_objDataRow["Strike Price"] = l_objDataTableReq1.Rows[l_nCount]["DisplayStrikePrice"];
                    l_objDataTableReq2.Rows.Add(l_objDataRow);
                    m_objStrikepriceKeyValue.Add(l_objDataTableReq1.Rows[l_nCount][CUIConstants.TERMINAL_COLUMN_NSTRIKE_PRICE].ToString(), l_nCount);
                }
                if (l_objDataTableReq1.Rows.Count > 0)
                {
                    m_chkBoxChart.Visible = true;

                }
                // m_bBroadcastFlag stays true while the grids are filled and the chart keys are
                // built, and it is set false just before CreateBroadCastKey runs.
                m_bBroadcastFlag = true;
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                {
                    DateTime dt = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                    string strDay = dt.ToShortDateString();
                    TimeSpan tct = new TimeSpan(23, 59, 0);
                    Convert.ToDateTime(strDay).Add(tct);
                    tct = new TimeSpan(17, 0, 0);
                    Convert.ToDateTime(strDay).Add(tct);
                    // For the third exchange item, two rate requests go out with message code 195
                    // and instrument type 1: segment 26 and segment 27. Each one is sent only when
                    // IsExchangePrivilegeAllowed returns 1 for it, and the same structure is
                    // reused with only the segment changed.
                    tagInfoFeedRequestStructure l_stFutruereqstructure = new tagInfoFeedRequestStructure();
                    m_objDatasetFIMMDARates = new DataSet();

                    m_objDatasetLIBORRates = new DataSet();

                    l_stFutruereqstructure.l_btUserId = null;
                    l_stFutruereqstructure.l_btUserKey = null;
                    short btMsgCode = 195;
                    l_stFutruereqstructure.l_nMsgCode = btMsgCode;
                    l_stFutruereqstructure.l_nInstrumentType = 1;
                    if ((short)CUIFunctions.IsExchangePrivilegeAllowed(26) == 1)
                    {
                        l_stFutruereqstructure.l_nSegmentId = 26;
                        RaiseBaseEvent(this, l_stFutruereqstructure, ref m_objDatasetFIMMDARates);
                        if (m_objDatasetFIMMDARates.Tables.Count > 0)
                        {
                            // The table is renamed because SetRatesForNSECUR chooses its lookup
                            // rule by table name. The rate it picks is stored in
                            // m_TxtBoxInterestRatePercent here and in m_TxtboxDividendYieldPercent
                            // for the second request.
                            m_objDatasetFIMMDARates.Tables[0].TableName = CUIConstants.INFOFEED_TABLE_NAME_FIMMDARATE;
                            m_TxtBoxInterestRatePercent = Convert.ToDouble(SetRatesForNSECUR(m_objDatasetFIMMDARates.Tables[0]));
                        }
                    }
                    if ((short)CUIFunctions.IsExchangePrivilegeAllowed(27) == 1)
                    {
                        l_stFutruereqstructure.l_nSegmentId = 27;
                        RaiseBaseEvent(this, l_stFutruereqstructure, ref m_objDatasetLIBORRates);
                        if (m_objDatasetLIBORRates.Tables.Count > 0)
                        {
                            m_objDatasetLIBORRates.Tables[0].TableName = CUIConstants.INFOFEED_TABLE_NAME_LIBORRATE;
                            m_TxtboxDividendYieldPercent = Convert.ToDouble(SetRatesForNSECUR(m_objDatasetLIBORRates.Tables[0]));
                        }
                    }
                }

                CreateRequestForDataGridView();
                // The strike grid is bound after CreateRequestForDataGridView and is given a fixed
                // width of 68 and no scrollbars. Sorting is disabled on every column so the strike
                // rows keep the same order as the call and put rows that scroll with them.
                m_dgvGridView_StrikePrice.DataSource = l_objDataTableReq2;
                m_dgvGridView_StrikePrice.Columns["Strike Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_dgvGridView_StrikePrice.Columns["Strike Price"].Width = 68;
                m_dgvGridView_StrikePrice.ScrollBars = ScrollBars.None;

                for (int l_nTableColumn = 0; m_dgvGridView_StrikePrice.Columns.Count > l_nTableColumn; l_nTableColumn++)
                {
                    m_dgvGridView_StrikePrice.Columns[l_nTableColumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                CreateChartKey();
                m_bBroadcastFlag = false;
                CreateBroadCastKey();
                // The loading panel is hidden only when the request goes through. The catch below
                // logs the error and does not hide it.
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "SetAttributes()", ex.Message, 3);

            }

        }
        /// <summary>
        /// Returns the rate for the current expiry from a rate table. Days to expiry are counted
        /// from now to the expiry date at 17:00, and TimeSpan.Days drops the partial day, so 10
        /// days and 5 hours gives 10. The result is 0 for an empty table, an unknown table name or
        /// any exception, which is logged.
        /// </summary>
        private double SetRatesForNSECUR(DataTable f_objdtRates)
        {
            double l_nIndexRate1 = 0;
            double l_nNoOfDaysCount = 0;
            try
            {
                string l_strExpDate = m_TPComboBoxExpiry.Text + " 17:00";
                DateTime l_dtExpDate = Convert.ToDateTime(l_strExpDate);
                TimeSpan l_nDiff = l_dtExpDate - DateTime.Now;
                int l_nNoOfDays = l_nDiff.Days;
                if (f_objdtRates.Rows.Count > 0)
                {
                    if (f_objdtRates.TableName == CUIConstants.INFOFEED_TABLE_NAME_FIMMDARATE)
                    {
                        // The FIMMDA rule starts from row 0's rate and takes the rate of each row
                        // whose day count is at most the days to expiry, so the last such row
                        // wins. With rows of 1, 7 and 14 days and 10 days to go, the rate of the
                        // 7-day row is returned. If no row matches, row 0's rate stays.
                        l_nIndexRate1 = Convert.ToDouble(f_objdtRates.Rows[0]["nIndexRate"]);
                        for (int I1 = 0; I1 < f_objdtRates.Rows.Count; I1++)
                        {
                            l_nNoOfDaysCount = Convert.ToDouble(f_objdtRates.Rows[I1][CUIConstants.INFOFEED_COLUMN_NAME_NOOFDAYS]);

                            if (l_nNoOfDaysCount <= l_nNoOfDays)
                            {
                                l_nIndexRate1 = Convert.ToDouble(f_objdtRates.Rows[I1]["nIndexRate"]);
                            }
                        }
                    }
                    else if (f_objdtRates.TableName == CUIConstants.INFOFEED_TABLE_NAME_LIBORRATE)
                    {
                        for (int I1 = 0; I1 < f_objdtRates.Rows.Count; I1++)
                        {

                            l_nNoOfDaysCount = Convert.ToDouble(f_objdtRates.Rows[I1][CUIConstants.INFOFEED_COLUMN_NAME_NOOFDAYS]);

                            // The LIBOR rule has no starting rate, so it returns 0 when no row
                            // qualifies. Integer division by 30 places the days to expiry in
                            // exactly one band, which stays fixed across the loop. Below 30 days,
                            // rows under 30 that are at most the days to expiry are taken in turn,
                            // and the first row that fails ends the loop. With 20 days and rows of
                            // 1, 7 and 30, the 7-day rate is returned.
                            if (l_nNoOfDays / 30 < 1)
                            {
                                if (l_nNoOfDaysCount < 30 && l_nNoOfDaysCount <= l_nNoOfDays)
                                {
                                    l_nIndexRate1 = Convert.ToDouble(f_objdtRates.Rows[I1]["nIndexRate"]);
                                }
                                else
                                {
                                    break;
                                }

                            }
                            // From 30 to 359 days, rows of at most 365 days that are strictly
                            // below the days to expiry are taken, and the first row that fails
                            // ends the loop. With 95 days and rows of 30, 60, 90 and 180, the
                            // 90-day rate is returned and the loop stops at 180.
                            if (l_nNoOfDays / 30 >= 1 && l_nNoOfDays / 30 < 12)
                            {
                                if (l_nNoOfDaysCount <= 365 && l_nNoOfDaysCount < l_nNoOfDays)
                                {
                                    l_nIndexRate1 = Convert.ToDouble(f_objdtRates.Rows[I1]["nIndexRate"]);
                                }
                                else
                                {
                                    break;
                                }

                            }
                            if (l_nNoOfDays / 30 >= 12)
                            {
                                // At twelve months or more, only rows of 365 days or more qualify.
                                // A shorter row is skipped, so if no row is 365 or more
                                // the result stays 0.
                                if (l_nNoOfDaysCount >= 365)
                                {
                                    l_nIndexRate1 = Convert.ToDouble(f_objdtRates.Rows[I1]["nIndexRate"]);
                                }
                                else
                                {
                                    continue;
                                }

                            }
                        }

                    }


                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionChainReq", "SetRatesForNSECUR()", ex.Message, 3);
            }

            // The rate is returned as a double, and FormAndProcessRequest stores it in the
            // matching rate field.
            return l_nIndexRate1;
        }
    }
}
