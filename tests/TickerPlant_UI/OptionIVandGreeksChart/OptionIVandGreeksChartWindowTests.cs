using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_UI;
using Xunit;
using ZedGraph;

namespace Tests.SolveLia
{
    /// <summary>
    /// The IV and Greeks chart (046 opens it from the IV and Greeks window's chart box, with that window's chain keys,
    /// strikes, expiry, typed underlying and session end): for each contract the main program hands back its touchline
    /// from the NSE store, and the chart plots the implied volatility, or the Greek picked, of each strike's call and put.
    /// </summary>
    public class OptionIVandGreeksChartWindowTests
    {
        private const int STRIKE = 1000000;   // 10000.00 in paise

        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static double[] Values(ZedGraphControl f_objGraph, string f_strCurve)
        {
            CurveItem objCurve = f_objGraph.GraphPane.CurveList[f_strCurve];
            List<double> lstValues = new List<double>();
            for (int i = 0; objCurve != null && i < objCurve.Points.Count; i++)
                lstValues.Add(objCurve.Points[i].Y);
            return lstValues.ToArray();
        }

        [Fact]
        public void PlotsTheImpliedVolatilityThenTheDeltaOfEachStrikesCallAndPut()
        {
            DateTime dtExpiry = new DateTime(2024, 3, 28);
            int nExpiry = (int)(dtExpiry - new DateTime(1980, 1, 1)).TotalSeconds;
            // Quotes 36.5 days (T = 0.1 year) before expiry, S = K = 10000, no rate or yield (the chart values NSE options
            // without them): at 20 % volatility d1 = 0.2 x sqrt(0.1) / 2 = 0.031623, call = put = 10000 (2 N(d1) - 1)
            // = 252.27; delta of the call N(d1) = 0.5126, of the put N(d1) - 1 = -0.4874.
            int nQuoteTime = (int)(dtExpiry.AddDays(-36.5) - new DateTime(1980, 1, 1)).TotalSeconds;
            CNSEDataInfo objStore = new CNSEDataInfo();
            ArrayList objKeys = new ArrayList();
            foreach (object[] arrContract in new[] { new object[] { 35001, "CE" }, new object[] { 35002, "PE" } })
            {
                tagInfoFeedNSEFAOTouchline st = new tagInfoFeedNSEFAOTouchline
                {
                    InfoFeedMsgHeader = new tagInfoFeedMsgHeader { SegmentId = 4, InstrumentType = 2, MsgCode = 1, MsgTimeStamp = nQuoteTime, MsgVersion = new byte[12] },
                    FTCode = (int)arrContract[0], Instrument = Bytes("OPTIDX", 7), Symbol = Bytes("NIFTY", 11), ExpiryDate = nExpiry, StrikePrice = STRIKE,
                    OptionType = Bytes((string)arrContract[1], 3), MarketType = (byte)'N', TotalTradedQty = 1500, LastTradedPrice = 25227,
                    InfoFeedNSEFAOOHLC = new tagInfoFeedNSEFAOOHLC { ClosingPrice = 25227 }
                };
                CTickerPlantNSEFAOTouchline objTouchline = new CTickerPlantNSEFAOTouchline();
                Assert.Equal(0, objStore.ConvertStructToClassInfo(st, objTouchline));
                Assert.Equal(0, objStore.AddOrUpdateNSEFAOTouchlineInfo(objTouchline));
                string strKey = "";
                Assert.Equal(0, CNSEFAOTouchlineDetail.CreateKey(4, 2, (int)arrContract[0], st.Instrument, nExpiry, STRIKE, st.OptionType, ref strKey));
                objKeys.Add(strKey);
            }

            int nHanded = 0;
            // What the IV and Greeks window hands on: its keys and strikes (call and put rows), the expiry, its settlement
            // date, the session end of the chain's reply (passed here), the typed underlying.
            using (CFrmOptionIVandGreeksChart objWindow = new CFrmOptionIVandGreeksChart(objKeys, new ArrayList { STRIKE, STRIKE }, nExpiry, "OPTIDX", "NIFTY",
                "NIFTY 28 MAR 2024", 35001, 4, "28 Mar 2024", dtExpiry.AddDays(-36.5).AddHours(3.5), 10000, true, 0, 0))
            {
                objWindow.m_eventOptionchainBcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainEQDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainBcastEQIndex += delegate (CIndicesSegment f_objIndex, short f_nType) { };
                objWindow.m_eventOptionGreeksChartBcastEQIndex += delegate (CFrmOptionIVandGreeksChart f_objForm, string f_strSymbol, short f_nType) { };
                objWindow.m_eventOptionchainEQIndicesDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionGreeksChartEQTouchlineData += delegate (ArrayList f_objList, short f_nType, CFrmOptionIVandGreeksChart f_objForm, int f_nFTCode, byte[] f_btSeries, byte f_btMarket) { };
                objWindow.m_eventOptionChainNSECURTouchlineData += delegate (CFrmOptionIVandGreeksChart f_objForm, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType) { };
                objWindow.m_eventOptionGreeksChartTPForexSpot += delegate (CFrmOptionIVandGreeksChart f_objForm, int f_nFTCode) { };
                objWindow.m_eventOptionChainDelBcastNSECUR += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionChainDelBcastNSECURFUT += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventNCXOptionGreeksChartBcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchaintouchlineData += delegate (CFrmOptionIVandGreeksChart f_objForm, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
                {
                    CTickerPlantNSEFAOTouchline objRecord = new CTickerPlantNSEFAOTouchline();
                    if (objStore.GetNSEFAOTouchlineRecord(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objRecord) == 0)
                    {
                        nHanded++;
                        f_objForm.ProcessMessage(objRecord, 0);
                    }
                };
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                ZedGraphControl objGraph = FormFields.Get<ZedGraphControl>(objWindow, "m_zedGraphControl");
                WindowDriver.Wait(() => Values(objGraph, "put").Length > 0);

                Assert.Equal(2, nHanded);
                Assert.Equal(new[] { "10000" }, objGraph.GraphPane.XAxis.Scale.TextLabels);
                Assert.Equal("IV(%)", objGraph.GraphPane.YAxis.Title.Text);
                // Halving to 0.0001 puts the solved volatility within 0.01 % of the hand-worked 20 %.
                Assert.InRange(Values(objGraph, "call")[0], 19.99, 20.01);
                Assert.InRange(Values(objGraph, "put")[0], 19.99, 20.01);

                // The session has ended: picking Delta recomputes each strike from the quotes kept.
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxList").SelectedIndex = 1;
                Application.DoEvents();
                Assert.Equal("Delta", objGraph.GraphPane.YAxis.Title.Text);
                Assert.InRange(Values(objGraph, "call")[0], 0.5124, 0.5128);
                Assert.InRange(Values(objGraph, "put")[0], -0.4876, -0.4872);
            }
        }
    }
}
