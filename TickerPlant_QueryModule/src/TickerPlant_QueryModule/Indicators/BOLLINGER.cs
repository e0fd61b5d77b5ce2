/*
 * Gathers one input value per notified bar, builds the band columns once the provider reports
 * completion, then signals waiters. The provider's Notify handler only enqueues values under a
 * shared lock, and a background thread moves them into table rows. When the finished flag is set
 * and the queue is empty, the same thread runs the band pass over the whole table and sets the
 * AutoResetEvent. Readers should take getData only after ClassHandle is signalled, because the
 * band columns stay empty until then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace TickerPlant_QueryModule.Indicators
{
    /// <summary>
    /// Bollinger band study. Written for the query module from its callers (Factory registers it for a "BOL" key with the
    /// moving average periods Min to Max by Step and the standard deviation multipliers of the indicator parameters, and
    /// the band chosen by the condition, InfofeedBollingerBandType Lower, Middle or Upper; the optimizer reads the period
    /// and the multiplier back from the column name "BOL-period-multiplier"). Bars come through the provider's Notify, one
    /// row each, newest first (as the other studies take them); on completion, for every period p and multiplier k, the row
    /// of a bar holds the band over that bar and the p-1 bars before it (the p-1 rows after it): Middle = their simple
    /// average, Upper/Lower = Middle plus/minus k times their (population) standard deviation. Rows with fewer than p-1
    /// older bars stay empty.
    /// </summary>
    internal class BOLLINGER : Iindicator
    {
        /// <summary>
        /// Shared between the provider's thread (Factory_Notify) and the calculation thread, so it
        /// is touched only inside m_objLock.
        /// </summary>
        private Queue<double> m_objDataQueue = new Queue<double>();
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private int m_nStdDevMin;
        private int m_nStdDevMax;
        private double m_nStdDevStep;
        private string m_strBandType;
        private DataTable m_objData = new DataTable();
        private string m_strIndicatorKey;
        /// <summary>
        /// Set from the provider's completion callback and polled by the calculation thread, which
        /// stops once this is true and the queue is empty.
        /// </summary>
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;
        private InputType m_objInputType;
        /// <summary>
        /// Set exactly once, either after the bands are written or after an exception, so a caller
        /// waiting on ClassHandle is released in both cases.
        /// </summary>
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);
        private object m_objLock = new Object();
        /// <summary>
        /// Row IDs start at 1 and increase by one per bar, which keeps the unique ID constraint
        /// satisfied.
        /// </summary>
        private int m_nID = 1;
        private Thread m_nCalculationThread;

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
            get { return m_objData; }
        }

        public bool IsDataFinished
        {
            get { return m_bIsCompleted; }
            set { m_bIsCompleted = value; }
        }

        public string IndicatorKey
        {
            get { return m_strIndicatorKey; }
            // Also renames the table, so a caller can find it by its indicator key.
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

        /// <summary>
        /// Lower, Middle or Upper (CQueryModuleConstants.InfofeedBollingerBandType); any other text gives the middle band.
        /// </summary>
        public string BollingerBandType
        {
            get { return m_strBandType; }
            set { m_strBandType = value; }
        }

        public BOLLINGER(int f_nMin, int f_nMax, IProvider f_objIndicatorFactory, int f_nStep,
            int f_nStdDevMin, int f_nStdDevMax, double f_nStdDevStep, string f_strBandType)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            m_nStdDevMin = f_nStdDevMin;
            m_nStdDevMax = f_nStdDevMax;
            m_nStdDevStep = f_nStdDevStep;
            m_strBandType = f_strBandType;

            m_objData.Columns.Add("ID", typeof(Int32));
            m_objData.Columns.Add("StartValue", typeof(Double));
            m_objData.Columns.Add("EndValue", typeof(Double));
            // The second argument makes ID the table's primary key.
            m_objData.Constraints.Add(new UniqueConstraint(m_objData.Columns["ID"], true));
            // A Step below 1 is treated as 1 here and in Calculate, so the loop cannot stall. The
            // same periods and factors are produced later, so each column written there exists.
            for (int l_nPeriod = Min; l_nPeriod <= Max; l_nPeriod += Math.Max(f_nStep, 1))
            {
                foreach (double l_nFactor in Factors())
                    m_objData.Columns.Add(ColumnName(l_nPeriod, l_nFactor), typeof(Double));
            }

            // The thread is started only after both handlers are attached, so values and the
            // completion signal both reach it.
            m_nCalculationThread = new Thread(calculate);
            m_nCalculationThread.IsBackground = true;
            f_objIndicatorFactory.Notify += new notifyData(Factory_Notify);
            f_objIndicatorFactory.NotifyCompleted += new MethodInvoker(Factory_NotifyCompleted);
            m_nCalculationThread.Start();
        }

        private List<double> Factors()
        {
            List<double> l_objFactors = new List<double>();
            // A non-positive step falls back to 1. Without this, the loop would never end.
            double l_nStep = m_nStdDevStep > 0 ? m_nStdDevStep : 1;
            // The 1e-9 slack keeps the maximum in the list despite floating-point drift. For
            // example, min 1, max 2 and step 0.5 give 1, 1.5 and 2.
            for (double l_nFactor = m_nStdDevMin; l_nFactor <= m_nStdDevMax + 1e-9; l_nFactor += l_nStep)
                l_objFactors.Add(Math.Round(l_nFactor, 4));
            return l_objFactors;
        }

        private static string ColumnName(int f_nPeriod, double f_nFactor)
        {
            // The invariant culture always uses '.' as the decimal point, so period 20 with factor
            // 1.5 gives "BOL-20-1.5" on any locale.
            return "BOL-" + f_nPeriod + "-" + f_nFactor.ToString(CultureInfo.InvariantCulture);
        }

        public void calculate()
        {
            try
            {
                while (true)
                {
                    lock (m_objLock)
                    {
                        while (m_objDataQueue.Count > 0)
                        {
                            DataRow l_drRow = m_objData.NewRow();
                            l_drRow["ID"] = m_nID;
                            // The same input value goes into both StartValue and EndValue, and the
                            // band pass reads only StartValue.
                            l_drRow["StartValue"] = l_drRow["EndValue"] = m_objDataQueue.Dequeue();
                            m_objData.Rows.Add(l_drRow);
                            m_nID++;
                        }
                    }
                    // This check happens after the lock is released. An empty queue plus the
                    // finished flag means no more rows will arrive.
                    if (IsDataFinished && m_objDataQueue.Count == 0)
                    {
                        Calculate();
                        m_objAuto.Set();
                        break;
                    }
                    // A 1 ms pause between polls keeps this loop from spinning at full CPU while
                    // it waits for bars.
                    Thread.Sleep(1);
                }
            }
            catch (Exception)
            { m_objAuto.Set(); }
        }

        private void Calculate()
        {
            // Gives -1 for Lower, +1 for Upper and 0 otherwise. With 0, every factor column of a
            // period holds the plain average.
            int l_nBand = m_strBandType == CQueryModuleConstants.InfofeedBollingerBandType.Lower.ToString() ? -1
                : m_strBandType == CQueryModuleConstants.InfofeedBollingerBandType.Upper.ToString() ? 1 : 0;
            for (int l_nPeriod = Min; l_nPeriod <= Max; l_nPeriod += Math.Max(Step, 1))
            {
                // Row r uses rows r to r+p-1, so the last p-1 rows stay DBNull. When there are
                // fewer rows than p, none are filled.
                for (int l_nRow = 0; l_nRow + l_nPeriod <= m_objData.Rows.Count; l_nRow++)
                {
                    double l_nSum = 0;
                    for (int l_nIndex = l_nRow; l_nIndex < l_nRow + l_nPeriod; l_nIndex++)
                        l_nSum += Convert.ToDouble(m_objData.Rows[l_nIndex]["StartValue"]);
                    double l_nMiddle = l_nSum / l_nPeriod;
                    double l_nSquares = 0;
                    for (int l_nIndex = l_nRow; l_nIndex < l_nRow + l_nPeriod; l_nIndex++)
                    {
                        double l_nDiff = Convert.ToDouble(m_objData.Rows[l_nIndex]["StartValue"]) - l_nMiddle;
                        l_nSquares += l_nDiff * l_nDiff;
                    }
                    // Divides by p, which gives the population deviation. For values 2, 4 and 6
                    // with p = 3, the middle is 4, the squares sum to 8, the deviation is
                    // sqrt(8/3), about 1.633, and with k = 2 the upper band is about 7.27.
                    double l_nDeviation = Math.Sqrt(l_nSquares / l_nPeriod);
                    foreach (double l_nFactor in Factors())
                        m_objData.Rows[l_nRow][ColumnName(l_nPeriod, l_nFactor)] = l_nMiddle + l_nBand * l_nFactor * l_nDeviation;
                }
            }
        }

        private void Factory_Notify(CandleData f_objCandleData)
        {
            double l_nValue;
            switch (InputParameter)
            {
                case InputType.high: l_nValue = f_objCandleData.l_nHighPrice; break;
                case InputType.low: l_nValue = f_objCandleData.l_nLowPrice; break;
                case InputType.open: l_nValue = f_objCandleData.l_nOpenPrice; break;
                case InputType.openInterest: l_nValue = f_objCandleData.l_nOpenInterest; break;
                case InputType.totalVolume: l_nValue = f_objCandleData.l_nTotalVolume; break;
                case InputType.volume: l_nValue = f_objCandleData.l_nVolume; break;
                // Closing price is used for InputType.close and for any value not listed above.
                default: l_nValue = f_objCandleData.l_nClosingPrice; break;
            }
            lock (m_objLock)
            {
                m_objDataQueue.Enqueue(l_nValue);
            }
        }

        /// <summary>
        /// Called by the provider. The calculation thread notices this flag on its next poll.
        /// </summary>
        private void Factory_NotifyCompleted()
        {
            IsDataFinished = true;
        }
    }
}
