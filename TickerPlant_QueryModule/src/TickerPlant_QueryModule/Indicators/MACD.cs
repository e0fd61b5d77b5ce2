using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_QueryModule;
using TickerPlant_QueryModule.Indicators;

namespace TickerPlant_QueryModule.Indicators
{
    internal class MACD : Iindicator, IProvider
    {
        #region property fields
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private string m_strIndicatorKey;
        private InputType m_objInputType;
        private Thread m_nCalculationThread;
        private List<double> m_objMA7;
        private int m_nShortMin;
        private int m_nShortMax;
        private int m_nShortStep;
        private Signal m_objSignal;
        #endregion property fields

        /// <summary>
        /// Returns minimum value for paramter of EMA curves
        /// </summary>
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

        /// <summary>
        /// Returns maximum value for parameter of EMA curves
        /// </summary>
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

        /// <summary>
        /// Step value to increment/decrement EMA parameter
        /// </summary>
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

        /// <summary>
        /// gets the reference of data table of MACD values
        /// </summary>
        public DataTable getData
        {
            get
            {
                return m_objData;
            }
        }

        /// <summary>
        /// gets or sets the progress status of MACD formation
        /// </summary>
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

        /// <summary>
        /// gets or sets the indicator key for this indicator
        /// </summary>
        public string IndicatorKey
        {
            get
            {
                return m_strIndicatorKey;
            }

            set
            {
                m_strIndicatorKey = value;
                // The table name follows the key, so both identify the same indicator.
                m_objData.TableName = m_strIndicatorKey;
            }
        }

        /// <summary>
        /// gets or sets whether to use the previously available data or
        /// start again from beginning for calculation of MACD
        /// </summary>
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
        /// gets the reference of event wait handle
        /// </summary>
        public AutoResetEvent ClassHandle
        {
            get { return m_objAuto; }
        }

        /// <summary>
        /// gets or sets the input parameter for MACD calculation
        /// </summary>
        public InputType InputParameter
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

        /// <summary>
        /// Returns minimum value for paramter of EMA curves
        /// </summary>
        public int ShortMin
        {
            get
            {
                return m_nShortMin;
            }
            set
            {
                m_nShortMin = value;
            }
        }

        /// <summary>
        /// Returns maximum value for parameter of EMA curves
        /// </summary>
        public int ShortMax
        {
            get
            {
                return m_nShortMax;
            }
            set
            {
                m_nShortMax = value;
            }
        }

        /// <summary>
        /// Step value to increment/decrement EMA parameter
        /// </summary>
        public int ShortStep
        {
            get
            {
                return m_nShortStep;
            }
            set
            {
                m_nShortStep = value;
            }
        }

        /// <summary>
        /// gets or sets the reference of dependent signal module for MACD
        /// </summary>
        public Signal DependantSignal
        {
            get
            {
                return m_objSignal;
            }

            set
            {
                m_objSignal = value;
            }
        }

        #region local declaration
        /// <summary>
        /// declare the collection to hold the data streem for synchronization
        /// </summary>
        Queue<double> m_objDataQueue = new Queue<double>();

        /// <summary>
        /// data table for creating the list of MA values for streem of data supplied
        /// </summary>
        DataTable m_objData = new DataTable();

        /// <summary>
        /// to check the complition status of MA formation
        /// </summary>
        bool m_bIsCompleted = false;

        /// <summary>
        /// to check whether the upper loop the calculation is to be continued or not
        /// </summary>
        bool m_bIsIterative = false;

        /// <summary>
        /// provide handle to notify the wait state
        /// </summary>
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);

        /// <summary>
        /// declare locking object for thread synchronization
        /// </summary>
        private object m_objLock = new object();

        /// <summary>
        /// the last recieved stock data
        /// </summary>
        private double m_nDataVal = 0d;

        /// <summary>
        /// used to hold the ID for the data row of Data table 
        /// </summary>
        private int m_nID = 1;

