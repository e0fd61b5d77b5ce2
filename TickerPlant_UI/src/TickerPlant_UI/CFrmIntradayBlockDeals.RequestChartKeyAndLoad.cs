/*
 * Builds and runs a bulk-deals query for the segments the user has checked, and prepares the
 * returned rows for charting. FormAndProcessRequest turns the checked segment names and the volume
 * and value text boxes into a pipe-delimited filter string. It stores that string in a web-service
 * request structure, starts the asynchronous load through ProcessWebRequest, and subscribes
 * broadcasts for each segment. SendDelBCastRequest first drops the segments recorded in
 * m_objHashRequest by the previous request. CreateChartKey walks the first table of the shared
 * m_objDataSet under a lock, adding hidden helper columns and a segment-specific key per row,
 * while the Load and menu handlers restore workspace filters and manage window chrome.
 */
#define MODE_LIVE

#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Drawing.Printing;
using System.Resources;


using TickerPlant_Common;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using System.Data.SqlTypes;
using ZedGraph;

using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

using ExcelApp = Microsoft.Office.Interop.Excel;
#endregion
namespace TickerPlant_UI
{
    public partial class CFrmIntradayBlockDeals : TickerPlant_UI.frmUIBaseAsync
    {
        #region Fields
        /// <summary>
        /// Starts as an empty configuration object; the Load handler reads its volume, LTP and
        /// percent-change strings only when a workspace is being restored, and may write
        /// m_strVolume back into it.
        /// </summary>
        private CEventTrackerConfiguration m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";
        #endregion


        #region Public Methods


        /// <summary>
        /// This Method call the request according to the segment check by user.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // The pending request count equals the number of checked segments; the volume and
                // value texts are copied raw, before any numeric check.
                m_nRequest = m_ArrayListCheck.Count;
                m_stFilterCriteria.m_strVolume = m_TPTextBoxVolume.Text;
                m_stFilterCriteria.m_strValue = m_TPTextBoxValue.Text;
                m_stFilterCriteria.m_nTabIndex = m_nTabIndex;
                m_stFilterCriteria.m_nReportTypeCode = m_nFlag;


                // CheckWorkSpaceLoad is cleared at the end of the Load handler, so only a request
                // made during workspace restore keeps the loaded filter criteria.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                // objArrayList is the same list object as m_ArrayListCheck, while
                // m_ArrayListRequest gets a separate copy of its current items.
                ArrayList objArrayList = m_ArrayListCheck;
                m_ArrayListRequest = new ArrayList();
                m_ArrayListRequest.AddRange(m_ArrayListCheck);
         
                // With no checked segments nothing is sent, and the previous broadcast
                // subscriptions are left in place.
                if (objArrayList.Count > 0)
                {
                    int nSegmentID = -1;
                    // This must run before m_objHashRequest is replaced below, because it reads
                    // that table to unsubscribe the segments of the previous request.
                    SendDelBCastRequest();
                    StringBuilder strSegments = new StringBuilder();
                    // Joins the segment ids with '^'; for example, ids 4 and 3 give "4^3".
                    // m_stFilterCriteria keeps only the last segment name, because each pass
                    // overwrites it.
                    for (int nCount = 0; nCount < objArrayList.Count; nCount++)
                    {
                        if (nCount != 0)
                        {
                            strSegments.Append("^");
                        }
                        string strSegmentName = objArrayList[nCount].ToString();
                        m_stFilterCriteria.m_strSegmentName = strSegmentName;
                        nSegmentID = CUIFunctions.GetSegmentIdForString(strSegmentName);
                        strSegments.Append(nSegmentID.ToString());

                    }
                    m_strSegmentID = strSegments.ToString();

                    //Creating the data structure for the web service request
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    // The segment and instrument type here are fixed at 1; the chosen segments
                    // travel only inside the filter string under tag 1182.
                    m_stRequestStructure.l_nSegmentId = 1;
                    m_stRequestStructure.l_nInstrumentType = 1;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_INTRADAY_BULK_DEALS);
                    string strFilterCriteria = "";
                    // m_stFilterCriteria.m_nTabIndex is copied again after this switch, so the
                    // saved criteria keep the same tab index that the request uses.
                    switch (m_TPComboBoxLTP.Text)
                    {
                        case "High":
                            m_nTabIndex = 1;
                            break;

                        case "Low":
                            m_nTabIndex = 2;
                            break;

                        case TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW:
                            m_nTabIndex = 3;
                            break;

                        default:
                            m_nTabIndex = -1;
                            break;
                    }
                    m_stFilterCriteria.m_nTabIndex = m_nTabIndex;

