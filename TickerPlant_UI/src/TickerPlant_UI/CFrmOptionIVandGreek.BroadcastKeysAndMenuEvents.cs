/*
 * Handles the option Greeks dialog's live-feed subscriptions, its settlement date, its chart
 * request and its view options. SendFAOBroadCast turns each row of the first one or two tables of
 * m_objDataSetCopy into a touchline request and raises m_eventOptionchainBcast once per table,
 * while also collecting every request in a delete list. The two CreateKey methods build
 * pipe-delimited keys, and the closing handler raises unsubscribe events for the selected exchange
 * and clears the stored key collections. The settlement-date button and the chart checkbox both
 * work through the shared CUIFunctions.CalenderDate and the expiry combo box, and the chart
 * checkbox packs expiry, rates and underlying price into one call to GetEventOptionGreeksEvnt. The
 * remaining handlers toggle window chrome, mirror each state into an m_bIs flag and filter
 * keystrokes in the rate fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;

using TP_ClassCommon = TickerPlant_Common;
using TPNSXRouteManager = TickerPlant_NSE;
using TickerPlant_Common;
using TPBSEXRouteManager = TickerPlant_BSE;
using NSECMtouchline = TickerPlant_NSE;
using TPMCMXRouteManager = TickerPlant_MCX;
using TPSCXXRouteManager = TickerPlant_MCX_SE;
using TPNCDEXRouteManager = TickerPlant_NCDEX;
using TPBSEFastFeed = TickerPlant_BSE;
using TPNCXRouteManager = TickerPlant_NCX;
using TPCCILXRouteManager = TickerPlant_CCIL;
using TPLMEXRouteManager = TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TPSymDetail = TickerPlant_BSE;
using TPBSEFOXRouteManager = TickerPlant_BSE;
using TPMCDXXRouteManager = TickerPlant_MCX;
using TPBSECOMXRouteManager = TickerPlant_BSECOM;
using TPICEXRouteManager = TickerPlant_ICEX;
using TPSMXXRouteManager = TickerPlant_SMX;
using TPBSEINXXRouteManager = TickerPlant_BSEINX;
using TPNSELXRouteManager = TickerPlant_NSEL;
using TPBFXXRouteManager = TickerPlant_BFX;

namespace TickerPlant_UI
{
    /// <summary>
    /// Contains all the functions that can be performed on the dialog used for
    /// Option Greeks i.e. Calculation of IV, Delta, Gamma etc. for Options
    /// NSE, MCX, MCDE, NCX, NCDEX.
    /// </summary>
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Creates an intialization structure of InfoFeedNSEFAOProfileReq needed
        /// to get a touchline for and NSE FAO scrip.
        /// </summary>
        private void SendFAOBroadCast()
        {
            // Nothing is sent when the dataset has no tables. When table 0 has no rows, its loop
            // and event are skipped, but table 1 is still handled by the block below.
            if (m_objDataSetCopy.Tables.Count > 0)
            {
                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                {
                    // The request list is rebuilt for each table, so m_eventOptionchainBcast only ever gets the rows of
                    // one table.
                    m_objNSEFAOTouchlineArrayList.Clear();
                    // Each row overwrites fields of the one m_stInfoFeedNSEFAOProfileReq member
                    // before it is added to the lists. Any field a row does not set therefore
                    // keeps the value written for the row before it.
                    for (int i = 0; i < m_objDataSetCopy.Tables[0].Rows.Count; i++)
                    {
                        // The FT code comes from NFTCODE when that column exists, or else from
                        // WELNORIXCode. If a table has neither, the code left in the reused struct
                        // from the previous row is sent again.
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            }
                        }
                        //WELNORIXCode used for MCX/ NCDEX/ NCX/ MCDE Exchange
                        else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i]["WELNORIXCode"]);
                            }
                        }

                        // MarketType is fixed to the byte value of 'N' (78) for every row,
                        // whatever the exchange.
                        m_stInfoFeedNSEFAOProfileReq.MarketType = Convert.ToByte('N');

                        // A missing expiry column sends ExpiryDate 0 rather than carrying the
                        // previous row's expiry forward, unlike the FT code and the strike.
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNSEFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                            }
                        }
                        else
                        {
                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = 0;
                        }

                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            // The strike is left unchanged when the column is missing or the cell
                            // is DBNull, so the previous row's strike is sent. If the cell holds a
                            // double, Convert.ToInt32 rounds to the nearest integer with ties to
                            // even, so 101.5 gives 102 and 100.5 gives 100.
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0 && m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE] != System.DBNull.Value)
                            {
                                double test = Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                m_stInfoFeedNSEFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                            }
                        }

                        // Both byte fields get fresh zero-filled arrays for every row, so a table
                        // without the matching column sends zeros rather than the previous row's
                        // text.
                        m_stInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                        m_stInfoFeedNSEFAOProfileReq.OptionType = new byte[3];

                        if (m_objDataSetCopy.Tables[0].Columns.Contains("sOptionType"))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                // GetBytes returns one byte per character of the cell text, so the
                                // array length follows the text ("CE" gives 2 bytes) rather than
                                // the 3 allocated above. Characters outside ASCII become '?'.
                                m_stInfoFeedNSEFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[i]["sOptionType"].ToString());
                            }
                        }

                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            }
                        }

                        m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);

                        // This list is not cleared anywhere in this method, so it gathers the
                        // requests of both tables and of every call.
                        m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                    }

                    // Raised once for the whole table with the complete request list, and always
                    // with 1 as the second argument.
                    m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
                }

                // With two or three tables, table 1 is treated as the second batch of
                // contracts.
                if (m_objDataSetCopy.Tables.Count > 1 && m_objDataSetCopy.Tables.Count < 4)
                {
                    // The same list instance that was just passed to the event for table 0 is
                    // emptied and refilled here.
                    m_objNSEFAOTouchlineArrayList.Clear();

                    // With four or more tables this block does not run, so only table 0 is sent.
                    // This loop repeats the field rules of the table 0 loop, including the
                    // carry-over of FT code and strike.
                    for (int i = 0; i < m_objDataSetCopy.Tables[1].Rows.Count; i++)
                    {
                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                        }
                        //WELNORIXCode used for MCX/ NCDEX/ NCX/ MCDE Exchange
                        else if (m_objDataSetCopy.Tables[1].Columns.Contains("WELNORIXCode"))
                        {
                            m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[i]["WELNORIXCode"]);
                        }

                        m_stInfoFeedNSEFAOProfileReq.MarketType = Convert.ToByte('N');

                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                        {
                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                        }
                        else
                        {
                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = 0;
                        }

                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            if (m_objDataSetCopy.Tables[1].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE] != System.DBNull.Value)
                            {
                                double test = Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                m_stInfoFeedNSEFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                            }
                        }

                        m_stInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                        m_stInfoFeedNSEFAOProfileReq.OptionType = new byte[3];

                        if (m_objDataSetCopy.Tables[1].Columns.Contains("sOptionType"))
                        {
                            m_stInfoFeedNSEFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[i]["sOptionType"].ToString());
                        }

                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                        }

                        m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);

                        m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                    }

                    // If table 1 has no rows, the loop above does nothing and the event is still
                    // raised with an empty list.
                    m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
                }

            }
        }

        /// <summary>
        /// Creates the FAO scrip key so that it can be deleted from the Option Greek
        /// if the Option Greek is closed.
        /// </summary>
        /// <param name="f_nSegmentId">Market segment id</param>
        /// <param name="f_nInstrumentType">Instrument of NSE FAO scrip.</param>
        /// <param name="f_nFTCode">FTCode of the scrip</param>
        /// <param name="f_strNSEFAOScripKey">Key of the scrip.</param>
        /// <returns>Success id delete key is created</returns>
        public short CreateKeyDelFUTIDXcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            // Segment 2, instrument 1 and FT code 35001 give the key "2|1|35001".
            f_strNSEFAOScripKey = f_nSegmentId.ToString() + "|" + f_nInstrumentType.ToString() + "|" + f_nFTCode.ToString();

            // Returns 0 on every call, so the result carries no failure information.
            return 0;
        }

        /// <summary>
        /// Creates the EQ scrip key so that it can be deleted from the Option Greek
        /// if the Option greek is closed.
        /// </summary>
        /// <param name="f_nSegmentId">Segment Id of the Exchange</param>
        /// <param name="f_nInstrumentType">Instrument type of EQ scrip</param>
        /// <param name="f_nFTCode">FTCode of the scrip</param>
        /// <param name="f_strNSEFAOScripKey">Key of the EQ scrip</param>
        /// <returns>Returns the value if key is created successfully of not</returns>
        public short CreateKeyDelcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            // Same layout as the FAO key with "|EQ|N" appended, so segment 1, instrument 0 and FT
            // code 22 give "1|0|22|EQ|N".
            f_strNSEFAOScripKey = f_nSegmentId.ToString() + "|" + f_nInstrumentType.ToString() + "|" + f_nFTCode.ToString() + "|" + "EQ" + "|" + "N";

            return 0;
        }

        /// <summary>
        /// Converts the date to the message timestamp format
        /// </summary>
        /// <param name="f_dtDateTime">DateTime to be conveted</param>
        /// <returns>the converted time</returns>
        private Int32 ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                // Epoch of the timestamp: midnight at the start of the first day of 1980.
                DateTime l_dtDateTime = new DateTime(1980, 1, 1, 0, 0, 0);
                long l_nResult = 0;

                // Only the date parts are compared, so any time on a day before the epoch returns
                // -1.
                if (f_dtDateTime.Date < l_dtDateTime.Date)
                {
                    return -1;
                }

                // Ticks count 100-nanosecond units, so dividing by 10,000,000 gives whole seconds.
                // The time of day is dropped first, so a date one day after the epoch yields 86400
                // whether it is morning or evening.
                l_nResult = (f_dtDateTime.Date.Ticks - l_dtDateTime.Ticks) / 10000000;

                // Int32 holds at most 2,147,483,647 seconds, about 68 years after the epoch. A
                // later date makes Convert.ToInt32 throw, and the catch below returns -1.
                return Convert.ToInt32(l_nResult);
            }
            catch (Exception exce)
            {
                TP_ClassCommon.CErrorLog.WriteLog("CFrmOptionIVandGreek", "ConvertDateTimeToMsgTimeStamp()", exce.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Allows the selection of a calender date
        /// </summary>
        private void m_TPBtnSettlementDate_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                // The picker opens on the current settlement date when the box has text, and on
                // today otherwise. Text that cannot be parsed throws into the catch below.
                if (m_TextBoxSettlementDate.Text.Trim() != "")
                {
                    m_objFrmDateTimePickerSettlementdate = new CFrmDateTimePicker(Convert.ToDateTime(m_TextBoxSettlementDate.Text));
                }
                else
                {
                    m_objFrmDateTimePickerSettlementdate = new CFrmDateTimePicker(System.DateTime.Now);
                }

                m_objFrmDateTimePickerSettlementdate.Size = new System.Drawing.Size(182, 212);
                m_objFrmDateTimePickerSettlementdate.Focus();
                m_objFrmDateTimePickerSettlementdate.StartPosition = FormStartPosition.Manual;
                m_objFrmDateTimePickerSettlementdate.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                m_objFrmDateTimePickerSettlementdate.TopMost = true;
                // ShowDialog blocks until the picker closes, and the picker is disposed straight
                // after. The chosen date is therefore read from the shared
                // CUIFunctions.CalenderDate rather than from the picker.
                m_objFrmDateTimePickerSettlementdate.ShowDialog();
                m_objFrmDateTimePickerSettlementdate.Dispose();

                if (CUIFunctions.CalenderDate != null)
                {
                    // The old text is kept so it can be put back if the new date fails the expiry
                    // check.
                    string strTemp = m_TextBoxSettlementDate.Text;

                    DateTime myTime = System.Convert.ToDateTime(CUIFunctions.CalenderDate);
                    m_TextBoxSettlementDate.Text = myTime.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                    // The date is parsed back from the formatted text. INFOFEED_EXPIRY_DATE_FORMAT
                    // must therefore produce text that Convert.ToDateTime accepts under the
                    // current culture.
                    DateTime dtTime = System.Convert.ToDateTime(m_TextBoxSettlementDate.Text);

                    //getting expiry date from combobox selected value and set the time to 23:59
                    DateTime dtTimeExpiry = System.Convert.ToDateTime(m_TPComboBoxExpiry.Text + " 23:59:00");

                    // Compare returns a negative value when the expiry, taken at 23:59, falls
                    // before the chosen date. If the format carries no time of day, a settlement
                    // date on the expiry day parses to midnight and passes, while the next day is
                    // rejected.
                    if (DateTime.Compare(dtTimeExpiry, dtTime) < 0)
                    {
                        TickerPlant_Common.CTopMostMessageBox.Show(ERRORMSG_FOR_EXPIRY, m_strFormTitle, MessageBoxButtons.OK);

                        //restoring previsous value of textbox.
                        m_TextBoxSettlementDate.Text = strTemp;

                        return;
                    }


                    // The formatted text is written back to the shared value so later readers see
                    // the same format as the text box.
                    CUIFunctions.CalenderDate = m_TextBoxSettlementDate.Text;
                    m_TextBoxSettlementDate.Focus();
                }
            }
            catch (Exception exce)
            {
                // Errors from parsing the text box or the expiry combo text end here. They are
                // only logged, and the text box keeps whatever text it held when the error
                // occurred.
                TP_ClassCommon.CErrorLog.WriteLog("CFrmOptionIVandGreek", "m_TPBtnExpDate_Click", exce.Message, 3);
            }
        }

        /// <summary>
        /// Fills the calculation method combo box with the method
        /// that applies to the selected exchange.
        /// </summary>          
        private void FillCalculationMethodCombo()
        {
            try
            {
                // Clearing first keeps the combo at one entry when the exchange changes and this
                // method runs again.
                if (m_ComboCalculationMethod.Items.Count > 0)
                {
                    m_ComboCalculationMethod.Items.Clear();
                }

                // The first exchange item gets Black-Scholes and every other exchange gets the
                // Kohlhagen method named by the constant.
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    m_ComboCalculationMethod.Items.Add(INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES_FULL_NAME);
                }

                else
                {
                    m_ComboCalculationMethod.Items.Add(INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN_FULL_NAME);
                }

                // Exactly one item was added above, so index 0 always exists.
                m_ComboCalculationMethod.SelectedIndex = 0;
            }
            catch (Exception expt)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionIVandGreek", "FillCalculationMethodCombo()", expt.Message, 3);
            }
        }

        /// <summary>
        /// Close event of the dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmOptionIVandGreek_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribe the EQ symbol (index) when instrument is IDNIFTY,IDNXMID etc. & exchange NSE
            if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
            {
                // The equity touchline keys are released first, then the option keys.
                m_eventOptionchainEQDelcast(l_objNSEEQDeleteTouchlineArrayList, 1);
                m_eventOptionchainDelcast(m_objNSEFAODeleteKeyArrayList, 1);

                // Index keys are released only when some were collected and no manual underlying
                // price is in use.
                if (l_objNSEFAODeleteFUTIDX.Count != 0 && m_txtUnderlying.Text == "")
                {
                    m_eventOptionchainEQIndicesDelcast(l_objNSEFAODeleteFUTIDX, 1);
                }

                // Both key stores are emptied so that they do not hold keys that were just
                // unsubscribed.
                m_objArrayListEqFAOBroadCastKeyNSE.Clear();
                m_objHashTableEqFAOBroadCastKey.Clear();
            }
            else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
            {
                // For the third exchange item the option keys are released first, then the future
                // keys.
                m_eventOptionChainDelBcastNSECUR(m_objNCXFAODeleteKeyArrayList, 1);

                m_eventOptionChainDelBcastNSECURFUT(m_objNCXFUTUREDelKeyArraylist, 1);

                m_objHashTableEqFAOBroadCastKey.Clear();

                // The spot price is held in a static table shared across the application, so this
                // window's future key is removed from it on close.
                if (TP_ClassCommon.CCommonFunctions.m_objHashTableSpotPriceNSECUR.ContainsKey(l_str_FUTKey) == true)
                {
                    TP_ClassCommon.CCommonFunctions.m_objHashTableSpotPriceNSECUR.Remove(l_str_FUTKey);
                }
            }

            // Any other exchange raises no unsubscribe events. Every path resets m_bApplyButton,
            // and e.Cancel is never set, so the close goes ahead.
            m_bApplyButton = false;
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // The docked location is saved before the form leaves its MDI parent so it can be
            // restored when floating is switched off.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                l_objPoint = Location;            
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                // Location is restored before FloatChildWindow(false) runs. MdiParent is not set
                // here.
                Location = l_objPoint;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {


            // When shown, the title text is read from Tag, so Tag must hold the title before this
            // item is checked.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // After the title bar and control box are shown or hidden, the form is set back to its
            // stored size.
            Size = m_objFormSize;
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {

            // m_bIsLabelVisible always mirrors the label panel's visibility.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }

            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }

        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {



            // m_bIsHeaderVisible always mirrors the header panel's visibility.
            if (m_ToolStripMenuItemHeader.Checked)
            {

                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;

            }

            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }

        }

        private void m_chkBoxUnderlying_CheckedChanged(object sender, EventArgs e)
        {
            // Either state clears m_bApplyButton. Unchecking also empties the underlying text, so
            // no stale manual price remains.
            if (m_chkBoxUnderlying.Checked)
            {
                m_txtUnderlying.Enabled = true;
                m_bUnderLyingPriceTextBoxValue = true;
                m_bApplyButton = false;
            }
            else if (m_chkBoxUnderlying.Checked == false)
            {
                m_txtUnderlying.Enabled = false;
                m_txtUnderlying.Text = "";
                m_bUnderLyingPriceTextBoxValue = false;
                m_bApplyButton = false;
            }

        }

        private void m_TxtBoxInterestRatePercent_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {

                // The typed character is compared by its numeric code against the
                // CUICommonConstants values.
                int test = (int)e.KeyChar;

                // && binds tighter than ||, so the digit range is tested as one condition and the
                // other codes are accepted individually.
                if (test >= CUICommonConstants.VAL_ASCII_0 && test <= CUICommonConstants.VAL_ASCII_9 || test == CUICommonConstants.VAL_ASCII_BACKSPACE
                                            || test == CUICommonConstants.VAL_ASCII_Point || test == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    e.Handled = false;
                }
                else
                {
                    // Setting Handled to true stops the character from reaching the text box.
                    e.Handled = true;
                }
            }
            catch (Exception exce)
            {
                TP_ClassCommon.CErrorLog.WriteLog("CFrmOptionIVandGreek", "m_TxtBoxInterestRatePercent_KeyPress()", exce.Message, 3);
            }

        }

        private void m_TxtboxDividendYieldPercentA_KeyPress(object sender, KeyPressEventArgs e)
        {


            try
            {
                int test = (int)e.KeyChar;

                // Uses the same rule as the interest rate box: digits, backspace, point and the
                // numpad minus code are accepted.
                if (test >= CUICommonConstants.VAL_ASCII_0 && test <= CUICommonConstants.VAL_ASCII_9 || test == CUICommonConstants.VAL_ASCII_BACKSPACE
                                            || test == CUICommonConstants.VAL_ASCII_Point || test == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exce)
            {
                TP_ClassCommon.CErrorLog.WriteLog("CFrmOptionIVandGreek", "m_TxtboxDividendYieldPercentA_KeyPress()", exce.Message, 3);
            }

        }

        private void m_chkBoxChart_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkBoxChart.Checked)
            {
                // Table 0 must have at least one row, and columns 1 and 4 must hold integer text.
                // This handler has no catch, so a missing row or a bad value throws out of it.
                if (m_objDataSetPutCallValues.Tables.Count > 0)
                {
                    DataTable m_dt = m_objDataSetPutCallValues.Tables[0];

                    // Columns are read by position: column 4 gives the instrument index and column
                    // 1 the market type.
                    int instIndexCurrent = int.Parse(m_dt.Rows[0][4].ToString());
                    int marketType = int.Parse(m_dt.Rows[0][1].ToString());


                    DateTime start_time;

                    start_time = System.Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                    int m_StartTime = 0;


                    object objbKnownTime = null;

                    // The expiry becomes seconds since the start of 1980 for that date, or -1 if
                    // it is earlier or out of range.
                    m_StartTime = ConvertDateTimeToMsgTimeStamp(start_time);
                    m_strInstrument = m_TPComboBoxInstrument.Text;


                    m_strDescr = m_TPComboBoxSymbol.Text + " " + m_TPComboBoxExpiry.Text;
                    // Change '&' for window title display format
                    m_strDescr = m_strDescr.Replace("&", "&&");
                    string strTokenSymbol = m_TPComboBoxSymbol.Text.Trim();

                    double underlyingValue = 0;
                    double Interestrate = 0;
                    double Dividendyield = 0;

                    if (m_bUnderLyingPriceTextBoxValue == true)
                    {
                        if ((m_bUnderLyingPriceTextBoxValue == true) && (m_txtUnderlying.Text == ""))
                        {
                            TickerPlant_Common.CTopMostMessageBox.Show("Please Enter Underlying Price", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_PanelFront.Visible = false;
                            return;
                        }
                        underlyingValue = System.Convert.ToDouble(m_txtUnderlying.Text);
                    }

                    // Without a session end time, the current time is used as the known time.
                    if (m_dtSessionEndTime == null)
                    {
                        objbKnownTime = DateTime.Now;
                    }
                    else
                    {
                        objbKnownTime = m_dtSessionEndTime;
                    }

                    double l_dInterestRate;
                    double l_dDividendYield;
                    // Percentages become fractions only when they parse and are positive, so "7.5"
                    // gives 0.075. Empty text, "0" or a negative value leaves the rate at 0.
                    if (double.TryParse(m_TxtBoxInterestRatePercent.Text, out l_dInterestRate) && l_dInterestRate > 0)
                    {
                        Interestrate = (l_dInterestRate * 1d / 100d);
                    }
                    // The dividend yield follows the same rule, so "2" gives 0.02 and a negative
                    // entry counts as 0.
                    if (double.TryParse(m_TxtboxDividendYieldPercentA.Text, out l_dDividendYield) && l_dDividendYield > 0)
                    {
                        Dividendyield = (l_dDividendYield * 1d / 100d);
                    }

                    // The argument order has to match GetEventOptionGreeksEvnt's signature, with the interest rate
                    // before the dividend yield. Both are doubles, so swapping them would still
                    // compile.
                    GetEventOptionGreeksEvnt(m_strArrayListKey, m_strArrayStrikePrice, m_StartTime, m_strInstrument, strTokenSymbol, m_strDescr, marketType, instIndexCurrent, m_strCalenderDate, objbKnownTime, underlyingValue, m_bUnderLyingPriceTextBoxValue, Interestrate, Dividendyield);

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on an explicit dispose, before
            // the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
