#region Namespace

using System;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using FennoRel;

#endregion

namespace TickerPlant_UI
{
    /// <summary>
    /// This form is used to get the chart custom time settings from the user.
    /// </summary>
    public partial class FrmChartCustomTimeSettings : Form
    {
        enum WeekDays { Sunday = 1, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday };//for lookups

        #region Public Constants
        
        public const string TERMINAL_FILE_NAME_CHARTCUSTOMTIMESETTINGS = "FrmChartCustomTimeSettings.cs";

        #endregion

        #region Delegates

        public delegate void m_delSetChartTimeSettings(string f_strChartTimings, bool f_bChartCustomTimingsUseDefaults);
        public delegate void m_delSetChartTimeSettingsClose();

        #endregion

        #region Events

        /// <summary>
        /// This is raised on Apply with the encoded "start|end|days" string.
        /// </summary>
        public event m_delSetChartTimeSettings m_evtSetChartTimeSettings;
        /// <summary>
        /// This is raised only when the form closes without a successful Apply.
        /// </summary>
        public event m_delSetChartTimeSettingsClose m_evtSetChartTimeSettingsClose;

        #endregion

        private ArrayList m_ArrayListCheck = new ArrayList();

        private string m_strChartDaysIgnoredString;
        private bool m_bChartCustomTimingsUseDefaults;
        private bool m_bBtnApplyClick;

        /// <summary>
        /// Constructor of this form, it is used to initialize all the propertirs used.
        /// </summary>
        /// <param name="f_strChartDaysIgnoredString">chart days ignored in the string format.</param>
        public FrmChartCustomTimeSettings(string f_strChartDaysIgnoredString, bool f_bChartCustomTimingsUseDefaults)
        {
            InitializeComponent();

            m_strChartDaysIgnoredString = f_strChartDaysIgnoredString;

            m_bChartCustomTimingsUseDefaults = f_bChartCustomTimingsUseDefaults;
        }

        //=================================================
        /// <summary>
        /// This method is used to fill all days to be ignored in the check combo box.
        /// </summary>
        private void FillDaysToIgnoreComboBox()
        {
            // These reset the times before any saved settings are applied; setChartTimingSettings
            // overwrites them when its string is not empty.
            m_TxtBoxChartEndTime.Text = "00:00";
            m_TxtBoxChartStartTime.Text = "00:00";

            CTPCheckComboBoxItemMVT l_CLorvaDexCheckBoxMVT;


            l_CLorvaDexCheckBoxMVT = new CTPCheckComboBoxItemMVT(Convert.ToString(WeekDays.Sunday), m_CkhListBoxDaysToIgnor.Items.Count);
            l_CLorvaDexCheckBoxMVT.Tag = Convert.ToInt32(WeekDays.Sunday).ToString();
            m_CkhListBoxDaysToIgnor.Items.Add(l_CLorvaDexCheckBoxMVT);

            l_CLorvaDexCheckBoxMVT = new CTPCheckComboBoxItemMVT(Convert.ToString(WeekDays.Monday), m_CkhListBoxDaysToIgnor.Items.Count);
            l_CLorvaDexCheckBoxMVT.Tag = Convert.ToInt32(WeekDays.Monday).ToString();
            m_CkhListBoxDaysToIgnor.Items.Add(l_CLorvaDexCheckBoxMVT);

            l_CLorvaDexCheckBoxMVT = new CTPCheckComboBoxItemMVT(Convert.ToString(WeekDays.Tuesday), m_CkhListBoxDaysToIgnor.Items.Count);
            l_CLorvaDexCheckBoxMVT.Tag = Convert.ToInt32(WeekDays.Tuesday).ToString();
            m_CkhListBoxDaysToIgnor.Items.Add(l_CLorvaDexCheckBoxMVT);

            l_CLorvaDexCheckBoxMVT = new CTPCheckComboBoxItemMVT(Convert.ToString(WeekDays.Wednesday), m_CkhListBoxDaysToIgnor.Items.Count);
            l_CLorvaDexCheckBoxMVT.Tag = Convert.ToInt32(WeekDays.Wednesday).ToString();
            m_CkhListBoxDaysToIgnor.Items.Add(l_CLorvaDexCheckBoxMVT);

            l_CLorvaDexCheckBoxMVT = new CTPCheckComboBoxItemMVT(Convert.ToString(WeekDays.Thursday), m_CkhListBoxDaysToIgnor.Items.Count);
            l_CLorvaDexCheckBoxMVT.Tag = Convert.ToInt32(WeekDays.Thursday).ToString();
            m_CkhListBoxDaysToIgnor.Items.Add(l_CLorvaDexCheckBoxMVT);

            l_CLorvaDexCheckBoxMVT = new CTPCheckComboBoxItemMVT(Convert.ToString(WeekDays.Friday), m_CkhListBoxDaysToIgnor.Items.Count);
            l_CLorvaDexCheckBoxMVT.Tag = Convert.ToInt32(WeekDays.Friday).ToString();
            m_CkhListBoxDaysToIgnor.Items.Add(l_CLorvaDexCheckBoxMVT);

            l_CLorvaDexCheckBoxMVT = new CTPCheckComboBoxItemMVT(Convert.ToString(WeekDays.Saturday), m_CkhListBoxDaysToIgnor.Items.Count);
            l_CLorvaDexCheckBoxMVT.Tag = Convert.ToInt32(WeekDays.Saturday).ToString();
            m_CkhListBoxDaysToIgnor.Items.Add(l_CLorvaDexCheckBoxMVT);
        }

