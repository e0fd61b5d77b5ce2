/*
 * Shows three sets of alert check boxes (Equity, F&O and Equity Indices) and copies them to and
 * from three CEventTrackerConfig objects, one per set. The constructor fills the controls from the
 * configs through SelectFields. While the form is open, CheckedChanged handlers maintain three
 * ArrayLists of integer message codes; most handlers add a box's codes when it is cleared and
 * remove them when it is ticked. OK runs SetSelectedFields, which writes the boxes back into the
 * configs and checks each ticked gap threshold against a floor of 2. When the checks pass, OK
 * raises m_eventApplyEventTrackerConfig with the configs and the three lists, then closes; Cancel
 * only closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEyeConfig : Form
    {
        /// <summary>
        /// Per-set lists of message codes, passed to the apply event as the f_objVASDeleteMessage
        /// arguments. They start empty for every form instance, so they hold only what the handlers
        /// changed after construction. ArrayList boxes the ints, and Contains and Remove compare by
        /// Equals, so a literal 6 matches a stored 6. The Contains guard in front of every Add
        /// keeps each code in a list at most once.
        /// </summary>
        ArrayList m_objVASMessageCodeEQ = new ArrayList();
        ArrayList m_objVASMessageCodeFAO = new ArrayList();
        ArrayList m_objVASMessageCodeEQIDX = new ArrayList();

        /// <summary>
        /// Config objects handed in by the caller for the Equity, F&amp;O and Equity Indices
        /// groups. SelectFields reads them, SetSelectedFields writes them, and the apply event
        /// passes these same fields back out.
        /// </summary>
        private CEventTrackerConfig m_objEventTrackerConfigEQ;
        private CEventTrackerConfig m_objEventTrackerConfigFAO;
        private CEventTrackerConfig m_objEventTrackerConfigEQIDX;

        #region Constructor
        /// <summary>
        /// The three configs are dereferenced in SelectFields without a null check, so none of the
        /// arguments may be null.
        /// </summary>
        public CFrmProfileBasedMarketEyeConfig(CEventTrackerConfig f_objEventTrackerConfigEQ, CEventTrackerConfig f_objEventTrackerConfigFAO, CEventTrackerConfig f_objEventTrackerConfigEQIDX)
        {
            // InitializeComponent must run first because it creates the check boxes and text boxes
            // that SelectFields writes to, and it also wires up the CheckedChanged handlers.
            InitializeComponent();
            m_objEventTrackerConfigEQ = f_objEventTrackerConfigEQ;
            m_objEventTrackerConfigFAO = f_objEventTrackerConfigFAO;
            m_objEventTrackerConfigEQIDX = f_objEventTrackerConfigEQIDX;
            // The handlers are already wired at this point, so every Checked value that
            // SelectFields changes also runs the matching handler and can alter the code lists
            // before the form is shown.
            SelectFields();
        }
        #endregion
        #region Select Already Selected Fields
        /// <summary>
        /// Copies every flag from the three configs into its check box, then fills the six gap text
        /// boxes, using 2 wherever the stored threshold is 0. Check boxes start unchecked, so only
        /// a flag that is true changes state and raises a handler. That handler is the ticked
        /// branch, which mostly removes codes from a list that is still empty.
        /// </summary>
        private void SelectFields()
        {
            // The gap boxes are set before their text boxes are filled. For a ticked gap the
            // handler enables the text box and focuses it, and the text assigned further down then
            // overwrites whatever was there.
            m_ChkUpSideGapEQ.Checked = m_objEventTrackerConfigEQ.m_bUpSideGap;
            m_ChkDownSideGapEQ.Checked = m_objEventTrackerConfigEQ.m_bDownSideGap;
            m_ChkDayHighEQ.Checked = m_objEventTrackerConfigEQ.m_bDayHigh;
            m_ChkDayLowEQ.Checked = m_objEventTrackerConfigEQ.m_bDayLow;
            m_Chk52WeekHighEQ.Checked = m_objEventTrackerConfigEQ.m_bWeek52High;
            m_Chk52WeekLowEQ.Checked = m_objEventTrackerConfigEQ.m_bWeek52Low;
            m_chkVolumeCrossOverEQ.Checked = m_objEventTrackerConfigEQ.m_bVolumeCrossOver;

            m_ChkWeekHighEQ.Checked = m_objEventTrackerConfigEQ.m_bWeekHigh;
            m_ChkWeekLowEQ.Checked = m_objEventTrackerConfigEQ.m_bWeekLow;
            m_ChkMonthHighEQ.Checked = m_objEventTrackerConfigEQ.m_bMonthHigh;
            m_ChkMonthLowEQ.Checked = m_objEventTrackerConfigEQ.m_bMonthLow;
            m_chkWeekVolumeCrossOverEQ.Checked = m_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver;

            m_ChkNear52WeekHighEQ.Checked = m_objEventTrackerConfigEQ.m_bNear52WeekHigh;
            m_ChkNear52WeekLowEQ.Checked = m_objEventTrackerConfigEQ.m_bNear52WeekLow;
            m_ChkLifetimeHighEQ.Checked = m_objEventTrackerConfigEQ.m_bLifetimeHigh;
            m_ChkLifetimeLowEQ.Checked = m_objEventTrackerConfigEQ.m_bLifetimeLow;

            // A stored threshold of 0 is treated as "not set" and shown as 2, the same floor that
            // SetSelectedFields enforces. For example, m_nUpSideGapValue 0 shows "2", and 5 shows
            // "5".
            if (m_objEventTrackerConfigEQ.m_nUpSideGapValue == 0)
            {
                m_TPTextBoxUpSideGapValueEQ.Text = Convert.ToString(2);
            }
            else
            {
                m_TPTextBoxUpSideGapValueEQ.Text = Convert.ToString(m_objEventTrackerConfigEQ.m_nUpSideGapValue);
            }
            if (m_objEventTrackerConfigEQ.m_nDownSideGapValue == 0)
            {
                m_TPTextBoxDownSideGapValueEQ.Text = Convert.ToString(2);
            }
            else
            {
                m_TPTextBoxDownSideGapValueEQ.Text = Convert.ToString(m_objEventTrackerConfigEQ.m_nDownSideGapValue);
            }

            //Selected Fields For FAO families
            m_ChkUpSideGapFAO.Checked = m_objEventTrackerConfigFAO.m_bUpSideGap;
            m_ChkDownSideGapFAO.Checked = m_objEventTrackerConfigFAO.m_bDownSideGap;
            // Unlike the equity boxes, the ticked branch of the F&O Day High/Low and Week/Month
            // High/Low handlers adds codes. A true flag here can therefore put codes such as 50,
            // 56 and 54 into m_objVASMessageCodeFAO before the user touches anything.
            m_ChkDayHighFAO.Checked = m_objEventTrackerConfigFAO.m_bDayHigh;
            m_ChkDayLowFAO.Checked = m_objEventTrackerConfigFAO.m_bDayLow;
            m_chkVolumeCrossOverFAO.Checked = m_objEventTrackerConfigFAO.m_bVolumeCrossOver;
            m_chkOICrossOverFAO.Checked = m_objEventTrackerConfigFAO.m_bOICrossOver;
            m_Chk52WeekHighFAO.Checked = m_objEventTrackerConfigFAO.m_bWeek52High;
            m_Chk52WeekLowFAO.Checked = m_objEventTrackerConfigFAO.m_bWeek52Low;
            // The Lifetime High/Low F&O boxes are set like the others, but InitializeComponent
            // attaches no CheckedChanged handler to them, so these assignments leave the F&O list
            // unchanged.
            m_ChkLifetimeHighFAO.Checked = m_objEventTrackerConfigFAO.m_bLifetimeHigh;
            m_ChkLifetimeLowFAO.Checked = m_objEventTrackerConfigFAO.m_bLifetimeLow;
            m_ChkMonthHighFAO.Checked = m_objEventTrackerConfigFAO.m_bMonthHigh;
            m_ChkMonthLowFAO.Checked = m_objEventTrackerConfigFAO.m_bMonthLow;
            m_ChkWeekHighFAO.Checked = m_objEventTrackerConfigFAO.m_bWeekHigh;
            m_ChkWeekLowFAO.Checked = m_objEventTrackerConfigFAO.m_bWeekLow;
            m_ChkNear52WeekHighFAO.Checked = m_objEventTrackerConfigFAO.m_bNear52WeekHigh;
            m_ChkNear52WeekLowFAO.Checked = m_objEventTrackerConfigFAO.m_bNear52WeekLow;
            m_chkWeekVolumeCrossOverFAO.Checked = m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver;

            // Same zero-means-2 rule for the F&O thresholds. The text boxes accept at most two
            // characters, so a stored value above 99 would still be displayed in full here.
            if (m_objEventTrackerConfigFAO.m_nUpSideGapValue == 0)
            {
                m_TPTextBoxUpSideGapValueFAO.Text = Convert.ToString(2);
            }
            else
            {
                m_TPTextBoxUpSideGapValueFAO.Text = Convert.ToString(m_objEventTrackerConfigFAO.m_nUpSideGapValue);
            }
            if (m_objEventTrackerConfigFAO.m_nDownSideGapValue == 0)
            {
                m_TPTextBoxDownSideGapValueFAO.Text = Convert.ToString(2);
            }
            else
            {
                m_TPTextBoxDownSideGapValueFAO.Text = Convert.ToString(m_objEventTrackerConfigFAO.m_nDownSideGapValue);
            }


            // Selected Fields For equityIndics

            m_ChkUpSideGapEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bUpSideGap;
            // The Equity Indices set has ten flags and no crossover, week or month options. Its
            // config fields for those options are neither read nor written by this form.
            m_ChkDownSideGapEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bDownSideGap;
            m_ChkDayHighEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bDayHigh;
            m_ChkDayLowEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bDayLow;
            m_Chk52WeekHighEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bWeek52High;
            m_Chk52WeekLowEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bWeek52Low;
            m_ChkNear52WeekHighEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bNear52WeekHigh;
            m_ChkNear52WeekLowEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bNear52WeekLow;
            m_ChkLifetimeHighEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bLifetimeHigh;
            m_ChkLifetimeLowEQIDX.Checked = m_objEventTrackerConfigEQIDX.m_bLifetimeLow;
            
            // Same zero-means-2 rule for the Equity Indices gap thresholds.
            if (m_objEventTrackerConfigEQIDX.m_nUpSideGapValue == 0)
            {
                m_TPTextBoxUpSideGapValueEQIDX.Text = Convert.ToString(2);
            }
            else
            {
                m_TPTextBoxUpSideGapValueEQIDX.Text = Convert.ToString(m_objEventTrackerConfigEQIDX.m_nUpSideGapValue);
            }
            if (m_objEventTrackerConfigEQIDX.m_nDownSideGapValue == 0)
            {
                m_TPTextBoxDownSideGapValueEQIDX.Text = Convert.ToString(2);
            }
            else
            {
                m_TPTextBoxDownSideGapValueEQIDX.Text = Convert.ToString(m_objEventTrackerConfigEQIDX.m_nDownSideGapValue);
            }
        }
        #endregion

        #region Select UpSide Gap EQ Field
        /// <summary>
        /// Ties the equity up-side gap box to its text box and its message code. Clearing the box
        /// disables the text box, queues the code in the equity list and resets the threshold to 2.
        /// Ticking it removes the code, enables the text box and moves focus there so a threshold
        /// can be typed.
        /// </summary>
        private void m_ChkUpSideGapEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkUpSideGapEQ.Checked == false)
            {
                m_TPTextBoxUpSideGapValueEQ.Enabled = false;
                // add UpSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.EventTrackerUpSideGap)) == false)
                {
                    m_objVASMessageCodeEQ.Add(2);
                }
                // Resetting to 2 while disabled means an unticked gap always carries a value that
                // passes the floor check in SetSelectedFields, so only ticked gaps can block OK.
                m_TPTextBoxUpSideGapValueEQ.Text = Convert.ToString(2);
            }
            else if (m_ChkUpSideGapEQ.Checked == true)
            {
                // Remove UpSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.EventTrackerUpSideGap)) == true)
                {
                    m_objVASMessageCodeEQ.Remove(Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.EventTrackerUpSideGap));
                }
                m_TPTextBoxUpSideGapValueEQ.Enabled = true;
                // Focus is also called when SelectFields or Select All ticks the box, so after
                // Select All the focus ends on whichever gap text box was enabled last.
                m_TPTextBoxUpSideGapValueEQ.Focus();
            }
        }
        #endregion

        #region Select DownSide Gap EQ Field
        /// <summary>
        /// Mirror of the up-side handler for the equity down-side gap and its text box: clear
        /// disables the text box, queues the code and resets the text to 2; tick dequeues, enables
        /// and focuses.
        /// </summary>
        private void m_ChkDownSideGapEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDownSideGapEQ.Checked == false)
            {
                m_TPTextBoxDownSideGapValueEQ.Enabled = false;
                // add DownSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.EventTrackerDownSideGap)) == false)
                {
                    m_objVASMessageCodeEQ.Add(3);
                }
                m_TPTextBoxDownSideGapValueEQ.Text = Convert.ToString(2);
            }
            else if (m_ChkDownSideGapEQ.Checked == true)
            {
                // Remove DownSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.EventTrackerDownSideGap)) == true)
                {
                    m_objVASMessageCodeEQ.Remove(3);
                }
                m_TPTextBoxDownSideGapValueEQ.Enabled = true;
                m_TPTextBoxDownSideGapValueEQ.Focus();
            }
        }
        #endregion

        #region Select VolumeCrosOver EQ Field
        /// <summary>
        /// Equity volume crossover: code 14 is added when the box is cleared and removed when it is
        /// ticked. No other equity handler touches 14.
        /// </summary>
        private void m_chkVolumeCrossOverEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkVolumeCrossOverEQ.Checked == false)
            {
                //add VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(14) == false)
                {
                    m_objVASMessageCodeEQ.Add(14);
                }
            }
            else if (m_chkVolumeCrossOverEQ.Checked == true)
            {
                //Remove VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(14) == true)
                {
                    m_objVASMessageCodeEQ.Remove(14);
                }
            }
        }
        #endregion

        #region Select DayHigh EQ Field
        /// <summary>
        /// Equity Day High controls four codes: 4, 6, 39 and 37. Code 6 is shared with 52 Week
        /// High, Week High and Month High, and 39 with Week and Month High. Because the list holds
        /// one copy per code, clearing Day High and Week High together stores 6 once. Ticking
        /// either box afterwards removes that single 6, even though the other box is still clear.
        /// </summary>
        private void m_ChkDayHighEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDayHighEQ.Checked == false)
            {
                //add DayHightMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(4) == false)
                {
                    m_objVASMessageCodeEQ.Add(4);
                }
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(6) == false)
                {
                    m_objVASMessageCodeEQ.Add(6);
                }
                // Adding IND_CASHVolumeRecd in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(39) == false)
                {
                    m_objVASMessageCodeEQ.Add(39);
                }
                // Adding PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(37) == false)
                {
                    m_objVASMessageCodeEQ.Add(37);
                }
            }
            else
            {
                //Remove DayHightMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(4) == true)
                {
                    // Removal runs code by code, each behind its own Contains test, so a code
                    // already removed by another box is skipped instead of failing.
                    m_objVASMessageCodeEQ.Remove(4);
                }
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(6) == true)
                {
                    m_objVASMessageCodeEQ.Remove(6);
                }
                // Removing IND_CASHVolumeRecd in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(39) == true)
                {
                    m_objVASMessageCodeEQ.Remove(39);
                }
                // Removing PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(37) == true)
                {
                    m_objVASMessageCodeEQ.Remove(37);
                }
            }
        }
        #endregion

        #region Select DayLow EQ Field
        /// <summary>
        /// Equity Day Low uses the low-side codes 5, 7, 40 and 38. Code 7 is shared with 52 Week
        /// Low, Week Low and Month Low, and 40 with Week and Month Low, so the one-copy rule from
        /// Day High applies here too.
        /// </summary>
        private void m_ChkDayLowEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDayLowEQ.Checked == false)
            {
                //add DayLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(5) == false)
                {
                    m_objVASMessageCodeEQ.Add(5);
                }
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == false)
                {
                    m_objVASMessageCodeEQ.Add(7);
                }
                // Adding Put next Days Traded Qty Value in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(40) == false)
                {
                    m_objVASMessageCodeEQ.Add(40);
                }
                // Adding PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(38) == false)
                {
                    m_objVASMessageCodeEQ.Add(38);
                }
            }
            else
            {
                //Remove DayLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(5) == true)
                {
                    m_objVASMessageCodeEQ.Remove(5);
                }
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == true)
                {
                    m_objVASMessageCodeEQ.Remove(7);
                }
                // Removing Put next Days Traded Qty Value in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(40) == true)
                {
                    m_objVASMessageCodeEQ.Remove(40);
                }
                // Removing PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(38) == true)
                {
                    m_objVASMessageCodeEQ.Remove(38);
                }
            }
        }
        #endregion

        #region Select 52Week High EQ Field
        /// <summary>
        /// 52 Week High controls only code 6, the code it shares with Day, Week and Month High, so
        /// toggling it changes what those boxes queued as well.
        /// </summary>
        private void m_Chk52WeekHighEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Chk52WeekHighEQ.Checked == false)
            {
                //add 52WeekHighMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(6) == false)
                {
                    m_objVASMessageCodeEQ.Add(6);
                }
            }
            else if (m_Chk52WeekHighEQ.Checked == true)
            {
                //Remove 52WeekHighMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(6) == true)
                {
                    m_objVASMessageCodeEQ.Remove(6);
                }
            }
        }
        #endregion

        #region Select 52Week Low EQ Field
        /// <summary>
        /// 52 Week Low controls only code 7, shared with Day, Week and Month Low, so ticking it
        /// removes the 7 that any cleared low-side box had queued.
        /// </summary>
        private void m_Chk52WeekLowEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Chk52WeekLowEQ.Checked == false)
            {
                //add 52WeekLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == false)
                {
                    m_objVASMessageCodeEQ.Add(7);
                }
            }
            else if (m_Chk52WeekLowEQ.Checked == true)
            {
                //Remove 52WeekLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == true)
                {
                    m_objVASMessageCodeEQ.Remove(7);
                }
            }
        }
        #endregion

        #region Select UpSide Gap FAO Field
        /// <summary>
        /// F&amp;O up-side gap: the same pattern as the equity handler, using code 15 in the
        /// F&amp;O list and the F&amp;O threshold text box, which is reset to 2 when the box is
        /// cleared.
        /// </summary>
        private void m_ChkUpSideGapFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkUpSideGapFAO.Checked == false)
            {
                m_TPTextBoxUpSideGapValueFAO.Enabled = false;
                // add UpSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(15) == false)
                {
                    m_objVASMessageCodeFAO.Add(15);
                }
                m_TPTextBoxUpSideGapValueFAO.Text = Convert.ToString(2);
            }
            else if (m_ChkUpSideGapFAO.Checked == true)
            {
                //Remove UpSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(15) == true)
                {
                    m_objVASMessageCodeFAO.Remove(15);
                }
                m_TPTextBoxUpSideGapValueFAO.Enabled = true;
                m_TPTextBoxUpSideGapValueFAO.Focus();
            }
        }
        #endregion

        #region Select DownSide Gap FAO Field
        /// <summary>
        /// F&amp;O down-side gap: code 16 is queued when the box is cleared and dequeued when it is
        /// ticked; the text box is disabled and reset to 2, or enabled and focused, accordingly.
        /// </summary>
        private void m_ChkDownSideGapFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDownSideGapFAO.Checked == false)
            {
                m_TPTextBoxDownSideGapValueFAO.Enabled = false;
                // add DownSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(16) == false)
                {
                    m_objVASMessageCodeFAO.Add(16);
                }
                m_TPTextBoxDownSideGapValueFAO.Text = Convert.ToString(2);
            }
            else if (m_ChkDownSideGapFAO.Checked == true)
            {
                // Remove DownSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(16) == true)
                {
                    m_objVASMessageCodeFAO.Remove(16);
                }
                m_TPTextBoxDownSideGapValueFAO.Enabled = true;
                m_TPTextBoxDownSideGapValueFAO.Focus();
            }
        }
        #endregion

        #region Select Day High FAO Field
        /// <summary>
        /// F&amp;O Day High works with codes 17, 50, 56 and 54. Clearing the box adds all four.
        /// Ticking it removes 17 but still adds 50, 56 and 54, so after either state change those
        /// three are present. Codes 50, 56 and 54 are also touched by the 52 Week, Week and Month
        /// High handlers.
        /// </summary>
        private void m_ChkDayHighFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDayHighFAO.Checked == false)
            {
                //add DayHightMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(17) == false)
                {
                    m_objVASMessageCodeFAO.Add(17);
                }
                // Adding SendFutPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == false)
                {
                    m_objVASMessageCodeFAO.Add(50);
                }
                // Adding SendOptPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(56) == false)
                {
                    m_objVASMessageCodeFAO.Add(56);
                }
                // Adding SendPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(54) == false)
                {
                    m_objVASMessageCodeFAO.Add(54);
                }
            }
            else
            {
                //Remove DayHightMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(17) == true)
                {
                    m_objVASMessageCodeFAO.Remove(17);
                }
                // Adding SendFutPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == false)
                {
                    // The ticked branch adds these codes instead of removing them. Starting from
                    // an empty list, ticking Day High leaves the list as {50, 56, 54}.
                    m_objVASMessageCodeFAO.Add(50);
                }
                // Adding SendOptPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(56) == false)
                {
                    m_objVASMessageCodeFAO.Add(56);
                }
                // Adding SendPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(54) == false)
                {
                    m_objVASMessageCodeFAO.Add(54);
                }
            }
        }
        #endregion

        #region Select Day Low FAO Field
        /// <summary>
        /// F&amp;O Day Low is the low-side counterpart with codes 18, 51, 57 and 55. Clearing adds
        /// all four; ticking removes 18 and adds 51, 57 and 55. It shares 51 with 52 Week Low and
        /// 51/57/55 with Week and Month Low.
        /// </summary>
        private void m_ChkDayLowFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDayLowFAO.Checked == false)
            {
                //add DayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(18) == false)
                {
                    m_objVASMessageCodeFAO.Add(18);
                }
                // Adding SendFutPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == false)
                {
                    m_objVASMessageCodeFAO.Add(51);
                }
                // Adding SendOptPacketDayOLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(57) == false)
                {
                    m_objVASMessageCodeFAO.Add(57);
                }
                // Adding SendPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(55) == false)
                {
                    m_objVASMessageCodeFAO.Add(55);
                }
            }
            else
            {
                //Remove DayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(18) == true)
                {
                    m_objVASMessageCodeFAO.Remove(18);
                }
                // Adding SendFutPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == false)
                {
                    m_objVASMessageCodeFAO.Add(51);
                }
                // Adding SendOptPacketDayOLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(57) == false)
                {
                    m_objVASMessageCodeFAO.Add(57);
                }
                // Adding SendPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(55) == false)
                {
                    m_objVASMessageCodeFAO.Add(55);
                }
            }
        }
        #endregion

        #region Select VolumeCrossOver FAO Field
        /// <summary>
        /// F&amp;O volume crossover: code 9 is added when the box is cleared and removed when it is
        /// ticked; no other handler uses 9.
        /// </summary>
        private void m_chkVolumeCrossOverFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkVolumeCrossOverFAO.Checked == false)
            {
                //add VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(9) == false)
                {
                    m_objVASMessageCodeFAO.Add(9);
                }
            }
            else if (m_chkVolumeCrossOverFAO.Checked == true)
            {
                //Remove VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(9) == true)
                {
                    m_objVASMessageCodeFAO.Remove(9);
                }
            }
        }
        #endregion

        #region Select OICrossOver FAO Field
        /// <summary>
        /// F&amp;O OI crossover: code 10 is added when the box is cleared and removed when it is
        /// ticked; no other handler uses 10.
        /// </summary>
        private void m_chkOICrossOverFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkOICrossOverFAO.Checked == false)
            {
                //add OICrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(10) == false)
                {
                    m_objVASMessageCodeFAO.Add(10);
                }
            }
            else if (m_chkOICrossOverFAO.Checked == true)
            {
                //Remove OICrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(10) == true)
                {
                    m_objVASMessageCodeFAO.Remove(10);
                }
            }
        }
        #endregion

        #region        Select UpSide Gap EQIDX Field
        /// <summary>
        /// Equity Indices up-side gap: the same pattern as the equity version, with code 19 in the
        /// indices list and the indices threshold text box.
        /// </summary>
        private void m_ChkUpSideGapEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkUpSideGapEQIDX.Checked == false)
            {
                m_TPTextBoxUpSideGapValueEQIDX.Enabled = false;
                // add UpSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(19) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(19);
                }
                m_TPTextBoxUpSideGapValueEQIDX.Text = Convert.ToString(2);
            }
            else if (m_ChkUpSideGapEQIDX.Checked == true)
            {
                // Remove UpSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(19) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(19);
                }
                m_TPTextBoxUpSideGapValueEQIDX.Enabled = true;
                m_TPTextBoxUpSideGapValueEQIDX.Focus();
            }
        }
        #endregion

        #region Select DownSide Gap EQIDX Field
        /// <summary>
        /// Equity Indices down-side gap: code 20, with the indices down-side text box disabled and
        /// reset to 2 on clear, or enabled and focused on tick.
        /// </summary>
        private void m_ChkDownSideGapEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDownSideGapEQIDX.Checked == false)
            {
                m_TPTextBoxDownSideGapValueEQIDX.Enabled = false;
                // add DownSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(20) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(20);
                }
                m_TPTextBoxDownSideGapValueEQIDX.Text = Convert.ToString(2);
            }
            else if (m_ChkDownSideGapEQIDX.Checked == true)
            {
                // Remove DownSideGapMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(20) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(20);
                }
                m_TPTextBoxDownSideGapValueEQIDX.Enabled = true;
                m_TPTextBoxDownSideGapValueEQIDX.Focus();
            }
        }
        #endregion

        #region Select DayHigh EQIDX Field
        /// <summary>
        /// Equity Indices Day High handles codes 21 and 23. Code 23 is also the only code of the
        /// indices 52 Week High box, so ticking either box removes a 23 queued by the other.
        /// </summary>
        private void m_ChkDayHighEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDayHighEQIDX.Checked == false)
            {
                //add DayHightMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(21) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(21);
                }
                if (m_objVASMessageCodeEQIDX.Contains(23) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(23);
                }
            }
            else
            {
                //Remove DayHightMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(21) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(21);
                }
                if (m_objVASMessageCodeEQIDX.Contains(23) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(23);
                }
            }
        }
        #endregion

        #region Select DayLow EQIDX Field
        /// <summary>
        /// Equity Indices Day Low handles codes 22 and 24. Code 24 is shared with the indices 52
        /// Week Low box, under the same one-copy rule as Day High.
        /// </summary>
        private void m_ChkDayLowEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkDayLowEQIDX.Checked == false)
            {
                //add DayLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(22) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(22);
                }
                if (m_objVASMessageCodeEQIDX.Contains(24) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(24);
                }
            }
            else
            {
                //Remove DayLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(22) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(22);
                }
                if (m_objVASMessageCodeEQIDX.Contains(24) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(24);
                }
            }
        }
        #endregion

        #region Select 52Week High EQIDX Field
        /// <summary>
        /// Indices 52 Week High toggles only code 23, which Day High also adds and removes.
        /// </summary>
        private void m_Chk52WeekHighEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Chk52WeekHighEQIDX.Checked == false)
            {
                //add 52WeekHighMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(23) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(23);
                }
            }
            else if (m_Chk52WeekHighEQIDX.Checked == true)
            {
                //Remove 52WeekHighMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(23) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(23);
                }
            }
        }
        #endregion

        #region Select 52Week Low EQIDX Field
        /// <summary>
        /// Indices 52 Week Low toggles only code 24, which Day Low also adds and removes.
        /// </summary>
        private void m_Chk52WeekLowEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Chk52WeekLowEQIDX.Checked == false)
            {
                //add 52WeekLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(24) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(24);
                }
            }
            else if (m_Chk52WeekLowEQIDX.Checked == true)
            {
                //Remove 52WeekLowMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(24) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(24);
                }
            }
        }
        #endregion

        #region Apply EventTrackerConfig Event
        /// <summary>
        /// Signature of the apply callback: the three updated configs followed by the three code
        /// lists, in Equity, F&amp;O, Equity Indices order. The lists are passed as the form's own
        /// ArrayList instances.
        /// </summary>
        public delegate void m_objApplyEventTrackerConfig(CEventTrackerConfig f_objEventTrackerConfigEQ, CEventTrackerConfig f_objEventTrackerConfigFAO, CEventTrackerConfig f_objEventTrackerConfigEQIDX, ArrayList f_objVASDeleteMessageEQ, ArrayList f_objVASDeleteMessageFAO,ArrayList f_objVASDeleteMessageEQIDX);
        /// <summary>
        /// Raised at most once per form, from the OK button, and only after SetSelectedFields has
        /// returned true.
        /// </summary>
        public event m_objApplyEventTrackerConfig m_eventApplyEventTrackerConfig;
        #endregion

        /// <summary>
        /// OK validates and writes back first. On false the form stays open with focus on the
        /// offending text box. On true the event fires and the form closes.
        /// </summary>
        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            if (SetSelectedFields())
            {
                // Apply New Config
                if (m_eventApplyEventTrackerConfig != null) m_eventApplyEventTrackerConfig(m_objEventTrackerConfigEQ, m_objEventTrackerConfigFAO,m_objEventTrackerConfigEQIDX, m_objVASMessageCodeEQ, m_objVASMessageCodeFAO,m_objVASMessageCodeEQIDX);
                // Close runs whether or not anyone subscribed, so with no handler the edited
                // configs are kept but the code lists are dropped with the form.
                this.Close();
            }
        }

        /// <summary>
        /// Cancel skips SetSelectedFields and the event entirely. Flags written by an earlier OK
        /// that failed validation stay in the config objects, because SetSelectedFields writes
        /// flags before it checks thresholds.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Drives every wired check box to the state of Select All. Each assignment that changes a
        /// box's state runs that box's handler, so the code lists end up as the sum of all those
        /// handler calls, applied in the order written below.
        /// </summary>
        private void m_ChkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkBoxSelectAll.Checked == true)
            {
                // Equity Families Check
                m_ChkUpSideGapEQ.Checked = true;
                m_ChkDownSideGapEQ.Checked = true;
                m_ChkDayHighEQ.Checked = true;
                m_ChkDayLowEQ.Checked = true;
                m_Chk52WeekHighEQ.Checked = true;
                m_Chk52WeekLowEQ.Checked = true;
                m_chkVolumeCrossOverEQ.Checked = true;
                m_ChkMonthHighEQ.Checked = true;
                m_ChkMonthLowEQ.Checked = true;
                m_ChkWeekHighEQ.Checked = true;
                m_ChkWeekLowEQ.Checked = true;
                m_chkWeekVolumeCrossOverEQ.Checked = true;
                m_ChkLifetimeHighEQ.Checked = true;
                m_ChkLifetimeLowEQ.Checked = true;
                m_ChkNear52WeekHighEQ.Checked = true;
                m_ChkNear52WeekLowEQ.Checked = true;
                // FAO Families Check
                m_ChkUpSideGapFAO.Checked = true;
                // The order matters for F&O because several handlers share codes. Starting with
                // every F&O box clear and an empty list: Day High adds {50, 56, 54}, 52 Week High
                // removes 50, Month High adds 50 and removes 56, and Week High adds 56 and removes
                // 54. The high side therefore ends as {50, 56}; the low side ends as {51, 57} by
                // the same steps.
                m_ChkDownSideGapFAO.Checked = true;
                m_ChkDayHighFAO.Checked = true;
                m_ChkDayLowFAO.Checked = true;
                m_chkVolumeCrossOverFAO.Checked = true;
                m_chkOICrossOverFAO.Checked = true;
                m_Chk52WeekHighFAO.Checked = true;
                m_Chk52WeekLowFAO.Checked = true;
                // The Lifetime F&O boxes are set with the rest, but no handler is attached to
                // them, so they change the displayed state and the flags written on OK, not the
                // F&O list.
                m_ChkLifetimeHighFAO.Checked = true;
                m_ChkLifetimeLowFAO.Checked = true;
                m_ChkMonthHighFAO.Checked = true;
                m_ChkMonthLowFAO.Checked = true;
                m_ChkWeekHighFAO.Checked = true;
                m_ChkWeekLowFAO.Checked = true;
                m_ChkNear52WeekHighFAO.Checked = true;
                m_ChkNear52WeekLowFAO.Checked = true;
                m_chkWeekVolumeCrossOverFAO.Checked = true;
                // Equity Indices Check
                m_ChkUpSideGapEQIDX.Checked = true;
                m_ChkDownSideGapEQIDX.Checked = true;
                m_ChkDayHighEQIDX.Checked = true;
                m_ChkDayLowEQIDX.Checked = true;
                m_Chk52WeekHighEQIDX.Checked = true;
                m_Chk52WeekLowEQIDX.Checked = true;
                m_ChkLifetimeHighEQIDX.Checked = true;
                m_ChkLifetimeLowEQIDX.Checked = true;
                m_ChkNear52WeekHighEQIDX.Checked = true;
                m_ChkNear52WeekLowEQIDX.Checked = true;
            }
            else
            {
                // Clearing every box runs the unchecked branches, which add codes. Going from all
                // ticked to all clear therefore queues every code each handler owns; for example,
                // the equity list gains 4, 5, 6, 7, 14, 37 to 43, 46 and 47, plus both gap codes.
                m_ChkUpSideGapEQ.Checked = false;
                m_ChkDownSideGapEQ.Checked = false;
                // Clearing the gap boxes also disables their text boxes and resets each threshold
                // to "2".
                m_ChkDayHighEQ.Checked = false;
                m_ChkDayLowEQ.Checked = false;
                m_Chk52WeekHighEQ.Checked = false;
                m_Chk52WeekLowEQ.Checked = false;
                m_chkVolumeCrossOverEQ.Checked = false;

                m_ChkMonthHighEQ.Checked = false;
                m_ChkMonthLowEQ.Checked = false;
                m_ChkWeekHighEQ.Checked = false;
                m_ChkWeekLowEQ.Checked = false;
                m_chkWeekVolumeCrossOverEQ.Checked = false;

                m_ChkLifetimeHighEQ.Checked = false;
                m_ChkLifetimeLowEQ.Checked = false;
                m_ChkNear52WeekHighEQ.Checked = false;
                m_ChkNear52WeekLowEQ.Checked = false;
                // FAO Families UnCheck
                m_ChkUpSideGapFAO.Checked = false;
                m_ChkDownSideGapFAO.Checked = false;
                m_ChkDayHighFAO.Checked = false;
                m_ChkDayLowFAO.Checked = false;
                m_chkVolumeCrossOverFAO.Checked = false;
                m_chkOICrossOverFAO.Checked = false;
                m_Chk52WeekHighFAO.Checked = false;
                m_Chk52WeekLowFAO.Checked = false;
                m_ChkLifetimeHighFAO.Checked = false;
                m_ChkLifetimeLowFAO.Checked = false;
                m_ChkMonthHighFAO.Checked = false;
                m_ChkMonthLowFAO.Checked = false;
                m_ChkWeekHighFAO.Checked = false;
                m_ChkWeekLowFAO.Checked = false;
                m_ChkNear52WeekHighFAO.Checked = false;
                m_ChkNear52WeekLowFAO.Checked = false;
                m_chkWeekVolumeCrossOverFAO.Checked = false;
                // Equity Indices Un Check
                m_ChkUpSideGapEQIDX.Checked = false;
                m_ChkDownSideGapEQIDX.Checked = false;
                m_ChkDayHighEQIDX.Checked = false;
                m_ChkDayLowEQIDX.Checked = false;
                m_Chk52WeekHighEQIDX.Checked = false;
                m_Chk52WeekLowEQIDX.Checked = false;
                m_ChkLifetimeHighEQIDX.Checked = false;
                m_ChkLifetimeLowEQIDX.Checked = false;
                m_ChkNear52WeekHighEQIDX.Checked = false;
                m_ChkNear52WeekLowEQIDX.Checked = false;
            }
         
        }

        #region Validations Of Selected Alert
        /// <summary>
        /// Writes the check box states into the configs and validates the thresholds one set at a
        /// time: Equity, then F&amp;O, then Equity Indices. It returns false at the first ticked
        /// gap whose text is empty or below 2. The integer thresholds are stored only at the end,
        /// after every check has passed.
        /// </summary>
        private bool SetSelectedFields()
        {
            //Selected Fields For EQ Families
            m_objEventTrackerConfigEQ.m_bUpSideGap = m_ChkUpSideGapEQ.Checked;
            // These flag writes happen before the equity gap checks, so a false result still
            // leaves the new equity flags in the config object. On an equity failure the F&O and
            // indices flags are not written yet.
            m_objEventTrackerConfigEQ.m_bDownSideGap = m_ChkDownSideGapEQ.Checked;
            m_objEventTrackerConfigEQ.m_bDayHigh = m_ChkDayHighEQ.Checked;
            m_objEventTrackerConfigEQ.m_bDayLow = m_ChkDayLowEQ.Checked;
            m_objEventTrackerConfigEQ.m_bWeek52High = m_Chk52WeekHighEQ.Checked;
            m_objEventTrackerConfigEQ.m_bWeek52Low = m_Chk52WeekLowEQ.Checked;
            m_objEventTrackerConfigEQ.m_bVolumeCrossOver = m_chkVolumeCrossOverEQ.Checked;
            
            m_objEventTrackerConfigEQ.m_bWeekHigh = m_ChkWeekHighEQ.Checked;
            m_objEventTrackerConfigEQ.m_bWeekLow = m_ChkWeekLowEQ.Checked;
            m_objEventTrackerConfigEQ.m_bMonthHigh = m_ChkMonthHighEQ.Checked;
            m_objEventTrackerConfigEQ.m_bMonthLow = m_ChkMonthLowEQ.Checked;
            m_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver = m_chkWeekVolumeCrossOverEQ.Checked;

            m_objEventTrackerConfigEQ.m_bNear52WeekHigh = m_ChkNear52WeekHighEQ.Checked;
            m_objEventTrackerConfigEQ.m_bNear52WeekLow = m_ChkNear52WeekLowEQ.Checked;
            m_objEventTrackerConfigEQ.m_bLifetimeHigh = m_ChkLifetimeHighEQ.Checked;
            m_objEventTrackerConfigEQ.m_bLifetimeLow = m_ChkLifetimeLowEQ.Checked;

            // An empty text box becomes "2" first, which also keeps the Convert.ToInt32 call below
            // from throwing FormatException on empty text. An unticked gap is repaired silently; a
            // ticked one also shows the message and stops.
            if (m_TPTextBoxUpSideGapValueEQ.Text.Trim() == "")
            {
                m_TPTextBoxUpSideGapValueEQ.Text = Convert.ToString(2);
                if (m_ChkUpSideGapEQ.Checked == true)
                {
                    CTopMostMessageBox.Show("UpSide for Equity must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxUpSideGapValueEQ.Focus();
                    return false;
                }
            }

            // Below-floor values are raised to 2. For example, text "1" with the gap ticked shows
            // the message and returns false with the box now reading "2", so a second OK passes.
            // With the gap unticked, "1" becomes "2" with no message. Two-digit text gives an
            // accepted range of 2 to 99.
            if (Convert.ToInt32(m_TPTextBoxUpSideGapValueEQ.Text) < 2)
            {
                m_TPTextBoxUpSideGapValueEQ.Text = Convert.ToString(2);
                if (m_ChkUpSideGapEQ.Checked == true)
                {
                    CTopMostMessageBox.Show("UpSide for Equity must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxUpSideGapValueEQ.Focus();
                    return false;
                }
            }

            // The equity down-side threshold goes through the same two steps: empty becomes 2,
            // then anything below 2 becomes 2, with a message and a false result only when the
            // down-side box is ticked.
            if (m_TPTextBoxDownSideGapValueEQ.Text.Trim() == "")
            {
                m_TPTextBoxDownSideGapValueEQ.Text = Convert.ToString(2);
                if (m_ChkDownSideGapEQ.Checked == true)
                {
                    CTopMostMessageBox.Show("DownSide for Equity must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxDownSideGapValueEQ.Focus();
                    return false;
                }
            }

            // A value of 0 lands here as well. For example, "0" becomes "2" and, if the box is
            // ticked, OK is refused once.
            if (Convert.ToInt32(m_TPTextBoxDownSideGapValueEQ.Text) < 2)
            {
                m_TPTextBoxDownSideGapValueEQ.Text = Convert.ToString(2);
                if (m_ChkDownSideGapEQ.Checked == true)
                {
                    CTopMostMessageBox.Show("DownSide for Equity must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxDownSideGapValueEQ.Focus();
                    return false;
                }
            }

            #region For FAO Families
            //Selected Fields For FAO Families
            m_objEventTrackerConfigFAO.m_bUpSideGap = m_ChkUpSideGapFAO.Checked;
            // The F&O flags are written only after both equity thresholds pass, so an equity
            // failure leaves the F&O config untouched.
            m_objEventTrackerConfigFAO.m_bDownSideGap = m_ChkDownSideGapFAO.Checked;
            m_objEventTrackerConfigFAO.m_bDayHigh = m_ChkDayHighFAO.Checked;
            m_objEventTrackerConfigFAO.m_bDayLow = m_ChkDayLowFAO.Checked;
            m_objEventTrackerConfigFAO.m_bVolumeCrossOver = m_chkVolumeCrossOverFAO.Checked;
            m_objEventTrackerConfigFAO.m_bOICrossOver = m_chkOICrossOverFAO.Checked;
            m_objEventTrackerConfigFAO.m_bWeek52High = m_Chk52WeekHighFAO.Checked;
            m_objEventTrackerConfigFAO.m_bWeek52Low = m_Chk52WeekLowFAO.Checked;
            m_objEventTrackerConfigFAO.m_bLifetimeHigh = m_ChkLifetimeHighFAO.Checked;
            m_objEventTrackerConfigFAO.m_bLifetimeLow = m_ChkLifetimeLowFAO.Checked;
            m_objEventTrackerConfigFAO.m_bMonthHigh = m_ChkMonthHighFAO.Checked;
            m_objEventTrackerConfigFAO.m_bMonthLow = m_ChkMonthLowFAO.Checked;
            m_objEventTrackerConfigFAO.m_bWeekHigh = m_ChkWeekHighFAO.Checked;
            m_objEventTrackerConfigFAO.m_bWeekLow = m_ChkWeekLowFAO.Checked;
            m_objEventTrackerConfigFAO.m_bNear52WeekHigh = m_ChkNear52WeekHighFAO.Checked;
            m_objEventTrackerConfigFAO.m_bNear52WeekLow = m_ChkNear52WeekLowFAO.Checked;
            m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver = m_chkWeekVolumeCrossOverFAO.Checked;

            // The F&O up-side threshold gets the same empty/below-2 handling, with "Derivative" in
            // the message text.
            if (m_TPTextBoxUpSideGapValueFAO.Text.Trim() == "")
            {
                m_TPTextBoxUpSideGapValueFAO.Text = Convert.ToString(2);
                if (m_ChkUpSideGapFAO.Checked == true)
                {
                    CTopMostMessageBox.Show("UpSide for Derivative must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxUpSideGapValueFAO.Focus();
                    return false;
                }
            }

            // Parsing happens after the empty check above has guaranteed non-empty text; for
            // example, "05" parses to 5 and passes.
            if (Convert.ToInt32(m_TPTextBoxUpSideGapValueFAO.Text) < 2)
            {
                m_TPTextBoxUpSideGapValueFAO.Text = Convert.ToString(2);
                if (m_ChkUpSideGapFAO.Checked == true)
                {
                    CTopMostMessageBox.Show("UpSide for Derivative must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxUpSideGapValueFAO.Focus();
                    return false;
                }
            }

            // The F&O down-side threshold gets the same treatment and blocks OK only when its box
            // is ticked.
            if (m_TPTextBoxDownSideGapValueFAO.Text.Trim() == "")
            {
                m_TPTextBoxDownSideGapValueFAO.Text = Convert.ToString(2);
                if (m_ChkDownSideGapFAO.Checked == true)
                {
                    CTopMostMessageBox.Show("DownSide for Derivative must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxDownSideGapValueFAO.Focus();
                    return false;
                }
            }

            if (Convert.ToInt32(m_TPTextBoxDownSideGapValueFAO.Text) < 2)
            {
                m_TPTextBoxDownSideGapValueFAO.Text = Convert.ToString(2);
                if (m_ChkDownSideGapFAO.Checked == true)
                {
                    CTopMostMessageBox.Show("DownSide for Derivative must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxDownSideGapValueFAO.Focus();
                    return false;
                }
            }

            #endregion
            #region for Equity Indics
            // selected fields for equity indices

            m_objEventTrackerConfigEQIDX.m_bUpSideGap = m_ChkUpSideGapEQIDX.Checked;
            // The Equity Indices flags are written only after all four equity and F&O threshold
            // checks have passed.
            m_objEventTrackerConfigEQIDX.m_bDownSideGap = m_ChkDownSideGapEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bDayHigh = m_ChkDayHighEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bDayLow = m_ChkDayLowEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bWeek52High = m_Chk52WeekHighEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bWeek52Low = m_Chk52WeekLowEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bNear52WeekHigh = m_ChkNear52WeekHighEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bNear52WeekLow = m_ChkNear52WeekLowEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bLifetimeHigh = m_ChkLifetimeHighEQIDX.Checked;
            m_objEventTrackerConfigEQIDX.m_bLifetimeLow = m_ChkLifetimeLowEQIDX.Checked;
            
            // The indices up-side threshold gets the same floor of 2, with "Equity Index" in the
            // message.
            if (m_TPTextBoxUpSideGapValueEQIDX.Text.Trim() == "")
            {
                m_TPTextBoxUpSideGapValueEQIDX.Text = Convert.ToString(2);
                if (m_ChkUpSideGapEQIDX.Checked == true)
                {
                    CTopMostMessageBox.Show("UpSide for Equity Index must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxUpSideGapValueEQIDX.Focus();
                    return false;
                }
            }

            if (Convert.ToInt32(m_TPTextBoxUpSideGapValueEQIDX.Text) < 2)
            {
                m_TPTextBoxUpSideGapValueEQIDX.Text = Convert.ToString(2);
                if (m_ChkUpSideGapEQIDX.Checked == true)
                {
                    CTopMostMessageBox.Show("UpSide for Equity Index must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxUpSideGapValueEQIDX.Focus();
                    return false;
                }
            }

            // The indices down-side threshold gets the same handling; it is the last check before
            // the thresholds are stored.
            if (m_TPTextBoxDownSideGapValueEQIDX.Text.Trim() == "")
            {
                m_TPTextBoxDownSideGapValueEQIDX.Text = Convert.ToString(2);
                if (m_ChkDownSideGapEQIDX.Checked == true)
                {
                    CTopMostMessageBox.Show("DownSide for Equity Index must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxDownSideGapValueEQIDX.Focus();
                    return false;
                }
            }

            if (Convert.ToInt32(m_TPTextBoxDownSideGapValueEQIDX.Text) < 2)
            {
                m_TPTextBoxDownSideGapValueEQIDX.Text = Convert.ToString(2);
                if (m_ChkDownSideGapEQIDX.Checked == true)
                {
                    CTopMostMessageBox.Show("DownSide for Equity Index must be >= " + Convert.ToString(2) + "%", "TickerPlant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxDownSideGapValueEQIDX.Focus();
                    return false;
                }
            }
            
            #endregion
            
            // Each text box now holds a non-empty value of at least 2, because every failing case
            // above either returned or rewrote the text to "2". Unticked gaps therefore store
            // their current text too, which is 2 unless the user typed something else while the
            // box was ticked.
            m_objEventTrackerConfigEQ.m_nUpSideGapValue = Convert.ToInt32(m_TPTextBoxUpSideGapValueEQ.Text);
            m_objEventTrackerConfigEQ.m_nDownSideGapValue = Convert.ToInt32(m_TPTextBoxDownSideGapValueEQ.Text);
            m_objEventTrackerConfigFAO.m_nUpSideGapValue = Convert.ToInt32(m_TPTextBoxUpSideGapValueFAO.Text);
            m_objEventTrackerConfigFAO.m_nDownSideGapValue = Convert.ToInt32(m_TPTextBoxDownSideGapValueFAO.Text);
            m_objEventTrackerConfigEQIDX.m_nUpSideGapValue = Convert.ToInt32(m_TPTextBoxUpSideGapValueEQIDX.Text);
            m_objEventTrackerConfigEQIDX.m_nDownSideGapValue = Convert.ToInt32(m_TPTextBoxDownSideGapValueEQIDX.Text);
           
            
            // True tells m_BtnOk_Click to raise the apply event and close the form.
            return true;
        }
        #endregion

        #region Select Week, Month, Near 52Week and Lifetime EQ Fields
        /// <summary>
        /// Equity Week High handles codes 6, 39 and 37, the same set as Day High minus 4. Ticking
        /// it removes 6, 39 and 37 even if Day High, Month High or 52 Week High is still clear.
        /// </summary>
        private void m_ChkWeekHighEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkWeekHighEQ.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(6) == false)
                {
                    m_objVASMessageCodeEQ.Add(6);
                }
                // Adding IND_CASHVolumeRecd in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(39) == false)
                {
                    m_objVASMessageCodeEQ.Add(39);
                }
                // Adding PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(37) == false)
                {
                    m_objVASMessageCodeEQ.Add(37);
                }
            }
            else
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(6) == true)
                {
                    m_objVASMessageCodeEQ.Remove(6);
                }
                // Removing IND_CASHVolumeRecd in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(39) == true)
                {
                    m_objVASMessageCodeEQ.Remove(39);
                }
                // Removing PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(37) == true)
                {
                    m_objVASMessageCodeEQ.Remove(37);
                }
            }
        }

        /// <summary>
        /// Equity Month High handles codes 6 and 39 only. It overlaps Day High and Week High, and
        /// also 52 Week High through 6.
        /// </summary>
        private void m_ChkMonthHighEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkMonthHighEQ.Checked == false)
            {
                if (m_objVASMessageCodeEQ.Contains(6) == false)
                {
                    m_objVASMessageCodeEQ.Add(6);
                }
                // Adding IND_CASHVolumeRecd in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(39) == false)
                {
                    m_objVASMessageCodeEQ.Add(39);
                }
            }
            else
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(6) == true)
                {
                    m_objVASMessageCodeEQ.Remove(6);
                }
                // Removing IND_CASHVolumeRecd in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(39) == true)
                {
                    m_objVASMessageCodeEQ.Remove(39);
                }
            }
        }

        /// <summary>
        /// Equity Week Low handles codes 7, 40 and 38, the low-side counterpart of Week High,
        /// shared with Day Low, Month Low and 52 Week Low.
        /// </summary>
        private void m_ChkWeekLowEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkWeekLowEQ.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == false)
                {
                    m_objVASMessageCodeEQ.Add(7);
                }
                // Adding Put next Days Traded Qty Value in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(40) == false)
                {
                    m_objVASMessageCodeEQ.Add(40);
                }
                // Adding PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(38) == false)
                {
                    m_objVASMessageCodeEQ.Add(38);
                }
            }
            else
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == true)
                {
                    m_objVASMessageCodeEQ.Remove(7);
                }
                // Removing Put next Days Traded Qty Value in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(40) == true)
                {
                    m_objVASMessageCodeEQ.Remove(40);
                }
                // Removing PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(38) == true)
                {
                    m_objVASMessageCodeEQ.Remove(38);
                }
            }
        }

        /// <summary>
        /// Equity Month Low handles codes 7 and 40, shared with Day Low, Week Low and 52 Week Low
        /// (7) and with Day and Week Low (40).
        /// </summary>
        private void m_ChkMonthLowEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkMonthLowEQ.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == false)
                {
                    m_objVASMessageCodeEQ.Add(7);
                }
                // Adding Put next Days Traded Qty Value in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(40) == false)
                {
                    m_objVASMessageCodeEQ.Add(40);
                }
            }
            else
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(7) == true)
                {
                    m_objVASMessageCodeEQ.Remove(7);
                }
                // Removing Put next Days Traded Qty Value in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(40) == true)
                {
                    m_objVASMessageCodeEQ.Remove(40);
                }
            }
        }

        /// <summary>
        /// Equity week-volume crossover: its own code 41, separate from the daily crossover's 14.
        /// </summary>
        private void m_chkWeekVolumeCrossOverEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkWeekVolumeCrossOverEQ.Checked == false)
            {
                //add VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(41) == false)
                {
                    m_objVASMessageCodeEQ.Add(41);
                }
            }
            else if (m_chkWeekVolumeCrossOverEQ.Checked == true)
            {
                //Remove VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(41) == true)
                {
                    m_objVASMessageCodeEQ.Remove(41);
                }
            }
        }


        /// <summary>
        /// Equity Near 52 Week High: code 42 is added on clear and removed on tick, and no other
        /// handler uses it.
        /// </summary>
        private void m_ChkNear52WeekHighEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkNear52WeekHighEQ.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(42) == false)
                {
                    m_objVASMessageCodeEQ.Add(42);
                }
            }
            else if (m_ChkNear52WeekHighEQ.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(42) == true)
                {
                    m_objVASMessageCodeEQ.Remove(42);
                }
            }
        }

        /// <summary>
        /// Equity Near 52 Week Low: code 43, with the same clear-adds, tick-removes rule.
        /// </summary>
        private void m_ChkNear52WeekLowEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkNear52WeekLowEQ.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(43) == false)
                {
                    m_objVASMessageCodeEQ.Add(43);
                }
            }
            else if (m_ChkNear52WeekLowEQ.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(43) == true)
                {
                    m_objVASMessageCodeEQ.Remove(43);
                }
            }
        }

        /// <summary>
        /// Equity Lifetime High: code 46, with the same clear-adds, tick-removes rule.
        /// </summary>
        private void m_ChkLifetimeHighEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkLifetimeHighEQ.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(46) == false)
                {
                    m_objVASMessageCodeEQ.Add(46);
                }
            }
            else if (m_ChkLifetimeHighEQ.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(46) == true)
                {
                    m_objVASMessageCodeEQ.Remove(46);
                }
            }
        }

        /// <summary>
        /// Equity Lifetime Low: code 47, with the same clear-adds, tick-removes rule.
        /// </summary>
        private void m_ChkLifetimeLowEQ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkLifetimeLowEQ.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(47) == false)
                {
                    m_objVASMessageCodeEQ.Add(47);
                }
            }
            else if (m_ChkLifetimeLowEQ.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQ.Contains(47) == true)
                {
                    m_objVASMessageCodeEQ.Remove(47);
                }
            }
        }
        #endregion

        #region Select Near 52Week High EQIDX Field
        /// <summary>
        /// Equity Indices Near 52 Week High: code 44 is added on clear and removed on tick.
        /// </summary>
        private void m_ChkNear52WeekHighEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkNear52WeekHighEQIDX.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(44) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(44);
                }
            }
            else if (m_ChkNear52WeekHighEQIDX.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(44) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(44);
                }
            }
        }
        #endregion

        #region Select Near 52Week Low EQIDX Field
        /// <summary>
        /// Equity Indices Near 52 Week Low: code 45 is added on clear and removed on tick.
        /// </summary>
        private void m_ChkNear52WeekLowEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkNear52WeekLowEQIDX.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(45) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(45);
                }
            }
            else if (m_ChkNear52WeekLowEQIDX.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(45) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(45);
                }
            }
        }
        #endregion

        /// <summary>
        /// Equity Indices Lifetime Low: code 49. It is checked in Select All after Lifetime High,
        /// but the two use separate codes, so the order between them does not matter.
        /// </summary>
        private void m_ChkLifetimeLowEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkLifetimeLowEQIDX.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(49) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(49);
                }
            }
            else if (m_ChkLifetimeLowEQIDX.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(49) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(49);
                }
            }
        }

        /// <summary>
        /// Equity Indices Lifetime High: code 48 is added on clear and removed on tick.
        /// </summary>
        private void m_ChkLifetimeHighEQIDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkLifetimeHighEQIDX.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(48) == false)
                {
                    m_objVASMessageCodeEQIDX.Add(48);
                }
            }
            else if (m_ChkLifetimeHighEQIDX.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeEQIDX.Contains(48) == true)
                {
                    m_objVASMessageCodeEQIDX.Remove(48);
                }
            }
        }
        #region Select 52Week High FAO Field
        /// <summary>
        /// F&amp;O 52 Week High toggles only code 50. Day High, Week High and Month High add 50 on
        /// any state change, so the final presence of 50 depends on which of these handlers ran
        /// last.
        /// </summary>
        private void m_Chk52WeekHighFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Chk52WeekHighFAO.Checked == false)
            {
                //add 52WeekHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == false)
                {
                    m_objVASMessageCodeFAO.Add(50);
                }
            }
            else if (m_Chk52WeekHighFAO.Checked == true)
            {
                //Remove 52WeekHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == true)
                {
                    m_objVASMessageCodeFAO.Remove(50);
                }
            }
        }
        #endregion

        #region Select 52Week Low FAO Field
        /// <summary>
        /// F&amp;O 52 Week Low toggles only code 51, which Day Low, Week Low and Month Low add on
        /// any state change.
        /// </summary>
        private void m_Chk52WeekLowFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Chk52WeekLowFAO.Checked == false)
            {
                //add 52WeekLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == false)
                {
                    m_objVASMessageCodeFAO.Add(51);
                }
            }
            else if (m_Chk52WeekLowFAO.Checked == true)
            {
                //Remove 52WeekLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == true)
                {
                    m_objVASMessageCodeFAO.Remove(51);
                }
            }
        }
        #endregion

        #region Select Lifetime High FAO Field
        /// <summary>
        /// F&amp;O Lifetime High: adds code 52 when cleared and removes it when ticked, following
        /// the plain toggle pattern.
        /// </summary>
        private void m_ChkLifetimeHighFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkLifetimeHighFAO.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(52) == false)
                {
                    m_objVASMessageCodeFAO.Add(52);
                }
            }
            else if (m_ChkLifetimeHighFAO.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(52) == true)
                {
                    m_objVASMessageCodeFAO.Remove(52);
                }
            }
        }
        #endregion

        /// <summary>
        /// F&amp;O Lifetime Low: adds code 53 when cleared and removes it when ticked.
        /// </summary>
        private void m_ChkLifetimeLowFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkLifetimeLowFAO.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(53) == false)
                {
                    m_objVASMessageCodeFAO.Add(53);
                }
            }
            else if (m_ChkLifetimeLowFAO.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(53) == true)
                {
                    m_objVASMessageCodeFAO.Remove(53);
                }
            }
        }

        /// <summary>
        /// F&amp;O week-volume crossover: code 58 is added on clear and removed on tick.
        /// </summary>
        private void m_chkWeekVolumeCrossOverFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkWeekVolumeCrossOverFAO.Checked == false)
            {
                //add VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(58) == false)
                {
                    m_objVASMessageCodeFAO.Add(58);
                }
            }
            else if (m_chkWeekVolumeCrossOverFAO.Checked == true)
            {
                //Remove VolumeCrosOverMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(58) == true)
                {
                    m_objVASMessageCodeFAO.Remove(58);
                }
            }
        }

        /// <summary>
        /// F&amp;O Week High: clearing adds 50, 56 and 54; ticking adds 50 and 56 but removes 54.
        /// In the Select All trace it runs after Month High, which is why 54 ends absent and 56
        /// present on the high side.
        /// </summary>
        private void m_ChkWeekHighFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkWeekHighFAO.Checked == false)
            {
                // Adding SendFutPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == false)
                {
                    m_objVASMessageCodeFAO.Add(50);
                }
                // Adding SendOptPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(56) == false)
                {
                    m_objVASMessageCodeFAO.Add(56);
                }
                // Adding SendPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(54) == false)
                {
                    m_objVASMessageCodeFAO.Add(54);
                }
            }
            else
            {
                // Adding SendFutPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == false)
                {
                    m_objVASMessageCodeFAO.Add(50);
                }
                // Adding SendOptPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(56) == false)
                {
                    m_objVASMessageCodeFAO.Add(56);
                }
                // Removing SendPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(54) == true)
                {
                    m_objVASMessageCodeFAO.Remove(54);
                }
            }
        }

        /// <summary>
        /// F&amp;O Week Low: clearing adds 51, 57 and 55; ticking adds 51 and 57 but removes 55,
        /// the low-side counterpart of Week High.
        /// </summary>
        private void m_ChkWeekLowFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkWeekLowFAO.Checked == false)
            {
                // Adding SendFutPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == false)
                {
                    m_objVASMessageCodeFAO.Add(51);
                }
                // Adding SendOptPacketDayOLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(57) == false)
                {
                    m_objVASMessageCodeFAO.Add(57);
                }
                // Adding SendPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(55) == false)
                {
                    m_objVASMessageCodeFAO.Add(55);
                }
            }
            else
            {
                // Adding SendFutPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == false)
                {
                    m_objVASMessageCodeFAO.Add(51);
                }
                // Adding SendOptPacketDayOLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(57) == false)
                {
                    m_objVASMessageCodeFAO.Add(57);
                }
                // Removing SendPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(55) == true)
                {
                    m_objVASMessageCodeFAO.Remove(55);
                }
            }
        }

        /// <summary>
        /// F&amp;O Month High: clearing adds 50 and 56; ticking adds 50 and removes 56. For
        /// example, ticking it on a list holding {56, 54} gives {54, 50}.
        /// </summary>
        private void m_ChkMonthHighFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkMonthHighFAO.Checked == false)
            {
                // Adding SendFutPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == false)
                {
                    m_objVASMessageCodeFAO.Add(50);
                }
                // Adding SendOptPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(56) == false)
                {
                    m_objVASMessageCodeFAO.Add(56);
                }
            }
            else
            {
                // Adding SendFutPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(50) == false)
                {
                    m_objVASMessageCodeFAO.Add(50);
                }
                // Removing SendOptPacketDayHighMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(56) == true)
                {
                    m_objVASMessageCodeFAO.Remove(56);
                }
            }
        }

        /// <summary>
        /// F&amp;O Month Low: clearing adds 51 and 57; ticking adds 51 and removes 57, mirroring
        /// Month High on the low side.
        /// </summary>
        private void m_ChkMonthLowFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkMonthLowFAO.Checked == false)
            {
                // Adding SendFutPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == false)
                {
                    m_objVASMessageCodeFAO.Add(51);
                }
                // Adding SendOptPacketDayOLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(57) == false)
                {
                    m_objVASMessageCodeFAO.Add(57);
                }
            }
            else
            {
                // Adding SendFutPacketDayLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(51) == false)
                {
                    m_objVASMessageCodeFAO.Add(51);
                }
                // Removing SendOptPacketDayOLowMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(57) == true)
                {
                    m_objVASMessageCodeFAO.Remove(57);
                }
            }
        }

        /// <summary>
        /// F&amp;O Near 52 Week High: code 59 is added on clear and removed on tick; no other
        /// handler uses it.
        /// </summary>
        private void m_ChkNear52WeekHighFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkNear52WeekHighFAO.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(59) == false)
                {
                    m_objVASMessageCodeFAO.Add(59);
                }
            }
            else if (m_ChkNear52WeekHighFAO.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(59) == true)
                {
                    m_objVASMessageCodeFAO.Remove(59);
                }
            }
        }

        /// <summary>
        /// F&amp;O Near 52 Week Low: code 60 is added on clear and removed on tick; no other
        /// handler uses it.
        /// </summary>
        private void m_ChkNear52WeekLowFAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkNear52WeekLowFAO.Checked == false)
            {
                //add PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(60) == false)
                {
                    m_objVASMessageCodeFAO.Add(60);
                }
            }
            else if (m_ChkNear52WeekLowFAO.Checked == true)
            {
                //Remove PacketReceivedMsg in Vas Message Code
                if (m_objVASMessageCodeFAO.Contains(60) == true)
                {
                    m_objVASMessageCodeFAO.Remove(60);
                }
            }
        }
    }
}
