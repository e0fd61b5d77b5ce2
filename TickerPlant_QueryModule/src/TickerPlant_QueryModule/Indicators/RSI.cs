/*
 * Computes relative strength index values for a range of periods from a stream of candle values,
 * and compares such results with the tables of an EMA_RSI indicator for strategy conditions. The
 * provider's Notify handler picks one candle field by InputParameter and queues it. A background
 * thread started by the constructor drains the queue under a shared lock, adding one table row per
 * value. Once NotifyCompleted has set IsDataFinished and the queue is empty, the thread sorts the
 * rows newest first, fills one RSI column per period while raising its own Notify per value, sorts
 * back to ascending ID and signals ClassHandle. The static members map condition rows to indicator
 * keys and record crossings between two indicator tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_QueryModule.Indicators
{
    /// <summary>
    /// One instance serves one input stream: its table, queue and thread are created per instance,
    /// and results are final only once ClassHandle has been signalled.
    /// </summary>
    internal class RSI : Iindicator,IProvider
    {
        public int Min
        {
            get
            {
                return m_nMin;
            }
            set
            {
                m_nMin = value;
            }
        }
        public int Max
        {
            get
            {
                return m_nMax;
            }
            set
            {
                m_nMax = value;
            }
        }
        public int Step
        {
            get
            {
                return m_nStep;
            }
            set
            {
                m_nStep = value;
            }
        }
        public DataTable getData
        {
            get
            {
                return m_objData;
            }
        }
        public bool IsDataFinished
        {
            get
            {
                return m_bIsCompleted;
            }
            set
            {
                m_bIsCompleted = value;
            }
        }
        public string IndicatorKey
        {
            get
            {
                return m_strIndicatorKey;
            }
            set
            {
                m_strIndicatorKey = value;
                // Also renames the current result table, so the key and the table name stay the
                // same.
                m_objData.TableName = m_strIndicatorKey;
            }
        }
        public bool IsIterative
        {
            get
            {
                return m_bIsIterative;
            }
            set
            {
                m_bIsIterative = value;
            }
        }
        /// <summary>
        /// Signalled once by calculate after the final table is in place. Being an AutoResetEvent,
        /// it releases one waiter and then resets.
        /// </summary>
        public AutoResetEvent ClassHandle
        {
            get
            {
                return m_objAuto;
            }
        }
        public InputType InputParameter // For Advance Charting Purpose
        {
            get
            {
                return m_objInputType;
            }
            set
            {
                m_objInputType = value;
            }
        }
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private string m_strIndicatorKey;

        /// <summary>
        /// Values waiting for the calculation thread. Factory_Notify fills it and calculate drains
        /// it, both under m_objLock.
        /// </summary>
        Queue<double> m_objDataQueue = new Queue<double>();
        /// <summary>
        /// Result table: ID, StartValue, EndValue, MA, then one column per further period. At the
        /// end of calculate it is replaced by sorted copies, so a reference taken before
        /// ClassHandle is signalled may point at the old table.
        /// </summary>
        private DataTable m_objData = new DataTable();
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);
        private Object m_objLock = new Object();
        private double m_nDataVal = 0;
        private Thread m_nCalculationThread;
        private InputType m_objInputType;
        /// <summary>
        /// Next row ID. It starts at 1 and rises by one per queued value, so IDs give arrival
        /// order.
        /// </summary>
        private int m_nID = 1;
        private CandleData m_objCandleData = new CandleData();
        /// <summary>
        /// Holds the last RSI written; notifyData is passed this value.
        /// </summary>
        private double m_nRSIValue = 0.0;
        private List<double> m_objMA7;
        public RSI()
        {
        }
        /// <summary>
        /// The thread is started only after both handlers are attached. It polls the queue and the
        /// finished flag, so values notified after it starts are still picked up.
        /// </summary>
        public RSI(int f_nMin, int f_nMax, IProvider f_objIndicatorFactory, int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            m_objMA7 = new List<double>(Min);
            m_objData.Columns.Add(new DataColumn("ID", typeof(int)));
            m_objData.Columns.Add(new DataColumn("StartValue", typeof(double)));
            m_objData.Columns.Add(new DataColumn("EndValue", typeof(double)));
            m_objData.Columns.Add(new DataColumn("MA", typeof(double)));

            // The second argument makes ID the table's primary key, so adding two rows with the
            // same ID throws a constraint exception.
            UniqueConstraint pkUniqueColConstraint = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add(pkUniqueColConstraint);
            // The "MA" column holds the Min period and each added column holds one more period,
            // e.g. Min 14, Max 20, Step 2 adds MA16, MA18 and MA20. Calculate relies on this
            // order, because it writes by column index from 3 upward. Step is stored from f_nStep
            // above and is used when calculate reaches the end of the stream.
            for (int loopVariable = Min + f_nStep; loopVariable <= Max; loopVariable += f_nStep)
            {
                {
                    m_objData.Columns.Add("MA" + loopVariable, typeof(double));
                }
            }

            m_nCalculationThread = new Thread(new ThreadStart(calculate));
            m_nCalculationThread.IsBackground = true;
            f_objIndicatorFactory.Notify += new notifyData(Factory_Notify);
            f_objIndicatorFactory.NotifyCompleted += new MethodInvoker(Factory_NotifyCompleted);
            m_nCalculationThread.Start();
        }

        /// <summary>
        /// Thread body: it polls every millisecond and moves at most one queued value per pass into
        /// a new row. Any exception ends the thread silently, and ClassHandle is then never
        /// signalled.
        /// </summary>
        public void calculate()
        {
            try
            {
                while (true)
                {
                    DataView objView;
                    lock (m_objLock)
                    {
                        if (m_objDataQueue.Count > 0)
                        {
                            Calculate(m_objDataQueue.Dequeue());
                        }
                    }
                    // Completion needs both the flag set by Factory_NotifyCompleted and an empty
                    // queue, so values queued before the flag are turned into rows first.
                    if (m_bIsCompleted && m_objDataQueue.Count == 0)
                    {
                        // ToTable builds a new table in descending ID order. Row 0 then holds the
                        // last value received, and the RSI walk in Calculate runs from newest to
                        // oldest.
                        objView = m_objData.DefaultView;
                        objView.Sort = "ID DESC";
                        m_objData = objView.ToTable();
                        // Step is the same value the constructor used for the period columns, so
                        // each period lands in its own column.
                        Calculate(m_objData, Min, Max, Step);
                        // Restores ascending ID order, again as a new table, before waiters are
                        // released.
                        objView = m_objData.DefaultView;
                        objView.Sort = "ID ASC";
                        m_objData = objView.ToTable();

                        // Signalled only after the final table is assigned, so a thread waiting on
                        // ClassHandle reads finished results through getData.
                        m_objAuto.Set();
                        break;
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends one row for a queued value with only ID and StartValue set. EndValue stays null,
        /// and the period columns are filled by the final pass.
        /// </summary>
        private void Calculate(double f_nMAParameter)
        {
            DataRow objRow = m_objData.NewRow();
            objRow["StartValue"] = f_nMAParameter;
            objRow["ID"] = m_nID;
            m_objData.Rows.Add(objRow);
            ++m_nID;
        }
        /// <summary>
        /// The period loopcount runs from f_nStartPoint to f_nEndPoint, and its results land in
        /// column 3, 4 and onward. For each period, gains and losses are summed over the first
        /// loopcount-1 price changes, and each sum is divided by loopcount-1. The first RSI is
        /// written on row loopcount-1. Later rows use Wilder-style smoothing, e.g. with period 14,
        /// avg = (prev*13 + current)/14. If there are no losses, kdn is 0 and value is infinite,
        /// which gives an RSI of 100. If there are no gains and no losses, 0/0 is NaN. Exceptions
        /// are logged, and in that case NotifyCompleted is not raised.
        /// </summary>
        public void Calculate(DataTable f_objMovAvg, int f_nStartPoint, int f_nEndPoint, int f_nStepValue)
        {
            try
            {
                int columninx = 3;
                for (int loopcount = f_nStartPoint; loopcount <= f_nEndPoint; )
                {
                    double kup = 0;
                    double kdn = 0;
                    double KUP = 0;
                    double KDN = 0;
                    double previousKUP = 0;
                    double previousKDN = 0;

                    double currentValue = 0;
                    double previousValue = 0;

                    // Trace with period 3 over StartValue 10, 12, 11, 13. Row 1 adds a gain of 2
                    // (kup 1). Row 2 adds a loss of 1 (kup 1, kdn 0.5, value 2), so RSI 66.67 is
                    // written on row 2. Row 3 gains 2, giving kup (1*2+2)/3 = 1.33, kdn (0.5*2)/3
                    // = 0.33, value 4 and RSI 80. Row 0 only seeds previousValue.
                    for (int strikeinx = 0; strikeinx <= f_objMovAvg.Rows.Count - 1; strikeinx++)
                    {
                        currentValue = Convert.ToDouble(f_objMovAvg.Rows[strikeinx]["StartValue"]);
                        if (strikeinx < loopcount && strikeinx > 0)
                        {
                            if (currentValue > previousValue)
                                KUP += (currentValue - previousValue);
                            else if (currentValue < previousValue)
                                KDN += (previousValue - currentValue);
                            kup = KUP/(loopcount - 1);
                            kdn = KDN/(loopcount - 1);
                            double value = (kup / kdn);
                            if (strikeinx == loopcount - 1)
                            {
                                m_nRSIValue = (100.0 - (100.0 / (1.0 + value)));
                               f_objMovAvg.Rows[strikeinx][columninx] = (100.0 - (100.0 / (1.0 + value)));
                               // true tells listeners that this is the first value of a new period
                               // column; data1 carries the period and data2 the row ID.
                               notifyData(m_nRSIValue, true, loopcount, Convert.ToInt32(f_objMovAvg.Rows[strikeinx]["ID"]));
                            }
                            previousKUP = kup;
                            previousKDN = kdn;
                        }
                        else
                            if (strikeinx > 0)
                            {
                                // Only the current row's change enters here; the running averages
                                // come from previousKUP and previousKDN.
                                double currentKUP = (currentValue > previousValue) ? (currentValue - previousValue) : 0;
                                double currentKDN = (currentValue < previousValue) ? (previousValue - currentValue) : 0;
                                kup = ((previousKUP * (loopcount - 1)) + currentKUP) / loopcount;
                                kdn = ((previousKDN * (loopcount - 1)) + currentKDN) / loopcount;
                                double value = kup / kdn;
                                m_nRSIValue = (100.0 - (100.0 / (1.0 + value)));
                                f_objMovAvg.Rows[strikeinx][columninx] = (100.0 - (100.0 / (1.0 + value)));
                                notifyData(m_nRSIValue, false, loopcount,Convert.ToInt32(f_objMovAvg.Rows[strikeinx]["ID"]));
                                previousKUP = kup;
                                previousKDN = kdn;
                            }

                        // Updated on every row, including row 0, so each change is measured
                        // against the row just before it in the sorted order.
                        previousValue = currentValue;
                    }
                    // Moves to the next period column. The accumulators are reset at the top of
                    // the loop, so each period is computed independently of the others.
                    ++columninx;
                    loopcount += f_nStepValue;
                }
                if (NotifyCompleted != null)
                    NotifyCompleted();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("RSI", "Calculate()", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
        }

        /// <summary>
        /// Runs on the provider's thread. The lock is shared with calculate, so enqueueing never
        /// overlaps a dequeue, and m_nDataVal is written only inside it.
        /// </summary>
        private void Factory_Notify(CandleData f_objCandleData)
        {
            lock (m_objLock)
            {
                switch (InputParameter)
                {
                    case InputType.close:
                        m_nDataVal = f_objCandleData.l_nClosingPrice;
                        break;
                    case InputType.high:
                        m_nDataVal = f_objCandleData.l_nHighPrice;
                        break;
                    case InputType.low:
                        m_nDataVal = f_objCandleData.l_nLowPrice;
                        break;
                    case InputType.open:
                        m_nDataVal = f_objCandleData.l_nOpenPrice;
                        break;
                    case InputType.openInterest:
                        m_nDataVal = f_objCandleData.l_nOpenInterest;
                        break;
                    case InputType.totalVolume:
                        m_nDataVal = f_objCandleData.l_nTotalVolume;
                        break;
                    case InputType.volume:
                        m_nDataVal = f_objCandleData.l_nVolume;
                        break;
                    // Any InputType not listed falls back to the closing price, as close does.
                    default:
                        m_nDataVal = f_objCandleData.l_nClosingPrice;
                        break;
                }
                m_objDataQueue.Enqueue(m_nDataVal);
            }
        }
        /// <summary>
        /// Only sets the flag; the work it releases happens on the calculation thread at its next
        /// poll.
        /// </summary>
        private void Factory_NotifyCompleted()
        {
            IsDataFinished = true;
        }
        public event notifyData Notify=null;
        public event MethodInvoker NotifyCompleted=null;
        /// <summary>
        /// Every call writes into the same m_objCandleData instance and passes it on, so a handler
        /// that keeps the reference sees its fields change with the next value. The RSI travels in
        /// l_nClosingPrice.
        /// </summary>
        private void notifyData(double f_nData, bool f_bIsColumnChanged, int f_nRSIPeriod, int f_nRowID)
        {
            m_objCandleData.l_nClosingPrice = f_nData;
            m_objCandleData.l_bIsColumnChanged = f_bIsColumnChanged;
            m_objCandleData.data1 = f_nRSIPeriod;
            m_objCandleData.data2 = f_nRowID;
            if (Notify != null)
                Notify(m_objCandleData);
        }
        /// <summary>
        /// Reads CONDITIONTYPE from row 0 of the table named f_strConditionName. Types 3 and 5 give
        /// OVERBOUGHT, 4 and 6 give OVERSOLD, and 17 and 18 give VALUE. Types 1, 2 and 7 to 16 take
        /// their key from Factory.GetStudyTypeFromCondition with the row's STUDYTYPEY. A missing or
        /// empty table throws, as nothing here catches.
        /// </summary>
        internal static string GetRSICondition(string f_strConditionName, DataSet f_DataSetConditionNames)
        {
            short nConditionType = Convert.ToInt16(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["CONDITIONTYPE"]);
            string strIndicatorKey = "";
            switch (nConditionType) 
            {
                case 1:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 2:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 3:
                    strIndicatorKey = "OVERBOUGHT";
                    break;
                case 4:
                    strIndicatorKey = "OVERSOLD";
                    break;
                case 5:
                    strIndicatorKey = "OVERBOUGHT";
                    break;
                case 6:
                    strIndicatorKey = "OVERSOLD";
                    break;
                case 7:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 8:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 9:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 10:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 11:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 12:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 13:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 14:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 15:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 16:
                    strIndicatorKey = Factory.GetStudyTypeFromCondition(Convert.ToInt32(f_DataSetConditionNames.Tables[f_strConditionName].Rows[0]["STUDYTYPEY"]), "");
                    break;
                case 17:   
                    strIndicatorKey = "VALUE";
                    break;
                case 18:
                    strIndicatorKey = "VALUE";
                    break;
            }
            // Any other type, including 0, returns the empty string.
            return (strIndicatorKey);
        }

        /// <summary>
        /// Chooses by the key of the second indicator. A key containing OVERBOUGHT (case-sensitive)
        /// goes to OVERBOUGHT.Compare; any other key, including VALUE, goes to OVERSOLD.Compare.
        /// </summary>
        internal static void CompareEntering(object f_objCondition)
        {
            ConditionResult l_objCondition = (ConditionResult)f_objCondition;
            if (l_objCondition.Indicators[1].IndicatorKey.Contains("OVERBOUGHT"))
                OVERBOUGHT.Compare(f_objCondition);
            else
                OVERSOLD.Compare(f_objCondition);
        }

        /// <summary>
        /// Compares every period column of Comaparer1 with every period column of an EMA_RSI inner
        /// table. For each pair of periods it records the IDs of Comaparer1 rows that satisfy
        /// ConditionType. Indicators[0] supplies the outer periods and Indicators[1] the inner
        /// ones. IsCompleted is set only when the whole scan ends without an early return or
        /// exception.
        /// </summary>
        internal static void Compare(object f_objCondition)
        {
            ConditionResult l_objCondition = (ConditionResult)f_objCondition;
            try
            {
                int nInnerStartlimit = l_objCondition.Indicators[0].Min;
                int ninx = l_objCondition.Indicators[1].Min;
                // Indicators[1] must be an EMA_RSI. Any other type throws here and is logged,
                // leaving IsCompleted false.
                EMA_RSI l_objEmaRsi = (EMA_RSI)l_objCondition.Indicators[1];

                // Starts at the column after EndValue, i.e. MA. With an outer Min of 9 and Step of
                // 2, the columns stand for periods 9, 11, 13 as nInnerStartlimit rises.
                for (int j = l_objCondition.Comaparer1.Columns.IndexOf("EndValue") + 1; j < l_objCondition.Comaparer1.Columns.Count; j++)
                {
                    // The inner table is looked up by the current outer period, e.g. EMA(RSI-9).
                    // If nothing is stored under that key, the scan fails in the catch below and
                    // IsCompleted stays false.
                    Iindicator l_objInnerData = l_objEmaRsi.m_objIndicators["EMA(RSI-" + nInnerStartlimit + ")"];
                    // ninx restarts at the inner Min for each outer column, then rises by the
                    // inner Step per inner column.
                    ninx = l_objCondition.Indicators[1].Min;
                    for (int innercol = l_objInnerData.getData.Columns.IndexOf("EndValue") + 1; innercol < l_objInnerData.getData.Columns.Count; innercol++)
                    {
                        bool l_bIsCrossOver = false;
                        bool l_bIsCrossUnder = false;
                        bool l_bIsAbove = false;
                        bool l_bIsBelow = false;
                        List<int> l_lstPoints = new List<int>();
                        ConditionType condtype = l_objCondition.ConditionType;

                        // i walks Comaparer1 down from its last row while k walks the inner table
                        // upward, so i + k always equals the inner row count minus 1. With 3 outer
                        // and 5 inner rows, the pairs are (2,2), (1,3) and (0,4). The scan is
                        // skipped entirely when the outer period is not below the inner one.
                        for (int k = l_objInnerData.getData.Rows.Count - l_objCondition.Comaparer1.Rows.Count, i = l_objCondition.Comaparer1.Rows.Count - 1;
                             i >= 0 && nInnerStartlimit < ninx; i--, k++)
                        {
                            // k is negative from the start when the inner table has fewer rows
                            // than Comaparer1. This ends the whole Compare without setting
                            // IsCompleted.
                            if (k > l_objInnerData.getData.Rows.Count - 1 || k < 0)
                            {
                                CErrorLog.WriteLog("StrategyOptimizer", "Compare(ConditionResult l_objCondition)", "Message :- Comparer2 rowcount: " + (l_objInnerData.getData.Rows.Count - 1) + " lesser " + k, 47);
                                return;
                            }

                            // Rows where either value is null are skipped and keep the above/below
                            // state from the last compared pair.
                            if (l_objCondition.Comaparer1.Rows.Count - 1 >= i && !Convert.IsDBNull(l_objCondition.Comaparer1.Rows[i][j])
                                && !Convert.IsDBNull(l_objInnerData.getData.Rows[k][innercol]))
                            {
                                // Only a strictly greater outer value counts as above; equal
                                // values fall to the below branch. Both flags start false, so the
                                // first compared pair never counts as a cross.
                                if (Convert.ToDouble(l_objCondition.Comaparer1.Rows[i][j]) > Convert.ToDouble(l_objInnerData.getData.Rows[k][innercol]))
                                {
                                    if (l_bIsBelow)
                                    {
                                        l_bIsCrossOver = true;
                                        l_bIsAbove = true;
                                        l_bIsCrossUnder = false;
                                        l_bIsBelow = false;
                                        if (condtype == ConditionType.CROSSOVER || condtype == ConditionType.ABOVE)
                                            l_lstPoints.Add(Convert.ToInt32(l_objCondition.Comaparer1.Rows[i]["ID"]));
                                    }
                                    else
                                    {
                                        l_bIsAbove = true;
                                        if (condtype == ConditionType.ABOVE)
                                            l_lstPoints.Add(Convert.ToInt32(l_objCondition.Comaparer1.Rows[i]["ID"]));
                                    }
                                }
                                else
                                {
                                    if (l_bIsAbove)
                                    {
                                        l_bIsCrossUnder = true;
                                        l_bIsBelow = true;
                                        l_bIsAbove = false;
                                        l_bIsCrossOver = false;
                                        if (condtype == ConditionType.CROSSUNDER || condtype == ConditionType.BELOW)
                                            l_lstPoints.Add(Convert.ToInt32(l_objCondition.Comaparer1.Rows[i]["ID"]));
                                    }
                                    else
                                    {
                                        l_bIsBelow = true;
                                        if (condtype == ConditionType.BELOW)
                                            l_lstPoints.Add(Convert.ToInt32(l_objCondition.Comaparer1.Rows[i]["ID"]));
                                    }
                                }
                            }
                        }
                        if (l_lstPoints.Count > 0)
                        {
                            // Stored under a key of outer and inner period, e.g. 9-14. Pairs with
                            // no matching rows add no entry.
                            l_objCondition.Points.Add(nInnerStartlimit.ToString() + "-" + ninx, l_lstPoints);
                        }
                        ninx += l_objCondition.Indicators[1].Step;
                    }
                    nInnerStartlimit += l_objCondition.Indicators[0].Step;
                }

                l_objCondition.IsCompleted = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("StrategyOptimizer", "Compare(ConditionResult l_objCondition)", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
        }
    }
}
