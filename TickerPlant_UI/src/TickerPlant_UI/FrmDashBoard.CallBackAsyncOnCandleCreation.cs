#pragma warning disable 0168
using System;
using System.Windows.Forms;
using System.Linq;
using TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;
using ZedGraph;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {      
        #region CallBackAsyncOnCandleCreation
        /// <summary>
        /// Has the AsyncCallback signature, but ar is never read. The method therefore reacts only
        /// to how many completions have arrived, not to which candle call finished or whether it
        /// succeeded. It returns nothing, so callers learn of the indicator launches only through
        /// the fields they write.
        /// </summary>
        public void CallBackAsyncOnCandleCreation(IAsyncResult ar)
        {
            // Declared outside the try so the variable exists before anything that can throw. It
            // holds the completion count needed before the indicators start.
            int nLength = 0;
            // Any exception in the delegate setup, a failed cast or a BeginInvoke call jumps to
            // the catch. The indicators later in the sequence are then not launched, while those
            // already started keep running.
            try
            {
                // The increment is atomic, and its result is kept for the test below. The count must reach
                // exactly the column total once for the indicators to start, since the test below
                // uses == and not >=. A second round of candle creation needs this counter set
                // back to zero, or the equality will never hold again.
                int nCount = System.Threading.Interlocked.Increment(ref m_nCandleProcessCount);
                // All of these delegate fields are rebuilt on every completion, not only on the
                // one that passes the count test below. The launches read whichever instances were
                // stored last. The CalculateIndicator shape is invoked below with two numbers, a
                // label and a target, followed by the callback and state that BeginInvoke adds.
                m_DelSMA_EMACalculateIndicator = new CalculateIndicator(CalculateSMA_EMA);
                m_DelSMACalculateIndicator = new CalculateIndicator(CalculateSMA);
                m_DelEMACalculateIndicator = new CalculateIndicator(CalculateEMA);
                m_DelWMACalculateIndicator = new CalculateIndicator(CalculateWMA);
                m_DelRSI_EMACalculateIndicator = new CalculateIndicator(CalculateRSI_EMA);
                // RSI, MACD, SuperTrend, stochastic, CCI, on-balance-volume and awesome-oscillator
                // get their own delegate types because their argument lists differ. For example,
                // the RSI launches below pass four numbers before the label, and MACD passes
                // three.
                m_DelRSICalculateIndicator = new CalculateRSIIndicator(CalculateRSI);
                m_DelMACDCalculateIndicator = new CalculateMACDIndicator(CalculateMACD);
                // The SuperTrend delegate takes a period and a multiplier instead of two periods,
                // matching its single launch near the end.
                m_DelSuperTrendCalculateIndicator = new CalculateSuperTrendIndicator(CalculateSuperTrends);
                m_DelSMAOHLCCalculateIndicator = new CalculateIndicator(CalculateSMAOHLC);
                m_DelEMAOHLCCalculateIndicator = new CalculateIndicator(CalculateEMAOHLC);
                m_DelPLDI_MINDICalculateIndicator = new CalculateIndicator(CalculatePLDI_MINDI);
                m_DelPLDI_ADXCalculateIndicator = new CalculateIndicator(CalculatePLDI_ADX);
                m_DelMINDI_ADXCalculateIndicator = new CalculateIndicator(CalculateMINDI_ADX);
                m_DelADX_PLDICalculateIndicator = new CalculateIndicator(CalculateADX_PLDI);
                m_DelADX_MINDICalculateIndicator = new CalculateIndicator(CalculateADX_MINDI);
                m_DelSTOCH_STOCHDCalculateIndicator = new CalculateSTOCHIndicator(CalculateSTOCH_STOCHD);
                m_DelCCI_EMACalculateIndicator = new CalculateCCIIndicator(CalculateCCI_EMA);
                // On-balance-volume and CCI each have one delegate instance. It serves both
                // launches that use it, since one delegate can have several BeginInvoke calls
                // outstanding, each with its own IAsyncResult.
                m_DelOnBalanceVolume = new CalculateOnBalanceVolume(CalculateOnBalance_Volume);
                m_DelAwesomeOsc = new CalculateAwesomeOscIndicator(CalculateAwesomeOsc);

                // Read again on every completion, so the target follows the grid's current column
                // count. For example, a grid with 6 columns gives 5, and the indicators start on
                // the completion whose increment returned 5.
                nLength = m_dgvGridView.ColumnCount - 1;
                // Interlocked.Increment hands a different value to each caller, so within one
                // round at most one completion sees the value equal to nLength. Only that thread
                // runs the launch block, even when several candle calls finish at the same moment.
                if (nCount == nLength)
                {
                    // Cleared on this thread before any indicator call is queued, so every
                    // calculation started below begins after the flag is already false.
                    m_bIsFromDashBoard = false;

                    //Indicator : SMA
                    //SMA-21
                    if (m_ArrayListCheck.Contains("SMA-21") && m_objHashForIndicators.ContainsKey("SMA-21") &&
                        m_objHashForIndicators["SMA-21"] != null)
                    {
                        // Reset acts on whatever object the field holds before it is replaced with
                        // this label's entry. That is the entry loaded for the previous launch, or
                        // the field's earlier value for the first one.
                        l_DashBoardIndicators.Reset();
                        // The hashtable value is cast to DashBoardIndicators. Any other stored
                        // type raises InvalidCastException, which lands in the catch and skips
                        // every launch after this one.
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["SMA-21"];
                        // A single-line indicator puts 0 in the first numeric slot and its period
                        // from l_movAvg1 in the second. The cross indicators fill both slots from
                        // l_movAvg1 and l_movAvg2. BeginInvoke captures the arguments at call
                        // time, so later reassignments of l_DashBoardIndicators do not change
                        // them. The delegate passed last becomes ar.AsyncState inside
                        // CallBackAsync.
                        m_DelSMACalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "SMA-21", drSMA, new AsyncCallback(CallBackAsync), m_DelSMACalculateIndicator);
                    }

                    //Indicator : EMA
                    //EMA-21
                    if (m_ArrayListCheck.Contains("EMA-21") && m_objHashForIndicators.ContainsKey("EMA-21") &&
                        m_objHashForIndicators["EMA-21"] != null)
                    {
                        // Same single-period pattern as SMA-21, sent to the EMA delegate with
                        // drEMA as the target.
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["EMA-21"];
                        m_DelEMACalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "EMA-21", drEMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //Indicator : 10-20 SMA CROSS
                    //10-20 SMA CROSS
                    if (m_ArrayListCheck.Contains("10-20 SMA CROSS") && m_objHashForIndicators.ContainsKey("10-20 SMA CROSS") &&
                        m_objHashForIndicators["10-20 SMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["10-20 SMA CROSS"];
                        // Cross indicators pass both periods in entry order. For an entry with
                        // l_movAvg1 = 10 and l_movAvg2 = 20, the queued call is CalculateSMA(10,
                        // 20, "10-20 SMA CROSS", dr10_20SMA).
                        m_DelSMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "10-20 SMA CROSS", dr10_20SMA, new AsyncCallback(CallBackAsync), m_DelSMACalculateIndicator);
                    }

                    //20-50 SMA CROSS
                    if (m_ArrayListCheck.Contains("20-50 SMA CROSS") && m_objHashForIndicators.ContainsKey("20-50 SMA CROSS") &&
                        m_objHashForIndicators["20-50 SMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["20-50 SMA CROSS"];
                        // Reuses m_DelSMACalculateIndicator while the 10-20 call may still be
                        // running. Each BeginInvoke queues a separate call with its own arguments
                        // and target.
                        m_DelSMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "20-50 SMA CROSS", dr20_50SMA, new AsyncCallback(CallBackAsync), m_DelSMACalculateIndicator);
                    }

                    //50-200 SMA CROSS
                    if (m_ArrayListCheck.Contains("50-200 SMA CROSS") && m_objHashForIndicators.ContainsKey("50-200 SMA CROSS") &&
                        m_objHashForIndicators["50-200 SMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["50-200 SMA CROSS"];
                        // Same SMA cross pattern. The label string must match the key used in both
                        // collections exactly, or the check above fails and nothing is launched.
                        m_DelSMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "50-200 SMA CROSS", dr50_200SMA, new AsyncCallback(CallBackAsync), m_DelSMACalculateIndicator);
                    }

                    //Indicator : 9-18,10-20,13-21,13-20,13-50,20-50,5-13,5-20,5-50,2-22,5-13 and 52-200 EMA CROSS
                    //9-18 EMA CROSS
                    if (m_ArrayListCheck.Contains("9-18 EMA CROSS") && m_objHashForIndicators.ContainsKey("9-18 EMA CROSS") &&
                        m_objHashForIndicators["9-18 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["9-18 EMA CROSS"];
                        // The EMA cross launches follow the SMA cross pattern: l_movAvg1 first,
                        // l_movAvg2 second, and one target field per label.
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "9-18 EMA CROSS", dr9_18EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //10-20 EMA CROSS
                    if (m_ArrayListCheck.Contains("10-20 EMA CROSS") && m_objHashForIndicators.ContainsKey("10-20 EMA CROSS") &&
                        m_objHashForIndicators["10-20 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["10-20 EMA CROSS"];
                        // Queued on the same EMA delegate instance as the other EMA launches, with
                        // dr10_20EMA as its own target.
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "10-20 EMA CROSS", dr10_20EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //13-21 EMA CROSS
                    if (m_ArrayListCheck.Contains("13-21 EMA CROSS") && m_objHashForIndicators.ContainsKey("13-21 EMA CROSS") &&
                        m_objHashForIndicators["13-21 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["13-21 EMA CROSS"];
                        // Targets dr13_21EMA. Each EMA cross label has its own field, so results
                        // of different crosses are not written to the same place.
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "13-21 EMA CROSS", dr13_21EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //52-200 EMA CROSS
                    if (m_ArrayListCheck.Contains("52-200 EMA CROSS") && m_objHashForIndicators.ContainsKey("52-200 EMA CROSS") &&
                        m_objHashForIndicators["52-200 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["52-200 EMA CROSS"];
                        // Follows the same argument order as the other EMA crosses, with
                        // dr52_200EMA as the target.
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "52-200 EMA CROSS", dr52_200EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //5 EMA-20 SMA CROSS
                    if (m_ArrayListCheck.Contains("5 EMA-20 SMA CROSS") && m_objHashForIndicators.ContainsKey("5 EMA-20 SMA CROSS") &&
                        m_objHashForIndicators["5 EMA-20 SMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["5 EMA-20 SMA CROSS"];
                        // Unlike the plain crosses, the mixed SMA/EMA launches pass l_movAvg2
                        // before l_movAvg1. Swapping them would give CalculateSMA_EMA its periods
                        // in the other order. Any new mixed entry has to follow this order.
                        m_DelSMA_EMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg1, "5 EMA-20 SMA CROSS", dr20_5_SMA_EMA, new AsyncCallback(CallBackAsync), m_DelSMA_EMACalculateIndicator);
                    }

                    //9 EMA-14 SMA CROSS
                    if (m_ArrayListCheck.Contains("9 EMA-14 SMA CROSS") && m_objHashForIndicators.ContainsKey("9 EMA-14 SMA CROSS") &&
                        m_objHashForIndicators["9 EMA-14 SMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["9 EMA-14 SMA CROSS"];
                        // Same reversed order as the 5 EMA-20 SMA entry, writing to
                        // dr14_9_SMA_EMA.
                        m_DelSMA_EMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg1, "9 EMA-14 SMA CROSS", dr14_9_SMA_EMA, new AsyncCallback(CallBackAsync), m_DelSMA_EMACalculateIndicator);
                    }

                    //13-20 EMA CROSS
                    if (m_ArrayListCheck.Contains("13-20 EMA CROSS") && m_objHashForIndicators.ContainsKey("13-20 EMA CROSS") &&
                        m_objHashForIndicators["13-20 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["13-20 EMA CROSS"];
                        // The remaining EMA crosses repeat the l_movAvg1, l_movAvg2 order on
                        // m_DelEMACalculateIndicator, each with its own target field.
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "13-20 EMA CROSS", dr13_20EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //13-50 EMA CROSS
                    if (m_ArrayListCheck.Contains("13-50 EMA CROSS") && m_objHashForIndicators.ContainsKey("13-50 EMA CROSS") &&
                        m_objHashForIndicators["13-50 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["13-50 EMA CROSS"];
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "13-50 EMA CROSS", dr13_50EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //20-50 EMA CROSS
                    if (m_ArrayListCheck.Contains("20-50 EMA CROSS") && m_objHashForIndicators.ContainsKey("20-50 EMA CROSS") &&
                        m_objHashForIndicators["20-50 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["20-50 EMA CROSS"];
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "20-50 EMA CROSS", dr20_50EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //2-22 EMA CROSS
                    if (m_ArrayListCheck.Contains("2-22 EMA CROSS") && m_objHashForIndicators.ContainsKey("2-22 EMA CROSS") &&
                        m_objHashForIndicators["2-22 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["2-22 EMA CROSS"];
                        // Targets dr2_22EMA. The periods come from the configuration entry, not
                        // from the label text, so changing the entry changes the calculation while
                        // the label stays the same.
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "2-22 EMA CROSS", dr2_22EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //5-13 EMA CROSS
                    if (m_ArrayListCheck.Contains("5-13 EMA CROSS") && m_objHashForIndicators.ContainsKey("5-13 EMA CROSS") &&
                        m_objHashForIndicators["5-13 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["5-13 EMA CROSS"];
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "5-13 EMA CROSS", dr5_13EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //5-20 EMA CROSS
                    if (m_ArrayListCheck.Contains("5-20 EMA CROSS") && m_objHashForIndicators.ContainsKey("5-20 EMA CROSS") &&
                        m_objHashForIndicators["5-20 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["5-20 EMA CROSS"];
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "5-20 EMA CROSS", dr5_20EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //5-50 EMA CROSS
                    if (m_ArrayListCheck.Contains("5-50 EMA CROSS") && m_objHashForIndicators.ContainsKey("5-50 EMA CROSS") &&
                        m_objHashForIndicators["5-50 EMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["5-50 EMA CROSS"];
                        // Last EMA cross in the sequence. If an earlier cast or BeginInvoke threw,
                        // this launch is skipped along with all later ones.
                        m_DelEMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "5-50 EMA CROSS", dr5_50EMA, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //EMA-22
                    if (m_ArrayListCheck.Contains("EMA-22") && m_objHashForIndicators.ContainsKey("EMA-22") &&
                        m_objHashForIndicators["EMA-22"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["EMA-22"];
                        // The EMA-22, EMA-30 and EMA-50 launches are single-line EMAs. They pass 0
                        // first and the period from l_movAvg1, each writing to its own drEMA_
                        // field.
                        m_DelEMACalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "EMA-22", drEMA_22, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //EMA-30
                    if (m_ArrayListCheck.Contains("EMA-30") && m_objHashForIndicators.ContainsKey("EMA-30") &&
                        m_objHashForIndicators["EMA-30"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["EMA-30"];
                        m_DelEMACalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "EMA-30", drEMA_30, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //EMA-50
                    if (m_ArrayListCheck.Contains("EMA-50") && m_objHashForIndicators.ContainsKey("EMA-50") &&
                        m_objHashForIndicators["EMA-50"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["EMA-50"];
                        // Same single-period pattern, writing to drEMA_50.
                        m_DelEMACalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "EMA-50", drEMA_50, new AsyncCallback(CallBackAsync), m_DelEMACalculateIndicator);
                    }

                    //Indicator : 5-13 and 8-13 WMA CROSS
                    //5-13 WMA CROSS
                    if (m_ArrayListCheck.Contains("5-13 WMA CROSS") && m_objHashForIndicators.ContainsKey("5-13 WMA CROSS") &&
                        m_objHashForIndicators["5-13 WMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["5-13 WMA CROSS"];
                        // Weighted-average crosses use their own delegate but keep the l_movAvg1,
                        // l_movAvg2 order of the SMA and EMA crosses.
                        m_DelWMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "5-13 WMA CROSS", dr5_13WMA, new AsyncCallback(CallBackAsync), m_DelWMACalculateIndicator);
                    }

                    //8-13 WMA CROSS

                    if (m_ArrayListCheck.Contains("8-13 WMA CROSS") && m_objHashForIndicators.ContainsKey("8-13 WMA CROSS") &&
                        m_objHashForIndicators["8-13 WMA CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["8-13 WMA CROSS"];
                        // Second launch on m_DelWMACalculateIndicator, writing to dr8_13WMA.
                        m_DelWMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "8-13 WMA CROSS", dr8_13WMA, new AsyncCallback(CallBackAsync), m_DelWMACalculateIndicator);
                    }

                    //Indicator : Relative Strength Index and RSI 14 (30-50) Upward/(50-70) Downwards
                    //Relative Strength Index
                    if (m_ArrayListCheck.Contains("Relative Strength Index") && m_objHashForIndicators.ContainsKey("Relative Strength Index") &&
                        m_objHashForIndicators["Relative Strength Index"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["Relative Strength Index"];
                        // The RSI delegate takes four numbers. Here the first three come from the
                        // entry and the fourth is the literal 50. The label and target follow.
                        m_DelRSICalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg3, 50, "Relative Strength Index", dr_RSI, new AsyncCallback(CallBackAsync), m_DelRSICalculateIndicator);
                    }

                    //RSI 14 (30-50) Upwards / (50-70) Downwards
                    if (m_ArrayListCheck.Contains("RSI 14 (30-50) Upwards / (50-70) Downwards") && m_objHashForIndicators.ContainsKey("RSI 14 (30-50) Upwards / (50-70) Downwards") &&
                        m_objHashForIndicators["RSI 14 (30-50) Upwards / (50-70) Downwards"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["RSI 14 (30-50) Upwards / (50-70) Downwards"];
                        // Same delegate as the entry above, but the fourth number is read from
                        // l_movAvg4 instead of a literal. Both RSI launches write to dr_RSI, so
                        // when both labels are checked, two calculations target the same field.
                        m_DelRSICalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg3, l_DashBoardIndicators.l_movAvg4, "RSI 14 (30-50) Upwards / (50-70) Downwards", dr_RSI, new AsyncCallback(CallBackAsync), m_DelRSICalculateIndicator);
                    }

                    //CCI-20 CROSS EMA-20
                    if (m_ArrayListCheck.Contains("CCI-20 CROSS EMA-20") && m_objHashForIndicators.ContainsKey("CCI-20 CROSS EMA-20") &&
                        m_objHashForIndicators["CCI-20 CROSS EMA-20"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["CCI-20 CROSS EMA-20"];
                        // CCI passes l_movAvg2 before l_movAvg1, the reversed order also used by
                        // the mixed SMA/EMA crosses.
                        m_DelCCI_EMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg1, "CCI-20 CROSS EMA-20", drCCI_20_CROSSOVER, new AsyncCallback(CallBackAsync), m_DelCCI_EMACalculateIndicator);
                    }

                    //On Balance Volume Cross Horizontal Line
                    if (m_ArrayListCheck.Contains("On Balance Volume Cross Horizontal Line") && m_objHashForIndicators.ContainsKey("On Balance Volume Cross Horizontal Line") &&
                        m_objHashForIndicators["On Balance Volume Cross Horizontal Line"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["On Balance Volume Cross Horizontal Line"];
                        // On-balance-volume also passes l_movAvg2 before l_movAvg1 and writes to
                        // drOnBalanceVolume.
                        m_DelOnBalanceVolume.BeginInvoke(l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg1, "On Balance Volume Cross Horizontal Line", drOnBalanceVolume, new AsyncCallback(CallBackAsync), m_DelOnBalanceVolume);
                    }

                    //CCI-20 CROSSUNDER EMA-20
                    if (m_ArrayListCheck.Contains("CCI-20 CROSSUNDER EMA-20") && m_objHashForIndicators.ContainsKey("CCI-20 CROSSUNDER EMA-20") &&
                        m_objHashForIndicators["CCI-20 CROSSUNDER EMA-20"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["CCI-20 CROSSUNDER EMA-20"];
                        // Uses the same delegate instance and the same drCCI_20_CROSSOVER target
                        // as the CROSS EMA-20 launch above. Only the label passed in tells the two
                        // calculations apart.
                        m_DelCCI_EMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg1, "CCI-20 CROSSUNDER EMA-20", drCCI_20_CROSSOVER, new AsyncCallback(CallBackAsync), m_DelCCI_EMACalculateIndicator);
                    }

                    //RSI 14 - EMA 9 CROSS
                    if (m_ArrayListCheck.Contains("RSI 14 - EMA 9 CROSS") && m_objHashForIndicators.ContainsKey("RSI 14 - EMA 9 CROSS") &&
                        m_objHashForIndicators["RSI 14 - EMA 9 CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["RSI 14 - EMA 9 CROSS"];
                        // The RSI 14 - EMA 9 launch uses the reversed l_movAvg2, l_movAvg1 order
                        // and writes to dr_14RSI_9EMA.
                        m_DelRSI_EMACalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg1, "RSI 14 - EMA 9 CROSS", dr_14RSI_9EMA, new AsyncCallback(CallBackAsync), m_DelRSICalculateIndicator);
                    }

                    //MACD 12-26-9
                    if (m_ArrayListCheck.Contains("MACD 12-26-9") && m_objHashForIndicators.ContainsKey("MACD 12-26-9") &&
                        m_objHashForIndicators["MACD 12-26-9"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["MACD 12-26-9"];
                        // MACD passes three periods from l_movAvg1, l_movAvg2 and l_movAvg3 in
                        // that order.
                        m_DelMACDCalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg3, "MACD 12-26-9", dr_MACD_12_26_9, new AsyncCallback(CallBackAsync), m_DelMACDCalculateIndicator);
                    }

                    //MACD 12-26-12
                    if (m_ArrayListCheck.Contains("MACD 12-26-12") && m_objHashForIndicators.ContainsKey("MACD 12-26-12") &&
                        m_objHashForIndicators["MACD 12-26-12"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["MACD 12-26-12"];
                        // Same MACD delegate with a separate target, dr_MACD_12_26_12, so the two
                        // MACD variants do not share a result field.
                        m_DelMACDCalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg3, "MACD 12-26-12", dr_MACD_12_26_12, new AsyncCallback(CallBackAsync), m_DelMACDCalculateIndicator);
                    }

                    //SuperTrend (3,10)
                    if (m_ArrayListCheck.Contains("SuperTrend (3,10)") && m_objHashForIndicators.ContainsKey("SuperTrend (3,10)") &&
                        m_objHashForIndicators["SuperTrend (3,10)"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["SuperTrend (3,10)"];
                        // SuperTrend reads l_movAvg2 as its period and l_multiplier as its factor.
                        // l_movAvg1 is not passed.
                        m_DelSuperTrendCalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_multiplier, "SuperTrend (3,10)", dr_SuperTrend, new AsyncCallback(CallBackAsync), m_DelSuperTrendCalculateIndicator);
                    }

                    //Indicator : (O+H+L+C)/4
                    //SMA-21 (O+H+L+C)/4
                    if (m_ArrayListCheck.Contains("SMA-21 (O+H+L+C)/4") && m_objHashForIndicators.ContainsKey("SMA-21 (O+H+L+C)/4") &&
                        m_objHashForIndicators["SMA-21 (O+H+L+C)/4"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["SMA-21 (O+H+L+C)/4"];
                        // The (O+H+L+C)/4 variants use separate delegates for the averaged-price
                        // series. The single-line SMA passes 0 first, as the plain SMA-21 does.
                        m_DelSMAOHLCCalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "SMA-21 (O+H+L+C)/4", drSMA_OHLC, new AsyncCallback(CallBackAsync), m_DelSMAOHLCCalculateIndicator);
                    }

                    //EMA-21 (O+H+L+C)/4
                    if (m_ArrayListCheck.Contains("EMA-21 (O+H+L+C)/4") && m_objHashForIndicators.ContainsKey("EMA-21 (O+H+L+C)/4") &&
                        m_objHashForIndicators["EMA-21 (O+H+L+C)/4"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["EMA-21 (O+H+L+C)/4"];
                        // Single-line EMA on the averaged price, with 0 first and the period from
                        // l_movAvg1.
                        m_DelEMAOHLCCalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "EMA-21 (O+H+L+C)/4", drEMA_OHLC, new AsyncCallback(CallBackAsync), m_DelEMAOHLCCalculateIndicator);
                    }

                    //10-20 SMA CROSS (O+H+L+C)/4
                    if (m_ArrayListCheck.Contains("10-20 SMA CROSS (O+H+L+C)/4") && m_objHashForIndicators.ContainsKey("10-20 SMA CROSS (O+H+L+C)/4") &&
                        m_objHashForIndicators["10-20 SMA CROSS (O+H+L+C)/4"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["10-20 SMA CROSS (O+H+L+C)/4"];
                        // Cross on the averaged-price SMA, with both periods in entry order,
                        // writing to dr10_20SMA_OHLC.
                        m_DelSMAOHLCCalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "10-20 SMA CROSS (O+H+L+C)/4", dr10_20SMA_OHLC, new AsyncCallback(CallBackAsync), m_DelSMAOHLCCalculateIndicator);
                    }

                    //10-20 EMA CROSS (O+H+L+C)/4
                    if (m_ArrayListCheck.Contains("10-20 EMA CROSS (O+H+L+C)/4") && m_objHashForIndicators.ContainsKey("10-20 EMA CROSS (O+H+L+C)/4") &&
                        m_objHashForIndicators["10-20 EMA CROSS (O+H+L+C)/4"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["10-20 EMA CROSS (O+H+L+C)/4"];
                        // Cross on the averaged-price EMA, same order, writing to dr10_20EMA_OHLC.
                        m_DelEMAOHLCCalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, "10-20 EMA CROSS (O+H+L+C)/4", dr10_20EMA_OHLC, new AsyncCallback(CallBackAsync), m_DelEMAOHLCCalculateIndicator);
                    }

                    //Indicator : DI-ADX
                    //(+DI)-14 CROSS (-DI)-14
                    if (m_ArrayListCheck.Contains("(+DI)-14 CROSS (-DI)-14") && m_objHashForIndicators.ContainsKey("(+DI)-14 CROSS (-DI)-14") &&
                        m_objHashForIndicators["(+DI)-14 CROSS (-DI)-14"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["(+DI)-14 CROSS (-DI)-14"];
                    }

                    //(+DI)-14 CROSS (-DI)-14
                    if (m_ArrayListCheck.Contains("(+DI)-14 CROSS (-DI)-14") && m_objHashForIndicators.ContainsKey("(+DI)-14 CROSS (-DI)-14") &&
                        m_objHashForIndicators["(+DI)-14 CROSS (-DI)-14"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["(+DI)-14 CROSS (-DI)-14"];
                        // The DI and ADX launches pass 0 first and the period from l_movAvg1 in
                        // the second slot, like the single-line moving averages, even though each
                        // compares two lines.
                        m_DelPLDI_MINDICalculateIndicator.BeginInvoke(0,l_DashBoardIndicators.l_movAvg1, "(+DI)-14 CROSS (-DI)-14", drPLDI_CROSS_MIDI, new AsyncCallback(CallBackAsync), m_DelPLDI_MINDICalculateIndicator);
                    }

                    //(+DI)-14 CROSS ADX-14
                    if (m_ArrayListCheck.Contains("(+DI)-14 CROSS ADX-14") && m_objHashForIndicators.ContainsKey("(+DI)-14 CROSS ADX-14") &&
                        m_objHashForIndicators["(+DI)-14 CROSS ADX-14"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["(+DI)-14 CROSS ADX-14"];
                        // Follows the same 0, l_movAvg1 pattern with its own delegate and the
                        // drPLDI_CROSS_ADX target.
                        m_DelPLDI_ADXCalculateIndicator.BeginInvoke(0,l_DashBoardIndicators.l_movAvg1, "(+DI)-14 CROSS ADX-14", drPLDI_CROSS_ADX, new AsyncCallback(CallBackAsync), m_DelPLDI_ADXCalculateIndicator);
                    }

                    //(-DI)-14 CROSS ADX-14
                    if (m_ArrayListCheck.Contains("(-DI)-14 CROSS ADX-14") && m_objHashForIndicators.ContainsKey("(-DI)-14 CROSS ADX-14") &&
                        m_objHashForIndicators["(-DI)-14 CROSS ADX-14"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["(-DI)-14 CROSS ADX-14"];
                        // Same pattern for the (-DI) line against ADX, writing to
                        // drMIDI_CROSS_ADX.
                        m_DelMINDI_ADXCalculateIndicator.BeginInvoke(0,l_DashBoardIndicators.l_movAvg1, "(-DI)-14 CROSS ADX-14", drMIDI_CROSS_ADX, new AsyncCallback(CallBackAsync), m_DelMINDI_ADXCalculateIndicator);
                    }

                    //ADX-14 CROSS (+DI)-14
                    if (m_ArrayListCheck.Contains("ADX-14 CROSS (+DI)-14") && m_objHashForIndicators.ContainsKey("ADX-14 CROSS (+DI)-14") &&
                        m_objHashForIndicators["ADX-14 CROSS (+DI)-14"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["ADX-14 CROSS (+DI)-14"];
                        // ADX against (+DI), same argument pattern, writing to drADX_CROSS_PLDI.
                        m_DelADX_PLDICalculateIndicator.BeginInvoke(0,l_DashBoardIndicators.l_movAvg1, "ADX-14 CROSS (+DI)-14", drADX_CROSS_PLDI, new AsyncCallback(CallBackAsync), m_DelADX_PLDICalculateIndicator);
                    }

                    //ADX-14 CROSS (-DI)-14
                    if (m_ArrayListCheck.Contains("ADX-14 CROSS (-DI)-14") && m_objHashForIndicators.ContainsKey("ADX-14 CROSS (-DI)-14") &&
                        m_objHashForIndicators["ADX-14 CROSS (-DI)-14"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["ADX-14 CROSS (-DI)-14"];
                        // ADX against (-DI), again with 0 and l_movAvg1, writing to
                        // drADX_CROSS_MIDI.
                        m_DelADX_MINDICalculateIndicator.BeginInvoke(0, l_DashBoardIndicators.l_movAvg1, "ADX-14 CROSS (-DI)-14", drADX_CROSS_MIDI, new AsyncCallback(CallBackAsync), m_DelSMAOHLCCalculateIndicator);
                    }

                    //STOCHASTIC 14-3-5 K% D% CROSS
                    if (m_ArrayListCheck.Contains("STOCHASTIC 14-3-5 K% D% CROSS") && m_objHashForIndicators.ContainsKey("STOCHASTIC 14-3-5 K% D% CROSS") &&
                        m_objHashForIndicators["STOCHASTIC 14-3-5 K% D% CROSS"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["STOCHASTIC 14-3-5 K% D% CROSS"];
                        // The stochastic launch passes three periods in entry order before the
                        // label.
                        m_DelSTOCH_STOCHDCalculateIndicator.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_movAvg3, "STOCHASTIC 14-3-5 K% D% CROSS", drSTOCH_CROSS_STOCHD, new AsyncCallback(CallBackAsync), m_DelSTOCH_STOCHDCalculateIndicator);
                    }

                    //Awesome Oscillator Cross Horizontal Line(5,34)(0)
                    if (m_ArrayListCheck.Contains("Awesome Oscillator Cross Horizontal Line(5,34)(0)") && m_objHashForIndicators.ContainsKey("Awesome Oscillator Cross Horizontal Line(5,34)(0)") &&
                        m_objHashForIndicators["Awesome Oscillator Cross Horizontal Line(5,34)(0)"] != null)
                    {
                        l_DashBoardIndicators.Reset();
                        l_DashBoardIndicators = (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators["Awesome Oscillator Cross Horizontal Line(5,34)(0)"];
                        // The awesome oscillator takes two periods followed by l_multiplier, then
                        // the label and drAWESOME_OSC. It is the last launch, so a failure in any
                        // earlier block prevents it.
                        m_DelAwesomeOsc.BeginInvoke(l_DashBoardIndicators.l_movAvg1, l_DashBoardIndicators.l_movAvg2, l_DashBoardIndicators.l_multiplier,"Awesome Oscillator Cross Horizontal Line(5,34)(0)", drAWESOME_OSC, new AsyncCallback(CallBackAsync), m_DelAwesomeOsc);
                    }


                }
            }
            catch (Exception ex1)
            {

                // Only the exception message is logged, under the method name, and the exception
                // is not rethrown. Whichever thread runs this callback returns normally, and the
                // indicators launched before the failure continue.
                CErrorLog.WriteLog("Exception", "CallBackAsyncOnCandleCreation", ex1.Message.ToString(), 1);
            }
        }
        #endregion        
    }
}
