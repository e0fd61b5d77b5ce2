using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The hedge ratio calculator (Tools/Calculators/Hedge Ratio): the quick watch hands it the base security and the
    /// base instrument, the user picks the base date and types the quantity to hedge, Apply asks the web service for
    /// each one's daily prices (the DataSet handed back through GetWebServiceDataEvent) and the window shows their
    /// correlation, the hedge ratio and the number of instrument contracts that hedge the quantity.
    /// </summary>
    public class HedgeRatioCalculatorTests
    {
        private static DataSet Prices(params int[] f_arrPrices)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("nLastTradedPrice", typeof(long));
            foreach (int nPrice in f_arrPrices)
            {
                dt.Rows.Add(nPrice);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        [Fact]
        public void ShowsTheHedgeRatioOfTheTwoPriceSeriesAndTheContractsThatHedgeTheQuantity()
        {
            List<string> lstFilters = new List<string>();
            int[] arrInstrumentPrices = { 200, 204, 196, 204, 196 };
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CalendarPicker objPicker = new CalendarPicker())
            using (FrmHedgeRatioCalculator objWindow = new FrmHedgeRatioCalculator())
            {
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.GetWebServiceDataEvent += (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) =>
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lstFilters.Add(strFilter);
                    // the security's prices, then the instrument's: twice the security's, so perfectly correlated
                    f_objDataSet = strFilter.Contains("=NIFTY|") ? Prices(arrInstrumentPrices) : Prices(100, 102, 98, 102, 98);
                };
                objWindow.Show();

                // the quick watch hands over the security (lot 1) and then the instrument (lot 50)
                objWindow.ShowInfoFromQuickWatch(1, 1, 101, 1, 1, 0, 0, "NSE", "RELIANCE", "EQ", 0, "", 0, "");
                objWindow.ShowInfoFromQuickWatch(2, 2, 35001, 50, 1, 0, 0, "NSEFO", "NIFTY", "FUTIDX", 1234, "25JAN2024", 0, "");

                // no quantity to hedge yet: refused, nothing asked
                WindowDriver.Click(objWindow, "m_btnApply");
                Assert.Equal(new[] { "Please enter all four fields" }, objBoxes.Texts);
                Assert.Empty(lstFilters);

                // the base date: at most 430 days back
                objPicker.Dates.Enqueue(DateTime.Today.AddDays(-100));
                WindowDriver.Click(objWindow, "m_TPBtnFromDate");
                FormFields.Get<TextBox>(objWindow, "m_txtQuntityToHedge").Text = "1000";
                WindowDriver.Click(objWindow, "m_btnApply");
                TextBox txtContracts = FormFields.Get<TextBox>(objWindow, "m_txtNoOfContract");
                WindowDriver.Wait(() => txtContracts.Text != "");

                Assert.Equal(2, lstFilters.Count);
                Assert.Contains("=RELIANCE|", lstFilters[0]);
                Assert.Contains("=NIFTY|", lstFilters[1]);
                // deviations 0, 2, -2, 2, -2 and twice that: sd 2 and 4 (sums of squares 16 and 64 over 4 days), covariance
                // 32 / 4 = 8, correlation 8 / (2 x 4) = 1, hedge ratio 1 x 2 / 4 = 0.5; contracts
                // -0.5 x (1000 x 100 x 1 x 1) / (50 x 200 x 1) = -5
                Assert.Equal("5", FormFields.Get<TextBox>(objWindow, "txt_NoOfDays").Text);
                Assert.Equal("1", FormFields.Get<TextBox>(objWindow, "m_txtCorrelation").Text);
                Assert.Equal("0.5", FormFields.Get<TextBox>(objWindow, "m_txtHedgeRatio").Text);
                Assert.Equal("-5", txtContracts.Text);

                // an instrument history with one older day more: the same five days are paired, the same hedge shown
                arrInstrumentPrices = new[] { 200, 204, 196, 204, 196, 200 };
                WindowDriver.Click(objWindow, "m_btnApply");
                WindowDriver.Wait(() => txtContracts.Text != "");
                Assert.Equal("0.5", FormFields.Get<TextBox>(objWindow, "m_txtHedgeRatio").Text);
                Assert.Equal("-5", txtContracts.Text);
            }
        }
    }
}