        /// <summary>
        /// gets the data for notifying MACD value
        /// </summary>
        private CandleData m_objCandleData = new CandleData();

        /// <summary>
        /// reference of the instance for continuous calculation of MA
        /// </summary>
        private EMA m_objLongEMA = null;

        /// <summary>
        /// reference of the instance for continuous calculation of MA
        /// </summary>
        private EMA m_objShortEMA = null;

        /// <summary>
        /// gets or sets the datatables for the result of MACD value
        /// </summary>
        public Dictionary<int, DataTable> m_objMACDDataTables = new Dictionary<int, DataTable>();

        /// <summary>
        /// gets or sets the mapping for compare differnt condition
        /// </summary>
        private Dictionary<string, EMA> m_objEMAIndicators = new Dictionary<string, EMA>();

        /// <summary>
        /// gets the signal/condition key
        /// </summary>
        static string m_strSignalKey = "(LT,ST)";

        /// <summary>
        /// gets the rsi value
        /// </summary>
        private double m_nRSIValue = 0;
        #endregion local declaration

        /// <summary>
        /// constructor
        /// </summary>
        public MACD()
        {
        }

        /// <summary>
        /// gets the reference of Indicator Factory
        /// </summary>
        /// <param name="f_objIndicatorFactory">Indicator Factory</param>
        public MACD(int f_nMin, int f_nMax, IProvider f_objIndicatorFactory, int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            // The list is only pre-sized to Min entries; its length stays zero until items are
            // added.
            m_objMA7 = new List<double>(Min);

            // create tabular structure to depict the MA4 values and MA42 or so on
            m_objData.Columns.Add("ID", typeof(int));
            m_objData.Columns.Add("StartValue", typeof(double));
            m_objData.Columns.Add("EndValue", typeof(double));
            m_objData.Columns.Add("MA", typeof(double));

            // declare ID as primary key
            UniqueConstraint l_objPrimaryKeyConstraint = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add(l_objPrimaryKeyConstraint);

            // Column index 3 ("MA") stands for period Min, so the named columns start one step
            // later. For example, Min=5, Max=20, Step=5 gives columns MA, MA10, MA15 and MA20.
            // Calculate and CalculatePoints rely on this order to map a column index to a long
            // period.
            for (int i = Min + f_nStep; i <= Max; i = i + f_nStep)
            {
                m_objData.Columns.Add("MA" + i, typeof(double));
            }

            // The calculation thread starts only after both factory events are hooked, so no
            // candle can reach an unsubscribed instance.
            m_nCalculationThread = new Thread(calculate);
            m_nCalculationThread.IsBackground = true;
            f_objIndicatorFactory.Notify += new notifyData(Factory_Notify);
            f_objIndicatorFactory.NotifyCompleted += new MethodInvoker(Factory_NotifyCompleted);
            // start the MACD thread
            m_nCalculationThread.Start();
        }

        /// <summary>
        /// MACD calculation thread that synchronize the data arrival
        /// and decides whether to continue further calculation or get suspended
        /// </summary>
        public void calculate()
        {
            try
            {
                while (true)
                {
                    // This lock is shared with Factory_Notify, so a dequeue never overlaps an
                    // enqueue or the lazy creation of the EMAs.
                    lock (m_objLock)
                    {
                        // if data is available in Queue then proceed to Calculate MACD logic to calculate MACD values for specified amount of time. remove the data from queue after getting it.
                        if (m_objDataQueue.Count > 0)
                        {
                            // calulcate the MACD values of different time duration
                            Calculate(m_objDataQueue.Dequeue());
                        }
                    }
                    // The final pass runs only once the factory has reported completion and every
                    // queued value has been turned into a row.
                    if (IsDataFinished && m_objDataQueue.Count == 0)
                    {
                        // Both EMA instances are created on the first candle in Factory_Notify.
                        // The final MACD reads their tables, so it waits until both signal that
                        // they have finished.
                        WaitHandle.WaitAll(new WaitHandle[] { m_objLongEMA.m_objAuto, m_objShortEMA.m_objAuto });
                        // Calculate final MACD
                        Calculate(m_objData, Min, Max, Step);
                        // This signals waiters on ClassHandle that m_objMACDDataTables is
                        // complete. The loop then ends for good.
                        m_objAuto.Set();
                        break;
                    }
                    // This yields between polls so the idle loop does not spin a core.
                    Thread.Sleep(1); // to avoid steep rise in calculation for power management
                }
            }
            catch (Exception l_objException)
            {
            }
        }

