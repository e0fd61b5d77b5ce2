using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorbeRa
{
    /// <summary>
    /// Both times are taken on the receiving side, moments apart. Sent comes from
    /// CopyDataObjectData, built just before these arguments.
    /// </summary>
    public class DataReceivedEventArgs 
    {
        /// <summary>
        /// Name of the channel the data was received on.
        /// </summary>
        public string ChannelName
        {
            get
            {
                return channelName;
            }
        }
        private string channelName = "";

        /// <summary>
        /// Data sent from the other application domain.
        /// This may or may not be a string, the receiver must
        /// determine the type sent.
        /// </summary>
        public object Data
        {
            get
            {
                return data;
            }
        }
        private object data;

        /// <summary>
        /// Date the data was put into the channel and sent.
        /// </summary>
        public DateTime Sent
        {
            get
            {
                return sent;
            }
        }
        private DateTime sent;

        /// <summary>
        /// Date the data was received.
        /// </summary>
        public DateTime Received
        {
            get
            {
                return received;
            }
        }
        private DateTime received;

        // constructor requiring channel name, data and date of sending
        internal DataReceivedEventArgs(string channelName, object data, DateTime sent) 
        {
            this.channelName = channelName;
            this.data = data;
            this.sent = sent;
            // Stamped when the window procedure handles the message, not when the sender posted
            // it.
            this.received = DateTime.Now;
        }
    }

    // this is the parent window's collection of DataStreams
    public class CopyDataChannels: DictionaryBase 
    {
        private NativeWindow owner;

        /// <summary>
        /// Hides the DictionaryBase enumerator, so foreach over this collection yields
        /// CopyDataChannel values rather than DictionaryEntry pairs.
        /// </summary>
        public IEnumerator GetEnumerator() { return this.Dictionary.Values.GetEnumerator(); }

        // allows getting the channel by index
        public CopyDataChannel this[int index] 
        {
            get 
            {
                CopyDataChannel channel = null;
                int i=-1;
                foreach(CopyDataChannel c in this.Dictionary.Values) 
                {
                    i++;
                    if(i == index) 
                    {
                            channel = c;
                            break;
                    }
                }
                return channel;
            }
        }

        //   Allows getting the channel by its name.
        public CopyDataChannel this[string channelName] 
        {
            get 
            {
                // Returns null for a name that was never added.
                return (CopyDataChannel) this.Dictionary[channelName];
            }
        }

        //    Adds a communications channel to the collection.
        public void Add(string channelName) 
        {
            // The channel is built before the add, so a duplicate name throws ArgumentException
            // and the new channel is not stored.
            CopyDataChannel channel = new CopyDataChannel(owner, channelName);
            this.Dictionary.Add(channelName, channel);
        }
        
        //    Removes the specified channel from the list of channels.
        public void Remove(string channelName) 
        {
            this.Dictionary.Remove(channelName);
        }

        /// <summary>
        /// Returns true if a channel with channelName exists in the collection.
        /// </summary>
        /// <param name="channelName"></param>
        /// <returns></returns>
        public bool Contains(string channelName) 
        {
            return this.Dictionary.Contains(channelName);
        }

        // called on collection's Clear() method - before clearing
        protected override void OnClear()
        {
            // Runs before the entries are removed, so every channel is disposed while it is still
            // reachable.
            foreach(CopyDataChannel channel in this.Dictionary.Values)
            {
                channel.Dispose();
            }
            base.OnClear();
        }

        // called on collection's Remove() method - before removing an item
        protected override void OnRemoveComplete(object key, object data)
        {
            ((CopyDataChannel)data).Dispose();
            base.OnRemove(key, data);
        }

        // called on parent window's OnHandleChange (recreation) method
        public void OnHandleChange()
        {
            // Forwards a recreated or destroyed parent handle to every channel.
            foreach(CopyDataChannel channel in this.Dictionary.Values)
            {
                channel.OnHandleChange();
            }
        }
        internal CopyDataChannels(NativeWindow owner) 
        {
            this.owner = owner;
        }
    }
    
    // This class is used internally, to wrap the sent data and include some properties,
    // such a channel name and date of sending
    [Serializable]
    class CopyDataObjectData
    {
        public Object Data;
        public DateTime Sent;
        public string Channel;

        public CopyDataObjectData(object data, string channel)
        {
            this.Data = data;
            // Here the data is always the decoded string, which is serializable, so this check
            // does not throw for received messages.
            if (!data.GetType().IsSerializable)
            {
                throw new ArgumentException("Data object must be serializable.", "data");
            }
            this.Channel = channel;
            this.Sent = DateTime.Now;
        }
    }
}
