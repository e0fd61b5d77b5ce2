using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The calendar a date box opens (CFrmCalender): it shows the month of the date given, with its days drawn (under Mono
    // its day cells were a pixel too low for a line of the font, and no day was drawn); the user moves to a day with the
    // keys and Return hands it to the window as CalenderDate.
    public class CalendarTests
    {
        [Fact]
        public void ShowsTheDaysAndReturnsTheDayChosen()
        {
            using (CFrmCalender objForm = new CFrmCalender(100, 100, new DateTime(2027, 3, 14)))
            {
                objForm.Show();
                Application.DoEvents();
                MonthCalendar objCalendar = FormFields.Get<MonthCalendar>(objForm, "m_MonthCalender");

                int nDaysTop = -1, nDaysBottom = -1;
                for (int y = 0; y < objCalendar.Height; y++)
                {
                    if (objCalendar.HitTest(objCalendar.Width / 2, y).HitArea == MonthCalendar.HitArea.Date)
                    {
                        nDaysTop = nDaysTop < 0 ? y : nDaysTop;
                        nDaysBottom = y;
                    }
                }
                Assert.True(WindowDriver.InkIn(objCalendar, Rectangle.FromLTRB(0, nDaysTop, objCalendar.Width, nDaysBottom)) > 200, "no day drawn");

                objCalendar.SetDate(new DateTime(2027, 3, 15));
                FormFields.Call(objForm, "m_MonthCalender_KeyDown", objCalendar, new KeyEventArgs(Keys.Return));
                Assert.Equal("15MAR2027", CUIFunctions.CalenderDate);
            }
        }
    }
}