        /// <summary>
        /// to get whether the data is starting or continuation of stream
        /// </summary>
        private void Calculate(double f_nMAParameter)
        {
            // create new row
            DataRow l_objNewRow = m_objData.NewRow();
            // Only ID and StartValue are set here. The MA columns stay empty in m_objData and are
            // filled only in the per-short-period copies made by the final Calculate.
            l_objNewRow["StartValue"] = f_nMAParameter;
            l_objNewRow["ID"] = m_nID;
            m_objData.Rows.Add(l_objNewRow);
            // IDs start at 1 and rise by one per candle. CalculatePoints reports these IDs as the
            // bars where a condition holds.
            m_nID++;
        }

        /// <summary>
        /// function is to really calculate the MACD for userspecified time duration
        /// </summary>
        public void Calculate(DataTable f_objMovAvg, int f_nStartPoint, int f_nEndPoint, int f_nStepValue)
        {
            try
            {
                // Index 3 is the first period column in both EMA tables. l_nMA1 and l_nMA2 follow
                // the column index as periods.
                int l_nIndex = 3, l_nMA1 = ShortMin, l_nMA2 = Min;
                double l_nMACDResult = 0;
                string l_strEMAKey = "";
                List<WaitHandle> l_objDependantSignalHandle = new List<WaitHandle>();
                DataTable l_objShortEMAData = m_objShortEMA.getData;
                DataTable l_objLongEMAData = m_objLongEMA.getData;
                for (int i = 3; i < l_objShortEMAData.Columns.Count; i++)
                {
                    // Each short period gets its own copy of the row table, keyed by that period.
                    // A repeated short period would make Add throw and end the pass.
                    DataTable l_objDataTable = getData.Copy();
                    m_objMACDDataTables.Add(l_nMA1, l_objDataTable);

                    // The long period is reset for every short column, because j restarts at 3.
                    l_nMA2 = Min;
                    for (int j = 3; j < l_objLongEMAData.Columns.Count; j++)
                    {
                        // Only pairs whose long period exceeds the short one are computed. For
                        // example, with ShortMin=5 and Min=5, the pair (5,5) is skipped and its
                        // column in the copy stays empty.
                        if (l_nMA2 > l_nMA1)
                        {
                            // A separate signal EMA is registered for every computed pair. Each
                            // one subscribes to this instance and smooths the MACD values sent by
                            // notifyData below.
                            EMA l_objDependantSignalEMA = null;
                            if (DependantSignal != null)
                            {
                                // initialize EMA class type for calculating conditions average
                                RegisterEMA(DependantSignal.Min, DependantSignal.Max, DependantSignal.Step, "EMA-" + DependantSignal.Min, out l_objDependantSignalEMA);
                                l_objDependantSignalHandle.Add(l_objDependantSignalEMA.ClassHandle);
                            }
                            // Rows are bounded by the shorter of the two EMA tables, so rows
                            // beyond it keep empty MACD cells.
                            for (int k = 0; k < l_objLongEMAData.Rows.Count && k < l_objShortEMAData.Rows.Count; k++)
                            {
                                // calculate the difference between two EMA period value
                                l_objDataTable.Rows[k][j] = l_nMACDResult = Convert.ToDouble(l_objShortEMAData.Rows[k][i]) - Convert.ToDouble(l_objLongEMAData.Rows[k][j]);
                                // notify the MACD value 
                                notifyData(l_nMACDResult, false, 0, 0);
                            }

                            // refresh the status on calculation
                            if (NotifyCompleted != null)
                                NotifyCompleted();

                            // The pair key puts the long period first. For example, long 26 and
                            // short 12 give "(26,12)". CalculatePoints rebuilds the same key to
                            // find the signal EMA.
                            l_strEMAKey = m_strSignalKey.Replace("LT", l_nMA2.ToString()).Replace("ST", l_nMA1.ToString());
                            if (DependantSignal != null)
                                m_objEMAIndicators.Add(l_strEMAKey, l_objDependantSignalEMA);
                        }
                        l_nMA2 = l_nMA2 + Step;
                    }
                    l_nMA1 = l_nMA1 + ShortStep;
                }
                // The signal module gets the dictionary only after every registered signal EMA has
                // finished. Its handle is then set so its own wait can proceed.
                if (DependantSignal != null)
                {
                    // wait for EMA calculation to get finished
                    if (l_objDependantSignalHandle.Count > 0)
                        WaitHandle.WaitAll(l_objDependantSignalHandle.ToArray());
                    DependantSignal.EMAIndicators = m_objEMAIndicators;
                    DependantSignal.m_objAuto.Set();
                }

                // The EMA, signal and per-pair handles are closed after the final pass, so none of
                // them can be waited on again.
                closeEventHandles(l_objDependantSignalHandle);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("MACD", "Calculate()", "Message :- " + l_objException.Message + " Stacktrace :- " + l_objException.StackTrace, 47);
            }
        }

