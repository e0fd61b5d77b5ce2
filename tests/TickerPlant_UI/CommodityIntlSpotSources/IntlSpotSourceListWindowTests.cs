/*
 * Drives the international spot source list window with a two-entry contributor map and a stub on
 * its request event, which records each request and answers with a canned data set. The stub's
 * reply depends on the filter the window sent, so a request for all sources and a request for one
 * contributor can be told apart by the rows that come back. The test reads private controls by
 * name through FormFields, selects a source and calls the Apply handler directly, then checks the
 * second request's filter and the grid's contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The international spot source list (opened by a double-click on a row of the international spot market report,
    // CFrmMarketReport, with the row's description, its exchange symbol and the contributor master, keys
    // "segment|instrument|contributor" to source names): it lists the sources, asks the data web service for the
    // symbol's prices from all of them, then from the one the user picks, and shows the rows.
    public class IntlSpotSourceListWindowTests
    {
        /// <summary>
        /// Sets the static colours and fonts on CUIFunctions before the form is built; being
        /// static, they stay set for every later test in the same process.
        /// </summary>
        private static void SetDefaultVisualSettings()
        {
            // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences).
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

        /// <summary>
        /// Builds the stubbed reply as one table with the source column and a bid column. A filter
        /// containing '|1175=22|' (Zurich's key, as in the later request) gets only the Zurich row,
        /// and any other filter gets both rows. So the all-sources filter yields LBMA then Zurich,
        /// which is why the first grid count is 2.
        /// </summary>
        private static DataSet Reply(string f_strFilter)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            objRows.Columns.Add(frmUIBase.TERMINAL_COLUMN_SSOURCE);
            objRows.Columns.Add("nBid");
            if (!f_strFilter.Contains("|1175=22|"))
                objRows.Rows.Add("LBMA", "2401.50");
            objRows.Rows.Add("Zurich", "2402.10");
            return objReply;
        }

        [Fact]
        public void AsksForTheSymbolFromAllSourcesThenFromTheChosenOne()
        {
            SetDefaultVisualSettings();
            // Keys are 'segment|instrument|contributor'; the test expects the combo to list the
            // values after its leading ALL entry.
            Hashtable objSources = new Hashtable();
            objSources["13|21|7"] = "LBMA";
            objSources["13|22|8"] = "Zurich";
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmIntlSpotSourceList objForm = new CFrmIntlSpotSourceList("Gold London AM Fix", "GOLD LONDON", objSources))
            {
                // Assigning the ref parameter is how the reply reaches the window; the checks
                // after Apply run without pumping, so here the request and the grid update finish
                // within that call.
                objForm.m_objEventProcessRequest += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                };
                objForm.Show();
                // Lets the form load and handle posted messages, so the first, all-sources request
                // has been made before the checks.
                Pump(200);
                global::FennoRel.TickerPlantPagingDataGridView dgvGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbSource = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSource");

                Assert.Equal("Gold London AM Fix", FormFields.Get<Label>(objForm, "m_LabelSymbolName").Text);
                Assert.Equal(new object[] { "ALL", "LBMA", "Zurich" }, new[] { cmbSource.Items[0], cmbSource.Items[1], cmbSource.Items[2] });
                Assert.Single(objRequests);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INTLSPOT_MARKET_REPORT_DETAIL, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 13, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                // With ALL selected, only the symbol passed to the constructor fills the first
                // field and the three contributor fields are -1.
                Assert.Equal("|1173=GOLD LONDON|1174=-1|1175=-1|1176=-1|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal(2, dgvGrid.TPDataSource.Rows.Count);

                // Zurich: asked for by its contributor key.
                cmbSource.SelectedIndex = 2;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                // Index 2 is Zurich; its key '13|22|8' is spread over the three fields in order,
                // giving 1174=13, 1175=22, 1176=8.
                Assert.Equal("|1173=GOLD LONDON|1174=13|1175=22|1176=8|", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                Assert.Equal(new object[] { "Zurich", "2402.10" }, dgvGrid.TPDataSource.Rows[0].ItemArray);
                // Shown under the window's built-in columns.
                Assert.Equal("2402.10", Convert.ToString(dgvGrid.m_dgvGridView.Rows[0].Cells["nBid"].Value));
                // For this filter the stub returned only Zurich, so the grid replaced its earlier
                // two rows rather than adding to them.
                Assert.Equal(1, dgvGrid.TPDataSource.Rows.Count);
            }
        }
    }
}
