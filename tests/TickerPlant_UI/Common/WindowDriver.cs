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

        // The visual defaults 046 sets at log-on when the preferences hold none (CMDITerminalApp.LoadPreferences).
        public static void SetVisualDefaults()
        {
            TickerPlant_UI.CUIFunctions.EvenRowVS = TickerPlant_UI.CUIConstants.Terminal_frmUIBase_EvenRowColor;
            TickerPlant_UI.CUIFunctions.OddRowVS = TickerPlant_UI.CUIConstants.Terminal_frmUIBase_OddRowColor;
            TickerPlant_UI.CUIFunctions.ForecolorVS = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            TickerPlant_UI.CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            TickerPlant_UI.CUIFunctions.GridcolorVS = TickerPlant_UI.CUIConstants.Terminal_frmUIBase_GridColor;
            TickerPlant_UI.CUIFunctions.LblBackcolorVS = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            TickerPlant_UI.CUIFunctions.LblForecolorVS = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            TickerPlant_UI.CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        }

        public static void Wait(Func<bool> f_fnDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_fnDone")] string f_strAwaited = "")
        {
            for (DateTime dtEnd = DateTime.Now.AddSeconds(20); !f_fnDone() && DateTime.Now < dtEnd; )
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Xunit.Assert.True(f_fnDone(), "Waited 20 s for what did not come: " + f_strAwaited);
        }

        // No load that a window asked is out: the windows ask their requests on pool threads. A user waits to see a load
        // end before the next choice, as a reply that came after a later request's would be the one shown.
        public static bool NoLoadOut()
        {
            System.Threading.ThreadPool.GetAvailableThreads(out int nFree, out int nFreePorts);
            System.Threading.ThreadPool.GetMaxThreads(out int nMax, out int nMaxPorts);
            return nFree == nMax;
        }

        // The dark (text) pixels that a control draws in a part of itself, as it paints on the screen.
        public static int InkIn(Control f_objControl, System.Drawing.Rectangle f_objPart)
        {
            int nInk = 0;
            using (System.Drawing.Bitmap objImage = new System.Drawing.Bitmap(f_objControl.Width, f_objControl.Height))
            {
                f_objControl.DrawToBitmap(objImage, new System.Drawing.Rectangle(0, 0, objImage.Width, objImage.Height));
                for (int y = f_objPart.Top; y < f_objPart.Bottom; y++)
                    for (int x = f_objPart.Left; x < f_objPart.Right; x++)
                        if (objImage.GetPixel(x, y).GetBrightness() < 0.35f)
                            nInk++;
            }
            return nInk;
        }
    }
}
