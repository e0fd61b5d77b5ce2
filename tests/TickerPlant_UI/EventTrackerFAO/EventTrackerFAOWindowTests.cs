using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.EventTrackerFAO
{
    // The F&O Market Eye (046: Markets > Market EYE > FO). The user ticks exchanges and the events to watch (the
    // configuration dialog's Apply); the window asks the main program to have the feed send those events
    // (SendEventBCastRequestEvnt: segment, instrument, event code) and shows each event the feed then sends
    // (ProcessMessage), newest first: the contract, the event's text and price, the change on the previous close.
    public class EventTrackerFAOWindowTests
    {
        // What 046 sets at log-on: the visual defaults (the preferences hold none) and the user's rights: NSE F&O.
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
            tagInfoFeedUserPrivilageResponseInfo st = new tagInfoFeedUserPrivilageResponseInfo();
            st.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            st.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 4, InstrumentType = 2 };
            st.nNoOfRecord = 1;
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            objPrivileges.LoadUserPrivileges(st);
            Hashtable objHash = new Hashtable();
            objPrivileges.GetUserPrivileges(ref objHash);
            CUIFunctions.m_objUserPrivilegesHash = objHash;
        }

        // An NSE F&O event of NIFTY's December future, at 03-Dec-2025 10:00 (seconds from 1980).
        private static CTickerPlantEventTrackerFAO NiftyEvent(int f_nCode, string f_strText, int f_nClose)
        {
            CTickerPlantEventTrackerFAO objEvent = new CTickerPlantEventTrackerFAO();
            objEvent.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objEvent.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgCode = (ushort)f_nCode;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223200;
            objEvent.m_nFTCode = 35001;
            Encoding.ASCII.GetBytes("NIFTY").CopyTo(objEvent.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("FUTIDX").CopyTo(objEvent.m_btInstrument, 0);
            Encoding.ASCII.GetBytes("XX").CopyTo(objEvent.m_btOptionType, 0);
            objEvent.m_nExpiryDate = 1451520000;   // 30-Dec-2025
            objEvent.m_nClosePrice = f_nClose;
            objEvent.m_nPreviousClosePrice = 1800000;
            objEvent.m_nCurrentVolume = 1500;
            Encoding.ASCII.GetBytes(f_strText).CopyTo(objEvent.l_btMessage, 0);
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
        public void AsksForTheChosenEventsAndShowsThemNewestFirst()
        {
            LogOn();
            List<string> objRequests = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmEventTrackerFAO objForm = new CFrmEventTrackerFAO())
            {
                // As 046's menu handler wires it.
                objForm.SendEventBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => objRequests.Add(f_nSegment + "|" + f_nInstrument + "|" + f_nCode);
                objForm.SendEventDelBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => objRequests.Add("del " + f_nSegment + "|" + f_nInstrument + "|" + f_nCode);
                objForm.GetEventExpiryListForNearNextFar += (f_strSymbol, f_nSegment, f_nExpiry) => 1;
                objForm.Show();
                Application.DoEvents();

                // No exchange ticked: refused.
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Please select Exchange(s)." }, objBoxes.Texts.ToArray());

                // The user ticks NSE (the only exchange the rights allow) and, in the configuration dialog, day highs.
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                CheckedListBox lstExchange = FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox");
                Assert.Equal(1, lstExchange.Items.Count);
                lstExchange.SelectedIndex = 0;
                cboExchange.SetItemChecked(0, true);
                CEventTrackerConfig objConfig = new CEventTrackerConfig();
                objConfig.m_bDayHigh = true;
                FormFields.Call(objForm, "l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig", objConfig, new ArrayList());
                // Day highs come as the day's, the week's, the month's and the 52 weeks' high events.
                Assert.Equal(new[] { "4|2|17", "4|2|54", "4|2|56", "4|2|50" }, objRequests.ToArray());

                Assert.Equal(0, objForm.ProcessMessage(NiftyEvent(17, "Day High At 18250.50", 1825050)));
                // The 52-week high event carries the lower highs after '/': with only day highs chosen the text is cut.
                Assert.Equal(0, objForm.ProcessMessage(NiftyEvent(50, "52 Week High / 18400.00", 1840000)));
                // An event never asked for (MCX) is not shown.
                CTickerPlantEventTrackerFAO objMcx = NiftyEvent(17, "Day High At 61000", 6100000);
                objMcx.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                objMcx.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                Assert.Equal(0, objForm.ProcessMessage(objMcx));

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("NIFTY 30DEC2025", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("At 18400.00", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SMESSAGE));
                Assert.Equal("18400.00", Cell(dgvGrid, 0, "nClosePrice"));
                Assert.Equal("2.22", Cell(dgvGrid, 0, "PercentChange"));   // (18400 - 18000) / 18000
                Assert.Equal("NSE", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SEXCHANGE_SYMBOL));
                Assert.Equal("Day High At 18250.50", Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_SMESSAGE));
                Assert.Equal("18250.50", Cell(dgvGrid, 1, "nClosePrice"));
                Assert.Equal("1.39", Cell(dgvGrid, 1, "PercentChange"));   // (18250.50 - 18000) / 18000
            }
        }
    }
}
