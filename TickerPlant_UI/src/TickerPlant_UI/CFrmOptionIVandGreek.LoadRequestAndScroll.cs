/*
 * Builds and shows an option chain of implied volatility and Greeks, with call, strike-price and
 * put grids side by side. The load handler sizes the panels, fills the combos, applies visual
 * settings and wires the call and put scroll handlers. FormAndProcessRequest then sends a
 * pipe-delimited filter request through RaiseBaseEvent, which fills m_objDataSet. Table 0 of that
 * data set is read as call rows, table 1 as put rows and an optional table 2 as the session end
 * time. The two scroll handlers keep the three grids on the same rows, since each strike row sits
 * at the same index as its call row.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using System.Drawing;


namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        public void FormAndProcessRequest(string f_strExchange, string f_strSymbol, string f_strInstrument,
                                          int f_nExpiryDate, double f_nGap, int f_nFTCode)
        {   
            try
            {
                // If the exchange combo text matches neither known item, segment and instrument
                // type stay 0, and an empty settlement box falls back to 23:59.
                int segment = 0;
                int instrumentType = 0;

                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)//NSE
                {
                    segment = 4;
                    instrumentType = 2;
                }
                else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)//NSE-CUR
                {
                    segment = 35;
                    instrumentType = 1;
                }
                string strMessage = "";

                string l_strSymbol = f_strSymbol;
                int l_nExpiryDate = f_nExpiryDate;
                int l_nFtCode = f_nFTCode;

                m_TPLabelCurrentValue.Text = l_strSymbol.Replace("&", "&&");

                string instrument = f_strInstrument;

                m_stRequestStructure = new tagInfoFeedRequestStructure();

                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // A settlement date already in the box keeps the user's time of day; an empty box
                // gets a default time for the segment.
                if (m_TextBoxSettlementDate.Text != "")
                {
                    string[] InexpiryDateTime;
                    int nHour;
                    int nMinutes;
                    // The text must hold a second space-separated token in hour:minute form. For
                    // example, a time token of 14:00 gives nHour 14 and nMinutes 0. Any other
                    // shape throws, and the outer catch logs it.
                    InexpiryDateTime = m_TextBoxSettlementDate.Text.Split(new char[]{' '});
                    nHour = Convert.ToInt32(InexpiryDateTime[1].ToString().Split(new char[]{':'})[0]);
                    nMinutes = Convert.ToInt32(InexpiryDateTime[1].ToString().Split(new char[] { ':' })[1]);
                    double InexpiryDate = CCommonFunctions.ConvertDateTimeToSeconds(Convert.ToDateTime(m_TextBoxSettlementDate.Text), segment.ToString());
                    // The box value is converted to seconds and compared with the requested
                    // expiry. Only a different expiry rewrites the box, which moves the date and
                    // keeps the hour and minute. So 14:00 on the old expiry becomes 14:00 on the
                    // new one.
                    if (InexpiryDate != l_nExpiryDate)
                    {

                        DateTime dt = Convert.ToDateTime(CCommonFunctions.ConvertToDateTime(l_nExpiryDate, segment.ToString()));
                        string dtDate = dt.ToShortDateString();
                        TimeSpan ts = new TimeSpan(23, 59, 00);
                        ts = new TimeSpan(nHour, nMinutes, 00);
                        DateTime dtChange = Convert.ToDateTime(dtDate).Add(ts);
                        m_TextBoxSettlementDate.Text = dtChange.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                        m_strCalenderDate = dtChange.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                    }
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(CCommonFunctions.ConvertToDateTime(l_nExpiryDate, segment.ToString()));
                    string dtDate = dt.ToShortDateString();

                    // Default cut-off is 15:30 for segment 4, 17:00 for segment 35 and 23:59 for
                    // any other segment.
                    TimeSpan ts = new TimeSpan(23, 59, 00);
                    
                    if (segment == 4)
                    {
                        ts = new TimeSpan(15, 30, 00);
                    }
                    else if (segment == 35)
                    {
                        ts = new TimeSpan(17, 00, 00);
                    }
                    DateTime dtChange = Convert.ToDateTime(dtDate).Add(ts);
                    m_TextBoxSettlementDate.Text = dtChange.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                    // m_strCalenderDate always gets the same formatted text as the settlement box.
                    m_strCalenderDate = dtChange.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                }
                m_stRequestStructure.l_nSegmentId = segment;
                m_stRequestStructure.l_nInstrumentType = instrumentType;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_OPTION_IV_AND_GREEKS);
                // Produces "|code=segment|code=instrument|code=expiry|code=ftcode|code=records|",
                // with each code taken as the Int16 value of a filter enum. The instrument field
                // carries the string argument, not instrumentType. The record count is the combo
                // text, 1 to 4 as filled at load.
                strMessage = ('|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL) + "=" + segment + '|'.ToString() +
                    Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE) + "=" + instrument + '|'.ToString() +
                    Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_DERIVATIVE_CALL_PUT_EXPIRY) + "=" + l_nExpiryDate + '|'.ToString() +
                    Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_FTCODE) + "=" + l_nFtCode + '|'.ToString() +
                    Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_NUMBER_OF_RECOREDS) + "=" + cLorvaDexComboBoxNoRecords.Text.ToString() + '|'.ToString());
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strMessage);
                // RaiseBaseEvent fills m_objDataSet by reference. Every line below assumes it has
                // at least tables 0 and 1; if not, the indexing throws into the catch.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                DataTable dtStrikePrice = new DataTable();
                DataTable dtCall = new DataTable();
                DataTable dtPut = new DataTable();
                // Copies keep the call, put and saved data-set snapshots separate from
                // m_objDataSet, which the next request overwrites.
                dtCall = m_objDataSet.Tables[0].Copy();
                m_objDataSetCopy = m_objDataSet.Copy();
                dtPut = m_objDataSet.Tables[1].Copy();
                DataTable dtCallPut = new DataTable();
                dtCallPut = dtCall.Copy();
                dtCallPut.Merge(dtPut);
                // The set is cleared before adding, so m_objDataSetPutCallValues holds one table:
                // call rows followed by merged put rows.
                m_objDataSetPutCallValues.Tables.Clear();
                m_objDataSetPutCallValues.AcceptChanges();
                m_objDataSetPutCallValues.Tables.Add(dtCallPut);
              
                dtStrikePrice.Columns.Add("Strike Price", typeof(System.String));
                // The map is rebuilt on every request. It maps each call row's raw strike value,
                // as text, to its row index i. Strike-grid row i shows that same call row's
                // display strike.
                m_objStrikepriceKeyValue.Clear();
                for (int i = 0; i < dtCall.Rows.Count; i++)
                {
                    DataRow dr1 = dtStrikePrice.NewRow();
                    dr1["Strike Price"] = dtCall.Rows[i]["DisplayStrikePrice"];
                    dtStrikePrice.Rows.Add(dr1);
                    m_objStrikepriceKeyValue.Add(dtCall.Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE].ToString(), i);
                }
                // The flag is set while the keys and grids are rebuilt and cleared at the end of a
                // successful pass.
                m_bBroadcastFlag = true;
                // With no third table, the previous session end time is kept; an empty third table
                // sets it to null.
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        m_dtSessionEndTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nSessionEndTime"].ToString());
                    }
                    else
                    {
                        m_dtSessionEndTime = null;
                    }
                }
                // The chart check box appears only when calls came back. Load hides it, and this
                // method never hides it again.
                if (dtCall.Rows.Count > 0)
                {
                    m_chkBoxChart.Visible = true;
                }
                CreateChartKey();
                CreateBroadCastKey();
                // CreateRequestForDataGridView runs only while m_bUnderLyingPriceTextBoxValue is
                // false.
                if (!m_bUnderLyingPriceTextBoxValue)//First time set currentvalue of txbUnderLyingPrice to the interestRateTextBox
                {
                    CreateRequestForDataGridView();
                }   
                // The strike grid is bound after the chart and broadcast keys are built. Its bold
                // font uses the name and size that SetVisualSetting stores.
                m_dgvGridView_StrikePrice.DataSource = dtStrikePrice;
                m_dgvGridView_StrikePrice.Columns["Strike Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_dgvGridView_StrikePrice.Columns["Strike Price"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, FontStyle.Bold);
                m_dgvGridView_StrikePrice.Columns["Strike Price"].Width = 68;

                
                // The strike grid has no scroll bars of its own; the call and put scroll handlers
                // move it.
                m_dgvGridView_StrikePrice.ScrollBars = ScrollBars.None;
                // Sorting is disabled so that strike row order stays aligned with call and put row
                // order.
                for (int i = 0; (m_dgvGridView_StrikePrice.Columns.Count > i); i++)
                {
                    this.m_dgvGridView_StrikePrice.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                m_bBroadcastFlag = false;
                this.m_PanelFront.Visible = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "SetAttributes()", Ex.Message, 3);
            }
        }
        /// <summary>
        /// Sizes the panels, fills the record-count combo, applies attributes and visual settings,
        /// then wires the call and put scroll handlers.
        /// </summary>
        private void CFrmOptionIVandGreek_Load(object sender, EventArgs e)
        {
            m_chkBoxChart.Visible = false;
            // Call width is half the body minus 35. Strike width is the container width minus the
            // call width, and put width is the container minus the strike width, so put equals
            // call. With a body of 1000 and a container of 800, this gives call 465, strike 335
            // and put 465.
            panel_Call.Width = ((m_PanelBody.Width) / 2) - 35;
            panel_StrikePrice.Width = panel_Strike_Put.Width - panel_Call.Width;
            panel_Put.Width = panel_Strike_Put.Width - panel_StrikePrice.Width;
            m_PanelCallLabel.Width = panel_Call.Width;
            m_PanelPutLabel.Width = panel_Put.Width;
            // Offers record counts 1 to 4 and selects 1; this text goes into the request's
            // record-count filter.
            for (int i = 1; i < 5; i++)
            {
                cLorvaDexComboBoxNoRecords.Items.Add(i);               
            }
            cLorvaDexComboBoxNoRecords.SelectedIndex = 0;
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else if (m_bMaximize)
            {
                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;

            }
            SetAttributes();
            FillCalculationMethodCombo();
            RequestForInterestRate();
           
            // A non-null VisualSettings uses the workspace copy. Otherwise settings are read from
            // the web store by form name and kept as the workspace copy.
            if (this.VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // The put handler mirrors the call handler, so either grid's scrolling moves the other
            // two.
            m_dgvGridView_Call.Scroll += new ScrollEventHandler(m_dgvGridView_Call_Scroll);
            m_dgvGridView_Put.Scroll += new ScrollEventHandler(m_dgvGridView_Put_Scroll);
            m_dgvGridView_Call.RowHeadersVisible = false;
            m_dgvGridView_Put.RowHeadersVisible = false;
            m_dgvGridView_StrikePrice.RowHeadersVisible = false;
            DataTable objDataTable = new DataTable();
            objDataTable.Columns.Add(new DataColumn("Strike Price test ahyiuigogoutuxc ", typeof(String)));
        }


        /// <summary>
        /// Reapplies the load-time width split (call, then strike, then put) so the put panel keeps
        /// the same width as the call panel.
        /// </summary>
        private void CFrmOptionIVandGreek_SizeChanged(object sender, EventArgs e)
        {
            panel_Call.Width = ((m_PanelBody.Width) / 2) - 35;
            panel_StrikePrice.Width = panel_Strike_Put.Width - panel_Call.Width;
            panel_Put.Width = panel_Strike_Put.Width - panel_StrikePrice.Width;
        }
        /// <summary>
        /// Copies the call grid's first visible row to the strike and put grids, and its first
        /// visible column and horizontal offset to the put grid. Exceptions, such as an index past
        /// the other grid's rows, are swallowed so scrolling continues.
        /// </summary>
        private void m_dgvGridView_Call_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                m_dgvGridView_StrikePrice.FirstDisplayedScrollingRowIndex = m_dgvGridView_Call.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Put.FirstDisplayedScrollingRowIndex = m_dgvGridView_Call.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Put.FirstDisplayedScrollingColumnIndex = m_dgvGridView_Call.FirstDisplayedScrollingColumnIndex;
                int i = m_dgvGridView_Call.HorizontalScrollingOffset;
                m_dgvGridView_Put.HorizontalScrollingOffset = i;
            }
            catch (Exception)
            { 
                
            }
        }
        private void m_dgvGridView_StrikePrice_Scroll(object sender, ScrollEventArgs e)
        {
        }
        /// <summary>
        /// Mirror of the call handler: the put grid's position drives the strike and call grids.
        /// </summary>
        private void m_dgvGridView_Put_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                m_dgvGridView_StrikePrice.FirstDisplayedScrollingRowIndex = m_dgvGridView_Put.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Call.FirstDisplayedScrollingRowIndex = m_dgvGridView_Put.FirstDisplayedScrollingRowIndex;
                m_dgvGridView_Call.FirstDisplayedScrollingColumnIndex = m_dgvGridView_Put.FirstDisplayedScrollingColumnIndex;
                int i = m_dgvGridView_Put.HorizontalScrollingOffset;
                m_dgvGridView_Call.HorizontalScrollingOffset = i;
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Applies one palette to all three grids: the even color goes to normal rows and
        /// background, the odd color to alternating rows. The font name and size are stored for the
        /// bold strike column in FormAndProcessRequest.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            //For StrikePrice datagridview
            m_dgvGridView_StrikePrice.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_StrikePrice.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView_StrikePrice.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_StrikePrice.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_StrikePrice.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView_StrikePrice.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_StrikePrice.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font objFont = new Font (f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize ,f_objVisualSettings.m_nFontStyle);
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_dgvGridView_StrikePrice.Font = objFont;

            //For Call datagridview

            m_dgvGridView_Call.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Call.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView_Call.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_Call.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_Call.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView_Call.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Call.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_dgvGridView_Call.Font = objFont;

            //For Put datagridview
            m_dgvGridView_Put.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Put.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView_Put.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_Put.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView_Put.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView_Put.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView_Put.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_dgvGridView_Put.Font = objFont;

            //Label Part
            if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty) && !(f_objVisualSettings.m_stLblBackColor.IsEmpty))
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty) && !(f_objVisualSettings.m_stLblForeColor.IsEmpty))
            {

                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            // Without a label font name and non-zero size, the label uses Tahoma 12 with style
            // value 1, which is FontStyle.Bold.
            if (f_objVisualSettings.m_strLblFontName != null && f_objVisualSettings.m_nLblFontSize != 0 && f_objVisualSettings.m_nLblFontSize != 0)
            {
                Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLblFont;
            }
            else
            {
                Font objFont_ = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)(Convert.ToInt32("1")));
                m_TxtBoxLabel.Font = objFont_;
            }
            // Header colors change only when the settings give a non-empty color; otherwise the
            // current header colors stay.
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
            // Runs after the label font is set, so the panel takes the height the new font gives
            // the text box.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        /// <summary>
        /// Sets the form's tag, menu checks, combos, label text and zeroed rate inputs. Errors are
        /// logged rather than thrown.
        /// </summary>
        private void SetAttributes()
        {
            try
            {
                this.Tag = m_strFormTitle;

                // Column profiles load only once, while m_objColumnInfo is null. One object is
                // filled from the "|CE" profile for the call grid, then refilled from "|PE" for
                // the put grid.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name + "|CE", ref m_objColumnInfo);
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    ReadWebUISettings(this.Name + "|PE", ref m_objColumnInfo);
                    UpdateColumnProfileInGridViewPut(m_objColumnInfo);
                }


                //Form Properites
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                FillExchangeComboBox();
                FillInstrumentComboBox();

                 m_TxtBoxLabel.Text = m_strLabel;
                 // The interest rate and dividend yield inputs reset to "0" each time attributes
                 // are applied.
                 m_TxtBoxInterestRatePercent.Text = "0";
                 m_TxtboxDividendYieldPercentA.Text = "0";
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "SetAttributes()", Ex.Message, 3);
            }
        }
       
    }

}
