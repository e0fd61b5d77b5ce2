/*
 * Builds the data for a debt and money market most-active grid and shows it. ProcessFunctionAsync
 * fetches rows through RaiseBaseEvent into one of two datasets, chosen by m_bIsNSEWDMRequest. For
 * NSE WDM it fills the Key, SymbolForChart and SeriesForChart helper columns; for other requests
 * it fills an InstrumentDescription column based on the instrument type. CallBackOnMainThread then
 * reads the same datasets under the same locks and does one of three things: rebuilds the issuer
 * filter combos, adds a Total row, or binds the grid. It also sets the last-update text in the
 * title and restarts m_objRefreshTimer. The remaining handlers fill the sector combo, re-request
 * data for a CROMS repo choice, and export the current row's key.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_UI;
using FennoRel;


namespace DalvaRix
{
    public partial class CFrmDebtMoneyMostActive : frmUIBaseAsync
    {
        /// <summary>
        /// Delegate shape for a chart title lookup: the symbol goes in and the caller's string is
        /// filled in through the ref parameter.
        /// </summary>
        public delegate void GetFIMMDAChartTitle(String f_strSymbol, ref String f_strSymbolInfo);
        /// <summary>
        /// Delegate shape for opening a detail view from a segment id, a table and a list of
        /// values.
        /// </summary>
        public delegate void OpenCorporateBondDetail(int f_nSegmentID, DataTable f_dtDataTable, ArrayList f_objArrLstValues);

        #region FUNCTIONS_FOR_NSE_WDM

        /// <summary>
        /// Builds one chart key per row of the first table and records each key both in that row's
        /// Key column and in m_objArrayKeyCollection. The parameter, not the field of the same
        /// name, is what is locked and read. Keys are built only when strExchangeCode is "NSE"; any
        /// other code leaves the helper columns empty and the collection cleared.
        /// </summary>
        private void CreateChartKeyForNSEWDM(DataSet m_objDataSet, String strExchangeCode, String strInstType)
        {
            try
            {
                // ProcessFunctionAsync calls this while already holding the lock on the same
                // object; C# locks are re-entrant on one thread, so this does not block.
                lock (m_objDataSet)
                {
                    // These are declared outside the row loop, so values carry over between rows.
                    // If the nFTCode or sSymbol column is absent, every row uses 0 or an empty
                    // string. nSegCode stays 0 unless the instrument type is "WDM".
                    int nExcgCode = 0, nSegCode = 0;

                    String strSymbolForChart = "", strSymbolName = "";
                    int nFTCode = 0;
                    string strKey = "";
                    // The collection is cleared before the emptiness check, so an empty or
                    // table-less dataset leaves it empty instead of holding the keys from the last
                    // pass.
                    m_objArrayKeyCollection.Clear();

                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The helper columns are added only once. Later passes on the same dataset
                        // find them present and just overwrite their values.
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
                        for (int iCounter = 0; iCounter < m_objDataSet.Tables[0].Rows.Count; iCounter++)
                        {
                            // The switch has only the "NSE" case, so rows for other exchanges run
                            // through the loop without any change.
                            switch (strExchangeCode)
                            {
                                case "NSE":
                                    // For example, exchange "NSE" with instrument "WDM" passes
                                    // codes 4 and 4 to CreateKey; "NSE" with any other instrument
                                    // passes 4 and 0.
                                    nExcgCode = 4;
                                    if (strInstType == "WDM")
                                    {
                                        nSegCode = 4;
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                    {
                                        // Convert.ToInt32 throws on DBNull or on non-numeric text.
                                        // The catch sits outside the loop, so such a row ends the
                                        // pass, and the rows after it get no key.
                                        nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iCounter]["nFTCode"]);
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                    {
                                        // The symbol is later encoded as ASCII, and Encoding.ASCII
                                        // turns any non-ASCII character into '?' before it reaches
                                        // CreateKey.
                                        strSymbolName = m_objDataSet.Tables[0].Rows[iCounter]["sSymbol"].ToString();
                                    }


                                    if (m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
                                    {
                                        // The trimmed description is copied into SymbolForChart
                                        // whether or not CreateKey succeeds below. SeriesForChart
                                        // is added but not filled here.
                                        strSymbolForChart = m_objDataSet.Tables[0].Rows[iCounter]["InstrumentDescription"].ToString().Trim();
                                        m_objDataSet.Tables[0].Rows[iCounter]["SymbolForChart"] = strSymbolForChart;
                                    }

                                    // When CreateKey fails, that row is skipped: it gets no "Key"
                                    // value and no entry in the collection. Later rows are still
                                    // processed.
                                    if (-1 == CNSEWDMTouchlineDetail.CreateKey(nExcgCode, nSegCode, nFTCode, System.Text.Encoding.ASCII.GetBytes(strSymbolName), ref strKey))
                                    {
                                        continue;
                                    }
                                    m_objDataSet.Tables[0].Rows[iCounter]["Key"] = strKey;
                                    m_objArrayKeyCollection.Add(strKey);
                                    // This break ends the switch case only; the for loop continues
                                    // with the next row.
                                    break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Keys written before the failure stay in the table and in the collection; the
                // error is only logged.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForNSEWDM()", ex.Message, (short)(LOG_LEVEL.ERROR));
            }
        }

        #endregion

    #region ABSTRACTED_MEMBERS


        /// <summary>
        /// Runs the data request on the worker side. The NSE WDM path locks and fills
        /// m_objGlobalDSForNSEWDM and then builds chart keys. The other path locks m_objDataSet,
        /// builds chart keys and derives InstrumentDescription.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            if (m_bIsNSEWDMRequest == true)
            {
                // The combo boxes are read on the UI thread, before the lock that the callback
                // also takes.
                String strExchangeCode = "", strInstType = "";
                // Invoke is synchronous: it waits until the UI thread has run the delegate, so
                // both locals are set before the lock below is taken.
                Invoke((MethodInvoker)delegate
                {
                    strExchangeCode = m_TPComboBoxExchange.Text;
                    strInstType = m_TPComboBoxInstrumentType.Text;
                });
                // The dataset is passed by ref, so RaiseBaseEvent can replace the field's
                // reference. The lock stays on the object that was current when it was taken.
                lock (m_objGlobalDSForNSEWDM)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objGlobalDSForNSEWDM);
                   
                        // Only the first pass stores the dataset as the issuer-type source, and it
                        // stores the same reference, not a copy. After the flag is set, later
                        // passes never reassign it.
                        if(!m_bIssuerTypeFlag)
                    {
                        m_objDataSetIssuerType = m_objGlobalDSForNSEWDM;
                      m_bIssuerTypeFlag=true;
                    }
                    // Keys are built with the exchange and instrument text read from the UI before
                    // the lock.
                    CreateChartKeyForNSEWDM(m_objGlobalDSForNSEWDM, strExchangeCode, strInstType);
                }
            }
            else
            {
                // Non-WDM path, which works on m_objDataSet instead of the NSE WDM dataset.
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // Chart keys are created before InstrumentDescription is added and
                            // filled below.
                            CreateChartKey();


                            // The description is derived only when the source data lacks the
                            // column. If the data already has InstrumentDescription, its values
                            // are kept as they are.
                            if (!m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
                            {
                                m_objDataSet.Tables[0].Columns.Add(new DataColumn("InstrumentDescription"));
                                if (m_objDataSet.Tables[0].Columns.Count > 0)
                                {
                                    // The instrument type picks the format. NDSOM and NDSOM-OTCR
                                    // join six parts. TREPS and NDS CALL MONEY join two. CALL uses
                                    // the instrument name. Any other type uses the short
                                    // description unless the segment is "BSE", where the column
                                    // stays empty.
                                    if ((m_stFilterCriteria.m_strInstrumentType == "NDSOM") || (m_stFilterCriteria.m_strInstrumentType == "NDSOM-OTCR"))
                                    {
                                        // All six source columns must be present; if one is
                                        // missing, no row gets a description.
                                        if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription")
                                            && m_objDataSet.Tables[0].Columns.Contains("sInstrumentName")
                                            && m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue")
                                            && m_objDataSet.Tables[0].Columns.Contains("sMarketType")
                                            && m_objDataSet.Tables[0].Columns.Contains("sBookIndicator")
                                            && m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                // Each row has its own try block, so one row that
                                                // fails leaves its description empty and the loop
                                                // goes on.
                                                try
                                                {
                                                    if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                                    {
                                                        // Type "P" joins all six values with single spaces,
                                                        // e.g. short "S", name "N", value "V", market "M",
                                                        // book "B", settlement "T" gives "S N V M B T". Rows
                                                        // with any other symbol type, or no cSymbolType
                                                        // column, stay empty.
                                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "P")
                                                        {
                                                            m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sInstrumentValue"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sMarketType"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sBookIndicator"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sSettlementIndicatorValue"].ToString();
                                                        }
                                                        else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "Y")
                                                        {
                                                            // Type "Y" puts "Y " right after the short
                                                            // description with no space before it, so short "S"
                                                            // and name "N" give "SY N V M B T".
                                                            m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString() +
                                                                                  "Y " +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sInstrumentValue"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sMarketType"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sBookIndicator"].ToString() + ' ' +
                                                                                  m_objDataSet.Tables[0].Rows[i]["sSettlementIndicatorValue"].ToString();
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }
                                        }
                                    }
                                    else if ((m_stFilterCriteria.m_strInstrumentType == "TREPS") || (m_stFilterCriteria.m_strInstrumentType == "NDS CALL MONEY"))
                                    {
                                        if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription")
                                            && m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    // The two parts are separated by two spaces, e.g.
                                                    // "S" and "T" give "S  T".
                                                    m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString() + "  "
                                                                                  + m_objDataSet.Tables[0].Rows[i]["sSettlementIndicatorValue"].ToString();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }
                                        }
                                    }
                                    else if (m_stFilterCriteria.m_strInstrumentType == "CALL")
                                    {
                                        if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    // CALL rows show the instrument name.
                                                    m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }
                                        }
                                    }
                                    else if (m_stFilterCriteria.m_strSegmentName != "BSE")
                                    {
                                        if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    // Any other segment shows the short description
                                                    // alone.
                                                    m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    #endregion

    #region EVENT_HANDLERS

        /// <summary>
        /// Runs on the UI thread once the worker pass is done. WDM with a filter rebuilds the
        /// issuer combos and applies the filter. WDM without a filter turns zero cells into blanks,
        /// adds a Total row and binds a copy. Non-WDM sets the update time and binds the grid. Each
        /// path ends by restarting the refresh timer.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_bIsNSEWDMRequest == true)
                {
                    // The grid is unbound first. The filtered path binds nothing itself and relies
                    // on the apply handler called at its end.
                    m_dgvGridView.DataSource = null;
                    if (m_bIsFilter == true)
                    {
                        // The field is reassigned to a copy inside this block; the lock stays on
                        // the previous object.
                        lock (m_objDataSetNSEWDM)
                        {
                            m_TPComboBoxIssuerName.Items.Clear();
                            m_TPComboBoxIssuerType.Items.Clear();
                            // DataSet.Copy copies both schema and rows, so filtering works on its
                            // own copy and never changes the global dataset the worker fills.
                            m_objDataSetNSEWDM = m_objGlobalDSForNSEWDM.Copy();

                            if (m_objDataSetNSEWDM != null)
                            {
                                if (m_objDataSetNSEWDM.Tables.Count > 0)
                                {
                                    if (m_objDataSetNSEWDM.Tables[0].Rows.Count > 0)
                                    {
                                        for (int i = 0; i < m_objDataSetNSEWDM.Tables[0].Rows.Count; i++)
                                        {
                                            // Issuer names are trimmed before the duplicate check,
                                            // but issuer types are not. So types that differ only
                                            // by spaces show as separate entries. A missing
                                            // sIssuerName or sIssuerType column throws, which is
                                            // logged by the outer catch.
                                            if (!m_TPComboBoxIssuerName.Items.Contains(m_objDataSetNSEWDM.Tables[0].Rows[i]["sIssuerName"].ToString().Trim()))
                                                m_TPComboBoxIssuerName.Items.Add(m_objDataSetNSEWDM.Tables[0].Rows[i]["sIssuerName"].ToString().Trim());
                                            if (!m_TPComboBoxIssuerType.Items.Contains(m_objDataSetNSEWDM.Tables[0].Rows[i]["sIssuerType"].ToString()))
                                                m_TPComboBoxIssuerType.Items.Add(m_objDataSetNSEWDM.Tables[0].Rows[i]["sIssuerType"].ToString());
                                        }
                                    }
                                }
                            }
                            // "ALL" is inserted at index 0, but setting Sorted to true below
                            // re-sorts the items. So "ALL" is later found by IndexOf, not by
                            // assuming index 0.
                            m_TPComboBoxIssuerName.Items.Insert(0, "ALL");
                            m_TPComboBoxIssuerType.Items.Insert(0, "ALL");
                            if (IssuerName != null && IssuerName != "")
                            {
                                m_TPComboBoxIssuerName.Sorted = true;
                                // The previously chosen issuer is restored only when it is still
                                // among the current values; otherwise "ALL" is selected.
                                if (m_TPComboBoxIssuerName.Items.Contains(IssuerName))
                                {
                                    m_TPComboBoxIssuerName.Text = IssuerName;
                                }
                                else
                                {
                                    // "ALL" is always present, so IndexOf finds it and the
                                    // selection is never -1.
                                    m_TPComboBoxIssuerName.SelectedIndex = m_TPComboBoxIssuerName.Items.IndexOf("ALL");
                                }
                            }
                            else
                            {
                                m_TPComboBoxIssuerName.Sorted = true;
                                m_TPComboBoxIssuerName.SelectedIndex = m_TPComboBoxIssuerName.Items.IndexOf("ALL");
                            }
                            if (IssuerType != null && IssuerType != "")
                            {
                                m_TPComboBoxIssuerType.Sorted = true;
                                // Unlike the issuer name, the saved type is written to Text
                                // without checking that it is in the list.
                                m_TPComboBoxIssuerType.Text = IssuerType;
                            }
                            else
                            {
                                m_TPComboBoxIssuerType.Sorted = true;
                                m_TPComboBoxIssuerType.SelectedIndex = m_TPComboBoxIssuerType.Items.IndexOf("ALL");
                            }
                            // The apply handler is called with a null sender and null event args,
                            // so it must not depend on them.
                            m_ButtonApplyNSEWDM_Click(null, null);
                        }
                    }
                    else
                    {
                        // The unfiltered path edits the global dataset in place, under the same
                        // lock the worker takes.
                        lock (m_objGlobalDSForNSEWDM)
                        {
                            if (m_objGlobalDSForNSEWDM != null)
                            {
                                if (m_objGlobalDSForNSEWDM.Tables.Count > 0)
                                {
                                    if (m_objGlobalDSForNSEWDM.Tables[0].Rows.Count > 0)
                                    {
                                        for (int i = 0; i < m_objGlobalDSForNSEWDM.Tables[0].Rows.Count; i++)
                                        {
                                            for (int iColCounter = 0; iColCounter < m_objGlobalDSForNSEWDM.Tables[0].Columns.Count; iColCounter++)
                                            {
                                                try
                                                {
                                                    // Every cell that converts to a decimal equal to
                                                    // zero becomes DBNull, so the grid shows a blank.
                                                    // For example "0" and 0.00 become blank, while
                                                    // non-numeric text throws, is skipped, and keeps its
                                                    // value.
                                                    if (Convert.ToDecimal(m_objGlobalDSForNSEWDM.Tables[0].Rows[i][iColCounter]) == 0)
                                                    {
                                                        m_objGlobalDSForNSEWDM.Tables[0].Rows[i][iColCounter] = System.DBNull.Value;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }
                                        }

                                        // NewRow and the assignment need an InstrumentDescription
                                        // column; without it the outer catch logs the error and
                                        // the grid stays unbound.
                                        DataRow m_objNewRow = m_objGlobalDSForNSEWDM.Tables[0].NewRow();
                                        m_objNewRow["InstrumentDescription"] = "Total";


                                        Double nTotalQuantityField = 0.0;
                                        if (m_objGlobalDSForNSEWDM.Tables[0].Columns.Contains("nTradedVolume"))
                                        {
                                            for (int i = 0; i < m_objGlobalDSForNSEWDM.Tables[0].Rows.Count; i++)
                                            {
                                                // Blank volumes, including zeros cleared above, are
                                                // skipped. For example 1.5, blank and 2.25 add up to
                                                // 3.75.
                                                if (Convert.ToString(m_objGlobalDSForNSEWDM.Tables[0].Rows[i]["nTradedVolume"]) != "")
                                                {
                                                    nTotalQuantityField += Convert.ToDouble(m_objGlobalDSForNSEWDM.Tables[0].Rows[i]["nTradedVolume"]);
                                                }
                                            }
                                        }
                                        // The total is stored as text with four decimals, e.g.
                                        // 3.75 becomes "3.7500". This line runs even when
                                        // nTradedVolume is absent, and then it throws into the
                                        // outer catch.
                                        m_objNewRow["nTradedVolume"] = (Convert.ToDouble(nTotalQuantityField).ToString("0.0000"));
                                        m_objGlobalDSForNSEWDM.Tables[0].Rows.Add(m_objNewRow);

                                        m_dgvGridView.DataSource = null;
                                        // A copy of the table is bound, so the worker's later
                                        // changes to the global table under its lock do not reach
                                        // the displayed rows.
                                        m_dgvGridView.DataSource = m_objGlobalDSForNSEWDM.Tables[0].Copy();
                                        if (m_objGlobalDSForNSEWDM.Tables[0].Rows.Count > 0)
                                        {
                                            if (m_objGlobalDSForNSEWDM.Tables.Count > 1)
                                            {
                                                if (m_objGlobalDSForNSEWDM.Tables[1].Rows.Count > 0)
                                                {
                                                    if (m_objGlobalDSForNSEWDM.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                    {                                                       
									                   // The first row of the second table holds the
									                   // message time. It is shifted by
									                   // TICKERPLANT_TIME_ZONE_OFFSET seconds and formatted
									                   // as day, full month name, year and 24-hour time,
									                   // prefixed with "   LUT : ". " IST" is added only
									                   // when the offset is 0. When the second table or its
									                   // column is missing, the previous text is kept.
									                   if (m_objGlobalDSForNSEWDM.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                        {
                                                            m_strLastUpdateTime = Convert.ToDateTime(m_objGlobalDSForNSEWDM.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                            {
                                                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            m_strLastUpdateTime = "";
                                                        }
                                                    }
                                                }
                                            }
                                            if (IsTitleVisible == true)
                                            {
                                                // The title text changes only when the title is
                                                // visible, but Tag always gets the same text.
                                                this.Text = m_strTitle + " " + m_strLastUpdateTime;
                                            }
                                            Tag = m_strTitle + " " + m_strLastUpdateTime;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The helper columns from key creation are hidden after either WDM sub-path;
                    // non-WDM grids are left as BindGridView sets them.
                    if (m_dgvGridView.Columns.Contains("Key") == true)
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
                else
                {
                    // Non-WDM path: the update time is worked out from m_objDataSet before
                    // binding, so the title uses this pass's time.
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {                                       
										// An empty timestamp clears the text, so the title ends up
										// as the plain title followed by a space.
										if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                            }
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                        // The grid is bound while m_objDataSet is still locked, so the worker
                        // cannot replace it mid-bind.
                        BindGridView();
                        {
                            if (IsTitleVisible == true)
                            {
                                this.Text = m_strTitle + " " + m_strLastUpdateTime;
                            }
                            Tag = m_strTitle + " " + m_strLastUpdateTime;
                        }
                    }
                }
                // The timer is restarted at the end of a successful pass. An exception anywhere
                // above, such as a missing column on the total row, is logged and the timer is
                // restarted in the catch.
                m_objRefreshTimer.Start();
            }
            catch (Exception e)
            {
                // Any failure is logged and the timer is still restarted, so refreshing goes on
                // after a bad pass.
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", e.Message, (short)(LOG_LEVEL.ERROR));
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// The refresh flag is set on every change, but a new request is formed only for the
        /// "CROMS" instrument type with a selected item. A cleared selection, index -1, sends
        /// nothing.
        /// </summary>
        private void m_ComboCCILREPO_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bRefreshTimer = true;
            if (this.m_TPComboBoxInstrumentType.Text == "CROMS")
            {
                if (this.m_ComboCCILREPO.SelectedIndex != -1)
                {
                    this.m_stFilterCriteria.m_strREPOIndicator = m_ComboCCILREPO.Text;
                    this.FormAndProcessRequest();
                }
            }
        }

        /// <summary>
        /// Fills the sector combo and returns 0, or -1 when no sector rows are loaded or an
        /// exception occurs. The result code of GetSectorMasterInfo is not acted on; success is
        /// judged by the tables it leaves.
        /// </summary>
        private short FillSectorComboBox()
        {
            try
            {
                DataSet objDataSetSector = new DataSet();
                m_TPSectorComboBox.DataSource = null;
                if (-1 == CUIFunctions.GetSectorMasterInfo(ref objDataSetSector))
                {

                }
                if (objDataSetSector.Tables.Count != 0)
                {
                    if (!(objDataSetSector.Tables[0].Rows.Count > 0))
                    {
                        return -1;
                    }
                    // An "ALL" row with code -1 is put at the top unless the first cell of the
                    // first row already reads "-1", so repeated loads do not add it twice.
                    if (objDataSetSector.Tables[0].Rows[0].ItemArray[0].ToString() != (-1).ToString())
                    {
                        DataRow row = objDataSetSector.Tables[0].NewRow();
                        row["SecLName"] = "ALL";
                        row["SecCode"] = -1;
                        objDataSetSector.Tables[0].Rows.InsertAt(row, 0);
                    }
                    m_TPSectorComboBox.DisplayMember = "SecLName";
                    m_TPSectorComboBox.ValueMember = "SecCode";
                    // Binding to DefaultView makes the combo show SecLName and give back SecCode
                    // as its value.
                    m_TPSectorComboBox.DataSource = objDataSetSector.Tables[0].DefaultView;
                }

                if (!(m_TPSectorComboBox.Items.Count > 0))
                {
                    return -1;
                }
                // A saved SectorCode of -1 or 0 counts as no saved choice, so the combo keeps its
                // first item, normally "ALL".
                if (SectorCode != -1 && SectorCode != 0)
                {
                    // Setting SelectedValue to a code that is not in the list leaves the selection
                    // as it was.
                    m_TPSectorComboBox.SelectedValue = SectorCode;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSectorComboBox()", ex.Message, (short)(LOG_LEVEL.INFO));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sends the current row's Key to the bond view. An empty grid does nothing. On the Total
        /// row, Key is empty. Clicking clears m_objArrayKeyCollection, so the chart key list must
        /// be rebuilt by the next pass.
        /// </summary>
        private void m_ToolStripMenuItemBondSensitivity_Click(object sender, EventArgs e)
        {
            if (!(m_dgvGridView.RowCount > 0))
            {
            }

            else
            {
                try
                {
                    m_objArrayKeyCollection.Clear();
                    ArrayList strArryList = new ArrayList();
                    // With no current row, CurrentRow is null and this throws into the catch
                    // below, which logs it.
                    strArryList.Add(this.m_dgvGridView.CurrentRow.Cells["Key"].Value);
                    // The list is passed by ref, so InsertMsgCode can add to or replace it before
                    // it is exported.
                    CUIFunctions.InsertMsgCode(ref strArryList);
                    
                    fireEventExportToBondView(strArryList);
                    
                    // The list is cleared right after the event, so a handler that keeps the
                    // reference will later find it empty.
                    strArryList.Clear();
                }
                catch (System.Exception ex)
                {
                    // Failures are logged as errors, and the grid and collection are left as they
                    // are at that point.
                    CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatcht_Click()", ex.Message, (short)(LOG_LEVEL.ERROR));
                }
            }
        }

    #endregion

    }
}
