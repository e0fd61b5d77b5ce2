using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriroDor
{
    /// <summary>
    /// The terminal's end of the WM_COPYDATA link to the Excel add-in (the add-in's end is NorbeRa.CopyData).
    /// The main window assigns its handle to it, opens the channel "MyDataStream", hears the add-in's requests
    /// through DataReceived and answers through Channels[name].Send. A request arrives as "handle~request": the
    /// handle is the add-in window that asked. Within one process the channel delivers straight to the
    /// CopyData window that owns the target handle; what the main window sends to its own handle (the DDE
    /// links' data) goes to its Excel consumer thread through the shared queue. WM_COPYDATA between
    /// processes does not exist under Mono.
    /// </summary>
    public class CopyData : NativeWindow, IDisposable
    {
        private const int WM_COPYDATA = 0x4A;

        // every CopyData window with a handle, by handle: the in-process delivery of Send
        private static readonly Dictionary<IntPtr, CopyData> s_objOpenWindows = new Dictionary<IntPtr, CopyData>();

        private DataReceivedEventHandler m_objDataReceived;
        private readonly CopyDataChannels m_objChannels;
        private readonly Queue<COPYDATASTRUCT> m_queueDepository;
        private readonly SyncEvents m_objSyncEvents;
        private bool m_bDisposed;

        public event DataReceivedEventHandler DataReceived
        {
            add { lock (this) { m_objDataReceived += value; } }
            remove { lock (this) { m_objDataReceived -= value; } }
        }

        /// <summary>
        /// f_queueDepository and f_objSyncEvents are the queue and events that the main window shares with its
        /// Excel consumer thread; they are kept here for it.
        /// </summary>
        public CopyData(Queue<COPYDATASTRUCT> f_queueDepository, SyncEvents f_objSyncEvents)
        {
            m_queueDepository = f_queueDepository;
            m_objSyncEvents = f_objSyncEvents;
            m_objChannels = new CopyDataChannels(this);
        }

        public CopyDataChannels Channels
        {
            get { return m_objChannels; }
        }

        public Queue<COPYDATASTRUCT> Depository
        {
            get { return m_queueDepository; }
        }

        public SyncEvents SyncEvents
        {
            get { return m_objSyncEvents; }
        }

        protected override void OnHandleChange()
        {
            lock (s_objOpenWindows)
            {
                foreach (KeyValuePair<IntPtr, CopyData> l_objPair in new List<KeyValuePair<IntPtr, CopyData>>(s_objOpenWindows))
                {
                    if (l_objPair.Value == this)
                        s_objOpenWindows.Remove(l_objPair.Key);
                }
                if (Handle != IntPtr.Zero)
                    s_objOpenWindows[Handle] = this;
            }
            base.OnHandleChange();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA && m.LParam != IntPtr.Zero)
            {
                COPYDATASTRUCT l_objCopyData = new COPYDATASTRUCT();
                l_objCopyData.cbData = Marshal.ReadInt32(m.LParam, Marshal.OffsetOf(typeof(COPYDATASTRUCT), "cbData").ToInt32());
                l_objCopyData.lpData = Marshal.ReadIntPtr(m.LParam, Marshal.OffsetOf(typeof(COPYDATASTRUCT), "lpData").ToInt32());
                if (l_objCopyData.cbData > 0)
                {
                    byte[] l_btData = new byte[l_objCopyData.cbData];
                    Marshal.Copy(l_objCopyData.lpData, l_btData, 0, l_objCopyData.cbData);
                    OnDataReceived(new DataReceivedEventArgs("MyDataStream", Encoding.ASCII.GetString(l_btData), DateTime.Now));
                }
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        internal void OnDataReceived(DataReceivedEventArgs f_objArgs)
        {
            DataReceivedEventHandler l_objHandler = m_objDataReceived;
            if (l_objHandler != null)
                l_objHandler(this, f_objArgs);
        }

        internal static CopyData FindWindow(IntPtr f_ptrHandle)
        {
            lock (s_objOpenWindows)
            {
                CopyData l_objWindow;
                return s_objOpenWindows.TryGetValue(f_ptrHandle, out l_objWindow) ? l_objWindow : null;
            }
        }

        internal static List<CopyData> OpenWindows()
        {
            lock (s_objOpenWindows)
            {
                return new List<CopyData>(s_objOpenWindows.Values);
            }
        }

        public void Dispose()
        {
            if (m_bDisposed)
                return;
            m_bDisposed = true;
            lock (s_objOpenWindows)
            {
                if (Handle != IntPtr.Zero && FindWindow(Handle) == this)
                    s_objOpenWindows.Remove(Handle);
            }
            m_objChannels.Clear();
            if (Handle != IntPtr.Zero)
                ReleaseHandle();
        }
    }

    /// <summary>The channels that a CopyData window has opened, by name.</summary>
    public class CopyDataChannels : DictionaryBase
    {
        private readonly CopyData m_objOwner;

        internal CopyDataChannels(CopyData f_objOwner)
        {
            m_objOwner = f_objOwner;
        }

        public CopyDataChannel this[string f_strChannelName]
        {
            get { return (CopyDataChannel)Dictionary[f_strChannelName]; }
        }

        public void Add(string f_strChannelName)
        {
            if (!Dictionary.Contains(f_strChannelName))
                Dictionary.Add(f_strChannelName, new CopyDataChannel(m_objOwner, f_strChannelName));
        }

        public void Remove(string f_strChannelName)
        {
            Dictionary.Remove(f_strChannelName);
        }

        public bool Contains(string f_strChannelName)
        {
            return Dictionary.Contains(f_strChannelName);
        }
    }

    /// <summary>One named channel of a CopyData window.</summary>
    public class CopyDataChannel
    {
        private readonly CopyData m_objOwner;
        private readonly string m_strChannelName;

        /// <summary>The add-in window that the last request asking for off-line data came from.</summary>
        public IntPtr m_nCurrentWindowForOffLine;

        internal CopyDataChannel(CopyData f_objOwner, string f_strChannelName)
        {
            m_objOwner = f_objOwner;
            m_strChannelName = f_strChannelName;
        }

        public string ChannelName
        {
            get { return m_strChannelName; }
        }

        /// <summary>
        /// A request reads "handle~request": returns the handle of the window that sent it and leaves the request
        /// alone in f_strRequest. A request without a handle is left as it is and gives IntPtr.Zero.
        /// </summary>
        public IntPtr GetWindowHandleFromAddRequest(ref string f_strRequest)
        {
            if (f_strRequest == null)
                return IntPtr.Zero;
            int l_nIndex = f_strRequest.IndexOf('~');
            long l_lHandle;
            if (l_nIndex <= 0 || !long.TryParse(f_strRequest.Substring(0, l_nIndex), out l_lHandle))
                return IntPtr.Zero;
            f_strRequest = f_strRequest.Substring(l_nIndex + 1);
            return new IntPtr(l_lHandle);
        }

        /// <summary>
        /// Sends the text to the windows named by f_objTargets (one IntPtr, or a list of them); null sends it to
        /// every other window. Returns how many windows received it.
        /// </summary>
        public int Send(string f_strData, object f_objTargets)
        {
            List<CopyData> l_lstTargets = new List<CopyData>();
            if (f_objTargets == null)
            {
                l_lstTargets = CopyData.OpenWindows();
                l_lstTargets.Remove(m_objOwner);
            }
            else if (f_objTargets is IntPtr)
            {
                AddTarget(l_lstTargets, (IntPtr)f_objTargets);
            }
            else if (f_objTargets is IEnumerable)
            {
                foreach (object l_objTarget in (IEnumerable)f_objTargets)
                {
                    if (l_objTarget is IntPtr)
                        AddTarget(l_lstTargets, (IntPtr)l_objTarget);
                }
            }
            int l_nSent = 0;
            foreach (CopyData l_objTarget in l_lstTargets)
            {
                if (l_objTarget == m_objOwner && null != m_objOwner.Depository && null != m_objOwner.SyncEvents)
                {
                    // the main window's own handle: the DDE links' requests are recorded under it (OnRequestToExcelAppInterface),
                    // so their data goes to the Excel consumer thread, which hands it to the DDE server
                    QueueForConsumer(f_strData ?? "");
                }
                else
                {
                    l_objTarget.OnDataReceived(new DataReceivedEventArgs(m_strChannelName, f_strData ?? "", DateTime.Now));
                }
                l_nSent++;
            }
            return l_nSent;
        }

        /// <summary>
        /// Queues the text for the consumer thread (Consumer.ThreadRun) as a COPYDATASTRUCT: ASCII bytes in a block from
        /// Marshal.AllocHGlobal (the consumer frees it once read), from and to the owner's window; then wakes the thread.
        /// </summary>
        private void QueueForConsumer(string f_strData)
        {
            byte[] l_btData = Encoding.ASCII.GetBytes(f_strData);
            COPYDATASTRUCT l_objCopyData = new COPYDATASTRUCT();
            l_objCopyData.cbData = l_btData.Length;
            l_objCopyData.lpData = Marshal.AllocHGlobal(Math.Max(l_btData.Length, 1));
            Marshal.Copy(l_btData, 0, l_objCopyData.lpData, l_btData.Length);
            l_objCopyData.l_nDestinationWindowHandle = m_objOwner.Handle;
            l_objCopyData.l_nSourceWindowHandle = unchecked((int)m_objOwner.Handle.ToInt64());
            lock (((ICollection)m_objOwner.Depository).SyncRoot)
            {
                m_objOwner.Depository.Enqueue(l_objCopyData);
            }
            m_objOwner.SyncEvents.NewItemEvent.Set();
        }

        private static void AddTarget(List<CopyData> f_lstTargets, IntPtr f_ptrHandle)
        {
            CopyData l_objWindow = CopyData.FindWindow(f_ptrHandle);
            if (l_objWindow != null && !f_lstTargets.Contains(l_objWindow))
                f_lstTargets.Add(l_objWindow);
        }
    }

    /// <summary>What a CopyData window received: the channel, the data and when it was sent and received.</summary>
    public class DataReceivedEventArgs : EventArgs
    {
        private readonly string m_strChannelName;
        private readonly object m_objData;
        private readonly DateTime m_dtSent;
        private readonly DateTime m_dtReceived;

        public DataReceivedEventArgs(string f_strChannelName, object f_objData, DateTime f_dtSent)
        {
            m_strChannelName = f_strChannelName;
            m_objData = f_objData;
            m_dtSent = f_dtSent;
            m_dtReceived = DateTime.Now;
        }

        public string ChannelName { get { return m_strChannelName; } }
        public object Data { get { return m_objData; } }
        public DateTime Sent { get { return m_dtSent; } }
        public DateTime Received { get { return m_dtReceived; } }
    }

    /// <summary>
    /// The events that the Excel pump and its consumer thread share: a new item was queued, the thread is to end.
    /// </summary>
    public class SyncEvents
    {
        private readonly EventWaitHandle m_objNewItemEvent = new AutoResetEvent(false);
        private readonly EventWaitHandle m_objExitThreadEvent = new ManualResetEvent(false);

        public EventWaitHandle NewItemEvent { get { return m_objNewItemEvent; } }
        public EventWaitHandle ExitThreadEvent { get { return m_objExitThreadEvent; } }

        /// <summary>Both events, the new-item event first, for WaitHandle.WaitAny.</summary>
        public WaitHandle[] EventArray
        {
            get { return new WaitHandle[] { m_objNewItemEvent, m_objExitThreadEvent }; }
        }
    }
}
