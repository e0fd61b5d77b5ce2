/*
 * Drives the forward-forward section of the forward rate calculator form, where each row pairs a
 * first date with a second date. AddRowsInForwardGrid fills a row's two combo cells, at columns 0
 * and 5, with tenor symbols chosen by the selected currency pair and rate mode, then adds Select
 * and the custom entry. A date can come from picking a symbol in a combo, which
 * m_objComboBox_SelectedIndexChanged looks up in m_objSymbolAndDateHashTable. It can also come
 * from clicking the cell next to a combo set to custom, where m_dgvGridViewForwards_CellClick
 * opens a calendar dialog. Both paths first store the row in m_nRowIndex and then call
 * FwdFwdCalculationOnDateSelect with request type 1 for the first date or 2 for the second. That
 * method checks the input and passes the date on to the pair-specific calculation method.
 */
using System;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_TPContentsNews;
using System.Drawing;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_CMOTSNews;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_DowJonesNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_NorviNor;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

namespace TickerPlant_UI
{
    ///<Class_Name>CFrmFWDRateCalculator</Class_Name>
    /// <summary>
    ///  This class is used by to create user interface (GUI) for showing FWD-FWD Calculation.
    /// </summary>
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Handles clicks on columns 1 and 6, the cells just right of the combo cells at 0 and 5,
        /// and opens the calendar only when that combo shows the custom entry. A fresh calendar
        /// form is created on every click, whatever the column, after the previous one is disposed.
        /// </summary>
        private void m_dgvGridViewForwards_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Disposing the previous calendar before replacing it keeps the form from holding
                // more than one calendar instance at a time.
                if (m_objCalender != null)
                {
                    m_objCalender.Dispose();
                }
                m_objCalender = new CFrmCalender();
                // A row index of -1 is the column header, so header clicks go no further.
                if (e.RowIndex > -1)
                {
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 6)
                    {
                        DataGridViewComboBoxCell objDataGridViewComboBoxCell1 =
                                    (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, e.RowIndex];
                        DataGridViewComboBoxCell objDataGridViewComboBoxCell2 =
                                    (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, e.RowIndex];
                        // Each clicked column is checked against the combo to its left: clicking
                        // column 1 reads the column 0 combo, and clicking column 6 reads the
                        // column 5 combo. Any other combo value leaves the click with no effect.
                        if ((e.ColumnIndex == 1 && Convert.ToString(objDataGridViewComboBoxCell1.Value) == TERMINAL_COLUMN_CUSTOM)
                            || (e.ColumnIndex == 6 && Convert.ToString(objDataGridViewComboBoxCell2.Value) == TERMINAL_COLUMN_CUSTOM))
                        {
                            m_objCalender.Focus();
                            m_objCalender.StartPosition = FormStartPosition.Manual;
                            m_objCalender.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                            // The dialog is shown only when the main rate grid has rows.
                            // FwdFwdCalculationOnDateSelect also refuses an empty main grid with a
                            // message.
                            if (m_dgvGridView.Rows.Count != 0)
                            {
                                m_objCalender.TopMost = true;
                                m_objCalender.ShowDialog();
                            }
                            // The code treats both static flags on frmUIBase being true as a
                            // picked date, and reads that date from CUIFunctions.CalenderDate.
                            if (frmUIBase.m_bCalenderDate && frmUIBase.m_bCalenderDateFrom)
                            {
                                System.DateTime objDateTime = Convert.ToDateTime(CUIFunctions.CalenderDate);
                                // The row must be stored before the call, because
                                // FwdFwdCalculationOnDateSelect reads the target row from
                                // m_nRowIndex rather than from a parameter.
                                m_nRowIndex = e.RowIndex;
                                // Column 1 maps to request type 1, the first date, and column 6
                                // maps to type 2, the second date. The outer check already limits
                                // the column to 1 or 6, so 0 is never passed.
                                int nRequesttype = 0;
                                if (e.ColumnIndex == 1)
                                {
                                    nRequesttype = 1;
                                }
                                else if (e.ColumnIndex == 6)
                                {
                                    nRequesttype = 2;
                                }
                                FwdFwdCalculationOnDateSelect(objDateTime, nRequesttype);
                                // Resetting both flags after use stops a later click, where no
                                // date is picked, from reusing this date.
                                frmUIBase.m_bCalenderDate = false;
                                frmUIBase.m_bCalenderDateFrom = false;
                            }
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // Exceptions are written to the calculator log at level 3 and not rethrown, so a
                // failed click leaves the form open.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewForwards_CellClick()", excep.Message, 3);
            }
        }

