using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The Markets menu's windows as a user uses them, logged on as full with the example feed and the shipped masters
    // (FeedTests.LogOnWithTheExampleFeed); menus are clicked, and the dialogs they open answered, as a user does.
    public class MarketsMenuTests
    {
        private const string GOLD_NEAR_KEY = "2|1|234230|1|1801353600|0|XX";

        // Clicks the menu item; the modal dialog that it opens is answered by f_objAnswer, from a timer.
        private static void Click(Form f_objApp, string f_strMenuItem, Action<Form> f_objAnswer)
        {
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                objTimer.Tick += (s, e) =>
                {
                    Form objDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name != "MessageBoxForm");
                    if (objDialog != null)
                    {
                        objTimer.Stop();
                        f_objAnswer(objDialog);
                    }
                };
                objTimer.Start();
                FormFields.Get<ToolStripMenuItem>(f_objApp, f_strMenuItem).PerformClick();
            }
        }

        private static string LTP(CfrmMarketWatch f_objWatch, string f_strKey)
        {
            m_stSubitem[] arrCells = f_objWatch.m_objMarketPictureHashforOwnerDraw[f_strKey] as m_stSubitem[];
            return arrCells == null ? null : arrCells[f_objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS].text;
        }

        // Markets > My Portfolio > Predefined Market Watch, "#MCX FUT NEAR.M" applied: a market watch of that name opens
        // with the near month of the MCX futures master's GOLD, subscribed and showing the feed's touchline.
        [Fact]
        public void PredefinedMarketWatchOpensWithItsScrips()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                Click(objTerminal.App, "m_MenuItemFilteredPredefinedMarketWatch", objDialog =>
                {
                    FormFields.Get<ListBox>(objDialog, "m_ListBoxProfileName").SelectedItem = "#MCX FUT NEAR.M";
                    FormFields.Get<Button>(objDialog, "m_BtnApply").PerformClick();
                });
                CfrmMarketWatch objWatch = objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>().Single(f => f.Text == "#MCX FUT NEAR.M");
                FeedTests.WaitFor(() => LTP(objWatch, GOLD_NEAR_KEY) == "76123.00", 20000);
            }
        }
    }
}
