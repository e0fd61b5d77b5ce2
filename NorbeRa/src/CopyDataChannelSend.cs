using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace NorbeRa
{
    /// <summary>
    /// One named channel ("MyDataStream") of a CopyData window: every window that opens a channel of the same name
    /// hears what the others Send on it, as a WM_COPYDATA message carrying the text in ASCII (the form
    /// CopyData.WndProc reads). The windows are those of this process: Mono has no messages across processes.
    /// </summary>
    public class CopyDataChannel : IDisposable
    {
        private const int WM_COPYDATA = 0x4A;

        // channel name -> the windows that have it open
        private static readonly Dictionary<string, List<NativeWindow>> m_objOpenChannels = new Dictionary<string, List<NativeWindow>>();

        private static readonly MethodInfo m_objWndProc = typeof(NativeWindow).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        private NativeWindow m_objOwner;
        private readonly string m_strChannelName;

        internal CopyDataChannel(NativeWindow owner, string channelName)
        {
            m_objOwner = owner;
            m_strChannelName = channelName;
            lock (m_objOpenChannels)
            {
                List<NativeWindow> l_lstWindows;
                if (!m_objOpenChannels.TryGetValue(channelName, out l_lstWindows))
                {
                    l_lstWindows = new List<NativeWindow>();
                    m_objOpenChannels.Add(channelName, l_lstWindows);
                }
                l_lstWindows.Add(owner);
            }
        }

        public string ChannelName
        {
            get { return m_strChannelName; }
        }

        /// <summary>
        /// Sends the text to every other window with this channel open; returns how many received it.
        /// </summary>
        public int Send(string f_strData)
        {
            if (m_objOwner == null)
                return 0;

            List<NativeWindow> l_lstTargets;
            lock (m_objOpenChannels)
            {
                List<NativeWindow> l_lstWindows;
                if (!m_objOpenChannels.TryGetValue(m_strChannelName, out l_lstWindows))
                    return 0;
                l_lstTargets = new List<NativeWindow>(l_lstWindows);
            }

            byte[] l_byteData = Encoding.ASCII.GetBytes(f_strData ?? "");
            int l_nSent = 0;
            foreach (NativeWindow l_objTarget in l_lstTargets)
            {
                if (l_objTarget == m_objOwner || l_objTarget.Handle == IntPtr.Zero)
                    continue;

                IntPtr l_ptrData = Marshal.AllocHGlobal(l_byteData.Length);
                IntPtr l_ptrStruct = IntPtr.Zero;
                try
                {
                    Marshal.Copy(l_byteData, 0, l_ptrData, l_byteData.Length);
                    CopyData.COPYDATASTRUCT l_objCopyData = new CopyData.COPYDATASTRUCT();
                    l_objCopyData.cbData = l_byteData.Length;
                    l_objCopyData.lpData = l_ptrData;
                    l_objCopyData.l_nDestinationWindowHandle = l_objTarget.Handle;
                    l_objCopyData.l_nSourceWindowHandle = m_objOwner.Handle.ToInt32();
                    l_ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CopyData.COPYDATASTRUCT)));
                    Marshal.StructureToPtr(l_objCopyData, l_ptrStruct, false);

                    // What SendMessage does: the target's window procedure handles the message before Send goes on.
                    Message l_objMessage = Message.Create(l_objTarget.Handle, WM_COPYDATA, m_objOwner.Handle, l_ptrStruct);
                    m_objWndProc.Invoke(l_objTarget, new object[] { l_objMessage });
                    l_nSent++;
                }
                finally
                {
                    if (l_ptrStruct != IntPtr.Zero)
                        Marshal.FreeHGlobal(l_ptrStruct);
                    Marshal.FreeHGlobal(l_ptrData);
                }
            }
            return l_nSent;
        }

        // The owner's handle was recreated or destroyed: the channel stays with the owner, whose Handle is read at
        // each Send.
        public void OnHandleChange()
        {
        }

        // Closes the channel: the window hears nothing more on it.
        public void Dispose()
        {
            if (m_objOwner == null)
                return;
            lock (m_objOpenChannels)
            {
                List<NativeWindow> l_lstWindows;
                if (m_objOpenChannels.TryGetValue(m_strChannelName, out l_lstWindows))
                    l_lstWindows.Remove(m_objOwner);
            }
            m_objOwner = null;
        }
    }
}
