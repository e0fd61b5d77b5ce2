using System;
using System.Windows.Forms;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {
        /// <summary>
        ///  Fills the Filter Criteria.
        /// </summary>
        /// <param name="f_strFilter">Filter </param>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // Returns 0 on success and -1 after logging any exception.
            try
            {
                string strFilter = "";
                DateTime objLIBORDate = Convert.ToDateTime("01/01/1980");
                DateTime dtFromDate = Convert.ToDateTime("01/01/1980");
                DateTime dtToDate = Convert.ToDateTime("01/01/1980");
                DateTime dtMsgDTFrom = Convert.ToDateTime("01/01/1980");
                DateTime dtMsgDTTo = Convert.ToDateTime("01/01/1980");
                int nFromDateTime = 0;
                int nToDateTime = 0;
                int nDefineMsgDateTimeFrom = 0;
                int nDefineMsgDateTimeTo = 0;
                int nDefineLIBORDate = 0;

                // Initialize
                this.m_bIsHistoricalData = false;

                // In current mode the from-stamp stays 0, so the request carries no lower bound.
                if (!m_bLIBORDateFlag) // if Historical flag ie, Not Current lIBOR mode, then set the date from date and to date
                {
                    // A from-date or to-date box whose text cannot be parsed as a date throws
                    // here, and the catch turns that into -1 with f_strFilter left unchanged.
                    dtFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                    nFromDateTime = ConvertDateTimeToMsgTimeStamp(dtFromDate);

                    dtToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                    nToDateTime = ConvertDateTimeToMsgTimeStamp(dtToDate);

                }
                else // if Current flag is set, then the to date is todays's date
                {
                    // Today is formatted as day, month abbreviation and year, upper-cased, then
                    // parsed back, so the time of day is dropped and the filter's to-date is
                    // today's midnight.
                    dtToDate = Convert.ToDateTime(DateTime.Now.ToString("ddMMMyyyy").ToUpper());
                    nToDateTime = ConvertDateTimeToMsgTimeStamp(dtToDate);
                }

                // set filter criteria based on which date to show
                strFilter = ("|" + nFromDateTime + "|" + nToDateTime);

                // The ref parameter is written only on success, so callers should read it only
                // when 0 is returned.
                f_strFilter = strFilter;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, 3);
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// To process Web request.
        /// </summary>
        /// <param name="f_objWindow">Form currently on display</param>
        /// <param name="f_stInfoFeedRequestStructure">Feed request details</param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {

            try
            {
                m_strLastUpdateTime = "";
                // The grid is cleared before the new request starts, so rows from the previous
                // period are not shown alongside the new ones.
                m_dgvGridView.DataSource = null;
                m_bIsBinded = true;

                if (IsTitleVisible)
                {
                    this.Text = m_strTitle;
                }

                Tag = m_strTitle;

                //to indicate whether we should discard the unsolicited requests comming after the intial snapshot
                m_bIsNormalReq = true;

                // The request is started last, after the grid, title and flags have been reset.
                StartAsyncProcess();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 3);
            }
        }

    }
}
