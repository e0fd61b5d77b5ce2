/*
 * Opens the Market Watch settings dialog on a real watch window, checks that its buttons show the
 * watch's colours, then presses OK and checks the event count and the colours the dialog exposes.
 * A second dialog, opened after the watch's down tick colour is made equal to its up tick colour,
 * must show one message box and raise nothing. The Arbitrage Watch dialog gets the same OK round
 * trip on its own watch.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The Market Watch's Visual Settings (046 builds CFrmVisualSettings on the watch that asks,
    // f_objfrmMarketWatch_m_eventMarketWatchVisualSettingsProcess): it shows the watch's colours and hands them back on OK,
    // refusing the same colour for up and down ticks. CFrmVisualSettingsArbitrageWatch, for the Arbitrage Watch, takes
    // the same path and is checked in the same test.
    public class VisualSettingsTests
    {
        /// <summary>
        /// Builds watch properties with the given tick colours and fixed font, back, fore and even
        /// row colours, so the tests can tell the tick buttons apart from the rest.
        /// </summary>
        private static MarketWatchProperties Properties(Color f_stUp, Color f_stDown)
        {
            MarketWatchProperties stProperties = new MarketWatchProperties();
            stProperties.m_ObjFont = new Font("Tahoma", 8);
            stProperties.m_ObjBackColor = Color.Black;
            stProperties.m_ObjForeColor = Color.White;
            stProperties.m_ObjUpTickColor = f_stUp;
            stProperties.m_ObjDownTickColor = f_stDown;
            stProperties.m_objEvenRowColor = Color.Navy;
            return stProperties;
        }

        [Fact]
        public void ShowsTheWatchColoursHandsThemBackOnOkAndRefusesEqualTickColours()
        {
            // The user id is padded to eight bytes with zeros; the reader fills the column info
            // the watch is built from, using an empty profile name.
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("vs02\0\0\0\0");
            CColumnInfo objColumnInfo = new CColumnInfo();
            new CColumnProfileReader(stLogOn, "").GetColumnInfo("", ref objColumnInfo);
            CMarketWatchAttribute objAttribute = new CMarketWatchAttribute();
            objAttribute.ColumnProfileName = "";
            objAttribute.PortFolioName = "VS02";
            // objBoxes outlives both Market Watch dialogs, so its Texts gather the message boxes
            // of both.
            using (CfrmMarketWatch objWatch = new CfrmMarketWatch(objColumnInfo, objAttribute, 0, Properties(Color.Blue, Color.Red)))
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            {
                // The counter is shared by both dialogs, so a refused OK shows as the count
                // staying at 1.
                int nApplied = 0;
                using (CFrmVisualSettings objSettings = new CFrmVisualSettings(objWatch))
                {
                    objSettings.m_eventVisualSettingsProcess += () => nApplied++;
                    objSettings.Show();
                    Assert.Equal(Color.Black, FormFields.Get<Button>(objSettings, "m_BtnBackColor").BackColor);
                    Assert.Equal(Color.Blue, FormFields.Get<Button>(objSettings, "m_BtnUptick").BackColor);
                    Assert.Equal(Color.Red, FormFields.Get<Button>(objSettings, "m_BtnDownTick").BackColor);
                    Assert.Equal(Color.Navy, FormFields.Get<Button>(objSettings, "m_BtnEvenRow").BackColor);
                    FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
                    // One OK gives one event, and the properties then read back the colours the
                    // buttons showed.
                    Assert.Equal(1, nApplied);
                    Assert.Equal(Color.Black, objSettings.Backcolor);
                    Assert.Equal(Color.White, objSettings.Forecolor);
                    Assert.Equal(Color.Blue, objSettings.Uptick);
                    Assert.Equal(Color.Red, objSettings.DownTick);
                    Assert.Equal(Color.Navy, objSettings.EvenRow);
                }
                // No message box on the first OK, since Blue and Red differ.
                Assert.Empty(objBoxes.Texts);

                // Up and down ticks in one colour: the user is told, and nothing is handed on.
                objWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor = Color.Blue;
                // This dialog is built after the change, so it reads Blue for both tick colours.
                using (CFrmVisualSettings objSettings = new CFrmVisualSettings(objWatch))
                {
                    objSettings.m_eventVisualSettingsProcess += () => nApplied++;
                    objSettings.Show();
                    FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { "Uptick and Downtick Color is Same. Please Select Different Combination" }, objBoxes.Texts);
                // Still 1: the refused OK raised no event.
                Assert.Equal(1, nApplied);
            }

            CArbitrageWatchAttribute objArbitrage = new CArbitrageWatchAttribute();
            objArbitrage.PortFolioName = "";
            // The arbitrage watch is built with an empty column info and Green and Maroon ticks;
            // its dialog has its own event, used under its name as it stands.
            using (CfrmArbitrageWatch objWatch = new CfrmArbitrageWatch(new CColumnInfo(), objArbitrage, 0, Properties(Color.Green, Color.Maroon), 1))
            using (CFrmVisualSettingsArbitrageWatch objSettings = new CFrmVisualSettingsArbitrageWatch(objWatch))
            {
                int nApplied = 0;
                objSettings.m_eventVisualSettingsProcessArbtrageWatch += () => nApplied++;
                objSettings.Show();
                Assert.Equal(Color.Green, FormFields.Get<Button>(objSettings, "m_BtnUptick").BackColor);
                FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(1, nApplied);
                Assert.Equal(Color.Green, objSettings.Uptick);
                Assert.Equal(Color.Maroon, objSettings.DownTick);
                // Black comes from Properties, as for the Market Watch.
                Assert.Equal(Color.Black, objSettings.Backcolor);
            }
        }
    }
}
