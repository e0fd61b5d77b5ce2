/*
 * Sets up the month-end forward-rate table for the selected currency and sends its broadcast
 * requests. It also turns left-button drags on the two grids into Excel RTD formula strings, and
 * runs the form's asynchronous processing step. SendCurrencyBcastRequest builds the column schema
 * only for four INR pairs and disables the month-rate selector for other pairs. It then calls
 * SendEventDelBCastRequestEvnt and FormAndProcessRequest. Both MouseMove handlers build "FWRC1" or
 * "FWRC2" keys from the currency and month-rate combo texts, wrap them in RTD calls and start a
 * drag. Every method here catches exceptions and only writes them to the error log.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Each call rebuilds the month-end table from scratch, so any columns and rows from an
        /// earlier currency are dropped.
        /// </summary>
        private void SendCurrencyBcastRequest()
        {
            try
            {
                // A new empty table is assigned for every currency; for pairs outside the list
                // below it keeps zero columns.
                m_dtUSDINRCOMPmonthEndDataTable = new DataTable();

                // Exact, case-sensitive text comparison; any other pair text goes to the else
                // branch.
                if (m_TPComboBoxCurrencyName.Text == "USDINR" || m_TPComboBoxCurrencyName.Text == "EURINR" ||
                        m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
                {

                    // Columns are added by name only, so each is typed as string, and the order of
                    // these calls sets the table's column order.
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_SR_NO);

                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_NBID_RATE); //BID
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_NASK_RATE); //ASK
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_BID_PERCENT);
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_ASK_PERCENT);

                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_SLAST_FORWARD_DATE); // Date

                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_FORWARD_BID); //BID
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_FORWARD_ASK); //ASK
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_MID);

                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_NOPEN); //OPEN
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_NHIGH_RATE); //HIGH
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_NLOW_RATE); //LOW
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_NCLOSERATE); //CLOSE

                    // "Source" is added as a literal name; the drag handlers test the same literal
                    // against grid header text to mark a static field.
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add("Source");
                    m_dtUSDINRCOMPmonthEndDataTable.Columns.Add(TERMINAL_COLUMN_TIMESTAMP);

                }
                else
                {
                    // For any other currency the month-rate selector is disabled; nothing in this
                    // method re-enables it when one of the four pairs is chosen later.
                    m_TPComboBoxMonthRates.Enabled = false;
                }

                // SendEventDelBCastRequestEvnt is skipped when there are no keys. FormAndProcessRequest still runs either
                // way.
                if (m_arrKeys.Count > 0)
                {
                    SendEventDelBCastRequestEvnt(m_arrKeys, 1);
                }
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                // Failures are only logged at level 3; the caller sees no exception, and
                // FormAndProcessRequest may not have run.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "SendCurrencyBcastRequest()", ex.Message, 3);
            }
        }

        /**********************************************************************************************
       *  Name        :   m_dgvGridView_MouseMove
       *  Description :   This function is used to implement the drag-drop functionality in Forward-rates
       *                  datagridview for the currency forward rates of PILLAR and MONTH.It will be done bu creating an Excel
       *                  drag-drop compatible RTD-Server string.
      ***********************************************************************************************/
        void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // This is a bitwise test, so the drag starts whenever the left button is held,
                // even if other buttons are also down.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    DataGridView.HitTestInfo hitTestInfo;
                    hitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    // Rejects header cells and hits outside the cells, which HitTest reports with
                    // negative indexes.
                    if (m_dgvGridView.Rows.Count > 0 && hitTestInfo.RowIndex >= 0 && hitTestInfo.RowIndex < m_dgvGridView.Rows.Count && hitTestInfo.ColumnIndex >= 0)
                    {
                        string strHiddenKey = "fe1031bf-094a-4ee1-8483-6c3b27398a47";// to enable it in excel
                        string strExcelCommunication = "";
                        string strExcelCompatibleRTDString = "";
                        string strKeyToBePassed = "";
                        int irequest = 0;
                        // The format flag inside each key is 1 for "True Decimal" and 0 for any
                        // other format text.
                        if (m_TPComboBoxFormat.Text == "True Decimal")
                        {
                            irequest = 1;
                        }
                        //generate excel RTD function 
                        if (CUIFunctions.UseTPExcelRTDUtil)
                        {
                            // A drag that starts on the symbol column exports the whole row: one
                            // RTD formula for each column except "Key", joined with ';'.
                            if (m_dgvGridView.Columns[hitTestInfo.ColumnIndex].Name == TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL)
                            {
                                for (int i = 0; i < m_dgvGridView.Columns.Count; i++)
                                {
                                    if (m_dgvGridView.Columns[i].Name != "Key")
                                    {
                                        //check for static fields

                                        if (m_dgvGridView.Columns[i].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_DESC ||
                                            m_dgvGridView.Columns[i].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE ||
                                            m_dgvGridView.Columns[i].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE ||
                                            m_dgvGridView.Columns[i].HeaderText == "Source" || m_dgvGridView.Columns[i].HeaderText == "Time")
                                        {
                                            // Static fields get an extra "S" segment. The row
                                            // index is appended to the header text with no
                                            // separator. For example, currency USDINR, month text
                                            // M, True Decimal, header "Source" and row 2 give
                                            // "FWRC1#USDINR#M#1#S#Source2".
                                            strKeyToBePassed = "FWRC1#" + m_TPComboBoxCurrencyName.Text + "#" + m_TPComboBoxMonthRates.Text + "#" + irequest + "#S#" + m_dgvGridView.Columns[i].HeaderText + hitTestInfo.RowIndex;
                                        }
                                        else
                                        {
                                            strKeyToBePassed = "FWRC1#" + m_TPComboBoxCurrencyName.Text + "#" + m_TPComboBoxMonthRates.Text + "#" + irequest + "#" + m_dgvGridView.Columns[i].HeaderText + hitTestInfo.RowIndex;
                                        }
                                        // The first formula gets no leading ';', so the joined
                                        // string has separators only between formulas.
                                        if (strExcelCompatibleRTDString == "")
                                        {
                                            strExcelCompatibleRTDString = @"=RTD(""TickerplantRTDServer"",," + "\"" + strKeyToBePassed + "\"" + ")";
                                        }
                                        else
                                        {
                                            strExcelCompatibleRTDString = strExcelCompatibleRTDString + @";=RTD(""TickerplantRTDServer"",," + "\"" + strKeyToBePassed + "\"" + ")";
                                        }
                                    }

                                }

                            }
                            else
                            {
                                // Any other column exports just the single cell under the cursor,
                                // using the same static and non-static key forms as the row case.
                                if (m_dgvGridView.Columns[hitTestInfo.ColumnIndex].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_DESC ||
                                    m_dgvGridView.Columns[hitTestInfo.ColumnIndex].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE ||
                                    m_dgvGridView.Columns[hitTestInfo.ColumnIndex].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE ||
                                    m_dgvGridView.Columns[hitTestInfo.ColumnIndex].HeaderText == "Source" || m_dgvGridView.Columns[hitTestInfo.ColumnIndex].HeaderText == "Time")
                                {
                                    strKeyToBePassed = "FWRC1#" + m_TPComboBoxCurrencyName.Text + "#" + m_TPComboBoxMonthRates.Text + "#" + irequest + "#S#" + m_dgvGridView.Columns[hitTestInfo.ColumnIndex].HeaderText + hitTestInfo.RowIndex;
                                }
                                else
                                {
                                    strKeyToBePassed = "FWRC1#" + m_TPComboBoxCurrencyName.Text + "#" + m_TPComboBoxMonthRates.Text + "#" + irequest + "#" + m_dgvGridView.Columns[hitTestInfo.ColumnIndex].HeaderText + hitTestInfo.RowIndex;
                                }
                                strExcelCompatibleRTDString = @"=RTD(""TickerplantRTDServer"",," + "\"" + strKeyToBePassed + "\"" + ")";
                            }

                            // The payload is laid out as "TEST;TEST;@@", then the formulas, then
                            // ';' and the fixed trailing key. Only this grid's payload carries the
                            // two TEST fields.
                            strExcelCommunication = "TEST;TEST;" + "@@" + strExcelCompatibleRTDString + ";" + strHiddenKey;
                            // Every double quote, including those inside the RTD call, becomes
                            // "||". For example, =RTD("TickerplantRTDServer",,"K") turns into
                            // =RTD(||TickerplantRTDServer||,,||K||).
                            strExcelCommunication = strExcelCommunication.Replace(@"""", @"||");

                            // The string is offered as the drag data with Move as the only allowed
                            // effect. WinForms DoDragDrop does not return until the drop completes
                            // or is cancelled.
                            DoDragDrop(strExcelCommunication, DragDropEffects.Move);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors while building the key or during the drag are only logged, so the
                // mouse-move event never throws.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridView_MouseMove()", ex.Message, 3);
            }
        }

        /**********************************************************************************************
      *  Name        :   m_dgvGridViewCalculator_MouseMove
      *  Description :   This function is used to implement the drag-drop functionality in Calculator-rates
      *                  datagridview.It will be done bu creating an Excel drag-drop compatible RTD-Server string.
      ***********************************************************************************************/
        void m_dgvGridViewCalculator_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    DataGridView.HitTestInfo hitTestInfo;
                    hitTestInfo = m_dgvGridViewCalculator.HitTest(e.X, e.Y);
                    // This needs at least two rows, and it excludes the last row and column 0. For
                    // example, with 5 rows only rows 0 to 3 can be dragged, from column 1 onward.
                    if (m_dgvGridViewCalculator.Rows.Count > 1 && hitTestInfo.RowIndex >= 0 && hitTestInfo.RowIndex < m_dgvGridViewCalculator.Rows.Count - 1 && hitTestInfo.ColumnIndex >= 1)
                    {
                        string strHiddenKey = "fe1031bf-094a-4ee1-8483-6c3b27398a47";// to enable it in excel
                        string strExcelCommunication = "";
                        string strExcelCompatibleRTDString = "";

                        if (CUIFunctions.UseTPExcelRTDUtil)
                        {
                            string strKeyToBePassed = "";
                            // Only the "Date" column is treated as static here and gets the "S"
                            // segment.
                            if (m_dgvGridViewCalculator.Columns[hitTestInfo.ColumnIndex].HeaderText == "Date")
                            {
                                // This key identifies the row by its Date cell value rather than
                                // by row index. Convert.ToString turns a null cell value into an
                                // empty string, leaving an empty segment.
                                strKeyToBePassed = "FWRC2#" + m_TPComboBoxCurrencyName.Text + "#" + Convert.ToString(m_dgvGridViewCalculator.Rows[hitTestInfo.RowIndex].Cells["Date"].Value) + "#" + m_TPComboBoxMonthRates.Text + "#S#" + m_dgvGridViewCalculator.Columns[hitTestInfo.ColumnIndex].HeaderText;
                            }
                            else
                            {
                                strKeyToBePassed = "FWRC2#" + m_TPComboBoxCurrencyName.Text + "#" + Convert.ToString(m_dgvGridViewCalculator.Rows[hitTestInfo.RowIndex].Cells["Date"].Value) + "#" + m_TPComboBoxMonthRates.Text + "#" + m_dgvGridViewCalculator.Columns[hitTestInfo.ColumnIndex].HeaderText;
                            }
                            strExcelCompatibleRTDString = @"=RTD(""TickerplantRTDServer"",," + "\"" + strKeyToBePassed + "\"" + ")";

                            // This grid sends one formula with no TEST prefix, followed by ';' and
                            // the fixed trailing key.
                            strExcelCommunication = "@@" + strExcelCompatibleRTDString + ";" + strHiddenKey;
                            strExcelCommunication = strExcelCommunication.Replace(@"""", @"||");

                            DoDragDrop(strExcelCommunication, DragDropEffects.Move);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logged under this handler's own name so the two grids' failures can be told
                // apart in the log.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewCalculator_MouseMove()", ex.Message, 3);
            }
        }

        /*****************************************************
        * Process the request
        ******************************************************/
        private readonly object m_objProcessFunctionLock = new object();

        /// <summary>
        /// Concurrent calls run one at a time, and each starts with a fresh, empty DataSet.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The lock is taken on a dedicated object that never changes. The field is then
            // replaced inside the lock.
            lock (m_objProcessFunctionLock)
            {
                m_objDataSet = new DataSet();

                // The form itself is passed as sender, and the field is passed by ref, so the
                // handler can replace the DataSet that m_objDataSet holds when the lock is
                // released.
                RaiseBaseEvent(this,   // Note 'this'
                                m_stRequestStructure,
                                ref m_objDataSet);
            }
        }
    }
}