        /// <summary>
        /// This method is the event handler of check box list control.
        /// </summary>
        /// <param name="sender">It is an object type variable, holds the sender of this event.</param>
        /// <param name="e">It is an EventArgs type varaible, holds the data of this event.</param>
        private void m_CkhListBoxDaysToIgnor_CheckStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This method is used to set the selected days lable in the chart setting*s settings form.
        /// </summary>
        private void setDaysSelectedLable()
        {
            string l_strTemp = "";

            foreach(CTPCheckComboBoxItemMVT l_CLorvaDexCheckBoxMVT in m_CkhListBoxDaysToIgnor.Items)
            {
                // The item's Value is its index in the list (Items.Count at the time it was
                // added), so it can be compared directly against CheckedIndices.
                if(m_CkhListBoxDaysToIgnor.CheckedIndices.Contains(l_CLorvaDexCheckBoxMVT.Value) == true)
                {
                    // Uses the first three letters of the enum name, for example "Sunday" becomes
                    // "Sun", giving a label such as "( Sun,Sat )".
                    l_strTemp = l_strTemp + l_CLorvaDexCheckBoxMVT.Name.Substring(0,3) + ",";
                }
            }
            l_strTemp = l_strTemp.Trim(',');
            m_LabelDaysSelectedText.Text = "( " + l_strTemp + " )";
            
        }

