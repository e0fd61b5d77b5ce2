/*
 * Declares shared indicator contracts: a callback taking one CandleData, a provider exposing that
 * callback as an event plus a parameterless completion event, an indicator exposing a result
 * DataTable, Min/Max/Step range, flags and a wait handle alongside calculate, several small enums,
 * and a parameter struct mirroring the range fields with an untyped payload.
 */
using System.Windows.Forms;
using System.Threading;
using System.Data;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_QueryModule.Indicators;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using FennoRel;
using System.Data.OleDb;
namespace TickerPlant_QueryModule.Indicators
{
    /// <summary>
    /// CandleData is a struct, so each handler receives its own copy, and changes made inside a
    /// handler don't reach the raiser.
    /// </summary>
    public delegate void notifyData(CandleData f_nDataValue);

    public interface IProvider
    {
        event notifyData Notify;
        event MethodInvoker NotifyCompleted;
    }
    public interface Iindicator
    {
        DataTable getData { get; }
        int Min { get; set; }
        int Max { get; set; }
        int Step { get; set; }
        bool IsDataFinished { get; set; }
        string IndicatorKey { get; set; }
        bool IsIterative { get; set; }
        AutoResetEvent ClassHandle { get; }
        void calculate();
    }

    /// <summary>
    /// Members start at 1, so default(InputType) is 0, which matches no member.
    /// </summary>
    public enum InputType
    {
        open = 1,
        high = 2,
        low = 3,
        close = 4,
        openInterest = 5,
        volume = 6,
        totalVolume = 7
    }

    public enum Mode
    {
        Long = 0, 
        Short = 1
    }

    public enum ConditionType
    {
        CROSSOVER = 1, 
        CROSSUNDER = 2,
        ENTERING = 3,
        EXITING = 4,
        ABOVE = 5,
        BELOW = 6
    }

    public enum ComparisonType
    {
        Simple = 0,
        EMA_RSI = 1,
        MACD = 2,
        BOLLLINGER = 3
    }    

    public struct IndicatorParameters
    {
        public int Min;
        public int Max;
        /// <summary>
        /// Step is a double here but an int on Iindicator, so copying across needs an explicit cast
        /// that truncates, e.g. 2.5 becomes 2.
        /// </summary>
        public double Step;
        public string IndicatorKey;
        public string IndicatorName;
        public bool IsIterative;
        public bool IsDataFinished;
        public object data;
        public string IndicatorSubType;
    }
}
