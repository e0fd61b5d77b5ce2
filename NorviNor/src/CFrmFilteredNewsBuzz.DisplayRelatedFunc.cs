/*
 * Finishes a news load on the filtered news form. It hides the loading picture, decides whether
 * the period selector stays usable, then, for the selected news source, merges the fetched page in
 * m_objDataSetTemp into the accumulated m_objDataSetNews and fills the grid from that page. Paging
 * totals come from row 0 of a second result table, and the page size is clamped by m_nNewsPerPage
 * and by the row count on the last page. For TickerNews and ALL it also records the newest and
 * oldest news timestamps of the merged set, and the Moneylife path can add up to 50 live headlines
 * on page 1. Afterwards it resets the live tick set to an empty copy of the news schema, refreshes
 * the counters, tooltip and window title, and, for '#' or '_predef' filter names, looks the filter
 * up in the predefined filter table.
 */
#region "USING DIRECTIVES"
using System;
using System.Data;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
#endregion

#region "NAME SPACE"
namespace NorviNor
{
  /// <summary>
  /// This Class Is Responsible For Displaying Filtered News Buzz.
  /// </summary>
  public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
  {
    #region "EVENT HANDLER FOR MENU ITEMS"
    /// <summary>
    /// Eval "DisplayRelatedFunc" In A Callback Function.
    /// </summary>
    private void DisplayRelatedFunc()
    {
      // Everything runs inside one try so that a failure anywhere leaves the form usable. The
      // catch at the end only calls EnableNewsContorls again, and no error is logged at that
      // level.
      try
      {
        // The loading indicator is hidden and the controls are re-enabled first, so they are
        // restored even when the data turns out to be empty or a later step throws.
        m_PictureBoxLoading.Visible = false;
        EnableNewsContorls();

        // These two counters are filled by reference through FillNewsInGridView and passed on to
        // SetCounterInfo. They stay 0 on every path that does not fill the grid, such as an empty
        // result or an unlisted source.
        int nDisplayedItems = 0;
        int nMatchedWithFilter = 0;

        #region "DISABLE PERIOD SELECT "
        // An empty applied filter leaves the period panel's enabled state as the last call left
        // it.
        if (m_strAppliedFilter != "")
        {
          // "NA" and the four fixed category filters keep the period selector enabled. Any other
          // filter is a saved filter and gets no period choice.
          if (m_strAppliedFilter.Equals("NA") || m_strAppliedFilter.Equals("COMMODITY") || m_strAppliedFilter.Equals("EQUITY") || m_strAppliedFilter.Equals("BANKERS") || m_strAppliedFilter.Equals("FLASHNEWS"))
          {
            // Enabling the panel does not change the selected period, so a fixed category keeps
            // whatever period was already chosen.
            m_PanelSelectDate.Enabled = true;
          }
          else
          {
            m_PanelSelectDate.Enabled = false;

            // The reset needs at least one period in the combo and a non-empty FilterName.
            // Otherwise the panel is still disabled, but the chosen period and NumberOfDays are
            // left unchanged.
            if (m_ComboSelectPeriod.Items.Count != 0 && FilterName != "")
            {
              // The handler is detached around the index change so that setting SelectedIndex to 0
              // here does not run m_ComboSelectPeriod_SelectedIndexChanged. It is re-attached at
              // once, so later user changes still reach it. Removing a handler that is not
              // attached does nothing.
              m_ComboSelectPeriod.SelectedIndexChanged -= new EventHandler(m_ComboSelectPeriod_SelectedIndexChanged);
              m_ComboSelectPeriod.SelectedIndex = 0;
              m_ComboSelectPeriod.SelectedIndexChanged += new EventHandler(m_ComboSelectPeriod_SelectedIndexChanged);

              // With the period reset to the first entry, the radio button and NumberOfDays are
              // set to match it, so later loads use the 'Current' period.
              m_RdBtnSelectPeriod.Checked = true;
              NumberOfDays = "Current";
            }
          }
        }
        #endregion "DISABLE PERIOD SELECT "

        #region "Tickernews,Db,Index,Moneylife,PTI,AgriWatch"
        // A result with no tables at all takes the else branch at the end, which clears both grids
        // and zeroes the total.
        if (m_objDataSetTemp.Tables.Count != 0)
        {
          #region "DataSetTemp Tables.count != 0"
          // The paint placeholder panel is hidden whenever a result set arrived, even if it holds
          // no rows.
          m_PanelTempForPaint.Visible = false;
          if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
          {
            #region "DataSetTemp Tables[0].Rows.Count > 0"
            // Each case below runs only when table 0 of m_objDataSetTemp holds at least one row.
            // The string compare is case sensitive, so a source matching no case exactly falls to
            // default and leaves the grid untouched.
            switch (NewsSource)
            {
              // 'ALL' shares the TickerNews branch, so both also compute m_nMinTimeStamp_TW and
              // m_nMaxTimeStamp_TW after the grid is filled.
              case "ALL":
              case "TickerNews":
                #region "TickerNews"
                // The predefined filter path needs both the filter file on disk and a FilterName
                // other than 'NA'. Unlike the DowJones case, the fixed categories such as 'EQUITY'
                // take this path too when the file exists.
                if (System.IO.File.Exists(m_strNewsFilterFilePath) && FilterName != "NA")
                {
                  #region "predefine filter"
                  // A missing table 0 in this path clears the grid and zeroes the total in the
                  // else branch, then still updates the counter.
                  if (m_objDataSetTemp.Tables.Count > 0)
                  {
                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                    {
                      // Table 1, when present, carries the paging totals in its first row. Without
                      // it, m_nTotalItemCount and m_nLastPage keep whatever earlier loads left in
                      // them. A blank or DBNull value gives an empty string, and Convert.ToInt32
                      // then throws.
                      if (m_objDataSetTemp.Tables.Count > 1)
                      {
                        m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                        m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                      }

                      // The page size is the smaller of the configured m_nNewsPerPage and the
                      // total record count. For example, with 25 news per page and TotalRecords 60
                      // it is 25; with TotalRecords 12 it is 12.
                      if (m_nTotalItemCount > m_nNewsPerPage)
                      {
                        m_nItemsPerPage = m_nNewsPerPage;
                      }
                      else
                      {
                        m_nItemsPerPage = m_nTotalItemCount;
                      }

                      // On the last page the actual row count wins. With 60 records at 25 per page
                      // the last page is 3, and its 10 rows set m_nItemsPerPage to 10 regardless
                      // of the clamp above.
                      if (m_nCurrentPage == m_nLastPage)
                      {
                        m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                      }
                      try
                      {
                        // The fetched page is merged into the accumulated news set, which keeps
                        // rows from earlier loads. A merge failure is only logged, and the grid is
                        // still filled from m_objDataSetTemp below.
                        m_objDataSetNews.Merge(m_objDataSetTemp);
                      }
                      catch (Exception exc)
                      {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                      }

                      // The primary key on sKey is set once, after the first merge, and
                      // m_bSetPrimaryKey records that. From then on DataSet.Merge matches incoming
                      // rows by sKey and updates them instead of appending duplicates. If the
                      // first merged rows already share an sKey, setting the key throws; in this
                      // path that exception reaches the outer catch, which skips the rest of the
                      // method.
                      if (!m_bSetPrimaryKey)
                      {
                        if (m_objDataSetNews != null)
                        {
                          if (m_objDataSetNews.Tables.Count > 0)
                          {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                          }
                        }
                      }
                    


                      // m_nFlagForPages is raised on every path that fills the grid, just before
                      // the fill.
                      m_nFlagForPages++;
                      // The grid is filled from the fetched page rather than from the merged
                      // m_objDataSetNews, with 1 and the page size computed above.
                      // FillNewsInGridView reports the displayed and filter-matched counts back
                      // through the two ref arguments.
                      FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                    }
                    else
                    {
                      // An empty page clears the grid's data source and zeroes the total, so the
                      // counter shows no records.
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }
                    // The counter is refreshed here for this branch and again near the end of the
                    // method, where the total may be re-read from table 1.
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  else
                  {
                    m_DataGridViewNews.DataSource = null;
                    m_nTotalItemCount = 0;
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  #endregion "predefine filter"
                }
                else
                {
                  #region "normal filter"
                  // In the normal filter path, a failure while reading totals, setting the key or
                  // filling the grid is logged, and the rest of this branch, including
                  // SetCounterInfo, is skipped. The timestamp step after it still runs.
                  try
                  {
                    // Apart from the try around it, this path does the same totals, merge, key and
                    // fill steps as the predefined path above.
                    if (m_objDataSetTemp.Tables.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                      {
                        if (m_objDataSetTemp.Tables.Count > 1)
                        {
                          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                        }

                        if (m_nTotalItemCount > m_nNewsPerPage)
                        {
                          m_nItemsPerPage = m_nNewsPerPage;
                        }
                        else
                        {
                          m_nItemsPerPage = m_nTotalItemCount;
                        }

                        if (m_nCurrentPage == m_nLastPage)
                        {
                          m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                        }
                        try
                        {
                          m_objDataSetNews.Merge(m_objDataSetTemp);
                        }
                        catch (Exception exc)
                        {
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                        }

                        if (!m_bSetPrimaryKey)
                        {
                          if (m_objDataSetNews != null)
                          {
                            if (m_objDataSetNews.Tables.Count > 0)
                            {
                              // This is the same one-time key as in the predefined path. Here a
                              // duplicate sKey on the first merge is caught and logged by the
                              // surrounding catch instead of ending the whole method.
                              m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                              m_bSetPrimaryKey = true;
                            }
                          }
                        }

                        m_nFlagForPages++;
                        FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                      }
                      else
                      {
                        m_DataGridViewNews.DataSource = null;
                        m_nTotalItemCount = 0;
                      }
                      SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                    }
                  }
                  catch (Exception exc)
                  {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " DisplayRelatedFunc()", exc.Message, 3);
                  }
                  #endregion "normal filter"
                }
                // Row 0 of the merged set supplies m_nMaxTimeStamp_TW, and the last row within the
                // first page supplies m_nMinTimeStamp_TW, so both values depend on the order of
                // rows in the merged table.
                if (m_objDataSetNews != null)
                {
                  if (m_objDataSetNews.Tables.Count > 0)
                  {
                    if (m_objDataSetNews.Tables[0].Rows.Count > 0)
                    {
                      // Without an nNewsTime column neither timestamp is updated, and both keep
                      // their earlier values.
                      if (m_objDataSetNews.Tables[0].Columns.Contains("nNewsTime") == true)
                      {
                        // The lower-bound row is capped at the page size. With 40 merged rows and
                        // 25 news per page, row index 24 is read; with 10 rows, index 9. A zero
                        // m_nNewsPerPage gives index -1, which throws into the outer catch.
                        int nMaxRow = m_objDataSetNews.Tables[0].Rows.Count;
                        if (nMaxRow >= m_nNewsPerPage)
                        {
                          nMaxRow = m_nNewsPerPage;
                        }
                        // The fixed epoch is parsed from a string with the current culture. Both
                        // fallbacks below measure whole seconds from it.
                        DateTime objEpochDate = Convert.ToDateTime("01/01/1980");
                        // An empty nNewsTime, including a DBNull value whose ToString is empty,
                        // sends the code to the date and time fallback.
                        string sLastTimeStamp = m_objDataSetNews.Tables[0].Rows[nMaxRow - 1]["nNewsTime"].ToString();
                        if (sLastTimeStamp != "")
                        {
                          m_nMinTimeStamp_TW = Convert.ToInt32(sLastTimeStamp);
                        }
                        else
                        {
                          // The fallback joins sIstDate and sIstTime with a space, parses them
                          // with the current culture, and counts seconds since the epoch. For
                          // example, a moment one day and one hour after the epoch gives 90000.
                          // Convert.ToInt32 rounds the double to the nearest integer and throws
                          // OverflowException outside Int32 range.
                          string sIstDate = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nMaxRow - 1]["sIstDate"]);
                          string sIstTime = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nMaxRow - 1]["sIstTime"]);
                          DateTime objDateTime = Convert.ToDateTime(sIstDate + " " + sIstTime);
                          TimeSpan objTimeSpan = objDateTime.Subtract(objEpochDate);
                          double dMinTimeStampTW = objTimeSpan.TotalSeconds;
                          m_nMinTimeStamp_TW = Convert.ToInt32(dMinTimeStampTW);
                        }

                        string sTimeStamp = "";
                        // The time zone offset is added only to the newest timestamp and only when
                        // nNewsTime is filled. With nNewsTime 5000 and an offset of 100,
                        // m_nMaxTimeStamp_TW becomes 5100. The date and time fallback and the
                        // oldest timestamp get no offset.
                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                        {
                          // This reads row 0, the first merged row, for the upper bound. An empty
                          // nNewsTime is left empty so the date and time fallback below is used.
                          sTimeStamp = m_objDataSetNews.Tables[0].Rows[0]["nNewsTime"].ToString();
                          if (sTimeStamp != "")
                          {
                            int tempLongIdForBackup = Convert.ToInt32(sTimeStamp) + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                            sTimeStamp = tempLongIdForBackup.ToString();
                          }
                        }
                        else
                        {
                          sTimeStamp = m_objDataSetNews.Tables[0].Rows[0]["nNewsTime"].ToString();
                        }

                        // When nNewsTime was empty, the maximum comes from row 0's sIstDate and
                        // sIstTime, computed in the same way as the minimum above.
                        if (sTimeStamp != "")
                        {
                          m_nMaxTimeStamp_TW = Convert.ToInt32(sTimeStamp);
                        }
                        else
                        {
                          string sIstDate = Convert.ToString(m_objDataSetNews.Tables[0].Rows[0]["sIstDate"]);
                          string sIstTime = Convert.ToString(m_objDataSetNews.Tables[0].Rows[0]["sIstTime"]);
                          DateTime objDateTime = Convert.ToDateTime(sIstDate + " " + sIstTime);
                          TimeSpan objTimeSpan = objDateTime.Subtract(objEpochDate);
                          double dMaxTimeStampTW = objTimeSpan.TotalSeconds;
                          m_nMaxTimeStamp_TW = Convert.ToInt32(dMaxTimeStampTW);
                        }
                      }
                    }
                  }
                }
                #endregion "TickerNews"
                break;

              // DowJones uses the predefined path only for saved filter names, so 'NA' and the
              // four fixed category filters always take the normal path here, even when the filter
              // file exists. DowJones records no news timestamps, so m_nMinTimeStamp_TW and
              // m_nMaxTimeStamp_TW keep the values from an earlier load.
              case "DowJones":
                #region "DowJones"
                if (System.IO.File.Exists(m_strNewsFilterFilePath) && FilterName != "NA" && FilterName != "COMMODITY" && FilterName != "EQUITY" && FilterName != "BANKERS" && FilterName != "FLASHNEWS")
                {
                  #region "predefine filter"
                  if (m_objDataSetTemp.Tables.Count > 0)
                  {
                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables.Count > 1)
                      {
                        // m_nLastPage read here decides the last-page case below. If
                        // m_nCurrentPage does not equal it, the clamp to m_nNewsPerPage stays in
                        // force even when fewer rows arrived.
                        m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                        m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                      }

                      // Equal values take the else branch, which yields the same number: 50
                      // records at 50 per page gives 50.
                      if (m_nTotalItemCount > m_nNewsPerPage)
                      {
                        m_nItemsPerPage = m_nNewsPerPage;
                      }
                      else
                      {
                        m_nItemsPerPage = m_nTotalItemCount;
                      }

                      if (m_nCurrentPage == m_nLastPage)
                      {
                        // This replaces the clamp only on the last page. A middle page that came
                        // back short keeps the clamped size.
                        m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                      }
                      try
                      {
                        // Merging adds to m_objDataSetNews, so rows from earlier pages stay in
                        // memory, and the later clone of this set carries its columns.
                        m_objDataSetNews.Merge(m_objDataSetTemp);
                      }
                      catch (Exception exc)
                      {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                      }

                      if (!m_bSetPrimaryKey)
                      {
                        if (m_objDataSetNews != null)
                        {
                          if (m_objDataSetNews.Tables.Count > 0)
                          {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                          }
                        }
                      }
                      m_nFlagForPages++;
                      FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                    }
                    else
                    {
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }
                    // This path calls SetCounterInfo only inside its table check. The final call
                    // near the end of the method updates the counters on every path.
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  #endregion "predefine filter"
                }
                else
                {
                  #region "normal filter"
                  try
                  {
                    // The DowJones normal path has its own else for a missing table 0 and calls
                    // SetCounterInfo once after both outcomes. That call is still inside the try,
                    // so a logged failure skips it.
                    if (m_objDataSetTemp.Tables.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                      {
                        if (m_objDataSetTemp.Tables.Count > 1)
                        {
                          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                        }

                        if (m_nTotalItemCount > m_nNewsPerPage)
                        {
                          m_nItemsPerPage = m_nNewsPerPage;
                        }
                        else
                        {
                          m_nItemsPerPage = m_nTotalItemCount;
                        }

                        if (m_nCurrentPage == m_nLastPage)
                        {
                          m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                        }
                        try
                        {
                          // A Merge failure, for example from a column whose type differs between
                          // the two sets, is logged and does not stop the grid fill below.
                          m_objDataSetNews.Merge(m_objDataSetTemp);
                        }
                        catch (Exception exc)
                        {
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                        }

                        if (!m_bSetPrimaryKey)
                        {
                          if (m_objDataSetNews != null)
                          {
                            if (m_objDataSetNews.Tables.Count > 0)
                            {
                              m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                              m_bSetPrimaryKey = true;
                            }
                          }
                        }
                        
                        m_nFlagForPages++;
                        FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                      }
                      else
                      {
                        m_DataGridViewNews.DataSource = null;
                        m_nTotalItemCount = 0;
                      }
                    }
                    else
                    {
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }

                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  catch (Exception exc)
                  {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 3);
                  }
                  #endregion "normal filter"
                }
                #endregion "DowJones"
                break;

              // Moneylife differs from the other sources only in its normal filter path, which
              // works out a date range and may add live headlines to page 1.
              case "Moneylife":
                #region "Moneylife"
                if (System.IO.File.Exists(m_strNewsFilterFilePath) && FilterName != "NA")
                {
                  #region "predefine filter"
                  if (m_objDataSetTemp.Tables.Count > 0)
                  {
                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables.Count > 1)
                      {
                        // If the current page is 1 and TotalNoOfPages is 1, the single page's row
                        // count becomes the page size, even when it is below TotalRecords.
                        m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                        m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                      }

                      if (m_nTotalItemCount > m_nNewsPerPage)
                      {
                        m_nItemsPerPage = m_nNewsPerPage;
                      }
                      else
                      {
                        m_nItemsPerPage = m_nTotalItemCount;
                      }

                      if (m_nCurrentPage == m_nLastPage)
                      {
                        m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                      }
                      try
                      {
                        m_objDataSetNews.Merge(m_objDataSetTemp);
                      }
                      catch (Exception exc)
                      {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                      }

                      if (!m_bSetPrimaryKey)
                      {
                        if (m_objDataSetNews != null)
                        {
                          if (m_objDataSetNews.Tables.Count > 0)
                          {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                          }
                        }
                      }
                      m_nFlagForPages++;
                      // The predefined path never adds live headlines; only the normal path below
                      // does.
                      FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                    }
                    else
                    {
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }

                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  else
                  {
                    m_DataGridViewNews.DataSource = null;
                    m_nTotalItemCount = 0;
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  #endregion "predefine filter"
                }
                else
                {
                  #region "normal filter"
                  // GetFromAndToDateTime fills nFromDate and nToDate by reference from
                  // NumberOfDays, which the period-select block above may have just reset to
                  // 'Current'. It runs before the try, so a failure there reaches the outer catch.
                  int nFromDate = 0;
                  int nToDate = 0;
                  GetFromAndToDateTime(NumberOfDays, ref nFromDate, ref nToDate);
                  try
                  {
                    if (m_objDataSetTemp.Tables.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                      {
                        if (m_objDataSetTemp.Tables.Count > 1)
                        {
                          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                        }

                        if (m_nTotalItemCount > m_nNewsPerPage)
                        {
                          m_nItemsPerPage = m_nNewsPerPage;
                        }
                        else
                        {
                          m_nItemsPerPage = m_nTotalItemCount;
                        }

                        if (m_nCurrentPage == m_nLastPage)
                        {
                          m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                        }
                        try
                        {
                          m_objDataSetNews.Merge(m_objDataSetTemp);
                        }
                        catch (Exception exc)
                        {
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                        }

                        if (!m_bSetPrimaryKey)
                        {
                          if (m_objDataSetNews != null)
                          {
                            if (m_objDataSetNews.Tables.Count > 0)
                            {
                              m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                              m_bSetPrimaryKey = true;
                            }
                          }
                        }

                        m_nFlagForPages++;
                        FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                        // Live headlines are added through AddNewsInGridView after the page's own
                        // rows are filled. This happens only on the first page, only when a live
                        // tick table exists, and only for the 'NA' filter.
                        if (m_nCurrentPage == 1 && m_objLiveTickDataSet.Tables.Count > 0)
                        {
                          if (FilterName == "NA")
                          {
                            if (m_objLiveTickDataSet.Tables[0].Rows.Count > 0)
                            {
                              // At most 50 live rows are used. With 70 rows the loop runs from
                              // index 49 down to 0; with 12 rows, from 11 down to 0. Walking
                              // backwards passes the rows to AddNewsInGridView from the last of
                              // that range to the first.
                              int nDiplayForLiveHeadlines = m_objLiveTickDataSet.Tables[0].Rows.Count;
                              if (nDiplayForLiveHeadlines > 50)
                              {
                                nDiplayForLiveHeadlines = 50;
                              }

                              for (int iCounter = nDiplayForLiveHeadlines - 1; iCounter >= 0; iCounter--)
                              {
                                // Each live row must have sIstDate, sIstTime, sHeadline, sKey,
                                // Active and Update columns. A missing column throws, which ends
                                // the loop, and the catch below logs it.
                                string sDate = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[iCounter]["sIstDate"]);
                                string sTime = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[iCounter]["sIstTime"]);
                                string sHeadLine = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[iCounter]["sHeadline"]);
                                string sKey = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[iCounter]["sKey"]);
                                // Every live headline gets the same fixed arguments: colour row
                                // index 7, an empty translation key and alternate text, and both
                                // true flags. Only the date, time, headline, key, Active, Update
                                // and attachment count vary per row.
                                int iColourRowIndex = 7;
                                string sActiveTime = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[iCounter]["Active"]);
                                string sUpdateTime = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[iCounter]["Update"]);
                                string sTranslationKey = "";
                                string sAlternateText = "";
                                Int16 nTranslatedNewsFlag = 1;//add translated news flag
                                int nNoOfAttacment = 0;
                                // The attachment count defaults to 0 when the column is missing or
                                // the cell is blank. A DBNull cell has an empty ToString, so it
                                // also stays 0. A non-numeric value makes Convert.ToInt32 throw
                                // into the catch below.
                                if (m_objLiveTickDataSet.Tables[0].Columns.Contains("nNoOfAttachment") == true)
                                {
                                  if (m_objLiveTickDataSet.Tables[0].Rows.Count != 0)
                                  {
                                    if (m_objLiveTickDataSet.Tables[0].Rows[iCounter]["nNoOfAttachment"] != null && m_objLiveTickDataSet.Tables[0].Rows[iCounter]["nNoOfAttachment"].ToString().Trim() != "")
                                    {
                                      nNoOfAttacment = Convert.ToInt32(m_objLiveTickDataSet.Tables[0].Rows[iCounter]["nNoOfAttachment"]);
                                    }
                                  }
                                }
                                // With quick search on and a non-empty text, a headline is added
                                // only if it contains the text regardless of letter case. Both
                                // sides are upper-cased, so 'Gold rises' matches 'GOLD'.
                                if (QuickSearchCheck == true && QuickSearchText != "")
                                {
                                  if (sHeadLine.ToUpper().Contains(QuickSearchText.ToUpper()) == true)
                                  {
                                    AddNewsInGridView(sDate, sTime, sHeadLine, "", sKey, iColourRowIndex, true, sActiveTime, sUpdateTime, sTranslationKey, sAlternateText, true, nTranslatedNewsFlag, nNoOfAttacment);
                                  }
                                }
                                else
                                {
                                  AddNewsInGridView(sDate, sTime, sHeadLine, "", sKey, iColourRowIndex, true, sActiveTime, sUpdateTime, sTranslationKey, sAlternateText, true, nTranslatedNewsFlag, nNoOfAttacment);
                                }
                              }
                              // The first cell is made current only when the grid has at least one
                              // row, because indexing [0, 0] on an empty grid would throw.
                              if (m_DataGridViewNews.Rows.Count > 0)
                              {
                                m_DataGridViewNews.CurrentCell = m_DataGridViewNews[0, 0];
                              }
                            }
                          }
                        }
                      }
                      else
                      {
                        m_DataGridViewNews.DataSource = null;
                        m_nTotalItemCount = 0;
                      }
                      SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                    }
                  }
                  catch (Exception exc)
                  {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " DisplayRelatedFunc()", exc.Message, 3);
                  }
                  #endregion "normal filter"
                }
                #endregion "Moneylife"
                break;

              // PTI follows the same two paths as TickerNews but records no timestamps and adds no
              // live headlines.
              case "PTI":
                #region "PTI"
                if (System.IO.File.Exists(m_strNewsFilterFilePath) && FilterName != "NA")
                {
                  #region "predefine filter"
                  if (m_objDataSetTemp.Tables.Count > 0)
                  {
                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables.Count > 1)
                      {
                        m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                        m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                      }

                      if (m_nTotalItemCount > m_nNewsPerPage)
                      {
                        m_nItemsPerPage = m_nNewsPerPage;
                      }
                      else
                      {
                        m_nItemsPerPage = m_nTotalItemCount;
                      }

                      if (m_nCurrentPage == m_nLastPage)
                      {
                        // For example, 30 records at 25 per page make page 2 the last one, and its
                        // 5 rows set the page size to 5.
                        m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                      }
                      try
                      {
                        m_objDataSetNews.Merge(m_objDataSetTemp);
                      }
                      catch (Exception exc)
                      {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                      }

                      if (!m_bSetPrimaryKey)
                      {
                        if (m_objDataSetNews != null)
                        {
                          if (m_objDataSetNews.Tables.Count > 0)
                          {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                          }
                        }
                      }

                      m_nFlagForPages++;
                      FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                    }
                    else
                    {
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }

                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  else
                  {
                    m_DataGridViewNews.DataSource = null;
                    m_nTotalItemCount = 0;
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  #endregion "predefine filter"
                }
                else
                {
                  #region "normal filter"
                  try
                  {
                    if (m_objDataSetTemp.Tables.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                      {
                        if (m_objDataSetTemp.Tables.Count > 1)
                        {
                          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                        }

                        if (m_nTotalItemCount > m_nNewsPerPage)
                        {
                          m_nItemsPerPage = m_nNewsPerPage;
                        }
                        else
                        {
                          m_nItemsPerPage = m_nTotalItemCount;
                        }

                        if (m_nCurrentPage == m_nLastPage)
                        {
                          m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                        }
                        try
                        {
                          m_objDataSetNews.Merge(m_objDataSetTemp);
                        }
                        catch (Exception exc)
                        {
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                        }

                        if (!m_bSetPrimaryKey)
                        {
                          if (m_objDataSetNews != null)
                          {
                            if (m_objDataSetNews.Tables.Count > 0)
                            {
                              m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                              m_bSetPrimaryKey = true;
                            }
                          }
                        }
                        m_nFlagForPages++;
                        FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                      }
                      else
                      {
                        m_DataGridViewNews.DataSource = null;
                        m_nTotalItemCount = 0;
                      }
                      SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                    }
                  }
                  catch (Exception exc)
                  {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " DisplayRelatedFunc()", exc.Message, 3);
                  }
                  #endregion "normal filter"
                }
                #endregion "PTI"
                break;

              // AgriWatch repeats the PTI handling: the predefined path when the filter file
              // exists and FilterName is not 'NA', otherwise the normal path, with no timestamp or
              // live headline step.
              case "AgriWatch":
                #region "AgriWatch"
                if (System.IO.File.Exists(m_strNewsFilterFilePath) && FilterName != "NA")
                {
                  #region "predefine filter"
                  if (m_objDataSetTemp.Tables.Count > 0)
                  {
                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables.Count > 1)
                      {
                        m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                        m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                      }

                      if (m_nTotalItemCount > m_nNewsPerPage)
                      {
                        m_nItemsPerPage = m_nNewsPerPage;
                      }
                      else
                      {
                        m_nItemsPerPage = m_nTotalItemCount;
                      }

                      if (m_nCurrentPage == m_nLastPage)
                      {
                        // If TotalRecords is 0 but table 0 still has rows, the clamp above gives
                        // 0. Only the last-page test, when the current page matches m_nLastPage,
                        // restores a real row count.
                        m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                      }
                      try
                      {
                        m_objDataSetNews.Merge(m_objDataSetTemp);
                      }
                      catch (Exception exc)
                      {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                      }

                      if (!m_bSetPrimaryKey)
                      {
                        if (m_objDataSetNews != null)
                        {
                          if (m_objDataSetNews.Tables.Count > 0)
                          {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                          }
                        }
                      }
                      m_nFlagForPages++;
                      FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                    }
                    else
                    {
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }

                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  else
                  {
                    m_DataGridViewNews.DataSource = null;
                    m_nTotalItemCount = 0;
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  #endregion "predefine filter"
                }
                else
                {
                  #region "normal filter"
                  try
                  {
                    if (m_objDataSetTemp.Tables.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                      {
                        if (m_objDataSetTemp.Tables.Count > 1)
                        {
                          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                        }

                        if (m_nTotalItemCount > m_nNewsPerPage)
                        {
                          m_nItemsPerPage = m_nNewsPerPage;
                        }
                        else
                        {
                          m_nItemsPerPage = m_nTotalItemCount;
                        }

                        if (m_nCurrentPage == m_nLastPage)
                        {
                          m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                        }
                        try
                        {
                          m_objDataSetNews.Merge(m_objDataSetTemp);
                        }
                        catch (Exception exc)
                        {
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                        }

                        if (!m_bSetPrimaryKey)
                        {
                          if (m_objDataSetNews != null)
                          {
                            if (m_objDataSetNews.Tables.Count > 0)
                            {
                              m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                              m_bSetPrimaryKey = true;
                            }
                          }
                        }
                        m_nFlagForPages++;
                        FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                      }
                      else
                      {
                        m_DataGridViewNews.DataSource = null;
                        m_nTotalItemCount = 0;
                      }
                      SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                    }
                  }
                  catch (Exception exc)
                  {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " DisplayRelatedFunc()", exc.Message, 3);
                  }
                  #endregion "normal filter"
                }
                #endregion "AgriWatch"
                break;

              // BSE is handled the same way as PTI and AgriWatch, and the search box tooltip
              // further down is not changed for it.
              case "BSE":
                #region "BSE"
                if (System.IO.File.Exists(m_strNewsFilterFilePath) && FilterName != "NA")
                {
                  #region "predefine filter"
                  if (m_objDataSetTemp.Tables.Count > 0)
                  {
                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables.Count > 1)
                      {
                        m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                        m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                      }

                      if (m_nTotalItemCount > m_nNewsPerPage)
                      {
                        m_nItemsPerPage = m_nNewsPerPage;
                      }
                      else
                      {
                        m_nItemsPerPage = m_nTotalItemCount;
                      }

                      if (m_nCurrentPage == m_nLastPage)
                      {
                        m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                      }
                      try
                      {
                        m_objDataSetNews.Merge(m_objDataSetTemp);
                      }
                      catch (Exception exc)
                      {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                      }

                      if (!m_bSetPrimaryKey)
                      {
                        if (m_objDataSetNews != null)
                        {
                          if (m_objDataSetNews.Tables.Count > 0)
                          {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                          }
                        }
                      }
                      m_nFlagForPages++;
                      FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                    }
                    else
                    {
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }

                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  else
                  {
                    m_DataGridViewNews.DataSource = null;
                    m_nTotalItemCount = 0;
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  #endregion "predefine filter"
                }
                else
                {
                  #region "normal filter"
                  try
                  {
                    if (m_objDataSetTemp.Tables.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                      {
                        if (m_objDataSetTemp.Tables.Count > 1)
                        {
                          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                        }

                        if (m_nTotalItemCount > m_nNewsPerPage)
                        {
                          m_nItemsPerPage = m_nNewsPerPage;
                        }
                        else
                        {
                          m_nItemsPerPage = m_nTotalItemCount;
                        }

                        if (m_nCurrentPage == m_nLastPage)
                        {
                          m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                        }
                        try
                        {
                          m_objDataSetNews.Merge(m_objDataSetTemp);
                        }
                        catch (Exception exc)
                        {
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                        }

                        if (!m_bSetPrimaryKey)
                        {
                          if (m_objDataSetNews != null)
                          {
                            if (m_objDataSetNews.Tables.Count > 0)
                            {
                              m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                              m_bSetPrimaryKey = true;
                            }
                          }
                        }
                        m_nFlagForPages++;
                        FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                      }
                      else
                      {
                        m_DataGridViewNews.DataSource = null;
                        m_nTotalItemCount = 0;
                      }
                      SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                    }
                  }
                  catch (Exception exc)
                  {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " DisplayRelatedFunc()", exc.Message, 3);
                  }
                  #endregion "normal filter"
                }
                #endregion "BSE"
                break;

              // CMOTS follows the same pattern. After this switch, all sources converge on the
              // grid settings and the live tick reset below.
              case "CMOTS":
                #region "CMOTS"
                if (System.IO.File.Exists(m_strNewsFilterFilePath) && FilterName != "NA")
                {
                  #region "predefine filter"
                  if (m_objDataSetTemp.Tables.Count > 0)
                  {
                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables.Count > 1)
                      {
                        m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                        m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                      }

                      if (m_nTotalItemCount > m_nNewsPerPage)
                      {
                        m_nItemsPerPage = m_nNewsPerPage;
                      }
                      else
                      {
                        m_nItemsPerPage = m_nTotalItemCount;
                      }

                      if (m_nCurrentPage == m_nLastPage)
                      {
                        m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                      }
                      try
                      {
                        m_objDataSetNews.Merge(m_objDataSetTemp);
                      }
                      catch (Exception exc)
                      {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                      }

                      if (!m_bSetPrimaryKey)
                      {
                        if (m_objDataSetNews != null)
                        {
                          if (m_objDataSetNews.Tables.Count > 0)
                          {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                          }
                        }
                      }
                      m_nFlagForPages++;
                      FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                    }
                    else
                    {
                      m_DataGridViewNews.DataSource = null;
                      m_nTotalItemCount = 0;
                    }

                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  else
                  {
                    m_DataGridViewNews.DataSource = null;
                    m_nTotalItemCount = 0;
                    SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                  }
                  #endregion "predefine filter"
                }
                else
                {
                  #region "normal filter"
                  try
                  {
                    if (m_objDataSetTemp.Tables.Count > 0)
                    {
                      if (m_objDataSetTemp.Tables[0].Rows.Count > 0)
                      {
                        if (m_objDataSetTemp.Tables.Count > 1)
                        {
                          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                        }

                        if (m_nTotalItemCount > m_nNewsPerPage)
                        {
                          m_nItemsPerPage = m_nNewsPerPage;
                        }
                        else
                        {
                          m_nItemsPerPage = m_nTotalItemCount;
                        }

                        if (m_nCurrentPage == m_nLastPage)
                        {
                          m_nItemsPerPage = m_objDataSetTemp.Tables[0].Rows.Count;
                        }
                        try
                        {
                          m_objDataSetNews.Merge(m_objDataSetTemp);
                        }
                        catch (Exception exc)
                        {
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayRelatedFunc()", exc.Message, 50);
                        }

                        if (!m_bSetPrimaryKey)
                        {
                          if (m_objDataSetNews != null)
                          {
                            if (m_objDataSetNews.Tables.Count > 0)
                            {
                              m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                              m_bSetPrimaryKey = true;
                            }
                          }
                        }
                        m_nFlagForPages++;
                        FillNewsInGridView(1, m_nItemsPerPage, m_objDataSetTemp, ref nDisplayedItems, ref nMatchedWithFilter);
                      }
                      else
                      {
                        m_DataGridViewNews.DataSource = null;
                        m_nTotalItemCount = 0;
                      }
                      SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);
                    }
                  }
                  catch (Exception exc)
                  {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " DisplayRelatedFunc()", exc.Message, 3);
                  }
                  #endregion "normal filter"
                }
                #endregion "CMOTS"
                break;

              // Any other source, such as 'AllNews', fills nothing here. The counters stay 0, and
              // only the shared steps after the switch run.
              default:
                break;
            }//--- End Switch
            #endregion "DataSetTemp Tables[0].Rows.Count > 0"
          }
          else
          {
            // When the result table has no rows, both the main and the static news grid are
            // cleared and the total is zeroed. The switch paths above clear only the main grid.
            m_DataGridViewNews.DataSource = null;
            m_DataGridViewStaticNews.DataSource = null;
            m_nTotalItemCount = 0;
          }

          #endregion "DataSetTemp Tables.count != 0"
        }
        else
        {
          // With no result tables at all, the same clearing as for an empty table applies.
          m_DataGridViewNews.DataSource = null;
          m_DataGridViewStaticNews.DataSource = null;
          m_nTotalItemCount = 0;
        }
        #endregion "Tickernews,Db,Index,Moneylife,PTI,AgriWatch"

        // Grid styling is applied on every path, after the data source has been set or cleared.
        SetGridViewVisualSettings();
        SetGridViewVisualSettingsForStaticGridView();

        // CheckAndCreateDataSet runs before the clone, which reads m_objDataSetNews.
        CheckAndCreateDataSet();
        // DataSet.Clone copies only the structure, so the live tick set restarts with the news
        // set's tables and columns but no rows, replacing whatever live headlines it held. The
        // Moneylife path above reads it before this reset.
        m_objLiveTickDataSet = m_objDataSetNews.Clone();
        // The paging totals are read from table 1 again for every source, including ones the
        // switch skipped, so the final counter shows the server's total even when no case matched
        // or table 0 was empty. A table 1 without rows throws here and ends the method in the
        // outer catch.
        if (m_objDataSetTemp.Tables.Count > 1)
        {
          m_nTotalItemCount = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
          m_nLastPage = Convert.ToInt32(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
        }

        // When the cloned schema lacks nNoOfAttachment, it is added as a string column because no
        // type is given. The Moneylife live headline step checks for this column before reading
        // attachment counts.
        if(m_objLiveTickDataSet.Tables[0].Columns.Contains("nNoOfAttachment") == false)
        {
            m_objLiveTickDataSet.Tables[0].Columns.Add("nNoOfAttachment");
        }
        if (m_objLiveTickDataSet.Tables.Count != 0)
        {
          if (m_objLiveTickDataSet.Tables[0].Rows.Count > 0)
          {
            if (m_objLiveTickDataSet.Tables[0].Columns.Contains("nNoOfAttachment") == true)
            {
              if (m_objLiveTickDataSet.Tables[0].Columns.Contains("nNoOfAttachment") == true)
              {
                for (int iCounter = 0; iCounter < m_objLiveTickDataSet.Tables[0].Rows.Count; iCounter++)
                {
                  if (m_objLiveTickDataSet.Tables[0].Rows[iCounter]["nNoOfAttachment"] != null && m_objLiveTickDataSet.Tables[0].Rows[iCounter]["nNoOfAttachment"].ToString() != "")
                  {
                    m_objLiveTickDataSet.Tables[0].Rows[iCounter]["nNoOfAttachment"] = m_objLiveTickDataSet.Tables[0].Rows[iCounter]["nNoOfAttachment"];
                  }
                }
              }
            }
          }
        }
        // The final counter update uses the counts gathered by whichever branch ran, or zeros,
        // together with the total that may have been re-read above.
        SetCounterInfo(nDisplayedItems, nMatchedWithFilter, m_nTotalItemCount);

        // Only DowJones and TickerNews change the keyword box tooltip. For any other source,
        // including 'ALL', the tooltip set by an earlier load stays.
        if (NewsSource == "DowJones")
        {
          m_objToolTip.SetToolTip(m_TxtBoxKeyword, "ISIN Search Text");
        }
        else if (NewsSource == "TickerNews")
        {
          m_objToolTip.SetToolTip(m_TxtBoxKeyword, "Keyword Search Text");
        }

        // nNewsSourceId is filled by GetNewsSourceId only for '#' or '_predef' filter names. The
        // view starts empty and is replaced by the predefined filter table's default view when
        // that table exists.
        int nNewsSourceId = 0;
        DataView objDataViewTemp = new DataView();

        if (m_objDataSetPredefinedFilter != null)
        {
          if (m_objDataSetPredefinedFilter.Tables.Count != 0)
          {
            // DefaultView is the single default view of that table, so the RowFilter set further
            // down also changes what any control bound to that view shows.
            objDataViewTemp = m_objDataSetPredefinedFilter.Tables[0].DefaultView;
          }
        }

        // For display, the '_predef' suffix is turned into a '#' prefix, so 'Metals_predef'
        // becomes '#Metals'. Names without the suffix are shown as they are.
        string strFilterNameFormat = FilterName;
        if (strFilterNameFormat.EndsWith("_predef") == true)
        {
          strFilterNameFormat = '#' + strFilterNameFormat.Replace("_predef", "");
        }

        // The window title is changed only when m_bIsTitileVisible is set; base.Tag below is
        // rewritten either way.
        if (m_bIsTitileVisible == true)
        {
          if (m_strIndexName == "FrmFilterNewsBuzzProfile")
          {
            // The profile form variant titles the window with the news source combo text and
            // ProfileName, with no filter name.
            this.Text = m_ComboNewsSource.Text + " " + ProfileName;
          }
          else
          {
            // For a name containing '|', the title is read from base.Tag before it is overwritten
            // below, so it shows the text stored by the previous call. On a first call, a null Tag
            // makes ToString throw into the outer catch.
            if (strFilterNameFormat.Contains("|"))
            {
              this.Text = base.Tag.ToString();
            }
            else
            {
              // For example, with the combo showing 'PTI', an m_strFormTitle of 'Filter : ' and
              // the name 'Metals_predef', the title reads 'News Source : PTI. Filter : #Metals'.
              this.Text = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + strFilterNameFormat;
            }
          }
        }
      
        // The same text is always stored in base.Tag, which the '|' branch above uses as the title
        // on the next call.
        base.Tag = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + strFilterNameFormat;

        // The predefined filter lookup runs only for names starting with '#' or ending with
        // '_predef'. Both markers are stripped to get the stored name, so '#Metals' and
        // 'Metals_predef' both look up 'Metals'.
        if (FilterName.StartsWith("#") == true || FilterName.EndsWith("_predef") == true)
        {
          string sFilterName = FilterName;
          if (sFilterName.StartsWith("#"))
          {
            sFilterName = sFilterName.Replace("#", "");
          }

          if (sFilterName.EndsWith("_predef") == true)
          {
            sFilterName = sFilterName.Replace("_predef", "");
          }
          // GetNewsSourceId fills nNewsSourceId by reference for the row filter below.
          GetNewsSourceId(NewsSource, ref nNewsSourceId);

          if (objDataViewTemp != null)
          {
            // Single quotes in the name are doubled so the DataView expression stays a valid
            // string literal; a name Bank's becomes 'Bank''s'. Only rows for this source id with
            // display location 2 or 3 pass the filter.
            objDataViewTemp.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + sFilterName.Replace("'", "''") + "' AND (nDisplayLocation = 2 OR nDisplayLocation = 3)"; 

            if (objDataViewTemp.Count != 0)
            {
              string sFilterNameTemp = objDataViewTemp[0]["sFilterName"].ToString().Trim();
              if (sFilterNameTemp == sFilterName.ToString().Replace("_predef", ""))
              {
              }
            }
            else
            {
              // When no stored filter matches and the source is 'AllNews', the news controls are
              // disabled through DisableControlsForPredefinedNews. For other sources nothing
              // changes.
              if (NewsSource == "AllNews")
              {
                DisableControlsForPredefinedNews();
              }
            }
            if (sFilterName.StartsWith("#") == false)
            {
              sFilterName = '#' + sFilterName;
            }
          }   
        }
      }
      #region "EXCEPTION HANDLING"
      catch (Exception )
      {
          // Any exception from the steps above lands here without logging. Re-enabling the news
          // controls keeps the form usable, but fields set before the failure, such as the paging
          // totals or the live tick set, keep their partly updated values.
          EnableNewsContorls();
      }
      
      #endregion "EXCEPTION HANDLING"
    
    }
    #endregion "EVENT HANDLER FOR MENU ITEMS"
  }
}
#endregion "NAME SPACE"
