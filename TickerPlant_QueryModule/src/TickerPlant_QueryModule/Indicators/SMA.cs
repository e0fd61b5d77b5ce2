/*
 * Computes simple moving averages for a range of periods over a stream of candle values. The
 * provider's Notify handler picks one value from each candle by InputParameter and queues it. A
 * background thread started by the constructor drains the queue under a shared lock and, through
 * FirstLimitMovAvg, adds one row per full window of Min values, with a running mean in the MA
 * column. When NotifyCompleted has set IsDataFinished and the queue is empty, the thread fills the
 * longer-period columns from each row's MA and the EndValue of later rows, then signals
 * ClassHandle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;


namespace TickerPlant_QueryModule.Indicators
{
    public class SMA : Iindicator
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
        public AutoResetEvent ClassHandle
        {
            get
            {
                return m_objAuto;
            }
        }
        private Queue<double> m_objDataQueue = new Queue<double>();
        private DataTable m_objData = new DataTable();
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;
        private Stopwatch watch = new Stopwatch();
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);
        private Object m_objLock = new Object();
        private double m_nDataVal = 0;
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private string m_strIndicatorKey;
        private Thread m_nCalculationThread;
        private InputType m_objInputType;
        private int m_nMA7Count = 0;
        private double m_nMovAvg = 0.0;
        private double m_nStartValue = 0;
        private int m_nID = 1;
        private List<double> m_objMA7;
        public SMA()
        {
        }
        public SMA(int f_nMin, int f_nMax, Factory f_objIndicatorFactory, int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            // FirstLimitMovAvg uses Capacity - 1 as the last slot index, so it relies on this
            // capacity staying equal to Min.
            m_objMA7 = new List<double>(Min);
            m_objData.Columns.Add(new DataColumn("ID", typeof(int)));
            m_objData.Columns.Add(new DataColumn("StartValue", typeof(double)));
            m_objData.Columns.Add(new DataColumn("EndValue", typeof(double)));
            m_objData.Columns.Add(new DataColumn("MA", typeof(double)));

            UniqueConstraint pkUniqueColConstraint = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add(pkUniqueColConstraint);
            for (int loopVariable = Min + f_nStep; loopVariable <= Max; loopVariable += f_nStep)
            {
                {
                    m_objData.Columns.Add("MA" + loopVariable, typeof(double));
                }
            }
            // Default table name, e.g. MA14; setting IndicatorKey replaces it.
            m_objData.TableName = "MA" + Min;

            m_nCalculationThread = new Thread(new ThreadStart(calculate));
            m_nCalculationThread.IsBackground = true;
            f_objIndicatorFactory.Notify += new notifyData(Factory_Notify);
            f_objIndicatorFactory.NotifyCompleted += new MethodInvoker(Factory_NotifyCompleted);
            m_nCalculationThread.Start();
        }
        private void Factory_NotifyCompleted()
        {
            IsDataFinished = true;
        }
        /// <summary>
        /// Queues a value exactly as given, without choosing a candle field.
        /// </summary>
        private void Factory_Notify(double f_nDataValue)
        {
            lock (m_objLock)
            {
                m_objDataQueue.Enqueue(f_nDataValue);
            }
        }

        private void Factory_Notify(CandleData f_objCandleData)
        {
            lock (m_objLock)
            {
                switch (InputParameter)
                {
                    case InputType.close :
                        m_nDataVal = f_objCandleData.l_nClosingPrice;
                        break;
                    case InputType.high :
                        m_nDataVal = f_objCandleData.l_nHighPrice;
                        break;
                    case InputType.low :
                        m_nDataVal = f_objCandleData.l_nLowPrice;
                        break;
                    case InputType.open :
                        m_nDataVal = f_objCandleData.l_nOpenPrice;
                        break;
                    case InputType.openInterest :
                        m_nDataVal = f_objCandleData.l_nOpenInterest;
                        break;
                    case InputType.totalVolume :
                        m_nDataVal = f_objCandleData.l_nTotalVolume;
                        break;
                    case InputType.volume :
                        m_nDataVal = f_objCandleData.l_nVolume;
                        break;
                    default :
                        m_nDataVal = f_objCandleData.l_nClosingPrice;
                        break;
                }
                m_objDataQueue.Enqueue(m_nDataVal);
            }
        }
        /// <summary>
        /// Thread body: it moves at most one queued value per one-millisecond pass. An exception
        /// ends the thread silently, and ClassHandle is then never signalled. watch only times the
        /// run from start to the final pass.
        /// </summary>
        public void calculate()
        {
            try
            {
                watch.Start();
                while (true)
                {
                    lock (m_objLock)
                    {
                        if (m_objDataQueue.Count > 0)
                        {
                            Calculate(m_objDataQueue.Dequeue());
                        }
                    }
                    if (IsDataFinished && m_objDataQueue.Count == 0)
                    {
                        // Starts at Min + Step because the MA column already holds the Min period.
                        // The pass writes into m_objData in place, so getData keeps returning the
                        // same table.
                        Calculate(m_objData, Min+Step, Max, Step);
                        m_objAuto.Set();
                        watch.Stop();
                        break;
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// For each row, every longer period i is built from that row's Min-period mean plus the
        /// EndValue of the next i - Min rows. Its window therefore starts at the row's StartValue
        /// and runs forward. Periods whose window would pass the last row stay null; e.g. with Min
        /// 3 and 10 rows, MA5 stops at row 7.
        /// </summary>
        public void Calculate(DataTable f_objMovAvg, int f_nStartPoint,  int f_nEndPoint,int f_nStepValue)
        {
            try
            {
                double l_nFirstEndValue = 0;
                double l_nCalculatedMAValue = 0;
                double l_nNextEndValue = 0;
                for (int rowCounter = 0; rowCounter <= f_objMovAvg.Rows.Count - 1; rowCounter++)
                {
                    l_nFirstEndValue = Convert.ToDouble(f_objMovAvg.Rows[rowCounter]["MA"]);
                    l_nCalculatedMAValue = Convert.ToDouble(f_objMovAvg.Rows[rowCounter]["StartValue"]);
                    int nSteplimit = 1;
                    for (int i = f_nStartPoint; i <= f_nEndPoint && rowCounter + i - Min <= f_objMovAvg.Rows.Count - 1; i += f_nStepValue)
                    {
                        l_nNextEndValue = 0;
                        nSteplimit = 1;
                        // With Min 3 and i 5, rows rowCounter+1 and rowCounter+2 add their
                        // EndValue, which are the fourth and fifth values of the window.
                        for (int j = rowCounter + nSteplimit; j <= rowCounter + (i - Min); j++)
                            l_nNextEndValue = l_nNextEndValue + Convert.ToDouble(f_objMovAvg.Rows[j]["EndValue"]);
                        f_objMovAvg.Rows[rowCounter]["MA" + i] = CalculateMA(l_nFirstEndValue, l_nNextEndValue, i, f_nStepValue);
                        nSteplimit++;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("SMA", "Calculate()", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
        }

        /// <summary>
        /// f_nMovAvg * Min turns the Min-period mean back into its sum. Adding the later values and
        /// dividing by the period gives the longer mean, e.g. (3 * 12 + 13 + 15) / 5 = 12.8.
        /// </summary>
        public double CalculateMA(double f_nMovAvg, double f_nNextEndValue, int f_nPeriod, int f_nStepValue)
        {
            return (((f_nMovAvg * Min) + (f_nNextEndValue)) / f_nPeriod);
        }

        public void calculateRemainingPoint()
        {
        }

        /// <summary>
        /// Called by the thread for each dequeued value. Errors are swallowed here, and
        /// FirstLimitMovAvg logs its own.
        /// </summary>
        public void Calculate(double f_nMAParameter)
        {
            try
            {
                FirstLimitMovAvg(f_nMAParameter, Min);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Keeps a ring of recent values in m_objMA7 and adds one row per value once Min values
        /// have arrived. StartValue is the oldest value of the row's window, EndValue the newest,
        /// and MA the window's mean.
        /// </summary>
        private void FirstLimitMovAvg(double f_nMAParameter, int f_nStartLimit)
        {
            try
            {
                DataRow objRow;
                
                // A period of 1 needs no buffer: each value is its own start, end and average.
                if (f_nStartLimit == 1)
                {
                    objRow = m_objData.NewRow();
                    double startValue;
                    objRow["StartValue"] = startValue = f_nMAParameter;
                    m_nMovAvg = startValue;
                    objRow["EndValue"] = f_nMAParameter;
                    objRow["MA"] = m_nMovAvg / f_nStartLimit;
                    m_nMovAvg = 0;
                    objRow["ID"] = m_nID;
                    m_objData.Rows.Add(objRow);
                    m_nID++;
                }
                else
                {
                    // Until Min values have arrived, only the running sum grows and no row is
                    // added.
                    if (m_objMA7.Count < f_nStartLimit)
                    {
                        m_objMA7.Add(f_nMAParameter);
                        m_nMovAvg = m_nMovAvg + f_nMAParameter;

                        // The first full window gives the first row, with MA equal to sum / Min.
                        if (m_objMA7.Count == f_nStartLimit)
                        {
                            objRow = m_objData.NewRow();
                            objRow["StartValue"] = m_nStartValue = m_objMA7[0];
                            objRow["EndValue"] = (double)m_objMA7[f_nStartLimit - 1];
                            objRow["MA"] = (double)(m_nMovAvg/f_nStartLimit);
                            m_nMovAvg = 0;
                            objRow["ID"] = m_nID;
                            m_objData.Rows.Add(objRow);
                            // Slot 0 is overwritten with the current value, which already sits in
                            // the last slot. From here on the cursor cycles through slots 1 to Min
                            // - 1 only, and those slots hold the last Min - 1 values.
                            m_objMA7.RemoveAt(m_nMA7Count);
                            m_objMA7.Insert(m_nMA7Count, f_nMAParameter);
                            m_nMA7Count++;
                            m_nID++;
                        }
                    }
                    else
                    {
                        // The previous row's StartValue is the value leaving the window.
                        m_nStartValue = Convert.ToDouble(m_objData.Rows[m_objData.Rows.Count - 1]["StartValue"]);
                        objRow = m_objData.NewRow();
                        // The cursor slot holds the oldest value still in the new window. With Min
                        // 3 and values 1 to 6, the rows get StartValue 1, 2, 3, 4 and MA 2, 3, 4,
                        // 5.
                        objRow["StartValue"] = m_objMA7[m_nMA7Count];
                        objRow["EndValue"] = (double)f_nMAParameter;
                        // Rolling update: the previous mean, minus the leaving value / Min, plus
                        // the new value / Min, e.g. 3 - 2/3 + 5/3 = 4.
                        objRow["MA"] = Convert.ToDouble(m_objData.Rows[m_objData.Rows.Count - 1]["MA"]) - (m_nStartValue / Min) + ((double)f_nMAParameter / Min);
                        objRow["ID"] = m_nID;
                        m_objData.Rows.Add(objRow);
                        m_objMA7.RemoveAt(m_nMA7Count);
                        m_objMA7.Insert(m_nMA7Count, f_nMAParameter);
                        // After the last slot has been written, the cursor returns to 1 rather
                        // than 0, because slot 0 holds a duplicate of the first window's last
                        // value.
                        if (m_nMA7Count == m_objMA7.Capacity - 1)
                            m_nMA7Count = 0;
                        m_nMA7Count++;
                        m_nID++;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("SMA", "CalculateParameters()", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
        }
    }
}
