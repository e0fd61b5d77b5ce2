using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.EventTrackerEquityIndex
{
    // The equity index Market Eye (046: Markets > Market EYE > Equity/Index). On opening it lists the exchanges the
    // user may see and subscribes the first one; the configuration dialog's Apply asks the main program to have the
    // feed send the chosen events (SendEventBCastRequestEvnt: segment, instrument, event code) and each index event
    // the feed then sends (ProcessMessage) goes on top: the index, the event's text and price, the change on the
    // previous close.
    public class EventTrackerEquityIndexWindowTests
    {
        // What 046 sets at log-on: the visual defaults and the user's rights: NSE equity (4|1).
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
            st.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 4, InstrumentType = 1 };
            st.nNoOfRecord = 1;
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            objPrivileges.LoadUserPrivileges(st);
            Hashtable objHash = new Hashtable();
            objPrivileges.GetUserPrivileges(ref objHash);
            CUIFunctions.m_objUserPrivilegesHash = objHash;
        }

        // An NSE index event of NIFTY 50 at 03-Dec-2025 10:00 (seconds from 1980).
        private static CTickerPlantEventTrackerEquityIndex Nifty(int f_nSegment, int f_nCode, string f_strText, int f_nClose)
        {
            CTickerPlantEventTrackerEquityIndex objEvent = new CTickerPlantEventTrackerEquityIndex();
            objEvent.m_objTickerPlantMsgHeader.m_nSegmentId = (byte)f_nSegment;
            objEvent.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgCode = (ushort)f_nCode;
            objEvent.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223200;
            objEvent.m_nFTCode = 26000;
            Encoding.ASCII.GetBytes("NIFTY 50").CopyTo(objEvent.m_btIndexName, 0);
            objEvent.m_nCloseIndexValue = f_nClose;
            objEvent.m_nPreviousCloseIndexValue = 2500000;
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
        public void AsksForTheChosenEventsOfTheExchangeAndShowsThemNewestFirst()
        {
            LogOn();
            List<string> objRequests = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmEventTrackerEquityIndex objForm = new CFrmEventTrackerEquityIndex())
            {
                // As 046's menu handler wires it.
                objForm.SendEventBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => objRequests.Add(f_nSegment + "|" + f_nInstrument + "|" + f_nCode);
                objForm.SendEventDelBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => objRequests.Add("del " + f_nSegment + "|" + f_nInstrument + "|" + f_nCode);
                objForm.Show();
                Application.DoEvents();

                // The exchanges listed are those the rights allow; the first is chosen.
                ComboBox cboExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                Assert.Equal(1, cboExchange.Items.Count);
                Assert.Equal("NSE", cboExchange.Text);

                // The user ticks day highs in the configuration dialog: the day's and the 52 weeks' high events.
                objRequests.Clear();
                CEventTrackerConfig objConfig = new CEventTrackerConfig();
                objConfig.m_bDayHigh = true;
                FormFields.Call(objForm, "l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig", objConfig, new ArrayList());
                Assert.Equal(new[] { "4|1|21", "4|1|23" }, objRequests.ToArray());

                Assert.Equal(0, objForm.ProcessMessage(Nifty(4, 21, "Day High At 25250.50", 2525050)));
                // The 52-week high event carries the lower highs after '/': with only day highs chosen the text is cut,
                // and the price shown is the one in the text.
                Assert.Equal(0, objForm.ProcessMessage(Nifty(4, 23, "52 Week High / 25400.00", 2530000)));
                // An event never asked for (day low) and one of another exchange (BSE) are not shown.
                Assert.Equal(0, objForm.ProcessMessage(Nifty(4, 22, "Day Low At 24900.00", 2490000)));
                Assert.Equal(0, objForm.ProcessMessage(Nifty(3, 21, "Day High At 25250.50", 2525050)));

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("NSE", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SEXCHANGE_SYMBOL));
                Assert.Equal("NIFTY 50", Cell(dgvGrid, 0, "sIndexName"));
                Assert.Equal("At 25400.00", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SMESSAGE));
                Assert.Equal("25400.00", Cell(dgvGrid, 0, "nClosePrice"));
                Assert.Equal("1.60", Cell(dgvGrid, 0, "PercentChange"));   // (25400 - 25000) / 25000
                Assert.Equal("Day High At 25250.50", Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_SMESSAGE));
                Assert.Equal("25250.50", Cell(dgvGrid, 1, "nClosePrice"));
                Assert.Equal("1.00", Cell(dgvGrid, 1, "PercentChange"));   // (25250.50 - 25000) / 25000

                // Closing gives the subscriptions back.
                objRequests.Clear();
                objForm.CFrmEventTrackerEquityIndex_FormClosing(null, null);
                Assert.Equal(new[] { "del 4|1|21", "del 4|1|23" }, objRequests.ToArray());
            }
        }

        // A full grid (100 events) with a price filter: an event below the filter's price is not shown, and no shown
        // event is dropped for it; one that passes goes on top and the oldest goes.
        [Fact]
        public void AFullGridKeepsItsRowsForAnEventThePriceFilterRejects()
        {
            LogOn();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmEventTrackerEquityIndex objForm = new CFrmEventTrackerEquityIndex())
            {
                objForm.SendEventBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => { };
                objForm.SendEventDelBCastRequestEvnt += (f_nSegment, f_nInstrument, f_nCode, f_nEvent) => { };
                objForm.Show();
                Application.DoEvents();
                CEventTrackerConfig objConfig = new CEventTrackerConfig();
                objConfig.m_bDayHigh = true;
                FormFields.Call(objForm, "l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig", objConfig, new ArrayList());
                // The configuration's LTP more than 25000.
                objForm.m_objEventTrackerConfiguration_m_EventConfApply(new CEventTrackerConfiguration { m_strVolume = "0", m_strLTPMoreThan = "25000.00", m_strLTPLessThan = "0.00" });

                Assert.Equal(0, objForm.ProcessMessage(Nifty(4, 21, "Day High At 25100.00", 2510000)));
                for (int nEvent = 1; nEvent < 100; nEvent++)
                    Assert.Equal(0, objForm.ProcessMessage(Nifty(4, 21, "Day High At 25250.50", 2525050)));
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(100, dgvGrid.Rows.Count);

                Assert.Equal(0, objForm.ProcessMessage(Nifty(4, 21, "Day High At 24900.00", 2490000)));
                Assert.Equal(100, dgvGrid.Rows.Count);
                Assert.Equal("25250.50", Cell(dgvGrid, 0, "nClosePrice"));
                Assert.Equal("25100.00", Cell(dgvGrid, 99, "nClosePrice"));

                Assert.Equal(0, objForm.ProcessMessage(Nifty(4, 21, "Day High At 25300.00", 2530000)));
                Assert.Equal(100, dgvGrid.Rows.Count);
                Assert.Equal("25300.00", Cell(dgvGrid, 0, "nClosePrice"));
                Assert.Equal("25250.50", Cell(dgvGrid, 99, "nClosePrice"));
            }
        }
    }
}
