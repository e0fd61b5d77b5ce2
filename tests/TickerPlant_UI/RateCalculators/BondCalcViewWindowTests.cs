using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RateCalculators
{
    // The bond calculator view (046: a bond sent from another window, ExportToBondView): it asks the data web service
    // for the bond's terms, the day conventions and the holidays, takes the coupon schedule from the main program,
    // and values the bond from the price or yield the user types.
    public class BondCalcViewWindowTests
    {
        // The step-up bond both bond windows are given: 100 face, half-yearly coupons on 15-Jan/15-Jul, 6% until
        // 15-Jul-2028 and 8% after, maturing 15-Jul-2029, 30/360 (code 2), settled one good day after 14-Oct-2027.
        internal static DataSet StepBond(int f_nRequestType)
        {
            DataSet objDataSet = new DataSet();
            DataTable objBond = objDataSet.Tables.Add("Bond");
            string[] arrColumns = { "nRequestType", "nDayConventionCode", "nSettlementDateCount", "FaceVal", "REDEM_AMT", "sExchange", "BOND_DESC",
                "REDEM_TYPE", "CPN_TYPE", "CPN_FREQ", "CPN_FREQ_CODE", "FirstCouponDate", "ISS_DT", "ISS_TYPE", "sISIN", "CpnRate",
                "STEP_DATE", "STEP_RATE", "FirstAccruedDate", "nTPNTCode", "MaturityDate", "sOptionType" };
            foreach (string strColumn in arrColumns) objBond.Columns.Add(strColumn);
            objBond.Rows.Add(f_nRequestType, 2, 1, 100, 100, "NSE", "STEP 2029", "BULLET", "STEP CPN", "HALF-YEARLY", 2, "15-Jan-2027", "15-Jul-2026",
                "CB", "INE000STEP29", 6, "15-Jul-2028", 8, "15-Jul-2026", 77, "15-Jul-2029", "");
            DataTable objConventions = objDataSet.Tables.Add("DayConventions");
            objConventions.Columns.Add("nDayConventionCode", typeof(int));
            objConventions.Columns.Add("sDayConvention");
            objConventions.Rows.Add(1, "Actual/Actual");
            objConventions.Rows.Add(2, "30/360");
            DataTable objHolidays = objDataSet.Tables.Add("Holidays");
            objHolidays.Columns.Add("dtBondHolidayDate");
            objHolidays.Rows.Add("26-Jan-2027");
            return objDataSet;
        }

        // The coupon schedule the main program keeps for TPNT code 77.
        internal static DataSet Schedule()
        {
            DataSet objDataSet = new DataSet();
            DataTable objTable = objDataSet.Tables.Add("Schedule");
            objTable.Columns.Add("sScheduleType");
            objTable.Columns.Add("dtScheduleDate");
            foreach (string strDate in new[] { "15-Jan-2027", "15-Jul-2027", "15-Jan-2028", "15-Jul-2028", "15-Jan-2029", "15-Jul-2029" })
                objTable.Rows.Add("CPN", strDate);
            return objDataSet;
        }

        // The feed's clock, seconds from 01-Jan-1980: 14-Oct-2027.
        internal static int QuoteTime()
        {
            return (int)(new DateTime(2027, 10, 14) - new DateTime(1980, 1, 1)).TotalSeconds;
        }

        internal static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        [Fact]
        // At 7% (3.5% a half-year) from 15-Oct-2027, half a period before 15-Jan-2028: the coupons of Jan-28 and
        // Jul-28 pay 3 (6%), those of Jan-29 and Jul-29 pay 4 (8%), so the dirty price is 3/1.035^0.5 + 3/1.035^1.5
        // + 4/1.035^2.5 + 104/1.035^3.5 = 101.6707; accrued is 3 x 90/180 = 1.5, so the price is 100.1707 and the
        // current yield 6/100.1707 = 5.9898%.
        public void PricesAStepUpBondFromTheTypedYield()
        {
            List<string> objFilters = new List<string>();
            using (CFrmBondCalcView objForm = new CFrmBondCalcView("4|5|1001|STEP29"))
            {
                objForm.m_strSymbol = "STEP29";
                objForm.m_bIsBondFromOtherWindow = true;
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters) objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = StepBond(1);
                };
                objForm.GetEventBondScheduleInfoEvnt += delegate (int f_nTPNTCode, ref DataSet f_objSchedule) { if (f_nTPNTCode == 77) f_objSchedule = Schedule(); };
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTime) { f_nTime = QuoteTime(); };
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 500, 0, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate { };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.Show();

                PumpUntil(() => objForm.Text.Contains("STEP"));
                Assert.Equal("|1=STEP29|2=1|", objFilters[0]);
                Assert.Equal("NSE - STEP 2029/BULLET/STEP CPN/HALF-YEARLY", objForm.Text);
                Assert.Equal(new DateTime(2027, 10, 15), FormFields.Get<DateTimePicker>(objForm, "m_TPDateTimePickerSettDate").Value.Date);

                // The user turns live update off, types the yield and calculates.
                FormFields.Get<CheckBox>(objForm, "m_CheckBoxAutoUpdate").Checked = false;
                TextBox objPrice = FormFields.Get<TextBox>(objForm, "m_TPTextBoxLTP");
                TextBox objYield = FormFields.Get<TextBox>(objForm, "m_TPtextBoxYTMValue");
                objPrice.Text = "";
                objYield.Text = "7";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Label objAccrued = FormFields.Get<Label>(objForm, "m_LabelAccruedAmt");
                PumpUntil(() => objPrice.Text != "" && objAccrued.Text != "");

                Assert.Equal("100.1707", objPrice.Text);
                Assert.Equal("1.5000", objAccrued.Text);
                Assert.Equal("90", FormFields.Get<Label>(objForm, "m_LabelAccrueddays").Text);
                Assert.Equal("5.9898", FormFields.Get<Label>(objForm, "m_LabelCurrentYield").Text);

                // Neither a price nor a yield: the window says so.
                objPrice.Text = "";
                objYield.Text = "";
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    Assert.Contains("Please enter Price or Yield", objBoxes.Texts);
                }
            }
        }

        [Fact]
        // An NSE corporate bond tick of the bond that gives its yield alone, 700 at the feed's price multiplier 0.01:
        // the window takes 7%, as a market watch shows it, and prices the bond from it as from the typed yield.
        public void PricesTheBondFromTheYieldOfAnNSECorporateBondTick()
        {
            using (CFrmBondCalcView objForm = new CFrmBondCalcView("4|5|1001|STEP29"))
            {
                objForm.m_strSymbol = "STEP29";
                objForm.m_bIsBondFromOtherWindow = true;
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) { f_objDataSet = StepBond(1); };
                objForm.GetEventBondScheduleInfoEvnt += delegate (int f_nTPNTCode, ref DataSet f_objSchedule) { if (f_nTPNTCode == 77) f_objSchedule = Schedule(); };
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTime) { f_nTime = QuoteTime(); };
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 500, 0, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate { };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.Show();
                PumpUntil(() => objForm.Text.Contains("STEP"));

                TickerPlant_NSE.CTickerPlantNSECORPBONDTouchline objTick = new TickerPlant_NSE.CTickerPlantNSECORPBONDTouchline();
                objTick.m_nFTCode = 1001;
                Encoding.ASCII.GetBytes("STEP29").CopyTo(objTick.m_btFIMSymbol, 0);
                objTick.m_nLastTradeYield = 700;
                objTick.m_nPriceMultiplier = 0.01;
                Assert.Equal(0, objForm.ProcessMessage(objTick, 0));
                TextBox objPrice = FormFields.Get<TextBox>(objForm, "m_TPTextBoxLTP");
                PumpUntil(() => objPrice.Text == "100.1707");
            }
        }

        [Fact]
        // The same bond with a fixed 6% coupon, issued on 15-Sep-2027 with a short first coupon on 15-Jan-2028: settled on
        // 15-Oct-2027, it accrues from its issue, 30 days (30/360), so 6 x 30/360 = 0.5, not from 15-Jul-2027, a period
        // before its first coupon and before it was issued.
        public void AccruesABondInItsShortFirstCouponPeriodFromItsIssue()
        {
            using (CFrmBondCalcView objForm = new CFrmBondCalcView("4|5|1001|STEP29"))
            {
                objForm.m_strSymbol = "STEP29";
                objForm.m_bIsBondFromOtherWindow = true;
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = StepBond(1);
                    DataRow objBond = f_objDataSet.Tables[0].Rows[0];
                    objBond["CPN_TYPE"] = "FIXED";
                    objBond["ISS_DT"] = objBond["FirstAccruedDate"] = "15-Sep-2027";
                    objBond["FirstCouponDate"] = "15-Jan-2028";
                };
                objForm.GetEventBondScheduleInfoEvnt += delegate (int f_nTPNTCode, ref DataSet f_objSchedule) { if (f_nTPNTCode == 77) f_objSchedule = Schedule(); };
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTime) { f_nTime = QuoteTime(); };
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 500, 0, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate { };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.Show();
                PumpUntil(() => objForm.Text == "NSE - STEP 2029/BULLET/FIXED/HALF-YEARLY");

                FormFields.Get<CheckBox>(objForm, "m_CheckBoxAutoUpdate").Checked = false;
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxLTP").Text = "";
                FormFields.Get<TextBox>(objForm, "m_TPtextBoxYTMValue").Text = "7";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Label objAccrued = FormFields.Get<Label>(objForm, "m_LabelAccruedAmt");
                PumpUntil(() => objAccrued.Text != "");

                Assert.Equal("0.5000", objAccrued.Text);
            }
        }
    }
}
