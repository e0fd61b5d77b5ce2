/*
 * Backs three tabs of the preferences form: visual colours and fonts, per-segment chart start and
 * end times, and per-instrument multiplier and precision values. Click handlers open colour or
 * font dialogs preset to the current property value and write the choice back only on OK. The two
 * Fill methods build grids from the log-on privileges and from shared CUIFunctions hashtables, and
 * they attach the key filters and end-of-edit checks for those grids. The Get methods turn the
 * grids back into delimited strings and write each value into the same shared tables.
 * ValidateTimeEntries repeats the per-cell hh:mm check over the whole chart grid and reports the
 * first bad row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using System.Collections;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences : Form
    {
        #region Methods Visual Settings
        /// <summary>
        /// Opens the shared colour dialog preset to the current odd-row colour. The choice reaches
        /// both the button swatch and OddRowVS only when the dialog returns OK, so Cancel leaves
        /// both unchanged.
        /// </summary>
        private void m_btnOddRowVS_Click(object sender, System.EventArgs e)
        {
            l_objColorDialog.Color = OddRowVS;
            DialogResult l_objDialogResult;
            // Passing this makes the form the dialog's owner, so the dialog is modal to the
            // preferences form.
            l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_btnOddRowVS.BackColor = l_objColorDialog.Color;
                OddRowVS = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Unlike the colour handlers, a new FontDialog is built on each click and preset to
        /// LblButtonFontVS. On OK the button caption shows only the chosen font's family name, not
        /// its size or style.
        /// </summary>
        private void m_btnLabelfontVS_Click(object sender, System.EventArgs e)
        {
            FontDialog l_objFontDialog = new FontDialog();
            l_objFontDialog.Font = LblButtonFontVS;
            DialogResult l_objDialogResult;
            l_objDialogResult = l_objFontDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_btnLabelfontVS.Text = l_objFontDialog.Font.Name;
                LblButtonFontVS = l_objFontDialog.Font;
            }
        }

        /// <summary>
        /// ForeColor and BackColor get the same colour, so the button shows as a solid swatch and
        /// its text blends into it. LblBackcolorVS is written only on OK.
        /// </summary>
        private void m_btnLabelBackColorVS_Click(object sender, System.EventArgs e)
        {
            l_objColorDialog.Color = LblBackcolorVS;
            DialogResult l_objDialogResult;
            l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_btnLabelBackColorVS.ForeColor = l_objColorDialog.Color;
                m_btnLabelBackColorVS.BackColor = l_objColorDialog.Color;
                LblBackcolorVS = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Same pattern as the label back-colour handler, applied to LblForecolorVS.
        /// </summary>
        private void m_btnLabelforeColorVS_Click(object sender, System.EventArgs e)
        {
            l_objColorDialog.Color = LblForecolorVS;
            DialogResult l_objDialogResult;
            l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_btnLabelforeColorVS.ForeColor = l_objColorDialog.Color;
                m_btnLabelforeColorVS.BackColor = l_objColorDialog.Color;
                LblForecolorVS = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Resets every visual-settings property in this region to built-in defaults from
        /// CUIConstants and the system highlight colours. The call to SetVisualSettingsOfComponents
        /// comes last so the controls pick up every reset value.
        /// </summary>
        private void m_BtnDefault_Click(object sender, EventArgs e)
        {
            EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            // The casts produce FontStyle values: 0 is Regular, which gives an 8.25 pt regular
            // font for the grid buttons. 1 is Bold, which is used for the two 12 pt label fonts
            // below.
            ButtonFontVS = new System.Drawing.Font("Tahoma", Convert.ToSingle("8.25"), (System.Drawing.FontStyle)((System.Drawing.FontStyle)(Convert.ToInt32("0"))));
            GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            LblButtonFontVS = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)((System.Drawing.FontStyle)(Convert.ToInt32("1"))));
            LblButtonFontNewsLabel = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)((System.Drawing.FontStyle)(Convert.ToInt32("1"))));
            LblBackColorNewsLabel = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            LblForeColorNewsLabel = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            // Selection colours come from SystemColors rather than CUIConstants, so they follow
            // the Windows highlight pair in use.
            SelBackcolorVS = SystemColors.Highlight;
            SelForecolorVS = SystemColors.HighlightText;
            ColBackColor = CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
            ColForeColor = CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
            SymbolForeColor = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            TransparentSelection = false;

            SetVisualSettingsOfComponents();
        }
        /// <summary>
        /// The news-label colour pickers use m_ColorDialogFilterOption instead of l_objColorDialog.
        /// The chosen colour fills the button and is stored in LblBackColorNewsLabel only when the
        /// dialog returns OK.
        /// </summary>
        private void m_BtnNewsLabelBackColor_Click(object sender, EventArgs e)
        {
            m_ColorDialogFilterOption.Color = LblBackColorNewsLabel;
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsLabelBackColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsLabelBackColor.BackColor = m_ColorDialogFilterOption.Color;
                LblBackColorNewsLabel = m_ColorDialogFilterOption.Color;
            }
        }
        /// <summary>
        /// Same pattern as the news-label back colour, stored in LblForeColorNewsLabel.
        /// </summary>
        private void m_BtnNewsLabelForeColor_Click(object sender, EventArgs e)
        {
            m_ColorDialogFilterOption.Color = LblForeColorNewsLabel;
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsLabelForeColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsLabelForeColor.BackColor = m_ColorDialogFilterOption.Color;
                LblForeColorNewsLabel = m_ColorDialogFilterOption.Color;
            }
        }
        /// <summary>
        /// Mirrors m_btnLabelfontVS_Click for the news label: a new dialog each time, and the
        /// caption shows the font family name.
        /// </summary>
        private void m_BtnNewsLabelFont_Click(object sender, EventArgs e)
        {
            FontDialog l_objFontDialog = new FontDialog();
            l_objFontDialog.Font = LblButtonFontNewsLabel;
            DialogResult l_objDialogResult;
            l_objDialogResult = l_objFontDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnNewsLabelFont.Text = l_objFontDialog.Font.Name;
                LblButtonFontNewsLabel = l_objFontDialog.Font;
            }
        }
        #endregion
        #region Methods for Chart Settings

        /// <summary>
        /// Builds one row per chart segment the logged-in user may see, with that segment's saved
        /// start and end times, then restores the days-to-ignore settings. When the log-on response
        /// carries no SegmentAllowed array, nothing is filled, not even the days list.
        /// </summary>
        private void FillSegmentForChartSettings()
        {

            // Rows are cleared first so a repeated call does not append duplicate segments.
            m_dgvChartTime.Rows.Clear();

            // Attaches the key filter and the hh:mm check used while the time cells are edited.
            m_dgvChartTime.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(m_dgvChartTime_EditingControlShowing);
            m_dgvChartTime.CellEndEdit += new DataGridViewCellEventHandler(m_dgvChartTime_CellEndEdit);

            ArrayList l_arrayListSegmentMaster = new ArrayList();

            // SegmentAllowed comes from the log-on response held by the form, and its null check
            // below guards the whole fill.
            tagInfoFeedSegmentAllowed[] l_stInfoFeedSegmentAllowed = m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;
            int l_nRow = 0;
            int l_nSegmentId = 0;
            ArrayList l_arrayListSegmentFromInfoFeed = new ArrayList();
            if (l_stInfoFeedSegmentAllowed != null)
            {
                // The loop runs to nNoOfRecord from the privileges response, not to the array
                // length, so that count must not exceed SegmentAllowed.Length.
                for (int l_nIndex = 0; l_nIndex < m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; l_nIndex++)
                {
                    l_nSegmentId = l_stInfoFeedSegmentAllowed[l_nIndex].SegmentId;
                    // Some entries are re-keyed by instrument type before they are collected.
                    // Segment 17 becomes 12 for types 1 to 4 and 30 for type 5. Segment 47 becomes
                    // 30 for type 5 and 12 for type 4, and it stays 47 for type 8 or any other
                    // type. A 17 entry with any other type keeps 17, which is not in the master
                    // list below and so gets no row.
                    if (l_nSegmentId == 17)
                    {
                        if (l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 3 || l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 1 || l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 2 || l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 4)
                        {
                            l_nSegmentId = 12;
                        }
                        else if (l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 5)
                        {
                            l_nSegmentId = 30;
                        }
                    }
                    else if (l_nSegmentId == 47)
                    {
                        if (l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 5)
                        {
                            l_nSegmentId = 30;
                        }
                        else if (l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 4)
                        {
                            l_nSegmentId = 12;
                        }
                        else if (l_stInfoFeedSegmentAllowed[l_nIndex].InstrumentType == 8)
                        {
                            l_nSegmentId = 47;
                        }
                    }
                    // Only distinct ids are kept. For example, entries 17 with type 1 and 47 with
                    // type 4 both map to 12 and yield one id.
                    if (!(l_arrayListSegmentFromInfoFeed.Contains(l_nSegmentId)))
                    {
                        l_arrayListSegmentFromInfoFeed.Add(l_nSegmentId);
                    }
                }

                // The master list fixes the grid's display order. A segment appears only if it is
                // in both lists, in master-list order, and an allowed id that is missing from the
                // master list is dropped.
                l_arrayListSegmentMaster.Add(4);
                l_arrayListSegmentMaster.Add(3);
                l_arrayListSegmentMaster.Add(2);
                l_arrayListSegmentMaster.Add(9);
                l_arrayListSegmentMaster.Add(5);
                l_arrayListSegmentMaster.Add(8);
                l_arrayListSegmentMaster.Add(7);
                l_arrayListSegmentMaster.Add(41);
                l_arrayListSegmentMaster.Add(34);
                l_arrayListSegmentMaster.Add(35);
                l_arrayListSegmentMaster.Add(12);
                l_arrayListSegmentMaster.Add(13);
                l_arrayListSegmentMaster.Add(30);
                l_arrayListSegmentMaster.Add(24);
                l_arrayListSegmentMaster.Add(26);
                l_arrayListSegmentMaster.Add(42);
                l_arrayListSegmentMaster.Add(45);
                l_arrayListSegmentMaster.Add(46);
                l_arrayListSegmentMaster.Add(48);
                l_arrayListSegmentMaster.Add(15);
                l_arrayListSegmentMaster.Add(49);
                l_arrayListSegmentMaster.Add(50);
                l_arrayListSegmentMaster.Add(52);
                l_arrayListSegmentMaster.Add(43);
                l_arrayListSegmentMaster.Add(10);
                l_arrayListSegmentMaster.Add(54);
                l_arrayListSegmentMaster.Add(28);
                l_arrayListSegmentMaster.Add(56);
                l_arrayListSegmentMaster.Add(55);
                l_arrayListSegmentMaster.Add(36);
                l_arrayListSegmentMaster.Add(64);
                l_arrayListSegmentMaster.Add(38);
                l_arrayListSegmentMaster.Add(57);
                l_arrayListSegmentMaster.Add(59);
                l_arrayListSegmentMaster.Add(47);
                l_arrayListSegmentMaster.Add(60);
                l_arrayListSegmentMaster.Add(40);

                DataGridViewRow l_dataGridViewRow;
                string l_strStartTime;
                foreach (int l_nExchangeID in l_arrayListSegmentMaster)
                {
                    if (l_arrayListSegmentFromInfoFeed.Contains(l_nExchangeID))
                    {
                        l_nRow = m_dgvChartTime.RowCount;
                        l_dataGridViewRow = new DataGridViewRow();
                        m_dgvChartTime.Rows.Add(l_dataGridViewRow);
                        // Column layout: 0 is the segment name, 1 the start time, 2 the segment id
                        // that saving reads back, and 3 the end time.
                        m_dgvChartTime.Rows[l_nRow].Cells[0].Value = CCommonFunctions.GetStringForSegment(l_nExchangeID);

                        // A time defaults to "00:00" when the shared CUIFunctions table has no
                        // entry for the segment. Both time tables are keyed by the integer segment
                        // id, not by the displayed name.
                        l_strStartTime = "00:00";
                        if (CUIFunctions.m_objHashTableChartStartTime.Contains(l_nExchangeID))
                        {
                            l_strStartTime = (string)CUIFunctions.m_objHashTableChartStartTime[l_nExchangeID];
                        }
                        m_dgvChartTime.Rows[l_nRow].Cells[1].Value = l_strStartTime;
                        m_dgvChartTime.Rows[l_nRow].Cells[2].Value = l_nExchangeID;

                        l_strStartTime = "00:00";
                        if (CUIFunctions.m_objHashTableChartEndTime.Contains(l_nExchangeID))
                        {
                            l_strStartTime = (string)CUIFunctions.m_objHashTableChartEndTime[l_nExchangeID];
                        }
                        m_dgvChartTime.Rows[l_nRow].Cells[3].Value = l_strStartTime;
                    }
                }

                // ChartDaysIgnoredSetting is read as 'start|end|days'. Start and end go through
                // GetTimeFromSeconds, and days is a '~'-joined list. An empty setting leaves the
                // text boxes and checks as they are.
                if (CUIFunctions.ChartDaysIgnoredSetting != "")
                {
                    // Whenever the setting is non-empty, indexes 0, 1 and 2 are all read, so it
                    // must split into at least three parts.
                    string[] l_arrayTimeAndSegmentSettings = CUIFunctions.ChartDaysIgnoredSetting.Split('|');
                    m_TxtBoxChartStartTime.Text = GetTimeFromSeconds(l_arrayTimeAndSegmentSettings[0]);
                    m_TxtBoxChartEndTime.Text = GetTimeFromSeconds(l_arrayTimeAndSegmentSettings[1]);
                    if (l_arrayTimeAndSegmentSettings[2] != "") // Setting of Days to Ignored
                    {
                        foreach (string l_strDay in l_arrayTimeAndSegmentSettings[2].Split('~'))
                        {
                            // Day numbers are 1-based, so day 1 selects Items[0]. The item's own
                            // Value, not the loop number, is then the index passed to
                            // SetItemChecked.
                            int l_nValue = Convert.ToInt32(l_strDay);
                            CTPCheckComboBoxItemMVT l_CheckComboBoxItemMVT = (CTPCheckComboBoxItemMVT)m_CkhListBoxDaysToIgnor.Items[l_nValue - 1];
                            m_CkhListBoxDaysToIgnor.SetItemChecked(l_CheckComboBoxItemMVT.Value, true);
                        }
                        // Called once after all days are checked rather than once per day.
                        setDaysSelectedLable();
                    }
                }
            }
        }
        #endregion

       
        #region Methods User Defined
        /// <summary>
        /// Fills the user-defined grid with fixed instrument rows in privilege groups. Each group
        /// is added only when IsUserPrivilegesAllowed returns 1 for its first argument with 1 as
        /// the second. Each row holds its label in column 0, the multiplier in 1, the lookup key in
        /// 2 and the precision in 3.
        /// </summary>
        private void FillDescriptionForUserDefinedSetting()
        {
            // Any exception is swallowed, which leaves whatever rows were added before it.
            try
            {
                m_dgvUserDefined.Rows.Clear();
                m_dgvUserDefined.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(m_dgvUserDefined_EditingControlShowing);
                m_dgvUserDefined.CellEndEdit += new DataGridViewCellEventHandler(m_dgvUserDefined_CellEndEdit);

                int l_nRow = 0;
                DataGridViewRow l_dataGridViewRow;
                int l_nDivisor = 0;
                int l_nPrecision = 0;
                // This first group adds two rows.
                if (CUIFunctions.IsUserPrivilegesAllowed(13, 1) == 1)
                {
                    l_dataGridViewRow = new DataGridViewRow();
                    m_dgvUserDefined.Rows.Add(l_dataGridViewRow);
                    m_dgvUserDefined.Rows[l_nRow].Cells[0].Value = "SILVER SPOT";
                    // Column 2 holds the key under which this row's values are looked up here and
                    // saved by GetUserDefinedAttributeSettings.
                    m_dgvUserDefined.Rows[l_nRow].Cells[2].Value = "13|1|1|4929";
                    // Divisor and precision are reset to 0 before each row, so a key missing from
                    // the saved table shows 0 rather than the previous row's values.
                    l_nDivisor = 0;
                    l_nPrecision = 0;
                    // Saved values have the form 'label:multiplier:precision', as written by
                    // GetUserDefinedAttributeSettings. Parts 1 and 2 are read, so 'SILVER
                    // SPOT:100:2' gives a multiplier of 100 and a precision of 2.
                    if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains("13|1|1|4929"))
                    {
                        string l_strdivisor = (string)CUIFunctions.m_objHashTableUserDefinedPreferences["13|1|1|4929"];
                        string[] l_arraystrdivisor = l_strdivisor.Split(':');
                        l_nDivisor = GetUserDefinedPart(l_arraystrdivisor, 1);
                        l_nPrecision = GetUserDefinedPart(l_arraystrdivisor, 2);
                    }
                    m_dgvUserDefined.Rows[l_nRow].Cells[1].Value = l_nDivisor;
                    m_dgvUserDefined.Rows[l_nRow].Cells[3].Value = l_nPrecision;
                    l_nRow++;

                    //Added for Gold
                    l_dataGridViewRow = new DataGridViewRow();
                    m_dgvUserDefined.Rows.Add(l_dataGridViewRow);
                    m_dgvUserDefined.Rows[l_nRow].Cells[0].Value = "GOLD SPOT";
                    m_dgvUserDefined.Rows[l_nRow].Cells[2].Value = "13|1|1|4907";
                    l_nDivisor = 0;
                    l_nPrecision = 0;
                    if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains("13|1|1|4907"))
                    {
                        string l_strdivisor = (string)CUIFunctions.m_objHashTableUserDefinedPreferences["13|1|1|4907"];
                        string[] l_arraystrdivisor = l_strdivisor.Split(':');
                        l_nDivisor = GetUserDefinedPart(l_arraystrdivisor, 1);
                        l_nPrecision = GetUserDefinedPart(l_arraystrdivisor, 2);
                    }
                    m_dgvUserDefined.Rows[l_nRow].Cells[1].Value = l_nDivisor;
                    m_dgvUserDefined.Rows[l_nRow].Cells[3].Value = l_nPrecision;
                    l_nRow++;
                }

                // This group adds three rows, while the other two groups add two each.
                if (CUIFunctions.IsUserPrivilegesAllowed(5, 1) == 1)
                {
                    l_dataGridViewRow = new DataGridViewRow();
                    m_dgvUserDefined.Rows.Add(l_dataGridViewRow);
                    m_dgvUserDefined.Rows[l_nRow].Cells[0].Value = "COMEX SILVER";
                    m_dgvUserDefined.Rows[l_nRow].Cells[2].Value = "5|1|1|4900";
                    l_nDivisor = 0;
                    l_nPrecision = 0;
                    if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains("5|1|1|4900"))
                    {
                        string l_strdivisor = (string)CUIFunctions.m_objHashTableUserDefinedPreferences["5|1|1|4900"];
                        string[] l_arraystrdivisor = l_strdivisor.Split(':');
                        l_nDivisor = GetUserDefinedPart(l_arraystrdivisor, 1);
                        l_nPrecision = GetUserDefinedPart(l_arraystrdivisor, 2);
                    }
                    m_dgvUserDefined.Rows[l_nRow].Cells[1].Value = l_nDivisor;
                    m_dgvUserDefined.Rows[l_nRow].Cells[3].Value = l_nPrecision;
                    l_nRow++;

                    //Added for Gold
                    l_dataGridViewRow = new DataGridViewRow();
                    m_dgvUserDefined.Rows.Add(l_dataGridViewRow);
                    m_dgvUserDefined.Rows[l_nRow].Cells[0].Value = "COMEX GOLD";
                    m_dgvUserDefined.Rows[l_nRow].Cells[2].Value = "5|1|1|4907";
                    l_nDivisor = 0;
                    l_nPrecision = 0;
                    if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains("5|1|1|4907"))
                    {
                        string l_strdivisor = (string)CUIFunctions.m_objHashTableUserDefinedPreferences["5|1|1|4907"];
                        string[] l_arraystrdivisor = l_strdivisor.Split(':');
                        l_nDivisor = GetUserDefinedPart(l_arraystrdivisor, 1);
                        l_nPrecision = GetUserDefinedPart(l_arraystrdivisor, 2);
                    }
                    m_dgvUserDefined.Rows[l_nRow].Cells[1].Value = l_nDivisor;
                    m_dgvUserDefined.Rows[l_nRow].Cells[3].Value = l_nPrecision;
                    l_nRow++;

                    //Added for Copper
                    l_dataGridViewRow = new DataGridViewRow();
                    m_dgvUserDefined.Rows.Add(l_dataGridViewRow);
                    m_dgvUserDefined.Rows[l_nRow].Cells[0].Value = "COMEX COPPER";
                    // This key is the same as the one two rows up except for its trailing '|'.
                    // That difference keeps the two rows as separate entries in the saved table
                    // and in the serialised string.
                    m_dgvUserDefined.Rows[l_nRow].Cells[2].Value = "5|1|1|4900|";
                    l_nDivisor = 0;
                    l_nPrecision = 0;
                    if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains("5|1|1|4900|"))
                    {
                        string l_strdivisor = (string)CUIFunctions.m_objHashTableUserDefinedPreferences["5|1|1|4900|"];
                        string[] l_arraystrdivisor = l_strdivisor.Split(':');
                        l_nDivisor = GetUserDefinedPart(l_arraystrdivisor, 1);
                        l_nPrecision = GetUserDefinedPart(l_arraystrdivisor, 2);
                    }
                    m_dgvUserDefined.Rows[l_nRow].Cells[1].Value = l_nDivisor;
                    m_dgvUserDefined.Rows[l_nRow].Cells[3].Value = l_nPrecision;
                    l_nRow++;
                }

                // This last group adds two rows, each following the same read-or-zero pattern.
                if (CUIFunctions.IsUserPrivilegesAllowed(8, 1) == 1)
                {
                    l_dataGridViewRow = new DataGridViewRow();
                    m_dgvUserDefined.Rows.Add(l_dataGridViewRow);
                    m_dgvUserDefined.Rows[l_nRow].Cells[0].Value = "NYMEX NATURALGAS";
                    m_dgvUserDefined.Rows[l_nRow].Cells[2].Value = "8|1|1|5054";
                    l_nDivisor = 0;
                    l_nPrecision = 0;
                    if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains("8|1|1|5054"))
                    {
                        string l_strdivisor = (string)CUIFunctions.m_objHashTableUserDefinedPreferences["8|1|1|5054"];
                        string[] l_arraystrdivisor = l_strdivisor.Split(':');
                        l_nDivisor = GetUserDefinedPart(l_arraystrdivisor, 1);
                        l_nPrecision = GetUserDefinedPart(l_arraystrdivisor, 2);
                    }
                    m_dgvUserDefined.Rows[l_nRow].Cells[1].Value = l_nDivisor;
                    m_dgvUserDefined.Rows[l_nRow].Cells[3].Value = l_nPrecision;
                    l_nRow++;
                  
                        //Added for Crude Oil
                        l_dataGridViewRow = new DataGridViewRow();
                        m_dgvUserDefined.Rows.Add(l_dataGridViewRow);
                        m_dgvUserDefined.Rows[l_nRow].Cells[0].Value = "NYMEX CRUDEOIL";
                        m_dgvUserDefined.Rows[l_nRow].Cells[2].Value = "8|1|1|4904";
                        l_nDivisor = 0;
                        l_nPrecision = 0;
                        if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains("8|1|1|4904"))
                        {
                            string l_strdivisor = (string)CUIFunctions.m_objHashTableUserDefinedPreferences["8|1|1|4904"];
                            string[] l_arraystrdivisor = l_strdivisor.Split(':');
                            l_nDivisor = GetUserDefinedPart(l_arraystrdivisor, 1);
                            l_nPrecision = GetUserDefinedPart(l_arraystrdivisor, 2);
                        }
                        m_dgvUserDefined.Rows[l_nRow].Cells[1].Value = l_nDivisor;
                        m_dgvUserDefined.Rows[l_nRow].Cells[3].Value = l_nPrecision;
                        l_nRow++;
                    

                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the integer at f_nIndex, or 0 when the array is too short or the text is not a
        /// valid integer, since TryParse leaves the out value at 0 on failure. For example,
        /// ['X','100'] with index 2 gives 0.
        /// </summary>
        private static int GetUserDefinedPart(string[] f_arrayParts, int f_nIndex)
        {
            int l_nValue = 0;
            if (f_arrayParts.Length > f_nIndex)
            {
                int.TryParse(f_arrayParts[f_nIndex], out l_nValue);
            }
            return l_nValue;
        }
        //Added to save User Defined Attribute Settings
        public void GetUserDefinedAttributeSettings(ref string f_strUserDefinedAttributeSettings)
        {
            try
            {
                // Serialises each grid row as 'key=label:multiplier:precision', joins the rows
                // with '~' and appends them to whatever the caller passed in. Each combined value
                // is also stored in the shared table under its key, so
                // FillDescriptionForUserDefinedSetting shows it next time. For example, a row with
                // key '13|1|1|4929', multiplier 100 and precision 2 gives '13|1|1|4929=SILVER
                // SPOT:100:2'.
                int l_nColIndex = 0;
                string l_strInstrumentCode = "";
                string l_strDivisorAndPrecisionCombined = "";
                for (int l_nRow = 0; l_nRow < m_dgvUserDefined.RowCount; l_nRow++)
                {
                    // Column 2 is left out because it holds the key. A null cell in column 0, 1 or
                    // 3 throws on ToString and jumps to the catch.
                    l_strDivisorAndPrecisionCombined = m_dgvUserDefined[l_nColIndex, l_nRow].Value.ToString() + ":" + m_dgvUserDefined[l_nColIndex + 1, l_nRow].Value.ToString() + ":" +
                                     m_dgvUserDefined[l_nColIndex + 3, l_nRow].Value.ToString();


                    // Convert.ToString returns an empty string for a null key cell instead of
                    // throwing.
                    l_strInstrumentCode = Convert.ToString(m_dgvUserDefined[2, l_nRow].Value);
                    // The separator depends on whether the accumulated string is empty, so a
                    // non-empty input string gets '~' before the first row.
                    if (f_strUserDefinedAttributeSettings == "")
                    {
                        f_strUserDefinedAttributeSettings = f_strUserDefinedAttributeSettings + l_strInstrumentCode.ToString();
                        f_strUserDefinedAttributeSettings = f_strUserDefinedAttributeSettings + '=' + l_strDivisorAndPrecisionCombined;
                    }
                    else
                    {
                        f_strUserDefinedAttributeSettings = f_strUserDefinedAttributeSettings + '~' + l_strInstrumentCode.ToString();
                        f_strUserDefinedAttributeSettings = f_strUserDefinedAttributeSettings + '=' + l_strDivisorAndPrecisionCombined;

                    }
                    // An existing key is overwritten by the indexer, and a new key is added.
                    // Hashtable.Add alone would throw on a duplicate key.
                    if (CUIFunctions.m_objHashTableUserDefinedPreferences.Contains(l_strInstrumentCode))
                    {
                        CUIFunctions.m_objHashTableUserDefinedPreferences[l_strInstrumentCode] = l_strDivisorAndPrecisionCombined;
                    }
                    else
                    {
                        CUIFunctions.m_objHashTableUserDefinedPreferences.Add(l_strInstrumentCode, l_strDivisorAndPrecisionCombined);
                    }
                }
            }
            catch (Exception)
            {
                // On failure the output is cleared, but table entries already written for earlier
                // rows keep their new values.
                f_strUserDefinedAttributeSettings = "";
            }
        }
        /// <summary>
        /// Checks a committed multiplier (column 1) or precision (column 3). Other columns are not
        /// checked. A rejected value is replaced with "0" after the warning.
        /// </summary>
        private void m_dgvUserDefined_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    if (m_dgvUserDefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        // Non-numeric or overflowing text throws here; the catch warns and resets
                        // the cell to "0".
                        switch (Convert.ToInt32(m_dgvUserDefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            // 0 is accepted along with the four powers of ten, and it is the value
                            // shown for instruments with no saved entry.
                            case 0:
                            case 10:
                            case 100:
                            case 1000:
                            case 10000:
                                break;
                            default:
                                CTopMostMessageBox.Show("Multiplier should be either 10, 100, 1000 or 10000.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_dgvUserDefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                                break;
                        }
                    }
                }
                else if (e.ColumnIndex == 3)
                {
                    if (m_dgvUserDefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        int l_nPrecision = Convert.ToInt32(m_dgvUserDefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        // The accepted range is 0 through 4 inclusive, so 5 is reset to 0.
                        if (l_nPrecision < 0 || l_nPrecision > 4)
                        {
                            CTopMostMessageBox.Show("Precision should be between 1 to 4.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_dgvUserDefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                        }
                    }

                }
            }
            catch (Exception)
            {
                // The catch covers conversion errors in both columns and picks the message by
                // column index.
                CTopMostMessageBox.Show(e.ColumnIndex == 1 ? "Multiplier should be either 10, 100, 1000 or 10000." : "Precision should be between 1 to 4.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_dgvUserDefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
            }
        }
        /// <summary>
        /// Attaches the digit-only key filter to the grid's editing TextBox when the current cell
        /// is the multiplier or precision column.
        /// </summary>
        private void m_dgvUserDefined_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (m_dgvUserDefined.CurrentCell.ColumnIndex == 1 || m_dgvUserDefined.CurrentCell.ColumnIndex == 3)
            {
                if (e.Control is TextBox)
                {
                    m_TxtBoxUserDefined = (TextBox)e.Control;
                    // The editing TextBox is reused by the grid, so any earlier KeyPress handler
                    // is removed before it is attached again.
                    m_TxtBoxUserDefined.KeyPress -= new KeyPressEventHandler(m_TxtBoxUserDefined_KeyPress);
                    m_TxtBoxUserDefined.KeyPress += new KeyPressEventHandler(m_TxtBoxUserDefined_KeyPress);
                }
            }
        }
        /// <summary>
        /// Lets through only the digits 0 to 9 and backspace, using the CUIConstants character
        /// codes. Setting Handled to true discards any other key, so minus signs and decimal points
        /// cannot be typed.
        /// </summary>
        private void m_TxtBoxUserDefined_KeyPress(object sender, KeyPressEventArgs e)
        {
            int l_nKeyChar = e.KeyChar;
            if ((l_nKeyChar >= CUIConstants.VAL_ASCII_0 && l_nKeyChar <= CUIConstants.VAL_ASCII_9) || (l_nKeyChar == CUIConstants.VAL_ASCII_BACKSPACE))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Methods Chart Settings
        /// <summary>
        /// Attaches the time key filter to the editing TextBox when the current cell is the start
        /// or end time column.
        /// </summary>
        private void m_dgvChartTime_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (m_dgvChartTime.CurrentCell.ColumnIndex == 1 || m_dgvChartTime.CurrentCell.ColumnIndex == 3)
            {
                if (e.Control is TextBox)
                {
                    m_TxtBoxCell = (TextBox)e.Control;
                    // As with the user-defined grid, the shared editing TextBox has any earlier
                    // handler removed before it is attached again.
                    m_TxtBoxCell.KeyPress -= new KeyPressEventHandler(m_TxtBoxCell_KeyPress);
                    m_TxtBoxCell.KeyPress += new KeyPressEventHandler(m_TxtBoxCell_KeyPress);
                }
            }
        }
        /// <summary>
        /// Allows digits and backspace, and allows ':' only while the text has no colon yet, so at
        /// most one separator can be typed. For example, with '12' in the box ':' is accepted, but
        /// with '12:3' a second ':' is discarded.
        /// </summary>
        private void m_TxtBoxCell_KeyPress(object sender, KeyPressEventArgs e)
        {
            int l_nKeyChar = e.KeyChar;
            if ((l_nKeyChar >= CUIConstants.VAL_ASCII_0 && l_nKeyChar <= CUIConstants.VAL_ASCII_9) || (l_nKeyChar == CUIConstants.VAL_ASCII_BACKSPACE))
            {
                e.Handled = false;
            }
            else
            {
                if ((!m_TxtBoxCell.Text.Contains(":")) && (e.KeyChar == ':'))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Checks a committed time cell. It must be 5 characters with ':' at index 2, hours no more
        /// than 23 and minutes no more than 59. For example, '09:30' passes, while '9:30' and
        /// '24:00' raise a warning. Unlike the user-defined grid, a rejected value is left in the
        /// cell, and a null value is not checked at all.
        /// </summary>
        private void m_dgvChartTime_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (m_dgvChartTime.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                string l_strTimeEntry = m_dgvChartTime.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                if (l_strTimeEntry.Length == 5)
                {
                    if (l_strTimeEntry.Contains(":"))
                    {
                        if (l_strTimeEntry.IndexOf(':') != 2)
                        {
                            CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                        }
                    }
                    else { CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                    string[] l_strValue = l_strTimeEntry.Split(':');
                    int l_nHH = Convert.ToInt32(l_strValue[0]);
                    int l_nMM = Convert.ToInt32(l_strValue[1]);
                    // Values above 23 hours or 59 minutes fail. Negative values cannot occur
                    // because the key filter blocks '-'.
                    if (l_nHH > 23 || l_nMM > 59)
                    {
                        CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                    }
                }
                else { CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
        }
        /// <summary>
        /// Serialises one time column as 'segmentId=hh:mm' pairs joined by '|' and appended to the
        /// caller's string, using start times when f_bStartTime is true and end times otherwise. It
        /// also updates the matching shared start or end table, keyed by segment id. For example,
        /// rows for segments 4 and 3 with start times 09:15 and 10:00 give '4=09:15|3=10:00'.
        /// </summary>
        public void GetChartTimeSettings(ref string f_strChartTimeSettings, bool f_bStartTime)
        {
            try
            {
                int l_nColIndex = 1;
                int l_nSegmentID = 0;
                string l_strTime = "";
                // Column 1 holds start times and column 3 end times, as
                // FillSegmentForChartSettings laid them out.
                if (!f_bStartTime)
                {
                    l_nColIndex = 3;
                }
                for (int l_nRow = 0; l_nRow < m_dgvChartTime.RowCount; l_nRow++)
                {
                    // A null cell throws here. The catch then clears the output, while table
                    // entries from earlier rows keep their new values.
                    l_strTime = m_dgvChartTime[l_nColIndex, l_nRow].Value.ToString();
                    l_nSegmentID = Convert.ToInt32(m_dgvChartTime[2, l_nRow].Value);
                    // As in GetUserDefinedAttributeSettings, a non-empty input string gets '|'
                    // before the first pair.
                    if (f_strChartTimeSettings == "")
                    {
                        f_strChartTimeSettings = f_strChartTimeSettings + l_nSegmentID.ToString();
                        f_strChartTimeSettings = f_strChartTimeSettings + '=' + l_strTime;
                    }
                    else
                    {
                        f_strChartTimeSettings = f_strChartTimeSettings + '|' + l_nSegmentID.ToString();
                        f_strChartTimeSettings = f_strChartTimeSettings + '=' + l_strTime;

                    }
                    if (f_bStartTime)
                    {
                        // Updating an existing key in place and adding a missing one keeps
                        // Hashtable.Add from throwing on duplicate segment ids.
                        if (CUIFunctions.m_objHashTableChartStartTime.Contains(l_nSegmentID))
                        {
                            CUIFunctions.m_objHashTableChartStartTime[l_nSegmentID] = l_strTime;
                        }
                        else
                        {
                            CUIFunctions.m_objHashTableChartStartTime.Add(l_nSegmentID, l_strTime);
                        }
                    }
                    else
                    {
                        if (CUIFunctions.m_objHashTableChartEndTime.Contains(l_nSegmentID))
                        {
                            CUIFunctions.m_objHashTableChartEndTime[l_nSegmentID] = l_strTime;
                        }
                        else
                        {
                            CUIFunctions.m_objHashTableChartEndTime.Add(l_nSegmentID, l_strTime);
                        }
                    }
                }
            }
            catch (Exception)
            {
                f_strChartTimeSettings = "";
            }
        }
        /// <summary>
        /// Checks every start time (column 1) for all rows, then every end time (column 3). It
        /// returns -1 at the first bad or empty cell with f_nPosition set to that cell's row, or 0
        /// when all pass. f_nPosition gives only the row, not which column failed. After success it
        /// holds the last row index, and it is left unchanged when the grid is empty.
        /// </summary>
        public short ValidateTimeEntries(ref int f_nPosition)
        {
            int l_nColIndex = 0;
            for (int l_nColLoop = 0; l_nColLoop < 2; l_nColLoop++)
            {
                if (l_nColLoop == 0)
                {
                    l_nColIndex = 1;
                }
                else
                {
                    l_nColIndex = 3;
                }
                for (int l_nRow = 0; l_nRow < m_dgvChartTime.RowCount; l_nRow++)
                {
                    f_nPosition = l_nRow;
                    // An empty cell counts as invalid, so a cleared time must be re-entered before
                    // the check passes.
                    if (m_dgvChartTime[l_nColIndex, l_nRow].Value == null)
                    {
                        return -1;
                    }
                    string l_strTime = m_dgvChartTime[l_nColIndex, l_nRow].Value.ToString();

                    // Applies the same rules as m_dgvChartTime_CellEndEdit: length 5, ':' at index
                    // 2, hours 0 to 23 and minutes 0 to 59. This catches values that the
                    // end-of-edit check warned about but left in place.
                    if (l_strTime.Length == 5)
                    {
                        if (l_strTime.Contains(":"))
                        {
                            if (l_strTime.IndexOf(':') != 2)
                            {
                                return -1;
                            }
                            else
                            {
                                string[] l_arrayTime = l_strTime.Split(':');
                                int l_nValHH = Convert.ToInt32(l_arrayTime[0]);
                                int l_nValMM = Convert.ToInt32(l_arrayTime[1]);
                                if (l_nValHH > 23 || l_nValMM > 59)
                                {
                                    return -1;
                                }
                            }
                        }
                        else { return -1; }
                    }
                    else { return -1; }
                }
            }
            return 0;
        }
        #endregion

        #region MktWatch Settigns

        /// <summary>
        /// Follows the odd-row pattern: the shared dialog is preset to the current value, and the
        /// button BackColor and SelBackcolorVS are updated only on OK.
        /// </summary>
        private void m_BtnSelectionBackColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = SelBackcolorVS;
            DialogResult l_objDialogResult;
            l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnSelectionBackColor.BackColor = l_objColorDialog.Color;
                SelBackcolorVS = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Same pattern for SelForecolorVS, shown as the button's BackColor.
        /// </summary>
        private void m_BtnSelectionForeColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = SelForecolorVS;
            DialogResult l_objDialogResult;
            l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnSelectionForeColor.BackColor = l_objColorDialog.Color;
                SelForecolorVS = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Keeps TransparentSelection in step with the check box on every toggle.
        /// </summary>
        private void m_ChkBoxTransparentSelection_CheckedChanged(object sender, EventArgs e)
        {
            TransparentSelection = m_ChkBoxTransparentSelection.Checked;
        }
        /// <summary>
        /// This method would update the variable which would contain the characters which would
        /// identify which columns are to be displayed in the tooltip of the market watch.
        /// eg L => Last value
        ///     A => Ask
        ///     B => Bid
        ///     O => Open
        ///     H => High
        ///     W => Low
        ///     C => Close
        ///     N => Net Change
        ///     P => % Change
        /// </summary>
        private void GetMktWatchTooltipItems()
        {
            // The field is rebuilt from scratch on each call. Letters follow the order of the
            // checked items, captions not listed in the switch add nothing, and with nothing
            // checked the field stays empty. For example, checking LTP and %Chg gives 'LP'.
            m_strMktWatchToolTipFields = "";
            for (int l_nTempIndex = 0; l_nTempIndex < m_ListViewTooltipFields.CheckedItems.Count; l_nTempIndex++)
            {
                // Matching uses the exact, case-sensitive item text, so renaming a list item drops
                // its letter without any error.
                switch (m_ListViewTooltipFields.CheckedItems[l_nTempIndex].Text)
                {
                    case "LTP":
                        m_strMktWatchToolTipFields += "L";
                        break;
                    case "Bid":
                        m_strMktWatchToolTipFields += "B";
                        break;
                    case "Ask":
                        m_strMktWatchToolTipFields += "A";
                        break;
                    case "Open":
                        m_strMktWatchToolTipFields += "O";
                        break;
                    case "High":
                        m_strMktWatchToolTipFields += "H";
                        break;
                    case "Low":
                        m_strMktWatchToolTipFields += "W";
                        break;
                    case "Close":
                        m_strMktWatchToolTipFields += "C";
                        break;
                    case "NetChg":
                        m_strMktWatchToolTipFields += "N";
                        break;
                    case "%Chg":
                        m_strMktWatchToolTipFields += "P";
                        break;
                }
            }

        }
        #endregion
    }
}
