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
    // The warehouse report details (opened from the daily warehouse report by a double click on a metal, with the
    // report's metals, the one clicked and the instrument type; the report hands its requests on to the data web
    // service): it lists the metal's grades and the warehouse locations from the LME masters 046 loads at log-on,
    // asks for the metal's stocks in all grades and locations, then for the location the user picks, and shows the
    // rows, a blank location's row left out and a zero figure as an empty cell. A metal with no grades is not asked for.
    public class CommodityWareHouseDetailsWindowTests
    {
        private static DataSet Master(string f_strTable, string[] f_arrColumns, params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objTable = objDataSet.Tables.Add(f_strTable);
            foreach (string strColumn in f_arrColumns)
                objTable.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objTable.Rows.Add(arrRow);
            return objDataSet;
        }

        private static DataSet Stocks()
        {
            DataSet objReply = Master("Rows", new[] { "sExchangeSymbol", "SLOCATION_DESCRIPTION", "SGRADE_DESCRIPTION", "NOPENING_STOCK", "N_NET_CHNG_C_WR" },
                new[] { "CU", "Liverpool", "Grade A", "152300", "-1250" },
                new[] { "CU", " ", "Grade A", "100", "5" },
                new[] { "CU", "Rotterdam", "Grade A", "98000", "0" });
            DataTable objStamps = objReply.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Rows.Add("1765467300");
            return objReply;
        }

        [Fact]
        public void AsksForTheMetalsStocksByLocationAndShowsThem()
        {
            WindowDriver.SetVisualDefaults();
            // The LME masters, as 046 loads them at log-on: grades by metal name, and the warehouse locations.
            Hashtable objGrades = new Hashtable();
            objGrades["COPPER"] = Master("GradeCodeMaster", new[] { "sGradeCode", "sMetalCode", "sGradeDesc", "CodeDesc" },
                new[] { "A", "CU", "Grade A", "Grade A-A" });
            CUIFunctions.SetLMEWareHouseGradeCode(objGrades);
            DataSet objLocations = Master("LocationCodeMaster", new[] { "sLocationCode", "sLocationDesc" },
                new[] { "LIV", "Liverpool" }, new[] { "ROT", "Rotterdam" });
            CUIFunctions.SetLMEWareHouseLocationMaster(ref objLocations);

            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityWareHouseDetails objForm = new CFrmCommodityWareHouseDetails(new ArrayList { "COPPER", "ZINC" }, "COPPER", "METAL"))
            {
                objForm.m_objEventProcessRequest += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objRequests.Add(f_stRequest);
                    f_objDataSet = Stocks();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count > 0 && dgvGrid.Rows.Count == 2);

                Assert.Equal(new object[] { "ALL", "Grade A-A" }, new[] { ((DataRowView)FormFields.Get<ComboBox>(objForm, "m_TPGradeComboBox").Items[0])["CodeDesc"], ((DataRowView)FormFields.Get<ComboBox>(objForm, "m_TPGradeComboBox").Items[1])["CodeDesc"] });
                ComboBox cmbLocation = FormFields.Get<ComboBox>(objForm, "m_TPLocationComboBox");
                Assert.Equal(3, cmbLocation.Items.Count);
                tagInfoFeedRequestStructure stFirst = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_WAREHOUSE_REPORT, stFirst.l_nMsgCode);
                Assert.Equal(new[] { 2, 1 }, new[] { stFirst.l_nSegmentId, stFirst.l_nInstrumentType });
                Assert.EndsWith("=CU|" + (int)FieldIndex.FIELD_LAST_UPDATE_TIME + "=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));
                Assert.Equal(new[] { "Liverpool", "152300", "-1250", "Rotterdam", "98000", "" },
                    new[] { Cell(dgvGrid, 0, "SLOCATION_DESCRIPTION"), Cell(dgvGrid, 0, "NOPENING_STOCK"), Cell(dgvGrid, 0, "N_NET_CHNG_C_WR"),
                            Cell(dgvGrid, 1, "SLOCATION_DESCRIPTION"), Cell(dgvGrid, 1, "NOPENING_STOCK"), Cell(dgvGrid, 1, "N_NET_CHNG_C_WR") });

                // One location: asked for by its code, from the start.
                int nAsked = objRequests.Count;
                cmbLocation.SelectedIndex = 2;
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.EndsWith("=CU|" + (int)DefaultSegmentInstrumentScrip.NTLTPFEED_SCRIP_NCDEX_LOCATION_CODE + "=ROT|" + (int)FieldIndex.FIELD_LAST_UPDATE_TIME + "=-1|",
                    Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));

                // A metal with no grades in the master: its lists and the grid are emptied, nothing is asked.
                nAsked = objRequests.Count;
                FormFields.Get<ComboBox>(objForm, "m_TPSymbolComboBox").SelectedItem = "ZINC";
                Pump(300);
                Assert.Equal(nAsked, objRequests.Count);
                Assert.Null(FormFields.Get<ComboBox>(objForm, "m_TPGradeComboBox").DataSource);
                Assert.Equal(0, dgvGrid.Rows.Count);
            }
        }
    }
}
