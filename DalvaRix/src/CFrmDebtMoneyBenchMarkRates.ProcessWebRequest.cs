/*
 * Clears the grid and last-update text, sets flags and the title, then starts the asynchronous
 * process, logging any exception instead of rethrowing it.
 */
using System;
using System.Windows.Forms;

using FennoRel;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : TickerPlant_UI.frmUIBaseAsync
    {
        
        #region Private Member Method

        private void ProcessWebRequest(object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                // Detaching the data source clears the old rows before the new request runs.
                m_dgvGridView.DataSource = null;

                m_bIsBinded = true;

                if (IsTitleVisible)
                {
                    this.Text = m_strTitle;
                }

                // Tag gets the title even when the window text does not.
                Tag = m_strTitle;

                m_bIsNormalReq = true;
                // Both flags are already set when this starts.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 3);
            }
        }

        #endregion 

    }
}
