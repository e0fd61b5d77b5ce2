using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_DGCX;
using TickerPlant_MCX;
using TickerPlant_NYMEX;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.ParityCalculator
{
    // The parity calculator (046: Tools > Calculators > Parity). The user picks a commodity, a base contract (here
    // NYMEX crude, near month) and a future (MCX crude, near month) and a dollar-rupee rate; Apply subscribes both
    // contracts through the main program, and each touchline 046 pumps to ProcessMessage updates the row's parity:
    // the base price in rupees less the future's price. Worked by hand for crude (no unit scaling):
    //   NYMEX close 72.50 USD x 83.50 = 6053.75 INR; less MCX close 6050.00 = 3.75.
    public class ParityCalculatorWindowTests
    {
        private const int NYMEX_EXPIRY = 1450000000;   // seconds since 1980, as 046's NYMEX store lists them
        private const int MCX_EXPIRY = 1766000000;     // seconds since 1970, as 046's MCX store lists them
        private const int DGCX_EXPIRY = 1485820800;    // 31 Jan 2027, seconds since 1980, as 046's DGCX store lists them

        [Fact]
        public void ShowsTheParityOfTheBaseInRupeesAgainstTheFutureAndAsksForAMissingRate()
        {
            LogOnWith(8, 1, 2, 1);   // NYMEX and MCX futures
            WindowDriver.SetVisualDefaults();
            List<string> objSubscribed = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmParityCalculator objForm = OpenCrudeOil(objSubscribed))
            {
                FormFields.Get<RadioButton>(objForm, "m_rdoBtnManualUSDINRValue").Checked = true;

                // No rate typed: the user is asked for it, and nothing is subscribed.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxUSDINRValue").Text = "";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Value should not be blank." }, objBoxes.Texts.ToArray());
                Assert.Empty(objSubscribed);

                FormFields.Get<TextBox>(objForm, "m_TPTextBoxUSDINRValue").Text = "83.50";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                string strNYMEXKey = "", strMCXKey = "";
                CNYMEXFAOTouchlineDetail.CreateKey(8, 1, 4904, Encoding.ASCII.GetBytes("CLF6"), ref strNYMEXKey);
                CMCXFAOTouchlineDetail.CreateKey(2, 1, 4904, 294, MCX_EXPIRY, 0, Encoding.ASCII.GetBytes("XX"), ref strMCXKey);
                Assert.Equal(new[] { strMCXKey, strNYMEXKey }, objSubscribed.ToArray());

                PumpCrudeOil(objForm);

                DataTable objRows = FormFields.Get<DataTable>(objForm, "m_objDataTable");
                Assert.Equal(1, objRows.Rows.Count);
                Assert.Equal(72.5, Convert.ToDouble(objRows.Rows[0][frmUIBase.TERMINAL_COLUMN_BASE_CONTRACT_VALUE]));
                Assert.Equal(6050.0, Convert.ToDouble(objRows.Rows[0][frmUIBase.TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE]));
                Assert.Equal(3.75, Convert.ToDouble(objRows.Rows[0]["Parity/DisParity"]), 4);
                // The grid shows the row under the window's built-in columns.
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal(3.75, Convert.ToDouble(dgvGrid.Rows[0].Cells["Parity/DisParity"].Value), 4);
            }
        }

        // The rate from DGCX's rupee future (DINR, near month): 10000 over the scaled close, 1250000 at
        // multiplier 4 giving 80, so 72.50 x 80 = 5800 less 6050 = -250. Before trading starts the
        // contract's close is zero, which gives no rate: the row keeps the last one.
        [Fact]
        public void KeepsTheLastDGCXRateWhenItsCloseIsZero()
        {
            LogOnWith(8, 1, 2, 1, 12, 2, 10, 2);   // NYMEX and MCX futures, the dollar's spot, DGCX
            WindowDriver.SetVisualDefaults();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmParityCalculator objForm = OpenCrudeOil(new List<string>()))
            {
                FormFields.Get<RadioButton>(objForm, "m_rdobtnDGCX").Checked = true;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpCrudeOil(objForm);
                CTickerPlantDGCXFNOTouchline objDGCX = new CTickerPlantDGCXFNOTouchline();
                objDGCX.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                objDGCX.m_nFTCode = 5970;
                objDGCX.m_btUniqueIdentifier = Encoding.ASCII.GetBytes("DINR-20270131");
                objDGCX.m_btSymbol = Encoding.ASCII.GetBytes("DINR");
                objDGCX.m_nPriceMultiplier = 4;
                objDGCX.m_objTickerPlantDGCXOHLC.m_nCloseRate = 1250000;
                Assert.Equal(0, objForm.ProcessMessage(objDGCX));
                objDGCX.m_objTickerPlantDGCXOHLC.m_nCloseRate = 0;
                Assert.Equal(0, objForm.ProcessMessage(objDGCX));
                Application.DoEvents();

                DataTable objRows = FormFields.Get<DataTable>(objForm, "m_objDataTable");
                Assert.Equal(80.0, Convert.ToDouble(objRows.Rows[0]["BaseCurrencyValue"]), 4);
                Assert.Equal(-250.0, Convert.ToDouble(objRows.Rows[0]["Parity/DisParity"]), 4);
            }
        }

        // Opens the window as 046 does, wired to the exchanges' expiry lists and the subscription requests, with
        // crude oil's NYMEX and MCX near months picked.
        private static CFrmParityCalculator OpenCrudeOil(List<string> f_objSubscribed)
        {
            CFrmParityCalculator objForm = new CFrmParityCalculator();
            objForm.m_objEventGetNYMEXFAOExpiryDates += delegate (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, int f_nFTCode, ref SortedList f_objList)
            {
                f_objList.Add(NYMEX_EXPIRY, new object[] { "CLF6" });
            };
            objForm.m_objEventGetMCXFAOExpiryDates += delegate (int f_nIdentifierOfUnderlying, ref SortedList f_objList)
            {
                f_objList.Add(MCX_EXPIRY, MCX_EXPIRY);
            };
            objForm.m_objEventGetDGCXExpiryDates += delegate (int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, ref SortedList f_objList)
            {
                f_objList.Add(DGCX_EXPIRY, DGCX_EXPIRY);
            };
            objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { "500", f_objSubscribed.Count, new Hashtable() }; };
            objForm.SendEventBCastRequestEvnt += delegate (CFrmParityCalculator f_objWindow, string f_strKey) { f_objSubscribed.Add(f_strKey); };
            objForm.SendEventDelBCastRequestEvnt += delegate (ArrayList f_arrKeys, short f_nType) { };
            objForm.Show();
            Application.DoEvents();

            Assert.Equal(new[] { "CRUDEOIL", "NATURALGAS", "GASOLINE", "HEATINGOIL" }, Items(objForm, "m_TPComboBoxSymbol"));
            FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSymbol").SelectedItem = "CRUDEOIL";
            FormFields.Get<ComboBox>(objForm, "m_TPComboBoxBase").SelectedItem = "NYMEX";
            FormFields.Get<ComboBox>(objForm, "m_TPComboBoxBaseSymbol").SelectedItem = "NEAR";
            FormFields.Get<ComboBox>(objForm, "m_TPComboBoxFuture").SelectedItem = "MCX";
            FormFields.Get<ComboBox>(objForm, "m_TPComboBoxFutureSymbol").SelectedItem = "NEAR";
            return objForm;
        }

        // 046 pumps the two touchlines.
        private static void PumpCrudeOil(CFrmParityCalculator f_objForm)
        {
            CTickerPlantNYMEXTouchline objNYMEX = new CTickerPlantNYMEXTouchline();
            objNYMEX.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objNYMEX.m_nFTCode = 4904;
            objNYMEX.m_btExchangeSymbol = Encoding.ASCII.GetBytes("CLF6\0");
            objNYMEX.m_nPriceMultiplier = 0.01;
            objNYMEX.m_objTickerPlantNYMEXOHLC.m_nCloseRate = 7250;
            Assert.Equal(0, f_objForm.ProcessMessage(objNYMEX));
            CTickerPlantMCXTouchline objMCX = new CTickerPlantMCXTouchline();
            objMCX.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objMCX.m_nFTCode = 4904;
            objMCX.m_nIdentifierOfTheUnderlying = 294;
            objMCX.m_nMCXContractExpiry = MCX_EXPIRY;
            objMCX.m_btMCXOptionType = Encoding.ASCII.GetBytes("XX");
            objMCX.m_btMCXSymbol = Encoding.ASCII.GetBytes("CRUDEOIL\0");
            objMCX.m_objTickerPlantMCXOHLC.m_nMCXCloseRate = 605000;
            Assert.Equal(0, f_objForm.ProcessMessage(objMCX));
            Application.DoEvents();
        }

        private static string[] Items(Form f_objForm, string f_strCombo)
        {
            List<string> objItems = new List<string>();
            foreach (object objItem in FormFields.Get<ComboBox>(f_objForm, f_strCombo).Items)
                objItems.Add(Convert.ToString(objItem));
            return objItems.ToArray();
        }
    }
}
