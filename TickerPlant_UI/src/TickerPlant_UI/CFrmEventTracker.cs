using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// The equity event tracker (Equities menu; its derivatives and index siblings are CFrmEventTrackerFAO and
    /// CFrmEventTrackerEquityIndex). Written from the main program's callers (CMDITerminalApp.ReconnectionAndEventTracker.cs, CMDITerminalApp.LinkAllAndArbitrageDoubleClick.cs, CMDITerminalApp.RowDoubleClickAndQMIndicators.cs, CMDITerminalApp.ShowWorkSpace.cs, CMDITerminalApp.CallFormClosingEventArtificially.cs):
    /// it subscribes, through SendEventBCastRequestEvnt, to the equity event alerts of the selected exchange (the VAS
    /// message types of TerminalVASMessageTypes that the profile based market eye asks for on an equity row) and lists
    /// each CTickerPlantEventTracker that the main program pumps to ProcessMessage, newest first. Closing withdraws
    /// the subscriptions through SendEventDelBCastRequestEvnt.
    /// </summary>
    public class CFrmEventTracker : frmUIBase
    {
        public const string TERMINAL_FILE_NAME_EVENT_TRACKER = "CFrmEventTracker.cs";
        /// <summary>Event id the subscription requests carry (as the siblings send it).</summary>
        public const int TERMINAL_BCAST_EVENT_ID = 1;
        /// <summary>Instrument type of an equity event (the siblings' key for NSE/BSE equity).</summary>
        public const int TERMINAL_EQUITY_INSTRUMENT_TYPE = 1;
        /// <summary>Rows kept in the grid; the oldest go first.</summary>
        public const int TERMINAL_MAX_ROWS = 500;

        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID);
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID);
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>The equity event types subscribed: gaps, day and 52-week high/low, volume crossover.</summary>
        private static readonly CGlobalConstants.TerminalVASMessageTypes[] m_arrEventTypes =
        {
            CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_EQ_OPEN_UP_GAP_MSG_CODE,
            CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_EQ_OPEN_BELOW_GAP_MSG_CODE,
            CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_EQ_DAYS_HIGH_MSG_CODE,
            CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_EQ_DAYS_LOW_MSG_CODE,
            CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_EQ_52WEEKS_HIGH_MSG_CODE,
            CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_EQ_52WEEKS_LOW_MSG_CODE,
            CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_EQ_VOLUME_CROSSOVER_MSG_CODE
        };

        /// <summary>"segment|instrument|message code" of each subscription sent; ProcessMessage takes only these.</summary>
        private Hashtable m_objHashTable = new Hashtable();
        private int m_nSegmentID;
        private bool m_bIsClosed;
        public bool m_bIsLinkEventTracker;

        private DataGridView m_DataGridViewEvents;
        private ComboBox m_ComboBoxExchange;
        private Button m_ButtonLinkUnlink;
        private Panel m_PanelTop;

        public bool IsLinkEventTracker
        {
            get { return m_bIsLinkEventTracker; }
            set { m_bIsLinkEventTracker = value; }
        }

        /// <summary>The window's name, which the main program compares MdiChildren names with.</summary>
        public static string GetEventTrackerString()
        {
            return CTerminalConstants.TERMINAL_EVENT_TRACKER_STRING;
        }

        public CFrmEventTracker()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_PanelTop = new Panel();
            m_ComboBoxExchange = new ComboBox();
            m_ButtonLinkUnlink = new Button();
            m_DataGridViewEvents = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewEvents).BeginInit();
            SuspendLayout();

            m_ComboBoxExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboBoxExchange.Items.AddRange(new object[] { "NSE", "BSE" });
            m_ComboBoxExchange.Location = new Point(4, 4);
            m_ComboBoxExchange.Size = new Size(100, 21);
            m_ComboBoxExchange.Name = "m_ComboBoxExchange";

            m_ButtonLinkUnlink.Location = new Point(110, 3);
            m_ButtonLinkUnlink.Size = new Size(60, 23);
            m_ButtonLinkUnlink.Text = "Link";
            m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            m_ButtonLinkUnlink.Click += new EventHandler(m_ButtonLinkUnlink_Click);

            m_PanelTop.Dock = DockStyle.Top;
            m_PanelTop.Height = 30;
            m_PanelTop.Controls.Add(m_ComboBoxExchange);
            m_PanelTop.Controls.Add(m_ButtonLinkUnlink);

            m_DataGridViewEvents.Dock = DockStyle.Fill;
            m_DataGridViewEvents.Name = "m_DataGridViewEvents";
            m_DataGridViewEvents.Columns.Add("Time", "Time");
            m_DataGridViewEvents.Columns.Add("Symbol", "Symbol");
            m_DataGridViewEvents.Columns.Add("Series", "Series");
            m_DataGridViewEvents.Columns.Add("Event", "Event");
            m_DataGridViewEvents.Columns.Add("Close", "Close");
            m_DataGridViewEvents.Columns.Add("PrevClose", "Prev. Close");
            m_DataGridViewEvents.Columns["Event"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SetGridProperties(m_DataGridViewEvents, false);

            Controls.Add(m_DataGridViewEvents);
            Controls.Add(m_PanelTop);
            ClientSize = new Size(640, 300);
            Name = GetEventTrackerString();
            Text = "Event Tracker - Equity";
            Load += new EventHandler(CFrmEventTracker_Load);
            Activated += new EventHandler(CFrmEventTracker_Activated);
            FormClosing += new FormClosingEventHandler(CFrmEventTracker_FormClosing);
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewEvents).EndInit();
            ResumeLayout(false);
        }

        private void CFrmEventTracker_Load(object sender, EventArgs e)
        {
            m_ComboBoxExchange.SelectedIndex = 0;
            m_ComboBoxExchange.SelectedIndexChanged += new EventHandler(m_ComboBoxExchange_SelectedIndexChanged);
            RequestData();
        }

        private void m_ComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            RequestData();
        }

        /// <summary>
        /// Withdraws the subscriptions of the exchange shown so far and subscribes to the equity events of the
        /// selected one; the grid starts empty for the new exchange.
        /// </summary>
        private void RequestData()
        {
            try
            {
                DeleteRequests();
                m_DataGridViewEvents.Rows.Clear();
                m_nSegmentID = CUIFunctions.GetSegmentIdForString(m_ComboBoxExchange.Text);
                foreach (CGlobalConstants.TerminalVASMessageTypes l_eType in m_arrEventTypes)
                {
                    string l_strKey = m_nSegmentID + "|" + TERMINAL_EQUITY_INSTRUMENT_TYPE + "|" + (int)l_eType;
                    m_objHashTable[l_strKey] = l_eType;
                    if (SendEventBCastRequestEvnt != null)
                    {
                        SendEventBCastRequestEvnt(m_nSegmentID, TERMINAL_EQUITY_INSTRUMENT_TYPE, (int)l_eType, TERMINAL_BCAST_EVENT_ID);
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_EVENT_TRACKER, "RequestData()", l_objException.Message, 1);
            }
        }

        private void DeleteRequests()
        {
            foreach (string l_strKey in m_objHashTable.Keys)
            {
                string[] l_arrKey = l_strKey.Split('|');
                if (SendEventDelBCastRequestEvnt != null)
                {
                    SendEventDelBCastRequestEvnt(Convert.ToInt32(l_arrKey[0]), Convert.ToInt32(l_arrKey[1]), Convert.ToInt32(l_arrKey[2]), TERMINAL_BCAST_EVENT_ID);
                }
            }
            m_objHashTable.Clear();
        }

        /// <summary>
        /// Takes an equity event alert of a subscribed "segment|instrument|code" and puts it on top of the grid.
        /// Other messages are left alone (0).
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                CTickerPlantEventTracker l_objEvent = f_objGeneralMessage as CTickerPlantEventTracker;
                if (null == l_objEvent || m_bIsClosed)
                {
                    return 0;
                }
                string l_strKey = l_objEvent.GetSegmentId() + "|" + l_objEvent.GetInstrumentType() + "|" + l_objEvent.GetMsgCode();
                if (!m_objHashTable.ContainsKey(l_strKey))
                {
                    return 0;
                }
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate { AddEventRow(l_objEvent); }));
                }
                else
                {
                    AddEventRow(l_objEvent);
                }
                return 0;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_EVENT_TRACKER, "ProcessMessage()", l_objException.Message, 1);
                return -1;
            }
        }

        private void AddEventRow(CTickerPlantEventTracker f_objEvent)
        {
            m_DataGridViewEvents.Rows.Insert(0,
                DateTime.Now.ToString("HH:mm:ss"),
                System.Text.Encoding.ASCII.GetString(f_objEvent.m_btSymbol).Trim('\0').Trim(),
                System.Text.Encoding.ASCII.GetString(f_objEvent.m_btSeries).Trim('\0').Trim(),
                System.Text.Encoding.ASCII.GetString(f_objEvent.m_btMessage).Trim('\0').Trim(),
                (f_objEvent.m_nClosePrice / 100.0).ToString("0.00"),
                (f_objEvent.m_nPreviousClosePrice / 100.0).ToString("0.00"));
            while (m_DataGridViewEvents.Rows.Count > TERMINAL_MAX_ROWS)
            {
                m_DataGridViewEvents.Rows.RemoveAt(m_DataGridViewEvents.Rows.Count - 1);
            }
        }

        /// <summary>Linking hands the window to the main program's linked set (the siblings' toggle).</summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            if (!IsLinkEventTracker)
            {
                IsLinkEventTracker = true;
                AttachLinkEvent(this);
                m_ButtonLinkUnlink.Text = "Unlink";
            }
            else
            {
                IsLinkEventTracker = false;
                AttachUnLinkEvent(this);
                m_ButtonLinkUnlink.Text = "Link";
            }
        }

        private void CFrmEventTracker_Activated(object sender, EventArgs e)
        {
            ProcessZOrderChangeOnActivate(this);
        }

        /// <summary>
        /// Withdraws the subscriptions and tells the main program the window goes (the main program also calls it
        /// when it closes the worksheet).
        /// </summary>
        public void CFrmEventTracker_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_bIsClosed)
                {
                    return;
                }
                m_bIsClosed = true;
                DeleteRequests();
                ProcessZOrderChangeOnClose(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_EVENT_TRACKER, "CFrmEventTracker_FormClosing()", l_objException.Message, 1);
            }
        }
    }
}
