using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RateCalculators
{
    // The FWD rate calculator (046: Forex > FWD-Rate > FWD-Rate & Calc): for the picked currency pair it asks the data
    // web service for the pair's spot and forward quotes, the two countries' holidays and the quote date, and lays out
    // one row a tenor with the tenor's value date and its days from the spot date.
    public class FwdRateCalculatorWindowTests
    {
        // What the data web service answers for EURUSD: the spot (table 0), the forward quotes (table 1, nOrder below -4
        // as the window filters them), the holidays by currency (table 2: a euro holiday on 23-Dec) and the quote date (table 3, its second column).
        private static DataSet ForwardQuotes()
        {
            DataSet objDataSet = new DataSet();
            string[] arrColumns = { "sSymbol", "sExchangeSymbol", "sFTDescription", "sFTDescriptionSymbol", "nSegmentId", "nFTCode", "nMsgTimeStamp" };
            DataTable objSpot = objDataSet.Tables.Add("Spot");
            foreach (string strColumn in arrColumns) objSpot.Columns.Add(strColumn);
            objSpot.Rows.Add("EURUSD", "EURUSD", "Euro / US Dollar", "EURUSD", "12", "101", "");
            DataTable objForwards = objDataSet.Tables.Add("Forwards");
            objForwards.Columns.Add("nOrder", typeof(int));
            foreach (string strColumn in arrColumns) objForwards.Columns.Add(strColumn);
            objForwards.Rows.Add(-20, "EURUSD", "EURUSDFW1W", "EURUSD 1W", "EURUSD1W", "12", "102", "");
            objForwards.Rows.Add(-19, "EURUSD", "EURUSDFW01M", "EURUSD 1M", "EURUSD1M", "12", "103", "");
            DataTable objHolidays = objDataSet.Tables.Add("Holidays");
            objHolidays.Columns.Add("sSymbol");
            objHolidays.Columns.Add("dtDomesticFOREXHolidayDate");
            objHolidays.Rows.Add("USD", "25-Dec-2026");
            objHolidays.Rows.Add("EUR", "23-Dec-2026");
            DataTable objDate = objDataSet.Tables.Add("QuoteDate");
            objDate.Columns.Add("nId");
            objDate.Columns.Add("dtDate");
            objDate.Rows.Add("1", "14-Dec-2026 10:00:00");
            return objDataSet;
        }

        private static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        private static string Cell(DataGridView f_dgvGrid, int f_nRow, string f_strColumn)
        {
            return Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[f_strColumn].Value);
        }

        [Fact]
        // Quote date Monday 14-Dec-2026, a euro holiday on 23-Dec: spot is two good days on, Wednesday 16-Dec; 1W would
        // be 23-Dec, the holiday, so it is the next good day, 24-Dec (8 days); 1M would be 16-Jan-2027, a Saturday, so
        // it rolls to Monday 18-Jan (33 days).
        public void LaysOutTheTenorsValueDatesFromTheSpotDate()
        {
            // The login's exchange privileges: MCX-SX currency (34) and NSE (4) open the currency list.
            CUIFunctions.m_objExchangeList["34"] = 1;
            CUIFunctions.m_objExchangeList["4"] = 1;
            List<string> objRequests = new List<string>();
            using (CFrmFWDRateCalculator objForm = new CFrmFWDRateCalculator())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = f_stRequest.l_btFilterCriteria == null ? "" : Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (objRequests) objRequests.Add(f_stRequest.l_nSegmentId + "|" + strFilter);
                    f_objDataSet = strFilter.Contains("EURUSD") ? ForwardQuotes() : new DataSet();
                };
                // 046's broadcast bookkeeping: the limit of keys, the keys already sent and their table; and where the
                // window hands the keys it subscribes to.
                List<string> objSubscribed = new List<string>();
                objForm.GetEventBCastRequestEvnt += delegate { return new System.Collections.ArrayList { 500, 0, new System.Collections.Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate (CFrmFWDRateCalculator f_objWindow, System.Collections.ArrayList f_arrKeys) { foreach (object objKey in f_arrKeys) objSubscribed.Add(Convert.ToString(objKey)); };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.Show();
                // The window opens on USDINR and asks for it; the user waits for its answer (the window hides its
                // progress panel when the answer is shown).
                Panel pnlProgress = FormFields.Get<Panel>(objForm, "m_PanelFront");
                PumpUntil(() => objRequests.Count >= 1 && !pnlProgress.Visible);

                // The user picks the pair; a pair other than the four rupee pairs opens on month-wise rates, and that
                // choice asks for the pair.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxCurrencyName").Text = "EURUSD";

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 3 && Cell(dgvGrid, 2, "Days") != "");

                Assert.Contains("12||1081=EURUSD|", objRequests);
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal("SPOT", Cell(dgvGrid, 0, "sExchangeSymbolCal"));
                Assert.Equal("16-Dec-2026", Cell(dgvGrid, 0, "sLastForwardDate"));
                Assert.Equal("1W", Cell(dgvGrid, 1, "sExchangeSymbolCal"));
                Assert.Equal("24-Dec-2026", Cell(dgvGrid, 1, "sLastForwardDate"));
                Assert.Equal("8", Cell(dgvGrid, 1, "Days"));
                Assert.Equal("1M", Cell(dgvGrid, 2, "sExchangeSymbolCal"));
                Assert.Equal("18-Jan-2027", Cell(dgvGrid, 2, "sLastForwardDate"));
                Assert.Equal("33", Cell(dgvGrid, 2, "Days"));
            }
        }
    }
}
