/*
 * A single shared object that receives data objects and passes them on to subscribers of
 * DataReceived, each wrapped in a ChartDataEventArgs. Callers obtain the one instance through
 * GetInstance and subscribe to DataReceived. Data is pushed in with WndDataReceived, and every
 * handler runs synchronously on the pushing thread.
 */
using System;
using TickerPlant_Common;

namespace VelviNor
{
    /// <summary>
    /// communication with sending data to client applet
    /// </summary>
    public class CChartAppletComm
    {
        #region "Public Constant"

        public const string TERMINAL_FILE_CHART_APP_IPC =
               "CChartAppletComm.cs";

       #endregion

        #region "Delegates"

        /// <summary>
        /// Handlers receive only the event args, with no sender argument.
        /// </summary>
        public delegate void ChartDataReceivedEventHandler(ChartDataEventArgs e);

        #endregion "Delegates"

        #region "Public Events"

        public event ChartDataReceivedEventHandler DataReceived;

        #endregion "Public Events"

        #region "Singleton"

        /// <summary>
        /// Define these variable with static so that they are created when class is initialised
        /// </summary>
        private static object m_objLock = new object();
        private static CChartAppletComm m_objChartApppletComm;
        /// <summary>
        /// This is a property, so callers read GetInstance without parentheses; it creates the
        /// instance lazily on first read.
        /// </summary>
        public static CChartAppletComm GetInstance
        {
            get
            {
                if (m_objChartApppletComm == null)
                {
                    //Lock the thread
                    lock (m_objLock)
                    {
                        // The second check stops two threads that both passed the outer check from
                        // each creating an instance.
                        if (m_objChartApppletComm == null)
                        {
                            m_objChartApppletComm = new CChartAppletComm();
                        }
                    }
                }
                return m_objChartApppletComm;
            }
        }

        #endregion "Singleton"

        #region "Functions"

        /// <summary>
        /// Returns only after every subscribed handler has finished.
        /// </summary>
        public void WndDataReceived(Object f_objData)
        {
            OnDataReceived(new ChartDataEventArgs(f_objData));
        }

        #endregion "Functions"

        #region "Event Trigger"

        protected void OnDataReceived(ChartDataEventArgs e)
        {
            // With no subscribers the call does nothing.
            if (DataReceived != null)
            {
                DataReceived(e);
            }
        }

        #endregion
    }

}
