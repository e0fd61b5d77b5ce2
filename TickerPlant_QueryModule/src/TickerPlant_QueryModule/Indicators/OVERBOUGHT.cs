/*
 * Holds a set of overbought levels as a one-row table and tests another table's series against
 * each level. The constructor lays out the levels as columns after "EndValue", from Min to Max in
 * Step increments, and adds one row whose column defaults carry the level values. Compare takes a
 * ConditionResult, reads each level from row 0 of Comaparer2 and scans every series column of
 * Comaparer1 for matching rows. The matched IDs are stored in Points under an "MA-level" key.
 * Factory_Notify is a separate path that queues one candle field per call under a lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace TickerPlant_QueryModule.Indicators
{
    class OVERBOUGHT : Iindicator
    {
        //Parameters
        private int m_nMin = 0;
        private int m_nMax = 0;
        private int m_nStep = 0;

        //Variables
        private string m_strIndicatorKey;
        private InputType m_objInputType;
        private Thread m_nCalculationThread;
        /// <summary>
        /// Filled only by Factory_Notify, and always under m_objLock.
        /// </summary>
        private Queue<double> m_objDataQueue = new Queue<double>();
        List<double> m_objMA7;
        IProvider m_objProvider;

        //Structure
        private DataTable m_objData = new DataTable();

        //Flags
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;

        //Object
        public AutoResetEvent m_objAuto = new AutoResetEvent(true);
        private object m_objLock = new object();
        
        //data
        private double m_nDataVal = 0;
        /// <summary>
        /// The next row ID; Calculate uses it and then increments it, so the first row gets 1.
        /// </summary>
        int m_nID = 1;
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
                // Renames the table too, so the table's name always follows the key.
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
            get
            {
                return m_objAuto;
            }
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

        public OVERBOUGHT()
        {
        }
        public OVERBOUGHT(int f_nMin, int f_nMax, IProvider f_objIndicatorFactory, int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            m_objMA7 = new List<double>(Min);
            m_objData.Columns.Add("ID", typeof(int));
            m_objData.Columns.Add("StartValue", typeof(double));
            m_objData.Columns.Add("EndValue", typeof(double));
            // This first level column defaults to Min, so any new row carries the lowest level
            // without setting it.
            m_objData.Columns.Add("MA", typeof(double)).DefaultValue = Min;

            // The true argument makes ID the primary key, so two rows with the same ID are
            // rejected.
            UniqueConstraint uc = new UniqueConstraint(m_objData.Columns["ID"], true);
            m_objData.Constraints.Add(uc);

            // Adds one more level column per step above Min, each defaulting to its own level.
            // With Min 70, Max 80 and Step 5 this gives MA75 and MA80, alongside MA at 70. If Min
            // + Step is above Max, only MA exists.
            for (int i = Min + f_nStep; i <= Max; i += f_nStep)
            {
                m_objData.Columns.Add("MA" + i).DefaultValue = i;
            }
            // Adds the single row, ID 1 with StartValue Min. Its level columns are left unset, so
            // they take the defaults above, which is the layout Compare reads from row 0.
            Calculate(Min);
            m_objProvider = f_objIndicatorFactory;
        }

        public void calculate()
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void Calculate(double f_nMAParameter)
        {
            DataRow row = m_objData.NewRow();
            row["StartValue"] = f_nMAParameter;
            row["ID"] = m_nID;
            m_objData.Rows.Add(row);
            m_nID = m_nID + 1;
        }

        void Factory_Notify(CandleData f_objCandleData)
        {
            lock (m_objLock)
            {
                #region For Switch_Input_Type
                // Any input type not listed falls back to the closing price.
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
                #endregion
                // The value is read and queued inside the same lock, so a concurrent call cannot
                // overwrite m_nDataVal before it is enqueued.
                m_objDataQueue.Enqueue(m_nDataVal);
            }
        }

        internal static void Compare(object f_objCondition)
        {
            try
            {
                ConditionResult condition = (ConditionResult)f_objCondition;
                // Each Comaparer1 column is labelled with a parameter value. It starts at the
                // first indicator's Min and grows by its Step per column, and it is reset for
                // every level.
                int optimizaionMA = condition.Indicators[0].Min;
                double level = 0.0, value = 0;
                // The crossing state of one series at one level; it starts afresh for each series, so the first
                // row of a column is judged on its own and not by the state the previous column left.
                bool entering = false, exiting = false;
                // Only columns after "EndValue" are treated as levels or series. If a table has no
                // "EndValue", IndexOf gives -1 and the scan starts at column 0.
                for (int columnCMP = condition.Comaparer2.Columns.IndexOf("EndValue") + 1; columnCMP < condition.Comaparer2.Columns.Count; columnCMP++)
                {
                    level = Convert.ToDouble(condition.Comaparer2.Rows[0][columnCMP]);
                    optimizaionMA = condition.Indicators[0].Min;
                    for (int column = condition.Comaparer1.Columns.IndexOf("EndValue") + 1; column < condition.Comaparer1.Columns.Count; column++)
                    {
                        List<int> indexes = new List<int>();
                        // Both flags start false for each series, so the first non-null row is
                        // judged only by which side of the level it lies on.
                        entering = false;
                        exiting = false;
                        // Rows are walked from the last to the first, so "previous" state here
                        // means the row with the next higher index. DBNull cells are skipped and
                        // leave the state unchanged.
                        for (int index = condition.Comaparer1.Rows.Count - 1; index >= 0; index--)
                        {
                            if (!Convert.IsDBNull(condition.Comaparer1.Rows[index][column]))
                            {
                                value = Convert.ToDouble(condition.Comaparer1.Rows[index][column]);
                                // A value equal to the level takes the else branch, so it counts
                                // as below.
                                if (value > level)
                                {
                                    // ENTERING records only a switch to above after a row at or
                                    // below the level. ABOVE records every row above the level,
                                    // whether or not it switched.
                                    if (exiting)
                                    {
                                        exiting = false;
                                        entering = true;
                                        if (condition.ConditionType == ConditionType.ENTERING || condition.ConditionType == ConditionType.ABOVE)
                                            indexes.Add(Convert.ToInt32(condition.Comaparer1.Rows[index]["ID"]));
                                    }
                                    else
                                    {
                                        entering = true;
                                        if (condition.ConditionType == ConditionType.ABOVE)
                                            indexes.Add(Convert.ToInt32(condition.Comaparer1.Rows[index]["ID"]));
                                    }
                                }
                                else
                                {
                                    // The mirror case: EXITING records only a switch from above to
                                    // at-or-below, while BELOW records every row at or below the
                                    // level.
                                    if (entering)
                                    {
                                        entering = false;
                                        exiting = true;
                                        if (condition.ConditionType == ConditionType.EXITING || condition.ConditionType == ConditionType.BELOW)
                                            indexes.Add(Convert.ToInt32(condition.Comaparer1.Rows[index]["ID"]));
                                    }
                                    else
                                    {
                                        exiting = true;
                                        if (condition.ConditionType == ConditionType.BELOW)
                                            indexes.Add(Convert.ToInt32(condition.Comaparer1.Rows[index]["ID"]));
                                    }
                                }
                            }
                        }
                        if (indexes.Count > 0)
                        {
                            // The key joins the column's parameter and the level, for example
                            // "10-70" for Min 10 at level 70 and then "15-70" for the next column
                            // with Step 5. Series with no matches add no entry.
                            condition.Points.Add(optimizaionMA.ToString() + "-" + level.ToString(), indexes);
                        }
                        optimizaionMA += condition.Indicators[0].Step;
                    }
                }
            }
            catch (Exception exp)
            {
                // One exception ends the whole scan. Entries already added to Points stay, and the
                // remaining level and series pairs are not tested.
                TickerPlant_Common.CErrorLog.WriteLog("StrategyOptimizer", "Overbought:- Compare(object l_objCondition)", "Message :- " + exp.Message + " Stacktrace :- " + exp.StackTrace, (short)47);
            }
        }
    }
}
