/*
 * Copies the pricer's result, cash-flow and curve grids onto one Excel worksheet, checks the deal
 * fields before opening the amortization dialog, keeps the paying exchange rate in step with the
 * receiving one for IRS deals, turns a leg rate label into a code, and lays out the receiving and
 * paying panels side by side. The Excel export moves down the sheet section by section with one
 * running row counter, so each block starts where the previous block ended. The resize handler and
 * the tab-change handler use the same split-in-half layout arithmetic. Dispose releases the
 * designer component container and then hands off to the base form.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Timers;
using TickerPlant_Common;
using System.Drawing;
using TickerPlant_Global;
using TickerPlant_DerivativePricer;
using ZedGraph;
using FennoRel;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;



namespace TickerPlant_UI
{
    public partial class FrmDerivativePricer :frmUIBaseAsync
    {
        #region Exporting data to Excel
        /// <summary>
        /// This menu entry passes all five grids and sets both flags to true, so an export from
        /// here always includes the cash-flow and curve sections.
        /// </summary>
        void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenExcel("Tools >> Calculators >> Derivative Pricer", m_dgvGridView, m_dgvGridViewReceivingCashFlow, m_dgvGridViewPayingCashFlow, m_dgvGridViewReceivingCurve, m_dgvGridViewPayingCurve,true,true);
        }

        /// <summary>
        /// Writes each grid as a header row of visible column titles followed by one sheet row per
        /// grid row. rowCnt is the current sheet row, and rowIdx is the 1-based sheet column even
        /// though its name says row. Hidden grid columns are skipped and the following columns move
        /// left to fill the gap. For example, if grid columns A and C are visible and B is hidden,
        /// C lands in sheet column 2.
        /// </summary>
        void OpenExcel(String f_strTitle, DataGridView f_dgvGridView, DataGridView f_dgvGridViewReceivingCashFlow, DataGridView f_dgvGridViewPayingCashFlow, DataGridView f_dgvGridViewReceivingCurve, DataGridView f_dgvGridViewPayingCurve, bool f_bIsCashFlowGridViewAvailable, bool f_bIsCurveGridViewAvailable)
        {
            try
            {
                // GetExcelWorkSheet fills m_objWorkSheet through the ref argument. When it returns
                // -1, the method leaves before touching any cell.
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }

                // The whole sheet gets its base font, white fill, black text and gray borders
                // first, so the row colours set later override these defaults only for the header
                // and label rows.
                m_objWorkSheet.Cells.Font.Name = "Verdana";
                m_objWorkSheet.Cells.Font.Size = 8;
                m_objWorkSheet.Cells.Interior.Color = ColorTranslator.ToOle(Color.White);
                m_objWorkSheet.Cells.Font.Color = ColorTranslator.ToOle(Color.Black);
                m_objWorkSheet.Cells.Borders.Color = ColorTranslator.ToOle(Color.Gray);

                // The sheet name is built from the hour, minute, second and millisecond, each
                // zero-padded to a fixed width. At 9:05:07.040 it becomes "090507040".
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = f_strTitle;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

                // The title goes in row 1 and row 2 stays empty, which is why the counter starts
                // at 3: the main grid's header row is sheet row 3.
                int colIdx = 0;
                int rowIdx = 1;
                int rowCnt = 3;
                int gridRowIdx = 0;

                // This first pass writes only header texts. Each header cell is given a width of
                // 20, and rowIdx moves only on visible columns.
                for (colIdx = 0; colIdx < f_dgvGridView.Columns.Count; colIdx++)
                {
                    if (f_dgvGridView.Columns[colIdx].Visible == true)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = f_dgvGridView.Columns[colIdx].HeaderText;
                        ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                        ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                        rowIdx++;
                    }
                }
                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                // Data starts on the row after the header. With a two-row main grid, data fills
                // rows 4 and 5 and rowCnt ends at 6.
                rowCnt++;
                // Each grid row restarts at sheet column 1. Convert.ToString turns a null cell
                // value into an empty string, and every value is written as text, numbers
                // included.
                for (gridRowIdx = 0; gridRowIdx < f_dgvGridView.Rows.Count; gridRowIdx++)
                {
                    rowIdx = 1;
                    for (colIdx = 0; colIdx < f_dgvGridView.Columns.Count; colIdx++)
                    {
                        if (f_dgvGridView.Columns[colIdx].Visible == true)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = Convert.ToString(f_dgvGridView.Rows[gridRowIdx].Cells[colIdx].Value);
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                            rowIdx++;
                        }
                    }
                    rowCnt++;
                }
                rowCnt++;

                #region Receiving & Paying CashFlows
                if (f_bIsCashFlowGridViewAvailable)
                {
                    rowCnt = rowCnt + 1;
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).Value2 = "Receiving";
                    rowCnt = rowCnt + 2;
                    rowIdx = 1;
                    // The receiving cash-flow header and rows follow the same visible-column
                    // packing as the main grid. Both section headers are tinted light yellow with
                    // red text.
                    for (colIdx = 0; colIdx < f_dgvGridViewReceivingCashFlow.Columns.Count; colIdx++)
                    {
                        if (f_dgvGridViewReceivingCashFlow.Columns[colIdx].Visible == true)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = f_dgvGridViewReceivingCashFlow.Columns[colIdx].HeaderText;
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                            rowIdx++;
                        }
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    rowCnt++;
                    for (gridRowIdx = 0; gridRowIdx < f_dgvGridViewReceivingCashFlow.Rows.Count; gridRowIdx++)
                    {
                        rowIdx = 1;
                        for (colIdx = 0; colIdx < f_dgvGridViewReceivingCashFlow.Columns.Count; colIdx++)
                        {
                            if (f_dgvGridViewReceivingCashFlow.Columns[colIdx].Visible == true)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = Convert.ToString(f_dgvGridViewReceivingCashFlow.Rows[gridRowIdx].Cells[colIdx].Value);
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                                rowIdx++;
                            }
                        }
                        rowCnt++;
                    }

                    // Puts one empty row between the last receiving cash-flow row and the "Paying"
                    // label. The label and its header again sit two rows apart.
                    rowCnt = rowCnt + 1;
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).Value2 = "Paying";
                    rowCnt = rowCnt + 2;
                    rowIdx = 1;
                    // The paying cash-flow grid is written the same way and starts at column 1.
                    // Its columns line up with the receiving block only if both grids show the
                    // same visible columns.
                    for (colIdx = 0; colIdx < f_dgvGridViewPayingCashFlow.Columns.Count; colIdx++)
                    {
                        if (f_dgvGridViewPayingCashFlow.Columns[colIdx].Visible == true)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = f_dgvGridViewPayingCashFlow.Columns[colIdx].HeaderText;
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                            rowIdx++;
                        }
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    rowCnt++;
                    for (gridRowIdx = 0; gridRowIdx < f_dgvGridViewPayingCashFlow.Rows.Count; gridRowIdx++)
                    {
                        rowIdx = 1;
                        for (colIdx = 0; colIdx < f_dgvGridViewPayingCashFlow.Columns.Count; colIdx++)
                        {
                            if (f_dgvGridViewPayingCashFlow.Columns[colIdx].Visible == true)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = Convert.ToString(f_dgvGridViewPayingCashFlow.Rows[gridRowIdx].Cells[colIdx].Value);
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                                rowIdx++;
                            }
                        }
                        rowCnt++;
                    }
                }
                #endregion
                // Adds another spacer row whether or not the cash-flow block was written, so the
                // curve section always begins at least one row further down.
                rowCnt = rowCnt + 1;

                #region Receiving & Paying Curves
                // The curve flag controls only the receiving curve block here. The paying curve
                // label further down depends on DealType instead.
                if (f_bIsCurveGridViewAvailable)
                {
                    rowCnt = rowCnt + 1;
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    // For an IRS deal, one label covers both legs and only the receiving curve
                    // grid is written. Every other deal type gets "Receiving" here and a separate
                    // "Paying" section below.
                    if (DealType == "IRS")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).Value2 = "Receiving & Paying";
                    }
                    else
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).Value2 = "Receiving";
                    }
                    rowCnt = rowCnt + 2;
                    rowIdx = 1;
                    // Writes the receiving curve grid's visible headers and then its rows, using
                    // the same column packing and width of 20 as the sections above.
                    for (colIdx = 0; colIdx < f_dgvGridViewReceivingCurve.Columns.Count; colIdx++)
                    {
                        if (f_dgvGridViewReceivingCurve.Columns[colIdx].Visible == true)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = f_dgvGridViewReceivingCurve.Columns[colIdx].HeaderText;
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                            ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                            rowIdx++;
                        }
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    rowCnt++;
                    for (gridRowIdx = 0; gridRowIdx < f_dgvGridViewReceivingCurve.Rows.Count; gridRowIdx++)
                    {
                        rowIdx = 1;
                        for (colIdx = 0; colIdx < f_dgvGridViewReceivingCurve.Columns.Count; colIdx++)
                        {
                            if (f_dgvGridViewReceivingCurve.Columns[colIdx].Visible == true)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = Convert.ToString(f_dgvGridViewReceivingCurve.Rows[gridRowIdx].Cells[colIdx].Value);
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                                rowIdx++;
                            }
                        }
                        rowCnt++;
                    }
                }
                #endregion

                #region :Paying Curve
                if (DealType != "IRS")
                {
                    rowCnt = rowCnt + 1;
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).Value2 = "Paying";
                    rowCnt = rowCnt + 2;
                    if (f_bIsCurveGridViewAvailable)
                    {
                        rowIdx = 1;
                        // The paying curve grid uses the same header-then-rows layout, starting at
                        // the row the label gap leaves.
                        for (colIdx = 0; colIdx < f_dgvGridViewPayingCurve.Columns.Count; colIdx++)
                        {
                            if (f_dgvGridViewPayingCurve.Columns[colIdx].Visible == true)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = f_dgvGridViewPayingCurve.Columns[colIdx].HeaderText;
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                                ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                                rowIdx++;
                            }
                        }
                        ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                        ((Excel.Range)m_objWorkSheet.Cells[rowCnt, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                        rowCnt++;
                        for (gridRowIdx = 0; gridRowIdx < f_dgvGridViewPayingCurve.Rows.Count; gridRowIdx++)
                        {
                            rowIdx = 1;
                            for (colIdx = 0; colIdx < f_dgvGridViewPayingCurve.Columns.Count; colIdx++)
                            {
                                if (f_dgvGridViewPayingCurve.Columns[colIdx].Visible == true)
                                {
                                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Value2 = Convert.ToString(f_dgvGridViewPayingCurve.Rows[gridRowIdx].Cells[colIdx].Value);
                                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).ColumnWidth = 20;
                                    ((Excel.Range)m_objWorkSheet.Cells[rowCnt, rowIdx]).Font.Bold = false;
                                    rowIdx++;
                                }
                            }
                            rowCnt++;
                        }
                    }
                }
                #endregion

                #region Write version number
                // After the last loop, rowCnt already points to the first unused row. Writing at
                // rowCnt + 2 and rowCnt + 3 therefore leaves two empty rows before the fixed
                // version text and the fixed label line.
                String version = "Version  9.0.1.0";
                ((Excel.Range)m_objWorkSheet.Cells[rowCnt + 2, 1]).Value2 = version;
                ((Excel.Range)m_objWorkSheet.Cells[rowCnt + 3, 1]).Value2 = "LorvaDex Ltd";
                #endregion
            }
            catch (Exception objException)
            {
                // A failure at any step, including a COM call to Excel, stops the export at that
                // point and is only logged with the method name. Rows written before the failure
                // stay on the sheet.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER, "OpenExcel()", objException.Message,
                                    51);
            }
        }
        #endregion

        #region Amortization Click
        /// <summary>
        /// Checks the deal inputs and then opens the amortization dialog modally. An invalid field
        /// shows a warning and returns before the dialog is prepared.
        /// </summary>
        private void m_btnAmotization_Click(object sender, EventArgs e)
        {
            try
            {
                // The blank checks run in a fixed order: deal ID, then maturity date, then
                // reference date. Only the first blank field is reported, and its return stops the
                // others from being checked.
                if (m_txtDealID.Text == "" ||
                    m_txtMaturityDate.Text == "" || m_txtRefDate.Text == "")
                {
                    if (m_txtDealID.Text == "")
                    {
                        CTopMostMessageBox.Show("Deal Id cannot be blank",
                                "Derivative Pricer", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        return;
                    }
                    if (m_txtMaturityDate.Text == "")
                    {
                        CTopMostMessageBox.Show("Maturity Date cannot be blank",
                                "Derivative Pricer", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        return;
                    }
                    if (m_txtRefDate.Text == "")
                    {
                        CTopMostMessageBox.Show("Reference Date cannot be blank",
                                "Derivative Pricer", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    if (m_txtDealID.Text != null || m_txtDealID.Text != "")
                    {
                        m_strDealID = m_txtDealID.Text;

                    }
                    // A blank receiving notional counts as 0. Non-empty text is parsed with
                    // double.TryParse, which follows the current culture's number format, so
                    // "1,000.5" is accepted only where the comma is the group separator.
                    if (m_txtReceivingNotionalAmt.Text == "")
                    {
                        m_nReceivingNotionalPrincipalAmt = 0;
                    }
                    else
                    {
                        double nAmt;
                        if (!double.TryParse(m_txtReceivingNotionalAmt.Text, out nAmt))
                        {
                            CTopMostMessageBox.Show("Receiving Notional Amount is not a valid number",
                                    "Derivative Pricer", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            return;
                        }
                        // The parsed amount is stored in a field only after a successful parse. A
                        // rejected value returns with the previous field value unchanged.
                        m_nReceivingNotionalPrincipalAmt = nAmt;
                    }
                    // The paying notional follows the same rules: blank means 0, and non-numeric
                    // text stops with its own warning before the dialog opens.
                    if (m_txtPayingNotionalAmt.Text == "")
                    {
                        m_nPayingNotionalPrincipalAmt = 0;
                    }
                    else
                    {
                        double nAmt;
                        if (!double.TryParse(m_txtPayingNotionalAmt.Text, out nAmt))
                        {
                            CTopMostMessageBox.Show("Paying Notional Amount is not a valid number",
                                    "Derivative Pricer", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            return;
                        }
                        m_nPayingNotionalPrincipalAmt = nAmt;
                    }
                    // The dates passed here come from the m_dtobjRefDate and m_dtobjMaturityDate
                    // fields, not from the text boxes checked above. Those text boxes only have to
                    // be non-blank.
                    frm_Amortization.ShowDerivativePricer_Amortization(m_dtobjRefDate, m_strDealID, m_nReceivingNotionalPrincipalAmt, m_nPayingNotionalPrincipalAmt, m_dtobjMaturityDate);
                    // ShowDialog blocks until the amortization form closes, so its data must be
                    // set by the previous call before it is shown. The same frm_Amortization
                    // instance is reused on every click.
                    frm_Amortization.ShowDialog();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER, " m_btnAmotization_Click()", objException.Message,
                            51);
            }
        }
        #endregion
        /// <summary>
        /// For an IRS deal, the paying exchange rate copies the receiving rate. An empty receiving
        /// rate clears the paying one. Non-numeric receiving text returns without touching the
        /// paying box, and other deal types are not affected at all.
        /// </summary>
        private void m_txtReceivingCurrExchRate_Leave(object sender, EventArgs e)
        {
            if (DealType == "IRS")
            {
                if (!string.IsNullOrEmpty(m_txtReceivingCurrExchRate.Text))
                {
                    double nPayngCurr = 0;
                    double nReceiveingCurr;
                    if (!double.TryParse(m_txtReceivingCurrExchRate.Text, out nReceiveingCurr))
                        return;
                    if (!string.IsNullOrEmpty(m_txtPayingCurrExchRate.Text))
                    {
                        // If the paying text does not parse, TryParse sets nPayngCurr to 0, so it
                        // counts as different unless the receiving rate is also 0. For example,
                        // receiving "1.25" with paying "1.3" or "abc" makes the paying box read
                        // "1.25".
                        double.TryParse(m_txtPayingCurrExchRate.Text, out nPayngCurr);
                    }
                    // The receiving text itself is copied, not the parsed number, so the paying
                    // box shows exactly what was typed, such as "1.250". Rates that are already
                    // equal are left alone.
                    if (nPayngCurr != nReceiveingCurr)
                        m_txtPayingCurrExchRate.Text = m_txtReceivingCurrExchRate.Text;
                }
                else
                {
                    m_txtPayingCurrExchRate.Text = "";
                }
            }
        }

        /// <summary>
        /// Maps "Fixed" to 0 and "Float" to 1. The comparison is case-sensitive, so any other text,
        /// including "float" or null, falls through to the default 0, the same as "Fixed".
        /// </summary>
        int SetLegRateCode(String f_sLegRateCode)
        {
            int legRateCode = 0;
            switch (f_sLegRateCode)
            {
                case "Fixed":
                    legRateCode = 0;
                    break;
                case "Float":
                    legRateCode = 1;
                    break;
            }
            return legRateCode;
        }

        #region Resize Variables
        /// <summary>
        /// Splits each tab's width evenly between its receiving and paying group boxes using
        /// integer division. A width of 801 gives two boxes of 400, and the leftover pixel stays
        /// unused at the right edge.
        /// </summary>
        private void FrmDerivativePricer_Resize(object sender, EventArgs e)
        {
            try
            {
                m_GrpBoxReceiving.Width = m_tbcCashFlow.Width / 2;
                m_GrpBoxPaying.Width = m_tbcCashFlow.Width / 2;
                m_GrpBoxReceiving.Height = m_tbcCashFlow.Height;
                m_GrpBoxPaying.Height = m_tbcCashFlow.Height;
                // The paying box starts where the receiving box ends and keeps its current
                // vertical position. The receiving width must be set before this line so the X
                // coordinate uses the new value.
                m_GrpBoxPaying.Location = new Point(m_GrpBoxReceiving.Width, m_GrpBoxPaying.Location.Y);
                //CurveTab            
                m_grpboxReceivingCurve.Width = m_tbcCurve.Width / 2;
                m_grpboxPayingCurve.Width = m_tbcCurve.Width / 2;
                m_grpboxReceivingCurve.Height = m_tbcCurve.Height;
                m_grpboxPayingCurve.Height = m_tbcCurve.Height;
                m_pnlRecevingCurve.Width = m_grpboxReceivingCurve.Width - 4;//To remove the border of the groupbox
                m_pnlPayingCurve.Width = m_grpboxPayingCurve.Width - 4;//To remove the border of the groupbox
                m_grpboxPayingCurve.Location = new Point(m_grpboxReceivingCurve.Width, m_grpboxPayingCurve.Location.Y);
                // Each curve panel's height is the group box height minus the height of panel3 or
                // panel4. Those two heights are never changed here; only their widths follow the
                // box width minus 10.
                m_pnlRecevingCurve.Height = m_grpboxReceivingCurve.Height - panel3.Height;
                m_pnlPayingCurve.Height = m_grpboxPayingCurve.Height - panel4.Height;
                panel3.Width = m_grpboxReceivingCurve.Width - 10;
                panel4.Width = m_grpboxPayingCurve.Width - 10;
            }
            catch (Exception objException)
            {
            }
        }
        #endregion

        #region m_tbcMarkrt_Value_SelectedIndexChanged
        /// <summary>
        /// Runs the same layout arithmetic as the resize handler, but only for the tab being shown:
        /// index 1 lays out the cash-flow boxes and index 2 the curve boxes. Any other index
        /// changes nothing. A change to the layout formulas has to be made in both handlers to keep
        /// them matching.
        /// </summary>
        private void m_tbcMarkrt_Value_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_tbcMarkrt_Value.SelectedIndex == 1)
                {
                    m_GrpBoxReceiving.Width = m_tbcCashFlow.Width / 2;
                    m_GrpBoxPaying.Width = m_tbcCashFlow.Width / 2;
                    m_GrpBoxReceiving.Height = m_tbcCashFlow.Height;
                    m_GrpBoxPaying.Height = m_tbcCashFlow.Height;
                    m_GrpBoxPaying.Location = new Point(m_GrpBoxReceiving.Width, m_GrpBoxPaying.Location.Y);
                }

                if (m_tbcMarkrt_Value.SelectedIndex == 2)
                {
                    m_grpboxReceivingCurve.Width = m_tbcCurve.Width / 2;
                    m_grpboxPayingCurve.Width = m_tbcCurve.Width / 2;
                    m_grpboxReceivingCurve.Height = m_tbcCurve.Height;
                    m_grpboxPayingCurve.Height = m_tbcCurve.Height;
                    m_pnlRecevingCurve.Width = m_grpboxReceivingCurve.Width - 4;//To remove the border of the groupbox
                    m_pnlPayingCurve.Width = m_grpboxPayingCurve.Width - 4;//To remove the border of the groupbox
                    m_grpboxPayingCurve.Location = new Point(m_grpboxReceivingCurve.Width, m_grpboxPayingCurve.Location.Y);
                    m_pnlRecevingCurve.Height = m_grpboxReceivingCurve.Height - panel3.Height;
                    m_pnlPayingCurve.Height = m_grpboxPayingCurve.Height - panel4.Height;
                    panel3.Width = m_grpboxReceivingCurve.Width - 10;
                    panel4.Width = m_grpboxPayingCurve.Width - 10;
                }
            }
            catch (Exception objException)
            {
              
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose with a container
            // present. base.Dispose runs in every case so the form's own resources are still
            // released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
