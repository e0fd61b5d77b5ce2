// Stands in for the outside option pricing service that 031's option pricer (CFrmOptionPricer, its Apply button) calls
// at a fixed host, http://api.optionpricing.example, which is not here. The program reaches it as its web proxy (run.sh
// sets http_proxy for BriroDor.exe, and no_proxy keeps the terminal's own services on 127.0.0.1 direct), so a request
// comes as a proxy gets it ("POST http://host/path HTTP/1.1"); one that names only the path is taken the same. Two calls,
// each a JSON POST, answered with JSON in the flat form the window's JsonStringToDataTable reads (string values):
//  - .../user/auth {"username":U,"password":P}: a user name and a password give {"status":"success","Token":T}, T a new
//    token (the window hands on the answer's second field); one missing gives {"status":"failed"}.
//  - .../user/getData {"Token":T,"SpotRate":S,"StrikePrice":K,"ExpiryDate":"yyyy-MM-dd","Notional":N,"RequestType":R}:
//    with a token the log-on gave, the option on one USD in INR is priced with the terminal's own Black-Scholes functions
//    (043's CCommonOptionCalFunctions, which take a type starting with "C" as a call: the window's "CALL VOLUME"/"PUT
//    VOLUME"), the USD deposit rate standing as the yield (Garman-Kohlhagen), expiring at 16:30 of the expiry date (as
//    CCommonOptionCalFunctions.GetDays takes it), in years of 365 days. The volatility is read off the smile of the
//    market file at the option's call delta d (at the ATM volatility): ATM - RR/2 x + FLY x^2, x = (d - 0.5) / 0.25, the
//    quadratic through the 25-delta call, the ATM and the 25-delta put volatilities. The answer {"outputs":{...}} holds
//    the grid's columns: Option_Price (INR a USD), Volatility, Option_Delta, Option_Gamma, Option_Theta (a day),
//    Option_RHO (for one point of the INR rate), Bid_Price and Ask_Price (priced at the volatility less and plus half the
//    bid-ask spread), Price_Bid_Rupees, Price_Ask_Rupees and Price_Mid_Rupees (the three for the notional, in USD),
//    Price_Mid_USD (the mid in USD at the spot), Percentage_Of_Spot, and the market data used (INR_Depo_Rate,
//    USD_Depo_Rate, Val_ATM, Val_25DRR, Val_25DFly); rates and volatilities in percent. A token the log-on did not give,
//    a passed expiry or a value that is not a number gives {"status":"failed","message":M}.
// The market file holds lines NAME=VALUE (percent) for INR_Depo_Rate, USD_Depo_Rate, Val_ATM, Val_25DRR, Val_25DFly and
// Bid_Ask_Spread ('#' starts a comment); it is read at each request, so a value changed there prices the next request.
// Any other path is answered 404.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using TickerPlant_Common;

namespace OptionPricingStandIn
{
    public class COptionPricingStandIn
    {
        private readonly TcpListener m_objListener;
        private readonly string m_strMarketFile;
        private readonly Hashtable m_objTokens = Hashtable.Synchronized(new Hashtable());

        public COptionPricingStandIn(int f_nPort, string f_strMarketFile)
        {
            m_objListener = new TcpListener(IPAddress.Loopback, f_nPort);
            m_strMarketFile = f_strMarketFile;
        }

        public void Start()
        {
            m_objListener.Start();
            Thread l_thrdListen = new Thread(Listen);
            l_thrdListen.IsBackground = true;
            l_thrdListen.Start();
        }

