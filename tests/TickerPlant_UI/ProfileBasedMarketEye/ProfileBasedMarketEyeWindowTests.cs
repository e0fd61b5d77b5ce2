using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.ProfileBasedMarketEye
{
    // The portfolio Market Eye (046: Markets > Market EYE > Portfolio). The user picks the events to watch (the
    // configuration dialog's Apply) and a portfolio; 046 hands the window the portfolio's scrips (m_objEventBCastHash:
    // "exchange|segment|scrip type|..."), the window asks 046 to have the feed send those events for them
    // (SendEventBCastRequestEvnt: segment, instrument, event code) and shows each event the feed then sends
    // (ProcessMessage), newest first.
    public class ProfileBasedMarketEyeWindowTests
    {
        // What 046 sets at log-on: the visual defaults (the preferences hold none).
        private static void LogOn()
        {
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            CUIFunctions.DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        }

        // An NSE cash event of INFY (EQ), at 03-Dec-2025 10:00 (seconds from 1980).
        private static CTickerPlantEventTracker InfyEvent(int f_nCode, string f_strText)
        {
            CTickerPlantEventTracker objEvent = new CTickerPlantEventTracker();
            objEvent.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objEvent.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgCode = (ushort)f_nCode;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223200;
            objEvent.m_nFTCode = 1594;
            Encoding.ASCII.GetBytes("INFY").CopyTo(objEvent.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objEvent.m_btSeries, 0);
            objEvent.m_nPreviousClosePrice = 150000;
            objEvent.m_nCurrentVolume = 2500;
            Encoding.ASCII.GetBytes(f_strText).CopyTo(objEvent.m_btMessage, 0);
            return objEvent;
        }

        // A BSE index event (FT code 16), its name as the feed spells it.
        private static CTickerPlantEventTrackerEquityIndex SensexEvent(int f_nCode, string f_strText)
        {
            CTickerPlantEventTrackerEquityIndex objEvent = new CTickerPlantEventTrackerEquityIndex();
            objEvent.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
            objEvent.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgCode = (ushort)f_nCode;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223260;
            objEvent.m_nFTCode = 16;
            Encoding.ASCII.GetBytes("BSE30").CopyTo(objEvent.m_btIndexName, 0);
            objEvent.m_nPreviousCloseIndexValue = 8000000;
            Encoding.ASCII.GetBytes(f_strText).CopyTo(objEvent.m_btMessage, 0);
            return objEvent;
        }

        private static string Cell(DataGridView f_dgvGrid, int f_nRow, string f_strColumn)
        {
            foreach (DataGridViewColumn objColumn in f_dgvGrid.Columns)
                if (objColumn.DataPropertyName == f_strColumn || objColumn.Name == f_strColumn)
                    return Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[objColumn.Index].Value);
            throw new ArgumentException(f_strColumn);
        }

        [Fact]
        public void AsksForThePortfoliosEventsAndShowsThemNewestFirst()
        {
            LogOn();
            List<string> objRequests = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmProfileBasedMarketEye objForm = new CFrmProfileBasedMarketEye())
            {
                // As 046's menu handler wires it.
                objForm.SendEventBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => objRequests.Add(f_nSegment + "|" + f_nInstrument + "|" + f_nCode);
                objForm.SendEventDelBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => objRequests.Add("del " + f_nSegment + "|" + f_nInstrument + "|" + f_nCode);
                objForm.GetEventExpiryListForNearNextFar += (f_strSymbol, f_nSegment, f_nExpiry) => 0;
                objForm.GetGarnoTecNameFromFTCodeEvnt += (int f_nFTCode, ref string f_strName) => f_strName = f_nFTCode == 16 ? "SENSEX" : "";
                objForm.Show();
                Application.DoEvents();

                // No filter ticked: refused.
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboFilter = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxFilter");
                CheckedListBox lstFilter = FormFields.Get<CheckedListBox>(cboFilter, "m_objCheckedListBox");
                for (int i = 0; i < lstFilter.Items.Count; i++)
                    cboFilter.SetItemChecked(i, false);
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Please select Filter(s)." }, objBoxes.Texts.ToArray());
                for (int i = 0; i < lstFilter.Items.Count; i++)
                    cboFilter.SetItemChecked(i, true);

                // The configuration dialog's Apply: equity day highs, index 52-week highs.
                CEventTrackerConfig objEQ = new CEventTrackerConfig();
                objEQ.m_bDayHigh = true;
                CEventTrackerConfig objEQIDX = new CEventTrackerConfig();
                objEQIDX.m_bWeek52High = true;
                FormFields.Call(objForm, "l_objFrmProfileBasedMarketEyeConfig_m_eventApplyEventTrackerConfig",
                    objEQ, new CEventTrackerConfig(), objEQIDX, new ArrayList(), new ArrayList(), new ArrayList());

                // 046 opens the portfolio: INFY (NSE cash stock) and SENSEX (BSE index), then asks for their events.
                // Each under the exchange's key (as 046 builds it), with its saved portfolio entry.
                string strInfyKey = "", strSensexKey = "";
                TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 1594, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strInfyKey);
                TickerPlant_BSE.CBSEEQIndexInfo.CreateKey(3, 1, 16, ref strSensexKey);
                objForm.m_objEventBCastHash.Add(strInfyKey, "4|1|1|1594|EQ");
                objForm.m_objEventBCastHash.Add(strSensexKey, "3|1|3|16");
                objForm.SendEventBCastRequestToServer();
                objRequests.Sort(StringComparer.Ordinal);
                // Day highs come as the day's, the 52 weeks', the week's and the month's high events; index 52-week highs as one.
                Assert.Equal(new[] { "3|1|23", "4|1|37", "4|1|39", "4|1|4", "4|1|6" }, objRequests.ToArray());

                Assert.Equal(0, objForm.ProcessMessage(InfyEvent(4, "Day High At 1530.50")));
                Assert.Equal(0, objForm.ProcessMessage(SensexEvent(23, "52 Week High At 82000.25")));
                // An event never asked for (INFY's day low) is not shown.
                Assert.Equal(0, objForm.ProcessMessage(InfyEvent(5, "Day Low At 1490.00")));

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("BSE", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SEXCHANGE_SYMBOL));
                Assert.Equal("SENSEX", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("52 Week High At 82000.25", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SMESSAGE));
                Assert.Equal("82000.25", Cell(dgvGrid, 0, "nClosePrice"));
                Assert.Equal("2.50", Cell(dgvGrid, 0, "PercentChange"));   // (82000.25 - 80000) / 80000
                Assert.Equal("NSE", Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_SEXCHANGE_SYMBOL));
                Assert.Equal("INFY", Cell(dgvGrid, 1, "sSymbol"));
                Assert.Equal("Day High At 1530.50", Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_SMESSAGE));
                Assert.Equal("1530.50", Cell(dgvGrid, 1, "nClosePrice"));
                Assert.Equal("2.03", Cell(dgvGrid, 1, "PercentChange"));   // (1530.50 - 1500) / 1500
                Assert.Equal("2500", Cell(dgvGrid, 1, "Volume"));

                // A day's high that also tops the month's and the week's: the text after the last "/" is shown.
                Assert.Equal(0, objForm.ProcessMessage(InfyEvent(37, "Month High / Week High / 1531.00")));
                Assert.Equal("At 1531.00", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SMESSAGE));
            }
        }
    }
}
