using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RateCalculators
{
    // The bond search (046 opens it for the bond calculator's Search, m_eventGetBondSearchWindow, with the count of
    // bonds the calculator holds): the user types what he knows of the bond, Search hands the filters to the main
    // program (m_GetEventSybolSearchForBond), which answers with the matching bonds; the user ticks the bonds he wants
    // and Add confirms them (m_IsConfirm, their keys in m_objKeyList) and closes.
    public class BondSearchWindowTests
    {
        // What the main program's bond masters give for the filters: two bonds.
        private static DataTable Bonds()
        {
            DataTable objTable = new DataTable();
            foreach (string strColumn in new[] { "Exch.", "ISIN", "Desc.", "CpnRate" }) objTable.Columns.Add(strColumn);
            objTable.Columns.Add("Mat.Date", typeof(DateTime));
            objTable.Columns.Add("Key");
            objTable.Rows.Add("FIMMDA", "IN0020200011", "7.50 GS 2030", "7.50", new DateTime(2030, 6, 10), "24|1|501|GS2030");
            objTable.Rows.Add("CCIL", "IN0020200029", "7.50 GS 2030B", "7.50", new DateTime(2030, 11, 3), "25|1|502|GS2030B");
            return objTable;
        }

        [Fact]
        public void HandsTheTypedFiltersToTheMainProgramAndConfirmsTheTickedBonds()
        {
            List<string> objFilters = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (FrmBondSearch objForm = new FrmBondSearch(0))
            {
                objForm.m_GetEventSybolSearchForBond += delegate (string f_strFilters, ref DataTable f_dtTable)
                {
                    objFilters.Add(f_strFilters);
                    f_dtTable = Bonds();
                };
                objForm.Show();
                Application.DoEvents();
                Assert.Equal("ALL", FormFields.Get<ComboBox>(objForm, "m_ComboExchange").Text);

                // A maturity year of three digits: refused, nothing asked.
                FormFields.Get<TextBox>(objForm, "m_txtDescription").Text = "gs";
                FormFields.Get<TextBox>(objForm, "m_txtCoupunRate").Text = "7.5";
                FormFields.Get<TextBox>(objForm, "m_txtMatYear").Text = "203";
                WindowDriver.Click(objForm, "m_btnSearch");
                Assert.Equal(new[] { "Invalid value for Maturity Year." }, objBoxes.Texts);
                Assert.Empty(objFilters);

                // 2030: maturities from 1-Jan-2030 to 1-Jan-2031, in seconds and in minutes from 1-Jan-1980.
                FormFields.Get<TextBox>(objForm, "m_txtMatYear").Text = "2030";
                WindowDriver.Click(objForm, "m_btnSearch");
                DateTime dt1980 = new DateTime(1980, 1, 1), dtFrom = new DateTime(2030, 1, 1), dtTo = new DateTime(2031, 1, 1);
                Assert.Equal(new[] { "ALL|ALL|%GS%|7.5|" + (dtFrom - dt1980).TotalSeconds + "~" + (dtTo - dt1980).TotalSeconds + "|0||"
                                     + (dtFrom - dt1980).TotalMinutes + "~" + (dtTo - dt1980).TotalMinutes }, objFilters);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("7.50 GS 2030B", Convert.ToString(dgvGrid["Desc.", 1].Value));
                Assert.False(dgvGrid.Columns["Key"].Visible);
                Assert.False(FormFields.Get<Button>(objForm, "m_btnAdd").Enabled);

                // The user ticks the second bond and adds it.
                dgvGrid.CurrentCell = dgvGrid[0, 1];
                FormFields.Call(objForm, "m_dgvGridView_CellClick", dgvGrid, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal(new object[] { "25|1|502|GS2030B" }, objForm.m_objKeyList.ToArray());
                Assert.Equal(true, dgvGrid[0, 1].Value);
                WindowDriver.Click(objForm, "m_btnAdd");
                Assert.True(objForm.m_IsConfirm);
                Assert.False(objForm.Visible);
                Assert.Single(objBoxes.Texts);
            }
        }
    }
}
