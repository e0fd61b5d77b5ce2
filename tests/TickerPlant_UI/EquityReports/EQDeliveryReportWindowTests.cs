using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The delivery positions window (046: EQ > Delivery Positions): on opening it asks the data web service for the
    // daily "% Delivery Qty Vs Trd Qty" report within its typed limits and shows the scrips, the highest ratio first
    // (the window keeps the values as text, so the ratios here have the same number of digits).
    public class EQDeliveryReportWindowTests
    {
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { "nSegmentId", "nInstrumentType", "nFTCode", "sSeries", "cMarketType", "sCompany", "nDeliverableQty", "nTradedQty", "nDeliverableToTradedQty", "nDeliverableRatioVsPrevious", "nTradedQtyOverPrevious", "ScripCode" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("4", "1", "2885", "EQ", "N", "Reliance Industries", "1200", "10000", "12", "1.1", "0.9", "500325");
            objRows.Rows.Add("4", "1", "11536", "EQ", "N", "Tata Consultancy", "1800", "10000", "18", "1.4", "1.2", "532540");
            objRows.Rows.Add("4", "1", "1594", "EQ", "N", "Infosys", "1500", "10000", "15", "0.8", "1.0", "500209");
            return objReply;
        }

        [Fact]
        public void AsksForTheTypedLimitsAndShowsTheHighestDeliveryFirst()
        {
            LogOnWith(4, 1, 3, 1);   // NSE equity, BSE equity
            // The NSE indices 046 loads at start: NIFTY 50 is the report's first portfolio.
            DataSet objIndices = new DataSet();
            objIndices.Tables.Add("Index").Columns.Add("IndexName");
            objIndices.Tables[0].Columns.Add("FTCode", typeof(int));
            objIndices.Tables[0].Rows.Add("NIFTY 50", 26);
            objIndices.Tables[0].Rows.Add("NIFTY BANK", 23);
            CUIFunctions.SetNSEEQIndexMasterDataSet(objIndices);
            List<string> objFilters = new List<string>();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmEQDeliveryReport objForm = new CFrmEQDeliveryReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objRequests.Add(f_stRequest);
                    }
                    f_objDataSet = Reply();
                };
                objForm.m_eventApplyPorfolioProfile += delegate (CFrmEQDeliveryReport f_objForm, string f_strPortfolio, ref System.Collections.ArrayList f_objKeys) { };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objFilters.Count >= 1 && dgvGrid.Rows.Count > 0);

                // NSE equity, every group, the NIFTY 50 scrips, the limits typed (0 to 20) on the delivery-to-traded ratio only.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQ_DELIVERY_REPORT_DATA_MSG_CODE, objRequests[0].l_nMsgCode);
                Assert.Equal(4, objRequests[0].l_nSegmentId);
                Assert.StartsWith("|1000=ALL|1001=26|1241=10000|", objFilters[0]);
                Assert.EndsWith("|1185=0|1186=20|1187=-1|1188=-1|1189=-1|1190=-1|", objFilters[0]);

                Assert.Equal(new[] { "Tata Consultancy", "Infosys", "Reliance Industries" },
                    new[] { Convert.ToString(dgvGrid.Rows[0].Cells["sCompany"].Value), Convert.ToString(dgvGrid.Rows[1].Cells["sCompany"].Value), Convert.ToString(dgvGrid.Rows[2].Cells["sCompany"].Value) });
                Assert.Equal("18", Convert.ToString(dgvGrid.Rows[0].Cells["nDeliverableToTradedQty"].Value));

                // A limit that is not a number: the window sends nothing.
                FormFields.Get<TextBox>(objForm, "m_TxtBoxDeliveryQtyMaxPercentage").Text = "twenty";
                int nAsked = objFilters.Count;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Pump(500);
                Assert.Equal(nAsked, objFilters.Count);
                FormFields.Get<TextBox>(objForm, "m_TxtBoxDeliveryQtyMaxPercentage").Text = "50";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objFilters.Count > nAsked);
                Assert.EndsWith("|1185=0|1186=50|1187=-1|1188=-1|1189=-1|1190=-1|", objFilters[objFilters.Count - 1]);
            }
        }
    }
}
