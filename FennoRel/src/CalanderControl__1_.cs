/*
 * Draws one month on a fixed grid of 35 cell panels (five rows of seven), each holding one day
 * label, and reports a clicked day to subscribers as a string such as "7AUG2025". The displayed
 * month lives in m_IncrementDate. Every redraw goes through DrawCalander, which sets that field,
 * rewrites the month header, rebuilds the holiday day list from HolidayTable through
 * FilterDatatable, clears the grid, and places day numbers from the column of the month's first
 * weekday. The Sunday and Saturday columns, holidays and days wrapped back into the top row are
 * painted light gray, and today's label is painted yellow. The << and >> buttons find the new
 * month by parsing the header text back, so that text must stay in step with m_IncrementDate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using TickerPlant_Common;

namespace FennoRel
{
    public partial class CalanderControl : UserControl
    {
        #region "Delegates"
        /// <summary>
        /// Callback signature for a picked day. The string is the day number, the upper-case short
        /// month name from the current culture and the four-digit year, with no separators: day 7
        /// of an August in 2025 gives "7AUG2025".
        /// </summary>
        public delegate void GetTextBoxString(string f_CalanderDate);

        /// <summary>
        /// Raised by WriteDateInotTextBox and WriteDateIntoTextBoxFromLabel only for a non-gray
        /// cell with text. Both invoke it with no null check, so a subscriber must be attached
        /// before the user can click a day.
        /// </summary>
        public event GetTextBoxString GetTextBoxStringEvent;
        #endregion

        #region "Path Data Table .."
        /// <summary>
        /// Holiday source. FilterDatatable reads the "dtDomesticFOREXHolidayDate" column of every
        /// row as a DateTime. A null table means no holidays. A new table takes effect only at the
        /// next FilterDatatable call, which happens on each redraw or month change, not at
        /// assignment.
        /// </summary>
        public DataTable HolidayTable
        {
            get
            {
                return m_dtHoliday;
            }
            set
            {
                m_dtHoliday = value;
            }
        }
        #endregion

        /// <summary>
        /// The month on display. Only its year and month matter to drawing, filtering and the click
        /// handlers. Its day is today's when set from today and 1 when set by the navigation
        /// buttons.
        /// </summary>
        private DateTime m_IncrementDate=new DateTime ();
        /// <summary>
        /// Maps cell numbers 1 to 35 to their panels, row by row. Cell 1 is the top-left cell under
        /// "Sun", cell 7 is under "Sat", and cell 35 is bottom-right. DrawCalander and BlankLabel
        /// look cells up by these numbers. A number outside 1 to 35 returns null.
        /// </summary>
        private  Hashtable l_PanelHashtable = new Hashtable();

        /// <summary>
        /// Holds the day-of-month numbers of the holidays in the displayed month as boxed ints.
        /// Contains compares them by value, so Contains(k) with an int day matches.
        /// </summary>
        private ArrayList m_objHolidaysArryList = new ArrayList();

        public CalanderControl()
        {
            // Must come first, because every following line uses controls that it creates.
            InitializeComponent();
            // The footer shows today as dd/MM/yyyy. Clicking it jumps back to today's month,
            // through m_CurrentDatelabel_Click_1.
            m_CurrentDatelabel.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // AddMonths(0) leaves the date unchanged, so this is today at midnight.
            DateTime l_dttemp = DateTime.Today.AddMonths(0);
            m_IncrementDate = l_dttemp;
            // Writes the header now, so the navigation buttons have a month and year to parse even
            // before Load draws the grid.
            GetTextDateFormat(m_IncrementDate);
            // Must run before any DrawCalander call, because drawing looks panels up by cell
            // number. Hashtable.Add throws on a duplicate key, so this may run only once per
            // instance.
            FillPanelinHashtableList();
            // Grays the seven day-of-week header cells. The day grid itself is first drawn in the
            // Load handler.
            SetDaysPanelBackground();           
        }

        /// <summary>
        /// Backing field of HolidayTable.
        /// </summary>
        private DataTable m_dtHoliday;
        /// <summary>
        /// Backing field of m_SetTextBoxDate. WriteDateInotTextBox stores the clicked cell's raw
        /// label text here, for example "14", and ReturnCalanderDate reads it.
        /// </summary>
        private string m_sTxtDate;

        #region "Write into Textbox.."
        /// <summary>
        /// For Setting the Textbox Date
        /// </summary>
        public string m_SetTextBoxDate
        {
            get
            {
                return m_sTxtDate;
            }
            set
            {
                m_sTxtDate = value;
            }
        }
        #endregion

        #region "OnLoad And DrawCalander"
        /// <summary>
        /// On Load the grid shows today's month. A HolidayTable assigned after construction but
        /// before Load is applied here.
        /// </summary>
        private void CalanderControl_Load(object sender, EventArgs e)
        {
            try
            {
                DateTime l_dttemp = DateTime.Today.AddMonths(0);
                // Uses m_IncrementDate, which is still today from the constructor unless changed
                // since. DrawCalander filters again for the date it is given, so that filter's
                // result is the one that stays.
                FilterDatatable();
                DrawCalander(l_dttemp);
            }
            catch (Exception ex) 
            {
                // Only the message is logged; the exception is not rethrown to the host.
                CErrorLog.WriteLog("CalanderControl", "CalanderControl_Load()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Redraws the grid for the month of f_CurrentDate. It resets colors and texts, then places
        /// days 1..N from the cell of the first weekday, graying the weekend columns and holidays
        /// and highlighting today. Any exception is logged, which can leave the grid partly drawn.
        /// </summary>
        public void DrawCalander(DateTime f_CurrentDate)
        {
            try
            {
                // Must be set before FilterDatatable, because FilterDatatable takes the month from
                // this field, not from the parameter. The click handlers also rely on this field
                // to name the month of a clicked cell.
                this.m_IncrementDate = f_CurrentDate;           
                GetTextDateFormat(f_CurrentDate);
                FilterDatatable();
                // Used only for the yellow highlight of today.
                DateTime l_TodaysDate = DateTime.Today.AddMonths(0);

                // Puts every cell back to the normal color, so gray marks from the previous month
                // do not carry over.
                SetPanelBackColor();
                // Empties every label and clears the yellow highlight, so cells past the last day
                // show nothing.
                BlankLabel();

                DateTime l_Date;
                int l_iDays = 0;
                int l_MonthDays = 0;
                DateTime l_CurrentDate = f_CurrentDate;                
                // Sets midnight of the first of the month. l_iDays is 0, so l_Date below is that
                // same first day.
                DateTime l_FirstDate = new DateTime(l_CurrentDate.Year, l_CurrentDate.Month, 1, 0, 0, 0);
                l_Date=l_FirstDate.AddDays(l_iDays);//sets to first day of mth.
                // Is 28 to 31, and bounds how many cells each branch fills.
                l_MonthDays = DateTime.DaysInMonth(l_Date.Year,l_Date.Month);
                // Each branch starts at the cell of the first day's weekday in the top row: Sunday
                // 1, Monday 2, through Saturday 7. From a Sunday through a Thursday start, even a
                // 31-day month ends at or before cell 35, because a Thursday start puts day 31 in
                // cell 5 + 30 = 35. Friday and Saturday starts can run past cell 35 and wrap into
                // the top row.
                if (l_Date.DayOfWeek == DayOfWeek.Sunday)
                {
                    #region "Sunday"
                    // Day 1 goes in cell 1, so a 31-day month ends at cell 31.
                    int LeftSide = 1;
                    int k = 1;
                    // i counts days. The l_MonthDays >= i test stops after the last day, so for a
                    // 30-day month the passes for i = 31 to 35 do nothing.
                    for (int i = 1; i <= 35; i++)
                    {
                        if (l_MonthDays >= i)
                        {
                            Panel panel = (Panel)l_PanelHashtable[LeftSide];

                            panel.Visible = true;

                            // Every grid panel holds one label in the designer, so this is true,
                            // and the cell and day counters advance on every pass.
                            if (panel.HasChildren)
                            {
                                // Takes the first child control as the day label. The cast throws
                                // if any other control comes first.
                                IEnumerator label = panel.Controls.GetEnumerator();
                                label.MoveNext();
                                Label label2 = (Label)label.Current;
                                label2.Text = k.ToString();
                                #region "ForHoliday"

                                // Grays a holiday cell. Gray cells also refuse clicks in both
                                // write methods, so holidays cannot be picked.
                                if (m_objHolidaysArryList.Contains(k))
                                {
                                    panel.BackColor = Color.LightGray;
                                }
                                #endregion

                                // These are the cells of the first column (1, 8, 15, 22, 29, under
                                // "Sun") and the last column (7, 14, 21, 28, 35, under "Sat"). The
                                // test is by cell, not by date, so it matches weekends only
                                // because the columns follow the Sun-to-Sat header.
                                switch (LeftSide)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }

                                // Highlights only when the shown month and year are today's. For
                                // example, if today is the 16th, only the label for day 16 in that
                                // month turns yellow.
                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                                {
                                    label2.BackColor = Color.Yellow;
                                }
                                // The cell number and the day number rise together, keeping cell =
                                // start cell + day - 1.
                                LeftSide++;
                                k++;
                            }
                        }
                    }
                    #endregion
                }
                else if (l_Date.DayOfWeek == DayOfWeek.Monday)
                {
                    #region "Monday"
                    // Day 1 goes in cell 2, so a 31-day month ends at cell 32.
                    int LeftSide = 2;
                    int k = 1;
                    for (int i = 1; i <= 35; i++)
                    {
                        if (l_MonthDays >= i)
                        {
                            Panel panel = (Panel)l_PanelHashtable[LeftSide];

                            panel.Visible = true;
                            if (panel.HasChildren)
                            {
                                IEnumerator label = panel.Controls.GetEnumerator();
                                label.MoveNext();
                                Label label2 = (Label)label.Current;
                                label2.Text = k.ToString();
                                
                               
                                if (m_objHolidaysArryList.Contains(k))
                                {
                                    panel.BackColor = Color.LightGray;
                                }

                                switch (LeftSide)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }
                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                                {
                                    label2.BackColor = Color.Yellow;
                                }
                                LeftSide++;
                                k++;
                            }
                        }
                    }
                    #endregion

                }
                else if (l_Date.DayOfWeek == DayOfWeek.Tuesday)
                {
                    #region "Tuesday"
                    // Day 1 goes in cell 3, so a 31-day month ends at cell 33.
                    int LeftSide = 3;
                    int k = 1;
                    for (int i = 1; i <= 35; i++)
                    {
                        if (l_MonthDays >= i)
                        {
                            Panel panel = (Panel)l_PanelHashtable[LeftSide];
                            panel.Visible = true;
                            if (panel.HasChildren)
                            {
                                IEnumerator label = panel.Controls.GetEnumerator();
                                label.MoveNext();
                                Label lbl = (Label)label.Current;
                                lbl.Text = k.ToString();

                                #region "ForHoliday"
                                if (m_objHolidaysArryList.Contains(k))
                                {
                                    panel.BackColor = Color.LightGray;
                                }
                                #endregion

                                switch (LeftSide)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }
                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                                {
                                    lbl.BackColor = Color.Yellow;
                                }
                                LeftSide++;
                                k++;
                            }
                        }
                    }
                    #endregion
                }
                else if (l_Date.DayOfWeek == DayOfWeek.Wednesday)
                {
                    #region "Wednesday"
                    // Day 1 goes in cell 4, so a 31-day month ends at cell 34.
                    int LeftSide = 4;
                    int k = 1;
                    for (int i = 1; i <= 35; i++)
                    {
                        if (l_MonthDays >= i)
                        {
                            Panel panel = (Panel)l_PanelHashtable[LeftSide];

                            panel.Visible = true;

                            if (panel.HasChildren)
                            {
                                IEnumerator label = panel.Controls.GetEnumerator();
                                label.MoveNext();
                                Label label2 = (Label)label.Current;
                                label2.Text = k.ToString();
                                #region "ForHoliday"

                                if (m_objHolidaysArryList.Contains(k))
                                {
                                    panel.BackColor = Color.LightGray;
                                }
                                #endregion

                                switch (LeftSide)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }

                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                                {
                                    label2.BackColor = Color.Yellow;
                                }
                                LeftSide++;
                                k++;
                            }
                        }
                    }
                    #endregion
                }
                else if (l_Date.DayOfWeek == DayOfWeek.Thursday)
                {
                    #region "Thursday"
                    // Day 1 goes in cell 5, so a 31-day month ends exactly at cell 35.
                    int LeftSide = 5;
                    int k = 1;
                    for (int i = 1; i <= 35; i++)
                    {
                        if (l_MonthDays >= i)
                        {
                            Panel panel = (Panel)l_PanelHashtable[LeftSide];

                            panel.Visible = true;

                            if (panel.HasChildren)
                            {
                                IEnumerator label = panel.Controls.GetEnumerator();
                                label.MoveNext();
                                Label label2 = (Label)label.Current;
                                label2.Text = k.ToString();
                                #region "ForHoliday"

                                if (m_objHolidaysArryList.Contains(k))
                                {
                                    panel.BackColor = Color.LightGray;
                                }
                                #endregion

                                switch (LeftSide)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }

                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                                {
                                    label2.BackColor = Color.Yellow;
                                }
                                LeftSide++;
                                k++;
                            }
                        }
                    }
                    #endregion
                }
                else if (l_Date.DayOfWeek == DayOfWeek.Friday)
                {
                    #region "Friday"
                    // Day 1 goes in cell 6, so day 30 lands in cell 35 and day 31 has no cell left
                    // in row order.
                    int iPanelNumber = 6;
                    int k = 1;
                    // Is set when day 31 must wrap to cell 1.
                    bool b_flagFor31Days = false;
                    for (int i = 1; i <= 35; i++)
                    {
                        if (l_MonthDays >= i)
                        {
                            Panel panel = (Panel)l_PanelHashtable[iPanelNumber];
                            panel.Visible = true;

                            if (panel.HasChildren)
                            {
                                IEnumerator label = panel.Controls.GetEnumerator();
                                label.MoveNext();
                                Label label2 = (Label)label.Current;
                                label2.Text = k.ToString();

                                #region "ForHoliday"
                                
                                if (m_objHolidaysArryList.Contains(k))
                                {
                                    panel.BackColor = Color.LightGray;
                                }
                                #endregion

                                switch (iPanelNumber)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }

                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                                {
                                    label2.BackColor = Color.Yellow;
                                }
                                iPanelNumber++;
                                k++;
                                // After day 30 fills cell 35, the counters are 36 and 31. In a
                                // 31-day month the loop must stop here, because the next pass
                                // would look up cell 36, which is not in the table. In a 30-day
                                // month there is no break, and the next pass does nothing since 31
                                // > l_MonthDays.
                                if ((iPanelNumber == 36) && (k == 31) && (l_MonthDays == 31))
                                {
                                    b_flagFor31Days = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Wraps day 31 into cell 1. That cell is otherwise empty, because day 1
                    // started at cell 6.
                    if (b_flagFor31Days)
                    {
                        Panel panel = (Panel)l_PanelHashtable[1];
                        panel.Visible = true;
                        if (panel.HasChildren)
                        {
                            IEnumerator label = panel.Controls.GetEnumerator();
                            label.MoveNext();
                            Label label2 = (Label)label.Current;
                            label2.Text = "31";

                            #region "ForHoliday"
                            
                            // k is still 31 here, so this checks the holiday list for day 31.
                            if (m_objHolidaysArryList.Contains(k))
                            {
                                panel.BackColor = Color.LightGray;
                            }
                            #endregion

                            // Both conditions hold whenever the flag is set, and the text was just
                            // set to "31". The wrapped cell is therefore always gray, and clicking
                            // it raises no event.
                            if ((iPanelNumber == 36) && (k == 31))
                            {
                                if (label2.Text != "")
                                {
                                    panel.BackColor = Color.LightGray;
                                }
                            }
                            // Highlights day 31 when it is today.
                            if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                            {
                                label2.BackColor = Color.Yellow;
                            }
                        }
                    }
                    #endregion
                }
                else if (l_Date.DayOfWeek == DayOfWeek.Saturday)
                {
                    #region "Saturday"
                    // Day 1 goes in cell 7, so day 29 lands in cell 35. Days 30 and 31, if the
                    // month has them, wrap to cells 1 and 2.
                    int iPanelNumber = 7;
                    int k = 1;
                    bool b_Flag = false;
                    for (int i = 1; i <= 35; i++)
                    {
                        if (l_MonthDays >= i)
                        {
                            Panel panel = (Panel)l_PanelHashtable[iPanelNumber];
                            panel.Visible = true;

                            if (panel.HasChildren)
                            {
                                IEnumerator label = panel.Controls.GetEnumerator();
                                label.MoveNext();
                                Label label2 = (Label)label.Current;
                                label2.Text = k.ToString();  
                                // Applies the same column graying as in the other branches.
                                switch (iPanelNumber)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }
                                #region "ForHoliday"

                                if (m_objHolidaysArryList.Contains(k))
                                {
                                    panel.BackColor = Color.LightGray;
                                }
                                #endregion

                                switch (iPanelNumber)
                                {
                                    case 1:
                                    case 8:
                                    case 15:
                                    case 22:
                                    case 29:
                                    case 7:
                                    case 14:
                                    case 21:
                                    case 28:
                                    case 35:
                                        { panel.BackColor = Color.LightGray; break; }
                                    default:
                                        {
                                            break;
                                        }
                                }
                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                                {
                                    label2.BackColor = Color.Yellow;
                                }

                                iPanelNumber++;
                                k++;
                                // After day 29 fills cell 35, the counters are 36 and 30. A 30- or
                                // 31-day month breaks here to wrap. A 29-day month ends anyway,
                                // because 30 > l_MonthDays on the next pass, and a 28-day month
                                // stops at cell 34.
                                if ((iPanelNumber == 36) && (k == 30) && (l_MonthDays >= 30))
                                {
                                    b_Flag = true;
                                    break;
                                }


                            }
                        }
                    }

                    // Places day 30 in cell 1 and, for a 31-day month, day 31 in cell 2.
                    if (b_Flag)
                    {
                        Panel panel = (Panel)l_PanelHashtable[1];
                        panel.Visible = true;
                        if (panel.HasChildren)
                        {
                            IEnumerator label = panel.Controls.GetEnumerator();
                            label.MoveNext();
                            Label label2 = (Label)label.Current;
                            label2.Text = "30";

                            #region "ForHoliday"

                            // k is still 30 here, so this checks the holiday list for day 30.
                            if (m_objHolidaysArryList.Contains(k))
                            {
                                panel.BackColor = Color.LightGray;
                            }
                            #endregion

                            // This holds whenever the flag is set, so cell 1 is always gray, as
                            // the Sunday column.
                            if ((iPanelNumber == 36) && (k == 30))
                            {
                                panel.BackColor = Color.LightGray;
                            }
                            if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == k))
                            {
                                label2.BackColor = Color.Yellow;
                            }
                        }

                        // Only a 31-day month needs the second wrapped cell. Cell 2 sits in the
                        // Monday column, so only a holiday grays it.
                        if (l_MonthDays == 31)
                        {
                            Panel panelRight = (Panel)l_PanelHashtable[2];
                            panelRight.Visible = true;
                            if (panelRight.HasChildren)
                            {
                                IEnumerator labelRight = panelRight.Controls.GetEnumerator();
                                labelRight.MoveNext();
                                Label label3 = (Label)labelRight.Current;
                                label3.Text = "31";


                                #region "ForHoliday"

                                if (m_objHolidaysArryList.Contains(31))
                                {
                                    panelRight.BackColor = Color.LightGray;
                                }
                                #endregion
                                if ((l_TodaysDate.Month == f_CurrentDate.Month) && (l_TodaysDate.Year == f_CurrentDate.Year) && (l_TodaysDate.Day == 31))
                                {
                                    label3.BackColor = Color.Yellow;
                                }

                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {

                // Logs the message only. Cells filled before the failure keep their new text and
                // colors.
                CErrorLog.WriteLog("CalanderControl", "DrawCalander()", ex.Message, 3);
            }
        }

        #endregion
       
        #region "General Functions"
        /// <summary>
        /// Cell numbers follow the designer layout: m_panel1 is at the left of the top row, and
        /// numbers rise left to right, seven per row.
        /// </summary>
        private void FillPanelinHashtableList()
        {
            l_PanelHashtable.Add(1, m_panel1);
            l_PanelHashtable.Add(2, m_panel2);
            l_PanelHashtable.Add(3, m_panel3);
            l_PanelHashtable.Add(4, m_panel4);
            l_PanelHashtable.Add(5, m_panel5);
            l_PanelHashtable.Add(6, m_panel6);
            l_PanelHashtable.Add(7, m_panel7);
            l_PanelHashtable.Add(8, m_panel8);
            l_PanelHashtable.Add(9, m_panel9);
            l_PanelHashtable.Add(10, m_panel10);
            l_PanelHashtable.Add(11, m_panel11);
            l_PanelHashtable.Add(12, m_panel12);
            l_PanelHashtable.Add(13, m_panel13);
            l_PanelHashtable.Add(14, m_panel14);
            l_PanelHashtable.Add(15, m_panel15);
            l_PanelHashtable.Add(16, m_panel16);
            l_PanelHashtable.Add(17, m_panel17);
            l_PanelHashtable.Add(18, m_panel18);
            l_PanelHashtable.Add(19, m_panel19);
            l_PanelHashtable.Add(20, m_panel20);
            l_PanelHashtable.Add(21, m_panel21);
            l_PanelHashtable.Add(22, m_panel22);
            l_PanelHashtable.Add(23, m_panel23);
            l_PanelHashtable.Add(24, m_panel24);
            l_PanelHashtable.Add(25, m_panel25);
            l_PanelHashtable.Add(26, m_panel26);
            l_PanelHashtable.Add(27, m_panel27);
            l_PanelHashtable.Add(28, m_panel28);
            l_PanelHashtable.Add(29, m_panel29);
            l_PanelHashtable.Add(30, m_panel30);
            l_PanelHashtable.Add(31, m_panel31);
            l_PanelHashtable.Add(32, m_panel32);
            l_PanelHashtable.Add(33, m_panel33);
            l_PanelHashtable.Add(34, m_panel34);
            l_PanelHashtable.Add(35, m_panel35);
        }
        /// <summary>
        /// Runs at the start of each draw. Without it, gray weekend and holiday marks from the
        /// previous month would stay, and would also block clicks on those cells.
        /// </summary>
        private void SetPanelBackColor()
        {
            m_panel1.BackColor = SystemColors.Control;
            m_panel2.BackColor = SystemColors.Control;
            m_panel3.BackColor = SystemColors.Control;
            m_panel4.BackColor = SystemColors.Control;
            m_panel5.BackColor = SystemColors.Control;
            m_panel6.BackColor = SystemColors.Control;
            m_panel7.BackColor = SystemColors.Control;
            m_panel8.BackColor = SystemColors.Control;
            m_panel9.BackColor = SystemColors.Control;
            m_panel10.BackColor = SystemColors.Control;
            m_panel11.BackColor = SystemColors.Control;
            m_panel12.BackColor = SystemColors.Control;
            m_panel13.BackColor = SystemColors.Control;
            m_panel14.BackColor = SystemColors.Control;
            m_panel15.BackColor = SystemColors.Control;
            m_panel16.BackColor = SystemColors.Control;
            m_panel17.BackColor = SystemColors.Control;
            m_panel18.BackColor = SystemColors.Control;
            m_panel19.BackColor = SystemColors.Control;
            m_panel20.BackColor = SystemColors.Control;
            m_panel21.BackColor = SystemColors.Control;
            m_panel22.BackColor = SystemColors.Control;
            m_panel23.BackColor = SystemColors.Control;
            m_panel24.BackColor = SystemColors.Control;
            m_panel25.BackColor = SystemColors.Control;
            m_panel26.BackColor = SystemColors.Control;
            m_panel27.BackColor = SystemColors.Control;
            m_panel28.BackColor = SystemColors.Control;
            m_panel29.BackColor = SystemColors.Control;
            m_panel30.BackColor = SystemColors.Control;
            m_panel31.BackColor = SystemColors.Control;
            m_panel32.BackColor = SystemColors.Control;
            m_panel33.BackColor = SystemColors.Control;
            m_panel34.BackColor = SystemColors.Control;
            m_panel35.BackColor = SystemColors.Control;
        }
        
        /// <summary>
        /// Leaves cells outside the month with empty text. Empty text is one of the conditions that
        /// stops a click from raising the event.
        /// </summary>
        private void BlankLabel()
        {
            try
            {
                for (int i = 1; i <= 35; i++)
                {
                    Panel panel = (Panel)l_PanelHashtable[i];
                    if (panel.HasChildren)
                    {
                        IEnumerator label = panel.Controls.GetEnumerator();
                        label.MoveNext();
                        if (label.Current is Label)
                        {
                            Label lbl = label.Current as Label;
                            lbl.Text = "";
                            
                            // Resets only yellow, because today's highlight is the only color the
                            // drawing code sets on labels.
                            if (lbl.BackColor == Color.Yellow)
                            {
                                lbl.BackColor = SystemColors.Control;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
               
            }
        }
        /// <summary>
        /// Writes Days into the first child label of f_Panel, which is cast to Label.
        /// </summary>
        private void GetPanelLabel(Panel f_Panel, int Days)
        {
            
            IEnumerator label = f_Panel.Controls.GetEnumerator();
            label.MoveNext();
            Label label2 = (Label)label.Current;
            label2.Text = Days.ToString();
        }
        /// <summary>
        /// Grays the seven header cells, Sun to Sat.
        /// </summary>
        private void SetDaysPanelBackground()
        {
            m_PanelChild1.BackColor = Color.Gray;
            m_PanelChild2.BackColor = Color.Gray;
            m_PanelChild3.BackColor = Color.Gray;
            m_PanelChild4.BackColor = Color.Gray;
            m_PanelChild5.BackColor = Color.Gray;
            m_PanelChild6.BackColor = Color.Gray;
            m_PanelChild7.BackColor = Color.Gray;
        }

        #endregion

        #region "All Click Events"

        /// <summary>
        /// The labels dock at the top of their cells, so a click on the number arrives at the
        /// label's handler, not the panel's. Each label handler passes the label itself on.
        /// </summary>
        private void m_label1_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );           
        }

        private void m_label2_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }
        private void m_label3_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

              
        private void m_label4_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }
        private void m_label5_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }
        private void m_label6_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }
        
        private void m_label7_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label8_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label9_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label10_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label11_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label12_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label13_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label14_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label15_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender);
        }

        private void m_label16_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label17_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label18_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label19_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label20_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label21_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label22_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label23_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label24_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label25_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }
        private void m_label26_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label27_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label28_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label29_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label30_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label31_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label32_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label33_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label34_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        private void m_label35_Click(object sender, EventArgs e)
        {
            WriteDateIntoTextBoxFromLabel(sender );
        }

        /// <summary>
        /// Each panel handler passes its own panel, not sender, to WriteDateInotTextBox. The click
        /// then counts only if the panel is not gray.
        /// </summary>
        private void m_panel4_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel4 );
        }
        private void m_panel1_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel1 );
        }
        private void m_panel2_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel2 );
        }
        private void m_panel3_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel3 );
        }
        
        private void m_panel5_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel5 );
        }

        private void m_panel6_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel6 );
        }

        private void m_panel7_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel7 );
        }

        private void m_panel8_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel8 );
        }

        private void m_panel9_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel9 );
        }

        private void m_panel10_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel10 );
        }

        private void m_panel11_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel11 );
        }

        private void m_panel12_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel12 );          
        }

        private void m_panel13_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel13 );
        }

        private void m_panel14_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel14 );
        }

        private void m_panel15_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel15 );
        }

        private void m_panel16_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel16 );
        }

        private void m_panel17_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel17 );
        }

        private void m_panel18_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel18 );
        }

        private void m_panel19_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel19 );
        }

        private void m_panel20_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel20 );
        }

        private void m_panel21_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel21 );
        }

        private void m_panel22_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel22 );
        }

        private void m_panel23_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel23 );
        }

        private void m_panel24_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel24 );
        }

        private void m_panel25_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel25 );
        }

        private void m_panel26_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel26 );
        }

        private void m_panel27_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel27 );
        }

        private void m_panel28_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel28 );
        }

        private void m_panel29_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel29 );
        }

        private void m_panel30_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel30 );
        }

        private void m_panel31_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel31 );
        }

        private void m_panel32_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel32 );
        }

        private void m_panel33_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel33 );
        }

        private void m_panel34_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel34 );
        }

        private void m_panel35_Click(object sender, EventArgs e)
        {
            WriteDateInotTextBox(m_panel35 );
        }
        #endregion

        #region "Writing  into Textbox.."

        /// <summary>
        /// When Clicking On Date From Panel .
        /// </summary>
        /// <param name="f_objPanel"></param>
        public void WriteDateInotTextBox(Panel f_objPanel)
        {
            // Handles a click on a cell panel. It records the label's text, rewrites the header
            // from m_IncrementDate, and raises the event for a non-empty, non-gray cell.
            DateTime l_tempDate;
            l_tempDate = new DateTime();
            IEnumerator label = f_objPanel.Controls.GetEnumerator();
            label.MoveNext();

            if (label.Current is Label)
            {
                Label lbl = label.Current as Label;
                // Is stored before any check, so ReturnCalanderDate also returns the text of gray
                // or blank cells, for example an empty string.
                m_SetTextBoxDate = lbl.Text;

                int l_iYear = 0;
                int l_iMonth = 0;
                int l_iDay = 0;
                string l_sMonth = "";

                string l_sCalandarDate = "";               

                // The month and year come from the displayed month, not from the cell. The day
                // only serves to build a valid DateTime.
                DateTime l_CurrentDate = this.m_IncrementDate; 
                l_iYear = l_CurrentDate.Year;
                l_iMonth = l_CurrentDate.Month;
                l_iDay = l_CurrentDate.Day;

                l_tempDate = new DateTime(l_iYear, l_iMonth, l_iDay);

                l_sMonth = l_tempDate.ToString("MMMM").ToUpper();
                l_sCalandarDate = l_sMonth + "  " + l_iYear;
                // Keeps the header in the "MONTH  YEAR" form that the navigation buttons parse.
                m_Datelabel.Text = l_sCalandarDate;

                // Gray marks the Sunday and Saturday columns, holidays and wrapped cells. Empty
                // text marks cells outside the month. Neither kind raises the event.
                if (lbl.Text != "" && f_objPanel.BackColor != Color.LightGray)
                {

                    // For example, "14" + "AUG" + 2025 gives "14AUG2025". The short month name
                    // follows the current culture.
                    string l_Date = lbl.Text + l_tempDate.ToString("MMM").ToUpper() + l_iYear;
                    GetTextBoxStringEvent(l_Date);
                }
            }
        }

        /// <summary>
        /// When Clicking On Date From Label .
        /// </summary>
        /// <param name="f_objsender"></param>
        public void WriteDateIntoTextBoxFromLabel(object f_objsender)
        {
            // The designer wires this method only to day labels, so the cast holds.
            Label lbl = (Label)f_objsender;
            DateTime l_tempDate;
            l_tempDate = new DateTime();          
            int l_iYear = 0;
            int l_iMonth = 0;
            int l_iDay = 0;
            string l_sMonth = "";
            string l_sCalandarDate = "";

           
            DateTime l_CurrentDate = this.m_IncrementDate;
            l_iYear = l_CurrentDate.Year;
            l_iMonth = l_CurrentDate.Month;
            l_iDay = l_CurrentDate.Day;

            l_tempDate = new DateTime(l_iYear, l_iMonth, l_iDay);

            l_sMonth = l_tempDate.ToString("MMMM").ToUpper();
            l_sCalandarDate = l_sMonth + "  " + l_iYear;
            m_Datelabel.Text = l_sCalandarDate;

            // lbl.Parent is the cell panel, so the gray test uses the cell's color. The label's
            // own yellow does not block today. Unlike the panel path, this path does not update
            // m_SetTextBoxDate.
            if (lbl.Text != "" && lbl.Parent.BackColor != Color.LightGray)
            {

                string l_Date = lbl.Text + l_tempDate.ToString("MMM").ToUpper() + l_iYear;
                GetTextBoxStringEvent(l_Date);
            }
            
        }

        #endregion

        #region "Returns Textbox Date.."

        /// <summary>
        /// Returns Textbox date to whomsoever calles this fuction.
        /// </summary>
        /// <param name="f_CalanderDate"></param>
        /// <returns></returns>
        public string ReturnCalanderDate(ref string f_CalanderDate)
        {
            // Copies the last recorded cell text into the ref argument and also returns it. It
            // stays null until a panel click or the setter assigns it.
            f_CalanderDate = this.m_SetTextBoxDate;
            return m_SetTextBoxDate;
        }
        /// <summary>
        /// For Setting the Calander Format
        /// </summary>
        /// <param name="f_IncrementDate"></param>
        public void GetTextDateFormat(DateTime f_IncrementDate)
        {            
            
            // Writes the header as the upper-case full month name, two spaces, then the year, for
            // example "MARCH  2025". The two spaces make Split in the button handlers yield an
            // empty middle entry, so the year is always at data[2].
            try
            {
               
                int l_iYear = 0;
                int l_iMonth = 0;
                int l_iDay = 0;
                string l_sMonth = "";              
                string l_sCalandarDate = "";                

                DateTime l_CurrentDate = f_IncrementDate;
                l_iYear = l_CurrentDate.Year;
                l_iMonth = l_CurrentDate.Month;
                l_iDay = l_CurrentDate.Day;

                // Only the month name is taken from this value. The day comes from the input, so
                // the date is valid.
                DateTime l_tempDate = new DateTime(l_iYear, l_iMonth, l_iDay);
                l_sMonth = l_tempDate.ToString("MMMM").ToUpper();
                l_sCalandarDate = l_sMonth + "  " + l_iYear;

                m_Datelabel.Text = l_sCalandarDate;                
            }
            catch (Exception ex) 
            {
                CErrorLog.WriteLog("CalanderControl", "GetTextDateFormat()", ex.Message, 3);
            }
        }
        private void m_dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // This updates the header and redraws the grid for the picked month.
            m_IncrementDate = m_dateTimePicker.Value;
            GetTextDateFormat(m_IncrementDate);
            DrawCalander(m_IncrementDate);
           
        }
        #endregion

        /// <summary>
        /// The &gt;&gt; button reads the displayed month back from the header, moves to the first
        /// of the next month and redraws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int l_iYear = 0;
            int l_iMonth = 0;
            int l_iDay = 0;
            string l_sMonth = "";
            string l_sCalandarDate = "";
           
            char[] split = {' ', '\t'};               
            // For example, "DECEMBER  2025" splits into "DECEMBER", "" and "2025".
            string[] data = m_Datelabel.Text.Split(split);

            string l_Month;
            l_Month = data[0];
            // Parses the month name with the current culture's full-name pattern. Only the Month
            // of the result is used.
            DateTime l_DateMonth = DateTime.ParseExact(l_Month, "MMMM", CultureInfo.CurrentCulture);
            int l_iTempMonth = l_DateMonth.Month;
            
           
            int l_iTempYear = Convert.ToInt32(data[2]);
            // Uses day 1, so AddMonths never has to clamp a day. For example, 1 December 2025
            // becomes 1 January 2026.
            DateTime l_tempdatetime = new DateTime(l_iTempYear, l_iTempMonth, 1);
            DateTime l_tempdate = l_tempdatetime.AddMonths(1);
            // Is set before drawing, so FilterDatatable below reads the new month. DrawCalander
            // sets it again to the same value.
            m_IncrementDate = l_tempdate;

            DateTime l_CurrentDate = l_tempdatetime.AddMonths(1); 
            l_iYear = l_CurrentDate.Year;
            l_iMonth = l_CurrentDate.Month;
            l_iDay = l_CurrentDate.Day;

            DateTime l_tempDate = new DateTime(l_iYear, l_iMonth, l_iDay);
            l_sMonth = l_tempDate.ToString("MMMM").ToUpper();
            l_sCalandarDate = l_sMonth + "  " + l_iYear; 
            m_Datelabel.Text = l_sCalandarDate;
            
            // DrawCalander filters again for the same month, so it is that second pass that leaves
            // the holiday list set.
            FilterDatatable();
            DrawCalander(this.m_IncrementDate);

        }

        /// <summary>
        /// The &lt;&lt; button works the same way but one month back. For example, "JANUARY  2026"
        /// becomes 1 December 2025, with header "DECEMBER  2025".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int l_iYear = 0;
            int l_iMonth = 0;
            int l_iDay = 0;
            string l_sMonth = "";
            string l_sCalandarDate = "";
            
            char[] split ={ ' ', '\t' };               
            string[] data = m_Datelabel.Text.Split(split);

            string l_Month;
            l_Month = data[0];
            DateTime l_DateMonth = DateTime.ParseExact(l_Month, "MMMM", CultureInfo.CurrentCulture);
            int l_iTempMonth = l_DateMonth.Month;

           
            int l_iTempYear = Convert.ToInt32(data[2]);
            DateTime l_tempdatetime = new DateTime(l_iTempYear, l_iTempMonth, 1);
            DateTime l_tempdate = l_tempdatetime.AddMonths(-1);
            m_IncrementDate = l_tempdate;

            DateTime l_CurrentDate = l_tempdatetime.AddMonths(-1); 
            l_iYear = l_CurrentDate.Year;
            l_iMonth = l_CurrentDate.Month;
            l_iDay = l_CurrentDate.Day;

            DateTime l_tempDate = new DateTime(l_iYear, l_iMonth, l_iDay);
            l_sMonth = l_tempDate.ToString("MMMM").ToUpper();
            l_sCalandarDate = l_sMonth + "  " + l_iYear;
            m_Datelabel.Text = l_sCalandarDate;
                        
            FilterDatatable();
            DrawCalander(this.m_IncrementDate);
        }

        private void m_CurrentDatelabel_Click(object sender, EventArgs e)
        {


        }

        public void FilterDatatable()
        {
            // Clears first, so holidays of the previously shown month do not stay marked.
            m_objHolidaysArryList.Clear();
            DateTime l_objFromDate = new DateTime(m_IncrementDate.Year, m_IncrementDate.Month, 1, 0, 0, 0);
            // This is the last day of the month at midnight: a 30-day month gives day 30 at 00:00.
            // A holiday value with a later time on that last day falls outside the range.
            DateTime l_objToDate = new DateTime(l_objFromDate.Year, l_objFromDate.Month, 1).AddMonths(1).AddDays(-1);

            DataTable l_dtholidaytable= HolidayTable;

            DateTime l_dt;
            // With no table the list stays empty, and only the weekend columns are grayed.
            if (HolidayTable != null)
            {
                foreach (DataRow rwHoliday in l_dtholidaytable.Rows)
                {
                    // The cast requires a non-null DateTime in every row. A DBNull value makes it
                    // throw.
                    l_dt = (DateTime)rwHoliday["dtDomesticFOREXHolidayDate"];
                    if (l_objFromDate <= l_dt && l_dt <= l_objToDate)
                    {
                        // Stores only the day number, because the grid is searched by day within
                        // the displayed month.
                        m_objHolidaysArryList.Add(l_dt.Day);
                    }
                }
            }

        }

        private void m_panel29_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Jumps back to today's month. Since m_IncrementDate is today, today's label gets the
        /// yellow highlight.
        /// </summary>
        private void m_CurrentDatelabel_Click_1(object sender, EventArgs e)
        {
            DateTime l_dttemp = DateTime.Today.AddMonths(0);
            m_IncrementDate = l_dttemp;                 
            GetTextDateFormat(m_IncrementDate);
            DrawCalander(m_IncrementDate);
        }

        private void m_Close_Click(object sender, EventArgs e)
        {
            // Only hides the control. It keeps its month and holiday state, so showing it again
            // shows the same month.
            this.Visible = false;
        }


      
    }
}
