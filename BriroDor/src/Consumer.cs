using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriroDor
{
    /// <summary>
    /// The Excel consumer thread: the main window's pump (CopyData) and this thread share one queue of
    /// COPYDATASTRUCT blocks and its SyncEvents. ThreadRun waits for NewItemEvent, takes every queued block and reads
    /// its text (cbData ASCII bytes at lpData, a block from Marshal.AllocHGlobal, freed here once read); given the main
    /// window (the DDE utility is on), it hands each text to the DDE server through m_objSendToDDEServer as a
    /// DataReceivedEventArgs on the "MyDataStream" channel. ExitThreadEvent ends the thread.
    /// </summary>
    public class Consumer
    {
        private readonly Queue<COPYDATASTRUCT> m_queueDepository;
        private readonly SyncEvents m_objSyncEvents;
        private readonly Form m_objMDITerminalApp;

        /// <summary>Raised on the consumer thread with each text taken from the queue, when the DDE utility is on.</summary>
        public event DDEDataRecieveFromExcelApp m_objSendToDDEServer;

        public Consumer(Queue<COPYDATASTRUCT> f_queueDepository, SyncEvents f_objSyncEvents)
            : this(f_queueDepository, f_objSyncEvents, null)
        {
        }

        public Consumer(Queue<COPYDATASTRUCT> f_queueDepository, SyncEvents f_objSyncEvents, Form f_objMDITerminalApp)
        {
            m_queueDepository = f_queueDepository;
            m_objSyncEvents = f_objSyncEvents;
            m_objMDITerminalApp = f_objMDITerminalApp;
        }

        public void ThreadRun()
        {
            // WaitAny returns 1 for ExitThreadEvent, the second of EventArray
            while (WaitHandle.WaitAny(m_objSyncEvents.EventArray) != 1)
            {
                while (true)
                {
                    COPYDATASTRUCT l_objCopyData;
                    lock (((System.Collections.ICollection)m_queueDepository).SyncRoot)
                    {
                        if (m_queueDepository.Count == 0)
                            break;
                        l_objCopyData = m_queueDepository.Dequeue();
                    }
                    string l_strData = ReadAndFree(l_objCopyData);
                    DDEDataRecieveFromExcelApp l_objHandler = m_objSendToDDEServer;
                    if (m_objMDITerminalApp != null && l_objHandler != null && l_strData != null)
                        l_objHandler(this, new DataReceivedEventArgs("MyDataStream", l_strData, DateTime.Now));
                }
            }
        }

        private static string ReadAndFree(COPYDATASTRUCT f_objCopyData)
        {
            if (f_objCopyData.lpData == IntPtr.Zero)
                return null;
            try
            {
                byte[] l_btData = new byte[f_objCopyData.cbData];
                Marshal.Copy(f_objCopyData.lpData, l_btData, 0, f_objCopyData.cbData);
                return Encoding.ASCII.GetString(l_btData);
            }
            finally
            {
                Marshal.FreeHGlobal(f_objCopyData.lpData);
            }
        }
    }
}
