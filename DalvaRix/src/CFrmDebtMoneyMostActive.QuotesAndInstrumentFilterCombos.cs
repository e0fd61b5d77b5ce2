/*
 * Implements the right-click menu, filter combo and window-menu handlers of a grid form that lists
 * debt and money market instruments. Menu actions read the selected row's "Key" cell, a
 * '|'-separated string whose first two fields are the segment id and the instrument type, and
 * raise chart, quote or time-and-sales events with it. The instrument name, book indicator and
 * REPO combos are refilled with fixed items and prefer a remembered property value. Their
 * SelectedIndexChanged handlers store the choice in m_stFilterCriteria and rerun
 * FormAndProcessRequest, while GetFilterCondition turns the same choices into a row-filter
 * expression. A click on a BSE corporate bond row sends an info-feed request and hands the reply
 * and the row's details to h, and the NSE WDM issuer combos fill one another from cached data
 * sets.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace DalvaRix
{
   public partial class CFrmDebtMoneyMostActive : frmUIBaseAsync
    {
        /// <summary>
        /// Works out a chart title from the selected row's key and raises the apply-chart event
        /// with that key and title. Any parse or index failure is caught and logged, and then no
        /// event is raised.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(Object sender, EventArgs e)
        {
            try
            {
                // A grid with no rows, or with three or fewer columns, is treated as not loaded,
                // so nothing is charted.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                string l_strExchangetype = "";
                string l_strKey = "";
                string l_strSymbol = "";
                string l_strChartTitle = "";
                string l_strInstrumentType = "";
                string l_strSeries = "";
                string l_strInstrument = "";
                char l_charOptionType = ' ';
                int l_nInstrumentType = 0;
                int l_nSegmentId = 0;

                l_strInstrumentType = m_TPComboBoxInstrumentType.Text;

                int l_nIncomeDistriDate = 0;
                string l_strExpDate = ""; string l_strExpDateTmp = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {

                    // Only the row of the first entry in SelectedCells is used, even when several
                    // cells are selected.
                    int l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        if (m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value != (object)"")
                            l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value);
                    }
                    // A missing "Key" column or an empty key cell ends the handler here, before
                    // the key is split.
                    if (l_strKey == "" || l_strKey == null)
                        return;
                    
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        if (m_dgvGridView.Rows[l_nSelectedRow].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nSelectedRow].Cells["SymbolForChart"].Value != (object)"")
                        l_strSymbol = m_dgvGridView.Rows[l_nSelectedRow].Cells["SymbolForChart"].Value.ToString();
                    }
                    
                    // Field 0 is the segment id and field 1 the instrument type. A non-numeric
                    // field makes Convert.ToInt32 throw, and the catch block logs it.
                    string[] l_strspl = l_strKey.Split('|');
                    l_nSegmentId = System.Convert.ToInt32(l_strspl[0]);
                    l_nInstrumentType = System.Convert.ToInt32(l_strspl[1]);
                    // A segment or instrument type not listed below leaves the title empty, but
                    // the event is still raised with the key.
                    switch (l_nSegmentId)
                    {
                        case (int)CUIFunctions.eSegmentId.CAPITAL:
                            switch (l_nInstrumentType)
                            {
                                case (int)CUIFunctions.eNSEInstrumentType.NORMAL:
                                    l_strExchangetype = "NSE";
                                    // l_strExpDate is still empty on this path, so the title ends
                                    // with a trailing space.
                                    l_strChartTitle = l_strExchangetype + " " + l_strSymbol.Trim() + " " + l_strExpDate;

                                    break;

                                case (int)CUIFunctions.eNSEInstrumentType.INDEX:
                                    l_strExchangetype = "NSE";
                                    l_strChartTitle = l_strExchangetype + " " + l_strSymbol.Trim();
                                    break;
                            }
                            break;
                        case (int)CUIFunctions.eSegmentId.FIMMDA:

                            switch (l_nInstrumentType)
                            {
                                case (int)CUIFunctions.eFIMMDAInstrumentType.NORMAL:
                                    l_strExchangetype = "FIMMDA";

                                    // i is called only when it is set and a symbol was read. Its
                                    // ref argument supplies the text used in the title, which
                                    // stays empty otherwise.
                                    if (i != null)
                                    {
                                        if (l_strSymbol != "")
                                            i(l_strSymbol.Substring(l_strSymbol.LastIndexOf('|') + 1), ref l_strExpDateTmp);
                                    }
                                    l_strChartTitle = l_strExchangetype + " " + l_strExpDateTmp;
                                    break;
                            }
                            break;
                        case (int)CUIFunctions.eSegmentId.CCIL:
                            switch (l_nInstrumentType)
                            {
                                case (int)CUIFunctions.eCCILInstrumentType.NORMAL:
                                    // This case reads fields 7 to 9, so the key needs at least ten
                                    // fields. A shorter key throws, and the exception is logged
                                    // with no chart event.
                                    l_strInstrument = l_strspl[7].ToString();
                                    l_strSeries = l_strspl[8].ToString();
                                    l_charOptionType = System.Convert.ToChar(l_strspl[9]);

                                    l_strExchangetype = "CCIL";
                                    // The title takes the row's "SeriesForChart" cell and not the
                                    // symbol.
                                    l_strChartTitle = l_strExchangetype + " " + m_dgvGridView.Rows[l_nSelectedRow].Cells["SeriesForChart"].Value.ToString();
                                    break;
                                case (int)CUIFunctions.eCCILInstrumentType.REPO:
                                    {
                                        l_strExchangetype = "CCIL";

                                        // A REPO key made by CreateChartKey has four fields
                                        // (segment|type|FT code|symbol); field 6 is read only
                                        // when the key has it.
                                        if (l_strspl.Length > 6)
                                            l_nIncomeDistriDate = System.Convert.ToInt32(l_strspl[6]);

                                        // Field 6 counts seconds from 1 January 1980: 86400 gives
                                        // 02JAN1980, and a missing field leaves 0, which gives
                                        // 01JAN1980.
                                        System.DateTime dt = System.Convert.ToDateTime("01/01/1980");
                                        dt = dt.AddSeconds(l_nIncomeDistriDate);
                                        // The format gives day, abbreviated month and four-digit
                                        // year, then upper-cases the month, as in 15MAR2004.
                                        l_strExpDate = dt.Date.ToString("ddMMMyyyy").ToUpper();
                                        l_strChartTitle = l_strExchangetype + " " + m_dgvGridView.Rows[l_nSelectedRow].Cells["SeriesForChart"].Value.ToString();

                                        break;
                                    }
                                case (int)CUIFunctions.eCCILInstrumentType.MIBOR:
                                case (int)CUIFunctions.eCCILInstrumentType.T_BILL_NCD:
                                case (int)CUIFunctions.eCCILInstrumentType.CP:
                                    {
                                        l_strExchangetype = "CCIL";
                                        l_strChartTitle = l_strExchangetype + " " + l_strSymbol.Trim();
                                    }
                                    break;
                                case (int)CUIFunctions.eCCILInstrumentType.CORPORATE_BONDS:
                                    {
                                        // Field 3 of the key replaces the symbol read from the
                                        // grid, so a key with fewer than four fields throws here.
                                        string l_strSymbolKey = l_strspl[3].ToString();
                                        l_strSymbol = l_strspl[3].ToString();

                                        l_strExchangetype = "CCIL";
                                        l_strChartTitle = l_strExchangetype + " " + m_dgvGridView.Rows[l_nSelectedRow].Cells["SeriesForChart"].Value.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }
                    
                }
                // When no cell is selected, the key and title are still empty when the event is
                // raised.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strChartTitle);
            }
            catch (Exception ex)
            {
                //attach exception to the log file
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, 3);
            }
        }
       
        /// <summary>
        /// A right click first runs the context-menu opening handler and then selects the cell
        /// under the pointer. The menu click handlers read the row from SelectedCells.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo h = m_dgvGridView.HitTest(e.X, e.Y);
                    // A hit on a header or on empty grid space gives an index of -1 and selects
                    // nothing.
                    if (h.RowIndex >= 0 && h.ColumnIndex >= 0)
                    {
                        m_dgvGridView[h.ColumnIndex, h.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                //attach exception to the log file
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Raises the get-quote event for the selected row's key. The segment argument stays 0 here
        /// and is not taken from the key.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                int l_nSegmentId = 0;
                string l_strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {

                    int l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        // The same null and empty checks as in the chart handler guard the read of
                        // the key cell.
                        if (m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value != (object)"")
                            l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value);
                    }

                }
                if (l_strKey == "" || l_strKey == null)
                    return;
                AttachGetQuoteEvent(this, l_strKey, l_nSegmentId);
            }
            catch (Exception ex)
            {
                //attach exception to the log file
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Raises the time-and-sales event for the selected row's key, again with a segment
        /// argument of 0.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                int l_nSegmentId = 0;
                string l_strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {

                    int l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                        l_strKey = m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value.ToString();

                }
                if (l_strKey == "" || l_strKey == null)
                    return;

                AttachTimeAndSalesEvent(l_strKey, l_nSegmentId);
            }
            catch (Exception ex)
            {
                //attach exception to the log file
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTimeAndSales_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Only "NDSOM" fills the combo; any other type leaves its items as they are and returns 0.
        /// </summary>
        private short FillInstrumentNameComboBox(string f_strInstrumentType)
        {
            string l_strInstrumentType = f_strInstrumentType;

            switch (l_strInstrumentType)
            {
                 case "NDSOM":
                    m_TPComboInstrumentName.Items.Clear();
                    m_TPComboInstrumentName.Items.Add("ALL");
                    m_TPComboInstrumentName.Items.Add("SG");
                    m_TPComboInstrumentName.Items.Add("CG");
                    m_TPComboInstrumentName.Items.Add("TB");
                    if (m_TPComboInstrumentName.Items.Count <= 0)
                    {
                        return -1;
                    }

                    // The remembered InstrumentName is reselected when it is one of the items,
                    // otherwise "ALL" at index 0 is. Setting the selection raises
                    // m_TPComboInstrumentName_SelectedIndexChanged.
                    if (InstrumentName != "" && InstrumentName != null)
                    {
                        if (m_TPComboInstrumentName.Items.Contains(InstrumentName))
                            m_TPComboInstrumentName.Text = InstrumentName;
                        else
                            m_TPComboInstrumentName.SelectedIndex = 0;
                    }
                    else
                    {
                        m_TPComboInstrumentName.SelectedIndex = 0;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Refills the REPO combo with two fixed items and selects REPOIndicator if it is one of
        /// them, else the first item.
        /// </summary>
        private short FillREPOIndicatorCombo()
        {
            m_ComboCCILREPO.Items.Clear();
            m_ComboCCILREPO.Items.Add("SPECIAL");
            m_ComboCCILREPO.Items.Add("BASKET");
            if (m_ComboCCILREPO.Items.Count <= 0)
            {
                return -1;
            }
            if (REPOIndicator != "" && REPOIndicator != null)
            {
                if (m_ComboCCILREPO.Items.Contains(REPOIndicator))
                    m_ComboCCILREPO.Text = REPOIndicator;
                else
                    m_ComboCCILREPO.SelectedIndex = 0;
            }

            else
            {
                m_ComboCCILREPO.SelectedIndex = 0;
            }
            return 0;
        }
        
        /// <summary>
        /// Refills the book-indicator combo with five fixed items and selects BookIndicator if it
        /// is one of them, else "REGULAR". The new selection raises
        /// m_TPComboBookIndicator_SelectedIndexChanged, which forms a request.
        /// </summary>
        private short FillBookIndicatorCombBox()
        {
            m_TPComboBookIndicator.Items.Clear();
            m_TPComboBookIndicator.Items.Add("REGULAR");
            m_TPComboBookIndicator.Items.Add("ODDLOT");
            m_TPComboBookIndicator.Items.Add("WI REGULAR");
            m_TPComboBookIndicator.Items.Add("WI ODDLOT");
            m_TPComboBookIndicator.Items.Add("SPREAD");
            // The SPREAD check reads the text the combo shows after the refill and before any
            // reselection below.
            if (m_TPComboBookIndicator.Text == "SPREAD")
                m_PanelCCILPriceYield.Visible = false;
            if (m_TPComboBookIndicator.Items.Count <= 0)
            {
                return -1;
            }
            if (BookIndicator != "" && BookIndicator != null)
            {
                if (m_TPComboBookIndicator.Items.Contains(BookIndicator))
                    m_TPComboBookIndicator.Text = BookIndicator;
                else
                    m_TPComboBookIndicator.SelectedIndex = 0;
            }

            else
            {
                m_TPComboBookIndicator.SelectedIndex = 0;
            }
            return 0;
        }
        
        /// <summary>
        /// Records the instrument name. While the book combo has no selection it fills the book and
        /// REPO combos, so the request is formed through the book combo's handler. Otherwise it
        /// forms a request at once, but only once data set table 0 exists.
        /// </summary>
        private void m_TPComboInstrumentName_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strInstrumentName = m_TPComboInstrumentName.Text;
            if (m_TPComboBookIndicator.SelectedIndex == -1)
            {
                // A -1 from either fill stops the handler, so the REPO combo is not filled if the
                // book fill fails.
                if (-1 == FillBookIndicatorCombBox())
                {
                    return;
                }

                if (-1 == FillREPOIndicatorCombo())
                {
                    return;
                }
            }
            else
            {
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                {
                    FormAndProcessRequest();

                }
            }
        }

        /// <summary>
        /// Records the book indicator, then forms a new request, but only while an item is
        /// selected.
        /// </summary>
        private void m_TPComboBookIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strBookIndicator = m_TPComboBookIndicator.Text;
            if (m_TPComboBookIndicator.SelectedIndex != -1)
            {
                // The price/yield panel is shown only for CCIL with NDSOM and a book other than
                // SPREAD. In all other cases yield is checked and the panel hidden, so a hidden
                // panel always leaves yield selected.
                if (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM" && m_TPComboBookIndicator.Text != "SPREAD")
                {
                    m_PanelCCILPriceYield.Visible = true;
                }
                else
                {
                    m_RadioButtonByYield.Checked = true;
                    m_PanelCCILPriceYield.Visible = false;
                }
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Builds a row-filter expression from the selected book indicator and instrument name. It
        /// returns "" when neither adds a clause or when anything throws.
        /// </summary>
        private string GetFilterCondition()
        {
            try
            {
                string l_strInstrumentName = "";
                
                if (m_TPComboInstrumentName.Items.Count > 0)
                {
                    if (m_TPComboInstrumentName.SelectedItem != null)
                    {
                        l_strInstrumentName = m_TPComboInstrumentName.SelectedItem.ToString();
                    }
                }

                string l_strBookIndicator = "";

                if (m_TPComboBookIndicator.Items.Count > 0)
                {
                    if (m_TPComboBookIndicator.SelectedItem !=null)
                    {
                        l_strBookIndicator = m_TPComboBookIndicator.SelectedItem.ToString();
                    }
                }

                StringBuilder l_strConditions = new StringBuilder("");

                // Each book choice adds one clause on the market-type value 'WHIS'. REGULAR and
                // ODDLOT exclude it, the two WI choices require it, and all four also compare
                // another column with the matching book constant. SPREAD adds only the exclusion.
                if (l_strBookIndicator != "")
                {
                    if (l_strBookIndicator == "REGULAR")
                    {
                        l_strConditions.Append("\x005B\x0073\x0042\x006F\x006F\x006B\x0049\x006E\x0064\x0069\x0063\x0061\x0074\x006F\x0072\x005D" + " ='" + TICKERPLANT_BOOK_INDICATOR_REGULAR_VALUE + "'" + " AND " + "\x005B\x0073\x004D\x0061\x0072\x006B\x0065\x0074\x0054\x0079\x0070\x0065\x005D" + " NOT LIKE 'WHIS'");
                    }
                    else if (l_strBookIndicator == "ODDLOT")
                    {
                        l_strConditions.Append("\x005B\x0073\x0042\x006F\x006F\x006B\x0049\x006E\x0064\x0069\x0063\x0061\x0074\x006F\x0072\x005D" + " ='" + TICKERPLANT_BOOK_INDICATOR_ODDLOT_VALUE + "'" + " AND " + "\x005B\x0073\x004D\x0061\x0072\x006B\x0065\x0074\x0054\x0079\x0070\x0065\x005D" + " NOT LIKE 'WHIS'");
                    }
                    else if (l_strBookIndicator == "WI REGULAR")
                    {
                        l_strConditions.Append("\x005B\x0073\x0042\x006F\x006F\x006B\x0049\x006E\x0064\x0069\x0063\x0061\x0074\x006F\x0072\x005D" + " ='" + TICKERPLANT_BOOK_INDICATOR_REGULAR_VALUE + "'" + " AND " + "\x005B\x0073\x004D\x0061\x0072\x006B\x0065\x0074\x0054\x0079\x0070\x0065\x005D" + " ='WHIS'");
                    }
                    else if (l_strBookIndicator == "WI ODDLOT")
                    {
                        l_strConditions.Append("\x005B\x0073\x0042\x006F\x006F\x006B\x0049\x006E\x0064\x0069\x0063\x0061\x0074\x006F\x0072\x005D" + " ='" + TICKERPLANT_BOOK_INDICATOR_ODDLOT_VALUE + "'" + " AND " + "\x005B\x0073\x004D\x0061\x0072\x006B\x0065\x0074\x0054\x0079\x0070\x0065\x005D" + " ='WHIS'");
                    }
                    else if (l_strBookIndicator == "SPREAD")
                    {
                        l_strConditions.Append("\x005B\x0073\x004D\x0061\x0072\x006B\x0065\x0074\x0054\x0079\x0070\x0065\x005D" + " NOT LIKE 'WHIS'");
                    }
                }
                // "ALL" or no selection adds no instrument clause. With no book clause, a name
                // such as "CG" gives exactly sInstrumentValue = 'CG'.
                if (l_strInstrumentName != "ALL" && l_strInstrumentName != "")
                {
                    if (l_strConditions.ToString() == "")
                    {
                        l_strConditions.Append("sInstrumentValue" + " = '" + l_strInstrumentName + "'");
                    }
                    else
                    {
                        // The prefix is added straight after the book clause with no separating
                        // space between the two.
                        l_strConditions.Append("and sInstrumentValue" + " = '" + l_strInstrumentName + "'");
                    }
                }

                return l_strConditions.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// For every painted cell in a data row, unless the book is SPREAD, this styles the
        /// matching cell of the last grid row as bold Khaki. A new Font is created only when the
        /// cell's font differs.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    if (m_TPComboBookIndicator.Text != "SPREAD")
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            // The style belongs to the last grid row's cell in the painted column,
                            // not to the cell being painted.
                            DataGridViewCellStyle l_objStyle = m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[e.ColumnIndex].Style;
                            if (l_objStyle.ForeColor != System.Drawing.Color.Khaki)
                                l_objStyle.ForeColor = System.Drawing.Color.Khaki;
                            // The font is rebuilt from the grid font at size m_nCurrentFont with
                            // bold added, and only when the size, style or family no longer
                            // matches.
                            if (l_objStyle.Font == null || l_objStyle.Font.Size != (float)m_nCurrentFont || l_objStyle.Font.Style != (m_dgvGridView.Font.Style | System.Drawing.FontStyle.Bold) || l_objStyle.Font.FontFamily.Name != m_dgvGridView.Font.FontFamily.Name)
                                l_objStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.FontFamily, (float)m_nCurrentFont, m_dgvGridView.Font.Style | System.Drawing.FontStyle.Bold);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //attach exception to the log file
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The cut/copy flag is set before the copy event is raised.
                m_bIsCutCopyOperation = true;
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                //attach exception to the log file
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The cut/copy flag is set before the cut event is raised, as in the copy handler.
                m_bIsCutCopyOperation = true;
                fireEventCutObject(this);

            }
            catch (Exception ex)
            {
                //attach exception to the log file
                 CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimising sets m_bMinimize and clears m_bMaximize, so a later Restore takes its branch
        /// that maximises again.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears m_bMinimize, sets m_bMaximize and maximises through Maximise. The flag tells
        /// Restore to go back to m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, System.EventArgs e)
        {
            m_bMaximize = false;

            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, System.EventArgs e)
        {
            // The first Restore after a workspace load uses the default size and location and
            // clears the flag. Later clicks use the minimise and maximise flags.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // When not maximised, Restore acts only if the window was minimised, and then it
                // maximises. When maximised, it returns to the stored restore size and location.
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Acts only on a click in column 0 of a data row while the exchange is BSE. The clicked
        /// cell's trimmed text is used as the scrip id to look up.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string l_strExchange = m_TPComboBoxExchange.Text;
                if (e.ColumnIndex > 0 || e.ColumnIndex == -1 || e.RowIndex == -1 || l_strExchange != "BSE")
                    return;
                string l_strKey = m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();

                DataSet ldsCorpBondDetail = new DataSet();
                DataTable ldtCorpBondDetail;
                
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;

                DataView lvw = m_objDataSet.Tables[0].DefaultView;

                // The filter stays on table 0's default view after the handler returns, so other
                // users of DefaultView see it too.
                lvw.RowFilter = "sScripId" + " ='" + l_strKey + "'";

                m_stRequestStructure = new tagInfoFeedRequestStructure();

                if (l_strExchange != "")
                {
                    // The segment id is looked up from the exchange text, which is always "BSE"
                    // past the first check.
                    l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchange);
                }
                string strInstrumenttype = m_TPComboBoxInstrumentType.Text.ToString();
                // The request structure is filled only for CORPORATE BONDS when the scrip id
                // matched at least one row. The ISIN comes from the first matching row.
                if (l_strExchange == "BSE" && strInstrumenttype == "CORPORATE BONDS")
                {
                    if (lvw.Count > 0)
                    {
                        l_nInstrumentType = (int)CUIFunctions.eBSEInstrumentType.CORPORATE_BONDS;

                        m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                        m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.INFOFEEDREQUEST);
                        // The fields are '|'-delimited tag=value pairs: key "12345" with an ISIN
                        // value X gives |1129=1|1138=12345|1139=X|.
                        string l_strFilterCriteria = '|' + "1129" + "=" + '1' + '|' + "1138" + "=" + l_strKey + '|' + "1139" + "=" + lvw[0].Row[COLUMN_NAME_ISIN_NO].ToString().Trim() + '|';
                        m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                    }
                }
                // The request is sent only when the BSE CORPORATE BONDS branch filled it.
                if (strInstrumenttype != "CORPORATE BONDS" || lvw.Count <= 0)
                    return;
                // RaiseBaseEvent receives the data set by ref and fills it with the reply. Only
                // its first table is passed on.
                RaiseBaseEvent(this, m_stRequestStructure, ref ldsCorpBondDetail);
                if (ldsCorpBondDetail != null)
                {
                    if (ldsCorpBondDetail.Tables.Count > 0)
                    {
                        ldtCorpBondDetail = ldsCorpBondDetail.Tables[0];
                        // h is called only when it is set. Because lvw.Count was checked before
                        // the request, the list here always holds the nine values in the order
                        // noted on each line.
                        if (h != null)
                        {
                            ArrayList arrlist = new ArrayList();
                            if (lvw.Count > 0)
                            {
                                arrlist.Add(lvw[0].Row["sInstrumentShortDescription"].ToString().Trim());//--[1]
                                arrlist.Add(l_strKey); //--[2]
                                arrlist.Add(lvw[0].Row[COLUMN_NAME_FACE_VALUE].ToString().Trim()); //--[3]
                                arrlist.Add(lvw[0].Row[COLUMN_NAME_RATING].ToString().Trim()); //--[4]
                                arrlist.Add(lvw[0].Row["nCouponRate"].ToString().Trim()); //--[5]
                                arrlist.Add(lvw[0].Row["sMaturityDateValue"].ToString().Trim()); //--[6]
                                arrlist.Add(lvw[0].Row[COLUMN_NAME_ISIN_NO].ToString().Trim()); //--[7]
                                arrlist.Add(lvw[0].Row["nLastTradedPrice"].ToString().Trim());//--[8]
                                arrlist.Add(lvw[0].Row["nTradedVolume"].ToString().Trim());//--[9]
                            }

                            h(l_nSegmentId, ldtCorpBondDetail, arrlist);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //attach exception to the log file
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_dgvGridView_CellClick()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Applies only for NSE with WDM once both issuer combos have left " -SELECT- ". It shows
        /// the WDM panel and forms the request before it stores the issuer and sector choices in
        /// m_stFilterCriteria.
        /// </summary>
        private void m_ButtonApplyNSEWDM_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxExchange.Text == "NSE" && m_TPComboBoxInstrumentType.Text == "WDM")
                {
                    if (m_TPComboBoxIssuerName.Text != " -SELECT- " && m_TPComboBoxIssuerType.Text != " -SELECT- ")
                    {
                        m_PanelNSEWDM.Visible = true;
                        FormAndProcessRequestForNSEWDM(false);
                        m_stFilterCriteria.m_strIssuerName = m_TPComboBoxIssuerName.Text;
                        m_stFilterCriteria.m_strIssuerType = m_TPComboBoxIssuerType.Text;
                        // A non-numeric sector value throws after the request was already formed,
                        // and the catch block logs it.
                        if (m_TPSectorComboBox.SelectedValue != null)
                            m_stFilterCriteria.m_nSectorCode = System.Convert.ToInt32(m_TPSectorComboBox.SelectedValue.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ButtonApplyNSEWDM_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the issuer-type combo for the chosen issuer name: every distinct type from
        /// m_objDataSetIssuerType for "ALL", or the types of the matching m_objDataSetNSEWDM rows
        /// for a named issuer.
        /// </summary>
        private void m_TPComboBoxIssuerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxIssuerName.Text == "ALL")
                {
                    m_stFilterCriteria.m_strIssuerName = "ALL";
                    m_TPComboBoxIssuerType.Items.Clear();
                    if (m_objDataSetIssuerType != null)
                    {
                        if (m_objDataSetIssuerType.Tables.Count > 0)
                        {
                            if (m_objDataSetIssuerType.Tables[0].Rows.Count > 0)
                            {
                                for (int l_nIndex = 0; l_nIndex < m_objDataSetIssuerType.Tables[0].Rows.Count; l_nIndex++)
                                {
                                    // The Contains check drops duplicate types, so each type is
                                    // listed once. These values are not trimmed, unlike those in
                                    // the named-issuer branch.
                                    if (!m_TPComboBoxIssuerType.Items.Contains(m_objDataSetIssuerType.Tables[0].Rows[l_nIndex]["sIssuerType"].ToString()))
                                        m_TPComboBoxIssuerType.Items.Add(m_objDataSetIssuerType.Tables[0].Rows[l_nIndex]["sIssuerType"].ToString());
                                }
                            }
                        }
                    }
                    
                    m_TPComboBoxIssuerType.Items.Insert(0, "ALL");

                    // Sorted is turned on before index 0 is selected, so the first item in sorted
                    // order is selected.
                    m_TPComboBoxIssuerType.Sorted = true;
                    m_TPComboBoxIssuerType.SelectedIndex = 0;
                }
                else
                {
                    m_TPComboBoxIssuerType.Items.Clear();
                    m_TPComboBoxIssuerType.Items.Insert(0, "ALL");
                    if (m_TPComboBoxIssuerName.Items.Count > 0 && m_TPComboBoxIssuerName.Text != "ALL")
                    {
                        string l_strIssuerName = m_TPComboBoxIssuerName.Text.Trim();
                        
                        if (m_objDataSetNSEWDM != null)
                        {
                            if (m_objDataSetNSEWDM.Tables.Count > 0)
                            {
                                if (m_objDataSetNSEWDM.Tables[0].Rows.Count > 0)
                                {
                                    DataView lui = m_objDataSetNSEWDM.Tables[0].DefaultView;
                                    // Single quotes in the issuer name are doubled for the filter
                                    // expression, so A'B is matched as 'A''B'.
                                    lui.RowFilter = "\x0073" + "\x0049" + "\x0073" + "\x0073" + "\x0075" + "\x0065" + "\x0072" + "\x004e" + "\x0061" + "\x006d" + "\x0065" + " ='" + l_strIssuerName.Replace("'", "''") + "'";
                                    if (lui.Count > 0)
                                    {
                                        for (int l_nIndex = 0; l_nIndex < lui.Count; l_nIndex++)
                                        {
                                            if (!m_TPComboBoxIssuerType.Items.Contains(lui[l_nIndex]["sIssuerType"].ToString().Trim()))
                                                m_TPComboBoxIssuerType.Items.Add(lui[l_nIndex]["sIssuerType"].ToString().Trim());
                                        }
                                    }
                                }
                            }
                        }
                        
                        // The remembered IssuerType is reselected when the rebuilt list contains
                        // it, otherwise the first item after sorting is selected.
                        if (IssuerType != null && IssuerType != "")
                        {
                            if (m_TPComboBoxIssuerType.Items.Contains(IssuerType))
                                m_TPComboBoxIssuerType.Text = IssuerType;
                            else
                            {
                                m_TPComboBoxIssuerType.Sorted = true;
                                m_TPComboBoxIssuerType.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            m_TPComboBoxIssuerType.Sorted = true;
                            m_TPComboBoxIssuerType.SelectedIndex = 0;
                        }

                        // For a named issuer the name is stored only after the type combo is
                        // rebuilt.
                        m_stFilterCriteria.m_strIssuerName = m_TPComboBoxIssuerName.Text;

                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_TPComboBoxIssuerName_SelectedIndexChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Only records the issuer type; no request is formed until Apply is clicked.
        /// </summary>
        private void m_TPComboBoxIssuerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strIssuerType = m_TPComboBoxIssuerType.Text;
        }
    }
}
