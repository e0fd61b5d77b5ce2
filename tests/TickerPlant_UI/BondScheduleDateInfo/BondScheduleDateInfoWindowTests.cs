using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RateCalculators
{
    // The bond schedule window (046 opens it from the bond calculator's and the bond view's schedule button,
    // EventScheduleDateInfoformShowEvnt, with the schedule 046 keeps for the bond): it lists each schedule date and
    // its type, and a double-click on a date hands the date back to the calculator (SendEventScheduleDateEvnt) and closes.
    public class BondScheduleDateInfoWindowTests
    {
        [Fact]
        public void ListsTheBondsScheduleAndHandsBackTheDateDoubleClicked()
        {
            List<string> objPicked = new List<string>();
            using (CFrmBondCalculator objCalculator = new CFrmBondCalculator(""))
            using (CFrmBondScheduleDateInfo objForm = new CFrmBondScheduleDateInfo(objCalculator, BondCalcViewWindowTests.Schedule()))
            {
                objForm.SendEventScheduleDateEvnt += delegate (CFrmBondCalculator f_objCalculator, string f_strDate)
                {
                    objPicked.Add((f_objCalculator == objCalculator ? "calculator " : "other ") + f_strDate);
                };
                objForm.Show();
                Application.DoEvents();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(6, dgvGrid.Rows.Count);
                Assert.Equal("ScheduleType", dgvGrid.Columns["sScheduleType"].HeaderText);
                Assert.Equal("CPN", Convert.ToString(dgvGrid["sScheduleType", 0].Value));
                Assert.Equal("15-Jan-2027", Convert.ToString(dgvGrid["dtScheduleDate", 0].Value));
                Assert.Equal("15-Jul-2029", Convert.ToString(dgvGrid["dtScheduleDate", 5].Value));

                // A double-click on the header picks nothing; on the third date it hands that date back and closes.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(1, -1));
                Assert.Empty(objPicked);
                Assert.True(objForm.Visible);
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(1, 2));
                Assert.Equal(new[] { "calculator 15-Jan-2028" }, objPicked);
                Assert.False(objForm.Visible);
            }
        }
    }
}
