using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Commodity
{
    // The LME summary window (046: COMDTY > LME Report > Summary): it lists the LME metals in a check box list, all
    // checked as it opens, asks the data web service for the summary of the metals checked and shows the rows; Apply
    // with no metal checked asks nothing.
    public class LMESummaryWindowTests
    {
        [Fact]
        public void AsksForTheSummaryOfTheCheckedMetalsAndShowsIt()
        {
            List<string> lstFilters = new List<string>();
            using (CFrmLMESummaryReport objForm = new CFrmLMESummaryReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (lstFilters)
                    {
                        lstFilters.Add(f_stRequest.l_nMsgCode + " " + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    }
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Summary");
                    objRows.Columns.Add("sMetal");
                    objRows.Columns.Add("nStock");
                    objRows.Rows.Add("ALUMINIUM", "412500");
                    objRows.Rows.Add("COPPER", "151200");
                    f_objDataSet = objReply;
                };
                objForm.IndexName = "LME Report - Summary";
                objForm.Show();
                // As it is shown the window asks for all the metals.
                WindowDriver.Wait(() => lstFilters.Count >= 1);

                global::FennoRel.CTickerPlantCheckComboBoxMVT cmbMetals = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxSelectSymbol");
                // No metal checked: Apply asks nothing (no request for an empty list).
                cmbMetals.ClearSelection();
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty); // the Apply button's handler
                DateTime dtWaited = DateTime.Now.AddMilliseconds(500);
                WindowDriver.Wait(() => DateTime.Now > dtWaited);
                Assert.DoesNotContain(lstFilters, strFilter => strFilter.Contains("|1118=|"));

                for (int i = 0; i < cmbMetals.Items.Count; i++)
                {
                    string strMetal = cmbMetals.Items[i].ToString();
                    if (strMetal == "ALUMINIUM" || strMetal == "COPPER")
                    {
                        cmbMetals.SetItemChecked(i, true);
                    }
                }
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty); // the Apply button's handler
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => lstFilters.Exists(strFilter => strFilter.Contains("|1118=ALUMINIUM~COPPER|")) && dgvGrid.Rows.Count >= 2 && Convert.ToString(dgvGrid.Rows[1].Cells["sMetal"].Value) != "");

                string strCode = ((short)WebServiceConstant.MsgCode.TERMINAL_LME_SUMMARY_REPORT).ToString();
                Assert.StartsWith(strCode + " |1118=ALUMINALLOY~ALUMINALLOY (NASAAC)~ALUMINIUM~", lstFilters[0]);
                Assert.StartsWith(strCode + " |1118=ALUMINIUM~COPPER|", lstFilters[lstFilters.Count - 1]);
                Assert.Equal("COPPER", Convert.ToString(dgvGrid.Rows[1].Cells["sMetal"].Value));
                Assert.Equal("412500", Convert.ToString(dgvGrid.Rows[0].Cells["nStock"].Value));
            }
        }
    }
}
