/*
 * Shows a read-only summary that the Load handler builds once from the logon response and scrip
 * count kept by the constructor: a user line, a broadcast line and a grid with one row per allowed
 * segment. The host follows the window's life through events. The menu-item event fires with true
 * on load and false after close, activation raises the picture-change event, and closing raises
 * the z-order event. m_eventGetSymbol must be subscribed before the form loads, or global indices
 * rows keep their numeric instrument type. An exception in Load is logged and leaves whatever rows
 * were already added.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// The user's status (Tools menu, CMDITerminalApp_Events.cs): who is logged on, the broadcast limit of the logon
    /// response against the scrips now in broadcast (the count the main program passes), and the segments and
    /// instrument types the logon allows, with their delay. A global indices instrument is shown by its symbol,
    /// asked through m_eventGetSymbol. Written from the main program's caller; a modal dialog.
    /// </summary>
    public class CFrmUserStatus : Form
    {
        /// <summary>
        /// Source tag passed to CErrorLog.WriteLog so that logged errors name this file.
        /// </summary>
        public const string TERMINAL_FILE_NAME_USER_STATUS = "CFrmUserStatus.cs";

        /// <summary>
        /// Raised with true from Load and false from FormClosed, so the subscriber can track
        /// whether this window is open.
        /// </summary>
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;
        public delegate void UIPictureChange(object f_objWindow);
        public event UIPictureChange OnUIPictureChangeEvent;
        public delegate void MDIChildrenZOrderChange(object f_objWindow);
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        /// <summary>The symbol of a global indices instrument type.</summary>
        public delegate void m_objGlobalIndices(int f_nInstrumentType, ref string f_strSymbol);
        public event m_objGlobalIndices m_eventGetSymbol;

        /// <summary>
        /// Set by the constructor and read only in Load, so later changes are not shown.
        /// </summary>
        private tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;
        private int m_nScripCount;

        private Label m_LabelUser;
        private Label m_LabelBroadcast;
        private DataGridView m_DataGridViewSegments;
        private Button m_BtnClose;

        public CFrmUserStatus(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, int f_nScripCount)
        {
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            m_nScripCount = f_nScripCount;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_LabelUser = new Label();
            m_LabelBroadcast = new Label();
            m_DataGridViewSegments = new DataGridView();
            m_BtnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewSegments).BeginInit();
            SuspendLayout();

            m_LabelUser.Dock = DockStyle.Top;
            m_LabelUser.Height = 20;
            m_LabelUser.Name = "m_LabelUser";
            m_LabelBroadcast.Dock = DockStyle.Top;
            m_LabelBroadcast.Height = 20;
            m_LabelBroadcast.Name = "m_LabelBroadcast";

            m_DataGridViewSegments.Dock = DockStyle.Fill;
            m_DataGridViewSegments.Name = "m_DataGridViewSegments";
            m_DataGridViewSegments.ReadOnly = true;
            m_DataGridViewSegments.AllowUserToAddRows = false;
            m_DataGridViewSegments.RowHeadersVisible = false;
            m_DataGridViewSegments.Columns.Add("Segment", "Segment");
            m_DataGridViewSegments.Columns.Add("InstrumentType", "Instrument Type");
            m_DataGridViewSegments.Columns.Add("Delay", "Delay (sec)");
            m_DataGridViewSegments.Columns["Segment"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            m_BtnClose.Dock = DockStyle.Bottom;
            m_BtnClose.Text = "Close";
            m_BtnClose.Name = "m_BtnClose";
            m_BtnClose.DialogResult = DialogResult.Cancel;

            Controls.Add(m_DataGridViewSegments);
            Controls.Add(m_BtnClose);
            Controls.Add(m_LabelBroadcast);
            Controls.Add(m_LabelUser);
            CancelButton = m_BtnClose;
            ClientSize = new Size(420, 320);
            StartPosition = FormStartPosition.CenterScreen;
            Name = CTerminalConstants.TERMINAL_USER_STATUS_WINDOW_STRING;
            Text = "User Status";
            Load += new EventHandler(CFrmUserStatus_Load);
            Activated += new EventHandler(CFrmUserStatus_Activated);
            FormClosing += new FormClosingEventHandler(CFrmUserStatus_FormClosing);
            FormClosed += new FormClosedEventHandler(CFrmUserStatus_FormClosed);
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewSegments).EndInit();
            ResumeLayout(false);
        }

        private void CFrmUserStatus_Load(object sender, EventArgs e)
        {
            try
            {
                if (m_eventProcessMenutItemWindow != null)
                {
                    m_eventProcessMenutItemWindow(true);
                }
                // UserId is a byte array. Trailing NULs are trimmed first, then whitespace, so a
                // padded buffer shows only its text. A null array gives an empty name.
                string l_strUserId = null == m_stInfoFeedUserLogOnResponse.UserId ? "" : Encoding.ASCII.GetString(m_stInfoFeedUserLogOnResponse.UserId).Trim('\0').Trim();
                m_LabelUser.Text = "User : " + l_strUserId;
                tagInfoFeedUserPrivilageResponseInfo l_stPrivileges = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo;
                // For example, 12 scrips against a limit of 50 reads "Scrips in broadcast : 12 of
                // 50". The count is the one passed at construction, not a live value.
                m_LabelBroadcast.Text = "Scrips in broadcast : " + m_nScripCount + " of " + l_stPrivileges.nMaxBroadCastLimit;

                m_DataGridViewSegments.Rows.Clear();
                // With no segment array, the two labels stay filled and the grid stays empty.
                if (null == l_stPrivileges.SegmentAllowed)
                {
                    return;
                }
                // The loop is bounded by both the declared record count and the array length, so a
                // larger count cannot index past the array. For example, nNoOfRecord 5 with 3
                // entries shows 3 rows, and a zero or negative count shows none.
                int l_nCount = Math.Min(l_stPrivileges.nNoOfRecord, l_stPrivileges.SegmentAllowed.Length);
                for (int l_nIndex = 0; l_nIndex < l_nCount; l_nIndex++)
                {
                    tagInfoFeedSegmentAllowed l_stSegment = l_stPrivileges.SegmentAllowed[l_nIndex];
                    string l_strInstrument = l_stSegment.InstrumentType.ToString();
                    // Only global indices rows ask the host for a symbol. If no handler is
                    // attached, or it leaves the string empty, the numeric instrument type is
                    // shown.
                    if (l_stSegment.SegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GLOBALINDICES && m_eventGetSymbol != null)
                    {
                        string l_strSymbol = "";
                        m_eventGetSymbol(l_stSegment.InstrumentType, ref l_strSymbol);
                        if (l_strSymbol != "")
                        {
                            l_strInstrument = l_strSymbol;
                        }
                    }
                    m_DataGridViewSegments.Rows.Add(SegmentName(l_stSegment.SegmentId), l_strInstrument, l_stSegment.TimeDelayInterval);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_USER_STATUS, "CFrmUserStatus_Load()", l_objException.Message, 1);
            }
        }

        /// <summary>The segment's name in the feed's segment list (TER_MSGSEGMENT_X), else its id.</summary>
        private static string SegmentName(int f_nSegmentId)
        {
            // Enum.GetName returns null for an id with no member, so an id such as 99 shows as
            // "99".
            string l_strName = Enum.GetName(typeof(CCommonConstants.TerminalMessageSegment), f_nSegmentId);
            return null == l_strName ? f_nSegmentId.ToString() : l_strName.Replace("TER_MSGSEGMENT_", "");
        }

        private void CFrmUserStatus_Activated(object sender, EventArgs e)
        {
            if (OnUIPictureChangeEvent != null)
            {
                OnUIPictureChangeEvent(this);
            }
        }

        /// <summary>
        /// This runs on FormClosing, before FormClosed sends the false menu-item notice, and it
        /// runs even if another handler then cancels the close.
        /// </summary>
        private void CFrmUserStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }
        }

        private void CFrmUserStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(false);
            }
        }
    }
}
