/*
 * Handles part of the strategy optimizer form: the duration choices, zooming the result grid's
 * font, opening the strategy builder dialog, loading strategy condition files into paired
 * long/short combo boxes, and turning a chosen key into a historical-data request. A request goes
 * from ShowInfoFromQuickWatch or BeginProcessing, which validates the form and works out the date
 * range in seconds, to StartProcessing, which checks the user's privileges and calls
 * FormAndProcessRequest. m_bIsOptimizationRunning is shared state: once it is set, further
 * BeginProcessing calls do nothing. m_nMaxPeriod sets the history lookback, and
 * m_DataSetConditionNames collects every condition table loaded from the strategy files.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {
        #region DATA_MEMBERS

        #endregion

        #region COMPONENT_EVENTS

        private void FillDurationCombo()
        {
            // Rebuilds the list from scratch, so calling this again never duplicates entries.
            m_TPComboBoxDuration.Items.Clear();
            m_TPComboBoxDuration.Items.Add(DAILY_STRING);
            m_TPComboBoxDuration.Items.Add(WEEKLY_STRING);
            m_TPComboBoxDuration.Items.Add(MONTHLY_STRING);
            m_TPComboBoxDuration.Items.Add(MINUTES_STRING);

            // Defaults to the first entry so the combo always has a selection before any workspace
            // value is applied.
            m_TPComboBoxDuration.SelectedIndex = 0;

            if (CheckWorkSpaceLoad)
            {
                // IndexOf returns -1 when the saved unit is not among the four entries, which
                // leaves the combo with no selection.
                m_TPComboBoxDuration.SelectedIndex = m_TPComboBoxDuration.Items.IndexOf(m_strUnits);
                if (m_strUnits == MINUTES_STRING)
                {
                    // A period is only shown when the unit is minutes, because the other units
                    // have no minute count.
                    m_MinuteTextBox.Text = Period;
                }
            }
        }

        #region FOR CONTROL BOX
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                // Convert.ToInt32 rounds the float size to the nearest integer, with halves going
                // to the even value, so 11.5 becomes 12 and 10.5 becomes 10.
                m_nCurrentFont = Convert.ToInt32(m_PagingDataGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

                // Growth is capped: sizes up to 20 step up by 2, so 20 becomes 22, and any size of
                // 21 or more is left unchanged.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    // Cells and column headers both take the grid's own font name and style, so
                    // they stay matched and only the size changes.
                    m_PagingDataGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_PagingDataGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_PagingDataGridView.m_dgvGridView.Font.Style);
                    m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_PagingDataGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_PagingDataGridView.m_dgvGridView.Font.Style);
                    // The new size is also written to the workspace visual settings when they
                    // exist, so it can be kept with the workspace; without them only the grid
                    // changes.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;

                    }
                }

            }
            catch (Exception l_eException)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_btnZoomIn_Click()", l_eException.Message, (short)3);
            }
        }
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_PagingDataGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Shrinks by 2 only while the rounded size is at least m_nDurationLimit, the lower
                // bound this handler uses.
                if (m_nCurrentFont >= m_nDurationLimit)
                {
                    m_nCurrentFont -= 2;
                    m_PagingDataGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_PagingDataGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_PagingDataGridView.m_dgvGridView.Font.Style);
                    m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_PagingDataGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_PagingDataGridView.m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {

                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_eException)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_btnZoomOut_Click()", l_eException.Message, (short)3);
            }
        }
        #endregion



        private void m_BtnBuilder_Click(object sender, EventArgs e)
        {
            // The builder form is created once and kept in the field, so later clicks reopen the
            // same instance with its state.
            if (m_objFrmStrategyBuilder == null)
            {
                //+2.0.0.56 released on 1/Apr/2015
                m_objFrmStrategyBuilder = new CFrmStrategyBuilder(m_strUserId, "", m_bIsStrategyTrackerAllowed, m_bIsStrategyReportAllowed, false);
                m_objFrmStrategyBuilder.StartPosition = FormStartPosition.CenterScreen;
                // The FormClosing handler is attached only when the form is created, so it is
                // never subscribed twice.
                m_objFrmStrategyBuilder.FormClosing += new FormClosingEventHandler(m_objFrmStrategyBuilder_FormClosing);
                //-2.0.0.56 released on 1/Apr/2015
            }
            m_objFrmStrategyBuilder.TopMost = true;
            CFrmStrategyBuilder objFrmBuilder = m_objFrmStrategyBuilder;
            // The dialog is modal. A Cancel result makes the handler reload the strategy names,
            // with m_bIsBuilder raised only for the length of that call.
            if (objFrmBuilder.ShowDialog() == DialogResult.Cancel)
            {

                m_bIsBuilder = true;
                ReadStrategyNames();
                m_bIsBuilder = false;

            }
            // The dialog is disposed here only if the field was cleared while it was open;
            // otherwise the instance stays for reuse.
            if (m_objFrmStrategyBuilder == null)
            {
                objFrmBuilder.Dispose();
            }
        }

        private void m_chkLongSetting_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_chkShortSetting_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion


        # region ALL OTHER EVENTS
        public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            try
            {
                // Any exception from the request path is logged here, and the running flag is
                // cleared so that a later request is not blocked.
                BeginProcessing(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
            }
            catch (Exception l_eException)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "ShowInfoFromQuickWatch()", l_eException.Message, (short)3);
                m_bIsOptimizationRunning = false;
            }
        }
        public void BeginProcessing(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            string l_strError = "";
            // Re-entry guard: while an optimization is marked as running, new requests are
            // dropped.
            if (m_bIsOptimizationRunning == true)
            {
                return;
            }

            m_strDurationString = m_TPComboBoxDuration.Text;

            // On validation failure, KeyInfo is cleared and the message is shown in a top-most
            // box, so nothing is requested.
            if (ValidateForm(out l_strError) == false)
            {
                KeyInfo = "";
                CTopMostMessageBox.Show(l_strError, "Strategy Optimizer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // for data request
                clearParameters();
                // Dates are sent as seconds elapsed since the fixed base date subtracted here.
                // This ten-day lookback is kept only if the duration text matches none of the four
                // cases below.
                m_nFromDate = (m_FromDateTimePicker.Value.AddDays(-10)).Subtract(Convert.ToDateTime("1/1/1980 00:00:00")).TotalSeconds;
                // m_nMaxPeriod only ever rises here. If C1 max is 14, C2 max is 20 and
                // m_nMaxPeriod is 0, it becomes 20. If C1 is 30 and C2 is 20, the else branch
                // makes it 30. A non-numeric box throws from Convert.ToInt32.
                if ((Convert.ToInt32(m_txtMaxEnLngC2.Text) > Convert.ToInt32(m_txtMaxEnLngC1.Text)) && (Convert.ToInt32(m_txtMaxEnLngC2.Text) > m_nMaxPeriod))
                {
                    m_nMaxPeriod = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                }
                else if (Convert.ToInt32(m_txtMaxEnLngC1.Text) > m_nMaxPeriod)
                {
                    m_nMaxPeriod = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                }

                // The lookback in days grows with the bar length: for a max period of 20, minutes
                // go back 20 days, daily 60, weekly 160 and monthly 640 days before the From date.
                switch (m_TPComboBoxDuration.Text)
                {
                    case MINUTES_STRING:
                        // Only minute bars take their bar length from the text box; the other
                        // durations use 1.
                        l_nMinute = Convert.ToInt32(m_MinuteTextBox.Text);
                        m_nFromDate = (m_FromDateTimePicker.Value.AddDays(-m_nMaxPeriod)).Subtract(Convert.ToDateTime("1/1/1980 00:00:00")).TotalSeconds;
                        break;
                    case DAILY_STRING:
                        l_nMinute = 1;
                        m_nFromDate = (m_FromDateTimePicker.Value.AddDays(-3 * m_nMaxPeriod)).Subtract(Convert.ToDateTime("1/1/1980 00:00:00")).TotalSeconds;
                        break;
                    case WEEKLY_STRING:
                        l_nMinute = 1;
                        m_nFromDate = (m_FromDateTimePicker.Value.AddDays(-m_nMaxPeriod * 8)).Subtract(Convert.ToDateTime("1/1/1980 00:00:00")).TotalSeconds;
                        break;
                    case MONTHLY_STRING:
                        l_nMinute = 1;
                        m_nFromDate = (m_FromDateTimePicker.Value.AddDays(-m_nMaxPeriod * 32)).Subtract(Convert.ToDateTime("1/1/1980 00:00:00")).TotalSeconds;
                        break;
                }

                // The end of the range is not the raw To picker value but the time
                // FindFormingCandleDateTime returns for that duration, value and minute count.
                DateTime l_dtFrameDateTime = FindFormingCandleDateTime(m_strDurationString, m_ToDateTimePicker.Value, l_nMinute);

                m_nToDate = (l_dtFrameDateTime).Subtract(Convert.ToDateTime("1/1/1980 00:00:00")).TotalSeconds;
                m_strFromDate = m_FromDateTimePicker.Text;
                m_strToDate = m_ToDateTimePicker.Text;

                // The running flag and the Apply parameters are set before processing starts, so
                // Apply can later resend this same segment, instrument, message type and key.
                m_bIsOptimizationRunning = true;
                m_BtnApply.Enabled = true;
                m_nApplySegmentId = f_nSegmentId;
                m_nApplyInstrumentType = f_nInstrumentType;
                m_nApplyMsgType = f_nMsgType;
                m_strApplyKey = f_strKey;

                StartProcessing(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
            }
        }


        private void StartProcessing(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            m_nMsgType = f_nMsgType;
            string strTemp;
            ArrayList aList;
            // Privilege gate: each supported segment allows only the listed instrument types, and
            // a request is sent only when IsUserPrivilegesAllowed returns non-zero for that pair.
            // Unlisted segments or types, and segments 48 and 49, return without sending anything.
            switch (f_nSegmentId)
            {
                case 4:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(4, 1))
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 3:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(3, 1))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 2:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(2, 1))
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(2, 2))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 9:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(9, 1))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 5:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(5, 1))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 8:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(8, 1))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 35:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(35, 1))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 34:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(34, 1))
                            {
                                return;
                            }
                            break;
                        case 3:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(34, 3))
                            {
                                return;
                            }
                            break;
                        case 4:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(34, 4))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 17:
                    switch (f_nInstrumentType)
                    {
                        case 2:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(17, 2))
                            {
                                return;
                            }
                            break;
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(17, 1))
                            {
                                return;
                            }
                            break;
                        case 3:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(17, 3))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 12:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(12, 1))
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(12, 2))
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                case 49:
                    return;
                case 48:
                    return;
                case 10:
                    switch (f_nInstrumentType)
                    {
                        case 2:
                            if (0 == CUIFunctions.IsUserPrivilegesAllowed(m_nDurationLimit, 2))
                            {
                                return;
                            }
                            break;
                    }
                    break;
                default:
                    return;
            }
            aList = new ArrayList();
            // For keys carrying "@@", only the part after the first "@@" is kept. For example,
            // "A@@B|C" gives "B|C".
            if (f_strKey.Contains("@@".ToString()))
            {
                aList.Add(f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1]);
            }
            else
            {
                aList.Add(f_strKey);
            }
            if (m_strActualKeyInfo != "")
            {
                strTemp = m_strActualKeyInfo;
                if (m_strActualKeyInfo.Contains("@@".ToString()))
                {
                    strTemp = strTemp.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                string[] strTempltemp = { strTemp };
            }
            m_nSegmentId = f_nSegmentId;
            m_nInstrumentType = f_nInstrumentType;
            // The key is stored in full, including any "@@" prefix, as the current actual key.
            string[] strforFilter = f_strKey.Split('|');
            m_strActualKeyInfo = f_strKey;
            m_nMsgType = f_nMsgType;
            // The filter description swaps each '|' for '#' and appends the message type. Key
            // "X|Y" with message type 5 gives "X#Y::5".
            m_stFilterCriteria.m_strDescr = f_strKey.Replace('|', '#') + "::" + f_nMsgType;

            // Because the key was just stored, this holds for any non-empty key. The comparison
            // key and the previous feed snapshot are reset first, so the new request does not
            // compare against data from an earlier key.
            if (m_strActualKeyInfo != "")
            {
                m_strActualKeyInfoForCompare = "";
                m_objPrevCommonFeedDataInfo = new CCommonFeedDataInfo();
                FormAndProcessRequest();
            }



        }

        /// <summary>
        /// Maps a price field to the numeric code and one-letter name the condition logic uses:
        /// OPEN 1/"O", HIGH 2/"H", LOW 3/"L", CLOSE 4/"C". For any other value, both ref arguments
        /// keep what the caller passed in.
        /// </summary>
        public void GetFieldTypeForCondition(CQueryModuleConstants.InfoFeedFieldType f_strFieldType, ref int f_nFieldType, ref string f_strFileNameInput)
        {
            try
            {
                switch (f_strFieldType)
                {
                    case CQueryModuleConstants.InfoFeedFieldType.OPEN:
                        f_nFieldType = 1;
                        f_strFileNameInput = "O";
                        break;
                    case CQueryModuleConstants.InfoFeedFieldType.HIGH:
                        f_nFieldType = 2;
                        f_strFileNameInput = "H";
                        break;
                    case CQueryModuleConstants.InfoFeedFieldType.LOW:
                        f_nFieldType = 3;
                        f_strFileNameInput = "L";
                        break;
                    case CQueryModuleConstants.InfoFeedFieldType.CLOSE:
                        f_nFieldType = 4;
                        f_strFileNameInput = "C";
                        break;
                }
            }
            catch (Exception l_eException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFieldTypeForCondition ", l_eException.Message, (short)47);
            }
        }

        private void m_Const1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The min, max and step boxes for constant 1 are enabled only while a non-empty
                // item is selected; otherwise they are disabled and the stored constant is
                // cleared.
                if (m_Const1ComboBox.Items.Count > 0)
                {
                    if (m_Const1ComboBox.SelectedItem != null && (m_Const1ComboBox.SelectedItem.ToString() != ""))
                    {
                        m_txtMinEnLngC1.Enabled = true;
                        m_txtMaxEnLngC1.Enabled = true;
                        m_txtStepsEnLngC1.Enabled = true;

                        // The starting value is the text after the first '-' of the item. For
                        // "ABC-14", min and max both become "14" with step 1. An item without '-'
                        // throws here, and the empty catch swallows it after the boxes were
                        // already enabled.
                        m_txtMinEnLngC1.Text = m_Const1ComboBox.SelectedItem.ToString().Split('-')[1].ToString();
                        m_txtMaxEnLngC1.Text = m_txtMinEnLngC1.Text;

                        // Standard-deviation constants step by 0.1 instead of whole numbers.
                        if (m_Const1ComboBox.Text.StartsWith("STDDEV"))
                            m_txtStepsEnLngC1.Text = "0.1";
                        else
                            m_txtStepsEnLngC1.Text = Convert.ToString(1);
                        m_strConst1 = m_Const1ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        // The max and step boxes are disabled but keep their text; only min and
                        // the stored constant are cleared.
                        m_txtMinEnLngC1.Enabled = false;
                        m_txtMaxEnLngC1.Enabled = false;
                        m_txtStepsEnLngC1.Enabled = false;

                        m_txtMinEnLngC1.Text = "";
                        m_strConst1 = "";
                    }
                }
                else
                {
                    m_txtMinEnLngC1.Enabled = false;
                    m_txtMaxEnLngC1.Enabled = false;
                    m_txtStepsEnLngC1.Enabled = false;

                    m_txtMinEnLngC1.Text = "";
                    m_strConst1 = "";
                }
            }
            catch (Exception)
            {
            }

        }

        private void m_Const2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_Const2ComboBox.Items.Count > 0)
                {
                    if (m_Const2ComboBox.SelectedItem != null && (m_Const2ComboBox.SelectedItem.ToString() != ""))
                    {
                        m_txtMinEnLngC2.Enabled = true;
                        m_txtMaxEnLngC2.Enabled = true;
                        m_txtStepsEnLngC2.Enabled = true;

                        // The same rule as constant 1 applies: the text after the first '-' seeds
                        // both min and max, so the range starts as a single value.
                        m_txtMinEnLngC2.Text = m_Const2ComboBox.SelectedItem.ToString().Split('-')[1].ToString();
                        m_txtMaxEnLngC2.Text = m_txtMinEnLngC2.Text;

                        // Supertrend multipliers also step by 0.1, alongside standard deviation.
                        if (m_Const2ComboBox.Text.StartsWith("STDDEV") || m_Const2ComboBox.Text.StartsWith("SUPERTREND_MULTIPLIER"))
                            m_txtStepsEnLngC2.Text = "0.1";
                        else
                            m_txtStepsEnLngC2.Text = Convert.ToString(1);
                        m_strConst2 = m_Const2ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        m_txtMinEnLngC2.Enabled = false;
                        m_txtMaxEnLngC2.Enabled = false;
                        m_txtStepsEnLngC2.Enabled = false;

                        m_txtMinEnLngC2.Text = "";
                        m_strConst2 = "";
                    }
                }
                else
                {
                    m_txtMinEnLngC2.Enabled = false;
                    m_txtMaxEnLngC2.Enabled = false;
                    m_txtStepsEnLngC2.Enabled = false;

                    m_txtMinEnLngC2.Text = "";
                    m_strConst2 = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The long-entry strategy and the short-exit strategy are kept the same. l_nSignal 1
        /// copies the short-exit selection into the entry combo, and 2 copies the entry selection
        /// into the short-exit combo. The strategy's .dat file is then read, and its conditions
        /// fill both parameter combos.
        /// </summary>
        private void GetEnterLongStategyNameAndCondition(int l_nSignal)
        {
            try
            {
                DataSet l_dsCondition = new DataSet();
                string l_strCondition = "";
                string l_nSelectedStratrgy = "";

                // The file is opened by the entry combo's name, so a null entry selection here
                // throws. That exception is logged by the catch below.
                if (m_StrategyEnterComboBox.SelectedItem != null || null != m_ShortExitComboBox.SelectedItem)
                {
                    if (m_ShortExitComboBox.SelectedItem != null && m_ShortExitComboBox.SelectedItem != m_StrategyEnterComboBox.SelectedItem && l_nSignal == 1)
                        m_StrategyEnterComboBox.SelectedItem = m_ShortExitComboBox.SelectedItem;
                    if (m_StrategyEnterComboBox.SelectedItem != null && m_StrategyEnterComboBox.SelectedItem != m_ShortExitComboBox.SelectedItem && l_nSignal == 2)
                        m_ShortExitComboBox.SelectedItem = m_StrategyEnterComboBox.SelectedItem;

                    l_nSelectedStratrgy = m_StrategyEnterComboBox.SelectedItem.ToString();

                    // through a stream, as the builder wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (System.IO.FileStream l_objStream = System.IO.File.OpenRead(m_strFolderPath + "\\" + l_nSelectedStratrgy + ".dat"))
                    {
                        l_dsCondition.ReadXml(l_objStream);
                    }
                    // The current condition text is captured before the lists are cleared, so it
                    // can be selected again afterwards.
                    m_strCondition = m_ParameterEnterComboBox.Text;

                    m_ParameterEnterComboBox.Items.Clear();
                    m_ParameterShortExitComboBox.Items.Clear();

                    foreach (DataTable l_table in l_dsCondition.Tables)
                    {
                        l_strCondition = l_table.TableName.ToString();
                        // Only tables whose names start with "C" are treated as conditions. Tables
                        // for which GetConditionName yields an empty name are skipped.
                        if (l_strCondition.StartsWith("C"))
                        {
                            string l_strMsg = "";
                            GetConditionName(l_table, ref l_strMsg);
                            if (l_strMsg != "")
                            {
                                m_ParameterEnterComboBox.Items.Add(l_strMsg);
                                m_ParameterShortExitComboBox.Items.Add(l_strMsg);
                                DataTable l_tableInput = new DataTable();
                                l_tableInput = l_table.Clone();
                                //+2.0.0.0 8/Oct/2015 Version
                                l_tableInput = l_table;
                                //-2.0.0.0 8/Oct/2015 Version
                                l_tableInput.TableName = l_strMsg;
                                // Tables without a query indicator get the column, and their first
                                // row is set to open-in-bar. A table with no rows throws at
                                // Rows[0] and ends the load through the catch.
                                if (l_tableInput.Columns.Contains("QUERYINDICATOR") == false)
                                {
                                    l_tableInput.Columns.Add("QUERYINDICATOR");
                                    l_tableInput.Rows[0]["QUERYINDICATOR"] = Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR);
                                }
                                // Condition tables are keyed by their display name. The first
                                // table loaded under a name is kept as a copy, and later ones with
                                // the same name are ignored.
                                if (m_DataSetConditionNames.Tables.Contains(l_tableInput.TableName) == false)
                                    m_DataSetConditionNames.Tables.Add(l_tableInput.Copy());
                            }
                        }
                    }
                }
                // When the strategy is the same one remembered from the last call and is still
                // listed, both pairs of combos are restored to it and to the captured condition.
                if (m_strStrategyEnterLong != "" && (m_strStrategyEnterLong == m_StrategyEnterComboBox.SelectedItem) && m_StrategyEnterComboBox.Items.Contains(m_strStrategyEnterLong))
                {
                    m_StrategyEnterComboBox.SelectedItem = m_strStrategyEnterLong;
                    m_ShortExitComboBox.SelectedItem = m_strStrategyEnterLong;
                    m_ParameterEnterComboBox.SelectedItem = m_strCondition;
                    m_ParameterShortExitComboBox.SelectedItem = m_strCondition;
                }
                else
                {
                    // Otherwise the parameter handlers are run directly, with null sender and
                    // args, so that the dependent state follows the freshly filled lists.
                    m_ParameterEnterComboBox_SelectedIndexChanged(null, null);
                    m_ParameterShortExitComboBox_SelectedIndexChanged(null, null);
                }
                // The chosen strategy is remembered here; the next call compares against it to
                // decide whether to restore the previous condition.
                if (m_StrategyEnterComboBox.SelectedItem != null && m_StrategyEnterComboBox.SelectedItem != "")
                    m_strStrategyEnterLong = m_StrategyEnterComboBox.SelectedItem.ToString();
                else
                    m_strStrategyEnterLong = "";
            }
            catch (Exception l_eException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetEnterLongStategyNameAndCondition() ", l_eException.Message, (short)47);
            }
        }


        /// <summary>
        /// This mirrors the long-entry method for the long-exit and short-entry pair. Signal 1
        /// copies the short-entry selection into long exit, and signal 2 copies the other way.
        /// Conditions go to the exit and short-entry parameter combos, and the condition text is
        /// kept in m_strCondition2.
        /// </summary>
        private void GetExitLongStategyNameAndCondition(int l_nSignal)
        {
            try
            {
                DataSet l_dsCondition = new DataSet();
                string l_strCondition = "";
                string l_nSelectedStratrgy = "";

                if (m_LongExitComboBox.SelectedItem != null || null != m_ShortEnterComboBox.SelectedItem)
                {
                    if (m_ShortEnterComboBox.SelectedItem != null && m_ShortEnterComboBox.SelectedItem != m_LongExitComboBox.SelectedItem && l_nSignal == 1)
                    {
                        m_LongExitComboBox.SelectedItem = m_ShortEnterComboBox.SelectedItem;
                    }
                    if (m_LongExitComboBox.SelectedItem != null && m_LongExitComboBox.SelectedItem != m_ShortEnterComboBox.SelectedItem && l_nSignal == 2)
                    {
                        m_ShortEnterComboBox.SelectedItem = m_LongExitComboBox.SelectedItem;
                    }

                    // The file is named by the short-entry combo, which the lines above have just
                    // synced with long exit.
                    l_nSelectedStratrgy = m_ShortEnterComboBox.SelectedItem.ToString();

                    // through a stream, as the builder wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (System.IO.FileStream l_objStream = System.IO.File.OpenRead(m_strFolderPath + "\\" + l_nSelectedStratrgy + ".dat"))
                    {
                        l_dsCondition.ReadXml(l_objStream);
                    }
                    // The exit condition text is captured before Items.Clear so it can be restored
                    // when the strategy is unchanged.
                    m_strCondition2 = m_ParameterExitComboBox.Text;

                    m_ParameterExitComboBox.Items.Clear();
                    m_ParameterShortEnterComboBox.Items.Clear();

                    foreach (DataTable l_table in l_dsCondition.Tables)
                    {
                        l_strCondition = l_table.TableName.ToString();
                        if (l_strCondition.StartsWith("C"))
                        {
                            string l_strMsg = "";
                            GetConditionName(l_table, ref l_strMsg);
                            if (l_strMsg != "")
                            {
                                m_ParameterExitComboBox.Items.Add(l_strMsg);
                                m_ParameterShortEnterComboBox.Items.Add(l_strMsg);
                                DataTable l_tableInput = new DataTable();
                                l_tableInput = l_table.Clone();
                                //+2.0.0.0 8/Oct/2015 Version
                                l_tableInput = l_table;
                                //-2.0.0.0 8/Oct/2015 Version
                                l_tableInput.TableName = l_strMsg;
                                if (l_tableInput.Columns.Contains("QUERYINDICATOR") == false)
                                {
                                    l_tableInput.Columns.Add("QUERYINDICATOR");
                                    l_tableInput.Rows[0]["QUERYINDICATOR"] = Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR);
                                }
                                // The same shared condition set is used as for entry, so a
                                // condition name loaded by either method is added only once.
                                if (m_DataSetConditionNames.Tables.Contains(l_tableInput.TableName) == false)
                                    m_DataSetConditionNames.Tables.Add(l_tableInput.Copy());
                            }
                        }
                    }

                }

                // The restore happens only when the remembered exit strategy is selected again and
                // is still in the list; otherwise the parameter handlers run.
                if (m_strStrategyExitLong != "" && (m_strStrategyExitLong == m_LongExitComboBox.SelectedItem) && m_LongExitComboBox.Items.Contains(m_strStrategyExitLong))
                {
                    m_LongExitComboBox.SelectedItem = m_strStrategyExitLong;
                    m_ShortEnterComboBox.SelectedItem = m_strStrategyExitLong;
                    m_ParameterExitComboBox.SelectedItem = m_strCondition2;
                    m_ParameterShortEnterComboBox.SelectedItem = m_strCondition2;
                }
                else
                {
                    m_ParameterExitComboBox_SelectedIndexChanged(null, null);
                    m_ParameterShortEnterComboBox_SelectedIndexChanged(null, null);
                }

                if (m_LongExitComboBox.SelectedItem != null && m_LongExitComboBox.SelectedItem != "")
                    m_strStrategyExitLong = m_LongExitComboBox.SelectedItem.ToString();
                else
                    m_strStrategyExitLong = "";
            }
            catch (Exception l_eException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetStategyNameAndCondition() ", l_eException.Message, (short)47);
            }

        }

        private void m_chkStopLoss_CheckedChanged(object sender, EventArgs e)
        {
            // Trailing stop loss can only be used while stop loss is checked. Unchecking stop loss
            // clears the stop value and unchecks and disables trailing stop loss, so no stale stop
            // setting remains.
            if (m_chkStopLoss.Checked)
            {
                m_txtStopLoss.Enabled = true;
                m_chkTrailingStopLoss.Enabled = true;
            }
            else
            {
                m_txtStopLoss.Text = "";
                m_txtStopLoss.Enabled = false;
                m_chkTrailingStopLoss.Checked = false;
                m_chkTrailingStopLoss.Enabled = false;
            }
        }
        #endregion
    }
}
