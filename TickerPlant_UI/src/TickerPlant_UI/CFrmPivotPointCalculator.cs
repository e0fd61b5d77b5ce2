using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Pivot Point Calculator (the market watch's "Pivot Point Calculator" row menu raises
    /// m_eventPivotPointCalculator and the main program opens this window for the row). It shows the floor pivot levels
    /// of one scrip: P = (High + Low + Close) / 3, R1 = 2P - Low, S1 = 2P - High, R2 = P + (High - Low),
    /// S2 = P - (High - Low), R3 = High + 2(P - Low), S3 = Low - 2(High - P) (the "Avg(P.High + P.Low + P.Close)" formula
    /// of the commodity pivot point report), from the row's snapshot first and then from each touchline the main program
    /// hands ProcessMessage: the session's high and low and the last traded price as the close (CMarketWatchDataInfo's
    /// m_nHighRate, m_nLowRate and m_nLastTradeRate, or m_nCloseRate, which the market watch shows as the last traded
    /// price, where a touchline gives no m_nLastTradeRate), scaled by its price multiplier as the market watch scales
    /// them (0.01 without one). A touchline counts when its key (CFrmTimeSales.GetKeyInfoForWindowMessages, the market watch's row
    /// key) is the window's key; its fields are taken with the CopyFrom overload of its type, as the market watch takes
    /// them. Linked, the main program moves the window to the scrip picked in a market watch (DeInitializePivotPoint,
    /// then a new key); dropping a key asks the main program to delete its broadcast (BcastDeleteRequestevent).
    /// </summary>
    public partial class CFrmPivotPointCalculator : frmUIBase, IGeneralUIWindow
    {
        private const string TERMINAL_FILE_NAME_PIVOT_POINT_CALCULATOR = "CFrmPivotPointCalculator.cs";
        private const string WINDOW_TITLE = "Pivot Point Calculator";
        private const string COLUMN_LEVEL = "Level";
        private const string COLUMN_VALUE = "Value";
        private static readonly string[] PIVOT_LEVELS = new string[] { "R3", "R2", "R1", "Pivot", "S1", "S2", "S3" };

        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType, int f_nMsgType);
        public event BcastDeleteRequest BcastDeleteRequestevent;

        /// <summary>The key of the scrip shown (the market watch's row key), set by the main program.</summary>
        public string m_strKeyInfo = "";
        /// <summary>The message type of the scrip's broadcast (binary or other), set by the main program.</summary>
        public int m_nMsgType;

        private int m_nContractType;
        private bool m_bIsLinkPivotPointCalc = false;
        private CMarketWatchDataInfo m_objMarketWatchDataInfo = new CMarketWatchDataInfo();
        private DataTable m_objPivotTable = new DataTable();

        private Label m_LabelScrip;
        private DataGridView m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStripPivot;
        private ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;

        public CFrmPivotPointCalculator(CMarketWatchDataInfo f_objMarketWatchDataInfo)
        {
            InitializeComponent();
            m_objPivotTable.Columns.Add(COLUMN_LEVEL, typeof(string));
            m_objPivotTable.Columns.Add(COLUMN_VALUE, typeof(string));
            foreach (string l_strLevel in PIVOT_LEVELS)
            {
                m_objPivotTable.Rows.Add(l_strLevel, "");
            }
            m_dgvGridView.DataSource = m_objPivotTable;
            if (f_objMarketWatchDataInfo != null)
            {
                // The row's own values that the levels use (CopyFrom(CMarketWatchDataInfo) does not carry the high).
                m_objMarketWatchDataInfo.m_nHighRate = f_objMarketWatchDataInfo.m_nHighRate;
                m_objMarketWatchDataInfo.m_nLowRate = f_objMarketWatchDataInfo.m_nLowRate;
                m_objMarketWatchDataInfo.m_nCloseRate = f_objMarketWatchDataInfo.m_nCloseRate;
                m_objMarketWatchDataInfo.m_nLastTradeRate = f_objMarketWatchDataInfo.m_nLastTradeRate;
                m_objMarketWatchDataInfo.m_nPriceMultiplier = f_objMarketWatchDataInfo.m_nPriceMultiplier;
                if (f_objMarketWatchDataInfo.m_btSymbol != null)
                {
                    m_objMarketWatchDataInfo.m_btSymbol = f_objMarketWatchDataInfo.m_btSymbol;
                }
            }
            ShowPivotPoints();
            ShowLinkState();
        }

        public static string GetPivotPointCalculatorString()
        {
            return CTerminalConstants.TERMINAL_PIVOT_POINT_CALCULATOR_WINDOW_STRING;
        }

        public string GetWindowName()
        {
            return GetPivotPointCalculatorString();
        }

        public Rectangle GetWindowRectangle()
        {
            return new Rectangle(this.Location, this.Size);
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        public string KeyInfo
        {
            get { return m_strKeyInfo; }
            set { m_strKeyInfo = value; }
        }

        public int MsgType
        {
            get { return m_nMsgType; }
            set { m_nMsgType = value; }
        }

        public int ContractTypeInfo
        {
            get { return m_nContractType; }
            set { m_nContractType = value; }
        }

        public bool IsLinkPivotPointCalc
        {
            get { return m_bIsLinkPivotPointCalc; }
            set { m_bIsLinkPivotPointCalc = value; ShowLinkState(); }
        }

        /// <summary>
        /// Takes a touchline of the window's scrip into its snapshot and shows the levels again. Another scrip's
        /// touchline, or one of a type the market watch takes none of, is left (0). Returns -1 when the touchline
        /// could not be taken.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                if (f_objGeneralMessage == null || m_strKeyInfo == null || m_strKeyInfo == "")
                {
                    return 0;
                }
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (l_strKey != m_strKeyInfo)
                {
                    return 0;
                }
                MethodInfo l_objCopyFrom = typeof(CMarketWatchDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_objCopyFrom == null)
                {
                    return 0;
                }
                l_objCopyFrom.Invoke(m_objMarketWatchDataInfo, new object[] { f_objGeneralMessage });
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(ShowPivotPoints));
                }
                else
                {
                    ShowPivotPoints();
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PIVOT_POINT_CALCULATOR, "ProcessMessage()", ex.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Drops the scrip shown: asks the main program to delete the key's broadcast (the general control broadcast
        /// type, as the market depth drops its key) and clears the levels, before the main program gives the window the
        /// key of the scrip picked.
        /// </summary>
        public void DeInitializePivotPoint()
        {
            try
            {
                if (m_strKeyInfo != null && m_strKeyInfo != "" && BcastDeleteRequestevent != null)
                {
                    BcastDeleteRequestevent(new string[] { m_strKeyInfo }, (short)Globals.BROADCAST_DELETE_REQ_TYPE.BCAST_GENERAL_CONTROL, m_nMsgType);
                }
                m_strKeyInfo = "";
                m_objMarketWatchDataInfo = new CMarketWatchDataInfo();
                ShowPivotPoints();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PIVOT_POINT_CALCULATOR, "DeInitializePivotPoint()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Links the window to the market watches (or unlinks it) through the base's link events; the menu item shows
        /// what a click will do next.
        /// </summary>
        public void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                m_bIsLinkPivotPointCalc = !m_bIsLinkPivotPointCalc;
                if (m_bIsLinkPivotPointCalc)
                {
                    AttachLinkEvent(this);
                }
                else
                {
                    AttachUnLinkEvent(this);
                }
                ShowLinkState();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PIVOT_POINT_CALCULATOR, "m_ToolStripMenuItemLinkUnlink_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// The window's closing step (also run by the main program when it shuts the window down itself): a linked
        /// window tells the main program it leaves the linked windows, as the market depth does on closing. The key's
        /// count and broadcast are the main program's closing handler's, which reads KeyInfo after this.
        /// </summary>
        public void CFrmPivotPointCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_bIsLinkPivotPointCalc)
                {
                    m_bIsLinkPivotPointCalc = false;
                    AttachUnLinkEvent(this);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PIVOT_POINT_CALCULATOR, "CFrmPivotPointCalculator_FormClosing()", ex.Message, 3);
            }
        }

        private void ShowLinkState()
        {
            m_ToolStripMenuItemLinkUnlink.Text = m_bIsLinkPivotPointCalc ? "Unlink" : "Link";
        }

        private double GetPrice(double f_dRawPrice)
        {
            return f_dRawPrice * (m_objMarketWatchDataInfo.m_nPriceMultiplier != 0 ? m_objMarketWatchDataInfo.m_nPriceMultiplier : 0.01);
        }

        /// <summary>
        /// Writes the scrip's high, low and close and the seven levels; with no high, low or close yet the levels stay
        /// empty.
        /// </summary>
        private void ShowPivotPoints()
        {
            double l_dHigh = GetPrice(m_objMarketWatchDataInfo.m_nHighRate);
            double l_dLow = GetPrice(m_objMarketWatchDataInfo.m_nLowRate);
            // The last traded price where the touchline carries one (m_nLastTradeRate), else m_nCloseRate, which the
            // market watch shows as the last traded price.
            double l_dClose = GetPrice(m_objMarketWatchDataInfo.m_nLastTradeRate != 0 ? m_objMarketWatchDataInfo.m_nLastTradeRate : m_objMarketWatchDataInfo.m_nCloseRate);
            string l_strSymbol = m_objMarketWatchDataInfo.m_btSymbol != null ? CCommonFunctions.RemoveTrailingNullChar(m_objMarketWatchDataInfo.m_btSymbol) : "";
            m_LabelScrip.Text = l_strSymbol + "   High : " + l_dHigh.ToString("0.00") + "   Low : " + l_dLow.ToString("0.00") + "   Close : " + l_dClose.ToString("0.00");

            double[] l_dLevels = null;
            if (l_dHigh != 0 && l_dLow != 0 && l_dClose != 0)
            {
                double l_dPivot = (l_dHigh + l_dLow + l_dClose) / 3;
                l_dLevels = new double[]
                {
                    l_dHigh + 2 * (l_dPivot - l_dLow),
                    l_dPivot + (l_dHigh - l_dLow),
                    2 * l_dPivot - l_dLow,
                    l_dPivot,
                    2 * l_dPivot - l_dHigh,
                    l_dPivot - (l_dHigh - l_dLow),
                    l_dLow - 2 * (l_dHigh - l_dPivot)
                };
            }
            for (int l_nRow = 0; l_nRow < PIVOT_LEVELS.Length; l_nRow++)
            {
                m_objPivotTable.Rows[l_nRow][COLUMN_VALUE] = l_dLevels == null ? "" : l_dLevels[l_nRow].ToString("0.00");
            }
        }

        /// <summary>
        /// The window's controls, without a designer file: the scrip line above the levels' grid, and the Link/Unlink
        /// item of its context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_LabelScrip = new Label();
            this.m_dgvGridView = new DataGridView();
            this.m_ContextMenuStripPivot = new ContextMenuStrip();
            this.m_ToolStripMenuItemLinkUnlink = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();

            this.m_LabelScrip.Dock = DockStyle.Top;
            this.m_LabelScrip.Height = 24;
            this.m_LabelScrip.Name = "m_LabelScrip";
            this.m_LabelScrip.TextAlign = ContentAlignment.MiddleLeft;

            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
            this.m_ContextMenuStripPivot.Items.Add(this.m_ToolStripMenuItemLinkUnlink);
            this.m_ContextMenuStripPivot.Name = "m_ContextMenuStripPivot";

            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Dock = DockStyle.Fill;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ContextMenuStrip = this.m_ContextMenuStripPivot;

            this.ClientSize = new Size(360, 230);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_LabelScrip);
            this.ContextMenuStrip = this.m_ContextMenuStripPivot;
            this.Name = "CFrmPivotPointCalculator";
            this.Text = WINDOW_TITLE;
            this.Tag = WINDOW_TITLE;
            this.FormClosing += new FormClosingEventHandler(this.CFrmPivotPointCalculator_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
