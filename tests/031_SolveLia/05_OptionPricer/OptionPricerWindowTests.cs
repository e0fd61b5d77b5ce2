using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The option pricer (Tools/Calculators/Option Pricer): the window prices nothing itself. Apply logs on to the
    /// pricing service (user/auth), hands it the typed spot, strike, expiry, notional and call/put with the token
    /// (user/getData), and shows the "outputs" the service sends back in its grid. The service can't be had here:
    /// a stand-in on 127.0.0.1, reached as the web proxy, answers from what it is sent.
    /// </summary>
    public class OptionPricerWindowTests
    {
        // A one-connection-at-a-time HTTP stand-in: it keeps each request's line and body and answers with f_fnReply.
        private sealed class PricingService : IDisposable
        {
            private readonly TcpListener m_objListener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<string> Requests = new List<string>();
            public Func<string, string, string> Reply;

            public PricingService()
            {
                m_objListener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public int Port { get { return ((IPEndPoint)m_objListener.LocalEndpoint).Port; } }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient objClient = m_objListener.AcceptTcpClient())
                        using (NetworkStream objStream = objClient.GetStream())
                        {
                            StreamReader objReader = new StreamReader(objStream, Encoding.ASCII);
                            string strLine = objReader.ReadLine();
                            int nLength = 0;
                            for (string strHeader = objReader.ReadLine(); !string.IsNullOrEmpty(strHeader); strHeader = objReader.ReadLine())
                                if (strHeader.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                    nLength = Convert.ToInt32(strHeader.Substring(15).Trim());
                            char[] arrBody = new char[nLength];
                            for (int nRead = 0; nRead < nLength; ) nRead += objReader.Read(arrBody, nRead, nLength - nRead);
                            string strBody = new string(arrBody);
                            lock (Requests) Requests.Add(strLine.Split(' ')[1] + " " + strBody);
                            byte[] arrReply = Encoding.UTF8.GetBytes(Reply(strLine.Split(' ')[1], strBody));
                            byte[] arrHead = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + arrReply.Length + "\r\nConnection: close\r\n\r\n");
                            objStream.Write(arrHead, 0, arrHead.Length);
                            objStream.Write(arrReply, 0, arrReply.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // the listener stopped
                }
            }

            public void Dispose()
            {
                m_objListener.Stop();
            }
        }

        [Fact]
        public void HandsTheTypedContractToThePricingServiceAndShowsWhatItPrices()
        {
            IWebProxy objOldProxy = WebRequest.DefaultWebProxy;
            bool bOldExpect = ServicePointManager.Expect100Continue;
            using (PricingService objService = new PricingService())
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionPricer objWindow = new CFrmOptionPricer())
            {
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", objService.Port);
                    ServicePointManager.Expect100Continue = false;
                    // The service: a token for the log-on, and for each contract its price and delta.
                    objService.Reply = (strPath, strBody) => strPath.EndsWith("/user/auth")
                        ? "{\"status\":\"success\",\"Token\":\"TK42\"}"
                        : strBody.Contains("\"StrikePrice\":84") ? "{\"outputs\":{\"Option_Price\":\"0.4125\",\"Option_Delta\":\"0.3810\"}}"
                                                               : "{\"outputs\":{\"Option_Price\":\"0.9350\",\"Option_Delta\":\"-0.5120\"}}";
                    objWindow.Show();
                    ComboBox objType = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxOptionType");
                    Assert.Equal(2, objType.Items.Count);
                    DataGridView dgvGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");

                    // A call: spot 83.25, strike 84, expiry 2027-03-31, notional 1000000.
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxMarketPrice").Text = "83.25";
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxStrikePrice").Text = "84";
                    FormFields.Get<TextBox>(objWindow, "m_TextboxFromDate").Text = "2027-03-31";
                    FormFields.Get<TextBox>(objWindow, "m_TextBoxNotional").Text = "1000000";
                    objType.SelectedIndex = 0;
                    WindowDriver.Click(objWindow, "m_TPButtonBDSEApply");

                    Assert.Equal(2, objService.Requests.Count);
                    Assert.EndsWith("/user/auth {\"username\":\"YOUR_USERNAME\",\"password\":\"YOUR_PASSWORD\"}", objService.Requests[0]);
                    Assert.EndsWith("/user/getData {\"Token\":\"TK42\",\"SpotRate\":83.25,\"StrikePrice\":84,\"ExpiryDate\":\"2027-03-31\",\"Notional\":1000000,\"RequestType\":\""
                                    + objType.Items[0] + "\",\"data_source\":\"lorvadex\"}", objService.Requests[1]);
                    Assert.Equal(1, dgvGrid.Rows.Count);
                    Assert.Equal("0.4125", Convert.ToString(dgvGrid.Rows[0].Cells["Option_Price"].Value));
                    Assert.Equal("0.3810", Convert.ToString(dgvGrid.Rows[0].Cells["Option_Delta"].Value));

                    // A put at strike 83: the grid shows the put's answer in place of the call's.
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxStrikePrice").Text = "83";
                    objType.SelectedIndex = 1;
                    WindowDriver.Click(objWindow, "m_TPButtonBDSEApply");
                    Assert.Contains("\"StrikePrice\":83,", objService.Requests[3]);
                    Assert.Contains("\"RequestType\":\"" + objType.Items[1] + "\"", objService.Requests[3]);
                    Assert.Equal(1, dgvGrid.Rows.Count);
                    Assert.Equal("0.9350", Convert.ToString(dgvGrid.Rows[0].Cells["Option_Price"].Value));
                    Assert.Equal("-0.5120", Convert.ToString(dgvGrid.Rows[0].Cells["Option_Delta"].Value));
                    Assert.Empty(objBoxes.Texts);

                    // The log-on refused (no token): the window says what went wrong and keeps the last prices.
                    objService.Reply = (strPath, strBody) => "{\"status\":\"failed\"}";
                    WindowDriver.Click(objWindow, "m_TPButtonBDSEApply");
                    Assert.Single(objBoxes.Texts);
                    Assert.StartsWith("Error = ", objBoxes.Texts[0]);
                    Assert.Equal("0.9350", Convert.ToString(dgvGrid.Rows[0].Cells["Option_Price"].Value));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = objOldProxy;
                    ServicePointManager.Expect100Continue = bOldExpect;
                }
            }
        }
    }
}
