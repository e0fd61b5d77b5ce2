using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// What the equity price analysis windows the main program opens share (top gainers / losers, volume and turnover
    /// toppers, low price high volume, unusual volume, only buyers / sellers, new listings, intraday bulk deals, market
    /// statistics): the exchanges whose cash market the user may see (BSE, NSE), and the report's request for the exchange
    /// picked (asked at once, without Apply), as the other equity price analysis windows (CFrmSectorGainers) ask it.
    /// In online mode (the live toppers) the window also subscribes to the feed's price analysis broadcast
    /// (SendEventBCastRequestEvnt) and redraws the list from each CTickerPlantEQMultiPriceAnalysisInfo that the main
    /// program pumps into ProcessMessage, ranked by the sort it is given.
    /// </summary>
    public abstract class CFrmEQPriceAnalysisReport : CFrmWebServiceGridReport
    {
        // The cash market of the two exchanges (the instrument type of their cash segment, as CFrmSectorGainers' INT_NSECM_CASH).
        private const int EQUITY_CASH_INSTRUMENT = 1;
        // The main program's MSG_VAS_TOP10_GAINERS_LOSERS (eVASMessageType, 11): the price analysis broadcast that
        // carries the top gainers, losers and volume toppers, which it maps to its control broadcast type.
        private const int VAS_TOP10_GAINERS_LOSERS = 11;
        protected const string COLUMN_CHANGE_PERCENT = "% Change";
        protected const string COLUMN_VOLUME = "Volume";

        private readonly short m_nMsgCode;
        private readonly bool m_bIsOnline;
        private readonly string m_strOnlineSort;
        private bool m_bIsBCastSubscribed;
        private int m_nBCastSegmentId;

        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndexFTCode, int f_nSectorCode, string f_strGroup);
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndexFTCode, int f_nSectorCode, string f_strGroup);
        public delegate void GetEQPriceAnalysisBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit);
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        public event GetEQPriceAnalysisBCastRequest GetEQPriceAnalysisBCastRequestEvnt;

        /// <summary>
        /// f_strOnlineSort: the order of the live list (a DataView sort), for a window opened online (f_bIsOnline).
        /// </summary>
        protected CFrmEQPriceAnalysisReport(string f_strWindowName, string f_strTitle, WebServiceConstant.MsgCode f_eMsgCode, bool f_bWithPortfolio,
            bool f_bIsOnline = false, string f_strOnlineSort = null)
            : base(f_strWindowName, f_strTitle, null, f_bWithPortfolio)
        {
            m_nMsgCode = Convert.ToInt16(f_eMsgCode);
            m_bIsOnline = f_bIsOnline;
            m_strOnlineSort = f_strOnlineSort;
            m_bIsAskOnChoice = true;
            FormClosed += new FormClosedEventHandler(CloseReport);
        }

        protected override string[] GetExchanges()
        {
            return Array.FindAll(new string[] { "BSE", "NSE" },
                l_strExchange => CUIFunctions.IsUserPrivilegesAllowed(CUIFunctions.GetSegmentIdForString(l_strExchange), EQUITY_CASH_INSTRUMENT) == 1);
        }

        /// <summary>The report's code for the exchange's cash market, the full list (last update time -1).</summary>
        protected override short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = m_nMsgCode;
            f_stRequest.l_nSegmentId = CUIFunctions.GetSegmentIdForString(f_strExchange);
            f_stRequest.l_nInstrumentType = EQUITY_CASH_INSTRUMENT;
            string l_strFilter = "|" + ((Int16)FIELDS.FIELD_SORT_STATUS).ToString() + "=" + ((Int16)SORT_FIELD_VALUE.SORT_STATUS_ASCEDING).ToString()
                + "|" + ((Int16)FIELDS.FIELD_LAST_UPDATE_TIME).ToString() + "=-1|";
            f_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
            return 0;
        }

        /// <summary>
        /// With a portfolio applied (the market statistics), the rows whose key (segment|instrument|FT code of the request)
        /// it holds; a reply without FT codes is shown whole.
        /// </summary>
        protected override bool IsRowShown(DataRow f_objRow)
        {
            return !f_objRow.Table.Columns.Contains(TERMINAL_COLUMN_FTCODE) || base.IsRowShown(f_objRow);
        }

        protected override string GetRowKey(DataRow f_objRow)
        {
            return m_stRequestStructure.l_nSegmentId.ToString() + "|" + m_stRequestStructure.l_nInstrumentType.ToString() + "|" + Convert.ToString(f_objRow[TERMINAL_COLUMN_FTCODE]);
        }

        /// <summary>The live list follows the exchange: the old subscription goes, the new one is asked for.</summary>
        protected override void OnChoice(object sender, EventArgs e)
        {
            if (m_bIsLoaded && m_bIsOnline && m_TPComboBoxExchange.Text != "")
            {
                UnsubscribeBCast();
                SubscribeBCast(CUIFunctions.GetSegmentIdForString(m_TPComboBoxExchange.Text));
            }
            base.OnChoice(sender, e);
        }

        /// <summary>
        /// On close, and when the main program closes them all (each window's closing handler): the window is unlinked
        /// and the live list gives its broadcast subscription back.
        /// </summary>
        protected void CloseReport(object sender, EventArgs e)
        {
            try
            {
                CFrmWebServiceGridReport_FormClosed(sender, null);
                UnsubscribeBCast();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(GetWindowName(), "CloseReport()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Asks the feed for the price analysis broadcast of the segment, when the main program's broadcast
        /// limit leaves room for it (GetEQPriceAnalysisBCastRequestEvnt).
        /// </summary>
        private void SubscribeBCast(int f_nSegmentId)
        {
            if (SendEventBCastRequestEvnt == null)
            {
                return;
            }
            if (GetEQPriceAnalysisBCastRequestEvnt != null)
            {
                int l_nBCastSent = 0, l_nMaxBCastLimit = 0;
                GetEQPriceAnalysisBCastRequestEvnt(ref l_nBCastSent, ref l_nMaxBCastLimit);
                if (l_nMaxBCastLimit > 0 && l_nBCastSent >= l_nMaxBCastLimit)
                {
                    CErrorLog.WriteLog(GetWindowName(), "SubscribeBCast()", "Broadcast limit reached: " + l_nBCastSent + " of " + l_nMaxBCastLimit, 1);
                    return;
                }
            }
            SendEventBCastRequestEvnt(f_nSegmentId, EQUITY_CASH_INSTRUMENT, VAS_TOP10_GAINERS_LOSERS, 0, 0, "");
            m_nBCastSegmentId = f_nSegmentId;
            m_bIsBCastSubscribed = true;
        }

        private void UnsubscribeBCast()
        {
            if (m_bIsBCastSubscribed && SendEventDelBCastRequestEvnt != null)
            {
                SendEventDelBCastRequestEvnt(m_nBCastSegmentId, EQUITY_CASH_INSTRUMENT, VAS_TOP10_GAINERS_LOSERS, 0, 0, "");
            }
            m_bIsBCastSubscribed = false;
        }

        /// <summary>
        /// A price analysis broadcast from the main program (the feed's thread): the records of the segment
        /// this window shows become its rows (prices in paise, as the feed sends them), ordered as the list
        /// ranks them. Returns 0, or -1 when the message could not be taken.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                CTickerPlantEQMultiPriceAnalysisInfo l_objInfo = f_objGeneralMessage as CTickerPlantEQMultiPriceAnalysisInfo;
                if (l_objInfo == null || !m_bIsOnline || IsDisposed)
                {
                    return 0;
                }
                if (m_bIsBCastSubscribed && l_objInfo.m_objTickerPlantMsgHeader.m_nSegmentId != m_nBCastSegmentId)
                {
                    return 0;
                }
                DataTable l_objTable = BuildTable(l_objInfo);
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(delegate { ShowOnlineTable(l_objTable); }));
                }
                else
                {
                    ShowOnlineTable(l_objTable);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(GetWindowName(), "ProcessMessage()", ex.Message, 1);
                return -1;
            }
        }

        private DataTable BuildTable(CTickerPlantEQMultiPriceAnalysisInfo f_objInfo)
        {
            DataTable l_objTable = new DataTable(GetWindowName());
            l_objTable.Columns.Add("Symbol", typeof(string));
            l_objTable.Columns.Add("Group", typeof(string));
            l_objTable.Columns.Add("Open", typeof(double));
            l_objTable.Columns.Add("High", typeof(double));
            l_objTable.Columns.Add("Low", typeof(double));
            l_objTable.Columns.Add("Last", typeof(double));
            l_objTable.Columns.Add("Prev Close", typeof(double));
            l_objTable.Columns.Add(COLUMN_CHANGE_PERCENT, typeof(double));
            l_objTable.Columns.Add(COLUMN_VOLUME, typeof(long));
            int l_nCount = Math.Min(f_objInfo.NumberOfRecords, f_objInfo.m_objTickerPlantEQPriceAnalysisDetail.Length);
            for (int i = 0; i < l_nCount; i++)
            {
                CTickerPlantEQPriceAnalysisDetail l_objDetail = f_objInfo.m_objTickerPlantEQPriceAnalysisDetail[i];
                double l_dLast = l_objDetail.m_nClosePrice / 100.0;
                double l_dPrevClose = l_objDetail.m_nPreviousClosePrice / 100.0;
                double l_dChange = l_dPrevClose == 0 ? 0 : Math.Round((l_dLast - l_dPrevClose) * 100.0 / l_dPrevClose, 2);
                l_objTable.Rows.Add(Encoding.ASCII.GetString(l_objDetail.m_btSymbol).TrimEnd('\0', ' '),
                    Encoding.ASCII.GetString(l_objDetail.m_btGroup).TrimEnd('\0', ' '),
                    l_objDetail.m_nOpenPrice / 100.0, l_objDetail.m_nHighPrice / 100.0, l_objDetail.m_nLowPrice / 100.0,
                    l_dLast, l_dPrevClose, l_dChange, (long)l_objDetail.m_nTotalVolume);
            }
            l_objTable.DefaultView.Sort = m_strOnlineSort;
            return l_objTable.DefaultView.ToTable();
        }

        private void ShowOnlineTable(DataTable f_objTable)
        {
            if (!IsDisposed)
            {
                m_dgvGridView.DataSource = f_objTable;
            }
        }
    }
}
