using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace TickerPlant_QueryModule.Indicators
{
    /// <summary>
    /// Exponential average of an RSI study. Written for the query module from its callers (Factory registers it on the RSI
    /// named in "EMA(RSI_n)", the optimizer and RSI.Compare read m_objIndicators["EMA(RSI-n)"]): the RSI raises one
    /// CandleData per value, data1 carrying its period and l_bIsColumnChanged marking the first value of a period. For
    /// each RSI period one EMA (Min to Max by Step) is built on this provider; when the next period begins the current
    /// EMA is told the feed is complete, so it leaves this provider (EMA.Factory_NotifyCompleted) and averages the
    /// values in the order they came (EMA.calculate: no reverse sort for an EMA_RSI provider).
    /// </summary>
    internal class EMA_RSI : Iindicator, IProvider
    {
        public Dictionary<string, Iindicator> m_objIndicators = new Dictionary<string, Iindicator>();
        private int m_nMin;
        private int m_nMax;
        private int m_nStep;
        private string m_strIndicatorKey;
        private bool m_bIsCompleted = false;
        private bool m_bIsIterative = false;
        private InputType m_objInputType;
        private DataTable m_objData = new DataTable();
        public AutoResetEvent m_objAuto = new AutoResetEvent(false);
        private IProvider m_objProvider;
        private Iindicator m_objCurrentEMA = null;

        public event notifyData Notify;
        public event MethodInvoker NotifyCompleted;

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

        /// <summary>
        /// The EMA of the first RSI period; each period's own table is in m_objIndicators.
        /// </summary>
        public DataTable getData
        {
            get
            {
                foreach (Iindicator l_objIndicator in m_objIndicators.Values)
                    return l_objIndicator.getData;
                return m_objData;
            }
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

        public EMA_RSI(int f_nMin, int f_nMax, IProvider f_objRSIProvider, int f_nStep)
        {
            Min = f_nMin;
            Max = f_nMax;
            Step = f_nStep;
            m_objProvider = f_objRSIProvider;
            f_objRSIProvider.Notify += new notifyData(RSI_Notify);
            f_objRSIProvider.NotifyCompleted += new MethodInvoker(RSI_NotifyCompleted);
        }

        public void calculate()
        {
        }

        private void RSI_Notify(CandleData f_objCandleData)
        {
            string l_strKey = "EMA(RSI-" + f_objCandleData.data1 + ")";
            if (m_objCurrentEMA == null || (f_objCandleData.l_bIsColumnChanged && !m_objIndicators.ContainsKey(l_strKey)))
            {
                if (m_objCurrentEMA != null && NotifyCompleted != null)
                    NotifyCompleted();
                m_objCurrentEMA = new EMA(Min, Max, this, Step)
                {
                    Step = Step,
                    IndicatorKey = l_strKey,
                    IsIterative = IsIterative,
                    InputParameter = InputType.close
                };
                m_objIndicators[l_strKey] = m_objCurrentEMA;
            }
            if (Notify != null)
                Notify(f_objCandleData);
        }

        /// <summary>
        /// The RSI has sent its last value: the last EMA is completed, and this study is done once every EMA is.
        /// </summary>
        private void RSI_NotifyCompleted()
        {
            IsDataFinished = true;
            if (NotifyCompleted != null)
                NotifyCompleted();
            m_objProvider.Notify -= new notifyData(RSI_Notify);
            m_objProvider.NotifyCompleted -= new MethodInvoker(RSI_NotifyCompleted);
            foreach (Iindicator l_objIndicator in m_objIndicators.Values)
                l_objIndicator.ClassHandle.WaitOne();
            m_objAuto.Set();
        }
    }
}
