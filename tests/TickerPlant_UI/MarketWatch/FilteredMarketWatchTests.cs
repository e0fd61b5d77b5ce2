using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.MarketWatch
{
    // The profile chooser of the market watch (046: Markets > My Portfolio > Predefined Market Watch): it lists the
    // exchanges' indices the main program hands it ('#' name, then .B for BSE and .N for NSE; the list is sorted) and
    // opens the one chosen, asking for a choice when there is none.
    public class FilteredMarketWatchTests
    {
        [Fact]
        public void ListsTheIndicesAsProfilesAndOpensTheOneChosen()
        {
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("fmw03\0\0\0");
            List<string> objOpened = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmFilteredMarketWatch objForm = new CFrmFilteredMarketWatch(stLogOn, "Predefined Market Watch"))
            {
                // As 046 wires it: the index names from its masters, and the profile to open.
                objForm.m_eventGetGarnoTecNames += delegate (ArrayList f_objNames) { f_objNames.Add("SENSEX"); f_objNames.Add("BANKEX"); };
                objForm.m_eventGetNSEIndexNames += delegate (ArrayList f_objNames) { f_objNames.Add("NIFTY 50"); };
                objForm.m_eventFilteredProfileProcess += delegate (string f_strProfile, EventArgs e, string f_strViewType) { objOpened.Add(f_strProfile + "|" + f_strViewType); };
                objForm.Show();
                Application.DoEvents();

                ListBox lstProfiles = FormFields.Get<ListBox>(objForm, "m_ListBoxProfileName");
                Assert.Equal(new[] { "#BANKEX.B", "#NIFTY 50.N", "#SENSEX.B" }, new List<object>(lstProfiles.Items.Cast<object>()).ConvertAll(o => (string)o).ToArray());
                Assert.Equal("Predefined Market Watch Profile", objForm.Text);

                // OK with nothing chosen: the window asks for a profile and opens none.
                lstProfiles.SelectedIndex = -1;
                FormFields.Call(objForm, "m_BtnOK_Click", null, EventArgs.Empty);
                Assert.Contains("Please Select Profile", objBoxes.Texts);
                Assert.Empty(objOpened);

                lstProfiles.SelectedItem = "#NIFTY 50.N";
                FormFields.Call(objForm, "m_BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "#NIFTY 50.N|Predefined Market Watch" }, objOpened.ToArray());
            }
        }
    }

    internal static class ListBoxItemsExtensions
    {
        public static IEnumerable<T> Cast<T>(this ListBox.ObjectCollection f_objItems)
        {
            foreach (object objItem in f_objItems)
            {
                yield return (T)objItem;
            }
        }
    }
}
