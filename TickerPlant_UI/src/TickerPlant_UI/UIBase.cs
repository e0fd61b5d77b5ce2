using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Remoting.Messaging;

namespace TickerPlant_UI
{    
    /// <summary>
    /// Delegate declarations
    /// </summary>
    // ExecuteFunctionAsync and CrossThreadDeleGate: declared once, in InfoFeedHelper.cs (this file repeated them)
    
    /// <summary>
    /// Base class of all the link request classes when Asynchronous base UI impletation
    /// </summary>
    
    public abstract partial class frmUIBaseAsync : frmUIBase
    {
        #region Local variables
        /// <summary>
        /// To hold reference of delegate with BeforeProcessFunctionAsync method
        /// </summary>
        private ExecuteFunctionAsync m_DeleGateExecuteFunctionAsync;
        /// <summary>
        /// To hold reference of delegate with BeforeCallBackOnMainThread method
        /// </summary>
        private CrossThreadDeleGate m_DelegateSetCrossThreadCommunication;
        /// <summary>
        /// For synchronization
        /// </summary>
        private object m_nLockVar = new object();
        /// <summary>
        /// For synchronization
        /// </summary>
        ManualResetEvent m_MREWndHandleSync = new ManualResetEvent(true);
        /// <summary>
        /// When any timeout happen or not
        /// </summary>
        private bool m_bIsTimeOut;
        /// <summary>
        /// When UI is opened from dash board or not
        /// </summary>
        public bool m_bIsFromDashBoard;
        /// <summary>
        /// To determine for first time
        /// </summary>
        private bool m_bFirstTime = true;
        /// <summary>
        /// Keeps track the retry attempt done
        /// </summary>
        private int l_nCnt; // Keeps track of retry attempt done
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public frmUIBaseAsync()
        {
            try
            {
                this.InitializeComponent();

                // Both delegates are built once here and reused on every load, so
                // StartAsyncProcess always runs BeforeProcessFunctionAsync through the same
                // instance.
                m_DeleGateExecuteFunctionAsync = new ExecuteFunctionAsync(this.BeforeProcessFunctionAsync);
                m_DelegateSetCrossThreadCommunication = new CrossThreadDeleGate(this.BeforeCallBackOnMainThread);
               
                m_bFirstTime = true;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("UIBASEAsync", "frmUIBaseAsync()", "Exception : " + 
                    ex.Message + "  Thrd Id " + Thread.CurrentThread.GetHashCode(), 1);
            }
        }
        #endregion

        #region Public methods of the class
        /// <summary>
        ///Method to start the asynchronous process.Should always be called first before ProcessFunctionAsync()
        /// </summary>
        public void StartAsyncProcess()
        {
            // A window that is gone asks nothing: it never gets a handle again, and its request would wait for one on a
            // pool thread for good (its refresh timer ticks on after it is disposed, or is started again by a late reply).
            if (IsDisposed)
            {
                return;
            }
            try
            {
                // Cleared on every attempt; only a failure in BeforeProcessFunctionAsync sets it
                // again, which tells the completion callback to retry.
                m_bIsTimeOut = false;

                int l_nThreadIndex = Thread.CurrentThread.GetHashCode();

                // If handle is not created then and subscribes event for the same.
                if (!this.IsHandleCreated)
                {
                    // The worker thread blocks on this event until the window handle exists,
                    // because Control.BeginInvoke in the callback needs a handle. The event starts
                    // signalled, so when the handle already exists the worker does not wait.
                    m_MREWndHandleSync.Reset();
                    this.HandleCreated += new EventHandler(frmUIBaseAsync_HandleCreated);
                }

                // Only the first load shows the progress panel. Later loads bring it to the front
                // only if it is still visible.
                if (m_bFirstTime)
                {
                    m_PanelFront.Visible = true;
                }

                m_PanelFront.BringToFront();

                // Initiates the execution of asynchronous call based on delegates.
                m_DeleGateExecuteFunctionAsync.BeginInvoke(new AsyncCallback(this.CallbackWhenAsyncCallDone), null);
               
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("UIBASEAsync", "StartAsyncProcess()", "Exception : " + 
                    ex.Message + "  Thrd Id " + Thread.CurrentThread.GetHashCode(), 1);
            }

        }
       
        /// <summary>
        /// Abstract method of the instance of class UIBaseAsync based on which the required processing will be done
        /// </summary>
        public abstract void ProcessFunctionAsync();
        
        /// <summary>
        /// Abstract method of the instance of class UIBaseAsync based on which the controls can be processed  
        /// </summary>
        public abstract void CallBackOnMainThread();
        #endregion

