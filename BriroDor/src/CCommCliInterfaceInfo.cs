using System;
using System.Text;

// The main window names this class both as CCommCliInterfaceInfo and as TickerPlant_Common.CCommCliInterfaceInfo;
// only 046 uses it, so it stands here in the namespace that the qualified form names.
namespace TickerPlant_Common
{
    /// <summary>
    /// State of the link to the communication client (CCommCliDll): the buffers that the send and receive paths
    /// pass to CommCli/GetAppMessage and to the zlib calls, the connection-open, open-pending and login flags
    /// (1 set, 0 clear), and the times of the last send and receive.
    /// </summary>
    public class CCommCliInterfaceInfo
    {
        /// <summary>Value of GetConnectionOpenStatus() while the connection is open.</summary>
        public const int CONNECTION_OPENED = 1;
        /// <summary>
        /// First argument that the control-broadcast senders pass to SendMessageToCommCliInterface (its
        /// application-id parameter, which that method does not read).
        /// </summary>
        public const int CONTROL_BCAST_MSG_PRIORITY = 1;

        /// <summary>Size of each message buffer; the callers reset the lengths to it before each zlib call.</summary>
        public const int MAX_MESSAGE_LEN = 1024000;

        public byte[] m_btInput;
        public StringBuilder m_strOutput;
        public byte[] m_btMessage;
        public int m_nMessageLen;
        public byte[] m_btCompressedMessage;
        public int m_nCompressedMessageLen;
        public byte[] m_btUnCompressedMessage;
        public int m_nUnCompressedMessageLen;

        private int m_nConnectionOpenStatus;
        private int m_nConnectionOpenPendingFlag;
        private int m_nLoginStatus;
        private long m_lLastSendTime;
        private long m_lLastReceiveTime;

        public CCommCliInterfaceInfo()
        {
            m_btInput = new byte[MAX_MESSAGE_LEN];
            m_strOutput = new StringBuilder(512);
            m_btMessage = new byte[MAX_MESSAGE_LEN];
            m_btCompressedMessage = new byte[MAX_MESSAGE_LEN];
            m_btUnCompressedMessage = new byte[MAX_MESSAGE_LEN];
            ResetClientInterfaceInfo();
        }

        public int GetConnectionOpenStatus()
        {
            return m_nConnectionOpenStatus;
        }

        public void SetOpenConnectionStatus()
        {
            m_nConnectionOpenStatus = 1;
        }

        public int GetConnectionOpenPendingStatus()
        {
            return m_nConnectionOpenPendingFlag;
        }

        public void SetConnectionOpenPendingFlag()
        {
            m_nConnectionOpenPendingFlag = 1;
        }

        public void ResetConnectionOpenPendingFlag()
        {
            m_nConnectionOpenPendingFlag = 0;
        }

        public int GetLoginStatus()
        {
            return m_nLoginStatus;
        }

        public void SetLoginStatus()
        {
            m_nLoginStatus = 1;
        }

        public void RestLoginStatus()
        {
            m_nLoginStatus = 0;
        }

        public void SetLastSendTime(long f_lTime)
        {
            m_lLastSendTime = f_lTime;
        }

        public long GetLastSendTime()
        {
            return m_lLastSendTime;
        }

        public void SetLastReceiveTime(long f_lTime)
        {
            m_lLastReceiveTime = f_lTime;
        }

        public long GetLastReceiveTime()
        {
            return m_lLastReceiveTime;
        }

        /// <summary>
        /// Back to the state of a closed link (the callers run it after the connection is closed or lost):
        /// no connection, nothing pending, not logged in, no message held.
        /// </summary>
        public void ResetClientInterfaceInfo()
        {
            m_nConnectionOpenStatus = 0;
            m_nConnectionOpenPendingFlag = 0;
            m_nLoginStatus = 0;
            m_lLastSendTime = 0;
            m_lLastReceiveTime = 0;
            m_nMessageLen = 0;
            m_nCompressedMessageLen = 0;
            m_nUnCompressedMessageLen = 0;
            m_strOutput.Length = 0;
        }
    }
}
