using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.ForexQuote
{
    // The FOREX quote window (046: Markets > Forex Quote). 046 opens it empty and pumps every touchline into its
    // ProcessMessage: the snapshot (online flag 0) of a pair puts in a row keyed by the touchline's key (bid, ask, source,
    // rates scaled by the price multiplier); live ticks (online flag 1) refresh only the rows already there.
    public class ForexQuoteWindowTests
    {
        // An international FOREX spot touchline (segment 12, instrument 2) of EUR/USD from Reuters.
        private static TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline EurUsd(int f_nFTCode, int f_nBid, int f_nAsk)
        {
            TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline objTouchline = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 12;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (ushort)TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL;
            objTouchline.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes("EURUSD").CopyTo(objTouchline.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EURUSD").CopyTo(objTouchline.m_btExchangeSymbol, 0);
            Encoding.ASCII.GetBytes("RTR").CopyTo(objTouchline.m_btShortSourceName, 0);
            objTouchline.m_nPriceMultiplier = 4;                       // decimal places
            objTouchline.m_nBidRate = f_nBid;
            objTouchline.m_nAskRate = f_nAsk;
            return objTouchline;
        }

        [Fact]
        public void ShowsTheSnapshotsPairsAndRefreshesOnlyThemOnLiveTicks()
        {
            List<string> objDeleted = new List<string>();
            using (FrmForexQuote objForm = new FrmForexQuote())
            {
                // As 046's menu handler wires and opens it: no pair yet.
                objForm.BcastDeleteRequestevent += (f_arrKeys, f_nType) => objDeleted.AddRange(f_arrKeys);
                objForm.MDIChildrenZOrderChangeEvent += f_objWindow => { };
                objForm.KeyInfo = "";
                objForm.ContractTypeInfo = 0;
                objForm.Show();
                Application.DoEvents();
                ListView lvwQuotes = FormFields.Get<ListView>(objForm, "m_ListViewFOREXQuotes");
                Assert.Equal(new[] { "Descr.", "Bid", "Ask", "Source" }, new[] { lvwQuotes.Columns[0].Text, lvwQuotes.Columns[1].Text, lvwQuotes.Columns[2].Text, lvwQuotes.Columns[3].Text });

                // The snapshot of EUR/USD: bid 1.0850, ask 1.0852 (4 decimal places).
                Assert.Equal(0, objForm.ProcessMessage(EurUsd(305, 10850, 10852), 0));
                Assert.Equal(1, lvwQuotes.Items.Count);
                ListViewItem objRow = lvwQuotes.Items["12|2|305|EURUSD"];
                Assert.Equal("1.0850", objRow.SubItems[1].Text);
                Assert.Equal("1.0852", objRow.SubItems[2].Text);
                Assert.Equal("RTR", objRow.SubItems[3].Text);

                // A live tick refreshes it; a live tick of a pair never loaded (another code) is not shown.
                Assert.Equal(0, objForm.ProcessMessage(EurUsd(305, 10855, 10858), 1));
                Assert.Equal(0, objForm.ProcessMessage(EurUsd(306, 12000, 12002), 1));
                Assert.Equal(1, lvwQuotes.Items.Count);
                Assert.Equal("1.0855", objRow.SubItems[1].Text);
                Assert.Equal("1.0858", objRow.SubItems[2].Text);

                // Closing gives the pair's broadcast back.
                objForm.FrmFOREXQuote1_FormClosing(null, null);
                Assert.Equal(new[] { "12|2|305|EURUSD" }, objDeleted.ToArray());
            }
        }
    }
}