        #region Private methods
        /// <summary>
        /// when the handle is created its called to make the synchronization thing happen
        /// sets the event mreWndHandleSync so that sending of control to the main thread for controle updation happens.
        /// This has to be called as first as user is going to call ProcessFunctionAsync first. Otherwise it would 
        /// raise error if unsynchronized thread is updating UI control
        /// </summary>
        /// <param name="sender"> Event Sender</param>
        /// <param name="e">Event arguments</param>
        private void frmUIBaseAsync_HandleCreated(object sender, EventArgs e)
        {
            m_MREWndHandleSync.Set();
        }
        
        /// <summary>
        /// Callback invoked when the asynchronous call has completed
        /// </summary>
        /// <param name="iar">Result of the asynchronous call</param>
        public void CallbackWhenAsyncCallDone(IAsyncResult iar)
        {
            try
            {
                System.Runtime.Remoting.Messaging.AsyncResult asyncRes = (System.Runtime.Remoting.Messaging.AsyncResult)iar;
                ExecuteFunctionAsync executeDelegate = (ExecuteFunctionAsync)asyncRes.AsyncDelegate;
                // EndInvoke finishes the asynchronous call. Exceptions from ProcessFunctionAsync
                // are already caught in BeforeProcessFunctionAsync, so a failure shows up here
                // only as m_bIsTimeOut.
                executeDelegate.EndInvoke(iar);

                int l_nThreadIndex = Thread.CurrentThread.GetHashCode();

                if (m_bIsTimeOut)
                {
                    // The first load plus up to three retries. After failures 1, 2 and 3 the count
                    // is 1, 2 and 3 and the load starts again; the fourth failure makes it 4,
                    // resets it to 0 and stops without updating the UI.
                    l_nCnt++;
                    
                    if (l_nCnt == 4)
                    {
                        l_nCnt = 0;
                        return;
                    }

                    this.BeginInvoke(new CrossThreadDeleGate(this.StartAsyncProcess));
                }
                else
                {
                    l_nCnt = 0;
                    // Marshals the control update onto the UI thread. Controls must not be touched
                    // from this background thread.
                    this.BeginInvoke(m_DelegateSetCrossThreadCommunication);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("UIBASEAsync", "CallbackWhenAsyncCallDone()", "Exception : " + 
                    ex.Message + "  Thrd Id " + Thread.CurrentThread.GetHashCode(), 1);
            }
        }
        
        /// <summary>
        /// Its method to perform the asynchronous job in a manner that UI is not affected because its time taking process.
        /// But considering the facts as in .NET any UI can be processed only at the main thread
        /// </summary>
        public void BeforeProcessFunctionAsync()
        {
            try
            {
                // Blocks until HandleCreated signals, so the work and the later marshalling do not
                // run before the form has a handle.
                m_MREWndHandleSync.WaitOne();

                int l_nThreadIndex = Thread.CurrentThread.GetHashCode();

                this.ProcessFunctionAsync();
            }
            catch (Exception ex)
            {
                // Any failure in the derived work marks this attempt for retry by the completion
                // callback.
                m_bIsTimeOut = true;
                TickerPlant_Common.CErrorLog.WriteLog("UIBASEAsync", "BeforeProcessFunctionAsync()", "Exception : " + 
                    ex.Message + "  Thrd Id " + Thread.CurrentThread.GetHashCode(), 1);
            }
        }
        
        /// <summary>
        /// Event raised on completion of any delegate method after BeginInvoke.
        /// Here in this method default the method is called that updating the UI of the main thread
        /// </summary>
        public void BeforeCallBackOnMainThread()
        {
            try
            {
                int l_nThreadIndex = Thread.CurrentThread.GetHashCode();

                // The panel goes behind the real controls before the derived class updates them,
                // so the updates are visible.
                m_PanelFront.SendToBack();
                this.CallBackOnMainThread();
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("UIBASEAsync","BeforeCallBackOnMainThread()", "Exception : " + 
                    e.Message + "  Thrd Id " + Thread.CurrentThread.GetHashCode(), 1);
            }

            // Windows opened from the dashboard keep the panel visible. The flag is cleared
            // afterwards, so this applies to one load only.
            if (!m_bIsFromDashBoard)
            {
                m_PanelFront.Visible = false;
            }

            m_bIsFromDashBoard = false;
            // From now on StartAsyncProcess no longer forces the progress panel visible.
            m_bFirstTime = false;
        }
        #endregion

        #region Static variables of the class

        // Static Object for LockVariable
        private static Object m_objLockVar = 1;
        private static Object m_objLimitAsyncFunCall = 1;

        #endregion
    }
}