                // Builds "|tag=value" pairs ending in '|'. With segments "4^3", volume "500" and
                // value "1000" it starts "|1182=4^3|1021=20000|1023=500|1032=1000000|1033=1000|…".
                // Empty or non-numeric text in either box makes Convert.ToInt32 throw, so the
                // catch logs it and neither the web request nor the subscriptions below happen.
                strFilterCriteria = '|'.ToString() + 1182 + "="
                                           + strSegments + '|'.ToString() + 1021 + "="
                                           + 20000 + '|'.ToString() + 1023 + "="
                                           + Convert.ToInt32(m_TPTextBoxVolume.Text) + '|'.ToString() + 1032 + "="
                                           + 1000000 + '|'.ToString() + 1033 + "="
                                           + Convert.ToInt32(m_TPTextBoxValue.Text) + '|'.ToString() + 1038 + "="
                                           + 15 + '|'.ToString() + 1003 + "="
                                           + 25 + '|'.ToString() + 1040 + "="
                                           + 1 + '|'.ToString() + 1194 + "="
                                           + m_nTabIndex + '|'.ToString() + 1221 + "="
                                           + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET + '|'.ToString() + 1124 + "=" +
                                           m_nFlag +'|'.ToString() ;

                    // The filter is encoded as ASCII, so any non-ASCII character in the
                    // concatenated values would be replaced in the bytes sent.
                    m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);

                    // The request structure is not read inside ProcessWebRequest itself; it stays
                    // in m_stRequestStructure for the asynchronous process that ProcessWebRequest
                    // starts.
                    ProcessWebRequest(this, m_stRequestStructure);

