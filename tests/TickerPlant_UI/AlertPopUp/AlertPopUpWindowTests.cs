using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.AlertPopUp
{
    // The windows that raise an alert when a touchline crosses its condition: the stacked pop-ups (CFrmAlertPopUp,
    // which 046's ShowAlertPopUps opens, one per alert, stacked upward from the screen's bottom-right corner) and the
    // single alert display (CFrmAlertDisplay.ShowMessage, one window whose text each later alert overwrites).
    public class AlertPopUpWindowTests
    {
        // 046's CMDITerminalApp.ShowAlertPopUps: the slot from the count of open pop-ups, the pop-up registered, then shown.
        private static CFrmAlertPopUp ShowAlertPopUp(string f_strSymbol, string f_strMessage, string f_strTime)
        {
            CFrmAlertPopUp objPopUp = new CFrmAlertPopUp();
            Rectangle objArea = Screen.PrimaryScreen.WorkingArea;
            int nSlot = Math.Min(CUIFunctions.AlertPopUpWindows.Count, 2) + 1;
            if (CUIFunctions.AlertPopUpWindows.Count > 2)
                ((CFrmAlertPopUp)CUIFunctions.AlertPopUpWindows[0]).Close();
            objPopUp.Location = new Point(objArea.Right - objPopUp.Width, objArea.Bottom - objPopUp.Height * nSlot);
            CUIFunctions.AlertPopUpWindows.Add(objPopUp);
            objPopUp.DisplayMessage(f_strSymbol, f_strMessage, f_strTime);
            return objPopUp;
        }

        [Fact]
        public void EachAlertGetsAPopUpStackedAboveTheLastAndTheRestCloseTheGapWhenOneCloses()
        {
            CUIFunctions.AlertNotifications = false;   // the user's preference: no sound
            CUIFunctions.AlertPopUpWindows.Clear();
            CFrmAlertPopUp objInfy = ShowAlertPopUp("NSE INFY", "INFY LTP > 1500", "10:15:00");
            CFrmAlertPopUp objTcs = ShowAlertPopUp("NSE TCS", "TCS 2 Days Remaining for the Event", "10:16:00");
            Application.DoEvents();
            try
            {
                Assert.True(objInfy.Visible && objTcs.Visible);
                Assert.Equal("Alert : NSE INFY", objInfy.Text);
                Assert.Equal("Alerts :INFY LTP > 1500 matched.", FormFields.Get<RichTextBox>(objInfy, "m_RichTxtBoxMsg").Text);
                Assert.Equal("Time : 10:15:00", FormFields.Get<Label>(objInfy, "m_LabelTime").Text);
                // A countdown message carries its own wording: no " matched.".
                Assert.Equal("Alert : NSE TCS", objTcs.Text);
                Assert.Equal("Alerts :TCS 2 Days Remaining for the Event", FormFields.Get<RichTextBox>(objTcs, "m_RichTxtBoxMsg").Text);
                int nBottom = Screen.PrimaryScreen.WorkingArea.Bottom;
                Assert.Equal(nBottom - objInfy.Height, objInfy.Top);
                Assert.Equal(nBottom - 2 * objTcs.Height, objTcs.Top);

                // The bottom pop-up closes: it leaves the list, and the one above drops into its slot.
                objInfy.Close();
                Application.DoEvents();
                Assert.Equal(new object[] { objTcs }, CUIFunctions.AlertPopUpWindows.ToArray());
                Assert.Equal(nBottom - objTcs.Height, objTcs.Top);
            }
            finally
            {
                objTcs.Close();
                objInfy.Dispose();
                objTcs.Dispose();
            }
            Assert.Empty(CUIFunctions.AlertPopUpWindows);
        }

        [Fact]
        public void TheAlertDisplayShowsEachAlertInOneWindowAndANewOneAfterItIsClosed()
        {
            CUIFunctions.AlertNotifications = false;
            CFrmAlertDisplay objFirst = CFrmAlertDisplay.ShowMessage("NSE INFY", "INFY LTP > 1500", "10:15:00");
            Application.DoEvents();
            Assert.True(objFirst.Visible);
            Assert.Equal("NSE INFY", FormFields.Get<Label>(objFirst, "m_LabelSymbolInfo").Text);
            Assert.Equal("Alerts : INFY LTP > 1500\nMatched", FormFields.Get<Label>(objFirst, "m_LabelMessage").Text);
            Assert.Equal("Time : 10:15:00", FormFields.Get<Label>(objFirst, "m_LabelTime").Text);
            Rectangle objArea = Screen.PrimaryScreen.WorkingArea;
            Assert.Equal(new Point(objArea.Right - objFirst.Width, objArea.Bottom - objFirst.Height), objFirst.Location);

            // A second alert while it is open: the same window, its text overwritten.
            CFrmAlertDisplay objSecond = CFrmAlertDisplay.ShowMessage("NSE TCS", "TCS LTP < 3200", "10:16:00");
            Assert.Same(objFirst, objSecond);
            Assert.Equal("NSE TCS", FormFields.Get<Label>(objFirst, "m_LabelSymbolInfo").Text);
            Assert.Equal("Alerts : TCS LTP < 3200\nMatched", FormFields.Get<Label>(objFirst, "m_LabelMessage").Text);

            // Closed with its button: the next alert opens a fresh window.
            FormFields.Call(objFirst, "m_BtnClose_Click", objFirst, EventArgs.Empty);
            Application.DoEvents();
            CFrmAlertDisplay objThird = CFrmAlertDisplay.ShowMessage("NSE SBIN", "SBIN LTP > 800", "10:17:00");
            try
            {
                Assert.NotSame(objFirst, objThird);
                Assert.Equal("NSE SBIN", FormFields.Get<Label>(objThird, "m_LabelSymbolInfo").Text);
            }
            finally
            {
                objThird.Close();
                objFirst.Dispose();
                objThird.Dispose();
            }
        }
    }
}