        /// <summary>
        /// This method is used to validate the time fields.
        /// </summary>
        /// <param name=" f_strTime">time string to be validated.</param>
        /// <returns>if success - Zero, if error - Appropriate negative value.</returns>
        private Int16 ValidateTime(string f_strTime)
        {
            string l_strTime = f_strTime;

            // Only an exact five-character string with ':' at position 2 is accepted; "9:15" fails
            // on length.
            if (l_strTime.Length == 5)
            {
                if (l_strTime.Contains(":"))
                {
                    if (l_strTime.IndexOf(':') != 2)
                    {
                        CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }

                string[] l_strTimeArr = l_strTime.Split(':');

                // Non-digit parts such as "1a:00" fail to parse and get the format warning; the key
                // handlers allow only digits and one ':' to be typed, but pasted text is not filtered.
                Int32 l_iHH;
                Int32 l_iMM;
                if (!Int32.TryParse(l_strTimeArr[0], out l_iHH) || !Int32.TryParse(l_strTimeArr[1], out l_iMM))
                {
                    CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }

                // Negative values cannot arise, since '-' is not accepted as input, so only the
                // upper bounds are checked.
                if (l_iHH > 23 || l_iMM > 59)
                {
                    CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }

                return 0;
            }
            else
            {
                CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return -1;
        }

        /// <summary>
        /// This method is used to get the checked days to be ignored and their times in the specific format.
        /// This method output is directly used to set in the Chart.
        /// </summary>
        /// <param name="f_strChartDaysIgnoredSettings">out - it is a string which contains the output.</param>
        private void GetDaysIgnoredSettings(ref string f_strChartDaysIgnoredSettings)
        {
            f_strChartDaysIgnoredSettings = "";
            if (m_chkboxUseDefaults.Checked == true)
            {
                // With the preference box checked, the stored preference string is returned as it
                // is and the text boxes and day list are ignored.
                f_strChartDaysIgnoredSettings = CUIFunctions.ChartDaysIgnoredSetting;
                return;
            }

            if (m_TxtBoxChartStartTime.Text != "")
            {
                // The encoded form is "start|end|days", with both times in seconds since midnight
                // and the day tags joined by '~'.
                f_strChartDaysIgnoredSettings = f_strChartDaysIgnoredSettings + GetTimeInSeconds(m_TxtBoxChartStartTime.Text.ToString());
            }
            if (m_TxtBoxChartEndTime.Text != "")
            {
                f_strChartDaysIgnoredSettings = f_strChartDaysIgnoredSettings + '|' + GetTimeInSeconds(m_TxtBoxChartEndTime.Text.ToString());
            }

            string l_strDays = "";

            for(int i = 0; i < m_CkhListBoxDaysToIgnor.Items.Count; i++)
            {
                if(m_CkhListBoxDaysToIgnor.CheckedIndices.Contains(i) == true)
                {
                    CTPCheckComboBoxItemMVT l_CLorvaDexCheckBoxMVT = (CTPCheckComboBoxItemMVT)m_CkhListBoxDaysToIgnor.Items[i];
                    if(l_strDays == "")
                    {
                        l_strDays += l_CLorvaDexCheckBoxMVT.Tag;
                    }
                    else
                    {
                        l_strDays += '~' + Convert.ToString(l_CLorvaDexCheckBoxMVT.Tag);
                    }
                }
            }
            // The day part is always appended, even when no day is checked, so the result ends
            // with a trailing '|'. Example: 09:15 to 15:30 with Sunday and Saturday checked gives
            // "33300|55800|1~7".
            f_strChartDaysIgnoredSettings += '|' + l_strDays;
        }

        /// <summary>
        /// This method is used to get the number of seconds from the specified time.
        /// </summary>
        /// <param name="f_strTime">time string in HH:MM format.</param>
        private string GetTimeInSeconds(string f_strTime)
        {

            // This assumes the fixed "hh:mm" layout, with hours at positions 0-1 and minutes at
            // 3-4. Example: "09:15" gives 9*3600 + 15*60 = 33300.
            int l_iHours = Convert.ToInt32(f_strTime.Substring(0, 2));

            int l_iMinutes = Convert.ToInt32(f_strTime.Substring(3, 2));

            int l_iTotalSeconds = (l_iHours * 3600 + (l_iMinutes * 60));


            return Convert.ToString(l_iTotalSeconds);
        }

        /// <summary>
        /// This method is used to get the time from the specified seconds.
        /// </summary>
        /// <param name="f_strSeconds">seconds string.</param>
        private string GetTimeFromSeconds(string f_strSeconds)
        {
            string l_strTime;

            // This is the inverse of GetTimeInSeconds; leftover seconds are dropped. Example:
            // 55800 gives 15 hours and 30 minutes, shown as "15:30".
            int l_iTotalSeconds = Convert.ToInt32(f_strSeconds);

            int l_iHours = l_iTotalSeconds / 3600;

            int l_iMinutes = (l_iTotalSeconds % 3600) / 60;

            // A leading zero is added so that the result keeps the five-character hh:mm shape that
            // ValidateTime requires.
            if (Convert.ToString(l_iHours).Length < 2)
            {
                l_strTime = "0" + Convert.ToString(l_iHours);
            }
            else
            {
                l_strTime = Convert.ToString(l_iHours);
            }

            l_strTime += ":";

            if (Convert.ToString(l_iMinutes).Length < 2)
            {
                l_strTime += "0" + Convert.ToString(l_iMinutes);
            }
            else
            {
                l_strTime += Convert.ToString(l_iMinutes);
            }

            return l_strTime;
        }

        //=======================start and end time textboxes keypress event handlers===========
        /// <summary>
        /// handle key press event of end time textbox.
        /// </summary>
        /// <param name="sender">object which is sending event.</param>
        /// <param name="e">arguments of the event.</param>
        private void m_TxtBoxChartEndTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            int l_iKeyChar = e.KeyChar;
            // Digits and backspace are always allowed; the character range bounds come from
            // CUIConstants.
            if((l_iKeyChar >= CUIConstants.VAL_ASCII_0 && l_iKeyChar <= CUIConstants.VAL_ASCII_9) || (l_iKeyChar == CUIConstants.VAL_ASCII_BACKSPACE))
            {
                e.Handled = false;
                return;
            }
            else
            {
                // A ':' is accepted only when the text does not already contain one, so at most
                // one separator can be typed.
                if ((!m_TxtBoxChartEndTime.Text.Contains(":")) && (e.KeyChar == ':'))
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// handle key press event of start time text box.
        /// </summary>
        /// <param name="sender">object which is sending event.</param>
        /// <param name="e">arguments of the event.</param>
        private void m_TxtBoxChartStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            int l_iKeyChar = e.KeyChar;
            // This handler follows the same rules as the end-time handler.
            if ((l_iKeyChar >= CUIConstants.VAL_ASCII_0 && l_iKeyChar <= CUIConstants.VAL_ASCII_9) || (l_iKeyChar == CUIConstants.VAL_ASCII_BACKSPACE))
            {
                e.Handled = false;
                return;
            }
            else
            {
                if ((!m_TxtBoxChartStartTime.Text.Contains(":")) && (e.KeyChar == ':'))
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }
        //============================================================================================

        /// <summary>
        /// This method is used to validate the start and end times.
        /// </summary>
        private Int16 ValidateStartEndTime()
        {
            // Any parse failure is reported as -1 with no message, which silently blocks Apply.
            try
            {
                int l_iStartTime = Convert.ToInt32(GetTimeInSeconds(m_TxtBoxChartStartTime.Text.ToString()));
                int l_iEndTime = Convert.ToInt32(GetTimeInSeconds(m_TxtBoxChartEndTime.Text.ToString()));

                // A time of 00:00 (zero seconds) on either side skips the ordering check, so a
                // window that starts or ends at midnight is accepted.
                if ((l_iStartTime == 0) || (l_iEndTime == 0))
                {
                    return 0;
                }
                // Equal times are rejected as well, so the window must span at least one minute.
                if (l_iStartTime >= l_iEndTime)
                {
                    CTopMostMessageBox.Show("Start Time must be less than End Time.", this.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }
            catch(Exception)
            {
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// this event handler is called once the form loads.
        /// it is used to fill the end time and start time fields and the
        /// time settings set in the chart.
        /// </summary>
        /// <param name="sender">the object which is sending this event.</param>
        /// <param name="e">event arguments of this event.</param>
        private void FrmChartCustomTimeSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // The days have to be added before any settings string is applied, because
                // setChartTimingSettings looks items up by index.
                FillDaysToIgnoreComboBox();
               
                // Setting Checked here raises CheckedChanged, which loads the preference string
                // and disables the inputs; the call below then fills the fields again from the
                // same string.
                if (m_bChartCustomTimingsUseDefaults == true)
                {
                    m_chkboxUseDefaults.Checked = true;                    
                }
                setChartTimingSettings(m_bChartCustomTimingsUseDefaults ? CUIFunctions.ChartDaysIgnoredSetting : m_strChartDaysIgnoredString);                
                
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// this evwnt handler is called once the cancel btn is cliecked.
        /// it closes the form.
        /// </summary>
        /// <param name="sender">the object which is sending this event.</param>
        /// <param name="e">event arguments of this event.</param>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// event handler of Apply button.
        /// it gets the times ane the days which are seleced to be ignored
        /// from the chart.
        /// </summary>
        /// <param name="sender">the object which is sending this event.</param>
        /// <param name="e">event arguments of this event.</param>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {            
            // Each field is validated separately before the pair is compared, so
            // ValidateStartEndTime only sees strings that have already passed the hh:mm check.
            if ((ValidateTime(m_TxtBoxChartStartTime.Text) == -1) || (ValidateTime(m_TxtBoxChartEndTime.Text) == -1))
            {
                return;
            }

            if (ValidateStartEndTime() == -1)
            {
                return;
            }
            
            string l_strCustomTimeSettings = "";
            
            GetDaysIgnoredSettings(ref l_strCustomTimeSettings);

            // The flag passed on is the field kept in step by the checkbox handler, not the value
            // given to the constructor.
            if (m_evtSetChartTimeSettings != null)
                m_evtSetChartTimeSettings(l_strCustomTimeSettings, m_bChartCustomTimingsUseDefaults);

            // This is set before Close so the FormClosed handler can tell Apply apart from cancel
            // or the window's close box, and it raises the close event only in those cases.
            m_bBtnApplyClick = true;
            Close();
        }

        /// <summary>
        /// event handler of check box UseDefaults
        /// if the check box is set to yes then chart time settings
        /// use preferecnc setting are used and time utomf text box
        /// are set as disabled else user's setting are used
        /// and time textbox are set to enabled.
        /// </summary>
        /// <param name="sender">the object which is sending this event.</param>
        /// <param name="e">event arguments of this event.</param>
        private void m_chkboxUseDefaults_CheckedChanged(object sender, EventArgs e)
        {
            if(m_chkboxUseDefaults.Checked == true)
            {
                m_bChartCustomTimingsUseDefaults = true;
                // The preference settings are shown but cannot be edited; unchecking the box
                // restores the string the form was opened with.
                setChartTimingSettings(CUIFunctions.ChartDaysIgnoredSetting);

                m_TxtBoxChartStartTime.Enabled = false;
                m_TxtBoxChartEndTime.Enabled = false;
                m_CkhListBoxDaysToIgnor.Enabled = false;
            }
            else
            {
                m_bChartCustomTimingsUseDefaults = false;
                setChartTimingSettings(m_strChartDaysIgnoredString);
                m_TxtBoxChartStartTime.Enabled = true;
                m_TxtBoxChartEndTime.Enabled = true;
                m_CkhListBoxDaysToIgnor.Enabled = true;
            }
        }
        /// <summary>
        /// method to set the chart time settings.
        /// fills the start and end times and days to be ignored
        /// in the text box and combo box.
        /// </summary>
        /// <param name="f_strChartDaysIgnoredString"></param>
        private void setChartTimingSettings(string f_strChartDaysIgnoredString)
        {
            // The "-1" defaults stand for "not supplied"; the day list is only walked when it
            // holds something other than "" or "-1".
            string l_strChartStartTime = "-1";
            string l_strChartEndTime = "-1";
            string l_strChartIgnoreDaysList = "-1";

            // An empty string leaves the current fields and checks unchanged.
            if (f_strChartDaysIgnoredString != "")
            {
                CUIFunctions.getChartTimeParameters(f_strChartDaysIgnoredString, true, ref l_strChartStartTime, 
                                                    ref l_strChartEndTime, ref l_strChartIgnoreDaysList);

                m_TxtBoxChartStartTime.Text = GetTimeFromSeconds(l_strChartStartTime);
                m_TxtBoxChartEndTime.Text = GetTimeFromSeconds(l_strChartEndTime);

                for(int i = 0; i < m_CkhListBoxDaysToIgnor.Items.Count; i++)
                {
                    CTPCheckComboBoxItemMVT l_objCkBoxDays = (CTPCheckComboBoxItemMVT)m_CkhListBoxDaysToIgnor.Items[i];
                    // All days are cleared first so that days from the previous settings string do
                    // not stay checked.
                    m_CkhListBoxDaysToIgnor.SetItemChecked(l_objCkBoxDays.Value, false);
                }
                m_LabelDaysSelectedText.Text = "(  )";

                if (l_strChartIgnoreDaysList != "" && l_strChartIgnoreDaysList != "-1")
                {
                    foreach (string l_strBuf in l_strChartIgnoreDaysList.Split('~'))
                    {
                        int l_iDay = Convert.ToInt32(l_strBuf);
                        // Day tags are 1-based (Sunday = 1), so tag N maps to list index N-1,
                        // which relies on FillDaysToIgnoreComboBox adding the days in enum order.
                        // A tag outside 1..7 throws, and the Load handler swallows the exception.
                        CTPCheckComboBoxItemMVT l_CkCmbBox = (CTPCheckComboBoxItemMVT)m_CkhListBoxDaysToIgnor.Items[l_iDay - 1];
                        m_CkhListBoxDaysToIgnor.SetItemChecked(l_CkCmbBox.Value, true);
                    }
                    setDaysSelectedLable();
                }
            }
        }

        private void FrmChartCustomTimeSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The close event fires for every close that did not come through a successful Apply,
            // including the Cancel button and the title-bar close.
            if (!m_bBtnApplyClick)
            {
                if (m_evtSetChartTimeSettingsClose != null)
                    m_evtSetChartTimeSettingsClose();
            }
        }
    }
}
