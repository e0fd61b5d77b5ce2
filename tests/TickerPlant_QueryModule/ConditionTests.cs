using System.Collections.Generic;
using System.Linq;
using Xunit;
using global::TickerPlant_QueryModule.Indicators;

namespace Tests.TickerPlant_QueryModule
{
    /// <summary>
    /// The optimizer's evaluation of an RSI overbought condition: the RSI study and an OVERBOUGHT level study are built by
    /// the Factory from the same closes as IndicatorTests (oldest to newest 13, 14, 13, 12, 11, 10, so RSI 3 reads 50,
    /// 33.33, 22.22, 14.81 on bars ID 4, 3, 2, 1), their tables handed to a ConditionResult as the optimizer hands them,
    /// and RSI.CompareEntering picks the overbought comparison. Points are keyed "RSI period-level" and list the bar IDs.
    /// </summary>
    public class ConditionTests
    {
        private static ConditionResult Evaluate(ConditionType f_objType)
        {
            Factory l_objFactory = IndicatorTests.Run(IndicatorTests.Study("RSI", 3, 3, "RSI-3"), IndicatorTests.Study("OVERBOUGHT", 20, 40, "OVERBOUGHT-20", 20));
            Iindicator l_objRSI = l_objFactory.getIndicator("RSI-3");
            Iindicator l_objLevels = l_objFactory.getIndicator("OVERBOUGHT-20");
            ConditionResult l_objResult = new ConditionResult("C1") { ConditionType = f_objType };
            l_objResult.Indicators[0] = l_objRSI;
            l_objResult.Indicators[1] = l_objLevels;
            l_objResult.Comaparer1 = l_objRSI.getData.Copy();
            l_objResult.Comaparer2 = l_objLevels.getData.Copy();
            RSI.CompareEntering(l_objResult);
            return l_objResult;
        }

        [Fact]
        public void OverboughtLevels_ListTheBarsAboveAndTheBarsWhereTheRsiFallsOutOfTheZone()
        {
            // levels 20 and 40 (Min 20, Max 40, Step 20)
            ConditionResult l_objAbove = Evaluate(ConditionType.ABOVE);
            Assert.Equal(new[] { "3-20", "3-40" }, l_objAbove.Points.Keys.OrderBy(k => k).ToArray());
            Assert.Equal(new List<int> { 4, 3, 2 }, l_objAbove.Points["3-20"]);
            Assert.Equal(new List<int> { 4 }, l_objAbove.Points["3-40"]);

            // falls through 40 on bar 3 (50 -> 33.33) and through 20 on bar 1 (22.22 -> 14.81)
            ConditionResult l_objExiting = Evaluate(ConditionType.EXITING);
            Assert.Equal(new List<int> { 1 }, l_objExiting.Points["3-20"]);
            Assert.Equal(new List<int> { 3 }, l_objExiting.Points["3-40"]);

            // the RSI only falls: it never enters the zone, whatever the level before it left behind
            Assert.Empty(Evaluate(ConditionType.ENTERING).Points);
        }

        [Fact]
        public void OverboughtLevels_ComparedAsTheSeries_AreKeyedByTheirOwnSettings()
        {
            // a level study built on its own (20 to 40 by 20) holds the series 20 and 40; both lie above level 10
            Factory l_objFactory = new Factory();
            OVERBOUGHT l_objLevels = new OVERBOUGHT(20, 40, l_objFactory, 20);
            ConditionResult l_objResult = new ConditionResult("C1") { ConditionType = ConditionType.ABOVE };
            l_objResult.Indicators[0] = l_objLevels;
            l_objResult.Comaparer1 = l_objLevels.getData.Copy();
            l_objResult.Comaparer2 = new OVERBOUGHT(10, 10, l_objFactory, 1).getData.Copy();
            OVERBOUGHT.Compare(l_objResult);
            Assert.Equal(new[] { "20-10", "40-10" }, l_objResult.Points.Keys.OrderBy(k => k).ToArray());
        }

        [Fact]
        public void StrategyExpression_IsCheckedAndTurnedToPostfix_AMalformedOneIsRefused()
        {
            // the builder's check of a strategy's condition expression before it is saved ("C" starts a condition)
            string l_strExpression = "C1&(C2|C3)";
            Assert.True(global::TickerPlant_QueryModule.CQueryModuleFunctions.InfixToPostFixAndEvaluation(ref l_strExpression, "C"));
            Assert.Equal("C1C2C3|&", l_strExpression);

            l_strExpression = "(C1&C2";
            Assert.False(global::TickerPlant_QueryModule.CQueryModuleFunctions.InfixToPostFixAndEvaluation(ref l_strExpression, "C"));
            Assert.Equal("(C1&C2", l_strExpression);
            l_strExpression = "C1&";
            Assert.False(global::TickerPlant_QueryModule.CQueryModuleFunctions.InfixToPostFixAndEvaluation(ref l_strExpression, "C"));
            l_strExpression = "C1C2";
            Assert.False(global::TickerPlant_QueryModule.CQueryModuleFunctions.InfixToPostFixAndEvaluation(ref l_strExpression, "C"));
        }
    }
}
