using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.ProfileBasedMarketEyeConfig
{
    // The portfolio Market Eye's event dialog (CFrmProfileBasedMarketEyeConfig), as the window's Configuration button opens
    // it: the user ticks the events to watch for equities, derivatives and indices, with the gap percentages; a ticked gap
    // below 2% is refused; on OK the window asks the feed for the ticked events of its portfolio's scrips.
    public class ProfileBasedMarketEyeConfigDialogTests
    {
        [Fact]
        public void RefusesAGapBelowTwoPercentAndTheWindowAsksForTheTickedEvents()
        {
            WindowDriver.SetVisualDefaults();
            List<string> objRequests = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmProfileBasedMarketEye objForm = new CFrmProfileBasedMarketEye())
            {
                objForm.SendEventBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => objRequests.Add(f_nSegment + "|" + f_nInstrument + "|" + f_nCode);
                objForm.SendEventDelBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => { };
                objForm.GetEventExpiryListForNearNextFar += (f_strSymbol, f_nSegment, f_nExpiry) => 0;
                objForm.Show();
                Application.DoEvents();

                int nRefusals = 0;
                using (ModalDialog<CFrmProfileBasedMarketEyeConfig> objDialog = new ModalDialog<CFrmProfileBasedMarketEyeConfig>(f_objDialog =>
                {
                    // Select All, then none: every event unticked.
                    CheckBox chkAll = FormFields.Get<CheckBox>(f_objDialog, "m_ChkBoxSelectAll");
                    chkAll.Checked = true;
                    chkAll.Checked = false;
                    FormFields.Get<CheckBox>(f_objDialog, "m_ChkUpSideGapEQ").Checked = true;
                    FormFields.Get<CheckBox>(f_objDialog, "m_ChkDayLowEQ").Checked = true;
                    TextBox txtGap = FormFields.Get<TextBox>(f_objDialog, "m_TPTextBoxUpSideGapValueEQ");
                    txtGap.Text = "1";
                    FormFields.Get<Button>(f_objDialog, "m_BtnOk").PerformClick();
                    WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                    nRefusals = objBoxes.Texts.Count;
                    Assert.True(f_objDialog.Visible);
                    txtGap.Text = "5";
                    FormFields.Get<Button>(f_objDialog, "m_BtnOk").PerformClick();
                }))
                {
                    FormFields.Call(objForm, "m_BtnConfiguration_Click", null, EventArgs.Empty);
                    objDialog.Rethrow();
                }
                Assert.Equal(1, nRefusals);
                Assert.Equal(new[] { "UpSide for Equity must be >= 2%" }, objBoxes.Texts.ToArray());
                CEventTrackerConfig objEQ = FormFields.Get<CEventTrackerConfig>(objForm, "m_objEventTrackerConfigEQ");
                Assert.True(objEQ.m_bUpSideGap);
                Assert.Equal(5, objEQ.m_nUpSideGapValue);

                // The portfolio (INFY, NSE cash) opens: the window asks for INFY's upside gaps and day lows (which come as the day's,
                // the 52 weeks', the week's and the month's low events) only.
                objRequests.Clear();
                string strInfyKey = "";
                TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 1594, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strInfyKey);
                objForm.m_objEventBCastHash.Add(strInfyKey, "4|1|1|1594|EQ");
                objForm.SendEventBCastRequestToServer();
                objRequests.Sort(StringComparer.Ordinal);
                Assert.Equal(new[] { "4|1|2", "4|1|38", "4|1|40", "4|1|5", "4|1|7" }, objRequests.ToArray());
            }
        }
    }
}
