/*
 * Builds the export keys that link an Excel workbook to the option calculator grid, and handles
 * the form's menu, grid layout, date picker, option type and price-source events. GetExcelKeyArray
 * reads the '~'-separated entries in m_objArrLstKeyCollForWorkSpace in step with the grid rows. It
 * asks GetMsgCode for a per-segment code and series, then emits one key per visible column of each
 * row. Column width and order changes keep m_objColumnInfo in sync with the grid. The settlement
 * date picker and the FIMMDA/LIBOR rates fill the rate text boxes used by the calculation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// Contains method that are used to calculate option price for Call and put options
    /// </summary>

    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        #region Event Handlers

        /// <summary>
        /// Appends keys to the caller's list and never clears it. Entry index N is paired with grid
        /// row N, so the key collection and the grid rows must stay in the same order and count.
        /// Any exception stops the loop and is logged, leaving the keys already added in the list.
        /// </summary>
        private void GetExcelKeyArray(ref ArrayList f_objArrayListForExcelKeys)
        {
            try
            {
                if (m_objArrLstKeyCollForWorkSpace.Count > 0)
                {
                    for (var row = 0; row < m_objArrLstKeyCollForWorkSpace.Count; row++)
                    {
                        var strExcelKeyData = Convert.ToString(m_objArrLstKeyCollForWorkSpace[row]);
                        // Fields used: [1] the key passed to GetMsgCode, [2] the '|'-separated
                        // scrip detail, [3] the key description, [4] the calc spec, and [5], when
                        // present, a calc spec that replaces [4].
                        var strInfo = strExcelKeyData.Split(new[] { '~' });
                        var strNewKey = Convert.ToString(strInfo[1]);
                        var strActDesc = Convert.ToString(strInfo[2]);
                        var strEqKeyDesc = Convert.ToString(strInfo[3]);
                        var strDescription = Convert.ToString(m_dgvGridView.Rows[row].Cells["sDescription"].Value);
                        // Replaces the scrip detail text inside the key description with "OPRC".
                        var strAbbrDesc = strEqKeyDesc.Replace(strActDesc, "OPRC");
                        var strCalSpec = Convert.ToString(strInfo[4]);
                        if (strInfo.Length > 5)
                            strCalSpec = Convert.ToString(strInfo[5]);
                        // Brings the calc spec to a TRUE/FALSE prefix. "True|5" becomes "TRUE|5"
                        // and "1|5" becomes "TRUE|5". Any value with neither TRUE nor FALSE after
                        // this, such as "0|5", falls back to "FALSE|0".
                        if (strCalSpec.Contains("True"))
                            strCalSpec = strCalSpec.Replace("True", "TRUE");
                        else if (strCalSpec.StartsWith("1|"))
                            strCalSpec = "TRUE|" + strCalSpec.Substring(2);
                        if (!(strCalSpec.Contains("TRUE") || strCalSpec.Contains("FALSE")))
                            strCalSpec = "FALSE|0";
                        var strScripDetail = strActDesc.Split(new[] { '|' });
                        // The first two scrip detail fields must be integers (segment id,
                        // instrument type), otherwise Convert.ToInt32 throws and the whole export
                        // stops.
                        var iSegmentId = Convert.ToInt32(strScripDetail[0]);
                        var iInstrumenttype = Convert.ToInt32(strScripDetail[1]);
                        var iCommodityHash = 0;
                        int iMsgCode = 1;
                        //Assigned Messagecode as 1 in order to bring records correctly in grid for 
                        //COMCFUT & NSEIDX segments irrespective of whether they are Cash or Futures.
                        var strSeries = "EQ";
                        // GetMsgCode writes its code into iCommodityHash, so that is the number
                        // placed in the key. iMsgCode stays 1 for the scrip info part. Segments
                        // GetMsgCode does not handle leave the hash at 0 and the series at "EQ".
                        GetMsgCode(iSegmentId, iInstrumenttype, strNewKey, ref iCommodityHash, ref strSeries);
                        var strScripInfo = (iSegmentId).ToString() + "|" + (iInstrumenttype).ToString() + "|" +
                                           iMsgCode.ToString();
                        // Rebuilds the scrip detail with the message code inserted third.
                        // "4|2|X|Y" becomes "4|2|1|X|Y".
                        for (var nCounter = 2; nCounter < strScripDetail.Length; nCounter++)
                            strScripInfo = strScripInfo + "|" + strScripDetail[nCounter];
                        strExcelKeyData = strAbbrDesc + "|" + strSeries + "|" + strDescription + "|" +
                                          iCommodityHash.ToString() + "|" + strCalSpec + "|" + strScripInfo;
                        // Only the record part is switched to '#'. The "|row|column" suffix added
                        // below keeps its '|' separators, so a reader can split the cell position
                        // from the record.
                        strExcelKeyData = strExcelKeyData.Replace('|', '#');
                        for (var column = 0; column < m_dgvGridView.Columns.Count; column++)
                        {
                            if (m_dgvGridView.Columns[column].Visible)
                            {
                                var strColumnName = Convert.ToString(m_dgvGridView.Columns[column].HeaderText);

                                // Text columns get an extra "#S#" marker before the header name.
                                // Every other visible column gets just "#".
                                if (strColumnName == "Description" ||
                                    strColumnName == TERMINAL_COLUMN_DISPLAY_NAME_AIO ||
                                    strColumnName == TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE ||
                                    strColumnName == TERMINAL_COLUMN_DISPLAY_NAME_EXPDATE ||
                                    strColumnName == TERMINAL_COLUMN_DISPLAY_NAME_CALC_DATE ||
                                    strColumnName == TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE ||
                                    strColumnName == TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME ||
                                    strColumnName == TERMINAL_COLUMN_DISPLAY_NAME_EXCH
                                    )
                                {
                                    f_objArrayListForExcelKeys.Add(strExcelKeyData + "#S#" + strColumnName + "|" +
                                                                   row + "|" + column);
                                }
                                else
                                {
                                    f_objArrayListForExcelKeys.Add(strExcelKeyData + "#" +
                                                                   strColumnName + "|" + row + "|" + column);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "GetExcelKeyArray()", oException.Message, 3);
            }
        }


        /// <summary>
        /// Sets the code and series by segment id from the '|'-separated key. Cases 4 and 34 give 1
        /// when the key has more than three parts and 2 otherwise. Case 4 also takes the fourth
        /// part as series. Case 35 always gives 1 and takes the series only for "FUTCUR" keys.
        /// Cases 2 and 9 always give 1 and need at least four parts, else indexing throws into the
        /// caller's catch.
        /// </summary>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode,
                                ref string l_strSeries)
        {
            switch (f_nSegmentId)
            {
                case 4: //NSE-I-OPT
                    if (f_strEqKey.Split(new[] { '|' }).Length > 3)
                    {
                        f_nMsgCode = 1;
                        l_strSeries = f_strEqKey.Split(new[] { '|' })[3];
                    }
                    else
                        f_nMsgCode = 2;
                    break;
                case 35: //MCX-SX
                    f_nMsgCode = 1;
                    if (f_strEqKey.Contains("FUTCUR"))
                    {
                        l_strSeries = f_strEqKey.Split(new[] { '|' })[3];
                    }
                    break;
                case 34: //NSEFOCURR
                    if (f_strEqKey.Split(new[] { '|' }).Length > 3)
                    {
                        f_nMsgCode = 1;
                    }
                    else
                        f_nMsgCode = 2;
                    break;
                case 2:
                    f_nMsgCode = 1;
                    l_strSeries = f_strEqKey.Split(new[] { '|' })[3];
                    break;
                case 9:
                    f_nMsgCode = 1;
                    l_strSeries = f_strEqKey.Split(new[] { '|' })[3];
                    break;
            }
        }


        /// <summary>
        /// Decides the Excel export item each time the menu opens. It is enabled only when the user
        /// holds the export privilege, the grid has both rows and columns, and
        /// CUIFunctions.ExportToExcel is set.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)Privileges.CW_PRIV_OPTION_CALCULATOR_FEATURE,
                                                         (int)Privileges.CW_PRIV_OPTION_CALCULATOR_EXPORT_TO_EXCEL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if ((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount == 0))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                else
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                // Stores the current form size each time the menu opens, even when the privilege
                // check disables export.
                m_objSavedWindowSize = Size;
            }
            catch (Exception oException)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ContextMenuStrip_Opening()", oException.Message, 3);
            }
        }


        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The attribute array is indexed by display position, not column index, so it must
                // match the current column order. The display-index handler below rebuilds it to
                // keep that true.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception oException)
            {
                CErrorLog.WriteLog(m_strFormTitle, "m_dgvGridView_ColumnWidthChanged()", oException.Message, 1);
            }
        }


        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Builds the profile into a new object and swaps it in only after
                // FillColumnProfile returns. If filling throws, the previous profile is kept.
                var objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception oException)
            {
                CErrorLog.WriteLog(m_strFormTitle, "m_dgvGridView_ColumnDisplayIndexChanged()", oException.Message, 1);
            }
        }


        private void m_TPBtnSettlementDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the picker with the current settlement text, or today when it is blank.
                // Non-date text makes Convert.ToDateTime throw, which is logged.
                if (m_TextBoxSettlementDate.Text.Trim() != "")
                    m_objFrmDateTimePickerSettlementdate =
                        new CFrmDateTimePicker(Convert.ToDateTime(m_TextBoxSettlementDate.Text));
                else
                    m_objFrmDateTimePickerSettlementdate = new CFrmDateTimePicker(DateTime.Now);

                m_objFrmDateTimePickerSettlementdate.Size = new Size(182, 212);
                m_objFrmDateTimePickerSettlementdate.Focus();
                m_objFrmDateTimePickerSettlementdate.StartPosition = FormStartPosition.Manual;
                m_objFrmDateTimePickerSettlementdate.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                m_objFrmDateTimePickerSettlementdate.TopMost = true;
                m_objFrmDateTimePickerSettlementdate.ShowDialog();

                // A non-null CUIFunctions.CalenderDate is taken as the chosen date. This value is
                // shared static state, not read from the dialog itself.
                if (CUIFunctions.CalenderDate != null)
                {
                    var _tmpDate = m_TextBoxSettlementDate.Text;
                    var strDate = Convert.ToDateTime(CUIFunctions.CalenderDate);
                    m_TextBoxSettlementDate.Text = strDate.ToString(INFOFEED_EXPIRY_DATE_FORMAT);

                    // The text is formatted and then parsed back so the comparison uses the same
                    // precision that is shown. An empty or invalid expiry text throws here and is
                    // logged.
                    var tempDate = Convert.ToDateTime(m_TextBoxSettlementDate.Text);
                    var expDate = Convert.ToDateTime(m_TxtBoxExpDate.Text);
                    // Settlement after expiry is rejected. The previous text is restored and the
                    // days-until-expiration box is cleared, so no stale day count remains.
                    if (DateTime.Compare(expDate, tempDate) < 0)
                    {
                        CTopMostMessageBox.Show(ERRORMSG_FOR_EXPIRY, m_strFormTitle,
                                                MessageBoxButtons.OK);
                        m_TextBoxSettlementDate.Text = _tmpDate;
                        m_TxtBoxDaysUntilExpiration.Text = "";
                        return;
                    }

                    // The accepted date is written back in display format, so the next reader of
                    // the shared value sees the same string.
                    CUIFunctions.CalenderDate = m_TextBoxSettlementDate.Text;
                    m_TextBoxSettlementDate.Focus();
                }
            }
            catch (Exception oException)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_TPBtnExpDate_Click", oException.Message, 3);
            }
        }


        private void m_PanelHeader_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Flips only the call/put letter of OptionType to match the combo, keeping the second
        /// letter. For example, "CE" with "PUT" becomes "PE". Other OptionType values are left
        /// unchanged.
        /// </summary>
        private void m_ComboOptionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OptionType == "CA" && m_ComboOptionType.Text == "PUT")
                OptionType = "PA";
            if (OptionType == "CE" && m_ComboOptionType.Text == "PUT")
                OptionType = "PE";
            if (OptionType == "PA" && m_ComboOptionType.Text == "CALL")
                OptionType = "CA";
            if (OptionType == "PE" && m_ComboOptionType.Text == "CALL")
                OptionType = "CE";
        }

        private void m_TextBoxSettlementDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // Rates are refreshed only for the two currency segments, when focus leaves the
                // settlement box.
                if (m_strSegment == "NSE-CUR" || m_strSegment == "MCX-SX")
                {
                    //If FIMMDA rates available then assign TN to label.
                    if (m_objDatasetFIMMDARates != null)
                    {
                        // The interest rate comes from the first FIMMDA table, using
                        // SetRatesForNSECUR.
                        if (m_objDatasetFIMMDARates.Tables.Count > 0 &&
                            m_objDatasetFIMMDARates.Tables[0].Rows.Count > 0)
                        {
                            m_TxtBoxInterestRatePercent.Text =
                                Convert.ToString(SetRatesForNSECUR(m_objDatasetFIMMDARates.Tables[0]));
                        }

                        //If LIBOR rates available then assign GT to LIBOR.
                        if (m_objDatasetLIBORRates.Tables.Count > 0 && m_objDatasetLIBORRates.Tables[0].Rows.Count > 0)
                        {
                            // The LIBOR rate goes into the dividend yield box. This block runs
                            // only when the FIMMDA dataset is non-null, and it needs
                            // m_objDatasetLIBORRates to be set, else the exception is logged.
                            m_TxtboxDividendYieldPercent.Text =
                                Convert.ToString(SetRatesForNSECUR(m_objDatasetLIBORRates.Tables[0]));
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                CErrorLog.WriteLog(m_strFormTitle, "m_TextBoxSettlementDate_Leave()", oException.Message, 1);
            }
        }

        /// <summary>
        /// Completion callback for an asynchronous DelegateOpenExcelOPRCCalc call. It runs on a
        /// thread-pool thread. EndInvoke releases the call and rethrows any exception the delegate
        /// raised, so that exception is logged here instead of being lost.
        /// </summary>
        private void ExcelInvokeEnd(IAsyncResult f_objCallBackResult)
        {
            try
            {
                var async = (AsyncResult)f_objCallBackResult;
                var caller = (DelegateOpenExcelOPRCCalc)async.AsyncDelegate;
                caller.EndInvoke(f_objCallBackResult);
            }
            catch (Exception oException)
            {
                CErrorLog.WriteLog(m_strFormTitle, "ExcelInvokeEnd()", oException.Message, 3);
            }
        }        


        /// <summary>
        /// Underlying and futures are mutually exclusive price sources. The spot price box is
        /// editable only while underlying is checked.
        /// </summary>
        private void m_chkBoxUnderlying_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkBoxUnderlying.Checked)
            {
                m_TxtBoxSpotPrice.Enabled = true;
                m_TxtBoxSpotPrice.BackColor = Color.White;
                // Unchecking futures raises its handler with Checked false, which does nothing, so
                // there is no loop between the two handlers.
                m_chkBoxFutures.Checked = false;
            }
            else
            {
                // Clears the box when it is disabled, so an old spot price cannot be left behind
                // unseen.
                m_TxtBoxSpotPrice.Clear();
                m_TxtBoxSpotPrice.Enabled = false;
                m_TxtBoxSpotPrice.BackColor = SystemColors.ButtonFace;
            }
        }

        /// <summary>
        /// Unchecking futures has no effect of its own. Checking it unchecks underlying, whose
        /// handler already clears and greys the spot box, and the same steps repeat here.
        /// </summary>
        private void m_chkBoxFutures_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkBoxFutures.Checked)
            {
                m_chkBoxUnderlying.Checked = false;
                m_TxtBoxSpotPrice.Clear();
                m_TxtBoxSpotPrice.Enabled = false;
                m_TxtBoxSpotPrice.BackColor = SystemColors.ButtonFace;
            }
        }

        #endregion

        #region Default code

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose. The base form
            // handles its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
