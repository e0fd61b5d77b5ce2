/*
 * Turns a stream of input values into smoothed series, one column per period from Min to Max in
 * Step increments. Factory_Notify queues each value under a lock. calculate runs on the background
 * thread the constructor prepares and drains the queue into rows until Factory_NotifyCompleted
 * sets IsDataFinished. It then fills the MA columns and sets its AutoResetEvent. The factory gives
 * each Signal the MACD it depends on as its provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace TickerPlant_QueryModule.Indicators
{ 
    class Signal:Iindicator
    {
        private string m_strIndicatorKey;
        private InputType m_objInputType;
        private Queue<double> m_objDataQueue=new Queue<double>();
        private DataTable m_objData = new DataTable();
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;
        /// <summary>
        /// Starts unsignalled and is set only when calculate finishes, so a wait through
        /// Factory.getWaitHandles holds until this signal's series are filled.
        /// </summary>
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);
        private System.Threading.Thread m_nCalculationThread;
        private object m_objLock = new object();
        private List<double> m_objMA7;
        private IProvider m_objProvider;
        private double m_nDataVal=0;
        private int m_nID = 1;
        private Dictionary<string, EMA> m_objEMAIndicators = null;


        public Dictionary<string, EMA> EMAIndicators
        {
            get { return m_objEMAIndicators; }
            set { m_objEMAIndicators = value; }
        }
        
        #region Iindicator Members

        public int Min
        {
            get
            {
                return m_nMin;
            }
            set
            {
                m_nMin=value;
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
                m_nMax=value;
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
                m_nStep=value;
            }
        }

        public DataTable getData
        {
            get { return m_objData; }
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

        public AutoResetEvent ClassHandle
        {
            get { return m_objAuto; }
        }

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

        #endregion
      
        public Signal()
        {
        }
        public Signal(int f_nMin, int f_nMax, IProvider f_objIndicatorFactory, int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            m_objMA7 = new List<double>(Min);
            m_objData.Columns.Add("ID", System.Type.GetType("System.Int32"));
            m_objData.Columns.Add("StartValue", System.Type.GetType("System.Double"));
            m_objData.Columns.Add("EndValue", System.Type.GetType("System.Double"));
            m_objData.Columns.Add("MA", System.Type.GetType("System.Double"));
            UniqueConstraint l_objUniqueKey = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add((Constraint)l_objUniqueKey);
            for (int l_nCounter = Min + f_nStep; l_nCounter <= Max; l_nCounter += f_nStep)
            {
                // Typed double, one per period after Min; Min 9, Max 27, Step 9 adds MA18 and
                // MA27, while MA holds the series for period Min.
                m_objData.Columns.Add("MA"+l_nCounter, System.Type.GetType("System.Double"));
            }
            // Background, so this thread does not keep the process alive.
            m_nCalculationThread = new Thread(new ThreadStart(this.calculate));
            m_nCalculationThread.IsBackground = true;
            m_objProvider = f_objIndicatorFactory;
        }

        /// <summary>
        /// This function dequeues the input Value and calculates the moving average.
        /// </summary>
        public void calculate()
        {
            try
            {
                while (true)
                {
                    lock (m_objLock)
                    {
                        // Dequeues one value per pass under the same lock that Factory_Notify uses
                        // to enqueue.
                        if (m_objDataQueue.Count > 0)
                        {
                            Calculate(m_objDataQueue.Dequeue());
                        }
                    }
                    // Finishes only after IsDataFinished is set and the queue is empty; until then
                    // it sleeps 1 ms per pass.
                    if (IsDataFinished && m_objDataQueue.Count == 0)
                    {
                        // With an EMA_RSI provider the rows are smoothed in their current order.
                        // Otherwise they are sorted by descending ID for the calculation and back
                        // to ascending afterwards, and each sort replaces m_objData with a new
                        // table from DataView.ToTable.
                        if(m_objProvider is EMA_RSI)
                        {
                            Calculate(m_objData, Min, Max, Step);
                        }
                        else
                        {
                            DataView l_objMovingAverages = m_objData.DefaultView;
                            l_objMovingAverages.Sort = "ID DESC";
                            m_objData = l_objMovingAverages.ToTable();
                            Calculate(m_objData, Min, Max, Step);
                            l_objMovingAverages = m_objData.DefaultView;
                            l_objMovingAverages.Sort = "ID ASC";
                            m_objData = l_objMovingAverages.ToTable();
                        }
                        m_objAuto.Set();
                        break;
                    }
                    else
                    {
                        Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Adds the input value as a new data row.
        /// </summary>
        /// <param name="f_nMAParameter"></param>
        private void Calculate(double f_nMAParameter)
        {
            // IDs count up from 1; the MA columns stay empty until the final calculation.
            DataRow l_objNewRow = m_objData.NewRow();
            l_objNewRow["StartValue"] = f_nMAParameter;
            l_objNewRow["ID"] = m_nID;
            m_objData.Rows.Add(l_objNewRow);
            m_nID++;
        }

        #region CalculateMAWithRounding
        /// <summary>
        /// Fills one series column per period, starting at MA and moving one column right per
        /// period, so the periods must match those the constructor made columns for. Step must be
        /// positive, or the loop never ends.
        /// </summary>
        public void Calculate(DataTable f_objMovAvg, int f_nStartPoint, int f_nEndPoint, int f_nStepValue)
        {
            double l_nTotal = 0;
            double l_nMultiplier = 0;
            double l_nMultipliedDataPoint;
            // Column index of MA, the first series column after ID, StartValue and EndValue.
            int l_nMovAvgCount = 3;

            double l_nInitialValue = 0;
            #region Calculation

            try
            {
                //1. Calculate Movingaverage period times, starting from the period given by an user.
                for (int l_nCounter = f_nStartPoint; l_nCounter <= f_nEndPoint; l_nCounter += f_nStepValue)
                {
                    l_nTotal = 0.0;
                    l_nInitialValue = 0.0;
                    // The smoothing factor is 2/(n+1). The first n rows blend the value with a
                    // running sum of value/n, and later rows use the previous row's result. With n
                    // 3 (factor 0.5) and values 6, 9, 12, 15, row 0 gives 4, row 1 gives 7 and row
                    // 2 gives 10.5. Row 3 gives 15*0.5 + 10.5*0.5 = 12.75.
                    l_nMultiplier = (double)2.0 / (l_nCounter + 1);
                    for (int l_nDataPointCount = 0; l_nDataPointCount <= f_objMovAvg.Rows.Count - 1; l_nDataPointCount++)
                    {
                        double l_nMA;
                        l_nInitialValue = Convert.ToDouble(f_objMovAvg.Rows[l_nDataPointCount]["StartValue"]);
                        //The calculated result shall be used til next MAPeriod
                        if (l_nDataPointCount < l_nCounter)
                        {
                            l_nTotal = l_nTotal + (l_nInitialValue / (l_nCounter));
                            l_nMA = l_nInitialValue * l_nMultiplier + (l_nTotal) * (1 - l_nMultiplier);
                            f_objMovAvg.Rows[l_nDataPointCount][l_nMovAvgCount] = l_nMA;
                        }
                        else
                        {
                            l_nMultipliedDataPoint = (l_nInitialValue) * l_nMultiplier;
                            // Reads the previous row's result in the same column, which is why the
                            // rows must already be in calculation order.
                            f_objMovAvg.Rows[l_nDataPointCount][l_nMovAvgCount] = (l_nMultipliedDataPoint + (Convert.ToDouble(f_objMovAvg.Rows[l_nDataPointCount - 1][l_nMovAvgCount])) * (1 - l_nMultiplier));
                        }
                    }
                    l_nMovAvgCount++;
                }
            }
            catch (Exception ex)
            {
                // A column index past the table's end or a null StartValue throws here and is
                // logged; columns not yet filled stay empty.
                TickerPlant_Common.CErrorLog.WriteLog("Signal", "Calculate()", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace, 47);
            }
            #endregion
        }
        #endregion

        private void Factory_Notify(CandleData f_objCandleData)
        {

            lock (m_objLock)
            {
                // Picks the candle field named by InputParameter, defaulting to the closing price,
                // for calculate to consume.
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

        private void Factory_NotifyCompleted()
        {
            // Lets calculate finish once the queue is drained. The handler then unsubscribes
            // itself, because removing a new delegate for the same method matches the existing
            // subscription.
            IsDataFinished = true;
            m_objProvider.NotifyCompleted-=new MethodInvoker(Factory_NotifyCompleted);
        }
    }
}
