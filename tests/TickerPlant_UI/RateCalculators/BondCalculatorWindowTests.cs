using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RateCalculators
{
    // The bond calculator (046: Bond Sensitivity Analysis): the user picks bonds through the main program's search,
    // the window asks the data web service for each one's terms and adds a row a calculation to its grid.
    public class BondCalculatorWindowTests
    {
        private static object Cell(DataGridView f_dgvGrid, int f_nRow, string f_strColumn)
        {
            return f_dgvGrid[f_strColumn, f_nRow].Value;
        }

        [Fact]
        // The step-up bond of BondCalcViewWindowTests, priced at 100.1707: its price at 7% worked by hand
        // (3/1.035^0.5 + 3/1.035^1.5 + 4/1.035^2.5 + 104/1.035^3.5 - 1.5 accrued), so the yield shown is 7%.
        public void SolvesTheYieldOfAStepUpBondFromTheTypedPrice()
        {
            // The visual defaults 046 sets at log-on when the preferences hold none.
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);

            List<string> objFilters = new List<string>();
            using (CFrmBondCalculator objForm = new CFrmBondCalculator(""))
            {
                // The opening request has no symbol: the service answers with the day conventions and holidays only.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria ?? new byte[0]);
                    lock (objFilters) objFilters.Add(strFilter);
                    f_objDataSet = BondCalcViewWindowTests.StepBond(strFilter.Contains("STEP29") ? 1 : 0);
                };
                objForm.GetEventBondScheduleInfoEvnt += delegate (int f_nTPNTCode, ref DataSet f_objSchedule) { if (f_nTPNTCode == 77) f_objSchedule = BondCalcViewWindowTests.Schedule(); };
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTime) { f_nTime = BondCalcViewWindowTests.QuoteTime(); };
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 500, 0, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate { };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                // 046's search window: the user picks the NSE bond STEP29.
                objForm.m_eventGetBondSearchWindow += delegate (int f_nCount, ref ArrayList f_objKeys) { f_objKeys = new ArrayList { "4|5|1001|STEP29" }; };
                objForm.Show();
                ComboBox objConventions = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxDayConvention");
                BondCalcViewWindowTests.PumpUntil(() => objConventions.Items.Count > 0);

                FormFields.Call(objForm, "m_btnSearch_Click", null, EventArgs.Empty);
                Assert.Contains(objFilters, f => f.Contains("=STEP29|"));
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                BondCalcViewWindowTests.PumpUntil(() => dgvGrid.Rows.Count == 1);
                Assert.Equal(1, dgvGrid.Rows.Count);

                // Live update off, the price typed, Apply: a second row, valued from the price.
                FormFields.Get<CheckBox>(objForm, "m_CheckBoxAutoUpdate").Checked = false;
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxLTP").Text = "100.1707";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                BondCalcViewWindowTests.PumpUntil(() => dgvGrid.Rows.Count == 2 && Convert.ToString(Cell(dgvGrid, 1, "ACC_AMT")) != "");

                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal(7.0, Convert.ToDouble(Cell(dgvGrid, 1, "nYTM")), 3);
                Assert.Equal(1.5, Convert.ToDouble(Cell(dgvGrid, 1, "ACC_AMT")), 4);

                // A face value wiped out: the window says so and adds no row.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxFaceValue").Text = "";
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    Assert.Contains("Please enter Face value", objBoxes.Texts);
                }
                Assert.Equal(2, dgvGrid.Rows.Count);
            }
        }

        [Fact]
        // The step-up bond issued on 15-Jul-2027, its first coupon on 15-Jan-2028, stepped to 8% on its issue day: settled on
        // 15-Oct-2027, before its first coupon, every coupon pays 4, so at 7% its price is 4/1.035^0.5 + 4/1.035^1.5
        // + 4/1.035^2.5 + 104/1.035^3.5 - 2 accrued (4 x 90/180) = 101.6034, and that price typed shows a yield of 7%.
        public void SolvesTheYieldOfABondSteppedBeforeItsFirstCoupon()
        {
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);

            using (CFrmBondCalculator objForm = new CFrmBondCalculator(""))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = BondCalcViewWindowTests.StepBond(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria ?? new byte[0]).Contains("STEP29") ? 1 : 0);
                    DataRow objBond = f_objDataSet.Tables[0].Rows[0];
                    objBond["ISS_DT"] = objBond["FirstAccruedDate"] = objBond["STEP_DATE"] = "15-Jul-2027";
                    objBond["FirstCouponDate"] = "15-Jan-2028";
                };
                objForm.GetEventBondScheduleInfoEvnt += delegate (int f_nTPNTCode, ref DataSet f_objSchedule) { if (f_nTPNTCode == 77) f_objSchedule = BondCalcViewWindowTests.Schedule(); };
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTime) { f_nTime = BondCalcViewWindowTests.QuoteTime(); };
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 500, 0, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate { };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.m_eventGetBondSearchWindow += delegate (int f_nCount, ref ArrayList f_objKeys) { f_objKeys = new ArrayList { "4|5|1001|STEP29" }; };
                objForm.Show();
                ComboBox objConventions = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxDayConvention");
                BondCalcViewWindowTests.PumpUntil(() => objConventions.Items.Count > 0);
                FormFields.Call(objForm, "m_btnSearch_Click", null, EventArgs.Empty);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                BondCalcViewWindowTests.PumpUntil(() => dgvGrid.Rows.Count == 1);

                FormFields.Get<CheckBox>(objForm, "m_CheckBoxAutoUpdate").Checked = false;
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxLTP").Text = "101.6034";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                BondCalcViewWindowTests.PumpUntil(() => dgvGrid.Rows.Count == 2 && Convert.ToString(Cell(dgvGrid, 1, "ACC_AMT")) != "");

                Assert.Equal(2.0, Convert.ToDouble(Cell(dgvGrid, 1, "ACC_AMT")), 4);
                Assert.Equal(7.0, Convert.ToDouble(Cell(dgvGrid, 1, "nYTM")), 3);
            }
        }

        // The window as 046 opens it, given the step-up bond (its terms and schedule changed as the case needs) and
        // STEP29 picked through the search, its row added.
        private static CFrmBondCalculator AddStepBond(Action<DataRow> f_delTerms, Action<DataTable> f_delSchedule)
        {
            WindowDriver.SetVisualDefaults();

            CFrmBondCalculator objForm = new CFrmBondCalculator("");
            objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                f_objDataSet = BondCalcViewWindowTests.StepBond(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria ?? new byte[0]).Contains("STEP29") ? 1 : 0);
                f_delTerms(f_objDataSet.Tables[0].Rows[0]);
            };
            objForm.GetEventBondScheduleInfoEvnt += delegate (int f_nTPNTCode, ref DataSet f_objSchedule)
            {
                if (f_nTPNTCode == 77)
                {
                    f_objSchedule = BondCalcViewWindowTests.Schedule();
                    f_delSchedule(f_objSchedule.Tables[0]);
                }
            };
            objForm.m_eventGetTimeStamp += delegate (ref int f_nTime) { f_nTime = BondCalcViewWindowTests.QuoteTime(); };
            objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 500, 0, new Hashtable() }; };
            objForm.SendEventBCastRequestEvnt += delegate { };
            objForm.SendEventDelBCastRequestEvnt += delegate { };
            objForm.m_eventGetBondSearchWindow += delegate (int f_nCount, ref ArrayList f_objKeys) { f_objKeys = new ArrayList { "4|5|1001|STEP29" }; };
            objForm.Show();
            ComboBox objConventions = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxDayConvention");
            BondCalcViewWindowTests.PumpUntil(() => objConventions.Items.Count > 0);
            FormFields.Call(objForm, "m_btnSearch_Click", null, EventArgs.Empty);
            DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
            BondCalcViewWindowTests.PumpUntil(() => dgvGrid.Rows.Count == 1);
            return objForm;
        }

        [Fact]
        // The step-up bond puttable on 15-Jan-2029, before it matures on 15-Jul-2029: it is valued to its put date,
        // taken from the schedule's PUT rows.
        public void RedeemsAPuttableBondOnItsPutDate()
        {
            using (CFrmBondCalculator objForm = AddStepBond(r => r["sOptionType"] = "PUT", t => t.Rows.Add("PUT", "15-Jan-2029")))
            {
                Assert.Equal(new DateTime(2029, 1, 15), FormFields.Get<DateTimePicker>(objForm, "m_TPDateTimePickerRedeemDate").Value.Date);
            }
        }

        [Fact]
        // A saved bond profile applied: it loads on a thread of its own, its buttons are disabled and enabled again on
        // the window's thread, and the bond's row comes back.
        public void AppliesASavedBondProfileOnTheWindowsThread()
        {
            using (CFrmBondCalculator objForm = AddStepBond(r => { }, t => { }))
            {
                string strFile = FormFields.Get<string>(objForm, "m_strBondPortFolioFolderPath") + @"\BONDS.pf";
                File.WriteAllText(strFile, "<BONDS><BondData>" + SecurityElement.Escape(Convert.ToString(objForm.BondCalcArrayList[0])) + "</BondData></BONDS>");
                try
                {
                    List<bool> objOffThread = new List<bool>();
                    Button btnApply = FormFields.Get<Button>(objForm, "m_btnProfileApply");
                    DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                    btnApply.EnabledChanged += delegate { lock (objOffThread) objOffThread.Add(objForm.InvokeRequired); };
                    ComboBox objProfiles = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSelectProfile");
                    objProfiles.SelectedIndex = objProfiles.Items.Add("BONDS");
                    FormFields.Call(objForm, "m_btnProfileApply_Click", null, EventArgs.Empty);
                    BondCalcViewWindowTests.PumpUntil(() => btnApply.Enabled && dgvGrid.Rows.Count == 1);

                    Assert.Equal(new[] { false, false }, objOffThread);
                }
                finally
                {
                    File.Delete(strFile);
                }
            }
        }
    }
}