                    // A fresh table records exactly the segments subscribed now, which the next
                    // call to SendDelBCastRequest uses to unsubscribe. A segment name checked
                    // twice makes Hashtable.Add throw, which the outer catch logs after the first
                    // subscription.
                    m_objHashRequest = new Hashtable();
                    for (int nIndexKey = 0; nIndexKey < objArrayList.Count; nIndexKey++)
                    {
                        switch (objArrayList[nIndexKey].ToString())
                        {
                             // Each known segment gets the same id and instrument type used
                             // elsewhere in this class: NSE 4/1, BSE 3/1, MCX-SX 34/3. Unlisted
                             // names are neither subscribed nor recorded.
                             case "NSE":
                                m_nSegmentID = 4;
                                m_nInstrumentType = 1;

                                m_delSendEventBCastRequest.Invoke(m_nSegmentID);
                                m_objHashRequest.Add("NSE", "NSE");
                                break;

                            case "BSE":
                                m_nSegmentID = 3;
                                m_nInstrumentType = 1;
                                m_delSendEventBCastRequest.Invoke(m_nSegmentID);
                                m_objHashRequest.Add("BSE", "BSE");
                              
                                break;

                            case "MCX-SX":
                                m_nSegmentID = 34;
                                m_nInstrumentType = 3;
                                m_delSendEventBCastRequest.Invoke(m_nSegmentID);
                                m_objHashRequest.Add("MCX-SX", "MCX-SX");

                                break;
                        }
                       
                    }
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", objException.Message, 3);
            }

        }

        #endregion Public Methods

        #region PRIVATE METHODS


        /// <summary>
        ///  This Method Create Key to chart.
        /// </summary>
        private void CreateChartKey()
        {
            // Locks the shared data set so the rows are not read or changed through the same lock
            // while columns and keys are added.
            lock (m_objDataSet)
            {
                try
                {
                    string strSegmentName = "";
                    int nSegmentId = 0;
                    int nInstrumentId = 0;
                    int nJavaTime = 0;
                    string strSeries = "";
                    string strKey = "";
                    string strExcelSymbol = "";
                    string strInstrument = "";
                    string strSegment = "";
                    // The key collection is emptied on every call, even when the table turns out
                    // to be empty.
                    m_objArrayKeyCollection.Clear();
                    // Works only on the first table, and only when it has rows; an empty result
                    // leaves the data set untouched.
                    if ((m_objDataSet.Tables.Count != 0) && (m_objDataSet.Tables[0].Rows.Count > 0))
                    {
                        // The helper columns are added once and reused on later calls; the Load
                        // handler hides grid columns with these names.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }

                        for (int nIndex = 0; nIndex < m_objDataSet.Tables[0].Rows.Count; nIndex++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                strExcelSymbol = m_objDataSet.Tables[0].Rows[nIndex]["sSymbol"].ToString();
                                m_objDataSet.Tables[0].Rows[nIndex]["SymbolForChart"] = strExcelSymbol;
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                strSegment = m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_NSEGMENTID].ToString();
                                // The segment column may be matched by text or by numeric id;
                                // either form maps to 3, 4 or 34, and any other id falls through
                                // the branches below without a key.
                                nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_NSEGMENTID]);

                                if ((strSegment == "BSE") || (nSegmentId == 3))
                                {
                                    nSegmentId = 3;
                                }
                                else if ((strSegment == "NSE") || (nSegmentId == 4))
                                {
                                    nSegmentId = 4;
                                }
                                else if ((strSegment == "MCX-SX") || (nSegmentId == 34))
                                {
                                    nSegmentId = 34;
                                }
                            }

                            // Instrument id comes from the NFTCODE column when present, otherwise
                            // from the alternative code column.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                nInstrumentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_NFTCODE]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                            {
                                nInstrumentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex]["WELNORIXCode"]);
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains("Instrument"))
                            {
                                strInstrument = m_objDataSet.Tables[0].Rows[nIndex]["Instrument"].ToString();
                            }
                            // Without a series column every row is charted as series "EQ", which
                            // is also the series passed to the NSE and MCX-SX key builders.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                            {
                                strSeries = m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_SERIES].ToString();
                                m_objDataSet.Tables[0].Rows[nIndex]["SeriesForChart"] = strSeries;
                            }
                            else
                            {
                                strSeries = "EQ";
                                m_objDataSet.Tables[0].Rows[nIndex]["SeriesForChart"] = strSeries;
                            }


                            // The 'N' flag is passed to the NSE key builder as its byte value.
                            Char chIsIndex = 'N';

                            // The second CreateKey argument is 1 for BSE and NSE and 3 for MCX-SX,
                            // matching the instrument types set per segment in
                            // FormAndProcessRequest.
                            if (nSegmentId == 3)
                            {
                                nJavaTime = 1;
                                if ((-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nSegmentId
                                                         , nJavaTime, nInstrumentId,
                                                         ref strKey)))
                                {
                                    // A key failure leaves this row with an empty key; this row
                                    // and later rows still get the zero-to-null pass below.
                                    strKey = "";
                                }

                               
                                m_objDataSet.Tables[0].Rows[nIndex]["Key"] = strKey;

                                // For BSE, SeriesForChart is overwritten with the segment label
                                // and symbol, for example "BSE  RELIANCE" with two spaces,
                                // replacing the series stored above.
                                strSegmentName = "BSE  " + strExcelSymbol.Trim();
                                m_objDataSet.Tables[0].Rows[nIndex]["SeriesForChart"] = strSegmentName;
                            }
                            else if (nSegmentId == 4)
                            {
                                nJavaTime = 1;
                                // The NSE key also depends on the series bytes and the index flag,
                                // so the same instrument in different series gets different keys.
                                if ((-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nSegmentId
                                    , nJavaTime, nInstrumentId,
                                   System.Text.Encoding.ASCII.GetBytes(strSeries),
                                    Convert.ToByte(chIsIndex), ref strKey)))
                                {
                                    strKey = "";
                                }

                             
                                m_objDataSet.Tables[0].Rows[nIndex]["Key"] = strKey;                                        

                                // This label is built, but the NSE branch does not store it into
                                // SeriesForChart, so NSE rows keep the plain series there.
                                strSegmentName = "NSE  " + strExcelSymbol.Trim() + " "
                                    + strSeries;
                            }
                            else if (nSegmentId == 34)
                            {
                                nJavaTime = 3;
                                // The MCX-SX key builder receives the constant 2 where the NSE
                                // call passes the index flag.
                                if ((-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(nSegmentId
                                    , nJavaTime, nInstrumentId,
                                   System.Text.Encoding.ASCII.GetBytes(strSeries),
                                    2, ref strKey)))
                                {
                                    strKey = "";
                                }

                                
                                m_objDataSet.Tables[0].Rows[nIndex]["Key"] = strKey;
                              
                                strSegmentName = "MCX-SX  " + strExcelSymbol.Trim() + " "
                                    + strSeries;
                                m_objDataSet.Tables[0].Rows[nIndex]["SeriesForChart"] = strSegmentName;

                            }

                            // Replaces every cell that converts to a zero decimal with DBNull, so
                            // "0" or "0.00" shows blank while "EQ" throws and is skipped. A cell
                            // that is already DBNull also throws and is skipped, so a repeat run
                            // leaves it unchanged. This runs after the key is built, so this row's
                            // numeric ids are already read.
                            for (int nIndexCol = 0; nIndexCol < m_objDataSet.Tables[0].Columns.Count; nIndexCol++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nIndex][nIndexCol]) == 0)
                                        m_objDataSet.Tables[0].Rows[nIndex][nIndexCol] = DBNull.Value;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception objException)
                {
                    // Any uncaught error, such as an unconvertible segment or code value, stops
                    // processing of all remaining rows; rows already handled keep their keys.
                    CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", objException.Message,
                                       3);
                }
            }
        }

        /// <summary>
        /// This event used for Submit Web service Request through that value filter will apply 
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Clears the last-update text and the rows of m_objDataSet before the asynchronous
                // load starts, so stale rows and time are not shown with the new query.
                m_strLastUpdateTime = "";
                Text = "Bulk Deals";
                m_objDataSet.Clear();
                // The request is carried out by the asynchronous machinery of the base form; this
                // method returns without waiting for data.
                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, 3);
            }
        }

        /// <summary>
        /// This method fills the filter criteria; no additional criteria are applied.
        /// </summary>
        /// <param name="f_strFilter"></param>
        /// <returns></returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // Always hands back an empty filter string and returns 0; the -1 return is reached
            // only if the assignment itself throws.
            try
            {
                string strFilterCriteria = "";
                f_strFilter = strFilterCriteria;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message,
                                  3);
                return -1;
            }
            return 0;
        }
        #endregion PRIVATE METHODS


        #region EVENTS


        private void CFrmIntradayBlockDeals_Load(object sender, EventArgs e)
        {
            try
            {
                // The size captured here is what the title toggle handler restores later.
                m_objOldSize = Size;
                // A fresh window gets default attributes; a window restored from a workspace
                // instead reapplies the saved colour flag and, if it was maximised, uses the
                // default size and location as its restore bounds.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (CheckedColor)
                    {
                        m_chkSetForeColor.Checked = CheckedColor;
                    }
                    else
                    {
                        m_chkSetForeColor.Checked = false;
                    }
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // The button shows the action that is available: a linked window shows the Unlink
                // image and attaches its link events, and an unlinked one shows Link.
                if (IsLinkIntradayBlockDeals)
                {
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");

                }

                if (CheckWorkSpaceLoad && m_objEventTrackerConfiguration != null)
                {
                        // Each saved filter string falls back to a default when it is null, empty,
                        // "~", or already the default value.
                        if ((m_objEventTrackerConfiguration.m_strVolume != null) && (m_objEventTrackerConfiguration.m_strVolume != "0")
                        && (m_objEventTrackerConfiguration.m_strVolume != "") && (m_objEventTrackerConfiguration.m_strVolume != "~"))
                    {
                        m_strFilterVolume = m_objEventTrackerConfiguration.m_strVolume;
                    }
                    else
                    {
                        m_strFilterVolume = "0";
                    }
                    if ((m_objEventTrackerConfiguration.m_strLTPMoreThan != null) && (m_objEventTrackerConfiguration.m_strLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO) && (m_objEventTrackerConfiguration.m_strLTPMoreThan != "")
                                            && (m_objEventTrackerConfiguration.m_strLTPMoreThan != "~"))
                    {
                        m_strFilterLTPMoreThan = m_objEventTrackerConfiguration.m_strLTPMoreThan;
                    }
                    else
                    {
                        m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }
                    if ((m_objEventTrackerConfiguration.m_strLTPLessThan != null) && (m_objEventTrackerConfiguration.m_strLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO) && (m_objEventTrackerConfiguration.m_strLTPLessThan != "")
                                            && (m_objEventTrackerConfiguration.m_strLTPLessThan != "~"))
                    {
                        m_strFilterLTPLessThan = m_objEventTrackerConfiguration.m_strLTPLessThan;
                    }
                    else
                    {
                        m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }
                    if ((m_objEventTrackerConfiguration.m_strPercentChangeLessThan != null) && (m_objEventTrackerConfiguration.m_strPercentChangeLessThan != TERMINAL_QUERY_MODULE_DEFAULT) && (m_objEventTrackerConfiguration.m_strPercentChangeLessThan != "")
                                            && (m_objEventTrackerConfiguration.m_strPercentChangeLessThan != "~") && (m_objEventTrackerConfiguration.m_strPercentChangeLessThan != "0")
                                            && (m_objEventTrackerConfiguration.m_strPercentChangeLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO))
                    {
                        // This block runs after the volume block, so its result decides
                        // m_strFilterVolume and also writes m_strVolume back into the
                        // configuration object.
                        m_strFilterVolume = m_objEventTrackerConfiguration.m_strPercentChangeLessThan;
                        m_objEventTrackerConfiguration.m_strVolume = m_objEventTrackerConfiguration.m_strPercentChangeLessThan;
                    }
                    else
                    {
                        m_strFilterVolume = "0";
                        m_objEventTrackerConfiguration.m_strVolume = "0";
                    }

                }
                // The helper columns added by CreateChartKey stay in the data but are hidden from
                // the grid.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                // Reapplies the restored filters once, then clears the workspace flag so later
                // requests and exchange changes reset the filter criteria.
                if (CheckWorkSpaceLoad)
                {
                    FilterData();
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmIntradayBlockDeals_Load()",
                    objException.Message, 3);
            }
        }

       
        private void CFrmIntradayBlockDeals_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The MDI position is saved before the parent is removed, so clearing the
                    // check can put the window back where it was.
                    m_objMDIOldLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow =true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objMDIOldLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, 
                    3);
            }
        }

        /// <summary>
        /// This event is used for Open or Close the Title of the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Showing the title restores the caption from Tag, so a null Tag makes ToString
                // throw and the catch logs it; hiding it clears the caption and the control box.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible =true;
                }
                else
                {
                   
                    this.Text = "";
                    this.ControlBox = false;
                    this.m_bIsTitileVisible=false;
                   
                }
                // Resets to the size captured at load, whichever way the title was toggled.
                this.Size = m_objOldSize;
               
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", objException.Message, 
                    3);
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The header panel visibility and m_bIsHeaderVisible are set together so the flag
                // always matches what is shown.
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
                
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", objException.Message, 3);
            }
        }
        #endregion EVENTS



        private short FillVolumeCombo()
        {
            return 0;
        }

        private short FillValueCombo()
        {
            return 0;
        }

        #region delegates and events

        /// <summary>
        /// The ids 4, 3 and 34 must stay in step with those used in FormAndProcessRequest, or old
        /// subscriptions would not be dropped.
        /// </summary>
        private void SendDelBCastRequest()
        {
            // Issues an unsubscribe through m_delSendEventDelBCastRequest for each segment the last request subscribed
            // through m_delSendEventBCastRequest, using the same ids 4, 3 and 34.
            if (m_objHashRequest.ContainsKey("NSE"))
            {
                m_delSendEventDelBCastRequest.Invoke(4);
            }

            if (m_objHashRequest.ContainsKey("BSE"))
            {
                m_delSendEventDelBCastRequest.Invoke(3);
            }

            if (m_objHashRequest.ContainsKey("MCX-SX"))
            {
                m_delSendEventDelBCastRequest.Invoke(34);
            }

        }

        #endregion delegates and events


        private void m_ComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the exchange selection puts the exchange combo back to "Select" and,
                // outside workspace restore, resets the filter criteria.
                m_TPComboBoxExchange.Text = "Select";
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboExchange_SelectedIndexChanged()", objException.Message,
                    3);
            }
        }
    }
}
