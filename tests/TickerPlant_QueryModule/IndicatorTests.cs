using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Xunit;
using global::TickerPlant_QueryModule.Indicators;

namespace Tests.TickerPlant_QueryModule
{
    /// <summary>
    /// The optimizer's indicators, fed through the Factory as the optimizer feeds them: one candle per bar, newest bar
    /// first (the order the studies undo with their "ID DESC" sort; ID 1 is the newest bar), then completed(). Each
    /// expected value is worked by hand from the same closes, oldest to newest: 13, 14, 13, 12, 11, 10.
    /// </summary>
    public class IndicatorTests
    {
        // newest first: ID 1 = 10 (newest) ... ID 6 = 13 (oldest)
        private static readonly double[] s_objClosesNewestFirst = { 10, 11, 12, 13, 14, 13 };

        internal static Factory Run(params Action<Factory>[] f_objRegister)
        {
            Factory l_objFactory = new Factory();
            foreach (Action<Factory> l_objRegister in f_objRegister)
                l_objRegister(l_objFactory);
            DateTime l_objDate = new DateTime(2024, 1, 10);
            foreach (double l_nClose in s_objClosesNewestFirst)
            {
                CandleData l_objCandle = new CandleData { l_nClosingPrice = l_nClose, l_nOpenPrice = l_nClose, l_nHighPrice = l_nClose, l_nLowPrice = l_nClose };
                l_objFactory.notify(l_objCandle, l_objDate);
                l_objDate = l_objDate.AddDays(-1);
            }
            l_objFactory.completed();
            Assert.True(WaitHandle.WaitAll(l_objFactory.getWaitHandles(), 20000), "the studies did not finish");
            return l_objFactory;
        }

        internal static Action<Factory> Study(string f_strName, int f_nMin, int f_nMax, string f_strKey, int f_nStep = 1)
        {
            return f => f.Register(f_strName, f_nMin, f_nMax, f_nStep, f_strKey, false, true, InputType.close, new IndicatorParameters());
        }

        private static double? Cell(DataTable f_objTable, int f_nID, string f_strColumn)
        {
            foreach (DataRow l_objRow in f_objTable.Rows)
                if (Convert.ToInt32(l_objRow["ID"]) == f_nID)
                    return Convert.IsDBNull(l_objRow[f_strColumn]) ? (double?)null : Convert.ToDouble(l_objRow[f_strColumn]);
            throw new Exception("no row " + f_nID);
        }

        [Fact]
        public void SimpleAverage_RollsOverEachWindowOfPeriodBars_AndWidensToLongerPeriods()
        {
            DataTable l_objData = Run(Study("SMA", 3, 4, "SMA-3")).getIndicator("SMA-3").getData;

            // one row a full window of 3, in arrival order: (10+11+12)/3, (11+12+13)/3, (12+13+14)/3, (13+14+13)/3
            Assert.Equal(4, l_objData.Rows.Count);
            Assert.Equal(new[] { 11.0, 12.0, 13.0, 40.0 / 3 }, new[] { Cell(l_objData, 1, "MA").Value, Cell(l_objData, 2, "MA").Value, Cell(l_objData, 3, "MA").Value, Math.Round(Cell(l_objData, 4, "MA").Value, 10) }, new Comparer(1e-9));
            // period 4 from the same row on: (10+11+12+13)/4, (11+12+13+14)/4, (12+13+14+13)/4; the last window has no 4th bar
            Assert.Equal(11.5, Cell(l_objData, 1, "MA4").Value, 9);
            Assert.Equal(12.5, Cell(l_objData, 2, "MA4").Value, 9);
            Assert.Equal(13.0, Cell(l_objData, 3, "MA4").Value, 9);
            Assert.Null(Cell(l_objData, 4, "MA4"));
        }

