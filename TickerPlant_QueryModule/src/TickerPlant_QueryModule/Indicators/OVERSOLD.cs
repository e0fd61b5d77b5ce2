/*
 * Holds one threshold row for an oversold check and compares indicator series against those
 * thresholds. The constructor builds a table with ID, StartValue, EndValue, MA and one MA<n>
 * column for each further threshold, each column defaulting to its threshold. It then adds a
 * single row, so those defaults become the threshold values. The static Compare reads such a row
 * from Comaparer2 and walks each series column of Comaparer1 from the last row to the first. It
 * records in the ConditionResult's Points the IDs of rows where the series crosses a threshold.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace TickerPlant_QueryModule.Indicators
{
    class OVERSOLD : Iindicator
    {
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private string m_strIndicatorKey;
        private InputType m_objInputType;
        private Queue<double> m_objDataQueue = new Queue<double>();
        private DataTable m_objData = new DataTable();
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;
        /// <summary>
        /// Starts signalled, so the first wait on ClassHandle, such as through
        /// Factory.getWaitHandles, returns at once and resets it.
        /// </summary>
        public AutoResetEvent m_objAuto = new AutoResetEvent(true);
        private System.Threading.Thread m_nCalculationThread;
        private object m_objLock = new object();
        private List<double> m_objMA7;
        private IProvider m_objProvider;
        private double m_nDataVal = 0;
        private int m_nID = 1;
        #region Iindicator Members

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
                m_nMax =value;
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
                // The table name follows the key.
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

        public OVERSOLD()
        {
        }
        public OVERSOLD(int f_nMin, int f_nMax, IProvider f_objIndicatorFactory, int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            m_objMA7 = new List<double>(Min);
            m_objData.Columns.Add("ID", System.Type.GetType("System.Int32"));
            m_objData.Columns.Add("StartValue", System.Type.GetType("System.Double"));
            m_objData.Columns.Add("EndValue", System.Type.GetType("System.Double"));
            // Defaults to Min, so the row added below holds Min in MA.
            m_objData.Columns.Add("MA", System.Type.GetType("System.Double")).DefaultValue=Min;
            // True makes ID the primary key, so a row with an existing ID throws
            // ConstraintException.
            UniqueConstraint l_objUniqueKey = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add((Constraint)l_objUniqueKey);
            // Adds one threshold column per step after Min: Min 10, Max 30, Step 10 adds MA20 and
            // MA30, defaulting to 20 and 30. Step must be positive; with 0 the second pass adds a
            // duplicate column name and throws.
            for (int l_nCounter = Min + f_nStep; l_nCounter <= Max; l_nCounter += f_nStep)
            {
                m_objData.Columns.Add("MA" + l_nCounter).DefaultValue = l_nCounter;
            }
            // Adds the only row, ID 1, whose MA columns take the threshold defaults; Compare reads
            // thresholds from row 0.
            Calculate(Min);
            // Stored only; the constructor does not subscribe to the provider's events.
            m_objProvider = f_objIndicatorFactory;
        }

        public void calculate()
        {
            try
            {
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
            // IDs count up from 1; EndValue and the other columns keep their defaults.
            DataRow l_objNewRow = m_objData.NewRow();
            l_objNewRow["StartValue"] = f_nMAParameter;
            l_objNewRow["ID"] = m_nID;
            m_objData.Rows.Add(l_objNewRow);
            m_nID++;
        }

        private void Factory_Notify(CandleData f_objCandleData)
        {

            lock (m_objLock)
            {
                // Picks the candle field named by InputParameter, falling back to the closing
                // price, and queues it under the lock.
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

        #region _COMPARE
        /// <summary>
        /// This function will compare two moving averages and select conditions FOR OVERSOLD
        /// </summary>
        /// <param name="f_objCondition">object type</param>
        internal static void Compare(object f_objCondition)
        {
            try
            {
                // An argument that is not a ConditionResult throws InvalidCastException here,
                // which the catch below logs.
                ConditionResult l_objResult = (ConditionResult)f_objCondition;
                int l_nParam; //Holds parameter value
                double l_nIterativeParamValue;
                double l_nParamValue;
                // The direction flags start afresh for each series and threshold, so no state left by one
                // series carries into the next.
                bool l_bIsGreater = false, l_bIsLesser = false;
                #region Iteration
                // Every column after EndValue in Comaparer2 is a threshold, read from row 0 only;
                // a table with no rows throws, and the error is logged.
                for (int l_nParamRow = l_objResult.Comaparer2.Columns.IndexOf("EndValue") + 1; l_nParamRow < l_objResult.Comaparer2.Columns.Count; l_nParamRow++)
                {
                    l_nIterativeParamValue = Convert.ToDouble(l_objResult.Comaparer2.Rows[0][l_nParamRow]);
                    // Restarted for each threshold and advanced by Indicators[0].Step for each
                    // series column. It labels each column's period correctly only if Comaparer1's
                    // columns run upward from Min in that step.
                    l_nParam = l_objResult.Indicators[0].Min;
                    #region InnerIteration
                    for (int l_nParamCount = l_objResult.Comaparer1.Columns.IndexOf("EndValue") + 1; l_nParamCount < l_objResult.Comaparer1.Columns.Count; l_nParamCount++)
                    {
                        List<int> l_objStampedPoints = new List<int>();
                        l_bIsGreater = false;
                        l_bIsLesser = false;
                        // Walks the rows from last to first; DBNull cells are skipped and leave
                        // the flags as they were.
                        for (int l_nCounter = l_objResult.Comaparer1.Rows.Count - 1; l_nCounter >= 0; l_nCounter--)
                        {
                            if (!Convert.IsDBNull(l_objResult.Comaparer1.Rows[l_nCounter][l_nParamCount]))
                            {
                                l_nParamValue = Convert.ToDouble(l_objResult.Comaparer1.Rows[l_nCounter][l_nParamCount]);
                                // A value equal to the threshold counts as below. A move from
                                // below to above stamps the row for EXITING, and a move from above
                                // to below stamps it for ENTERING, both in this backward scan
                                // order. A crossing clears its flag without setting the opposite
                                // one, so the next crossing needs another value on the new side
                                // first. With threshold 20 and scan order 5, 25, 30, 15, the 25 is
                                // stamped for EXITING, and the 15 for ENTERING because the 30 set
                                // the above flag.
                                if (l_nParamValue > l_nIterativeParamValue)
                                {
                                    if (l_bIsLesser)
                                    {
                                        l_bIsLesser = false;
                                        if (l_objResult.ConditionType == ConditionType.EXITING)
                                            l_objStampedPoints.Add(Convert.ToInt32(l_objResult.Comaparer1.Rows[l_nCounter]["ID"]));
                                    }
                                    else
                                        l_bIsGreater = true;
                                }
                                else
                                {
                                    if (l_bIsGreater)
                                    {
                                        l_bIsGreater = false;
                                        if (l_objResult.ConditionType == ConditionType.ENTERING)
                                            l_objStampedPoints.Add(Convert.ToInt32(l_objResult.Comaparer1.Rows[l_nCounter]["ID"]));
                                    }
                                    else
                                        l_bIsLesser = true;
                                }
                            }
                        }
                        if (l_objStampedPoints.Count > 0)
                        {
                            // Keyed as period-threshold, e.g. "10-20". Only non-empty lists are
                            // added, and a repeated key throws ArgumentException, which ends the
                            // whole comparison.
                            l_objResult.Points.Add(l_nParam.ToString() + "-" + l_nIterativeParamValue.ToString(), l_objStampedPoints);
                        }
                        l_nParam += l_objResult.Indicators[0].Step;
                    }// INNER ITERATION ENDS HERE
                    #endregion
                }//OUTER ITERATION ENDS HERE
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so Points may hold only the pairs found before
                // the failure.
                TickerPlant_Common.CErrorLog.WriteLog("StrategyOptimizer", "Oversold:- Compare(object l_objCondition)", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace + "", 47);
            }
        }
        #endregion
    }
}
