using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The market depth's symbol look-up: it asks the main program to search for what the user typed, lists the
    // scrips the search found and hands back the one the user picks.
    public class SymbolLookUpTests
    {
        private static CTickerPlantBSEEQScripInfo Scrip(string f_strSymbol, string f_strGroup, int f_nFTCode)
        {
            CTickerPlantBSEEQScripInfo objScrip = new CTickerPlantBSEEQScripInfo();
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objScrip.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0);
            Encoding.ASCII.GetBytes(f_strGroup).CopyTo(objScrip.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0);
            objScrip.m_objTickerPlantBSEEQScripDetail.m_nFTCode = f_nFTCode;
            return objScrip;
        }

        [Fact]
        public void TypedSymbolIsSearchedTheFoundScripsListedAndThePickedOneHandedBack()
        {
            List<string> arrSearches = new List<string>();
            using (CFrmSymbolLookUp objLookUp = new CFrmSymbolLookUp(Encoding.ASCII.GetBytes("INF\0\0")))
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            {
                objLookUp.m_strParentForm = "Market Depth";
                objLookUp.m_objEventSymbolLookupProfileSearch += (objInfo, nType, strParent) =>
                    arrSearches.Add(nType + " " + CCommonFunctions.RemoveTrailingNullChar(objInfo.m_btCodeSymbol) + " " + objInfo.m_bStartWith + " " +
                                    objInfo.m_bExactStatus + " " + objInfo.m_objTickerPlantMsgHeader.m_nSegmentId + " " + strParent);
                objLookUp.Show();
                Assert.Equal("INF", FormFields.Get<TextBox>(objLookUp, "m_TxtBoxSymbol").Text);

                FormFields.Call(objLookUp, "m_BtnApply_Click", null, EventArgs.Empty);

                // The main program's answer: the scrips found, with their company names; a scrip with no FT code is
                // not listed.
                CLINKLIST objFound = new CLINKLIST();
                objFound.AddNode(Scrip("INFY", "A", 500209));
                objFound.AddNode(Scrip("INFOOLD", "Z", 0));
                objFound.AddNode(Scrip("INFIBEAM", "B", 539807));
                byte[][] arrNames = { Encoding.ASCII.GetBytes("Infosys Ltd"), Encoding.ASCII.GetBytes("Old Info"), Encoding.ASCII.GetBytes("Infibeam Avenues") };
                objLookUp.DisplaySymbolLookupInfo(objFound, arrNames);
                ListView objList = FormFields.Get<ListView>(objLookUp, "m_objListViewSearch");
                Assert.Equal(2, objList.Items.Count);
                Assert.Equal(new[] { "INFY", "A", "Infosys Ltd", "500209" }, Row(objList.Items[0]));
                Assert.Equal(new[] { "INFIBEAM", "B", "Infibeam Avenues", "539807" }, Row(objList.Items[1]));

                // The user picks the second scrip: it goes back as an exact symbol.
                objList.Items[1].Selected = true;
                FormFields.Call(objLookUp, "m_BtnApply_Click", null, EventArgs.Empty);

                // What the look-up refuses or reports: a search of spaces only, a one-letter search, a search that found
                // nothing.
                objList.Items[1].Selected = false;
                FormFields.Get<TextBox>(objLookUp, "m_TxtBoxSymbol").Text = "   ";
                FormFields.Call(objLookUp, "m_BtnApply_Click", null, EventArgs.Empty);
                FormFields.Get<TextBox>(objLookUp, "m_TxtBoxSymbol").Text = "I";
                FormFields.Call(objLookUp, "m_BtnApply_Click", null, EventArgs.Empty);
                objLookUp.DisplaySymbolLookupInfo(new CLINKLIST(), new byte[0][]);
                Assert.Equal(new[] { "Please Enter Symbol or Scrip Code", "Symbol Length Can Not be Less Than 2 Characters", "No Record(s) Found" }, objBoxes.Texts);
                Assert.Equal(0, objList.Items.Count);
            }
            Assert.Equal(new[] { "2 INF True False 3 Market Depth", "1 INFIBEAM True True 3 Market Depth" }, arrSearches);
        }

        private static string[] Row(ListViewItem f_objItem)
        {
            List<string> arrCells = new List<string>();
            foreach (ListViewItem.ListViewSubItem objCell in f_objItem.SubItems)
            {
                arrCells.Add(objCell.Text);
            }
            return arrCells.ToArray();
        }
    }
}
