using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The derivative pricer (Tools/Calculators/Derivative Pricer): the user types a swap and picks its dates in the
    /// calendar, Compute asks the web service for the curves (the DataSet handed back through GetWebServiceDataEvent),
    /// the window values the deal through the risk library (mRiskBL.dll in the startup folder) and shows each leg's
    /// market value; Save writes the deal and its values through 036's BinaryWriter and lists the saved deals again.
    /// </summary>
    public class DerivativePricerWindowTests
    {
        // The curves of the reference date as the web service returns them: table 0 the MIFOR curves (flat at 8 %),
        // table 1 the holidays.
        private static DataSet CurveReply(DateTime f_dtRefDate)
        {
            DataTable dtCurve = new DataTable();
            dtCurve.Columns.Add("Date", typeof(DateTime));
            dtCurve.Columns.Add("sSymbol");
            dtCurve.Columns.Add("nClosePrice", typeof(double));
            dtCurve.Columns.Add("currType");
            dtCurve.Columns.Add("Maturity", typeof(double));
            foreach (string strSource in new[] { "MIFOR", "MIFORIRSZCYC" })
            {
                dtCurve.Rows.Add(f_dtRefDate, strSource, 8.0, "0", 365.0);
                dtCurve.Rows.Add(f_dtRefDate, strSource, 8.0, "0", 731.0);
            }
            DataTable dtHoliday = new DataTable();
            dtHoliday.Columns.Add("sSymbol");
            dtHoliday.Columns.Add("dtDomesticFOREXHolidayDate");
            dtHoliday.Rows.Add("INR", "26-Jan-2024");
            DataSet ds = new DataSet();
            ds.Tables.Add(dtCurve);
            ds.Tables.Add(dtHoliday);
            return ds;
        }

        // The privileges the pricer asks for, loaded from the log-on response as the main program does after logging on.
        private static void LogOnWithPricerPrivileges()
        {
            tagInfoFeedUserPrivilageResponseInfo st = new tagInfoFeedUserPrivilageResponseInfo();
            st.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            int[,] arrAllowed = { { 19, 25 }, { 17, 1 }, { 17, 3 }, { 47, 5 }, { 26, 2 } };
            for (int i = 0; i < arrAllowed.GetLength(0); i++)
            {
                st.SegmentAllowed[i] = new tagInfoFeedSegmentAllowed { SegmentId = arrAllowed[i, 0], InstrumentType = arrAllowed[i, 1] };
            }
            st.nNoOfRecord = arrAllowed.GetLength(0);
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            Assert.Equal(0, objPrivileges.LoadUserPrivileges(st));
            System.Collections.Hashtable objHash = new System.Collections.Hashtable();
            objPrivileges.GetUserPrivileges(ref objHash);
            CUIFunctions.m_objUserPrivilegesHash = objHash;
        }

        [Fact]
        public void PricesATypedSwapFromTheServiceCurvesAndSavesItThroughTheBinaryWriter()
        {
            LogOnWithPricerPrivileges();
            string strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\DealInfo\Binary";
            File.Delete(strFolder + @"\DealInfo.dat");
            File.Delete(strFolder + @"\IRS9_DealMarketValue.dat");
            DateTime dtDay = new DateTime(2024, 1, 15);
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();

            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CalendarPicker objPicker = new CalendarPicker())
            using (FrmDerivativePricer objWindow = new FrmDerivativePricer())
            {
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.GetWebServiceDataEvent += (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) =>
                {
                    lstRequests.Add(f_stRequest);
                    f_objDataSet = CurveReply(dtDay);
                };
                objWindow.Show();

                // a deal with no deal ID is refused before anything is asked of the service
                WindowDriver.Click(objWindow, "m_btnCompute");
                Assert.Contains("Please Enter all the details", objBoxes.Texts);
                Assert.Empty(lstRequests);

                // receive 9 %, pay 8 % annually for 2 years on 1,000,000 INR, 30/360
                FormFields.Get<TextBox>(objWindow, "m_txtDealID").Text = "IRS9";
                FormFields.Get<ComboBox>(objWindow, "m_comboDealType").SelectedItem = "IRS";
                FormFields.Get<ComboBox>(objWindow, "m_ComboPayingCurrencyCode").SelectedItem = "INR";
                // a USD rate typed as ".5" goes to both IRS legs
                FormFields.Get<ComboBox>(objWindow, "m_ComboReceivingCurrencyCode").SelectedItem = "USD";
                FormFields.Get<TextBox>(objWindow, "m_txtReceivingCurrExchRate").Text = ".";
                FormFields.Get<TextBox>(objWindow, "m_txtReceivingCurrExchRate").Text = ".5";
                Assert.Equal(".5", FormFields.Get<TextBox>(objWindow, "m_txtPayingCurrExchRate").Text);
                FormFields.Get<ComboBox>(objWindow, "m_ComboReceivingCurrencyCode").SelectedItem = "INR";
                objPicker.Dates.Enqueue(dtDay);
                WindowDriver.Click(objWindow, "m_TickerbtnIssueDate");
                objPicker.Dates.Enqueue(dtDay);
                WindowDriver.Click(objWindow, "m_TickerbtnDealDate");
                objPicker.Dates.Enqueue(dtDay.AddYears(2));
                WindowDriver.Click(objWindow, "m_TickerbtnMaturityDate");
                FormFields.Get<TextBox>(objWindow, "m_txtPayingNotionalAmt").Text = "1000000";
                FormFields.Get<TextBox>(objWindow, "m_txtReceivingNotionalAmt").Text = "1000000";
                FormFields.Get<TextBox>(objWindow, "m_txtPayingLegIntRate").Text = "8";
                FormFields.Get<TextBox>(objWindow, "m_txtReceivingLegIntRate").Text = "9";
                FormFields.Get<ComboBox>(objWindow, "m_ComboPayingCPNFreq").SelectedItem = "Annually";
                FormFields.Get<ComboBox>(objWindow, "m_ComboReceivingCPNFreq").SelectedItem = "Annually";
                FormFields.Get<ComboBox>(objWindow, "m_comboPayingTenor").SelectedItem = "30/360";
                FormFields.Get<ComboBox>(objWindow, "m_comboReceivingTenor").SelectedItem = "30/360";

                WindowDriver.Click(objWindow, "m_btnCompute");
                DataGridView dgvValues = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                WindowDriver.Wait(() => dgvValues.DataSource is DataTable && ((DataTable)dgvValues.DataSource).Rows.Count == 2);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_CURRENCY_DERIVATIVE_PRICER, lstRequests[lstRequests.Count - 1].l_nMsgCode);

                // +(90,000 / 1.08 + 1,090,000 / 1.08^2) on the receiving leg, -1,000,000 (par) on the paying one
                DataTable dtShown = (DataTable)dgvValues.DataSource;
                Assert.Equal(90000 / 1.08 + 1090000 / (1.08 * 1.08), Convert.ToDouble(dtShown.Rows[0]["dblMarketValue"]), 2);
                Assert.Equal(-1000000.0, Convert.ToDouble(dtShown.Rows[1]["dblMarketValue"]), 2);
                Assert.True(FormFields.Get<Button>(objWindow, "m_btnSave").Enabled);

                // the designer keeps Save hidden (Visible = false); shown here to reach the window's save path
                FormFields.Get<Button>(objWindow, "m_btnSave").Visible = true;
                WindowDriver.Click(objWindow, "m_btnSave");
                Assert.Contains("File Saved Successfully", objBoxes.Texts);
                Assert.False(FormFields.Get<Button>(objWindow, "m_btnSave").Enabled);
                DataTable dtSaved = FormFields.Get<DataTable>(objWindow, "m_dtListOfDealInfoFromFile");
                Assert.Equal(1, dtSaved.Rows.Count);
                Assert.Equal("IRS9", dtSaved.Rows[0]["DealID"]);
            }
        }
    }
}