        /// <summary>
        /// The editing control is cast straight to ComboBox, so an editing control of another type
        /// throws here and is only logged. The last combo shown is kept in m_objComboBox, which
        /// other handlers read and reset.
        /// </summary>
        private void m_dgvGridViewForwards_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                m_objComboBox = (ComboBox)e.Control;
                // Removing the handler before adding it keeps exactly one subscription when the
                // grid shows the same editing control again, so one selection triggers one
                // calculation.
                m_objComboBox.SelectedIndexChanged -= new EventHandler(m_objComboBox_SelectedIndexChanged);
                m_objComboBox.SelectedIndexChanged += new EventHandler(m_objComboBox_SelectedIndexChanged);
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewForwards_EditingControlShowing()", excep.Message, 3);
            }
        }

        private void m_objComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The column comes from the grid's current cell and the row from the editing
                // control. The row is also stored in m_nRowIndex for
                // FwdFwdCalculationOnDateSelect.
                int nColumn = ((DataGridViewComboBoxEditingControl)(sender)).EditingControlDataGridView.CurrentCell.ColumnIndex;
                int nRow = ((DataGridViewComboBoxEditingControl)(sender)).EditingControlRowIndex;
                m_nRowIndex = nRow;
                // Column 0 is the first-date combo.
                if (nColumn == 0)
                {
                    // A real symbol is turned into a date through m_objSymbolAndDateHashTable. A
                    // symbol missing from the table does nothing. The custom entry also does
                    // nothing here, because its date comes from the calendar opened in CellClick.
                    if (m_objComboBox.Text != "Select" && m_objComboBox.Text != TERMINAL_COLUMN_CUSTOM)
                    {
                        if (m_objSymbolAndDateHashTable.ContainsKey(m_objComboBox.Text))
                        {
                            DateTime objDateTime = Convert.ToDateTime(m_objSymbolAndDateHashTable[m_objComboBox.Text]);
                            FwdFwdCalculationOnDateSelect(objDateTime, 1);
                        }
                    }
                    else if (m_objComboBox.Text == "Select")
                    {
                        // Choosing Select on the first date clears the whole row, including the
                        // second date and all results. It also resets the second combo to Select,
                        // since a second date is only valid against a first date.
                        DataGridViewComboBoxCell objDataGridViewComboBoxCell2 =
                                  (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, nRow];
                        m_dgvGridViewForwards.Rows[nRow].Cells["BaseDate"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FF1OutrightBid"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FF1OutrightAsk"].Value = "";

                        m_dgvGridViewForwards.Rows[nRow].Cells["ForwardDate"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FF2OutrightBid"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FF2OutrightAsk"].Value = "";

                        m_dgvGridViewForwards.Rows[nRow].Cells["DaysColumn"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFBid"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFAsk"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFOutrightBid"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFOutrightAsk"].Value = "";
                        objDataGridViewComboBoxCell2.Value = "Select";
                    }
                }
                else if (nColumn == 5)
                {
                    if (m_objComboBox.Text != "Select" && m_objComboBox.Text != TERMINAL_COLUMN_CUSTOM)
                    {
                        if (m_objSymbolAndDateHashTable.ContainsKey(m_objComboBox.Text))
                        {
                            DateTime objDateTime = Convert.ToDateTime(m_objSymbolAndDateHashTable[m_objComboBox.Text]);
                            FwdFwdCalculationOnDateSelect(objDateTime, 2);
                        }
                    }
                    else if (m_objComboBox.Text == "Select")
                    {
                        // Choosing Select here clears only the second-date outrights, the day
                        // count and the forward results. BaseDate and the first outrights stay in
                        // place.
                        m_dgvGridViewForwards.Rows[nRow].Cells["ForwardDate"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FF2OutrightBid"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FF2OutrightAsk"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["DaysColumn"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFBid"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFAsk"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFOutrightBid"].Value = "";
                        m_dgvGridViewForwards.Rows[nRow].Cells["FFOutrightAsk"].Value = "";
                    }
                }
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                "m_objComboBox_SelectedIndexChanged()",
                excep.Message,
                3);
            }
        }

        /// <summary>
        /// Checks the row and the date, then sends the date to the calculation method for the
        /// selected pair. The target row is taken from m_nRowIndex, which both callers set first.
        /// </summary>
        private void FwdFwdCalculationOnDateSelect(DateTime f_objDateTime, int f_nRequesttype)
        {
            try
            {
                // A row index of exactly 12 is refused with a message, and nothing is calculated.
                if (m_nRowIndex == 12)
                {
                    CTopMostMessageBox.Show("Max limit Exceeding.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The main grid must have rows, and its first row must hold non-empty bid and ask
                // rates. Otherwise the user sees Data Not Available and no calculation runs.
                if (m_dgvGridView.Rows.Count != 0)
                {
                    if (m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" &&
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                    {
                        // A second date needs a first date already in the row and must fall
                        // strictly after it. Only the date part is compared, ignoring time of day.
                        // For example, with a base date of 10 Mar, picking 10 Mar compares as 0
                        // and is rejected, while picking 11 Mar compares as 1 and proceeds. When
                        // rejected, the editing combo text is set back to Select.
                        if (f_nRequesttype == 2)
                        {
                            if (Convert.ToString(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["BaseDate"].Value) == "")
                            {
                                CTopMostMessageBox.Show("Forward Date1 should be selected.", "Ticker MVT™",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                m_objComboBox.Text = "Select";
                                return;
                            }
                            DateTime objDateTime = Convert.ToDateTime(m_dgvGridViewForwards.Rows[m_nRowIndex].Cells["BaseDate"].Value);
                            if (DateTime.Compare(f_objDateTime.Date, objDateTime.Date) <= 0)
                            {
                                CTopMostMessageBox.Show("Selected date is not a valid Forward Date2", "Ticker MVT™",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                m_objComboBox.Text = "Select";
                                return;
                            }
                        }
                        // The USDINR case and the listed pairs behave the same way. Month Wise
                        // Rates sends the date to CalculateFwdRateInForex and Month End Rates to
                        // CalculateFwdRateInTPContributor. Any other mode text does nothing.
                        // NDFINR always goes to CalculateFwdRateTullet whatever the mode, and an
                        // unlisted pair is silently ignored.
                        switch (m_TPComboBoxCurrencyName.Text)
                        {
                            case "USDINR":
                                if (m_TPComboBoxMonthRates.Text == "Month Wise Rates")
                                {
                                    CalculateFwdRateInForex(f_objDateTime, f_nRequesttype);
                                }
                                else if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                                {
                                    CalculateFwdRateInTPContributor(f_objDateTime, f_nRequesttype);
                                }
                                break;
                            case "EURUSD":
                            case "AUDUSD":
                            case "GBPUSD":
                            case "USDCHF":
                            case "USDCAD":
                            case "USDJPY":
                            case "EURINR":
                            case "JPYINR":
                            case "GBPINR":
                            case "AUDINR":
                            case "CHFINR":
                            case "NZDUSD":
                            case "NZDINR":
                            case "SGDINR":
                            case "NOKINR":
                            case "USDSGD":
                            case "USDNOK":
                            case "USDMYR":
                            case "CADINR":
                            case "THBINR":
                            case "ZARINR":
                            case "AEDINR":
                            case "CNYINR":
                            case "USDZAR":
                            case "USDPLN":
                            case "USDSEK":
                            case "AEDUSD":

                                if (m_TPComboBoxMonthRates.Text == "Month Wise Rates")
                                {
                                    CalculateFwdRateInForex(f_objDateTime, f_nRequesttype);
                                }
                                else if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                                {
                                    CalculateFwdRateInTPContributor(f_objDateTime, f_nRequesttype);
                                }
                                break;
                            case "NDFINR":
                                CalculateFwdRateTullet(f_objDateTime, f_nRequesttype);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™",
                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Data Not Available", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                        "FillGridByWebService()",
                        excep.Message,
                        3);
            }
        }

        /// <summary>
        /// Rebuilds the choice lists of the two combo cells, at columns 0 and 5, in the given row.
        /// Both cells receive the same items and become editable.
        /// </summary>
        private void AddRowsInForwardGrid(int f_nRowNumber)
        {
            try
            {
                DataGridViewComboBoxCell objDataGridViewComboBoxCell =
                                new DataGridViewComboBoxCell();
                DataGridViewComboBoxCell objDataGridViewComboBoxCell1 =
                                new DataGridViewComboBoxCell();
                string strSymbol = "";

                // The row's existing grid cells are fetched and edited in place, so the new item
                // lists show in the grid without assigning the cells back.
                objDataGridViewComboBoxCell =
                                (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, f_nRowNumber];
                objDataGridViewComboBoxCell1 =
                                (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, f_nRowNumber];

                objDataGridViewComboBoxCell.ReadOnly = false;
                objDataGridViewComboBoxCell1.ReadOnly = false;

                // Clearing first and then adding Select makes Select the first item in every
                // rebuilt list.
                objDataGridViewComboBoxCell.Items.Clear();
                objDataGridViewComboBoxCell1.Items.Clear();
                objDataGridViewComboBoxCell.Items.Add("Select");
                objDataGridViewComboBoxCell1.Items.Add("Select");

                switch (m_TPComboBoxCurrencyName.Text)
                {
                    case "USDINR":
                        // USDINR lists are filled only when m_objDataSet holds more than four
                        // tables. Otherwise each list keeps only Select, and Value is not set.
                        if (m_objDataSet.Tables.Count > 4)
                        {
                            for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                            {
                                // Month-end symbols are the rows of Tables[1] whose nOrder is
                                // negative. Rows with a blank symbol are skipped. Because this
                                // loop also checks the mode, it adds nothing under Month Wise
                                // Rates.
                                if (Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["nOrder"]) < 0 && m_TPComboBoxMonthRates.Text == "Month End Rates")
                                {
                                    strSymbol = Convert.ToString(m_objDataSet.Tables[1].Rows[i]["sMonthSymbol"]);
                                    if (strSymbol.Trim() != "")
                                    {
                                        objDataGridViewComboBoxCell.Items.Add(strSymbol);
                                        objDataGridViewComboBoxCell1.Items.Add(strSymbol);
                                    }
                                }
                            }
                            // Under month-end rates, the custom entry is appended last and both
                            // cells start on Select.
                            if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                            {
                                objDataGridViewComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell.Value = "Select";
                                objDataGridViewComboBoxCell1.Value = "Select";
                            }
                            else if (m_TPComboBoxMonthRates.Text == "Month Wise Rates")
                            {
                                // Under month-wise rates, symbols come from m_objDataTableNew with
                                // the spot row left out. The custom entry is added even when that
                                // table is empty.
                                if (m_objDataTableNew.Rows.Count > 0)
                                {
                                    for (int i = 0; i < m_objDataTableNew.Rows.Count; i++)
                                    {
                                        strSymbol = Convert.ToString(m_objDataTableNew.Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL]);
                                        if (strSymbol != TERMINAL_SPOT)
                                        {
                                            objDataGridViewComboBoxCell.Items.Add(strSymbol);
                                            objDataGridViewComboBoxCell1.Items.Add(strSymbol);
                                        }
                                    }
                                }
                                objDataGridViewComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell.Value = "Select";
                                objDataGridViewComboBoxCell1.Value = "Select";
                            }
                        }
                        break;
                    case "EURUSD":
                    case "AUDUSD":
                    case "GBPUSD":
                    case "USDCHF":
                    case "USDCAD":
                    case "USDJPY":
                    case "EURINR":
                    case "JPYINR":
                    case "GBPINR":
                    case "AUDINR":
                    case "CHFINR":
                    case "NZDUSD":
                    case "NZDINR":
                    case "SGDINR":
                    case "NOKINR":
                    case "USDSGD":
                    case "USDNOK":
                    case "USDMYR":
                    case "CADINR":
                    case "THBINR":
                    case "ZARINR":
                    case "AEDINR":
                    case "CNYINR":
                    case "USDZAR":
                    case "USDPLN":
                    case "USDSEK":
                    case "NDFINR":
                    case "AEDUSD":
                        // For the other pairs, the month-end path uses the same Tables[1] filter
                        // as USDINR and again needs more than four tables. NDFINR is listed here,
                        // so it gets month-end or month-wise lists like the other pairs.
                        if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                        {
                            if (m_objDataSet.Tables.Count > 4)
                            {
                                for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                                {
                                    if (Convert.ToInt32(m_objDataSet.Tables[1].Rows[i]["nOrder"]) < 0 && m_TPComboBoxMonthRates.Text == "Month End Rates")
                                    {
                                        strSymbol = Convert.ToString(m_objDataSet.Tables[1].Rows[i]["sMonthSymbol"]);
                                        if (strSymbol.Trim() != "")
                                        {
                                            objDataGridViewComboBoxCell.Items.Add(strSymbol);
                                            objDataGridViewComboBoxCell1.Items.Add(strSymbol);
                                        }
                                    }
                                }
                                objDataGridViewComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell.Value = "Select";
                                objDataGridViewComboBoxCell1.Value = "Select";
                            }
                        }
                        else
                        {
                            // When m_objDataTableNew is empty, neither the custom entry nor the
                            // Select value is added, so the lists hold only Select.
                            if (m_objDataTableNew.Rows.Count > 0)
                            {
                                for (int i = 0; i < m_objDataTableNew.Rows.Count; i++)
                                {
                                    strSymbol = Convert.ToString(m_objDataTableNew.Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL]);
                                    // JPYINR, GBPINR and EURINR keep every non-spot tenor. All
                                    // other pairs also drop 2Y, 3Y, 4Y and 5Y. For example, a 3Y
                                    // symbol appears for EURINR but is skipped for USDJPY. Since
                                    // && binds tighter than ||, the unbracketed EURINR clause
                                    // groups the same way as the other two.
                                    if ((m_TPComboBoxCurrencyName.Text == "JPYINR" && strSymbol != TERMINAL_SPOT) ||
                                            (m_TPComboBoxCurrencyName.Text == "GBPINR" && strSymbol != TERMINAL_SPOT)
                                            || m_TPComboBoxCurrencyName.Text == "EURINR" && strSymbol != TERMINAL_SPOT)
                                    {
                                        objDataGridViewComboBoxCell.Items.Add(strSymbol);
                                        objDataGridViewComboBoxCell1.Items.Add(strSymbol);
                                    }
                                    else if (strSymbol != TERMINAL_SPOT && strSymbol != "2Y" && strSymbol != "3Y"
                                            && strSymbol != "4Y" && strSymbol != "5Y")
                                    {
                                        objDataGridViewComboBoxCell.Items.Add(strSymbol);
                                        objDataGridViewComboBoxCell1.Items.Add(strSymbol);
                                    }
                                }
                                // The custom entry always comes last, after the tenor symbols, and
                                // both cells start on Select.
                                objDataGridViewComboBoxCell.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell1.Items.Add(TERMINAL_COLUMN_CUSTOM);
                                objDataGridViewComboBoxCell.Value = "Select";
                                objDataGridViewComboBoxCell1.Value = "Select";
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception excep)
            {
                // Failures while building the lists are logged at level 3 and not rethrown, so a
                // row can be left only partly filled.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                        "FillGridByWebService()",
                        excep.Message,
                        3);
            }
        }
    }
}
