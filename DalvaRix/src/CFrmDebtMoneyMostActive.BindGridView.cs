/*
 * Fills the grid with the first table of m_objDataSet, reshaped along one path chosen by the
 * exchange and instrument-type combo texts and, for NDSOM, by the book indicator and the price,
 * yield or all radio buttons. Each path sets a filter or sort on the table's shared default view,
 * copies it with ToTable, usually appends a TOTAL row to the copy, binds the copy, hides the Key
 * and chart helper columns and calls SetZeroToBlank. CheckWorkSpaceLoad then chooses between
 * CheckVisibility with a rebind and header renaming. Exceptions are logged, not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyMostActive : TickerPlant_UI.frmUIBaseAsync
    {
        //*******************************************************************************   
        //Function To Bind Data Set With DataGridView
        //*******************************************************************************   
        private void BindGridView()
        {
            // The method has no parameters or return value. It reads the combo boxes, radio
            // buttons, m_objDataSet and CheckWorkSpaceLoad. Its effects are the grid binding, the
            // m_stFilterCriteria flags, and the filter and sort left on the table's default view.
            try
            {
                // The binding is cleared first. Any path that binds nothing is then left with an
                // empty grid instead of the previous selection's rows. Such paths include a null
                // data set, no tables, a view with no rows, or a missing cSymbolType column.
                m_dgvGridView.DataSource = null;
                string strREPOIndicator = "";
                DataSet objDataSetOfColumns = new DataSet();
                // The repo indicator is used only by the CCIL CROMS path below. With an empty
                // combo it stays "", so that filter matches only rows whose sREPOIndicator is
                // empty. If the combo has items but no selection, SelectedItem is null and
                // ToString throws, sending the whole method to the catch block before anything is
                // bound.
                if (m_ComboCCILREPO.Items.Count > 0)
                {
                    strREPOIndicator = m_ComboCCILREPO.SelectedItem.ToString();
                    // Two combo labels differ from the stored codes: BASKET is filtered as FREE
                    // and SPECIAL as SPCL. Any other label goes into the filter unchanged.
                    if (strREPOIndicator == "BASKET")
                    {
                        strREPOIndicator = "FREE";
                    }
                    else if (strREPOIndicator == "SPECIAL")
                    {
                        strREPOIndicator = "SPCL";
                    }
                }

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // All the shaping below needs at least one row in the first table. A null
                        // or empty first table goes to the final else branch, which only hides
                        // helper columns.
                        if (m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Combo texts are compared exactly and case-sensitively. A label with
                            // other spacing or case falls through to the generic branch at the
                            // bottom.
                            if (m_TPComboBoxExchange.Text.ToString() == "CCIL" && (m_TPComboBoxInstrumentType.Text == "NDSOM" || m_TPComboBoxInstrumentType.Text == "NDSOM-OTCR"))
                            {
                                // GetFilterCondition supplies an extra RowFilter expression. An
                                // empty result means no extra condition; otherwise it is joined to
                                // the symbol-type test with AND, so it must be a complete
                                // expression by itself.
                                string strFilterCondition = GetFilterCondition();
                                DataView dataview = new DataView();
                                // DefaultView is the table's single shared view, not a new one, so
                                // the new DataView created above is discarded. The RowFilter and
                                // Sort set through dataview stay on m_objDataSet.Tables[0] after
                                // this method returns. A later call that takes a path which does
                                // not reset them still sees them.
                                dataview = m_objDataSet.Tables[0].DefaultView;

                                // The SPREAD book compares regular-book rows with odd-lot rows of
                                // the same ISIN. It uses only yield-quoted rows (cSymbolType 'Y'),
                                // and does nothing at all when that column is missing.
                                if (m_TPComboBookIndicator.Text == "SPREAD")
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                    {
                                        if (strFilterCondition == "")
                                        {
                                            dataview.RowFilter = "[cSymbolType]='Y'";
                                        }
                                        else
                                        {
                                            dataview.RowFilter = strFilterCondition + " AND " + "[cSymbolType]='Y'";
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains("nTradedVolume"))
                                        {
                                            // Sorting by volume before the ToTable copies fixes
                                            // the order of both splits. Regular rows come out most
                                            // traded first, and odd-lot-only rows are later
                                            // appended in the order they appear in dt3.
                                            dataview.Sort = "[nTradedVolume] DESC";
                                        }
                                        DataTable dt = new System.Data.DataTable();
                                        DataView dv2 = new System.Data.DataView();

                                        DataTable dt3 = new System.Data.DataTable();
                                        DataView dv4 = new System.Data.DataView();

                                        string tempsISIN = "";
                                        // ToTable copies the rows that pass the symbol-type filter
                                        // into a detached table. Filtering each copy by
                                        // sBookIndicator splits them into RGLR rows (dt) and ODDX
                                        // rows (dt3) without touching m_objDataSet. Both copies
                                        // share one column layout.
                                        dv2 = dataview.ToTable().DefaultView;
                                        dv2.RowFilter = "";
                                        dv2.RowFilter = "sBookIndicator= 'RGLR'";
                                        dt = dv2.ToTable();

                                        dv4 = dataview.ToTable().DefaultView;
                                        dv4.RowFilter = "";
                                        dv4.RowFilter = "sBookIndicator= 'ODDX'";
                                        dt3 = dv4.ToTable();

                                        foreach (DataRow objDataRow in dt.Rows)
                                        {
                                            foreach (DataRow objDataRow2 in dt3.Rows)
                                            {
                                                if (objDataRow["sISIN"].ToString() == objDataRow2["sISIN"].ToString() && objDataRow["nLastTradedYield"].ToString() != "")
                                                {
                                                    // Spread LTY is the RGLR last traded yield minus the
                                                    // ODDX last traded yield, stored as text with four
                                                    // decimals: 7.25 and 7.10 give "0.1500".
                                                    objDataRow["nSpreadLTY"] = Convert.ToDouble(Convert.ToDouble(objDataRow["nLastTradedYield"].ToString()) - Convert.ToDouble(objDataRow2["nLastTradedYield"].ToString())).ToString("0.0000");
                                                    if (objDataRow["nBestBuyYield"].ToString() != "")
                                                    {
                                                        // Bid and ask spreads use only the RGLR row: its
                                                        // last traded yield minus its own best buy or best
                                                        // sell yield, so 7.25 and 7.20 give "0.0500". Each
                                                        // is skipped when that yield is blank, leaving the
                                                        // column as it was.
                                                        objDataRow["nSpreadBidYield"] = Convert.ToDouble(Convert.ToDouble(objDataRow["nLastTradedYield"].ToString()) - Convert.ToDouble(objDataRow["nBestBuyYield"].ToString())).ToString("0.0000");
                                                    }
                                                    if (objDataRow["nBestSellYield"].ToString() != "")
                                                    {
                                                        objDataRow["nSpreadAskYield"] = Convert.ToDouble(Convert.ToDouble(objDataRow["nLastTradedYield"].ToString()) - Convert.ToDouble(objDataRow["nBestSellYield"].ToString())).ToString("0.0000");
                                                    }
                                                }
                                                else
                                                {
                                                    // This branch is reached for every non-matching
                                                    // pair, and also for a matching pair whose RGLR
                                                    // yield is blank. Only an ODDX ISIN with no RGLR row
                                                    // at all is collected into the comma-joined string.
                                                    // The Contains check stops the same ISIN being added
                                                    // again each time a further RGLR row is compared. It
                                                    // is a substring test on the joined text, not a test
                                                    // on whole entries.
                                                    DataRow[] filteredRows = dt.Select("sISIN='" + objDataRow2["sISIN"].ToString() + "'");
                                                    if (filteredRows.Length == 0)
                                                    {
                                                        if (tempsISIN != "")
                                                        {
                                                            if (!tempsISIN.Contains(objDataRow2["sISIN"].ToString()))
                                                            {
                                                                tempsISIN = tempsISIN + ",";
                                                                tempsISIN = tempsISIN + objDataRow2["sISIN"].ToString();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            tempsISIN = objDataRow2["sISIN"].ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Each collected ISIN gets its ODDX row appended to dt, so
                                        // odd-lot-only ISINs still appear, with their own values
                                        // and no spreads. "A,B" adds two rows. When nothing was
                                        // collected, Split returns one empty entry, which matches
                                        // only ODDX rows whose ISIN is empty.
                                        string[] sISINArray = tempsISIN.Split(',');
                                        for (int j = 0; j < sISINArray.Length; j++)
                                        {
                                            // Copying ItemArray works because dt and dt3 were made
                                            // from the same view and have identical columns. The
                                            // new row is added only when an ODDX row was found for
                                            // that ISIN.
                                            DataRow row = dt.NewRow();
                                            DataRow[] filteredRows2 = dt3.Select("sISIN='" + sISINArray[j] + "'");
                                            if (filteredRows2.Length > 0)
                                            {
                                                row.ItemArray = filteredRows2[0].ItemArray;
                                                dt.Rows.Add(row);
                                            }
                                        }
                                        // The check is on the symbol-type-filtered view, not on
                                        // dt, so dt is bound even when it holds no RGLR rows. This
                                        // path adds no TOTAL row.
                                        if (dataview.Count > 0)
                                        {
                                            // dt holds the RGLR rows with their spreads plus the
                                            // appended odd-lot-only rows. ODDX rows whose ISIN has
                                            // an RGLR row are used only for the spread and are not
                                            // shown.
                                            m_dgvGridView.DataSource = dt;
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
                                            SetZeroToBlank();
                                        }
                                    }
                                }
                                else
                                {
                                    // Price and All both show only price-quoted rows (cSymbolType
                                    // 'P'); in this method the two choices differ only in the
                                    // m_bYield flag. The flags are written before the cSymbolType
                                    // check, so they change even when that column is missing. With
                                    // no radio button checked, neither branch runs and the grid
                                    // stays empty.
                                    if (m_RadioButtonByPrice.Checked || m_RadioButtonByAll.Checked)
                                    {
                                        if (m_RadioButtonByAll.Checked == true)
                                        {
                                            m_stFilterCriteria.m_bPrice = true;
                                            m_stFilterCriteria.m_bYield = true;
                                        }
                                        else
                                        {
                                            m_stFilterCriteria.m_bPrice = true;
                                            m_stFilterCriteria.m_bYield = false;
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                        {
                                            if (strFilterCondition == "")
                                            {
                                                dataview.RowFilter = "[cSymbolType]='P'";
                                            }
                                            else
                                            {
                                                dataview.RowFilter = strFilterCondition + " AND " + "[cSymbolType]='P'";
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains("nTradedVolume"))
                                            {
                                                dataview.Sort = "[nTradedVolume] DESC";
                                            }
                                            if (dataview.Count > 0)
                                            {
                                                // The view is copied into a new DataSet so the TOTAL
                                                // row goes into a detached table, never into
                                                // m_objDataSet. The copy keeps the descending volume
                                                // order, so TOTAL is the last row. The Count check
                                                // just above means the two nested tests that follow
                                                // always pass here.
                                                DataSet objDataSetForTotal = new DataSet();
                                                DataTable objDataTable = dataview.ToTable();
                                                objDataSetForTotal.Tables.Add(objDataTable);

                                                if (objDataSetForTotal.Tables.Count != 0)
                                                {
                                                    if (objDataSetForTotal.Tables[0].Rows.Count != 0)
                                                    {
                                                        double dTotalTradedVolume = 0;
                                                        if (objDataSetForTotal.Tables[0].Columns.Contains("nTradedVolume"))
                                                        {
                                                            for (int i = 0; i < objDataSetForTotal.Tables[0].Rows.Count; i++)
                                                            {
                                                                if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]) != "")
                                                                {
                                                                    // Blank volumes are skipped rather than treated as
                                                                    // zero: 150.5, blank and 49.5 give 200, written as
                                                                    // "200.0000". A value that is present but not
                                                                    // numeric throws.
                                                                    dTotalTradedVolume = dTotalTradedVolume + Convert.ToDouble(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]);
                                                                }
                                                            }
                                                        }
                                                        DataRow objDataRow = objDataSetForTotal.Tables[0].NewRow();
                                                        // The label goes into InstrumentDescription and the
                                                        // sum into nTradedVolume. A table lacking either
                                                        // column makes the indexer throw, and the grid stays
                                                        // unbound.
                                                        objDataRow["InstrumentDescription"] = "TOTAL";
                                                        objDataRow["nTradedVolume"] = Convert.ToDouble(dTotalTradedVolume).ToString("0.0000");
                                                        objDataSetForTotal.Tables[0].Rows.Add(objDataRow);
                                                    }
                                                }
                                                // The grid binds the copy, so later edits made
                                                // through the grid do not reach m_objDataSet.
                                                m_dgvGridView.DataSource = objDataSetForTotal.Tables[0];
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
                                                // As in every path, SetZeroToBlank runs only after
                                                // the copy has been bound, so it works on the grid's
                                                // current columns and rows.
                                                SetZeroToBlank();
                                            }
                                        }
                                    }
                                    else if (m_RadioButtonByYield.Checked)
                                    {
                                        // The yield branch mirrors the price branch with
                                        // yield-quoted rows ('Y'). The flags are set the other way
                                        // round, with m_bPrice false.
                                        m_stFilterCriteria.m_bYield = true;
                                        m_stFilterCriteria.m_bPrice = false;
                                        if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                        {
                                            if (strFilterCondition == "")
                                            {
                                                dataview.RowFilter = "[cSymbolType]='Y'";
                                            }
                                            else
                                            {
                                                dataview.RowFilter = strFilterCondition + " AND " + "[cSymbolType]='Y'";
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains("nTradedVolume"))
                                            {
                                                dataview.Sort = "[nTradedVolume] DESC";
                                            }
                                            if (dataview.Count > 0)
                                            {
                                                DataSet objDataSetForTotal = new DataSet();
                                                DataTable objDataTable = dataview.ToTable();
                                                objDataSetForTotal.Tables.Add(objDataTable);

                                                if (objDataSetForTotal.Tables.Count != 0)
                                                {
                                                    if (objDataSetForTotal.Tables[0].Rows.Count != 0)
                                                    {
                                                        double dTotalTradedVolume = 0;
                                                        if (objDataSetForTotal.Tables[0].Columns.Contains("nTradedVolume"))
                                                        {
                                                            for (int i = 0; i < objDataSetForTotal.Tables[0].Rows.Count; i++)
                                                            {
                                                                if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]) != "")
                                                                {
                                                                    dTotalTradedVolume = dTotalTradedVolume + Convert.ToDouble(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]);
                                                                }
                                                            }
                                                        }
                                                        DataRow objDataRow = objDataSetForTotal.Tables[0].NewRow();
                                                        objDataRow["InstrumentDescription"] = "TOTAL";
                                                        objDataRow["nTradedVolume"] = Convert.ToDouble(dTotalTradedVolume).ToString("0.0000");
                                                        objDataSetForTotal.Tables[0].Rows.Add(objDataRow);
                                                    }
                                                }
                                                m_dgvGridView.DataSource = objDataSetForTotal.Tables[0];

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
                                                SetZeroToBlank();
                                            }
                                        }
                                    }
                                }
                            }
                            else if (m_TPComboBoxExchange.Text.ToString() == "CCIL" && m_TPComboBoxInstrumentType.Text == "CROMS")
                            {
                                DataView dataview = new DataView();
                                dataview = m_objDataSet.Tables[0].DefaultView;
                                // CROMS filters only by repo indicator and replaces any earlier
                                // RowFilter on the shared view. GetFilterCondition is not applied
                                // and Sort is not set. A sort left on the default view by an
                                // earlier call on the same table still orders these rows.
                                dataview.RowFilter = "[sREPOIndicator]='" + strREPOIndicator + "'";
                                if (dataview.Count > 0)
                                {
                                    DataSet objDataSetForTotal = new DataSet();
                                    DataTable objDataTable = dataview.ToTable();
                                    objDataSetForTotal.Tables.Add(objDataTable);

                                    if (objDataSetForTotal.Tables.Count != 0)
                                    {
                                        if (objDataSetForTotal.Tables[0].Rows.Count != 0)
                                        {
                                            double dTotalTradedVolume = 0;
                                            double dTotalTradedValue = 0;
                                            // Both totals are gathered only when nTradedVolume
                                            // exists. Inside that loop nTradedValue is read
                                            // without its own check, so a missing nTradedValue
                                            // column raises an ArgumentException that ends in the
                                            // catch block.
                                            if (objDataSetForTotal.Tables[0].Columns.Contains("nTradedVolume") == true)
                                            {
                                                for (int i = 0; i < objDataSetForTotal.Tables[0].Rows.Count; i++)
                                                {
                                                    if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]) != "")
                                                    {
                                                        dTotalTradedVolume = dTotalTradedVolume + Convert.ToDouble(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]);
                                                    }
                                                    if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["nTradedValue"]) != "")
                                                    {
                                                        dTotalTradedValue = dTotalTradedValue + Convert.ToDouble(objDataSetForTotal.Tables[0].Rows[i]["nTradedValue"]);
                                                    }
                                                }
                                            }
                                            DataRow objDataRow = objDataSetForTotal.Tables[0].NewRow();
                                            // This path labels the TOTAL row in
                                            // sInstrumentIdentifier rather than
                                            // InstrumentDescription. Both sums use four decimals:
                                            // traded values 100 and 250.25 give "350.2500".
                                            objDataRow["sInstrumentIdentifier"] = "TOTAL";
                                            objDataRow["nTradedValue"] = Convert.ToDouble(dTotalTradedValue).ToString("0.0000");
                                            objDataRow["nTradedVolume"] = Convert.ToDouble(dTotalTradedVolume).ToString("0.0000");
                                            objDataSetForTotal.Tables[0].Rows.Add(objDataRow);
                                        }
                                    }
                                    m_dgvGridView.DataSource = objDataSetForTotal.Tables[0];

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
                                    SetZeroToBlank();
                                }
                            }
                            else if (m_TPComboBoxExchange.Text.ToString() == "FIMMDA" && (m_TPComboBoxInstrumentType.Text == "CD DEALT LEVEL" || m_TPComboBoxInstrumentType.Text == "CP DEALT LEVEL"))
                            {
                                DataView dataview = new DataView();
                                // The dealt-level path sets neither RowFilter nor Sort. It copies
                                // whatever the shared default view currently exposes, including a
                                // filter or sort left by an earlier call on the same table.
                                // dataview.Count counts only the rows visible through that view.
                                dataview = m_objDataSet.Tables[0].DefaultView;

                                if (dataview.Count > 0)
                                {
                                    DataSet objDataSetForTotal = new DataSet();
                                    DataTable objDataTable = dataview.ToTable();
                                    objDataSetForTotal.Tables.Add(objDataTable);

                                    if (objDataSetForTotal.Tables.Count != 0)
                                    {
                                        if (objDataSetForTotal.Tables[0].Rows.Count != 0)
                                        {
                                            double dTotalNoOfTrades = 0;
                                            double dTotalTradeValue = 0;
                                            // Both columns must exist for either sum to be
                                            // computed. If one is missing, the sums stay 0 and the
                                            // TOTAL row assignment below throws on that column.
                                            if (objDataSetForTotal.Tables[0].Columns.Contains("nNoOfTrades") == true && objDataSetForTotal.Tables[0].Columns.Contains("nTradeValue") == true)
                                            {
                                                for (int i = 0; i < objDataSetForTotal.Tables[0].Rows.Count; i++)
                                                {
                                                    if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["nNoOfTrades"]) != "")
                                                    {
                                                        dTotalNoOfTrades = dTotalNoOfTrades + Convert.ToDouble(objDataSetForTotal.Tables[0].Rows[i]["nNoOfTrades"]);
                                                    }
                                                    if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["nTradeValue"]) != "")
                                                    {
                                                        dTotalTradeValue = dTotalTradeValue + Convert.ToDouble(objDataSetForTotal.Tables[0].Rows[i]["nTradeValue"]);
                                                    }
                                                }
                                            }
                                            DataRow objDataRow = objDataSetForTotal.Tables[0].NewRow();
                                            objDataRow["sISINDescription"] = "TOTAL";
                                            // The trade count is stored as a number, while the
                                            // value is text with two decimals. Trades of 3 and 5
                                            // give 8; values 1200.5 and 300 give "1500.50".
                                            objDataRow["nNoOfTrades"] = dTotalNoOfTrades;
                                            objDataRow["nTradeValue"] = (dTotalTradeValue).ToString("0.00");
                                            objDataSetForTotal.Tables[0].Rows.Add(objDataRow);
                                        }
                                    }
                                    m_dgvGridView.DataSource = objDataSetForTotal.Tables[0];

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
                                    SetZeroToBlank();
                                }
                            }
                            else
                            {
                                DataView dataview = new DataView();

                                dataview = m_objDataSet.Tables[0].DefaultView;
                                // Every exchange except BSE is sorted by volume, highest first.
                                // BSE keeps whatever order the default view already has.
                                if (m_TPComboBoxExchange.Text.ToString() != "BSE")
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("nTradedVolume"))
                                    {
                                        dataview.Sort = "[nTradedVolume] DESC";
                                    }
                                }
                                // dataview was just assigned, so this test always passes. Unlike
                                // the other paths, a view with no visible rows still binds an
                                // empty copy, and no TOTAL row is added because the row count test
                                // fails.
                                if (dataview != null)
                                {
                                    DataSet objDataSetForTotal = new DataSet();
                                    DataTable objDataTable = dataview.ToTable();
                                    objDataSetForTotal.Tables.Add(objDataTable);

                                    if (objDataSetForTotal.Tables.Count != 0)
                                    {
                                        if (objDataSetForTotal.Tables[0].Rows.Count != 0)
                                        {
                                            double dTotalTradedVolume = 0;
                                            if (objDataSetForTotal.Tables[0].Columns.Contains("nTradedVolume") == true)
                                            {
                                                for (int i = 0; i < objDataSetForTotal.Tables[0].Rows.Count; i++)
                                                {
                                                    if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]) != "")
                                                    {
                                                        dTotalTradedVolume = dTotalTradedVolume + Convert.ToDouble(objDataSetForTotal.Tables[0].Rows[i]["nTradedVolume"]);
                                                    }
                                                    // The placeholder maturity value compared here is
                                                    // blanked only in the copy. This happens only when
                                                    // nTradedVolume exists, because the check sits
                                                    // inside the volume loop.
                                                    if (objDataSetForTotal.Tables[0].Columns.Contains("sMaturityDateValue") == true)
                                                    {
                                                        if (Convert.ToString(objDataSetForTotal.Tables[0].Rows[i]["sMaturityDateValue"]) == "01JAN1980")
                                                        {
                                                            objDataSetForTotal.Tables[0].Rows[i]["sMaturityDateValue"] = "";
                                                        }
                                                    }
                                                }
                                            }
                                            DataRow objDataRow = objDataSetForTotal.Tables[0].NewRow();
                                            objDataRow["InstrumentDescription"] = "TOTAL";
                                            // Formatting of the total depends on the exchange.
                                            // CCIL uses four decimals and other non-BSE exchanges
                                            // two, so 1234.567 gives "1234.57". BSE also writes
                                            // TOTAL into sScripID. Its total goes through
                                            // Convert.ToInt64, which rounds to the nearest whole
                                            // number with ties to even, so 1234.6 shows as
                                            // "1235.0000".
                                            if (m_TPComboBoxExchange.Text.ToString() == "CCIL")
                                            {
                                                objDataRow["nTradedVolume"] = Convert.ToDouble(dTotalTradedVolume).ToString("0.0000");
                                            }
                                            else if (m_TPComboBoxExchange.Text.ToString() == "BSE")
                                            {
                                                objDataRow["sScripID"] = "TOTAL";
                                                objDataRow["nTradedVolume"] = Convert.ToInt64(dTotalTradedVolume).ToString("0.0000");
                                            }
                                            else
                                            {
                                                objDataRow["nTradedVolume"] = Convert.ToDouble(dTotalTradedVolume).ToString("0.00");
                                            }
                                            objDataSetForTotal.Tables[0].Rows.Add(objDataRow);
                                        }
                                    }
                                    m_dgvGridView.DataSource = objDataSetForTotal.Tables[0];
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
                                    SetZeroToBlank();
                                }
                            }
                        }
                        // This block runs for any non-empty first table, even when no path bound
                        // anything. When no workspace is loading, CheckVisibility sets up the
                        // columns and the grid is rebound. While one is loading, only header
                        // captions are changed.
                        if (!CheckWorkSpaceLoad)
                        {
                            CheckVisibility();
                            // Mono binds a column's values only as the grid is bound: the columns that CheckVisibility
                            // rebuilt after the binding above are bound again, else their cells stay empty.
                            object objSource = m_dgvGridView.DataSource;
                            m_dgvGridView.DataSource = null;
                            m_dgvGridView.DataSource = objSource;
                        }
                        else
                        {
                            // Unlike the branches above, this reads SelectedItem through a
                            // ComboBox cast. With no selection it is null and ToString throws into
                            // the catch block, after the binding has already happened.
                            string sExchange = ((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString();
                            string sInstrumentType = ((ComboBox)m_TPComboBoxInstrumentType).SelectedItem.ToString();
                            // Only HeaderText changes, so columns are still found by their data
                            // names. For call money the sell side is captioned as lending and the
                            // buy side as borrowing.
                            if (sExchange == "CCIL" && sInstrumentType == "NDS CALL MONEY")
                            {
                                if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                                {
                                    m_dgvGridView.Columns["nBestSellQty"].HeaderText = "LendQty";
                                }
                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    m_dgvGridView.Columns["nBestSellPrice"].HeaderText = "LendRate";
                                }
                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    m_dgvGridView.Columns["nBestBuyPrice"].HeaderText = "BorrowRate";
                                }
                                if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                {
                                    m_dgvGridView.Columns["nBestBuyQty"].HeaderText = "BorrowQty";
                                }
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    m_dgvGridView.Columns["nLastTradedPrice"].HeaderText = "LTR";
                                }
                            }
                            else if (sExchange == "NSE" && sInstrumentType == "CORPORATE BONDS")
                            {
                                if (m_dgvGridView.Columns.Contains("InstrumentDescription"))
                                {
                                    m_dgvGridView.Columns["InstrumentDescription"].HeaderText = "Symbol";
                                }
                                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                                {
                                    m_dgvGridView.Columns["nTradedVolume"].HeaderText = "TTA(Rs.Lac)";
                                }
                            }
                            else if (sExchange == "FIMMDA" && sInstrumentType == "CORPORATE BONDS")
                            {
                                if (m_dgvGridView.Columns.Contains("InstrumentDescription"))
                                {
                                    m_dgvGridView.Columns["InstrumentDescription"].HeaderText = "Symbol";
                                }
                            }
                            else if (sExchange == "BSE" && sInstrumentType == "CORPORATE BONDS")
                            {
                                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                                {
                                    m_dgvGridView.Columns["nTradedVolume"].HeaderText = "TTA(Rs.Lac)";
                                }
                                if (m_dgvGridView.Columns.Contains("nWAP"))
                                {
                                    m_dgvGridView.Columns["nWAP"].HeaderText = "WAP";
                                }
                            }
                            else if (sExchange == "NSE" && sInstrumentType == "WDM")
                            {
                                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                                {
                                    m_dgvGridView.Columns["nTradedVolume"].HeaderText = "TTA(Rs.Lac)";
                                }
                            }
                        }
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
                    }
                    else
                    {
                        // An empty first table binds nothing, since the grid was cleared at the
                        // top. This branch only hides whichever of the helper columns the grid
                        // still has.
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
                    }
                }
            }
            catch (Exception exp)
            {
                // Every failure, such as a null selection, a missing column or a non-numeric cell,
                // is logged with the form and method names at MEDIUM weight and is not rethrown.
                // The grid keeps the state it had reached. It is unbound if the error came before
                // its path's binding.
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", exp.Message, MESSAGEWEIGHT.MEDIUM);
            }
        }

    }
}