        /// <summary>
        /// Event handler for notifying the factory data event
        /// </summary>
        private void Factory_Notify(CandleData f_objCandleData)
        {
            lock (m_objLock)
            {
                // The selected candle field is the value fed into the MACD rows. Any unlisted
                // input type falls back to the closing price.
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
                    default:
                        m_nDataVal = f_objCandleData.l_nClosingPrice;
                        break;
                }

                // prepare the calculation of dependent factor condition
                if (m_objLongEMA == null)
                    RegisterEMA(Min, Max, Step, "EMA-" + Min, out m_objLongEMA);
                if (m_objShortEMA == null)
                    RegisterEMA(ShortMin, ShortMax, ShortStep, "EMA-" + ShortMin, out m_objShortEMA);

                // The candle is forwarded before the value is queued, and both happen inside the
                // lock, so the EMAs and the row table receive candles in the same order.
                if (Notify != null)
                    Notify(f_objCandleData);
                // enqueue the stream data
                m_objDataQueue.Enqueue(m_nDataVal);
            }
        }

        /// <summary>
        /// Event handler for notifying the factory completed event
        /// </summary>
        private void Factory_NotifyCompleted()
        {
            // Setting this lets the calculation thread finish once the queue drains. Forwarding
            // NotifyCompleted tells the subscribed EMAs that the stream has ended.
            IsDataFinished = true;
            if (NotifyCompleted != null)
                NotifyCompleted();
        }

        /// <summary>
        /// implements the notification handler for every calculation
        /// </summary>
        public event notifyData Notify;

        /// <summary>
        /// implement event handler for notification of computaion completed
        /// </summary>
        public event MethodInvoker NotifyCompleted;

        /// <summary>
        /// notifies every MACD value calculated
        /// </summary>
        /// <param name="f_nData">MACD value</param>
        private void notifyData(double f_nData, bool f_bIsColumnChanged, int f_nRSIPeriod, int f_nRowID)
        {
            // notify the EMA value 
            m_objCandleData.l_nClosingPrice = m_objCandleData.l_nHighPrice = m_objCandleData.l_nLowPrice = m_objCandleData.l_nOpenPrice = f_nData;
            // One CandleData instance is reused for every notification. A subscriber that keeps it
            // sees it overwritten by the next value.
            m_objCandleData.l_bIsColumnChanged = f_bIsColumnChanged;
            m_objCandleData.data1 = f_nRSIPeriod;
            m_objCandleData.data2 = f_nRowID;
            if (Notify != null)
                Notify(m_objCandleData);

        }

        /// <summary>
        /// Initialize the indicator for calculation
        /// </summary>
        private void RegisterEMA(int f_nMin, int f_nMax, int f_nStep, string f_strIndicatorKey, out EMA f_objEMA)
        {
            // initialize EMA class type for calculating conditions average
            f_objEMA = new EMA(f_nMin, f_nMax, this, f_nStep);
            // The step is assigned again after construction, along with the other settings the EMA
            // needs before data arrives.
            f_objEMA.Step = f_nStep;
            f_objEMA.IndicatorKey = f_strIndicatorKey;
            f_objEMA.IsDataFinished = false;
            f_objEMA.IsIterative = false;
            // Each EMA uses the same input type as this MACD.
            f_objEMA.InputParameter = InputParameter;
        }

        /// <summary>
        /// destroys all allocated resources
        /// </summary>
        /// <param name="f_objHandles">holds handles to be destoyed</param>
        private void closeEventHandles(List<WaitHandle> f_objHandles)
        {
            try
            {
                // The handles are closed in this order: the two EMA handles, then the signal
                // handle, then the per-pair handles.
                m_objLongEMA.m_objAuto.Close();
                m_objShortEMA.m_objAuto.Close();

                if (DependantSignal != null)
                    DependantSignal.m_objAuto.Close();

                foreach (WaitHandle l_objHandle in f_objHandles)
                    l_objHandle.Close();
            }
            catch (Exception l_objException)
            {
            }
        }

        /// <summary>
        /// calculates the actual points where the strategy conditions are met
        /// </summary>
        /// <param name="f_objCondition">object to hold the condition</param>
        static private void CalculatePoints(ConditionResult f_objCondition)
        {
            try
            {
                MACD l_objMACD = (MACD)f_objCondition.Indicators[0];
                Signal l_objSignal = (Signal)f_objCondition.Indicators[1];
                EMA l_objEMA;

                ConditionType l_nConditionType = f_objCondition.ConditionType;
                // For conditions identified as "Signal", the direction is inverted. CROSSOVER
                // becomes CROSSUNDER, and every other type, including ABOVE and BELOW, becomes
                // CROSSOVER.
                if (f_objCondition.ConditionIdentifier.StartsWith("Signal"))
                {
                    if (l_nConditionType == ConditionType.CROSSOVER)
                        l_nConditionType = ConditionType.CROSSUNDER;
                    else
                        l_nConditionType = ConditionType.CROSSOVER;
                }
                foreach (int l_nMA1 in l_objMACD.m_objMACDDataTables.Keys)
                {
                    DataTable l_objDataTable = l_objMACD.m_objMACDDataTables[l_nMA1];
                    try
                    {
                        // for EMA7 column index start @ 7
                        int j = l_objDataTable.Columns.IndexOf("EndValue") + 1;
                        int l_nMA2 = l_objMACD.Min;
                        // j and l_nMA2 advance together, so each column is paired with its long
                        // period. The loop stops at whichever runs out first.
                        for (; j < l_objDataTable.Columns.Count && l_nMA2 <= l_objMACD.Max; j++, l_nMA2 += l_objMACD.Step)
                        {
                            // get the signal key
                            string l_strSignalKey = m_strSignalKey.Replace("LT", l_nMA2.ToString()).Replace("ST", l_nMA1.ToString());
                            // Pairs with no registered signal EMA, such as pairs where the long
                            // period does not exceed the short one, are skipped.
                            if (l_objSignal.EMAIndicators.ContainsKey(l_strSignalKey))
                            {
                                bool l_bIsLMACD = false; // long moving average crossing dependant curve
                                bool l_bIsDMACD = false; // dependant curve crossing long moving average 
                                bool l_nIsCrossUnder = false;
                                bool l_bIsCrossOver = false;
                                bool l_bIsMACDAboveDM = false; // set when moving average difference is above dependant EMA
                                // A new point list is made for each pair. It is not cleared
                                // between signal periods, so the list stored for a later signal
                                // period also holds the points of earlier ones.
                                List<int> l_objPoints = new List<int>();

                                l_objEMA = l_objSignal.EMAIndicators[l_strSignalKey];
                                int l_nCount = l_objEMA.getData.Columns.IndexOf("EndValue") + 1;
                                int l_nMA3 = l_objSignal.Min;
                                // Signal columns map to periods starting at the signal Min, in the
                                // same way as the MACD columns.
                                for (; l_nCount < l_objEMA.getData.Columns.Count && l_nMA3 <= l_objSignal.Max; l_nCount++, l_nMA3 += l_objSignal.Step)
                                {
                                    // Rows are walked from last to first, bounded by the row count
                                    // of Comaparer1. A "cross" therefore compares each bar with
                                    // the later bar visited just before it.
                                    for (int i = f_objCondition.Comaparer1.Rows.Count - 1; i >= 0; i--)
                                    {
                                        if (Convert.ToDouble(l_objDataTable.Rows[i][j]) > Convert.ToDouble(l_objEMA.getData.Rows[i][l_nCount]))
                                        {
                                            // A bar above the signal that follows a bar at or
                                            // below it counts as a crossover. The first bar
                                            // visited can never be a crossover.
                                            if (l_nIsCrossUnder)
                                            {
                                                l_bIsLMACD = true;
                                                l_bIsMACDAboveDM = true;
                                                l_bIsDMACD = false;
                                                l_nIsCrossUnder = false;
                                                // ABOVE also records bars where a cross happened, so
                                                // ABOVE collects every bar above the signal.
                                                if (l_nConditionType == ConditionType.CROSSOVER || l_nConditionType == ConditionType.ABOVE)
                                                    l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));
                                            }
                                            else
                                            {
                                                l_bIsMACDAboveDM = true;
                                                if (l_nConditionType == ConditionType.ABOVE)
                                                    l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));
                                            }
                                        }
                                        else
                                        {
                                            // A bar at or below the signal that follows a bar
                                            // above it counts as a crossunder. Equal values count
                                            // as below.
                                            if (l_bIsMACDAboveDM)
                                            {
                                                l_bIsDMACD = true;
                                                l_nIsCrossUnder = true;
                                                l_bIsMACDAboveDM = false;
                                                l_bIsLMACD = false;
                                                if (l_nConditionType == ConditionType.CROSSUNDER || l_nConditionType == ConditionType.BELOW)
                                                    l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));

                                            }
                                            else
                                            {
                                                l_nIsCrossUnder = true;
                                                if (l_nConditionType == ConditionType.BELOW)
                                                    l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));
                                            }
                                        }
                                    }
                                    if (l_objPoints.Count > 0)
                                    {
                                        // The result key is the pair key plus the signal period,
                                        // for example "(26,12)-9". A repeated key would make Add
                                        // throw and end the whole calculation.
                                        f_objCondition.Points.Add(l_strSignalKey + "-" + l_nMA3, l_objPoints);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Each MACD table is disposed once it has been scanned, so the same tables
                        // are not meant to be compared again.
                        if (l_objDataTable != null)
                            l_objDataTable.Dispose();
                    }
                }
            }
            catch (Exception l_objException)
            {
            }
        }

        /// <summary>
        /// This takes an object argument so it can serve as a thread or work-item callback. The
        /// argument must be a ConditionResult.
        /// </summary>
        static internal void Compare(object f_objCondition)
        {
            CalculatePoints((ConditionResult)f_objCondition);
        }

        /// <summary>
        /// Compares each MACD column with zero rather than with a signal line. No signal EMA is
        /// needed here.
        /// </summary>
        static internal void CompareAboveBelow(object f_objCondition)
        {
            try
            {
                ConditionResult l_objCondition = (ConditionResult)f_objCondition;
                MACD l_objMACD = (MACD)l_objCondition.Indicators[0];

                foreach (int l_nMA1 in l_objMACD.m_objMACDDataTables.Keys)
                {
                    DataTable l_objDataTable = l_objMACD.m_objMACDDataTables[l_nMA1];
                    try
                    {
                        // for EMA7 column index start @ 7
                        int j = l_objDataTable.Columns.IndexOf("EndValue") + 1;
                        int l_nMA2 = l_objMACD.Min;
                        // Every column is scanned, including pairs skipped by Calculate. Their
                        // empty cells count as not above zero.
                        for (; j < l_objDataTable.Columns.Count && l_nMA2 <= l_objMACD.Max; j++, l_nMA2 += l_objMACD.Step)
                        {
                            // get the signal key
                            string l_strSignalKey = m_strSignalKey.Replace("LT", l_nMA2.ToString()).Replace("ST", l_nMA1.ToString());
                            {
                                bool l_bIsPM = false; // long moving average crossing dependant curve
                                bool l_bIsPD = false; // dependant curve crossing long moving average 
                                bool l_nIsND = false;
                                bool l_bIsNM = false;
                                List<int> l_objPoints = new List<int>();

                                for (int i = l_objCondition.Comaparer1.Rows.Count - 1; i >= 0; i--)
                                {
                                    // A DBNull cell counts as at or below zero, the same as a
                                    // non-positive value.
                                    if (!Convert.IsDBNull(l_objDataTable.Rows[i][j]) && Convert.ToDouble(l_objDataTable.Rows[i][j]) > 0)
                                    {
                                        // ENTERING marks a bar above zero that follows a bar at or
                                        // below zero in the reverse walk. The first bar visited
                                        // never counts as ENTERING.
                                        if (l_nIsND)
                                        {
                                            l_bIsPD = true;
                                            l_bIsNM = true;
                                            l_nIsND = false;
                                            l_bIsPM = false;
                                            if (l_objCondition.ConditionType == ConditionType.ENTERING || l_objCondition.ConditionType == ConditionType.ABOVE)
                                                l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));
                                        }
                                        else
                                        {
                                            l_bIsNM = true;
                                            if (l_objCondition.ConditionType == ConditionType.ABOVE)
                                                l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));
                                        }
                                    }
                                    else
                                    {
                                        // EXITING marks a bar at or below zero that follows a bar
                                        // above zero in the reverse walk.
                                        if (l_bIsNM)
                                        {
                                            l_nIsND = true;
                                            l_bIsPM = true;
                                            l_bIsNM = false;
                                            l_bIsPD = false;
                                            if (l_objCondition.ConditionType == ConditionType.EXITING || l_objCondition.ConditionType == ConditionType.BELOW)
                                                l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));

                                        }
                                        else
                                        {
                                            l_nIsND = true;
                                            if (l_objCondition.ConditionType == ConditionType.BELOW)
                                                l_objPoints.Add(Convert.ToInt32(l_objDataTable.Rows[i]["ID"]));
                                        }
                                    }
                                }
                                if (l_objPoints.Count > 0)
                                {
                                    // The result is keyed by the pair only, for example "(26,12)",
                                    // because no signal period is involved.
                                    l_objCondition.Points.Add(l_strSignalKey, l_objPoints);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (l_objDataTable != null)
                            l_objDataTable.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here instead of being discarded, unlike in most other catch
                // blocks.
                CErrorLog.WriteLog("StrategyOptimizer", "CompareAboveBelow(object l_objCondition)", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
        }
    }
}
