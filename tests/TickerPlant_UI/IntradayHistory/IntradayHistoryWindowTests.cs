/*
 * Drives the intraday history window end to end with its main-program events replaced by test
 * handlers. LogOn fills the static visual defaults, user id and privilege hash the window reads,
 * and WriteProfile puts a profile file where the window looks for it. Picking that profile in the
 * combo box raises the profile event, whose handler passes each key with a Lookup list to
 * ProcessProfileSearchInfo, and the grid fills from those lists. Export then raises the data event
 * once for all ticked rows, and the History tables it returns become worksheets in frmUIBase's
 * static workbook, found by name through Sheet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests.SolveLia.IntradayHistory
{
    // The intraday history window (046: Tools > IntraDay History). The user picks a market watch profile; the window
    // hands its entries to the main program (m_objEventGetProfileData), which looks each scrip up and hands it back
    // (ProcessProfileSearchInfo: segment, instrument, key, the scrip records). The user ticks rows, picks a delay and
    // exports: the window asks the data web service for the ticked instruments' history of the feed's last update day
    // and writes each instrument's table to its own Excel sheet.
    public class IntradayHistoryWindowTests
    {
        /// <summary>
        /// Both the user id sent at log-on and the profile folder name are built from this, so the
        /// two stay in step.
        /// </summary>
        private const string USER = "IHTESTS";
        private const int LAST_UPDATE = 1449223200;   // seconds from 1980: 03-Dec-2025 10:00

        // What 046 sets at log-on: the visual defaults (when the preferences hold none), the user, the export right.
        private static void LogOn()
        {
            // These statics are set before any window is built so the grid colours and fonts have
            // values when the preferences hold none.
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            // The id field is 16 bytes; the ASCII name is copied to its start and the remaining
            // bytes stay zero.
            stLogOn.UserId = new byte[16];
            Encoding.ASCII.GetBytes(USER).CopyTo(stLogOn.UserId, 0);
            CUIFunctions.SetPrivileges(stLogOn);
            tagInfoFeedUserPrivilageResponseInfo st = new tagInfoFeedUserPrivilageResponseInfo();
            // The array has 500 slots but only the first is filled, and nNoOfRecord = 1 limits the
            // load to that entry.
            st.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            st.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 19, InstrumentType = 21 };
            st.nNoOfRecord = 1;
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            objPrivileges.LoadUserPrivileges(st);
            Hashtable objHash = new Hashtable();
            // The privilege hash is built from the loaded record and stored statically, where the
            // window can reach it.
            objPrivileges.GetUserPrivileges(ref objHash);
            CUIFunctions.m_objUserPrivilegesHash = objHash;
        }

        // A market watch profile as the market watch saves it: <Name><DATA>key</DATA>...</Name>, in the folder the
        // window reads (startup\user\Portfolio\Market Watch; under Mono one name holding the backslashes).
        private static void WriteProfile(string f_strName, params string[] f_arrKeys)
        {
            // Every profile goes under the user's folder, so it must be written after USER is
            // fixed and before the window lists profiles.
            string strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + USER + @"\Portfolio\Market Watch";
            Directory.CreateDirectory(strFolder);
            StringBuilder objXml = new StringBuilder("<" + f_strName + ">");
            foreach (string strKey in f_arrKeys)
                objXml.Append("<DATA>" + strKey + "</DATA>");
            // The profile name is both the file name (with .pf) and the root XML element, so it
            // must be a valid element name, as "Majors" and "Palm" are.
            File.WriteAllText(strFolder + "\\" + f_strName + ".pf", objXml.Append("</" + f_strName + ">").ToString());
        }

        // What 046 looks each key up to: BSE 500325 RELIANCE, and CME contracts of EUR/USD (one expired a month before
        // the last update, one expiring in March).
        private static CLINKLIST Lookup(string f_strKey)
        {
            CLINKLIST objList = new CLINKLIST();
            // Only keys starting "3|" get the BSE scrip; every other key, such as "49|1|1|6EH6",
            // gets the two CME contracts.
            if (f_strKey.StartsWith("3|"))
            {
                TickerPlant_BSE.CTickerPlantBSEEQScripInfo objBse = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                objBse.m_objTickerPlantBSEEQScripDetail.m_nFTCode = 500325;
                Encoding.ASCII.GetBytes("RELIANCE").CopyTo(objBse.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0);
                Encoding.ASCII.GetBytes("A").CopyTo(objBse.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0);
                objList.AddNode(objBse);
            }
            else
            {
                // With LAST_UPDATE as the base, -30 gives FT code 6970 expiring 30 days before it
                // and 100 gives FT code 7100 expiring 100 days after it; both share one display
                // symbol.
                foreach (int nDays in new[] { -30, 100 })
                {
                    TickerPlant_CME.CTickerPlantCMEScripInfo objCme = new TickerPlant_CME.CTickerPlantCMEScripInfo();
                    objCme.m_objTickerPlantCMEScripDetail.m_nFTCode = 7000 + nDays;
                    objCme.m_objTickerPlantCMEScripDetail.m_nExpiryDate = LAST_UPDATE + nDays * 86400;
                    // 11250 with multiplier 4 is 1.1250, the strike the grid is expected to show.
                    objCme.m_objTickerPlantCMEScripDetail.m_nStrikePrice = 11250;
                    objCme.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier = 4;
                    Encoding.ASCII.GetBytes("CE").CopyTo(objCme.m_objTickerPlantCMEScripDetail.m_btOptionType, 0);
                    Encoding.ASCII.GetBytes("6EH6 C1125").CopyTo(objCme.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0);
                    objList.AddNode(objCme);
                }
            }
            return objList;
        }

        // One instrument's history as the service returns it: a table named after the instrument.
        private static DataTable History(string f_strName, string f_strExchange, params double[] f_arrLtp)
        {
            DataTable objTable = new DataTable(f_strName);
            foreach (string strColumn in new[] { "Exchange", "Time", "LTP", "NetChange", "Ask", "Bid", "Open", "High", "Low", "Close", "nPriceMultiplier", "nMsgTimeStamp" })
                objTable.Columns.Add(strColumn);
            // Row i gets time "10:0" + i and the same price in every price column, so the LTP
            // column holds exactly the values passed in.
            for (int i = 0; i < f_arrLtp.Length; i++)
            {
                // Invariant culture keeps the decimal point whatever the machine's culture is.
                string strLtp = f_arrLtp[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                objTable.Rows.Add(f_strExchange, "10:0" + i, strLtp, "0", strLtp, strLtp, strLtp, strLtp, strLtp, strLtp, "4", "0");
            }
            return objTable;
        }

        private static Excel.Worksheet Sheet(string f_strName)
        {
            // Searches the workbook the export fills; null means no sheet of that name was
            // written.
            foreach (Excel.Worksheet objSheet in frmUIBase.m_objWorkbook.Worksheets)
                if (objSheet.Name == f_strName)
                    return objSheet;
            return null;
        }

        [Fact]
        public void ExportsEachTickedInstrumentsHistoryToItsOwnSheet()
        {
            LogOn();
            WriteProfile("Majors", "3|1|1|500325", "49|1|1|6EH6");
            // objFilters records each request's filter text, and objAsked records the keys the
            // window handed to the look-up, in order.
            List<string> objFilters = new List<string>();
            List<string> objAsked = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmIntradayHistory objForm = new CFrmIntradayHistory())
            {
                // As 046's menu handler: the profile look-up, the feed's last update time, then Show.
                objForm.m_objEventGetProfileData += delegate (ArrayList f_objKeys, CFrmIntradayHistory f_objWindow, ref ArrayList f_objPrivileged)
                {
                    foreach (string strKey in f_objKeys)
                    {
                        objAsked.Add(strKey);
                        // The first part of the key is passed as the segment and the second as the
                        // instrument type, with the whole key and its look-up list.
                        string[] arrKey = strKey.Split('|');
                        f_objWindow.ProcessProfileSearchInfo(Convert.ToInt32(arrKey[0]), Convert.ToInt32(arrKey[1]), strKey, Lookup(strKey));
                        // The key goes back through the ref list the window reads after the event
                        // returns.
                        f_objPrivileged.Add(strKey);
                    }
                };
                // The request's dates and the grid's expiry check are both relative to this time
                // stamp.
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = LAST_UPDATE; };
                objForm.m_eventEnableIntraDayHistoryToolStrip += delegate { };
                // The handler returns the same two tables whatever was asked, named as the sheets
                // looked up after the export.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = new DataSet();
                    f_objDataSet.Tables.Add(History("BSE RELIANCE", "BSE", 2450.5, 2451.25));
                    f_objDataSet.Tables.Add(History("CME 6EH6 C1125", "CME", 1.123456, 1.12));
                };
                // DoEvents lets the load work queued by Show run before the test touches the grid.
                objForm.Show();
                Application.DoEvents();

                ComboBox cboProfile = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSelectProfile");
                // Selecting the item loads it by name, so it must match the profile written above.
                cboProfile.Items.Add("Majors");
                cboProfile.SelectedItem = "Majors";

                // The grid lists RELIANCE and the CME contract not yet expired, with its strike 1.1250.
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(new[] { "3|1|1|500325", "49|1|1|6EH6" }, objAsked.ToArray());
                // The CME look-up gave two contracts, but only the one expiring after the last
                // update is listed.
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("RELIANCE", Convert.ToString(dgvGrid.Rows[0].Cells["Symbol Info"].Value));
                Assert.Equal("EQUITY", Convert.ToString(dgvGrid.Rows[0].Cells["Instrument"].Value));
                Assert.Equal("CME", Convert.ToString(dgvGrid.Rows[1].Cells["Exchange"].Value));
                Assert.Equal("6EH6 C1125", Convert.ToString(dgvGrid.Rows[1].Cells["Symbol Info"].Value));
                Assert.Equal("CUR-FAO", Convert.ToString(dgvGrid.Rows[1].Cells["Instrument"].Value));
                Assert.Equal("13 MAR 2026", Convert.ToString(dgvGrid.Rows[1].Cells["ExpiryDate"].Value));
                // 11250 at multiplier 4 gives 1.1250, shown here with six decimal places.
                Assert.Equal("1.125000", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE].Value));
                Assert.Equal("CE", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_SOPTION_TYPE_STRING].Value));

                // Both ticked, the CME one left at no delay ("-"): refused before anything is asked. (The cells are
                // given the texts the user picks; Mono's grid shows a null cell as "", not as the column's "-".)
                DataGridViewColumn colSelect = FormFields.Get<DataGridViewColumn>(objForm, "m_ColumnSelect");
                DataGridViewColumn colDelay = FormFields.Get<DataGridViewColumn>(objForm, "m_ColumnDelay");
                DataGridViewColumn colSort = FormFields.Get<DataGridViewColumn>(objForm, "m_ColumnSort");
                // Both rows are ticked; row 1's delay is "-", which makes the first export fail.
                dgvGrid.Rows[0].Cells[colSelect.Index].Value = true;
                dgvGrid.Rows[1].Cells[colSelect.Index].Value = true;
                dgvGrid.Rows[0].Cells[colDelay.Index].Value = "5";
                dgvGrid.Rows[1].Cells[colDelay.Index].Value = "-";
                dgvGrid.Rows[0].Cells[colSort.Index].Value = "ASC";
                dgvGrid.Rows[1].Cells[colSort.Index].Value = "DESC";
                // The refusal comes before the data event is raised, which is why no filter has
                // been recorded.
                WindowDriver.Click(objForm, "m_ButtonExport");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Please Select Delay" }, objBoxes.Texts.ToArray());
                Assert.Empty(objFilters);

                // With a real delay on every ticked row, one click sends a single request covering
                // both instruments.
                dgvGrid.Rows[1].Cells[colDelay.Index].Value = "15";
                WindowDriver.Click(objForm, "m_ButtonExport");
                Assert.Single(objFilters);
                // Each ticked row adds a block numbered 1 and 2 in turn, holding its segment,
                // instrument, key (pipes turned to commas), delay and sort as set in the grid.
                Assert.Equal("|1070=2|1065=Dec-03-2025|1066=Dec-03-2025"
                    + "|1077=1|1073=3|1074=1|1076=3,1,1,500325|1071=5|1069=ASC"
                    + "|1077=2|1073=49|1074=1|1076=49,1,1,6EH6|1071=15|1069=DESC|", objFilters[0]);

                // One sheet an instrument, headed by its columns (less the time stamp and multiplier); CME's prices at
                // its multiplier's 4 places.
                Excel.Worksheet objBse = Sheet("BSE RELIANCE");
                Excel.Worksheet objCme = Sheet("CME 6EH6 C1125");
                Assert.NotNull(objBse);
                Assert.NotNull(objCme);
                // Row 3 holds the headers; column 3 is LTP because Exchange and Time come first
                // and the dropped columns were last.
                Assert.Equal("LTP", Convert.ToString(objCme.Cells[3, 3].Value2));
                // Row 5 is the second data row, and BSE's price is written as returned.
                Assert.Equal("2451.25", Convert.ToString(objBse.Cells[5, 3].Value2));
                // 1.123456 at 4 places rounds to 1.1235; the next row pads 1.12 to 1.1200.
                Assert.Equal("1.1235", Convert.ToString(objCme.Cells[4, 3].Value2));
                Assert.Equal("1.1200", Convert.ToString(objCme.Cells[5, 3].Value2));
                // The workbook is static, so it is closed without saving to leave no state for
                // other tests.
                frmUIBase.m_objWorkbook.Close(false, Type.Missing, Type.Missing);
            }
        }

        // A Bursa Malaysia commodity future listed after an option of the same commodity: its row shows no strike and no
        // option type, not the option's.
        [Fact]
        public void ListsAFutureAfterAnOptionWithoutTheOptionsStrike()
        {
            LogOn();
            WriteProfile("Palm", "50|1|1|FCPO");
            CLINKLIST objList = new CLINKLIST();
            // "C" builds the option (FT code 8001, strike 400000) and "XX" the future (FT code
            // 8002, strike 0), in that order.
            foreach (string strType in new[] { "C", "XX" })
            {
                TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo objScrip = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo();
                objScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode = strType == "C" ? 8001 : 8002;
                // Both expire 100 days after the last update, so neither is dropped as expired.
                objScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate = LAST_UPDATE + 100 * 86400;
                objScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice = strType == "C" ? 400000 : 0;
                objScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier = 2;
                Encoding.ASCII.GetBytes(strType).CopyTo(objScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0);
                // The description is what the grid shows as Symbol Info, as in "FCPO XX".
                Encoding.ASCII.GetBytes("FCPO " + strType).CopyTo(objScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0);
                objList.AddNode(objScrip);
            }
            using (CFrmIntradayHistory objForm = new CFrmIntradayHistory())
            {
                objForm.m_objEventGetProfileData += delegate (ArrayList f_objKeys, CFrmIntradayHistory f_objWindow, ref ArrayList f_objPrivileged)
                {
                    foreach (string strKey in f_objKeys)
                    {
                        // Every key gets segment 50 and the same two-scrip list.
                        f_objWindow.ProcessProfileSearchInfo(50, 1, strKey, objList);
                        f_objPrivileged.Add(strKey);
                    }
                };
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = LAST_UPDATE; };
                objForm.m_eventEnableIntraDayHistoryToolStrip += delegate { };
                objForm.Show();
                Application.DoEvents();

                ComboBox cboProfile = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSelectProfile");
                cboProfile.Items.Add("Palm");
                cboProfile.SelectedItem = "Palm";

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(2, dgvGrid.Rows.Count);
                // 400000 at multiplier 2 gives 4000, shown here with four places.
                Assert.Equal("4000.0000", Convert.ToString(dgvGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE].Value));
                Assert.Equal("C", Convert.ToString(dgvGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_SOPTION_TYPE_STRING].Value));
                Assert.Equal("FCPO XX", Convert.ToString(dgvGrid.Rows[1].Cells["Symbol Info"].Value));
                // The future's strike and option type cells are empty, not carried over from the
                // option listed before it.
                Assert.Equal("", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE].Value));
                Assert.Equal("", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_SOPTION_TYPE_STRING].Value));
            }
        }
    }
}
