/*
 * Fetches NSE announcements through the base window's web-service event, binds the first returned
 * table to a grid and opens a double-clicked row in a details window. The table is kept in a
 * field, so the double-click handler can copy the chosen row's schema and values into a one-row
 * view of its own. DataBindingComplete relabels the known columns and hides the full-text column
 * once binding ends. The load, activate and close handlers pass the window to the base's request,
 * z-order and window-status calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace SelveLor
{
    /// <summary>
    /// NSE equity announcements (Corporate Info menu, CMDITerminalApp_TerminalMenuEvents_TerminalMenu.cs), beside the BSE
    /// announcements window. Written from the main program's callers: it asks the data web service for the latest
    /// announcements (GetWebServiceDataEvent, WebServiceConstant.MsgCode.TERMINAL_NSE_ANNOUNCEMENTS, segment NSE, the
    /// BSE window's "latest" filter: operation 1, last update time 0), lists them, and opens the double-clicked one in
    /// CFrmNSEAnnouncementsDetails (which reads the row's sSymbol, sCaption and xFullText).
    /// </summary>
    public class CFrmNSEAnnouncements : frmUIBase
    {
        public const string m_strFormName = "CFrmNSEAnnouncements";
        /// <summary>The BSE window's filter fields: operation code (1 = latest) and last update time.</summary>
        public const string TERMINAL_OPERATION_FIELD = "1102";
        public const string TERMINAL_LAST_UPDATE_FIELD = "1195";
        public const int TERMINAL_OPERATION_LATEST = 1;
        public const string TERMINAL_FULL_TEXT_COLUMN = "xFullText";
        /// <summary>The listed columns' headers, as the BSE window's profile names them.</summary>
        private static readonly string[,] TERMINAL_COLUMN_HEADERS = { { "dtDateTime", "Date Time" }, { "sSymbol", "Symbol" }, { "sCompanyName", "Company Name" }, { "sCaption", "Caption" } };

        private DataGridView m_DataGridViewAnnouncements;
        /// <summary>
        /// The last table answered. It stays null until a request returns at least one table, and
        /// the double-click handler checks for that.
        /// </summary>
        private DataTable m_objTable;

        public CFrmNSEAnnouncements()
        {
            InitializeComponent();
        }

        public string GetWindowName()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_NSE_ANNOUNCEMENTS_STRING;
        }

        private void InitializeComponent()
        {
            m_DataGridViewAnnouncements = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewAnnouncements).BeginInit();
            SuspendLayout();
            m_DataGridViewAnnouncements.Dock = DockStyle.Fill;
            m_DataGridViewAnnouncements.Name = "m_DataGridViewAnnouncements";
            m_DataGridViewAnnouncements.CellDoubleClick += new DataGridViewCellEventHandler(m_DataGridViewAnnouncements_CellDoubleClick);
            m_DataGridViewAnnouncements.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(m_DataGridViewAnnouncements_DataBindingComplete);
            SetGridProperties(m_DataGridViewAnnouncements, true);
            Controls.Add(m_DataGridViewAnnouncements);
            ClientSize = new Size(640, 320);
            Name = m_strFormName;
            Text = "NSE Announcements";
            Load += new EventHandler(CFrmNSEAnnouncements_Load);
            Activated += new EventHandler(CFrmNSEAnnouncements_Activated);
            FormClosed += new FormClosedEventHandler(CFrmNSEAnnouncements_FormClosed);
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewAnnouncements).EndInit();
            ResumeLayout(false);
        }

        private void CFrmNSEAnnouncements_Load(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        /// <summary>Requests the latest announcements and shows the first table of the answer.</summary>
        public void FormAndProcessRequest()
        {
            try
            {
                tagInfoFeedRequestStructure l_stRequest = new tagInfoFeedRequestStructure();
                l_stRequest.l_btUserId = null;
                l_stRequest.l_btUserKey = null;
                l_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_NSE_ANNOUNCEMENTS);
                l_stRequest.l_nSegmentId = CUIFunctions.GetSegmentIdForString("NSE");
                // The filter is ASCII text of field=value pairs, each ended by '|'. With the
                // constants above it reads "1102=1|1195=0|".
                l_stRequest.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(
                    TERMINAL_OPERATION_FIELD + "=" + TERMINAL_OPERATION_LATEST + "|" + TERMINAL_LAST_UPDATE_FIELD + "=0|");
                DataSet l_objDataSet = new DataSet();
                // The DataSet goes by ref, so the call may replace it. If it comes back null or
                // without tables, the grid keeps whatever source it had before.
                RaiseBaseEvent(this, l_stRequest, ref l_objDataSet);
                if (null == l_objDataSet || 0 == l_objDataSet.Tables.Count)
                {
                    return;
                }
                m_objTable = l_objDataSet.Tables[0];
                m_DataGridViewAnnouncements.DataSource = m_objTable;
            }
            catch (Exception l_objException)
            {
                // Failures are only logged, so the window stays open with an empty or earlier
                // list.
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", l_objException.Message, 1);
            }
        }

        /// <summary>The announcement's body is shown in the details window, not in the list; the columns take their headers.</summary>
        private void m_DataGridViewAnnouncements_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // GetLength(0) counts the four name/header pairs. A column the answer lacks is skipped
            // rather than throwing.
            for (int l_nColumn = 0; l_nColumn < TERMINAL_COLUMN_HEADERS.GetLength(0); l_nColumn++)
            {
                if (m_DataGridViewAnnouncements.Columns.Contains(TERMINAL_COLUMN_HEADERS[l_nColumn, 0]))
                {
                    m_DataGridViewAnnouncements.Columns[TERMINAL_COLUMN_HEADERS[l_nColumn, 0]].HeaderText = TERMINAL_COLUMN_HEADERS[l_nColumn, 1];
                }
            }
            if (m_DataGridViewAnnouncements.Columns.Contains(TERMINAL_FULL_TEXT_COLUMN))
            {
                m_DataGridViewAnnouncements.Columns[TERMINAL_FULL_TEXT_COLUMN].Visible = false;
            }
        }

        private void m_DataGridViewAnnouncements_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 is the header row. The table is still null if no answer has
                // arrived yet.
                if (e.RowIndex < 0 || null == m_objTable || !m_objTable.Columns.Contains(TERMINAL_FULL_TEXT_COLUMN))
                {
                    return;
                }
                // The grid is bound to a DataTable, so each bound item is a DataRowView whose Row
                // is the table's own row.
                DataRow l_objRow = ((DataRowView)m_DataGridViewAnnouncements.Rows[e.RowIndex].DataBoundItem).Row;
                // A row with no full text opens nothing.
                if (l_objRow[TERMINAL_FULL_TEXT_COLUMN] == DBNull.Value)
                {
                    return;
                }
                // Clone copies only the schema and ImportRow copies this row's values, so the
                // details window works on its own one-row table.
                DataTable l_objOne = m_objTable.Clone();
                l_objOne.ImportRow(l_objRow);
                string l_strDateTime = "";
                // The first column whose name contains "Date" in any case supplies the time text,
                // for example dtDateTime. If no column matches, the text stays empty.
                foreach (DataColumn l_objColumn in m_objTable.Columns)
                {
                    if (l_objColumn.ColumnName.IndexOf("Date", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        l_strDateTime = Convert.ToString(l_objRow[l_objColumn]);
                        break;
                    }
                }
                CFrmNSEAnnouncementsDetails l_objDetails = new CFrmNSEAnnouncementsDetails(new DataView(l_objOne), l_strDateTime);
                // The details window opens as a child of the same MDI parent as this list.
                l_objDetails.MdiParent = MdiParent;
                l_objDetails.Show();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_DataGridViewAnnouncements_CellDoubleClick()", l_objException.Message, 1);
            }
        }

        private void CFrmNSEAnnouncements_Activated(object sender, EventArgs e)
        {
            ProcessZOrderChangeOnActivate(this);
        }

        /// <summary>Tells the main program the window has gone (it also calls this when it closes the worksheet).</summary>
        public void CFrmNSEAnnouncements_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProcessZOrderChangeOnClose(this);
            ProcessWindowStatus(this);
        }
    }
}
