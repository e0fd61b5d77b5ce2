using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;
using static Tests.SelveLor.CorpInfoTestData;

namespace Tests.SelveLor
{
    // The corporate fundamentals window (046: Corp. Info > Corporate Fundamentals): Go hands the symbol typed (at least two
    // letters) to the main program's search, which shows the company found (ShowCompanyProfileInfo); the window asks the
    // data web service for its profile ("|1019=<FT code>|") and fills its labels; each other tab asks for its report of
    // the company (the board of directors: the directors and their designations).
    public class CorporateInfoWindowTests
    {
        private static DataSet Reply(short f_nCode)
        {
            DataSet objDataSet = new DataSet();
            if (f_nCode == (short)WebServiceConstant.MsgCode.TERMINAL_CORPORATEFUNDAMENTALS_COMPANY_PROFILE)
            {
                Table(objDataSet, "Profile", new[] { "nIncYear", "sChairman", "sCoSec", "BSECode", "NSECode", "BSEGroup", "nFV", "nMarketlot", "ISIN" },
                    new object[] { "1981", "Nandan M Nilekani", "A G S Manikantha", "500209", "INFY", "A", "5", "1", "INE009A01021" });
                Table(objDataSet, "Office", new[] { "sAddress1", "sCityName" }, new object[] { "Electronics City, Hosur Road", "Bengaluru" });
                Table(objDataSet, "Auditors", new[] { "sAudLName" }, new object[] { "Deloitte Haskins & Sells LLP" });
                Table(objDataSet, "Indices", new[] { "sIndexLName" }, new object[] { "SENSEX" }, new object[] { "NIFTY 50" });
                Table(objDataSet, "Registrar", new[] { "x" });
            }
            else
            {
                Table(objDataSet, "Directors", new[] { "nFTCode", "Director", "Designation" },
                    new object[] { "500209", "Nandan M Nilekani", "Chairman" }, new object[] { "500209", "Salil Parekh", "CEO & MD" });
            }
            return objDataSet;
        }

        [Fact]
        public void SearchesTheSymbolTypedThenShowsTheCompanysProfileAndItsDirectors()
        {
            List<string> objRequests = new List<string>();
            List<string> objSearched = new List<string>();
            WindowDriver.SetVisualDefaults();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::SelveLor.CFrmCorporateInfo objForm = new global::SelveLor.CFrmCorporateInfo())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply(f_stRequest.l_nMsgCode);
                };
                // As 046: its search finds the company and shows it in the window.
                objForm.m_objEventCorpInfoSearch += delegate (CTickerPlantPortFolioInfo f_objInfo)
                {
                    objSearched.Add(Encoding.ASCII.GetString(f_objInfo.m_btCodeSymbol) + (f_objInfo.m_bStartWith ? "*" : ""));
                    objForm.ShowCompanyProfileInfo(500209, "Infosys Ltd");
                };
                objForm.Show();
                TextBox txtSymbol = FormFields.Get<TextBox>(objForm, "m_TextBoxSrchSymbol");

                // Working results' Quarter picked before a company is chosen asks for nothing.
                FormFields.Get<ToolStripMenuItem>(objForm, "toolStripMenuItem1").PerformClick();
                Assert.Empty(objRequests);

                // One letter is too short: no search.
                txtSymbol.Text = "I";
                WindowDriver.Click(objForm, "m_BtnGO");
                PumpUntil(() => objBoxes.Texts.Count > 0);
                Assert.Equal("Symbol Length Can Not be Less Than 2 Characters", objBoxes.Texts[0]);
                Assert.Empty(objSearched);

                txtSymbol.Text = "INFY";
                WindowDriver.Click(objForm, "m_BtnGO");
                Label lblChairman = FormFields.Get<Label>(objForm, "m_LabelChairmanValue");
                PumpUntil(() => lblChairman.Text != "");
                Assert.Equal(new[] { "INFY*" }, objSearched.ToArray());
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_CORPORATEFUNDAMENTALS_COMPANY_PROFILE + ":|1019=500209|", objRequests[0]);
                Assert.Equal("Nandan M Nilekani", lblChairman.Text);
                Assert.Equal("INFY", FormFields.Get<Label>(objForm, "m_LabelNSESymbolValue").Text);
                Assert.Equal("INE009A01021", FormFields.Get<Label>(objForm, "m_LabelISINValue").Text);
                Assert.Equal("SENSEX,NIFTY 50", FormFields.Get<RichTextBox>(objForm, "m_RichTextBoxIndexConstituentOf").Text);
                Assert.Equal("Electronics City, Hosur Road\nBengaluru", FormFields.Get<RichTextBox>(objForm, "m_RichTextBoxRegisteredOffice").Text);

                // Go again without typing: the placeholder put back after the search is no symbol.
                WindowDriver.Click(objForm, "m_BtnGO");
                PumpUntil(() => objBoxes.Texts.Count > 1);
                Assert.Equal("Please Enter Symbol", objBoxes.Texts[1]);
                Assert.Equal(new[] { "INFY*" }, objSearched.ToArray());

                // The board of directors tab: the directors and their designations only.
                FormFields.Get<TabControl>(objForm, "m_TabControlCorpInfo").SelectedIndex = 1;
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2 && dgvGrid.Columns.Count == 3);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_CORPORATEFUNDAMENTALS_BOARD_OF_DIRECTORS + ":|1019=500209|", objRequests[1]);
                Assert.False(dgvGrid.Columns["nFTCode"].Visible);
                Assert.True(dgvGrid.Columns["Designation"].Visible);
                Assert.Equal("CEO & MD", Cell(dgvGrid, 1, "Designation"));
            }
        }
    }
}
