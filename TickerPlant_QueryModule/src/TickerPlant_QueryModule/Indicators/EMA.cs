/*
 * Computes exponential moving averages over a range of periods from candle values sent by a
 * provider. The constructor builds a table with one average column per period, subscribes to the
 * provider's Notify and NotifyCompleted events, and starts a background thread. Each Notify takes
 * one price or volume field from the candle and queues it under a shared lock. The thread drains
 * that queue one value per pass into table rows. Once NotifyCompleted has set the finished flag
 * and the queue is empty, the thread fills every average column and sets ClassHandle, so a waiting
 * caller knows getData is ready.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace TickerPlant_QueryModule.Indicators
{
    class EMA : Iindicator
    {
        /// <summary>
        /// Hand-off buffer between the provider's event calls and the worker thread; every access
        /// inside the loop goes through m_objLock.
        /// </summary>
        private Queue<double> m_objDataQueue = new Queue<double>();
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private DataTable m_objData = new DataTable();
        private string m_strIndicatorKey;
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;
        private InputType m_objInputType;
        /// <summary>
        /// Set once, when the averages are done or when the worker loop throws, so a waiter is
        /// released in both cases.
        /// </summary>
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);
        private object m_objLock = new Object();
        private double m_nDataVal = 0;
        /// <summary>
        /// Next row ID, starting at 1 and incremented for each row, which keeps the unique ID
        /// column free of repeats.
        /// </summary>
        private int m_nID = 1;

        private Thread m_nCalculationThread;
        private List<double> m_objMA7;
        private IProvider m_objProvider;

        public int Min
        {
            get { return m_nMin; }
            set { m_nMin = value; }
        }

        public int Max
        {
            get { return m_nMax; }
            set { m_nMax = value; }
        }

        public int Step
        {
            get { return m_nStep; }
            set { m_nStep = value; }
        }

        public DataTable getData
        {
            get
            { return m_objData; }
        }

        public bool IsDataFinished
        {
            get { return m_bIsCompleted; }
            set { m_bIsCompleted = value; }
        }

        public string IndicatorKey
        {
            get { return m_strIndicatorKey; }
            set
            {
                m_strIndicatorKey = value;
                m_objData.TableName = m_strIndicatorKey;
            }
        }

        public bool IsIterative
        {
            get { return m_bIsIterative; }
            set { m_bIsIterative = value; }
        }

        public AutoResetEvent ClassHandle
        {
            get { return m_objAuto; }
        }

        public InputType InputParameter
        {
            get { return m_objInputType; }
            set { m_objInputType = value; }
        }

        public EMA() { }

        public EMA(int f_nMin,
            int f_nMax,
            IProvider f_objIndicatorFactory,
            int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;

            m_objMA7 = new List<double>(Min);

            m_objData.Columns.Add("ID", typeof(Int32));
            m_objData.Columns.Add("StartValue", typeof(Double));
            m_objData.Columns.Add("EndValue", typeof(Double));
            m_objData.Columns.Add("MA", typeof(Double));

            // Makes ID unique and the primary key, so a row with a repeated ID would make Rows.Add
            // throw.
            UniqueConstraint l_uniqueConstraint = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add(l_uniqueConstraint);

            // Column 3 ("MA") holds period Min; the later ones are named by period, e.g. Min 5,
            // Max 20, Step 5 gives MA, MA10, MA15, MA20. Step must be positive, or this loop never
            // ends.
            for (int l_nPeriod = Min + f_nStep; l_nPeriod <= Max; l_nPeriod = l_nPeriod + f_nStep)
            {
                m_objData.Columns.Add("MA" + l_nPeriod, typeof(Double));
            }
            // The thread starts only after both events are subscribed; values that arrive before
            // it runs simply wait in the queue.
            m_nCalculationThread = new Thread(calculate);
            m_nCalculationThread.IsBackground = true;
            f_objIndicatorFactory.Notify += new notifyData(Factory_Notify);
            f_objIndicatorFactory.NotifyCompleted += Factory_NotifyCompleted;
            m_objProvider = f_objIndicatorFactory;
            m_nCalculationThread.Start();
        }

        public  void calculate()
        {
            try
            {
                while (true)
                {
                    lock (m_objLock)
                    {
                        if (m_objDataQueue.Count > 0)
                        {
                            Calculate(m_objDataQueue.Dequeue());
                        }
                    }
                    // The loop ends only after completion has been signalled and every queued
                    // value has become a row; until then it polls every millisecond.
                    if (IsDataFinished && m_objDataQueue.Count == 0)
                    {
                        // With an EMA_RSI provider the rows are used in arrival order. Otherwise
                        // the table is sorted by descending ID for the calculation and then sorted
                        // back, so getData returns rows in ascending ID order.
                        if (m_objProvider is EMA_RSI)
                        {
                            Calculate(m_objData, Min, Max, Step);
                        }
                        else
                        {
                            DataView l_objDataView = m_objData.DefaultView;
                            l_objDataView.Sort = "ID DESC";
                            m_objData = l_objDataView.ToTable();
                            Calculate(m_objData, Min, Max, Step);
                            l_objDataView = m_objData.DefaultView;
                            l_objDataView.Sort = "ID ASC";
                            m_objData = l_objDataView.ToTable();
                        }
                        m_objAuto.Set();
                        break;
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception)
            { m_objAuto.Set(); }
        }

        /// <summary>
        /// Appends a row holding only the raw value and its ID; the average columns stay empty
        /// until the batch pass.
        /// </summary>
        private  void Calculate(double f_nMAParameter)
        {
            DataRow l_drRow = m_objData.NewRow();
            l_drRow["StartValue"] = f_nMAParameter;
            l_drRow["ID"] = m_nID;
            m_objData.Rows.Add(l_drRow);
            m_nID++;
        }

        /// <summary>
        /// Fills one column per period, starting at column index 3. Example for period 3 (factor
        /// 0.5) with values 10, 20, 30, 40: the seed rows give 6.667, 15 and 25, and row 3 gives
        /// 40*0.5 + 25*0.5 = 32.5.
        /// </summary>
        public void Calculate(DataTable f_objMovAvg, int f_nStartPoint, int f_nEndPoint, int f_nStepValue)
        {
            double l_nMAPoints = 0;
            double l_nSum = 0;
            double l_nStartValue;
            int l_nCount = 3;

            try
            {
                for (int l_nPeriod = f_nStartPoint; l_nPeriod <= f_nEndPoint; l_nPeriod = l_nPeriod + f_nStepValue)
                {
                    l_nSum = 0;
                    l_nStartValue = 0;
                    // Smoothing factor 2/(period+1); period 9 gives 0.2.
                    l_nMAPoints = 2d / (l_nPeriod + 1);
                    for (int l_nRows = 0; l_nRows <= f_objMovAvg.Rows.Count - 1; l_nRows++)
                    {
                        double l_nExpo;
                        l_nStartValue = Convert.ToDouble(f_objMovAvg.Rows[l_nRows]["StartValue"]);
                        // For the first period rows, the value is blended with a running sum that
                        // adds value/period and then the result of the previous row.
                        if (l_nRows < l_nPeriod)
                        {
                            l_nSum += l_nStartValue / l_nPeriod;
                            l_nExpo = l_nStartValue * l_nMAPoints + l_nSum * (1 - l_nMAPoints);
                            f_objMovAvg.Rows[l_nRows][l_nCount] = l_nExpo;
                        }
                        else
                        {
                            // From row period onward, each value uses the previous row's result in
                            // the same column.
                            f_objMovAvg.Rows[l_nRows][l_nCount] = l_nStartValue * l_nMAPoints + Convert.ToDouble(f_objMovAvg.Rows[l_nRows - 1][l_nCount]) * (1 - l_nMAPoints);
                        }
                    }
                    l_nCount++;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the periods that follow are skipped for this call.
                TickerPlant_Common.CErrorLog.WriteLog("EMA", "Calculate()", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
        }

        private void Factory_Notify(CandleData f_objCandleData)
        {
            lock (m_objLock)
            {
                // Chooses which candle field feeds the average; an unmatched input type falls back
                // to the closing price.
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
                m_objDataQueue.Enqueue(m_nDataVal);
            }
        }

        /// <summary>
        /// Unsubscribes both handlers, so later notifications from the provider no longer reach
        /// this instance.
        /// </summary>
        void Factory_NotifyCompleted()
        {
            IsDataFinished = true;
            m_objProvider.Notify-= new notifyData(Factory_Notify);
            m_objProvider.NotifyCompleted-= Factory_NotifyCompleted;
        }
    }
}