        [Fact]
        public void WeightedAndExponentialAverages_RunFromTheOldestBar()
        {
            Factory l_objFactory = Run(Study("WMA", 3, 3, "WMA-3"), Study("EMA", 3, 3, "EMA-3"));

            // WMA 3: weights 1,2,3 on the oldest to newest bar of the window, over 6
            DataTable l_objWMA = l_objFactory.getIndicator("WMA-3").getData;
            Assert.Equal((13 + 2 * 14 + 3 * 13) / 6.0, Cell(l_objWMA, 4, "MA").Value, 9);   // 13.3333
            Assert.Equal((14 + 2 * 13 + 3 * 12) / 6.0, Cell(l_objWMA, 3, "MA").Value, 9);   // 12.6667
            Assert.Equal((13 + 2 * 12 + 3 * 11) / 6.0, Cell(l_objWMA, 2, "MA").Value, 9);   // 11.6667
            Assert.Equal((12 + 2 * 11 + 3 * 10) / 6.0, Cell(l_objWMA, 1, "MA").Value, 9);   // 10.6667

            // EMA 3: k = 2/(3+1) = 0.5; the third bar is seeded from the mean of the first three (13+14+13)/3,
            // each later bar is 0.5*close + 0.5*previous
            DataTable l_objEMA = l_objFactory.getIndicator("EMA-3").getData;
            double l_nEma = 0.5 * 13 + 0.5 * (40.0 / 3);                                     // 13.1667
            Assert.Equal(l_nEma, Cell(l_objEMA, 4, "MA").Value, 9);
            l_nEma = 0.5 * 12 + 0.5 * l_nEma;                                                 // 12.5833
            Assert.Equal(l_nEma, Cell(l_objEMA, 3, "MA").Value, 9);
            l_nEma = 0.5 * 11 + 0.5 * l_nEma;                                                 // 11.7917
            Assert.Equal(l_nEma, Cell(l_objEMA, 2, "MA").Value, 9);
            l_nEma = 0.5 * 10 + 0.5 * l_nEma;                                                 // 10.8958
            Assert.Equal(l_nEma, Cell(l_objEMA, 1, "MA").Value, 9);
        }

        [Fact]
        public void RelativeStrength_StartsFromTheFirstChanges_ThenSmoothsGainsAndLosses()
        {
            DataTable l_objRSI = Run(Study("RSI", 3, 3, "RSI-3")).getIndicator("RSI-3").getData;

            // changes oldest to newest: +1, -1, -1, -1, -1. First RSI on the 3rd bar, from the mean of its two changes:
            // gains 1/2, losses 1/2, RS 1 -> 50.
            Assert.Equal(50.0, Cell(l_objRSI, 4, "MA").Value, 9);
            // then avg = (previous*2 + current)/3: gains 1/3, losses 2/3 -> RS 0.5 -> 100 - 100/1.5
            Assert.Equal(100 - 100 / 1.5, Cell(l_objRSI, 3, "MA").Value, 9);                  // 33.3333
            // gains 2/9, losses 7/9 -> RS 2/7
            Assert.Equal(100 - 100 / (1 + 2.0 / 7), Cell(l_objRSI, 2, "MA").Value, 9);        // 22.2222
            // gains 4/27, losses 23/27 -> RS 4/23
            Assert.Equal(100 - 100 / (1 + 4.0 / 23), Cell(l_objRSI, 1, "MA").Value, 9);       // 14.8148
            Assert.Null(Cell(l_objRSI, 5, "MA"));
        }

        [Fact]
        public void Macd_IsTheShortExponentialAverageLessTheLongOne()
        {
            Factory l_objFactory = Run(f => f.Register("MACD", 3, 3, 1, "MACD-3", false, true, InputType.close,
                new IndicatorParameters { Min = 2, Max = 2, Step = 1, data = true }));
            DataTable l_objMACD = ((MACD)l_objFactory.getIndicator("MACD-3")).m_objMACDDataTables[2];

            // EMA 2 (k = 2/3) and EMA 3 (k = 1/2), each seeded on its own period from the first closes as above
            double l_nEma2 = 2.0 / 3 * 14 + (13 + 14) / 2.0 / 3, l_nEma3 = 0.5 * 13 + 0.5 * (40.0 / 3);
            l_nEma2 = 2.0 / 3 * 13 + l_nEma2 / 3;                                             // bar ID 4
            Assert.Equal(l_nEma2 - l_nEma3, Cell(l_objMACD, 4, "MA").Value, 9);               // 0.1111
            foreach (int l_nID in new[] { 3, 2, 1 })
            {
                double l_nClose = 9 + l_nID;                                                  // 12, 11, 10
                l_nEma2 = 2.0 / 3 * l_nClose + l_nEma2 / 3;
                l_nEma3 = 0.5 * l_nClose + 0.5 * l_nEma3;
                Assert.Equal(l_nEma2 - l_nEma3, Cell(l_objMACD, l_nID, "MA").Value, 9);       // -0.1574, -0.3164, -0.4040
            }
        }

        private class Comparer : IEqualityComparer<double>
        {
            private readonly double m_nTolerance;
            public Comparer(double f_nTolerance) { m_nTolerance = f_nTolerance; }
            public bool Equals(double x, double y) { return Math.Abs(x - y) <= m_nTolerance; }
            public int GetHashCode(double obj) { return 0; }
        }
    }
}