        public void Stop()
        {
            m_objListener.Stop();
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient l_objClient;
                try
                {
                    l_objClient = m_objListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(l_objClient); });
            }
        }

        // One request a connection: the request line, the headers and the body in, the answer out with Connection: close.
        private void Serve(TcpClient f_objClient)
        {
            try
            {
                using (f_objClient)
                using (NetworkStream l_objStream = f_objClient.GetStream())
                {
                    string[] l_strRequestLine = ReadLine(l_objStream).Split(' ');
                    int l_nLength = 0;
                    for (string l_strHeader = ReadLine(l_objStream); l_strHeader.Length > 0; l_strHeader = ReadLine(l_objStream))
                    {
                        if (l_strHeader.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            l_nLength = Convert.ToInt32(l_strHeader.Substring(15).Trim());
                        else if (l_strHeader.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase) && l_strHeader.IndexOf("100-continue", StringComparison.OrdinalIgnoreCase) > 0)
                            Write(l_objStream, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    byte[] l_btBody = new byte[l_nLength];
                    for (int l_nRead = 0, l_nGot; l_nRead < l_nLength; l_nRead += l_nGot)
                    {
                        l_nGot = l_objStream.Read(l_btBody, l_nRead, l_nLength - l_nRead);
                        if (l_nGot == 0)
                            return;
                    }
                    string l_strPath = l_strRequestLine[1];
                    if (Uri.IsWellFormedUriString(l_strPath, UriKind.Absolute))
                        l_strPath = new Uri(l_strPath).AbsolutePath;

                    string l_strStatus = "200 OK";
                    string l_strAnswer;
                    try
                    {
                        Dictionary<string, object> l_objRequest = new JavaScriptSerializer().DeserializeObject(Encoding.UTF8.GetString(l_btBody)) as Dictionary<string, object> ?? new Dictionary<string, object>();
                        if (l_strPath.EndsWith("/user/auth"))
                            l_strAnswer = LogOn(l_objRequest);
                        else if (l_strPath.EndsWith("/user/getData"))
                            l_strAnswer = Price(l_objRequest);
                        else
                        {
                            l_strStatus = "404 Not Found";
                            l_strAnswer = Failed("no service at " + l_strPath);
                        }
                    }
                    catch (Exception l_objEx)
                    {
                        l_strAnswer = Failed(l_objEx.Message);
                    }
                    byte[] l_btAnswer = Encoding.UTF8.GetBytes(l_strAnswer);
                    Write(l_objStream, "HTTP/1.1 " + l_strStatus + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + l_btAnswer.Length + "\r\nConnection: close\r\n\r\n");
                    l_objStream.Write(l_btAnswer, 0, l_btAnswer.Length);
                }
            }
            catch (Exception)
            {
                // the client went away
            }
        }

        private string LogOn(Dictionary<string, object> f_objRequest)
        {
            if (string.IsNullOrEmpty(Text(f_objRequest, "username")) || string.IsNullOrEmpty(Text(f_objRequest, "password")))
                return "{\"status\":\"failed\"}";
            string l_strToken = Guid.NewGuid().ToString("N");
            m_objTokens[l_strToken] = Text(f_objRequest, "username");
            return "{\"status\":\"success\",\"Token\":\"" + l_strToken + "\"}";
        }

        private string Price(Dictionary<string, object> f_objRequest)
        {
            if (!m_objTokens.ContainsKey(Text(f_objRequest, "Token")))
                return Failed("not logged on");
            double l_dSpot = Number(f_objRequest, "SpotRate");
            double l_dStrike = Number(f_objRequest, "StrikePrice");
            double l_dNotional = Number(f_objRequest, "Notional");
            string l_strType = Text(f_objRequest, "RequestType");
            DateTime l_dtExpiry = DateTime.ParseExact(Text(f_objRequest, "ExpiryDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture).AddHours(16.5);
            double l_dTime = CCommonOptionCalFunctions.GetDaysUntilExpiration(DateTime.Now, l_dtExpiry) / 365;
            if (l_dTime <= 0)
                return Failed("the expiry date has passed");

            Dictionary<string, double> l_objMarket = ReadMarket();
            double l_dRate = l_objMarket["INR_Depo_Rate"] / 100;
            double l_dYield = l_objMarket["USD_Depo_Rate"] / 100;
            double l_dATM = l_objMarket["Val_ATM"] / 100;
            double l_dCallDelta = CCommonOptionCalFunctions.CalculateDelta(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate, l_dATM, "C");
            double l_dX = (l_dCallDelta - 0.5) / 0.25;
            double l_dVolatility = l_dATM - l_objMarket["Val_25DRR"] / 200 * l_dX + l_objMarket["Val_25DFly"] / 100 * l_dX * l_dX;
            double l_dHalfSpread = l_objMarket["Bid_Ask_Spread"] / 200;

            double l_dPrice = CCommonOptionCalFunctions.CalculateTheoreticalPrice(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate, l_dVolatility, l_strType);
            double l_dBid = CCommonOptionCalFunctions.CalculateTheoreticalPrice(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate, l_dVolatility - l_dHalfSpread, l_strType);
            double l_dAsk = CCommonOptionCalFunctions.CalculateTheoreticalPrice(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate, l_dVolatility + l_dHalfSpread, l_strType);
            double l_dRho = (CCommonOptionCalFunctions.CalculateTheoreticalPrice(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate + 0.0001, l_dVolatility, l_strType)
                             - CCommonOptionCalFunctions.CalculateTheoreticalPrice(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate - 0.0001, l_dVolatility, l_strType)) / 0.0002 / 100;

            StringBuilder l_sbOutputs = new StringBuilder("{\"outputs\":{");
            Output(l_sbOutputs, "Ask_Price", l_dAsk, "F4");
            Output(l_sbOutputs, "Bid_Price", l_dBid, "F4");
            Output(l_sbOutputs, "INR_Depo_Rate", l_objMarket["INR_Depo_Rate"], "F4");
            Output(l_sbOutputs, "Option_Delta", CCommonOptionCalFunctions.CalculateDelta(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate, l_dVolatility, l_strType), "F4");
            Output(l_sbOutputs, "Option_Gamma", CCommonOptionCalFunctions.CalculateGamma(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate, l_dVolatility, l_strType), "F4");
            Output(l_sbOutputs, "Option_Price", l_dPrice, "F4");
            Output(l_sbOutputs, "Option_RHO", l_dRho, "F4");
            Output(l_sbOutputs, "Option_Theta", CCommonOptionCalFunctions.CalculateTheta(l_dSpot, l_dStrike, l_dYield, l_dTime, l_dRate, l_dVolatility, l_strType), "F4");
            Output(l_sbOutputs, "Percentage_Of_Spot", l_dPrice / l_dSpot * 100, "F4");
            Output(l_sbOutputs, "Price_Ask_Rupees", l_dAsk * l_dNotional, "F2");
            Output(l_sbOutputs, "Price_Bid_Rupees", l_dBid * l_dNotional, "F2");
            Output(l_sbOutputs, "Price_Mid_Rupees", l_dPrice * l_dNotional, "F2");
            Output(l_sbOutputs, "Price_Mid_USD", l_dPrice * l_dNotional / l_dSpot, "F2");
            Output(l_sbOutputs, "USD_Depo_Rate", l_objMarket["USD_Depo_Rate"], "F4");
            Output(l_sbOutputs, "Val_25DFly", l_objMarket["Val_25DFly"], "F4");
            Output(l_sbOutputs, "Val_25DRR", l_objMarket["Val_25DRR"], "F4");
            Output(l_sbOutputs, "Val_ATM", l_objMarket["Val_ATM"], "F4");
            Output(l_sbOutputs, "Volatility", l_dVolatility * 100, "F4");
            l_sbOutputs.Length--;
            return l_sbOutputs.Append("}}").ToString();
        }

        private Dictionary<string, double> ReadMarket()
        {
            Dictionary<string, double> l_objMarket = new Dictionary<string, double>();
            foreach (string l_strLine in File.ReadAllLines(m_strMarketFile))
            {
                string l_strData = l_strLine.Split('#')[0];
                int l_nEquals = l_strData.IndexOf('=');
                if (l_nEquals > 0)
                    l_objMarket[l_strData.Substring(0, l_nEquals).Trim()] = Convert.ToDouble(l_strData.Substring(l_nEquals + 1).Trim(), CultureInfo.InvariantCulture);
            }
            return l_objMarket;
        }

        private static void Output(StringBuilder f_sbOutputs, string f_strName, double f_dValue, string f_strFormat)
        {
            if (double.IsNaN(f_dValue) || double.IsInfinity(f_dValue))
                throw new ArgumentException(f_strName + " is not a number");
            f_sbOutputs.Append('"').Append(f_strName).Append("\":\"").Append(f_dValue.ToString(f_strFormat, CultureInfo.InvariantCulture)).Append("\",");
        }

        private static string Text(Dictionary<string, object> f_objRequest, string f_strName)
        {
            object l_objValue;
            return f_objRequest.TryGetValue(f_strName, out l_objValue) && l_objValue != null ? Convert.ToString(l_objValue, CultureInfo.InvariantCulture) : "";
        }

        private static double Number(Dictionary<string, object> f_objRequest, string f_strName)
        {
            return Convert.ToDouble(Text(f_objRequest, f_strName), CultureInfo.InvariantCulture);
        }

        // The window splits an answer at commas and colons and drops quotes and braces: a message keeps none of them.
        private static string Failed(string f_strMessage)
        {
            return "{\"status\":\"failed\",\"message\":\"" + Regex.Replace(f_strMessage, "[\",:{}\\[\\]]", " ") + "\"}";
        }

        private static string ReadLine(Stream f_objStream)
        {
            StringBuilder l_sbLine = new StringBuilder();
            for (int l_nByte = f_objStream.ReadByte(); l_nByte >= 0 && l_nByte != '\n'; l_nByte = f_objStream.ReadByte())
            {
                if (l_nByte != '\r')
                    l_sbLine.Append((char)l_nByte);
            }
            return l_sbLine.ToString();
        }

        private static void Write(Stream f_objStream, string f_strText)
        {
            byte[] l_btText = Encoding.ASCII.GetBytes(f_strText);
            f_objStream.Write(l_btText, 0, l_btText.Length);
        }
    }
}
