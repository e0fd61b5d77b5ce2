/*
 * Computes linearly weighted moving averages over a range of periods from candle values sent by a
 * factory. The constructor builds a table with one average column per period, subscribes to the
 * factory's Notify and NotifyCompleted events, and starts a background thread. Notify picks one
 * candle field and queues it under a lock. The thread turns each queued value into a table row,
 * and after completion has been flagged and the queue is empty, it computes every column over the
 * sorted rows and sets ClassHandle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace TickerPlant_QueryModule.Indicators
{
    class WMA : Iindicator
    {
        /// <summary>
        /// Queue shared between the factory's event calls and the worker thread, guarded inside the
        /// loop by m_objLock.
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
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);
        private object m_objLock = new Object();
        private double m_nDataVal = 0;
        /// <summary>
        /// Row ID counter starting at 1, incremented per row so the unique ID constraint is never
        /// hit.
        /// </summary>
        private int m_nID = 1;

        private Thread m_nCalculationThread;
        private List<double> m_objMA7;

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
            get { return m_bIsIterative;}
            set { m_bIsIterative = value;}
        }

        public AutoResetEvent ClassHandle
        {
            get { return m_objAuto;}
        }

        public InputType InputParameter
        {
            get { return m_objInputType;}
            set{ m_objInputType = value;}
        }

        public WMA() { }

        public WMA(int f_nMin,
            int f_nMax,
            Factory f_objIndicatorFactory,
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

            // ID is unique and the primary key; a repeated ID would make Rows.Add throw.
            UniqueConstraint l_uniqueConstraint = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add(l_uniqueConstraint);
            // Extra columns are named by period, e.g. Min 2, Max 6, Step 2 gives MA (period 2),
            // MA4 and MA6. Step must be positive, or this loop does not end.
            for (int l_nPeriod = Min + f_nStep; l_nPeriod <= Max; l_nPeriod = l_nPeriod + f_nStep)
            {
                m_objData.Columns.Add("MA" + l_nPeriod, typeof(Double));
            }
            // The thread is started after the event handlers are attached; early values are held
            // in the queue until it runs.
            m_nCalculationThread = new Thread(calculate);
            m_nCalculationThread.IsBackground = true;
            f_objIndicatorFactory.Notify += new notifyData(Factory_Notify);
            f_objIndicatorFactory.NotifyCompleted += Factory_NotifyCompleted;
            m_nCalculationThread.Start();
        }

        public void calculate()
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
                    // Processing finishes only once completion is flagged and no queued value
                    // remains; until then the thread checks again after sleeping 1 ms.
                    if (IsDataFinished && m_objDataQueue.Count == 0)
                    {
                        DataView l_objDataView = m_objData.DefaultView;
                        // The averages are worked out over rows in descending ID order, which is
                        // oldest first, and the table is put back in ascending order afterwards.
                        l_objDataView.Sort = "ID DESC";
                        m_objData = l_objDataView.ToTable();
                        Calculate(m_objData, Min, Max, Step);
                        l_objDataView = m_objData.DefaultView;
                        l_objDataView.Sort = "ID ASC";
                        m_objData = l_objDataView.ToTable();
                        // Signals waiters that getData now holds the finished, re-sorted table.
                        m_objAuto.Set();
                        break;
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Adds a row with the raw value and a fresh ID; its average cells are filled later by the
        /// batch calculation.
        /// </summary>
        private void Calculate(double f_nMAParameter)
        {
            DataRow l_drRow = m_objData.NewRow();
            l_drRow["StartValue"] = f_nMAParameter;
            l_drRow["ID"] = m_nID;
            m_objData.Rows.Add(l_drRow);
            m_nID++;
        }

        /// <summary>
        /// Column index starts at 3 ("MA"), and each step moves one column to the right. The table
        /// needs one column for each period in the loop, or the write throws and the catch logs it
        /// and stops all later periods.
        /// </summary>
        public void Calculate(DataTable f_objMovAvg, int f_nStartPoint, int f_nEndPoint, int f_nStepValue)
        {
            try
            {
                double l_nSum = 0;
                double l_nMAPoints = 0;
                double l_nStartValue = 0;
                double l_nMovSum = 0;
                double l_nMovingSum = 0;
                int l_nCount = 3;

                for (int l_nPeriod = f_nStartPoint; l_nPeriod <= f_nEndPoint; l_nPeriod = l_nPeriod + f_nStepValue)
                {
                    l_nSum = 0;
                    l_nStartValue = 0;
                    // Sum of the weights 1..period, worked out in integer arithmetic before being
                    // stored as a double; period 3 gives 6.
                    l_nMAPoints = l_nPeriod * (l_nPeriod + 1) / 2;
                    l_nMovSum = 0;
                    l_nMovingSum = 0;
                    for (int l_nRows = 0; l_nRows <= f_objMovAvg.Rows.Count - 1; l_nRows++)
                    {
                        l_nStartValue = Convert.ToDouble(f_objMovAvg.Rows[l_nRows]["StartValue"]);
                        // Example for period 3 with values 10, 20, 30, 40: rows 0 to 2 build the
                        // weighted sum 10, 50, 140 and give 1.667, 8.333, 23.333, while the plain
                        // sum reaches 60.
                        if (l_nRows < l_nPeriod)
                        {
                            l_nSum += (l_nRows + 1) * l_nStartValue;
                            f_objMovAvg.Rows[l_nRows][l_nCount] = l_nSum / l_nMAPoints;
                            // l_nMovSum carries the weighted sum, and l_nMovingSum the plain sum
                            // of the same window, into the rolling branch.
                            l_nMovSum = l_nSum;
                            l_nMovingSum += l_nStartValue;
                        }
                        else
                        {
                            // Moving the window on by one adds period times the new value and
                            // subtracts the old window's plain sum: 140 + 3*40 - 60 = 200, which
                            // equals 1*20 + 2*30 + 3*40, giving 33.333.
                            l_nMovSum = l_nMovSum + (l_nPeriod * l_nStartValue) - l_nMovingSum;
                            f_objMovAvg.Rows[l_nRows][l_nCount] = l_nMovSum / l_nMAPoints;
                            // Keeps the plain sum over the last period values by adding the new
                            // one and dropping the one period rows back: 60 + 40 - 10 = 90.
                            l_nMovingSum = (l_nMovingSum + l_nStartValue) - Convert.ToDouble(f_objMovAvg.Rows[l_nRows - l_nPeriod]["StartValue"]);
                        }
                    }
                    l_nCount++;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged, and the remaining periods are not computed in this call.
                TickerPlant_Common.CErrorLog.WriteLog("WMA", "Calculate()", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
        }

        private void Factory_Notify(CandleData f_objCandleData)
        {
            lock (m_objLock)
            {
                // Selects the candle field that feeds the averages; any other input type uses the
                // closing price.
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
        /// Only sets the flag; the worker sees it on a later pass once the queue has drained.
        /// </summary>
        void Factory_NotifyCompleted()
        {
            IsDataFinished = true;
        }
    }
}
