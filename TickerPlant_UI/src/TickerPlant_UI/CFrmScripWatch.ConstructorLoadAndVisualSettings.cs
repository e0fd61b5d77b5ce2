/*
 * Sets up a scrip watch form in one of two modes: form type 0 is a tick watch and form type 1 is a
 * market movement report. The constructor sizes the form and prepares the grid. Load then calls
 * SetAttributes unless a workspace is being loaded. SetAttributes picks a column profile and fills
 * the combos, lays out the header for the mode, restores any saved filters and subscription, and
 * applies visual settings. The visual-settings dialog reads the grid and label styles through
 * FillSettingStructure and writes them back through SetVisualSetting. The events at the end expose
 * delegate fields that other parts of the program subscribe to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Timers;

using TickerPlant_Common;
using TickerPlant_NSE;
using FennoRel;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_BURSAMALAYSIA;

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
    #region Local Variable And Constant Declaration

        public string m_strFormName = "CFrmScripWatch";

        public int m_nContinuousContractType = 1;
        public string m_strFromDateTimeFilter = string.Empty;
        public string m_strToDateTimeFilter = string.Empty;
        public string m_strCheckBoxFilter = string.Empty;
        public string m_strGridCheckBoxFilter = string.Empty;
        System.Data.DataSet m_objDataSet = new DataSet();

        private ArrayList m_objKeyArrayList = new ArrayList();
        private string m_strLastUpdateTime = "";
        private long m_nLastUpdateTime = -1;
        private string m_strActualKeyInfo = "";
        private string m_strActualKeyInfoForCompare = "";
        ArrayList m_objArrayListKeyCheck = new ArrayList();

        private int m_TEXTBOXNOOFRECORDS = 500;
        private int m_NOOFDAYS = 500;
        private DateTime m_objReference = new DateTime(1980, 1, 1);
        private bool m_bAlwaysOnTopStatusFlag = true;

        private string m_strFormTitle = "";
        private string m_strDurationString = "";
        private string m_strStartTime = "000000";
        private string m_strEndTime = "000000";
        private DateTime m_dtPreDayDateTime = new DateTime();

        System.Random m_objRand = new System.Random();
        List<int> m_objExcelIdList = new List<int>();

        /// <summary>
        /// One data-info object for each of NSE, MCX and NCDEX is created with the form, so every
        /// instance has its own set.
        /// </summary>
        TickerPlant_NSE.CNSEDataInfo m_objNSEDataInfo = new TickerPlant_NSE.CNSEDataInfo();
        CMCXDataInfo m_objMCXDataInfo = new CMCXDataInfo();
        CNCDEXDataInfo m_objNCDEXDataInfo = new CNCDEXDataInfo();
        #endregion

    #region Constructor

        /// <summary>
        /// f_nFormType picks the mode, and later steps lean on it: 0 gives the tick-watch layout
        /// and 1 the market-movement layout. Any other value gets neither layout and no title.
        /// </summary>
        public CFrmScripWatch(int f_nFormType)
        {
            InitializeComponent();
            m_nFormType = f_nFormType;
            // The form is resized before the grid's Y position and size are recorded, so m_objSize
            // holds the m_nWidth by m_nHeight size and not the designer size.
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, false);
            this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid's starting Y is recorded once here, while the designer layout is still in
            // place, before any header height change from EnableDisableControls.
            m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
            m_objSize = this.Size;

            //Set visibility of form. 
            SetUIChartAndMarketWatchProperties(
                                               true,    //VISUALLY MODIFIED
                                               true,    //TIMER - INC
                                               true,    //SHOW LOCATION
                                               true);   //LABEL
        }
        #endregion

        /// <summary>
        /// During a workspace load, this handler skips SetAttributes and resets a maximized form's
        /// restore size and location to the defaults. CheckWorkSpaceLoad is then cleared in both
        /// cases, so a later call to SetAttributes sees a plain load.
        /// </summary>
        private void CFrmScripWatch_Load(object sender, EventArgs e)
        {
            m_bInVisChange = true;
            // The size is taken again here because the form may have been resized after the
            // constructor ran.
            m_objSize = this.Size;

            if(!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else
            {
                if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }

            }
            CheckWorkSpaceLoad = false;
        }

        /// <summary>
        /// Most steps depend on the ones before them. FillDurationCombo must run before
        /// EnableDisableControls, because the market-movement branch reads the duration text to
        /// choose its dates. EnableDisableControls must run before the title is set, because it
        /// supplies m_strFormTitle. Any exception skips every later step and is logged by the outer
        /// catch.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // On a workspace load, the saved ReportTypeCode overrides the constructor's form
                // type: 1 keeps market movement, and any other value falls back to tick watch.
                if(CheckWorkSpaceLoad)
                {
                    if(ReportTypeCode == 1)
                        m_nFormType = 1;
                    else
                        m_nFormType = 0;
                }
                
                // A default profile is built only when no column info exists yet, so a profile
                // already set, such as one restored from a workspace, is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    if (m_nFormType == 0)
                    {
                        //Default Tick Watch profile
                        ReturnTickWatchDefaultProfile(ref m_objColumnInfo);
                        // Only the tick-watch profile seeds the pickers: the range runs from
                        // midnight today to now, and both filter pickers start at now.
                        m_TPDateTimePickerFromDate.Value = DateTime.Now.Date;
                        m_TPDateTimePickerToDate.Value = DateTime.Now;
                        m_TPDateTimePickerFilterToDate.Value = DateTime.Now;
                        m_TPDateTimePickerFilterFromDate.Value = DateTime.Now;

                    }
                    else if (m_nFormType == 1)
                    {
                        //Defalt Market Movement profile
                        ReturnMarketMovementDefaultProfile(ref m_objColumnInfo);
                    }
                }

                // The grid columns are rebuilt from whichever profile is current, default or
                // restored.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                this.ContextMenuStrip = this.m_ContextMenuStrip;

                this.m_TPTextBoxNoOfRecords.Text = DEFAULT_NO_OF_RECORDS.ToString();
                FillDaysCombo();
                FillDurationCombo();
                EnableDisableControls();

                // When the RTD utility is off, the online box is forced off and disabled, so the
                // user cannot turn it on.
                if (CUIFunctions.UseTPExcelRTDUtil == false)
                {
                    m_CheckBoxIsOnline.Checked = false;
                    m_CheckBoxIsOnline.Enabled = false;
                }

                this.Tag = m_strFormTitle;
                this.Text = m_strFormTitle;

                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // The saved filter strings are matched case-insensitively against "TRUE" and
                // "FALSE". Any other text leaves the control as it was.
                if (CheckWorkSpaceLoad)
                {
                    if (!string.IsNullOrEmpty(CheckBoxFilter))
                    {
                        if (CheckBoxFilter.ToUpper() == "TRUE")
                        {
                            m_CheckBoxFilter.Checked = true;
                            // Both restore blocks write m_ChkGridFilter. If both strings are
                            // present, the grid-filter block runs second, so its value decides the
                            // result.
                            m_ChkGridFilter = true;
                        }
                        else if (CheckBoxFilter.ToUpper() == "FALSE")
                        {
                            m_CheckBoxFilter.Checked = false;
                            m_ChkGridFilter = false;
                        }
                    }
                    if (!string.IsNullOrEmpty(GridCheckBoxFilter))
                    {
                        if (GridCheckBoxFilter.ToUpper() == "TRUE")
                        {
                            m_TPCheckBoxGridFilter.Checked = true;
                            m_ChkGridFilter = true;
                        }
                        else if (GridCheckBoxFilter.ToUpper() == "FALSE")
                        {
                            m_TPCheckBoxGridFilter.Checked = false;
                            m_ChkGridFilter = false;
                        }
                    }
                    if (!string.IsNullOrEmpty(FromDateTimeFilter))
                    {
                        // Convert.ToDateTime parses with the current culture. A string it cannot
                        // read throws, and the outer catch then skips every later step.
                        m_TPDateTimePickerFilterFromDate.Value = Convert.ToDateTime(FromDateTimeFilter);
                    }
                    if (!string.IsNullOrEmpty(ToDateTimeFilter))
                    {
                        m_TPDateTimePickerFilterToDate.Value = Convert.ToDateTime(ToDateTimeFilter);
                    }

                    // "~" is treated like an empty string, which means no subscription was saved.
                    if (Descr != "" && Descr != "~")
                    {
                        try
                        {
                            int nTickWatchNo = 0;
                            // Descr holds "[N@@]key::value". The part after "::" is the
                            // seconds-or-volume argument and the part before it is the key. If
                            // either part is missing or not numeric, the catch below logs the
                            // error and drops the whole restore, and the rest of SetAttributes still runs.
                            int nSecondOrVolume = Convert.ToInt32(Descr.Split(new string[] { "::" }, StringSplitOptions.None)[1]);
                            string strActualKeyInfo;
                            strActualKeyInfo = Convert.ToString(Descr.Split(new string[] { "::" }, StringSplitOptions.None)[0]).Trim();
                            // As an example, a key of "3@@1#250" splits into the tick watch number
                            // 3 and the key "1#250". A key without "@@" keeps nTickWatchNo at 0.
                            if (strActualKeyInfo.Contains("@@".ToString()))
                            {
                                nTickWatchNo = Convert.ToInt32(strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                strActualKeyInfo = strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }

                            // With the example above, "1#250" becomes "1|250": group 1, key 250.
                            strActualKeyInfo = strActualKeyInfo.Replace('#', '|');//if = counter not getting added so replaced with |

                            // A positive tick watch number sends the key through GetBcastKey. If
                            // that returns an empty string, no subscription starts. Zero or a
                            // negative number takes the else path with the key as parsed.
                            if (nTickWatchNo > 0)
                            {
                                strActualKeyInfo = GetBcastKey(nTickWatchNo, strActualKeyInfo);
                                if (strActualKeyInfo != "")
                                {
                                    // The message carries the tick watch number as a prefix, e.g.
                                    // "3@@" followed by the resolved key. Group and key come from
                                    // the resolved key's first two pipe fields, not from the saved
                                    // ones.
                                    string strMessage = nTickWatchNo + "@@" + strActualKeyInfo;
                                    int nBCastGroup = Convert.ToInt32(strActualKeyInfo.Split('|')[0]);
                                    int nBcastKey = Convert.ToInt32(strActualKeyInfo.Split('|')[1]);

                                    StartProcessing(nBCastGroup, nBcastKey, nSecondOrVolume, strMessage);
                                }
                            }
                            else
                            {
                                // Example: "1|250" starts processing with group 1, key 250, the
                                // saved seconds-or-volume value and the key text itself as the
                                // message.
                                int nBCastGroup = Convert.ToInt32(strActualKeyInfo.Split('|')[0]);
                                StartProcessing(nBCastGroup, Convert.ToInt32(strActualKeyInfo.Split('|')[1]), nSecondOrVolume, strActualKeyInfo);
                            }
                        }
                        catch (Exception exp)
                        {
                            CErrorLog.WriteLog("CFrmScripWatch", "SetAttributes() restore subscription", exp.Message, (short)3);
                        }
                    }

                    // The saved TabIndex stands for the always-on-top state: 0 checks it and 1
                    // unchecks it. Any other value leaves both the filter tab index and the menu
                    // item unchanged.
                    if (this.TabIndex == 0)
                    {
                        m_stFilterCriteria.m_nTabIndex = 0;
                        m_toolstrimMenuItemAlwaysOnTop.Checked = true;
                    }
                    else if (this.TabIndex == 1)
                    {
                        m_stFilterCriteria.m_nTabIndex = 1;
                        m_toolstrimMenuItemAlwaysOnTop.Checked = false;
                    }
                }
                else
                {
                    m_stFilterCriteria.m_nTabIndex = 0;
                    m_toolstrimMenuItemAlwaysOnTop.Checked = true;
                }

                // The filter criteria always end up with the final form type, including one
                // overridden from ReportTypeCode above.
                m_stFilterCriteria.m_nReportTypeCode = m_nFormType;

                
                // The test is on VisualSettings, but the structure applied is
                // m_objVisualSettingWorkSpace.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure visualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(visualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    // Without saved settings, the web visual settings are read by the form's Name.
                    // The result becomes the workspace settings, so a later save has a value to
                    // store.
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                SetScrollBars(ScrollBars);

                //code for Label
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // This runs after EnableDisableControls has checked the continuous radio in
                // market-movement mode, so the saved type wins: 0 selects contract data and any
                // other value selects continuous data.
                if (ContinuousContractType == 0)
                {
                    m_RadioBtnContractData.Checked = true;
                }
                else
                {
                    m_RadioBtnContinuousData.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "SetAttributes()", exp.Message, (short)3);
            }
        }

        /// <summary>
        /// The list always holds the same four duration strings, and the first one is selected by
        /// default.
        /// </summary>
        private void FillDurationCombo()
        {
            this.m_TPComboBoxDuration.Items.Clear();
            m_TPComboBoxDuration.Items.Add(DAILY_STRING);
            m_TPComboBoxDuration.Items.Add(WEEKLY_STRING);
            m_TPComboBoxDuration.Items.Add(MONTHLY_STRING);
            m_TPComboBoxDuration.Items.Add(MINUTES_STRING);
            m_TPComboBoxDuration.SelectedIndex = 0;

            if (CheckWorkSpaceLoad)
            {
                if (Units != "" && Units != "~")
                {
                    // A saved unit that is not one of the four strings falls back to the first
                    // entry. A known one is selected by setting Text, which a list combo maps to
                    // the matching item.
                    if (!this.m_TPComboBoxDuration.Items.Contains(Units))
                    {
                        this.m_TPComboBoxDuration.SelectedIndex = 0;
                    }
                    else
                    {
                        this.m_TPComboBoxDuration.Text = Units;
                    }
                }
                // Only the minutes duration restores the number box, and it takes its value from
                // VolumeTo.
                if (m_TPComboBoxDuration.Text == MINUTES_STRING)
                {
                    this.m_TPTextBoxDuration.Text = VolumeTo.ToString();
                }
            }
        }

        private void EnableDisableControls()
        {
            // if report type is ticker watch
            if (m_nFormType == 0)
            {
                // A 40-pixel header fits only the first row of controls. The filter controls
                // placed at Y 40 to 42 below it show only when the header grows to 70.
                m_strFormTitle = "Tick Watch";
                m_PanelHeader.Height = 40;

                this.m_labelDuration.Visible = false;
                this.m_TPComboBoxDuration.Visible = false;
                this.m_TPTextBoxDuration.Visible = false;
                this.m_labelStartDate.Visible = false;
                this.m_LabelTo.Visible = false;
                this.m_TPDateTimePickerFromDate.Visible = false;
                this.m_TPDateTimePickerToDate.Visible = false;
                this.m_RadioBtnContractData.Visible = false;
                this.m_RadioBtnContinuousData.Visible = false;

                // The tick-watch layout hides the duration and date-range row and moves the Excel
                // group box to X 99. The days combo and the record count then fit inside the group
                // box.
                m_BtnApply.Visible = true;
                this.m_GroupBoxExcel.Location = new System.Drawing.Point(99, 0);
                this.m_GroupBoxExcel.Size = new System.Drawing.Size(403, 38);
                this.m_LabelDays.Location = new System.Drawing.Point(72, 15);
                this.m_ComboBoxDays.Location = new System.Drawing.Point(151, 12);
                m_LabelNoOfRecords.Location = new System.Drawing.Point(253, 15);
                m_TPTextBoxNoOfRecords.Location = new System.Drawing.Point(354, 12);

                m_CheckBoxFilter.Visible = true;
                this.m_labelFilterStartDate.Visible = true;
                this.m_LabelFilterTo.Visible = true;

                this.m_TPDateTimePickerFilterFromDate.Enabled = true;
                this.m_TPDateTimePickerFilterToDate.Enabled = true;

                // Because the flag is cleared just before the test, the else branch runs: expand
                // icon, 40-pixel header, and the flag left true.
                m_bIsFilterCollapsed = false;
                if (m_bIsFilterCollapsed)
                {
                    m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle;
                    m_PanelHeader.Height = 70; 
                    m_bIsFilterCollapsed = false;
                }
                else
                {
                    m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
                    m_PanelHeader.Height = 40;
                    m_bIsFilterCollapsed = true;
                }
                m_TPCheckBoxGridFilter.Location = new System.Drawing.Point(330, 42);
                m_CheckBoxFilter.Location = new System.Drawing.Point(381, 42);
                this.m_RadioBtnContractData.Location = new System.Drawing.Point(90, 40);
                this.m_RadioBtnContinuousData.Location = new System.Drawing.Point(180, 40);
                m_BtnMultipleSource.Location = new System.Drawing.Point(5, 13);
                m_BtnApply.Location = new System.Drawing.Point(450, 40);                
                m_labelFilterStartDate.Location = new System.Drawing.Point(15, 42);
                m_LabelFilterTo.Location = new System.Drawing.Point(147, 42);
                this.m_TPDateTimePickerFilterFromDate.Location = new System.Drawing.Point(57, 40);
                this.m_TPDateTimePickerFilterToDate.Location = new System.Drawing.Point(172, 40);

                this.m_lblApplyTo.Visible = true;
                this.m_lblApplyTo.Location = new System.Drawing.Point(267, 42);
            }
            // if report type is market movement
            else if (m_nFormType == 1)
            {
                // The market-movement layout hides the days combo and all filter controls. It
                // shows the duration and date-range row in a wider Excel group box at X 274.
                m_strFormTitle = "Market Movement";
                // As in the tick-watch branch, clearing the flag first makes the else branch run,
                // which leaves the header at 40 pixels and the flag true.
                m_bIsFilterCollapsed = false;
                if (m_bIsFilterCollapsed)
                {
                    m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle;
                    m_PanelHeader.Height = 70;
                    m_bIsFilterCollapsed = false;
                }
                else
                {
                    m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
                    m_PanelHeader.Height = 40;
                    m_bIsFilterCollapsed = true;
                }
                this.m_RadioBtnContractData.Location = new System.Drawing.Point(180, 40);
                this.m_RadioBtnContinuousData.Location = new System.Drawing.Point(90, 40);
                // This default is overwritten later in SetAttributes by the saved
                // ContinuousContractType.
                this.m_RadioBtnContinuousData.Checked = true;
                m_BtnMultipleSource.Location = new System.Drawing.Point(5, 13);
                m_BtnApply.Location = new System.Drawing.Point(275, 40);
                m_labelDuration.Location = new System.Drawing.Point(88, 13);
                m_TPComboBoxDuration.Location = new System.Drawing.Point(147, 10);
                m_TPTextBoxDuration.Location = new System.Drawing.Point(242, 10);
                this.m_LabelDays.Visible = false;
                this.m_ComboBoxDays.Visible = false;
                this.m_GroupBoxExcel.Location = new System.Drawing.Point(274, 0);
                this.m_GroupBoxExcel.Size = new System.Drawing.Size(541, 38);
                this.m_labelStartDate.Location = new System.Drawing.Point(71, 15);
                this.m_TPDateTimePickerFromDate.Location = new System.Drawing.Point(117, 12);
                this.m_LabelTo.Location = new System.Drawing.Point(240, 15);
                this.m_TPDateTimePickerToDate.Location = new System.Drawing.Point(269, 12);
                m_LabelNoOfRecords.Location = new System.Drawing.Point(390, 15);
                m_TPTextBoxNoOfRecords.Location = new System.Drawing.Point(491, 12);

                m_CheckBoxFilter.Visible = false;
                this.m_TPCheckBoxGridFilter.Visible = false;
                this.m_labelFilterStartDate.Visible = false;
                this.m_LabelFilterTo.Visible = false;
                this.m_TPDateTimePickerFilterFromDate.Visible = false;
                this.m_TPDateTimePickerFilterToDate.Visible = false;
                this.m_labelFilterStartDate.Visible = false;
                this.m_LabelFilterTo.Visible = false;
                this.m_lblApplyTo.Visible= false;
                // Minute bars use dates shifted by LORVADEX_TIME_ZONE_OFFSET seconds. Other
                // durations use the local clock. The from date is the day's start and the to date
                // the current minute, written as text in the pickers' own "dd-MMM-yyyy HH:mm" form
                // (a picker reads its text in its format: a bare "dd-MMM-yyyy" was refused).
                if (m_TPComboBoxDuration.Text == MINUTES_STRING)
                {
                    // Example: at 14:35, the from picker gets today's date at 00:00 and the to
                    // picker today's date at 14:35, both after the offset is added.
                    m_TPDateTimePickerFromDate.Text = System.DateTime.Now.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMM-yyyy 00:00");
                    m_TPDateTimePickerToDate.Text = System.DateTime.Now.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMM-yyyy HH:mm");
                }
                else
                {
                    m_TPDateTimePickerFromDate.Text = DateTime.Now.ToString("dd-MMM-yyyy 00:00");
                    m_TPDateTimePickerToDate.Text = DateTime.Now.ToString("dd-MMM-yyyy HH:mm");
                }
            }
        }

    #region IGeneralUIWindow Members
        /// <summary>
        /// The name returned here is the same fixed string as GetTickWatchString and the default
        /// m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmScripWatch";
        }

        public Rectangle GetWindowRectangle()
        {
            // Bounds gives both position and size in one value, so a caller can save or restore
            // the whole window area.
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// Being static, this lets callers match a window name without holding an instance.
        /// </summary>
        public static string GetTickWatchString()
        {
            return "CFrmScripWatch";
        }
        #endregion

        /// <summary>
        /// Nothing happens when the grid is missing. The handler is attached before the modal
        /// ShowDialog and detached after it returns, so new settings can only arrive while the
        /// dialog is open. The dialog is then disposed, and a new one is built on every click.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.IntializeNewVisualSettings -= new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, (short)3);
            }
        }

        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The even-row color doubles as the grid background, so the space below the last
                // row matches the even rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The Font constructor throws for a size of zero or less. The catch then logs the
                // error and skips the label and header styling below.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, (float)(f_objVisualSettings.m_nFontSize), f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                // Empty label colors fall back to the market-watch defaults, so a structure that
                // never set them still yields a readable label.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A missing label font name or a zero size means no label font was saved. The
                // fallback is Tahoma 12 with style value 1, which is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objFontLbl = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objFontLbl;
                }
                else
                {
                    Font objFontLbl = new Font(f_objVisualSettings.m_strLblFontName, (float)(f_objVisualSettings.m_nLblFontSize), f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objFontLbl;
                }

                // Empty header colors leave the current header style alone, without resetting it.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The panel height is set last so it fits the label box after the new font has
                // changed its height.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "SetVisualSetting()", exp.Message, (short)3);
            }
        }

        /// <summary>
        /// This does the reverse of SetVisualSetting, reading back what the grid and label show
        /// now. The font size comes from DefaultCellStyle.Font, while the name and style come from
        /// the grid's Font. If a read fails, the structure is returned with only the fields set
        /// before the failure.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure f_objVisualSettingWorkSpaceStructure = new CVisualSettingStructure();
            try
            {
                f_objVisualSettingWorkSpaceStructure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettingWorkSpaceStructure.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettingWorkSpaceStructure.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSettingWorkSpaceStructure.m_strFontName = this.m_dgvGridView.Font.Name;
                f_objVisualSettingWorkSpaceStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettingWorkSpaceStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettingWorkSpaceStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettingWorkSpaceStructure.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettingWorkSpaceStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettingWorkSpaceStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objVisualSettingWorkSpaceStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettingWorkSpaceStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettingWorkSpaceStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettingWorkSpaceStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettingWorkSpaceStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "FillSettingStructure()", exp.Message, (short)3);
            }
            return f_objVisualSettingWorkSpaceStructure;
        }

    #region SUSBSCRIPTION_HANDLING

        /// <summary>
        /// Each event below uses explicit add and remove accessors that combine the handler into
        /// the delegate field named in its body, or take it out. Adding a handler twice makes it
        /// run twice.
        /// </summary>
        public event DelegateOpenExcelTickWatch m_objDelegateOpenExcelTickWatch
        {
            add { wl += value; }
            remove { wl -= value; }
        }

        /// <summary>
        /// Delegate subtraction removes the last matching handler added. Removing one that was
        /// never added leaves the field as it was.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt
        {
            add { wm += value; }
            remove { wm -= value; }
        }

        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            add { wn += value; }
            remove { wn -= value; }
        }

        public event GetSymbolDetailFromKey GetEventSymbolDetailFromKey
        {
            add { wo += value; }
            remove { wo -= value; }
        }

        public event m_objGetExpiryDates m_objEventGetExpiryDates
        {
            add { wq += value; }
            remove { wq -= value; }
        }

        public event m_objGetSortedExpiryDates m_objEventGetSortedExpiryDates
        {
            add { wr += value; }
            remove { wr -= value; }
        }

        public event m_objGetArrExpiryDates m_objEventGetArrExpiryDates
        {
            add { ws += value; }
            remove { ws -= value; }
        }

        public event m_objGetCSVString m_objEventGetCSVString
        {
            add { wt += value; }
            remove { wt -= value; }
        }

        public event m_objGetChartTitle m_objEventGetChartTitle
        {
            add { wu += value; }
            remove { wu -= value; }
        }

        /// <summary>
        /// The same pattern as the events above: subscribe and unsubscribe go straight to wp.
        /// </summary>
        public event GetEventBCastRequest GetEventBCastRequestEvnt
        {
            add { wp += value; }
            remove { wp -= value; }
        }

        #endregion
    }

}
