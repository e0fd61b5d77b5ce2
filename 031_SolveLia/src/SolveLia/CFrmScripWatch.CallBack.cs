using System;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch
    {
        /// <summary>
        /// Runs on the window's thread once ProcessFunctionAsync has rebuilt table 0: the request is
        /// no longer running, and the grid shows the first page of 100 rows, the way the paging
        /// buttons (FillDataGrid) show the others.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                m_bIsRunningWebServiceReq = false;
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        return;
                    }
                    int l_nRowCount = m_objDataSet.Tables[0].Rows.Count;
                    m_nTotalPageCount = (l_nRowCount + 99) / 100;
                    m_nCurrentPage = 1;
                    FillDataGrid(0, Math.Min(100, l_nRowCount));
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "CallBackOnMainThread()", exc.Message, LogType.ErrorLog);
            }
        }
    }
}
