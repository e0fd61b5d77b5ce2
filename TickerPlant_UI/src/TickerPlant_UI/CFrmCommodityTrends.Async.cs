using System;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTrends : frmUIBaseAsync
    {
        /// <summary>
        /// Runs on the worker thread that ProcessWebRequest starts: asks the data web service for the
        /// request FormAndProcessRequest built, filling m_objDataSet by reference, and builds the chart
        /// keys when tables came back (as the commodity top gainers window does).
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count != 0)
                {
                    CreateChartKey();
                }
            }
        }

        /// <summary>
        /// Back on the UI thread: binds the first table to the grid, hides the key and chart helper
        /// columns, reads the last update time from the second table's MaxTimeStamp / MaxDateTime, and
        /// restarts the refresh timer that the tick stopped.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_dgvGridView.Columns.Contains("Key"))
                            m_dgvGridView.Columns["Key"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                        if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            DataTable l_objTable = m_objDataSet.Tables[1];
                            if (l_objTable.Columns.Contains("MaxTimeStamp") && Convert.ToString(l_objTable.Rows[0]["MaxTimeStamp"]) != "")
                                m_nLastUpdateTime = Convert.ToInt64(l_objTable.Rows[0]["MaxTimeStamp"]);
                            if (l_objTable.Columns.Contains("MaxDateTime") && Convert.ToString(l_objTable.Rows[0]["MaxDateTime"]) != "")
                            {
                                m_strLastUpdateTime = "   LUT : " + Convert.ToDateTime(l_objTable.Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    m_strLastUpdateTime += " IST";
                            }
                        }
                    }
                }
                m_objRefreshTimer.Start();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", f_objException.Message, 3);
            }
        }
    }
}
