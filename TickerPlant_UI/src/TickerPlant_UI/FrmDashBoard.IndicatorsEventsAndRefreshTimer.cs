/*
 * Runs the dashboard's indicator selection, manual and timed refresh, instrument drag-and-drop,
 * indicator parameter dialog and grid column profile upkeep. Checking items in
 * m_TPComboBoxSelectScheme rebuilds m_ArrayListCheck and seeds m_objHashForIndicators with default
 * parameters for newly chosen indicators. The refresh button and the refresh timer both drop hash
 * entries for unchecked indicators and then call StartProcessing with the stored segment,
 * instrument type, message type and key. Double-clicking an indicator cell opens
 * f_frmDashBoardConfig seeded from the hash, and its FillStructureEvent writes the edited values
 * back through fillStructure. A dropped instrument is screened by CheckSegmentIDForDashBoard
 * before its key reaches m_delProcessDashBoardOnDragDrop, and column order and width changes are
 * kept in m_objColumnInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        #region Private Member Variables
        delegate void FormCandle();
        /// <summary>
        ///  Delegate to create Duration Candles.
        /// </summary>
        delegate void CreatePeriodCandle(int f_nDuration, DataTable f_dtCandle);
        /// <summary>
        /// Signature for a callback that takes a period label, the grid row to update and two
        /// flags, one for bullish and one for equal.
        /// </summary>
        delegate void DelgateSetImage(string f_strPeriod, DataGridViewRow f_DataRow, bool f_bIsBullish, bool f_bisEqual);
        #endregion
        /// <summary>
        /// The explicit values 0, 1 and 2 fix the numeric order of the three series: +DI, then -DI,
        /// then ADX.
        /// </summary>
        public enum ADXPlusDIMinusDI
        {
            PlusDI = 0,
            MinusDI = 1,
            ADXValue = 2
        }
        /// <summary>
        /// Each calculation delegate below takes its numeric parameters first, then the indicator
        /// name and the grid row it works on.
        /// </summary>
        delegate void CalculateIndicator(int f_nMovingAvg1, int f_nMovingAvg2, string f_strIndicator, DataGridViewRow f_DataRow);
        delegate void CalculateMACDIndicator(int Value1, int Value2, int f_nLine1, string f_strIndicator, DataGridViewRow f_DataRowSignal);
        delegate void CalculateOnBalanceVolume(int f_nValue1, int f_nValue2, string f_strIndicator, DataGridViewRow f_DataRow);
        delegate void CalculateCCIIndicator(int f_nMovingAvg1, int f_nMovingAvg2, string f_strIndicator, DataGridViewRow f_DataRow);
        delegate void CalculateRSIIndicator(int Value1, int f_nLine1, int f_nLine2, int f_nMidLine, string f_strIndicator, DataGridViewRow f_DataRow);
        delegate void CalculateSTOCHIndicator(int f_nValue1, int f_nValue2, int f_nValue3, string f_strIndicator, DataGridViewRow f_DataRow);
        /// <summary>
        /// Unlike the other calculation signatures, the second parameter here is a double, so it
        /// can carry a fractional value.
        /// </summary>
        delegate void CalculateSuperTrendIndicator(int f_nMovingAvg1, double f_nMovingAvg2, string f_strIndicator, DataGridViewRow f_DataRow);
        delegate void CalculateAwesomeOscIndicator(int f_nValue1, int f_nValue2, double f_nValue3, string f_strIndicator, DataGridViewRow f_DataRow);
        /// <summary>
        /// Holds one candle's open, high, low and close as integers.
        /// </summary>
        struct Candledata
        {
            public int Open;
            public int High;
            public int Low;
            public int Close;
        }
        /// <summary>
        /// Both = 2 stands for using the default and the conditional RSI forms together.
        /// </summary>
        private enum RSIType
        {
            Default = 0,
            Conditional = 1,
            Both = 2
        }
        /// <summary>
        /// Both = 2 stands for using the signal and the histogram forms of MACD together.
        /// </summary>
        private enum MACDType
        {
            Signal = 0,
            Histogram = 1,
            Both = 2
        }

        /// <summary>
        /// Counts how many selected columns are named TERMINAL_COLUMN_SDIFFERENT_PERIOD,
        /// TERMINAL_COLUMN_BULLISH or TERMINAL_COLUMN_BEARISH, then hands back the profile with
        /// m_nNoOfSelectedColumns lowered by that count. The attribute entries are not moved or
        /// cleared. Lowering the count only hides the trailing ones, so this assumes the matched
        /// columns sit at the end of m_objColumnAttr. For example, 12 selected columns with 3
        /// matches give a count of 9, and slots 9 to 11 stay in the array.
        /// </summary>
        private void RemoveBollishBearishColumns(ref CUIColumnInfo f_objColumnInfoWithoutBollishBearish, CUIColumnInfo f_objColumnInfo)
        {
            int lBullishBearishCount = 0;
            for (int iCount = 0; iCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; iCount++)
            {
                // Column names are stored as byte arrays and decoded as ASCII before each
                // comparison. Every name is decoded once for each of the three constants it is
                // compared against.
                if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iCount].m_btName).Equals(TERMINAL_COLUMN_SDIFFERENT_PERIOD) ||
                    System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iCount].m_btName).Equals(TERMINAL_COLUMN_BULLISH) ||
                    System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iCount].m_btName).Equals(TERMINAL_COLUMN_BEARISH))
                {
                    lBullishBearishCount = lBullishBearishCount + 1;
                }
            }
            // From here on the result holds the same profile, and only its selected-column count
            // is changed.
            f_objColumnInfoWithoutBollishBearish = f_objColumnInfo;
            f_objColumnInfoWithoutBollishBearish.ColumnProperites.m_nNoOfSelectedColumns = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns - lBullishBearishCount;
        }

        /// <summary>
        /// Restores the three trailing bullish and bearish slots just past the target's current
        /// count n, at n, n+1 and n+2, then raises the count by 3. For each slot, an entry in
        /// f_objColumnInfo named TERMINAL_COLUMN_SDIFFERENT_PERIOD is kept. Any other name is
        /// replaced with the matching entry from the last three slots of the form's default
        /// profile. With n = 9, slots 9, 10 and 11 are filled and the count becomes 12. Reads use
        /// f_objColumnInfo's own count and writes use the target's count, so both are expected to
        /// match.
        /// </summary>
        private void AddBollishBearishColumns(ref CUIColumnInfo f_objColumnInfoWithBollishBearish, CUIColumnInfo f_objColumnInfo)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            // Loads the default column profile for this form by name. Its final three attributes
            // are the fallback sources for the three slots.
            ReturnDefaultProfile(ref objColumnInfo, this.Name);
            // Reads the slot just past the source's selected count. This is the entry a prior
            // RemoveBollishBearishColumns left in place but hid.
            if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[(f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns)].m_btName).Equals(TERMINAL_COLUMN_SDIFFERENT_PERIOD))
            {
                f_objColumnInfoWithBollishBearish.m_objColumnAttr[(int)(f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns)] = f_objColumnInfo.m_objColumnAttr[(int)(f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns)];
            }
            else
            {
                // The default profile's slot count-3 is the first of its three trailing columns,
                // and the two branches below use count-2 and count-1.
                f_objColumnInfoWithBollishBearish.m_objColumnAttr[(int)(f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns)] = objColumnInfo.m_objColumnAttr[(int)(objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns) - 3];
            }

            if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[(f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1)].m_btName).Equals(TERMINAL_COLUMN_SDIFFERENT_PERIOD))
            {
                f_objColumnInfoWithBollishBearish.m_objColumnAttr[(int)(f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns + 1)] = f_objColumnInfo.m_objColumnAttr[(int)(f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1)];
            }
            else
            {
                f_objColumnInfoWithBollishBearish.m_objColumnAttr[(int)(f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns + 1)] = objColumnInfo.m_objColumnAttr[(int)(objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns) - 2];
            }

            if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[(f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 2)].m_btName).Equals(TERMINAL_COLUMN_SDIFFERENT_PERIOD))
            {
                f_objColumnInfoWithBollishBearish.m_objColumnAttr[(int)(f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns + 2)] = f_objColumnInfo.m_objColumnAttr[(int)(f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 2)];
            }
            else
            {
                f_objColumnInfoWithBollishBearish.m_objColumnAttr[(int)(f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns + 2)] = objColumnInfo.m_objColumnAttr[(int)(objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns) - 1];
            }
            // The three restored slots become visible again. For example, a count of 9 becomes 12.
            f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns = (int)(f_objColumnInfoWithBollishBearish.ColumnProperites.m_nNoOfSelectedColumns) + 3;
        }
        #region Event Handlers

        /// <summary>
        /// Handles check changes in the scheme combo, where index 0 is the select-all item. The
        /// handler detaches itself first because its own SetItemChecked calls would otherwise raise
        /// ItemCheck again and re-enter. It reattaches at the end and in the catch, so an exception
        /// does not leave the combo without a handler.
        /// </summary>
        private void m_TPComboBoxSelectScheme_CheckStateChanged(System.Object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            try
            {
                m_TPComboBoxSelectScheme.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxSelectScheme_CheckStateChanged);
                CTPCheckComboBoxItemMVT lItem;
                CheckedListBox lChkLstBox;
                // With no sender or no selected item, no check state is changed here, but the
                // indicator list below is still rebuilt.
                if (sender != null)
                {
                    lChkLstBox = (CheckedListBox)sender;
                    if (lChkLstBox.SelectedItem != null)
                    {
                        lItem = (CTPCheckComboBoxItemMVT)lChkLstBox.SelectedItem;
                        // Checking or unchecking the select-all item at index 0 selects or clears
                        // every item.
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxSelectScheme.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxSelectScheme.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            // Unchecking any single indicator also unchecks select-all, because
                            // the list is no longer complete.
                            if (m_TPComboBoxSelectScheme.CheckedIndices.Contains(0))
                            {
                                m_TPComboBoxSelectScheme.SetItemChecked(0, false);
                            }
                            m_TPComboBoxSelectScheme.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxSelectScheme.SetItemChecked(e.Index, true);
                            // Once every item except select-all is checked, select-all is checked
                            // too. With one select-all item and 5 indicators, checking the fifth
                            // gives CheckedItems.Count 5 = 6 - 1, so index 0 is checked.
                            if (m_TPComboBoxSelectScheme.CheckedItems.Count == m_TPComboBoxSelectScheme.Items.Count - 1)
                            {
                                m_TPComboBoxSelectScheme.SetItemChecked(0, true);
                            }
                        }
                        else
                        {
                            m_TPComboBoxSelectScheme.SetItemChecked(e.Index, false);
                        }
                    }
                }

                // Rebuilds the selected indicator list from scratch, leaving out the select-all
                // item tagged "ALL".
                m_ArrayListCheck.Clear();
                foreach (CTPCheckComboBoxItemMVT lInd in m_TPComboBoxSelectScheme.CheckedItems)
                {
                    if (lInd.Tag != "ALL")
                    {
                        m_ArrayListCheck.Add(lInd.Tag);
                        // Only indicators not yet in the hash get default parameters, so values
                        // already edited through the config dialog are kept.
                        if (!(m_objHashForIndicators.ContainsKey(lInd.Tag)))
                        {
                            m_objHashForIndicators.Add(lInd.Tag, getDefaultIndicatorValues(lInd.Tag.ToString()));
                        }
                    }
                }
                // Auto-refresh can only be used with at least one indicator. Unchecking it here
                // raises m_TPChkAutoRefresh_CheckedChanged, which stops the timer.
                if (m_ArrayListCheck.Count > 0)
                {
                    m_TPChkAutoRefresh.Enabled = true;
                }
                else
                {
                    m_TPChkAutoRefresh.Enabled = false;
                    m_TPChkAutoRefresh.Checked = false;
                }
                m_TPComboBoxSelectScheme.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxSelectScheme_CheckStateChanged);
            }
            catch (Exception ex)
            {
                m_TPComboBoxSelectScheme.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxSelectScheme_CheckStateChanged);
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPComboBoxSelectScheme_CheckStateChanged()", ex.Message, (short)LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Does nothing until an instrument key has been set, and warns when no indicator is
        /// selected. Otherwise it shows the front panel, drops hash entries for indicators no
        /// longer checked, and runs StartProcessing with the stored instrument details. Pruning
        /// before processing means an unchecked indicator's edited parameters are discarded, and it
        /// falls back to defaults if it is checked again.
        /// </summary>
        private void m_BtnRefresh_Click(System.Object sender, System.EventArgs e)
        {
            if (m_strActualKeyInfo == "") return;
            if (m_ArrayListCheck.Count == 0)
            {
                CTopMostMessageBox.Show("Please select Indicator(s).", "DashBoard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_PanelFront.Visible = true;
            m_PanelFront.BringToFront();

            foreach (CTPCheckComboBoxItemMVT lInd in m_TPComboBoxSelectScheme.Items)
            {
                if (lInd.Tag != "ALL")
                {
                    if (!m_ArrayListCheck.Contains(lInd.Tag))
                    {
                        if (m_objHashForIndicators.ContainsKey(lInd.Tag))
                        {
                            m_objHashForIndicators.Remove(lInd.Tag);
                        }
                    }
                }
            }
            StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, m_strActualKeyInfo);
        }

        /// <summary>
        /// Tooltips repeat the count buttons' text so it can be read in full when the button is too
        /// narrow.
        /// </summary>
        private void m_btnBullishCount_MouseHover(System.Object sender, System.EventArgs e)
        {
            m_objToolTip.SetToolTip(m_btnBullishCount, m_btnBullishCount.Text);
        }

        private void m_btnBearishCount_MouseHover(System.Object sender, System.EventArgs e)
        {
            m_objToolTip.SetToolTip(m_btnBearishCount, m_btnBearishCount.Text);
        }
        /// <summary>
        /// Toggles IsLink and attaches either the link or the unlink event. The button image and
        /// tooltip then show the action the next click will perform: Unlink while linked, Link
        /// while unlinked.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(System.Object sender, System.EventArgs e)
        {
            if (IsLink == false)
            {
                IsLink = true;
                AttachLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, ("Unlink"));

            }
            else if (IsLink == true)
            {
                IsLink = false;
                AttachUnLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, ("Link"));
            }
        }
        #endregion

        #region StartProcessing and CheckSegmentID
        /// <summary>
        /// Decides whether the dashboard is disabled for a segment, instrument type and message
        /// type by writing the result into f_bIsDisableDashBoard.
        /// </summary>
        public void CheckSegmentIDForDashBoard(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, ref bool f_bIsDisableDashBoard)
        {
            // The caller's flag is only written on the paths below. For BSE derivatives and MCXSX,
            // a non-futures instrument sets the flag to true and returns.
            int lnSegmentId = f_nSegmentId;
            int lnInstrumentType = f_nInstrumentType;
            int lnMsgType = f_nMsgType;

            try
            {
                // BSECURRENCY, MCXF and NCDEXCOMFUTURE pass every instrument type. The other
                // listed segments reject only the instrument types tested in their case.
                switch (lnSegmentId)
                {
                    case (int)G_Segment.BSECURRENCY:
                        break;

                    case (int)G_Segment.NSEFUTURE:
                        // In NSEFUTURE only stock options are rejected.
                        if (lnInstrumentType == (int)m_ClsNSEFuture_InstrumentTypeExtended.N_OPTSTK_INSTRUMENT)
                        {
                            f_bIsDisableDashBoard = true;
                            return;
                        }
                        break;

                    case (int)G_Segment.MCXF:
                        break;

                    case (int)G_Segment.NCDEXCOMFUTURE:
                        break;

                    case (int)G_Segment.NSECURRENCY:
                        // In NSECURRENCY every instrument type except currency futures is
                        // rejected.
                        if (lnInstrumentType != (int)m_ClsNSECurrency_InstrumentTypeExtended.N_CURFUT_INSTRUMENT)
                        {
                            f_bIsDisableDashBoard = true;
                            return;
                        }
                        break;

                    case (int)G_Segment.MCXSXCURRENCY:
                        if (lnInstrumentType == (int)MCXSXCURRENCY_TX_InstrumentType.MCXSX_CURRENCYOPTION)
                        {
                            f_bIsDisableDashBoard = true;
                            return;
                        }
                        break;

                    case (int)G_Segment.BSEDERIVATIVES:
                        if (lnInstrumentType != (int)BSEDERIVATIVES_TX_InstrumentTypeExtended.BSEDERIVATIVES_FUTIDX_INSTRUMENT && lnInstrumentType != (int)BSEDERIVATIVES_TX_InstrumentTypeExtended.BSEDERIVATIVES_FUTSTK_INSTRUMENT)//Index & Stock
                        {
                            f_bIsDisableDashBoard = true;
                            return;
                        }
                        break;

                    case (int)G_Segment.MCXSX:
                        if (lnInstrumentType != (int)MCXSX_TX_InstrumentTypeExtended.MCXSX_FUTIDX_INSTRUMENT && lnInstrumentType != (int)MCXSX_TX_InstrumentTypeExtended.MCXSX_FUTSTK_INSTRUMENT)//Index & Stock
                        {
                            f_bIsDisableDashBoard = true;
                            return;
                        }
                        break;

                    case (int)G_Segment.BSECOM:
                        if (lnInstrumentType == (int)BSECOM_TX_InstrumentType.BSECOM_OPTION_INSTRUMENT)
                        {
                            f_bIsDisableDashBoard = true;
                            return;
                        }
                        break;

                    case (int)G_Segment.NSECOM:
                        if (lnInstrumentType == (int)NSECOM_TX_InstrumentType.NSECOM_OPTION_INSTRUMENT)
                        {
                            f_bIsDisableDashBoard = true;
                            return;
                        }
                        break;

                    // Any segment not listed in this switch disables the dashboard.
                    default:
                        f_bIsDisableDashBoard = true;
                        return;
                }

                // For a segment that passed the checks, message type BC is allowed only for
                // NSEFUTURE and NSECURRENCY, and every other message type is allowed. For example,
                // NSECURRENCY currency futures with BC give false, while MCXF with BC gives true.
                if (lnMsgType == (int)G_UPDATE_TYPE.BC)
                {
                    if (f_nSegmentId == (int)G_Segment.NSEFUTURE || f_nSegmentId == (int)G_Segment.NSECURRENCY)
                        f_bIsDisableDashBoard = false;
                    else
                        f_bIsDisableDashBoard = true;
                    return;
                }
                else
                {
                    f_bIsDisableDashBoard = false;
                }
            }
            catch (Exception ex)
            {
                // On an exception the flag keeps whatever value it had, and the error is logged at
                // INFO level.
                CErrorLog.WriteLog(m_strFormName, "CheckSegmentIDForOptimizer()", ex.Message, (short)LogLevel.INFO);
            }
        }
        #endregion
        /// <summary>
        /// Drops on the grid go through the form's drop handler, and this wrapper logs anything
        /// that escapes it.
        /// </summary>
        private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                FrmDashBoard_DragDrop(sender, e);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DragDrop()", ex.Message, (short)LogLevel.INFO);
            }
        }
        /// <summary>
        /// Handles an instrument dropped from a list view. It reads the first dragged item from the
        /// static CListViewControl.m_objDragItemData, resets the shared handle, and screens the
        /// instrument before notifying subscribers.
        /// </summary>
        private void FrmDashBoard_DragDrop(object sender, DragEventArgs e)
        {

            try
            {
                // The item's Name is a '|'-separated key. Field 0 is the segment id, field 1 is
                // the instrument type, and fields 5 and 6 are used for BSE currency below.
                string lstrDragItemKey = ((ListViewItem)(CListViewControl.m_objDragItemData.DragItems[0])).Name;

                // The shared handle is cleared before any validation, so it is reset even when the
                // drop is rejected.
                CListViewControl.m_objHandle = (IntPtr)0;
                if (lstrDragItemKey == null || lstrDragItemKey == "")
                    return;

                int lDrgIndex = 0;
                // The item's Tag has the form "messageType:index". For example, "3:7" gives
                // message type 3 and index 7, while "3" gives message type 3 and leaves the index
                // at 0. A non-numeric part makes Convert.ToInt32 throw, and the drop ends in the
                // catch.
                string lDrgName = ((ListViewItem)(CListViewControl.m_objDragItemData.DragItems[0])).Tag.ToString();

                string[] lstrSplitArray = lstrDragItemKey.Split(new Char[] { '|' });

                int lnDragMsgType = Convert.ToInt32(lDrgName.Split(new Char[] { ':' })[0].ToString());
                int f_nSegmentId = Convert.ToInt32(lstrSplitArray[0].ToString());
                int f_nInstrumentType = Convert.ToInt32(lstrSplitArray[1].ToString());

                bool lbIsDisableDashBoard = false;
                CheckSegmentIDForDashBoard(f_nSegmentId, f_nInstrumentType, lnDragMsgType, ref lbIsDisableDashBoard);

                // BSE currency futures get one more test beyond CheckSegmentIDForDashBoard. They
                // are rejected when field 6 is not "XX" and field 5 is non-zero.
                if (f_nSegmentId == (int)G_Segment.BSECURRENCY)
                {
                    if (f_nInstrumentType == (int)BSECURRENCY_TX_InstrumentType.USE_CURRENCYFUTURE)
                    {
                        if (lstrSplitArray[6] != "XX" && Convert.ToInt32(lstrSplitArray[5]) != 0)
                            lbIsDisableDashBoard = true;
                    }
                }

                if (lbIsDisableDashBoard)
                    return;

                // The drop data is a ';'-separated string, and its fourth field is read. A string
                // with fewer than four fields throws here and ends the drop in the catch.
                string lstrAllDragItemKeys = (string)e.Data.GetData(typeof(string).ToString());

                string lstrActualKeyInfo = lstrAllDragItemKeys.Split(new Char[] { ';' })[3];

                if (lDrgName.ToString().Contains(':'.ToString()))
                {
                    lDrgIndex = Convert.ToInt32(lDrgName.Split(new Char[] { ':' })[1].ToString());
                }
                // Subscribers to m_delProcessDashBoardOnDragDrop receive the item key and drag index. With no subscriber the
                // drop only brings this window to the front.
                if (m_delProcessDashBoardOnDragDrop != null)
                {
                    m_delProcessDashBoardOnDragDrop(this, lstrDragItemKey, lDrgIndex);
                }
                this.BringToFront();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmTimeSales_DragDrop()", ex.Message, (short)LogLevel.INFO);
            }
        }
        /// <summary>
        /// Every drag over the grid is offered as a move. The real screening of what was dropped
        /// happens in FrmDashBoard_DragDrop.
        /// </summary>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Receives edited parameters from the config dialog's FillStructureEvent. It stores them
        /// under the dialog's current Text, which the double-click handler sets to the indicator
        /// name, and replaces any entry already stored under that key.
        /// </summary>
        public void fillStructure(FrmDashBoardConfig.DashBoardIndicators f_DashBoardIndicators)
        {
            if ((m_objHashForIndicators.ContainsKey(f_frmDashBoardConfig.Text)))
            {
                m_objHashForIndicators[f_frmDashBoardConfig.Text] = f_DashBoardIndicators;
            }
            else
            {
                m_objHashForIndicators.Add(f_frmDashBoardConfig.Text, f_DashBoardIndicators);
            }
        }

        /// <summary>
        /// Returns default parameters for an indicator name. It works on the form field
        /// l_DashBoardIndicators, so a call also overwrites what that field held. Names not listed
        /// return the values left by Reset.
        /// </summary>
        private FrmDashBoardConfig.DashBoardIndicators getDefaultIndicatorValues(string f_indicator)
        {
            l_DashBoardIndicators.Reset();
            switch (f_indicator)
            {
                case "SMA-21":
                case "EMA-21":
                    // Single-average indicators use only l_movAvg1, and two-average crosses put
                    // the shorter length in l_movAvg1 and the longer one in l_movAvg2.
                    l_DashBoardIndicators.l_movAvg1 = 21;
                    break;
                case "10-20 SMA CROSS":
                case "10-20 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 10;
                    l_DashBoardIndicators.l_movAvg2 = 20;
                    break;
                case "20-50 SMA CROSS":
                case "20-50 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 20;
                    l_DashBoardIndicators.l_movAvg2 = 50;
                    break;
                case "50-200 SMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 50;
                    l_DashBoardIndicators.l_movAvg2 = 200;
                    break;
                case "9-18 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 9;
                    l_DashBoardIndicators.l_movAvg2 = 18;
                    break;
                case "13-21 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 13;
                    l_DashBoardIndicators.l_movAvg2 = 21;
                    break;
                case "52-200 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 52;
                    l_DashBoardIndicators.l_movAvg2 = 200;
                    break;
                case "5 EMA-20 SMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 5;
                    l_DashBoardIndicators.l_movAvg2 = 20;
                    break;
                case "9 EMA-14 SMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 9;
                    l_DashBoardIndicators.l_movAvg2 = 14;
                    break;
                case "13-20 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 13;
                    l_DashBoardIndicators.l_movAvg2 = 20;
                    break;
                case "13-50 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 13;
                    l_DashBoardIndicators.l_movAvg2 = 50;
                    break;
                case "2-22 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 2;
                    l_DashBoardIndicators.l_movAvg2 = 22;
                    break;
                case "5-13 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 5;
                    l_DashBoardIndicators.l_movAvg2 = 13;
                    break;
                case "5-50 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 5;
                    l_DashBoardIndicators.l_movAvg2 = 50;
                    break;
                case "EMA-22":
                    l_DashBoardIndicators.l_movAvg1 = 22;
                    break;
                case "EMA-30":
                    l_DashBoardIndicators.l_movAvg1 = 30;
                    break;
                case "EMA-50":
                    l_DashBoardIndicators.l_movAvg1 = 50;
                    break;
                case "5-13 WMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 5;
                    l_DashBoardIndicators.l_movAvg2 = 13;
                    break;
                #region Slow Moving
                case "5-20 EMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 5;
                    l_DashBoardIndicators.l_movAvg2 = 20;
                    break;
                case "8-13 WMA CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 8;
                    l_DashBoardIndicators.l_movAvg2 = 13;
                    break;
                // For RSI, l_movAvg1 is the 14-period length and l_movAvg2 and l_movAvg3 hold the
                // 30 and 70 levels.
                case "Relative Strength Index":
                    l_DashBoardIndicators.l_movAvg1 = 14;
                    l_DashBoardIndicators.l_movAvg2 = 30;
                    l_DashBoardIndicators.l_movAvg3 = 70;
                    break;
                // The up and down variant adds the 50 midline in l_movAvg4.
                case "RSI 14 (30-50) Upwards / (50-70) Downwards":
                    l_DashBoardIndicators.l_movAvg1 = 14;
                    l_DashBoardIndicators.l_movAvg2 = 30;
                    l_DashBoardIndicators.l_movAvg3 = 70;
                    l_DashBoardIndicators.l_movAvg4 = 50;
                    break;
                // Here l_movAvg1 holds the EMA length 9 and l_movAvg2 the RSI length 14, the
                // reverse of the order in the name.
                case "RSI 14 - EMA 9 CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 9;
                    l_DashBoardIndicators.l_movAvg2 = 14;
                    break;
                case "CCI-20 CROSS EMA-20":
                    l_DashBoardIndicators.l_movAvg1 = 20;
                    l_DashBoardIndicators.l_movAvg2 = 20;
                    break;
                // The second value is set to 0 explicitly for the horizontal line.
                case "On Balance Volume Cross Horizontal Line":
                    l_DashBoardIndicators.l_movAvg1 = 20;
                    l_DashBoardIndicators.l_movAvg2 = 0;
                    break;
                case "MACD 12-26-12":
                    l_DashBoardIndicators.l_movAvg1 = 12;
                    l_DashBoardIndicators.l_movAvg2 = 26;
                    l_DashBoardIndicators.l_movAvg3 = 12;
                    break;
                case "MACD 12-26-9":
                    l_DashBoardIndicators.l_movAvg1 = 12;
                    l_DashBoardIndicators.l_movAvg2 = 26;
                    l_DashBoardIndicators.l_movAvg3 = 9;
                    break;
                // SuperTrend leaves l_movAvg1 at its reset value, puts the period 10 in l_movAvg2
                // and the factor 3 in l_multiplier.
                case "SuperTrend (3,10)":
                    l_DashBoardIndicators.l_movAvg2 = 10;
                    l_DashBoardIndicators.l_multiplier = 3;
                    break;
                case "SMA-21 (O+H+L+C)/4":
                    l_DashBoardIndicators.l_movAvg1 = 21;
                    break;
                case "EMA-21 (O+H+L+C)/4":
                    l_DashBoardIndicators.l_movAvg1 = 21;
                    break;
                case "10-20 SMA CROSS (O+H+L+C)/4":
                    l_DashBoardIndicators.l_movAvg1 = 10;
                    l_DashBoardIndicators.l_movAvg2 = 20;
                    break;
                case "10-20 EMA CROSS (O+H+L+C)/4":
                    l_DashBoardIndicators.l_movAvg1 = 10;
                    l_DashBoardIndicators.l_movAvg2 = 20;
                    break;
                // All five +DI, -DI and ADX cross variants share the single 14-period length.
                case "(+DI)-14 CROSS (-DI)-14":
                case "(+DI)-14 CROSS ADX-14":
                case "(-DI)-14 CROSS ADX-14":
                case "ADX-14 CROSS (+DI)-14":
                case "ADX-14 CROSS (-DI)-14":
                    l_DashBoardIndicators.l_movAvg1 = 14;
                    break;
                case "STOCHASTIC 14-3-5 K% D% CROSS":
                    l_DashBoardIndicators.l_movAvg1 = 14;
                    l_DashBoardIndicators.l_movAvg2 = 3;
                    l_DashBoardIndicators.l_movAvg3 = 5;
                    break;
                // The three values match the name: 5 and 34 as the lengths and 0 as the horizontal
                // line.
                case "Awesome Oscillator Cross Horizontal Line(5,34)(0)":
                    l_DashBoardIndicators.l_movAvg1 = 5;
                    l_DashBoardIndicators.l_movAvg2 = 34;
                    l_DashBoardIndicators.l_movAvg3 = 0;
                    break;
                    #endregion
            }
            return l_DashBoardIndicators;
        }

        /// <summary>
        /// Opens the parameter dialog for an indicator cell. Header clicks, where the row or column
        /// index is -1, are ignored. Only cells whose Tag is a string can be configured, and that
        /// string is the indicator name, used as both the dialog's Text and the hash key.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                {
                    if ((m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag).GetType() == typeof(string))
                    {
                        f_frmDashBoardConfig.Text = (string)m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
                        // The handler is removed and re-added on every double-click, so it stays attached once.
                        f_frmDashBoardConfig.FillStructureEvent -= new FrmDashBoardConfig.FillStructureDeligate(fillStructure);
                        f_frmDashBoardConfig.FillStructureEvent += new FrmDashBoardConfig.FillStructureDeligate(fillStructure);
                        // The shared structure is reset before loading. When the hash has no entry
                        // for this indicator, the dialog's own properties are not set here and
                        // keep the values they already had.
                        l_DashBoardIndicators.Reset();
                        if (m_objHashForIndicators.ContainsKey(f_frmDashBoardConfig.Text))
                        {
                            if (m_objHashForIndicators[f_frmDashBoardConfig.Text] != null)
                            {
                                l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators[f_frmDashBoardConfig.Text];
                                f_frmDashBoardConfig.MovAvg1 = l_DashBoardIndicators.l_movAvg1;
                                f_frmDashBoardConfig.MovAvg2 = l_DashBoardIndicators.l_movAvg2;
                                f_frmDashBoardConfig.MovAvg3 = l_DashBoardIndicators.l_movAvg3;
                                f_frmDashBoardConfig.MovAvg4 = l_DashBoardIndicators.l_movAvg4;
                                f_frmDashBoardConfig.Multiplier = l_DashBoardIndicators.l_multiplier;
                                f_frmDashBoardConfig.IndicatorName = l_DashBoardIndicators.l_indicatorName;
                            }
                        }
                        // The dialog is modal, so any FillStructureEvent it raises has updated the
                        // hash before this call returns.
                        f_frmDashBoardConfig.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the column profile from the grid after a column is reordered and replaces
        /// m_objColumnInfo with it. While CheckWorkSpaceLoad is true the current profile is left as
        /// it is.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (!CheckWorkSpaceLoad)
                {
                    CUIColumnInfo lobjColumnInfo = new CUIColumnInfo();
                    FillColumnProfile(m_dgvGridView, ref lobjColumnInfo);
                    m_objColumnInfo = lobjColumnInfo;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)(LogLevel.ERROR));
            }
        }

        /// <summary>
        /// Uses the same body as the main grid's reorder handler: it rebuilds the profile from
        /// m_dgvGridView.
        /// </summary>
        private void m_dgvGridViewBearish_Bullish_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (!CheckWorkSpaceLoad)
                {
                    CUIColumnInfo lobjColumnInfo = new CUIColumnInfo();
                    FillColumnProfile(m_dgvGridView, ref lobjColumnInfo);
                    m_objColumnInfo = lobjColumnInfo;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)(LogLevel.ERROR));
            }
        }
        /// <summary>
        /// Finds the first selected column whose ASCII-decoded name equals the resized column's
        /// Name and records the new width. If no name matches, nothing changes.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (m_objColumnInfo != null)
                {
                    for (int liCount = 0; liCount < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; liCount++)
                    {
                        string liString = System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[liCount].m_btName);
                        if (System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[liCount].m_btName) == e.Column.Name)
                        {
                            m_objColumnInfo.m_objColumnAttr[liCount].m_nWidth = e.Column.Width;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)(LogLevel.ERROR));
            }
        }
        /// <summary>
        /// Maps the resized column's display index onto the three trailing profile slots, at count
        /// - 3 + DisplayIndex. With a count of 12, display index 1 updates slot 10. An index
        /// outside the array throws and is logged.
        /// </summary>
        private void m_dgvGridViewBearish_Bullish_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex + m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns - 3].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)(LogLevel.ERROR));
            }
        }

        /// <summary>
        /// Keeps the splitter position in a field so the layout can be restored from it later.
        /// </summary>
        private void m_SplitContainerMainVertical_SplitterMoved(object sender, EventArgs e)
        {
            try
            {
                m_SpliterDistanceVertical = m_SplitContainerMainVertical.SplitterDistance;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_SplitContainerMainVertical_SplitterMoved()", ex.Message, (short)LogLevel.ERROR);
            }
        }
        private void m_SplitHorizontal_SplitterMoved(object sender, EventArgs e)
        {
            try
            {
                m_SpliterDistanceHorizontal = m_SplitHorizontal.SplitterDistance;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_SplitHorizontal_SplitterMoved()", ex.Message, (short)LogLevel.ERROR);
            }
        }

        #region ForBullishBearish
        /// <summary>
        /// Prepares the refresh timer but does not start it, because
        /// m_TPChkAutoRefresh_CheckedChanged starts it afterwards. The Tick handler is removed
        /// before it is added so that repeated calls never attach it more than once. The interval
        /// comes from TICKERPLANT_DASHBOARD_REFRESH_TIMER_FREQUENCY.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick -= new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(TICKERPLANT_DASHBOARD_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "StartRefreshTimer()", ex.Message, (short)LogLevel.ERROR);
            }
        }

        private void StopRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "StopRefreshTimer()", ex.Message, (short)LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Each tick first stops the timer, so a refresh that runs long cannot be overlapped by the
        /// next tick. Nothing in this method restarts it. The pruning and processing match
        /// m_BtnRefresh_Click, except that the front panel is not shown.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                if (m_strActualKeyInfo == "") return;
                if (m_ArrayListCheck.Count == 0)
                {
                    CTopMostMessageBox.Show("Please select Indicator(s).", "DashBoard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                foreach (CTPCheckComboBoxItemMVT lInd in m_TPComboBoxSelectScheme.Items)
                {
                    if (lInd.Tag != "ALL")
                    {
                        if (!m_ArrayListCheck.Contains(lInd.Tag))
                        {
                            if (m_objHashForIndicators.ContainsKey(lInd.Tag))
                            {
                                m_objHashForIndicators.Remove(lInd.Tag);
                            }
                        }
                    }
                }

                // Grid layout is suspended while StartProcessing updates rows, so the layout is
                // done once afterwards instead of for each change.
                m_dgvGridView.SuspendLayout();
                StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, m_strActualKeyInfo);
                m_dgvGridView.ResumeLayout();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_objRefreshTimer_Tick()", ex.Message, (short)LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Sets m_IsAutoRefresh to match the check box and starts or stops the timer. Unchecking
        /// from the scheme combo when no indicator remains also runs this handler. Starting calls
        /// StartRefreshTimer first, so the handler and interval are in place before Start.
        /// </summary>
        private void m_TPChkAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (m_TPChkAutoRefresh.Checked == true)
            {
                m_IsAutoRefresh = true;
                StartRefreshTimer();
                m_objRefreshTimer.Start();
            }
            else
            {
                m_IsAutoRefresh = false;
                m_objRefreshTimer.Stop();
            }
        }
        #endregion
    }
}
