/*
 * When CallBackOnMainThread runs and m_objDataSet holds tables, the screener grid is rebuilt. The
 * stored min/max bounds are reset, a filter string is obtained from SetFilterForDataGrid and
 * combined with the company-initials range, and the matching rows are bound to the grid while a
 * copy is kept in m_objDataSetMain. The exchange combo handler forms a new request and puts the
 * initials filter back to the all value; ProcessWebRequest starts the asynchronous work directly.
 * The other helpers apply scroll bar choices, visual settings and the refresh timer setup, and
 * every method with a body logs its own exceptions to CErrorLog instead of rethrowing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Global;
using ZedGraph;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreener : frmUIBaseAsync
    {
        /// <summary>
        /// Nothing is rebound when m_objDataSet is null or has no tables. When it is non-null, the
        /// title, Tag and hidden columns are still refreshed. CheckWorkSpaceLoad is cleared on
        /// every path that does not throw.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                   
                    // The whole rebuild, including grid binding and title update, runs while
                    // holding the lock on m_objDataSet, so it is serialized with any other code
                    // that locks the same object.
                    lock (m_objDataSet)
                    {

                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // This copies the reference, not the data, so the backup and
                            // m_objDataSet are the same DataSet until one field is reassigned.
                            m_objDatasetBKP = m_objDataSet;
                            m_dgvGridView.TPNoOfRecords = 50;
                            // The grid is emptied before rebinding. If any later step throws, the
                            // catch block does not restore it, so the grid stays empty until the
                            // next successful callback.
                            m_dgvGridView.TPDataSource = null;
                            
                            // Every min/max pair is zeroed here, before SetFilterForDataGrid is
                            // called below, so each pass starts from the same zero bounds.
                            m_dLTPMin = 0;
                            m_dLTPMax = 0;
                            m_dMarketCapMin = 0;
                            m_dMarketCapMax = 0;
                            m_dNetSalesMin = 0;
                            m_dNetSalesMax = 0;
                            m_dPERatioMin = 0;
                            m_dPERatioMax = 0;
                            m_dPBRatioMin = 0;
                            m_dPBRatioMax = 0;
                            m_dPSRatioMin = 0;
                            m_dPSRatioMax = 0;
                            m_dFaceValueMin = 0;
                            m_dFaceValueMax = 0;
                            m_dESPMin = 0;
                            m_dESPMax = 0;
                            m_dBookValueMin = 0;
                            m_dBookValueMax = 0;
                            m_dDebtEquityRatioMin = 0;
                            m_dDebtEquityRatioMax = 0;
                            m_dOPMarginMin = 0;
                            m_dOPMarginMax = 0;
                            m_dNPMMin = 0;
                            m_dNPMMax = 0;
                            m_dRONWMin = 0;
                            m_dRONWMax = 0;
                            m_dNetSalesYOYMin = 0;
                            m_dNetSalesYOYMax = 0;
                            m_dNetProfitAfterTaxYOYMin = 0;
                            m_dNetProfitAfterTaxYOYMax = 0;
                            m_dPercentChangeMin = 0;
                            m_dPercentChangeMax = 0;
                            m_dNetSalesQOQMin = 0;
                            m_dNetSalesQOQMax = 0;
                            m_dNetProfitAfterTaxQOQMin = 0;
                            m_dNetProfitAfterTaxQOQMax = 0;
                            m_dIndFrgnInvstMin = 0;
                            m_dIndFrgnInvstMax = 0;
                            m_dFrgnMin = 0;
                            m_dFrgnMax = 0;
                            m_dInstMin = 0;
                            m_dInstMax = 0;
                            m_dGovMin = 0;
                            m_dGovMax = 0;
                            m_dCorpMin = 0;
                            m_dCorpMax = 0;
                            m_dPublicMin = 0;
                            m_dPublicMax = 0;
                            m_dCurrentMin = 0;
                            m_dCurrentMax = 0;
                            m_d52WHighMin = 0;
                            m_d52WHighMax = 0;
                            m_d52WLowMin = 0;
                            m_d52WLowMax = 0;

                            string m_strFilter = "";
                            // An empty m_strFilter after this call means no criteria were
                            // produced, and that choice, together with the initials filter, picks
                            // one of the four branches below.
                            SetFilterForDataGrid(ref m_objStockScreenerConfigTemp, ref m_strFilter);

                            // The table is cleared so that m_objDataSetMain holds only the result
                            // of this pass.
                            if(m_objDataSetMain.Tables.Count > 0)
                                m_objDataSetMain.Tables.Clear();

                            // The four conditions cover every combination of empty or non-empty
                            // filter and all or specific initials. Exactly one branch runs, so
                            // exactly one table is added to m_objDataSetMain per pass.
                            if (m_strCompanyInitialFilter != STOCK_SCREENER_CONS_ALL && m_strFilter != "")
                            {
                                string m_strSortColumn = "";
                                string[] m_strTempInitial = null;

                                // For example, "A-E" splits into "A" and "E". Only the first
                                // characters are tested by StartsWith, and that pair matches the
                                // first range.
                                m_strTempInitial = m_strCompanyInitialFilter.Split('-');

                                if (m_strTempInitial[0].StartsWith("A") && m_strTempInitial[1].StartsWith("E"))
                                {
                                    // The left operand is read as "" before the compound
                                    // assignment runs, so the result holds the letter list once,
                                    // the same as in the other branches.
                                    m_strSortColumn = m_strSortColumn + (m_strSortColumn += "('A','B','C','D','E')");
                                }
                                else if (m_strTempInitial[0].StartsWith("F") && m_strTempInitial[1].StartsWith("J"))
                                {
                                    m_strSortColumn += "('F','G','H','I','J')";

                                }
                                else if (m_strTempInitial[0].StartsWith("K") && m_strTempInitial[1].StartsWith("O"))
                                {
                                    m_strSortColumn += "('K','L','M','N','O')";

                                }
                                else if (m_strTempInitial[0].StartsWith("P") && m_strTempInitial[1].StartsWith("T"))
                                {

                                    m_strSortColumn += "('P','Q','R','S','T')";
                                }
                                else if (m_strTempInitial[0].StartsWith("U") && m_strTempInitial[1].StartsWith("Z"))
                                {

                                    m_strSortColumn += "('U','V','W','X','Y','Z')";
                                }
                                else if (m_strTempInitial[0].StartsWith("0") && m_strTempInitial[1].StartsWith("9"))
                                {
                                    m_strSortColumn += "('0','1','2','3','4','5','6','7','8','9')";
                                }

                                // For a filter F and range "A-E", the view filter becomes "F AND
                                // sColumnSort in ('A','B','C','D','E')", so rows must meet both
                                // the criteria and the initials range.
                                m_objDataView.RowFilter = m_strFilter + " AND sColumnSort in " + m_strSortColumn;
                                DataTable m_objDtTemp = new DataTable("t4");
                                m_objDtTemp = m_objDataView.ToTable();
                                m_objDataSetMain.Tables.Add(m_objDtTemp);

                                // ToTable builds a new table on each call, so the grid and
                                // m_objDataSetMain get separate copies of the same filtered rows.
                                m_dgvGridView.TPDataSource = m_objDataView.ToTable();
                            }
                            else if (m_strFilter != "" && m_strCompanyInitialFilter == STOCK_SCREENER_CONS_ALL)
                            {
                                m_objDataView.RowFilter = m_strFilter;
                                m_dgvGridView.TPDataSource = m_objDataView.ToTable();
                                DataTable m_objDtTemp = new DataTable();
                                m_objDtTemp = m_objDataView.ToTable();
                                m_objDataSetMain.Tables.Add(m_objDtTemp);
                            }
                            else if (m_strFilter == "" && m_strCompanyInitialFilter == STOCK_SCREENER_CONS_ALL)
                            {
                                m_objDataView.RowFilter = m_strFilter;
                                // Unlike the other branches, the grid is bound to the view's
                                // underlying table itself rather than a copy. With an empty
                                // RowFilter the view shows all of its rows anyway.
                                m_dgvGridView.TPDataSource = m_objDataView.Table;

                                DataTable m_objDtTemp = new DataTable();
                                m_objDtTemp = m_objDataView.ToTable();
                                m_objDataSetMain.Tables.Add(m_objDtTemp);

                            }
                            else if (m_strFilter == "" && m_strCompanyInitialFilter != STOCK_SCREENER_CONS_ALL)
                            {
                                string m_strSortColumn = "";
                                string[] m_strTempInitial = null;

                                m_strTempInitial = m_strCompanyInitialFilter.Split('-');

                                if (m_strTempInitial[0].StartsWith("A") && m_strTempInitial[1].StartsWith("E"))
                                {
                                    m_strSortColumn = m_strSortColumn + (m_strSortColumn += "('A','B','C','D','E')");
                                }
                                else if (m_strTempInitial[0].StartsWith("F") && m_strTempInitial[1].StartsWith("J"))
                                {
                                    m_strSortColumn += "('F','G','H','I','J')";

                                }
                                else if (m_strTempInitial[0].StartsWith("K") && m_strTempInitial[1].StartsWith("O"))
                                {
                                    m_strSortColumn += "('K','L','M','N','O')";

                                }
                                else if (m_strTempInitial[0].StartsWith("P") && m_strTempInitial[1].StartsWith("T"))
                                {

                                    m_strSortColumn += "('P','Q','R','S','T')";
                                }
                                else if (m_strTempInitial[0].StartsWith("U") && m_strTempInitial[1].StartsWith("Z"))
                                {

                                    m_strSortColumn += "('U','V','W','X','Y','Z')";
                                }
                                else if (m_strTempInitial[0].StartsWith("0") && m_strTempInitial[1].StartsWith("9"))
                                {
                                    m_strSortColumn += "('0','1','2','3','4','5','6','7','8','9')";
                                }
                                // With no criteria, only the initials range restricts the rows,
                                // e.g. "sColumnSort in ('F','G','H','I','J')" for "F-J".
                                m_objDataView.RowFilter = "sColumnSort in " + m_strSortColumn;

                                DataTable m_objDtTemp = new DataTable();
                                m_objDtTemp = m_objDataView.ToTable();
                                m_objDataSetMain.Tables.Add(m_objDtTemp);

                                m_dgvGridView.TPDataSource = m_objDataView.ToTable();
                            }

                            // The last-update text changes only when a second table exists, both
                            // tables have rows, and a MaxDateTime column is present. Otherwise
                            // m_strLastUpdate keeps whatever value it had from before.
                            if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables[1].Rows.Count > 0
                                && m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                {
                                    // The time is shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds
                                    // before it is formatted as day, full month name, year, hours
                                    // and minutes. For example, an offset of 3600 moves it forward
                                    // one hour.
                                    m_strLastUpdate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");

                                    m_strLastUpdate = "   LUT : " + m_strLastUpdate;
                                    // The " IST" suffix is added only when the offset is zero,
                                    // that is, when the time is shown unshifted.
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdate = m_strLastUpdate + " IST";
                                    }
                                }
                                else
                                {
                                    // An empty MaxDateTime clears the text, so the title then
                                    // shows the bare title.
                                    m_strLastUpdate = "";
                                }


                            }
                        }

                        // The last-update text appears in the caption only when IsTitleVisible is
                        // set, but Tag always receives the plain title.
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle + m_strLastUpdate;
                        }
                        this.Tag = m_strTitle;

                        // These columns are hidden after every rebind, whenever the newly bound
                        // table carries them.
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                        }

                        if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                    }
                }

                // This flag is reset even when no data arrived, but it is skipped if an exception
                // is thrown earlier in the try block.
                CheckWorkSpaceLoad = false;

            }
            catch (Exception m_objException)
            {
                // Only the message is logged, and any state already changed before the failure,
                // such as the cleared grid source or zeroed bounds, stays as it is.
                CErrorLog.WriteLog("CFrmStockScreener", "CallBackOnMainThread()", m_objException.Message, (short)LOG_TYPES.TP_ERROR);
            }
        }

        /// <summary>
        /// private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Neither argument is used; the only effect is the StartAsyncProcess call.
                StartAsyncProcess();
            }
            catch (Exception m_objException)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "ProcessWebRequest()", m_objException.Message, (short)LOG_TYPES.TP_ERROR);
            }
        }

        /// <summary>
        /// private void m_TPComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The new request is formed and the column profile is reapplied before the
                // initials combo and filter are reset below.
                FormAndProcessRequest();
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Whenever the initials combo has items, it is moved to its first entry, and both
                // Source and m_strCompanyInitialFilter go back to the all value.
                if (m_TPComboCompanyInitials.Items.Count > 0)
                {
                    m_TPComboCompanyInitials.SelectedIndex = 0;
                    Source = STOCK_SCREENER_CONS_ALL;
                    m_strCompanyInitialFilter = STOCK_SCREENER_CONS_ALL;
                }
                else if (m_TPComboCompanyInitials.Items.Count > 0 && m_strTempExchangeString != m_TPComboExchange.Text)
                {
                    m_strTempExchangeString = m_TPComboExchange.Text;
                    m_TPComboCompanyInitials.SelectedIndex = 0;
                    Source = STOCK_SCREENER_CONS_ALL;
                    m_strCompanyInitialFilter = STOCK_SCREENER_CONS_ALL;
                }

                // The segment name in the filter criteria is updated only for a non-empty exchange
                // text, so an empty selection keeps the previous segment.
                if (m_TPComboExchange.Text != "")
                {
                    m_stFilterCriteria.m_strSegmentName = m_TPComboExchange.Text;
                }
            }
            catch (Exception m_objException)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "m_TPComboExchange_SelectedIndexChanged()", m_objException.Message, (short)LOG_TYPES.TP_ERROR);
            }
        }

        /// <summary>
        /// private void SetScrollBars(ScrollBars f_objScrollBar)
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The chosen mode is applied to the inner grid first, and the menu checks are then
                // brought in line with it.
                m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
                // All items in the scroll bar menu are unchecked first, so at most one stays
                // checked after the switch below.
                foreach (ToolStripMenuItem m_objtoolstripmenuitem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    m_objtoolstripmenuitem.Checked = false;
                }
                // The choice is stored in the form's ScrollBars property as well as applied to the
                // grid.
                ScrollBars = f_objScrollBar;
                // Each of the four ScrollBars values has a matching menu item that is checked
                // here.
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
            catch (Exception m_objException)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "SetScrollBars()", m_objException.Message, (short)LOG_TYPES.TP_ERROR);
            }
        }

        private void StartRefreshTimer()
        {
            try
            {
                // Each call attaches one more Tick subscription, so calling this method twice
                // makes the handler run twice per tick.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // The interval comes from LORVADEX_REFRESH_TIMER_FREQUENCY converted to an int. A
                // value that cannot be converted throws, and the exception is logged by the catch
                // block.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
                // The flag is set only after the handler and interval are in place, so it stays
                // false if either step throws.
                m_bRefreshTimer = true;
            }
            catch (Exception m_objException)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "StartRefreshTimer()", m_objException.Message, (short)LOG_TYPES.TP_ERROR);
            }
        }

        /// <summary>
        /// The handler has an empty body, so timer ticks currently change nothing on the form.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
           
        }

        private void SetVisualSetting(CVisualSettingStructure m_objVisualSettings)
        {
            try
            {
                // Even rows and the grid background share m_stColorEvenColor, odd rows use
                // m_stColorOddColor, and both row styles use the same fore color.
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = m_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = m_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = m_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = m_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.GridColor = m_objVisualSettings.m_stGridColor;
                m_dgvGridView.m_dgvGridView.BackgroundColor = m_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.CellBorderStyle = m_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // The Font constructor throws for a size of zero or less. The catch then logs the
                // error, and none of the label or header settings below are applied.
                Font m_font = new Font(m_objVisualSettings.m_strFontName, m_objVisualSettings.m_nFontSize, m_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.Font = m_font;


                // An empty Color means no value was set, so the label falls back to the
                // market-watch default colors instead.
                if (!m_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = m_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!m_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = m_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // The stored label font is used only when both a name and a non-zero size are
                // present. Otherwise the label gets a 12-point bold Tahoma font.
                if (m_objVisualSettings.m_strLblFontName != null && m_objVisualSettings.m_nLblFontSize != 0)
                {
                    Font m_LblFont = new Font(m_objVisualSettings.m_strLblFontName, m_objVisualSettings.m_nLblFontSize, m_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = m_LblFont;
                }
                else
                {
                    Font m_LblFont = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = m_LblFont;
                }


                // Header colors are changed only when set; an empty Color leaves the grid's
                // current header colors unchanged.
                if (!m_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = m_objVisualSettings.m_objColumnBackColor;
                }
                if (!m_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = m_objVisualSettings.m_objColumnForeColor;
                }

                // This runs after the label font is assigned, so the panel takes the label's
                // height as it is under the new font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception m_objException)
            {
                // Settings applied before the failure stay in effect, because nothing is rolled
                // back.
                CErrorLog.WriteLog("CFrmStockScreener", "SetVisualSetting()", m_objException.Message, (short)LOG_TYPES.TP_ERROR);
            }
        }
    }
}
