using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using OptionPricingStandIn;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The option pricer (Tools/Calculators/Option Pricer): the window prices nothing itself. Apply logs on to the
    /// pricing service (user/auth), hands it the typed spot, strike, expiry, notional and call/put with the token
    /// (user/getData), and shows the "outputs" the service sends back in its grid. The service can't be had here: its
    /// stand-in (stubs/OptionPricing) on 127.0.0.1, reached as the web proxy as run.sh's http_proxy makes it, prices
    /// what it is sent from the market data of its file.
    /// </summary>
    public class OptionPricerWindowTests
    {
        [Fact]
        public void ShowsThePriceTheServiceComputesForTheTypedContract()
        {
            IWebProxy objOldProxy = WebRequest.DefaultWebProxy;
            TcpListener objFree = new TcpListener(IPAddress.Loopback, 0);
            objFree.Start();
            int nPort = ((IPEndPoint)objFree.LocalEndpoint).Port;
            objFree.Stop();
            string strMarket = Path.GetTempFileName();
            File.WriteAllText(strMarket, "INR_Depo_Rate=6.5\nUSD_Depo_Rate=5.25\nVal_ATM=4.8\nVal_25DRR=0.9\nVal_25DFly=0.3\nBid_Ask_Spread=0.4\n");
            COptionPricingStandIn objService = new COptionPricingStandIn(nPort, strMarket);
            objService.Start();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionPricer objWindow = new CFrmOptionPricer())
            {
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", nPort);
                    objWindow.Show();
                    ComboBox objType = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxOptionType");
                    DataGridView dgvGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    DateTime dtExpiry = DateTime.Today.AddDays(180);
                    double dYears = CCommonOptionCalFunctions.GetDaysUntilExpiration(DateTime.Now, dtExpiry.AddHours(16.5)) / 365;

                    // A call, then a put: spot 83.25, strike 84, expiry in 180 days, notional 1000000. Each shows the
                    // Black-Scholes price at the volatility it shows, the INR rate 6.5% and the USD rate as the yield.
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxMarketPrice").Text = "83.25";
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxStrikePrice").Text = "84";
                    FormFields.Get<TextBox>(objWindow, "m_TextboxFromDate").Text = dtExpiry.ToString("yyyy-MM-dd");
                    FormFields.Get<TextBox>(objWindow, "m_TextBoxNotional").Text = "1000000";
                    for (int nType = 0; nType < 2; nType++)
                    {
                        objType.SelectedIndex = nType;
                        WindowDriver.Click(objWindow, "m_TPButtonBDSEApply");
                        Assert.Empty(objBoxes.Texts);
                        Assert.Equal(1, dgvGrid.Rows.Count);
                        double dVolatility = Convert.ToDouble(dgvGrid.Rows[0].Cells["Volatility"].Value, CultureInfo.InvariantCulture) / 100;
                        double dExpected = CCommonOptionCalFunctions.CalculateTheoreticalPrice(83.25, 84, 0.0525, dYears, 0.065, dVolatility, objType.Items[nType].ToString());
                        Assert.InRange(Convert.ToDouble(dgvGrid.Rows[0].Cells["Option_Price"].Value, CultureInfo.InvariantCulture), dExpected - 0.0001, dExpected + 0.0001);
                    }

                    // The service gone: the window says what went wrong and keeps the last prices.
                    string strLast = Convert.ToString(dgvGrid.Rows[0].Cells["Option_Price"].Value);
                    objService.Stop();
                    WindowDriver.Click(objWindow, "m_TPButtonBDSEApply");
                    Assert.Single(objBoxes.Texts);
                    Assert.StartsWith("Error = ", objBoxes.Texts[0]);
                    Assert.Equal(strLast, Convert.ToString(dgvGrid.Rows[0].Cells["Option_Price"].Value));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = objOldProxy;
                    objService.Stop();
                    File.Delete(strMarket);
                }
            }
        }
    }
}
