/*
 * Exercises the mandi spot market report through its web-service event, which each test stubs to
 * record the request and return one fixed row plus a timestamp table. The first test shows that
 * Apply checks the category before asking for anything. It then sets each combo directly through
 * Choose, applies, and checks the order of the filter's fields and the row that reaches the grid.
 * The second test sets a saved workspace string and the load flag before Show, so the request is
 * issued while the window loads, not from Apply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The mandi spot market report (046: COMDTY > Mandi Spot): the user narrows down category, commodity, variety,
    // state, mandi and source (the combos the general feed's mandi master fills; typed in here), Apply asks the data web
    // service for that mandi's prices and the window adds its row to the report.
    public class MandiSpotMarketReportWindowTests
    {
        /// <summary>
        /// Adds the value to the named combo and selects it as the last item, so that value is
        /// selected whatever else the list holds.
        /// </summary>
        private static void Choose(object f_objForm, string f_strCombo, string f_strValue)
        {
            ComboBox cmb = FormFields.Get<ComboBox>(f_objForm, f_strCombo);
            cmb.Items.Add(f_strValue);
            cmb.SelectedIndex = cmb.Items.Count - 1;
        }

        /// <summary>
        /// One row whose columns use the window's mandi column names, plus a Stamps table holding a
        /// single MaxTimeStamp value next to the rows.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            string[] arrColumns = { "Category", frmUIBase.TERMINAL_COLUMN_COMMODITY_NAME, "Variety", "State", frmUIBase.TERMINAL_COLUMN_MANDI_NAME,
                frmUIBase.TERMINAL_COLUMN_MANDI_SOURCE_NAME, "Date", "sDescription", frmUIBase.TERMINAL_COLUMN_MANDI_COMMENTS, "sSymbol",
                frmUIBase.TERMINAL_COLUMN_MANDI_MIN_PRICE, frmUIBase.TERMINAL_COLUMN_MANDI_MAX_PRICE, frmUIBase.TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE,
                frmUIBase.TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE, "Prev. Arrivals", "Price", "nClosePrice", "nOpenPrice", "nHighPrice", "nLowPrice",
                "Arrivals", "Units", "NetChange", frmUIBase.TERMINAL_COLUMN_MANDI_PERCENT_CHANGE };
            foreach (string strColumn in arrColumns)
                objRows.Columns.Add(strColumn);
            // The figures checked later are min 5400, max 5650 and Price 5525.
            objRows.Rows.Add("Pulses", "Chana", "Desi", "Rajasthan", "Bikaner", "AGMARK", "11-Dec-2026", "Chana Desi Bikaner", "", "CHANABKN",
                "5400", "5650", "5350", "5600", "120", "5525", "5500", "5450", "5650", "5400", "140", "Tonnes", "25", "0.45");
            DataTable objStamps = objReply.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Rows.Add("1481328000");
            return objReply;
        }

        [Fact]
        public void AsksForTheChosenMandiAndShowsItsPrices()
        {
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmMandiSpotMarketReport objForm = new CFrmMandiSpotMarketReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // The add is locked because the list is read from the test thread while
                    // PumpUntil waits for the window to finish its request.
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                Pump(200);
                // No category chosen: the user is told, and nothing is asked.
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    // With no category selected, Apply shows a message box, which
                    // MessageBoxCatcher records instead of blocking on; the pump lets it appear
                    // before the texts are read.
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    Pump(300);
                    Assert.Equal(new[] { "Please select a Category." }, objCatcher.Texts.ToArray());
                }
                Assert.Empty(objRequests);

                // Category and state get an 'All' item ahead of the chosen value; Choose still
                // selects the value, as the last item.
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxCategory").Items.Add("All");
                Choose(objForm, "m_ComboBoxCategory", "Pulses");
                Choose(objForm, "m_ComboBoxCommodity", "Chana");
                Choose(objForm, "m_ComboBoxVariety", "Desi");
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxState").Items.Add("All");
                Choose(objForm, "m_ComboBoxState", "Rajasthan");
                Choose(objForm, "m_ComboBoxMandi", "Bikaner");
                Choose(objForm, "m_ComboBoxMandiSource", "AGMARK");
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Waits until the grid is bound to a DataTable holding the one returned row.
                PumpUntil(() => dgvGrid.DataSource is DataTable && ((DataTable)dgvGrid.DataSource).Rows.Count == 1);

                Assert.Single(objRequests);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MANDI_REPORT, objRequests[0].l_nMsgCode);
                string strFilter = Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria);
                // The filter ends with each selection quoted, in the order category, commodity,
                // variety, state, mandi, source; only this tail is asserted.
                Assert.EndsWith("='Pulses'|" + ((int)ETickerFields.TF_COMMODITYTYPE) + "='Chana'|" + ((int)ETickerFields.TF_GOODCODE) + "='Desi'|"
                    + ((int)ETickerFields.TF_CENTERCODE) + "='Rajasthan'|" + ((int)ETickerFields.TF_SUBCENTERCODE) + "='Bikaner'|"
                    + ((int)ETickerFields.TF_SUBCENTERSOURCECODE) + "='AGMARK'|", strFilter);
                DataTable dtShown = (DataTable)dgvGrid.DataSource;
                // Reads the bound table, not the grid cells, to check that the mandi, source and
                // price figures arrive unchanged.
                Assert.Equal(new[] { "Bikaner", "AGMARK", "5400", "5650", "5525" },
                    new[] { Convert.ToString(dtShown.Rows[0][frmUIBase.TERMINAL_COLUMN_MANDI_NAME]), Convert.ToString(dtShown.Rows[0][frmUIBase.TERMINAL_COLUMN_MANDI_SOURCE_NAME]),
                        Convert.ToString(dtShown.Rows[0][frmUIBase.TERMINAL_COLUMN_MANDI_MIN_PRICE]), Convert.ToString(dtShown.Rows[0][frmUIBase.TERMINAL_COLUMN_MANDI_MAX_PRICE]),
                        Convert.ToString(dtShown.Rows[0]["Price"]) });
                // Shown under the window's built-in columns.
                Assert.Equal("Bikaner", Convert.ToString(dgvGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_MANDI_NAME].Value));
            }
        }

        // A workspace saved with one mandi row (the layout string the window writes: fields in quotes, the source with its
        // closing quote only) asks at load for that row with each list quoted, the source as Apply sends it.
        [Fact]
        public void WorkspaceLoadAsksForTheSavedMandiSourceQuoted()
        {
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmMandiSpotMarketReport objForm = new CFrmMandiSpotMarketReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                // Both the flag and the saved string are set before Show, because the workspace
                // request is made as the window is shown.
                objForm.CheckWorkSpaceLoad = true;
                objForm.m_strWorkspace = "~|1129=2|10048='Pulses'|10049='Chana'|10050='Desi'|10051='Rajasthan'|10052='Bikaner'|10053=AGMARK'|~";
                objForm.Show();
                PumpUntil(() => objRequests.Count >= 1);
                // The saved source 'AGMARK' with only a closing quote is sent as 'AGMARK' with
                // both quotes, like the other fields, and the ~ markers around the saved string
                // are not part of the filter.
                Assert.Equal("|1129=2|10048='Pulses'|10049='Chana'|10050='Desi'|10051='Rajasthan'|10052='Bikaner'|10053='AGMARK'|",
                    Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
            }
        }
    }
}
