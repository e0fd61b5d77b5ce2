/*
 * Filter and control-state logic for the filtered news form. CheckKeyWordISINSearchtext tests one
 * news item against the current ISIN, news ID and keyword ID filters. The symbol combo handler
 * rebuilds per-exchange flags before the exchange combo is refilled. ProcessFunctionAsync clears
 * the working tables and reads the filter XML, and CallBackOnMainThread runs DisplayRelatedFunc;
 * both hold m_nLockVar, so the two steps never overlap. The remaining methods switch controls on
 * or off by NewsSource and m_strIndexName, blank the reading pane and collapse the attachment
 * panels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_UI;

namespace NorviNor
{
	public partial class CFrmFilteredNewsBuzz : TickerPlant_UI.frmUIBaseAsync
    {
        #region Filter Local Methods

        /// <summary>
        /// This method is used to check wheather the Isin and NewsID is
        /// available in the KeywordISINSearchText string of D,T,Bse
        /// </summary>
        /// <param name="f_strISIN"></param>
        /// <param name="f_strNewsID"></param>
        /// <param name="f_strKeywordID"></param>
        /// <param name="f_nAddFlag"></param>
        public void CheckKeyWordISINSearchtext(string f_strISIN, string f_strNewsID, string f_strKeywordID, ref short f_nAddFlag)
        {
            // The three tests are independent and any one match sets f_nAddFlag to 1. Nothing here
            // resets the flag to 0, so the caller must set its starting value. An exception is
            // logged, but flags set by earlier tests are kept.
            try
            {
                int nNewsID = 0;
                string[] strArrayISIN = null;
                string[] strArrayNewsID = null;

                // "-1" in ISINSearchText turns the ISIN test off. Only TickerNews (comma) and
                // DowJones (pipe) split the list; any other source leaves the array null and skips
                // the loop. Tokens are compared whole and ignoring case but are not trimmed.
                // Example: TickerNews "INE001,INE002" against "ine002" matches on the second
                // token.
                if (ISINSearchText != "-1" && f_strISIN != "")
                {
                    if (NewsSource == "TickerNews")
                    {
                        strArrayISIN = f_strISIN.Split(',');

                    }
                    else if (NewsSource == "DowJones")
                    {
                        strArrayISIN = f_strISIN.Split('|');
                    }

                    for (int nLoopCount = 0; strArrayISIN != null && nLoopCount < strArrayISIN.Length; nLoopCount++)
                    {
                        if (ISINSearchText.ToUpper() == strArrayISIN[nLoopCount].ToUpper())
                        {
                            f_nAddFlag = 1;
                        }
                    }
                }
                // A news ID of -1 turns this test off. The ID list uses the opposite separator
                // order to the ISIN branch, but the same pairing applies: pipe for DowJones, comma
                // for TickerNews.
                if (NewsID != -1 && f_strNewsID != "")
                {
                    if (NewsSource == "DowJones")
                    {
                        strArrayNewsID = f_strNewsID.Split('|');
                    }
                    else if (NewsSource == "TickerNews")
                    {
                        strArrayNewsID = f_strNewsID.Split(',');
                    }

                    for (int nLoopCount = 0; strArrayNewsID != null && nLoopCount < strArrayNewsID.Length; nLoopCount++)
                    {
                        // Tokens that do not parse stay 0 and are skipped. Example: DowJones
                        // "12|x|34" yields 12 and 34 and ignores "x".
                        nNewsID = 0;
                        try
                        {
                            nNewsID = Convert.ToInt32(strArrayNewsID[nLoopCount]);
                        }
                        catch { }
                        if (nNewsID != 0)
                        {
                            if (NewsID == nNewsID)
                            {
                                f_nAddFlag = 1;
                            }
                        }
                    }

                }

                if (KeyWordID != -1)
                {
                    // Wrapping the list in commas makes only whole IDs match. Example: "5,17"
                    // becomes ",5,17,", which contains ",17," but not ",1,". Because
                    // f_strKeywordID is passed by value, the caller's string is unchanged.
                    f_strKeywordID = "," + f_strKeywordID.Trim() + ",";

                    if (f_strKeywordID.Contains("," + KeyWordID + ","))
                    {
                        f_nAddFlag = 1;
                    }
                }

            }
            catch (Exception exceptionObj)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckKeyWordISINSearchtext()", exceptionObj.Message, 3);
            }
        }

        /// <summary>
        /// The selected symbol name gives an FT code, and the FT code gives a pipe-separated list
        /// of exchange IDs. A missing entry converts to 0 and an empty string, so no flag is set.
        /// </summary>
        private void m_ComboSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strSymbolName = Convert.ToString(m_ComboSymbol.SelectedItem);
                int nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[strSymbolName]);

                string strExchangeID = Convert.ToString(m_objSymbolExchangeHashTable[nFTCode]);
                // All flags are reset first so that the previous symbol's exchanges do not carry
                // over. Only the NSE and MCX IDs are compared below, so m_bIsFoundInBSE stays
                // false after this handler.
                m_bIsFoundInBSE = false;
                m_bIsFoundInNSE = false;
                m_bIsFoundInMCXSE = false;

                Int32 nIDToCompare = 0;

                foreach (string strExchange in strExchangeID.Split('|'))
                {
                    if (strExchange.Trim() != "")
                    {
                        try
                        {
                            nIDToCompare = Convert.ToInt32(strExchange);
                        }
                        catch (Exception)
                        {
                        }

                        if (nIDToCompare == Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSE))
                        {
                            m_bIsFoundInNSE = true;
                        }
                        else if (nIDToCompare == Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX))
                        {
                            m_bIsFoundInMCXSE = true;
                        }
                    }
                }

                // The exchange combo is refilled only after every flag has been rebuilt for the
                // new symbol.
                FillExchangesCombo();
            }
            catch (Exception exceptionObj)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_ComboSymbol_SelectedIndexChanged()", exceptionObj.Message, 3);
            }
        }
        #endregion
        #region Filter Methods

        #region DataGridView Events

        /// <summary>
        /// This runs only when the grid already has a sorted column. The column's SortMode is
        /// copied from the static news grid column of the same name, so both grids need that
        /// column; otherwise the lookup fails and the error is logged.
        /// </summary>
        private void m_DataGridViewNews_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (m_DataGridViewNews.SortedColumn != null)
                {
                    string strColumnName = Convert.ToString(m_DataGridViewNews.SortedColumn.Name);
                    m_DataGridViewNews.Columns[strColumnName].SortMode = m_DataGridViewStaticNews.Columns[strColumnName].SortMode;
                    DataGridViewColumn dataGridViewColumn = m_DataGridViewNews.Columns[strColumnName];
                    string strSortOrder = Convert.ToString(m_DataGridViewNews.SortOrder);
                    // SortOrder is compared by its enum name. None matches neither branch, so no
                    // sort is applied.
                    if (strSortOrder == "Ascending")
                    {
                        m_DataGridViewNews.Sort(dataGridViewColumn, ListSortDirection.Ascending);
                    }
                    else if (strSortOrder == "Descending")
                    {
                        m_DataGridViewNews.Sort(dataGridViewColumn, ListSortDirection.Descending);
                    }
                    if (m_DataGridViewNews.SelectedRows.Count > 0)
                    {
                        // The selected row's index is recorded after sorting, so it refers to the
                        // row's new position.
                        m_nGridViewIndex = m_DataGridViewNews.SelectedRows[0].Index;
                    }

                    // The flag is set before the click handler is called with null arguments, so
                    // that handler can tell it was reached from a header click.
                    m_bIsColumnHeaderClick = true;
                    //call click method for data filling         
                    m_DataGridViewNews_Click(null, null);
                }

            }
            catch (Exception exceptionObj)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_DataGridViewStaticNews_ColumnHeaderMouseClick()", exceptionObj.Message, 3);
            }
        }

        #endregion
        #region Async Method's

        public override void ProcessFunctionAsync()
        {
            string strAppliedPreDefinedFilterName;
            // The lock on m_nLockVar is shared with CallBackOnMainThread, so filter reading and
            // display never run at the same time.
            lock (m_nLockVar)
            {
                //This function will be called parallely in a separate thread
                strAppliedPreDefinedFilterName = "";
                // Clicking Next keeps the loaded rows so the next page can be appended. Any other
                // run clears the temp table, the static news table and the dataset first.
                if (m_bBtnNextClick == false)
                {
                    if (m_objDataTableTemp != null)
                    {
                        m_objDataTableTemp.Clear();
                    }
                    if (m_objDataTableStaticNews != null)
                    {
                        m_objDataTableStaticNews.Clear();
                    }
                    if (m_objDataSetTemp != null)
                    {
                        m_objDataSetTemp.Clear();
                    }
                }
                if (m_strAppliedPreDefinedFilterPath != null && m_strAppliedPreDefinedFilterPath != "")
                {
                    if (m_strAppliedPreDefinedFilterName != null && m_strAppliedPreDefinedFilterName != "")
                    {
                        // A pending predefined filter takes priority. Example: "Budget_predef"
                        // sets FilterName to "#Budget". The path and name are then cleared, so
                        // this branch runs only once per request.
                        FilterName = '#' + m_strAppliedPreDefinedFilterName.Replace("_predef", "");
                        strAppliedPreDefinedFilterName = m_strAppliedPreDefinedFilterName;
                        ReadFilterXmlForPredefinedFilter(strAppliedPreDefinedFilterName);
                    }
                    m_strAppliedPreDefinedFilterPath = null;
                    m_strAppliedPreDefinedFilterName = null;
                }//Pradefined news condition.
                else if ((FilterName.StartsWith('#'.ToString())) || (FilterName.EndsWith("_predef")))
                {
                    //Read filter to get the Search Text
                    if (NewsSource == "AllNews")
                    {
                        // A filter named with a leading '#' or a trailing "_predef" is read as
                        // predefined only for AllNews. Every other source reads it through
                        // ReadFilterXml.
                        strAppliedPreDefinedFilterName = m_strAppliedPreDefinedFilterName;
                        ReadFilterXmlForPredefinedFilter(FilterName);
                    }

                    else
                    {
                        ReadFilterXml(FilterName);
                    }
                }
                else
                {
                    //Read filter to get the Search Text
                    ReadFilterXml(FilterName);
                }
            }
        }
        //Disable controls of Predefined News
        private void DisableControlsForPredefinedNews()
        {
            // These ten controls are locked before the source/layout branch runs. In the first
            // branch the keyword checkbox is re-enabled, so it stays usable while the rest is
            // locked.
            m_BtnFilterManager.Enabled = false;
            m_ComboFilterProfile.Enabled = false;
            m_BtnApplyFilter.Enabled = false;
            m_PanelSelectDate.Enabled = false;
            m_ComboNewsSource.Enabled = false;
            m_CheckKeyWordSearch.Enabled = false;
            m_CheckQuickSearch.Enabled = false;
            m_TxtBoxSearch.Enabled = false;
            m_TxtBoxKeyword.Enabled = false;
            m_BtnMultipleSource.Enabled = false;
            if (NewsSource == "DowJones" || (NewsSource == "TickerNews" && m_strIndexName == "FrmFilterNewsBuzz"))
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_BtnDisplayKeywordHeader.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = true;
            }
            else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
            {
                m_PanelSelectDate.Visible = false;
                m_BtnDisplayKeywordHeader.Visible = false;
            }
            else
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = false;
                m_BtnDisplayKeywordHeader.Visible = true;
            }
        }
        //Enable controls of Predefined News
        private void EnableControlsForPredefinedNews()
        {
            // This unlocks the same ten controls as DisableControlsForPredefinedNews, and the
            // branch that follows is identical to it. Outside the profile layout, the keyword text
            // box therefore ends up disabled again.
            m_BtnFilterManager.Enabled = true;
            m_ComboFilterProfile.Enabled = true;
            m_BtnApplyFilter.Enabled = true;
            m_PanelSelectDate.Enabled = true;
            m_ComboNewsSource.Enabled = true;
            m_CheckKeyWordSearch.Enabled = true;
            m_CheckQuickSearch.Enabled = true;
            m_TxtBoxSearch.Enabled = true;
            m_TxtBoxKeyword.Enabled = true;
            m_BtnMultipleSource.Enabled = true;
            if (NewsSource == "DowJones" || (NewsSource == "TickerNews" && m_strIndexName == "FrmFilterNewsBuzz"))
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_BtnDisplayKeywordHeader.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = true;
            }
            else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
            {
                m_PanelSelectDate.Visible = false;
                m_BtnDisplayKeywordHeader.Visible = false;
            }
            else
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = false;
                m_BtnDisplayKeywordHeader.Visible = true;
            }
        }

        public override void CallBackOnMainThread()
        {
            //This function will be called on main thread
            try
            {
                // This runs on the UI thread. It waits for ProcessFunctionAsync to release the
                // lock before displaying. Any exception here is discarded without logging.
                lock (m_nLockVar)
                {
                    DisplayRelatedFunc();
                }
            }
            catch (Exception) { }
        }

        // Enable controls of filtered news
        private void EnableNewsContorls()
        {
            // The first branch requires the FrmFilterNewsBuzz layout for DowJones as well as
            // TickerNews. The DisableNewsContorls branch accepts DowJones in any layout.
            m_GroupHeader.Enabled = true;
            m_PanelSelectDate.Enabled = true;
            m_TxtBoxKeyword.Enabled = true;
            m_CheckKeyWordSearch.Enabled = true;
            if (NewsSource == "DowJones" && m_strIndexName == "FrmFilterNewsBuzz" || (NewsSource == "TickerNews" && m_strIndexName == "FrmFilterNewsBuzz"))
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_BtnDisplayKeywordHeader.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = true;
            }
            else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
            {
                m_PanelSelectDate.Visible = false;
                m_BtnDisplayKeywordHeader.Visible = false;
            }
            else
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = false;
                m_BtnDisplayKeywordHeader.Visible = true;
            }
        }
        //disable controls of filtered news
        private void DisableNewsContorls()
        {
            // Unlike the predefined variant, the keyword checkbox is disabled in every branch
            // here.
            m_GroupHeader.Enabled = false;
            m_PanelSelectDate.Enabled = false;
            m_TxtBoxKeyword.Enabled = false;
            m_CheckKeyWordSearch.Enabled = false;
            if (NewsSource == "DowJones" || (NewsSource == "TickerNews" && m_strIndexName == "FrmFilterNewsBuzz"))
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_BtnDisplayKeywordHeader.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = false;
            }
            else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
            {
                m_PanelSelectDate.Visible = false;
                m_BtnDisplayKeywordHeader.Visible = false;
            }
            else
            {
                m_TxtBoxKeyword.Visible = true;
                m_CheckKeyWordSearch.Visible = true;
                m_TxtBoxKeyword.Enabled = false;
                m_CheckKeyWordSearch.Enabled = false;
                m_BtnDisplayKeywordHeader.Visible = true;
            }
        }
        /// <summary>
        /// The page is blanked in three steps: DocumentText is set, an empty Document.Write
        /// follows, and then a full refresh. This happens only while the browser is alive and has a
        /// document. AttachNavigation still runs for a disposed browser, as long as the reference
        /// is not null.
        /// </summary>
        public void ClearReadingPane()
        {
            try
            {
                if (m_WebBrowserNewsDetail != null)
                {
                    if (m_WebBrowserNewsDetail.IsDisposed == false)
                    {
                        if (m_WebBrowserNewsDetail.Document != null)
                        {
                            m_WebBrowserNewsDetail.DocumentText = "";
                            m_WebBrowserNewsDetail.Document.Write("");
                            m_WebBrowserNewsDetail.Refresh(WebBrowserRefreshOption.Completely);
                        }
                    }
                    AttachNavigation();
                }
            }
            catch (Exception exceptionObj)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ClearReadingPane()", exceptionObj.Message, 3);
            }
        }

        #endregion
        
        #region Html Event Methods

        /// <summary>
        /// The attachment and download-status panels are hidden and undocked so they take no space.
        /// The sub-container and web browser panels then fill the freed area.
        /// </summary>
        public void ClearChartToolBar()
        {
            m_PanelAttachment.Visible = false;
            m_PanelAttachment.Dock = DockStyle.None;

            m_PanelDownloadStatus.Visible = false;
            m_PanelDownloadStatus.Dock = DockStyle.None;

            m_PanelSubContainer.Dock = DockStyle.Fill;
            m_PanelWebBrowser.Dock = DockStyle.Fill;

        }
        #endregion
        #endregion
    }
}
