/*
 * Fills the alerts window from a hashtable of two alerts keyed by their reference keys and checks
 * the rows it lists. It then runs the Delete and Modify click handlers directly and records what
 * the window raises through its remove and process events. Delete is tried first with no row
 * selected, then Modify and Delete with the first alert selected, so the last delete also shows
 * that the window drops the row it hands back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Alerts
{
    // The alerts window (046: Tools > Alerts > Show Alerts): lists the alerts the main program keeps, and hands back
    // the one the user deletes or modifies.
    public class AlertsWindowTests
    {
        /// <summary>
        /// Builds an alert from the parts the tests vary; the entity is fixed at LTP, which is why
        /// the condition column reads "LTP &gt; 1500" for the first alert.
        /// </summary>
        private static CAlertData Alert(string f_strRefKey, string f_strSymbol, string f_strOperator, string f_strValue, bool f_bActive)
        {
            CAlertData objAlert = new CAlertData();
            objAlert.m_strRefKey = f_strRefKey;
            objAlert.m_strSymbolInfo = f_strSymbol;
            objAlert.m_strEntity = "LTP";
            objAlert.m_strOperator = f_strOperator;
            objAlert.m_strValue = f_strValue;
            objAlert.m_strMessage = f_strSymbol + " crossed " + f_strValue;
            objAlert.m_bActive = f_bActive;
            objAlert.m_bContinous = false;
            objAlert.m_strPlacedTime = "11-12-2026 10:15";
            return objAlert;
        }

        [Fact]
        public void ListsTheAlertsAndHandsBackTheOneDeletedOrModified()
        {
            // Each hashtable key equals the alert's m_strRefKey, and the rows are later found by
            // that same key, e.g. Items["4:1:1594:EQ:1"].
            Hashtable objAlerts = new Hashtable();
            objAlerts["4:1:1594:EQ:1"] = Alert("4:1:1594:EQ:1", "NSE INFY", ">", "1500", true);
            objAlerts["4:1:11536:EQ:2"] = Alert("4:1:11536:EQ:2", "NSE TCS", "<", "3200", false);
            List<string> objRemoved = new List<string>();
            List<string> objModified = new List<string>();

            using (CFrmAlerts objForm = new CFrmAlerts(objAlerts))
            {
                // As 046's menu handler: the window, its events, then Show.
                objForm.m_eventRemoveAlertData += delegate (string f_strKey) { objRemoved.Add(f_strKey); };
                objForm.m_eventProcessAlerts += delegate (string f_strKeyInfo, string f_strKey) { objModified.Add(f_strKeyInfo + " " + f_strKey); };
                objForm.OnUIPictureChangeEvent += delegate (object f_objWindow) { };
                objForm.MDIChildrenZOrderChangeEvent += delegate (object f_objWindow) { };
                objForm.Show();
                Application.DoEvents();

                ListView objList = FormFields.Get<ListView>(objForm, "m_ListViewAlerts");
                Assert.Equal(2, objList.Items.Count);
                ListViewItem objInfy = objList.Items["4:1:1594:EQ:1"];
                Assert.Equal("NSE INFY", objInfy.Text);
                // SubItems[3] renders m_bActive as Yes or No: the INFY alert was made active, the
                // TCS one not.
                Assert.Equal("LTP > 1500", objInfy.SubItems[1].Text);
                Assert.Equal("Yes", objInfy.SubItems[3].Text);
                Assert.Equal("No", objList.Items["4:1:11536:EQ:2"].SubItems[3].Text);

                // Delete with nothing selected hands nothing back.
                FormFields.Call(objForm, "m_BtnDelete_Click", objForm, EventArgs.Empty);
                Assert.Empty(objRemoved);

                // Modify hands back the scrip's key (the reference key less its last three parts) with the full key.
                objInfy.Selected = true;
                FormFields.Call(objForm, "m_BtnModify_Click", objForm, EventArgs.Empty);
                // The key 4:1:1594:EQ:1 splits on colons into five parts; dropping the last three
                // leaves 4:1, which the handler above joins to the full key with a space.
                Assert.Equal(new[] { "4:1 4:1:1594:EQ:1" }, objModified);

                // INFY is still selected, so Delete now hands back its key and the list keeps only
                // TCS, which moves to index 0.
                FormFields.Call(objForm, "m_BtnDelete_Click", objForm, EventArgs.Empty);
                Assert.Equal(new[] { "4:1:1594:EQ:1" }, objRemoved);
                Assert.Equal(1, objList.Items.Count);
                Assert.Equal("NSE TCS", objList.Items[0].Text);
            }
        }
    }
}
