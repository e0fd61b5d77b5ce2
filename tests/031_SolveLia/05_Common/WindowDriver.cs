using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.SolveLia
{
    // Picks the queued dates in each calendar the window opens (CFrmCalender, CFrmDateTimePicker), as the user clicks a day.
    internal sealed class CalendarPicker : IDisposable
    {
        private readonly Timer m_objTimer = new Timer { Interval = 50 };
        public readonly Queue<DateTime> Dates = new Queue<DateTime>();

        public CalendarPicker()
        {
            m_objTimer.Tick += (s, e) =>
            {
                foreach (Form objForm in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (objForm.GetType().GetMethod("m_MonthCalender_DateSelected", BindingFlags.Instance | BindingFlags.NonPublic) != null && objForm.Visible && Dates.Count > 0)
                    {
                        DateTime dtDay = Dates.Dequeue();
                        objForm.GetType().GetMethod("m_MonthCalender_DateSelected", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(objForm, new object[] { null, new DateRangeEventArgs(dtDay, dtDay) });
                    }
                }
            };
            m_objTimer.Start();
        }

        public void Dispose()
        {
            m_objTimer.Dispose();
        }
    }

    // Clicks a window's button as the user does, and lets the window work (its replies come back through the message loop).
    internal static class WindowDriver
    {
        public static void Click(Form f_objWindow, string f_strButton)
        {
            FormFields.Get<Button>(f_objWindow, f_strButton).PerformClick();
        }

        public static void Wait(Func<bool> f_fnDone)
        {
            for (DateTime dtEnd = DateTime.Now.AddSeconds(20); !f_fnDone() && DateTime.Now < dtEnd; )
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
