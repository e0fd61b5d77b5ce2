using System.ComponentModel;
using System.Threading;

namespace BriroDor
{
    /// <summary>
    /// A BackgroundWorker that can be stopped at once: StopImmediately aborts the thread running DoWork (the
    /// post-login and Excel start-up work, whose DoWork handlers catch the ThreadAbortException), where
    /// CancelAsync only asks the handler to look at CancellationPending.
    /// </summary>
    public class ExtendedBackgrondWorker : BackgroundWorker
    {
        private Thread m_objWorkerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            m_objWorkerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                // stopped by StopImmediately: the worker ends as cancelled
                e.Cancel = true;
                Thread.ResetAbort();
            }
            finally
            {
                m_objWorkerThread = null;
            }
        }

        /// <summary>Aborts the work under way, if any.</summary>
        public void StopImmediately()
        {
            Thread l_objThread = m_objWorkerThread;
            if (l_objThread != null && l_objThread.IsAlive)
            {
                l_objThread.Abort();
            }
        }
    }
}
