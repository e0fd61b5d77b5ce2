using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace NorbeRa
{
    public class CopyData : NativeWindow, IDisposable
    {
        private const int WM_COPYDATA = 0x4A;
        private const int WM_DESTROY = 0x0002;

        // defining the copydata structure
        public struct COPYDATASTRUCT {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
           
            //My custom added members
            public IntPtr l_nDestinationWindowHandle;
            public int l_nSourceWindowHandle;
        }

        private DataReceivedEventHandler dataReceived;

        public ExecuteFunctionAsync m_DeleGateExecuteFunctionAsync;

        private CopyDataChannels channels;
        private bool disposed = false;

        public bool m_bServerHasTerminated = false;

        // occurs when data is received from another process
        public event DataReceivedEventHandler DataReceived
        {
            // Synchronized locks on this instance, so adding and removing handlers from different
            // threads do not interleave.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.dataReceived += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.dataReceived -= value;
            }
        }

        // override to process window messages 
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // should we process copydata messages
            if (!this.m_bServerHasTerminated)
            {
                // Once m_bServerHasTerminated is set, WM_COPYDATA and WM_DESTROY are ignored here,
                // but every message still reaches base.WndProc.
                if (m.Msg == WM_COPYDATA) 
                {
                    // receiving WM_COPYDATA from process outside .NET

                    // marshal data from the message to a copydata structure
                    COPYDATASTRUCT copyData = new COPYDATASTRUCT();
                    copyData.dwData = System.Runtime.InteropServices.Marshal.ReadIntPtr(m.LParam, System.Runtime.InteropServices.Marshal.OffsetOf(typeof(COPYDATASTRUCT), "dwData").ToInt32());
                    copyData.cbData = System.Runtime.InteropServices.Marshal.ReadInt32(m.LParam, System.Runtime.InteropServices.Marshal.OffsetOf(typeof(COPYDATASTRUCT), "cbData").ToInt32());
                    copyData.lpData = System.Runtime.InteropServices.Marshal.ReadIntPtr(m.LParam, System.Runtime.InteropServices.Marshal.OffsetOf(typeof(COPYDATASTRUCT), "lpData").ToInt32());

                    // A message with an empty buffer raises no event.
                    if ( copyData.cbData > 0 ) 
                    {
                        // read the data off the structure's buffer
                        byte[] data = new byte[copyData.cbData];
                        System.Runtime.InteropServices.Marshal.Copy(copyData.lpData, data, 0, copyData.cbData);

                        // Bytes above 0x7F decode to '?' under ASCII, so senders must keep the
                        // payload 7-bit.
                        string strData = System.Text.Encoding.ASCII.GetString(data);
                        // Every message is tagged with the channel name "MyDataStream", whatever
                        // the sender meant.
                        CopyDataObjectData deserialized = new CopyDataObjectData(strData, "MyDataStream");

                        // create DataReceivedEventArgs to pass data to raise event
                        DataReceivedEventArgs args = new DataReceivedEventArgs(
                            deserialized.Channel, // name of datastream channel 
                            deserialized.Data, // received data
                            deserialized.Sent); // time when data was sent 
                        
                        // raising an event synchronously
                        this.OnDataReceived(args);

                    }
                }
                else if (m.Msg == WM_DESTROY)
                {
                    // when parent window handle is destroyed 
                    // we are changing and raising the HandleChanged event
                    if (this.channels != null)
                        this.channels.OnHandleChange();
                    // Calls channels and the base method directly instead of the override, so
                    // channels are notified once, not twice.
                    base.OnHandleChange();
                }
            }

            // passing message to the base handler!
            base.WndProc(ref m);
        }

        // raises DataReceived event
        protected void OnDataReceived(DataReceivedEventArgs e) 
        {
            // Any exception is discarded, including the one thrown when no handler is attached, so
            // the window procedure always keeps running.
            try 
            {
                dataReceived(this, e);
            }
            catch (System.Exception)
            {
            }
        }

        // raises HandleChange event
        protected override void OnHandleChange() 
        {
            if (channels != null)
                channels.OnHandleChange();
            base.OnHandleChange();
        }

        // returns list of communication channels
        public CopyDataChannels Channels
        {
            get
            {
                return channels;
            }
        }

        // dispose the object and unregisters all the application domains from 
        // this CopyData object
        public void Dispose()
        {
            // A second call does nothing. Clear disposes every channel before the collection is
            // dropped.
            if(!this.disposed) 
            {
                // dispose the contained channels objects
                this.channels.Clear();
                this.channels = null;

                this.disposed = true;

                GC.SuppressFinalize(this);
            }
        }
        public CopyData() 
        {
            this.channels = new CopyDataChannels(this);
        }

        // destructor
        ~CopyData()
        {
            Dispose();
        }
    }
}
