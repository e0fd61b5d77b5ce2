using System;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch
    {
        /// <summary>
        /// Runs on the window's thread once ProcessFunctionAsync has rebuilt table 0: the request is
        /// no longer running, and the grid shows table 0. The scrip's history being in, the window takes
        /// its live ticks from now on: ProcessMessage compares each message's key with
        /// m_strActualKeyInfoForCompare (which StartProcessing cleared), the main program names the
        /// window after the scrip (GetEventSymbolDetailFromKey, before the subscription, which
        /// reads that caption) and subscribes it (SendEventBCastRequestEvnt), with the scrip's key
        /// without its "rowid@@" prefix, as StartProcessing unsubscribes it.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                m_bIsRunningWebServiceReq = false;
                if (m_strActualKeyInfo != "")
                {
                    string l_strHashKey = m_strActualKeyInfo;
                    if (m_strActualKeyInfo.Contains("@@"))
                    {
                        l_strHashKey = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    m_strActualKeyInfoForCompare = m_strActualKeyInfo;
                    if (wo != null)
                    {
                        wo(this, l_strHashKey);
                    }
                    if (wm != null)
                    {
                        wm(this, l_strHashKey);
                    }
                }
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        return;
                    }
                    // The grid is bound to table 0 itself, so the ticks ProcessTickWatchData inserts
                    // at its top show as they come; the paging buttons show copies of 100 rows.
                    int l_nRowCount = m_objDataSet.Tables[0].Rows.Count;
                    m_nTotalPageCount = (l_nRowCount + 99) / 100;
                    m_nCurrentPage = 1;
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    m_TxtBoxCounter.Text = (l_nRowCount > 0 ? 1 : 0) + " To " + l_nRowCount + " Of " + l_nRowCount;
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "CallBackOnMainThread()", exc.Message, LogType.ErrorLog);
            }
        }
    }
}
