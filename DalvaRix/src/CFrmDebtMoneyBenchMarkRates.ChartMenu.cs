/*
 * Turns the grid cell the user selected into a chart request. It builds a pipe-delimited query key
 * and a legend label, then passes both to fireApplychartevent along with m_nMsgType and
 * m_strViewType. The matrix path runs when ViewType is 2 or when m_ComboBoxCurrency shows one of
 * eight curve names; it reads m_dgvGridViewLiborMatrix, whose cell text comes from
 * m_objDataSet.Tables[2] at the same row and column. Otherwise the first field of the
 * m_dgvGridView row's Key picks a branch, and for type 26 m_strIndexName decides which columns
 * chart and which key cell feeds the query. GetRealtimeRicSymbol, when assigned, supplies tenor
 * text for legends, and many selections return without charting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Click handler for the chart menu item. Each click makes at most one call to
        /// fireApplychartevent: every path either calls it once, returns early, falls through an
        /// unmatched type, or ends in a caught exception.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
        {
            // The message type is read once, at click time, and passed unchanged to every
            // fireApplychartevent call below.
            int NewsType = m_nMsgType;
            // queryvalue, strKey and legendname start as empty strings. A path that never assigns
            // them therefore sends empty strings, not null, to fireApplychartevent and the symbol
            // lookup.
            string queryvalue = "";
            string strKey = "";
            string legendname = "";
            try
            {
                // ViewType 2 selects the matrix layout. This test runs before the combo-box
                // curve-name test, so with ViewType 2 the curve names are never examined.
                if (ViewType == 2)
                {
                    // With no selected cell, the handler does nothing. With several cells
                    // selected, only SelectedCells[0] is used.
                    if (m_dgvGridViewLiborMatrix.SelectedCells.Count > 0)
                    {
                        string cellvalue = "";
                        // j and k are grid indices, but they also index rows and columns of
                        // m_objDataSet.Tables[2] below. That table must therefore have the same
                        // row and column order as the matrix grid.
                        int j = m_dgvGridViewLiborMatrix.SelectedCells[0].RowIndex;
                        int k = m_dgvGridViewLiborMatrix.SelectedCells[0].ColumnIndex;
                        string tenor = "";
                        int currency = 0;
                        int staticbenchmark = 0;
                        int instrumenttype = 0;
                        string Category = "", CurrencyColumn = "";
                        // Segment id, instrument type and nFTCode default to 0 when their cells
                        // hold null. They become the first three fields of the query key, in that
                        // order.
                        if (m_dgvGridViewLiborMatrix.Rows[j].Cells["nSegmentId"].Value != null)
                            currency = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[j].Cells["nSegmentId"].Value);
                        if (m_dgvGridViewLiborMatrix.Rows[j].Cells["nInstrumentType"].Value != null)
                            instrumenttype = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[j].Cells["nInstrumentType"].Value);
                        if (m_dgvGridViewLiborMatrix.Rows[j].Cells["nFTCode"].Value != null)
                            staticbenchmark = Convert.ToInt32(m_dgvGridViewLiborMatrix.Rows[j].Cells["nFTCode"].Value);
                        if (m_dgvGridViewLiborMatrix.Rows[j].Cells["Category"].Value != null)
                            Category = m_dgvGridViewLiborMatrix.Rows[j].Cells["Category"].Value.ToString();
                        // CurrencyColumn receives the selected column's name, but only when the
                        // row's Category cell is not null; otherwise it stays empty and the
                        // Category-column return below cannot trigger.
                        if (m_dgvGridViewLiborMatrix.Rows[j].Cells["Category"].Value != null)
                            CurrencyColumn = m_dgvGridViewLiborMatrix.Columns[k].Name.ToString();
                        // The data cell is read only when the data set has tables and table 2 has
                        // rows. If either check fails, the handler carries on with empty query and
                        // legend values.
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                // An empty data cell in table 2 ends the handler here without
                                // charting.
                                if (m_objDataSet.Tables[2].Rows[j][k].ToString() != "")
                                {
                                    // The cell text is split on '|': the first field is the series
                                    // key and the second is the tenor. Example: cell "A1|3M" in a
                                    // row with segment 5, instrument type 2 and nFTCode 101 gives
                                    // queryvalue "5|2|101|A1" and legendname "MoneyMkt 3M".
                                    string[] Benchmark1 = m_objDataSet.Tables[2].Rows[j][k].ToString().Split('|');
                                    // A non-empty cell with no '|' yields a single field.
                                    // queryvalue and legendname then stay empty, yet the chart
                                    // call below still runs unless the selected column is named
                                    // Category.
                                    if (Benchmark1.Length > 1)
                                    {
                                        cellvalue = Benchmark1[0];
                                        tenor = Benchmark1[1];
                                        queryvalue = currency + "|" + instrumenttype + "|" + staticbenchmark + "|" + cellvalue;
                                        legendname = "MoneyMkt " + tenor;
                                    }
                                }
                                else
                                    return;
                            }
                        }
                        // A selection in the column named Category returns here, after the key was
                        // already built, so that column never produces a chart.
                        if (CurrencyColumn == "Category")
                            return;
                        if (Category == "s/n-o/n")
                        {
                            if (CurrencyColumn == "AUD" || CurrencyColumn == "CHF" || CurrencyColumn == "DKK" || CurrencyColumn == "JPY" || CurrencyColumn == "NZD" || CurrencyColumn == "SEK")
                                Category = "s/n";
                            else if (CurrencyColumn == "CAD" || CurrencyColumn == "EUR" || CurrencyColumn == "GBP" || CurrencyColumn == "USD")
                                Category = "o/n";
                        }

                        // The only chart call on the matrix path. It sends the captured message
                        // type, the current m_strViewType, and the query and legend built above.
                        fireApplychartevent(NewsType, m_strViewType, queryvalue, legendname);
                    }
                }
                else if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                {
                    // Reached when ViewType is not 2 and m_ComboBoxCurrency shows one of the eight
                    // curve names. These curves are also read from m_dgvGridViewLiborMatrix and
                    // table 2, not from m_dgvGridView.
                    if (m_dgvGridViewLiborMatrix.SelectedCells.Count > 0)
                    {
                        int currency = 0;
                        int staticbenchmark = 0;
                        int instrumenttype = 0;
                        string Category = "";
                        // As on the matrix path, only the first selected cell counts, and its
                        // indices are reused directly against table 2.
                        int j = m_dgvGridViewLiborMatrix.SelectedCells[0].RowIndex;
                        int k = m_dgvGridViewLiborMatrix.SelectedCells[0].ColumnIndex;
                        string tenor = "";


                        // When the data set or table 2 is empty, these reads are skipped. The
                        // handler then reaches the chart call with empty values.
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                // An empty data cell ends the handler without charting.
                                if (m_objDataSet.Tables[2].Rows[j][k].ToString() != "")
                                {
                                    // Category here is the name of table 2's column k, not a cell
                                    // value. It decides whether the handler returns below.
                                    Category = m_objDataSet.Tables[2].Columns[k].ToString();

                                    // The cell's full text becomes the query, and its fourth
                                    // field, when present, is the key sent to
                                    // GetRealtimeRicSymbol. Example: "a|b|c|K" gives queryvalue
                                    // "a|b|c|K", strKey "K", and a legend of "FIMMDA " plus the
                                    // tenor returned for "K".
                                    string[] Benchmark1 = m_objDataSet.Tables[2].Rows[j][k].ToString().Split('|');

                                    if (Benchmark1.Length > 1)
                                    {
                                        // With only two or three fields, strKey stays empty and
                                        // the lookup is skipped. The legend is then "FIMMDA " with
                                        // a trailing space and no tenor.
                                        strKey = Benchmark1.Length > 3 ? Benchmark1[3] : "";
                                        queryvalue = m_objDataSet.Tables[2].Rows[j][k].ToString();
                                        // The lookup runs only when GetRealtimeRicSymbol is
                                        // assigned and the key is non-empty. Its out value
                                        // replaces tenor.
                                        if (GetRealtimeRicSymbol != null && strKey != "")
                                        {
                                            GetRealtimeRicSymbol(strKey, out tenor);
                                        }
                                        legendname = "FIMMDA " + tenor;
                                    }
                                }
                                else
                                    return;
                            }
                        }
                        // A selection in the table-2 column named AnnualisedYieldCurve returns
                        // here without charting, even though queryvalue was already built.
                        if (Category == "AnnualisedYieldCurve")
                            return;

                        // The single chart call for the curve path. It uses the raw cell text as
                        // the query.
                        fireApplychartevent(NewsType, m_strViewType, queryvalue, legendname);
                    }

                }
                else if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // The main grid's first selected cell. Its row's Key cell drives the branch
                    // choice below.
                    int j = m_dgvGridView.SelectedCells[0].RowIndex;
                    int k = m_dgvGridView.SelectedCells[0].ColumnIndex;
                    string tenor = "";
                    string lngDescription = "";


                    try
                    {
                        // The Key cell, when set, becomes the default query. Branches below may
                        // replace it with another key cell or rewrite its last field.
                        if (m_dgvGridView.Rows[j].Cells["Key"].Value != null && m_dgvGridView.Rows[j].Cells["Key"].Value != (object)"")
                        {
                            queryvalue = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                        }

                        // The first '|' field of the key must parse as an integer, because it
                        // picks the branch. If the Key cell was null, queryvalue is still empty,
                        // Convert.ToInt32 throws a FormatException, and the inner catch ends the
                        // handler with no chart.
                        String test = queryvalue;
                        string[] symbol_WithExch = test.Split('|');
                        int type = Convert.ToInt32(symbol_WithExch[0].ToString());
                        // Only types 67, 26, 47 and 42 are handled. Any other value falls out of
                        // the switch without a chart call.
                        switch (type)
                        {
                            // Type 67: when m_ComboBoxCurrency shows "FC-Rupee", the legend starts
                            // as "FBIL FC-Rupee" and the selected column picks the query.
                            // Otherwise only the sCurrencyRate column charts.
                            case 67:
                                if (m_ComboBoxCurrency.Text == "FC-Rupee")
                                {
                                    legendname = "FBIL FC-Rupee";
                                    // MidRate uses the row Key unchanged. FC-Rupee columns not
                                    // named in these tests keep the row Key and the base legend,
                                    // and they still chart.
                                    if (m_dgvGridView.Columns[k].Name == "MidRate")
                                    {
                                        queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["Key"].Value);
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            // The tenor suffix is read from the row's sTenor cell.
                                            // The GetRealtimeRicSymbol test only decides whether
                                            // the suffix is appended; the delegate is not called
                                            // on this path.
                                            legendname = legendname + " " + m_dgvGridView.Rows[j].Cells["sTenor"].Value;
                                        }
                                    }
                                    else if (m_dgvGridView.Columns[k].Name == "25D RR")
                                    {
                                        // The key's last '|' field is replaced by a built symbol:
                                        // "INRRR", then sTenor, then ".FBIL". Example: key
                                        // "67|X|Y" with sTenor "1M" becomes "67|X|INRRR1M.FBIL".
                                        // The key must contain a '|' for Remove to accept the
                                        // index.
                                        queryvalue = queryvalue.Remove(queryvalue.LastIndexOf('|')) + "|INRRR" + m_dgvGridView.Rows[j].Cells["sTenor"].Value + ".FBIL";
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            legendname = legendname + " " + m_dgvGridView.Rows[j].Cells["sTenor"].Value;
                                        }
                                    }
                                    else if (m_dgvGridView.Columns[k].Name == "25D STR")
                                    {
                                        // The same rewrite applies to the 25D STR column with the
                                        // prefix "INRB". Key "67|X|Y" with sTenor "1M" gives
                                        // "67|X|INRB1M.FBIL".
                                        queryvalue = queryvalue.Remove(queryvalue.LastIndexOf('|')) + "|INRB" + m_dgvGridView.Rows[j].Cells["sTenor"].Value + ".FBIL";
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            legendname = legendname + " " + m_dgvGridView.Rows[j].Cells["sTenor"].Value;
                                        }
                                    }
                                }
                                else
                                {
                                    // Outside FC-Rupee, any column other than sCurrencyRate
                                    // returns without charting.
                                    if (k != m_dgvGridView.Columns["sCurrencyRate"].Index)
                                        return;
                                    // The legend is the row's sLongDescription, and the query
                                    // stays the unchanged row Key.
                                    lngDescription = m_dgvGridView.Rows[j].Cells["sLongDescription"].Value.ToString();
                                    legendname = lngDescription;
                                }



                                // One chart call covers both type-67 cases.
                                fireApplychartevent(NewsType, m_strViewType, queryvalue, legendname);

                                break;

                            // Type 26: the legend starts as "FIMMDA", and m_strIndexName, not the
                            // combo box, selects the rules. Each case either returns or leaves
                            // queryvalue and legendname set for the single call after the inner
                            // switch.
                            case 26://FIMMDA
                                legendname = "FIMMDA";
                                switch (m_strIndexName)
                                {
                                    // The three spread cases accept any column and use the row
                                    // Key. Its last '|' field goes to GetRealtimeRicSymbol.
                                    // Example: Key "26|S|K9" passes "K9", and the legend becomes
                                    // "FIMMDA " plus the returned tenor.
                                    case "Spreads for Corporates":
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                // LastIndexOf returns -1 when the key has no '|', so
                                                // Substring(0) passes the whole key to the lookup.
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        // When GetRealtimeRicSymbol is unassigned, tenor stays
                                        // empty and the legend ends as "FIMMDA " with a trailing
                                        // space.
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // Handled like the corporate spreads: any column charts, the
                                    // query is the row Key, and the tenor comes from its last
                                    // field.
                                    case "Spreads for bonds of NBFCs":
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // The PSU and FI spreads follow the same any-column, row-Key
                                    // rule as the two cases above.
                                    case "Spreads for bonds of PSUs & FIs":
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // For this curve, only the nMaturityPeriod column charts;
                                    // other columns return. The query stays the row Key.
                                    case "Yield-Curves-CG-SA(D)":
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // Only the nLastTradedPrice and nLastTradeYield columns chart.
                                    // Both keep the same row Key, so price and yield selections
                                    // send the same query and legend.
                                    case "CP Dealt Level":
                                        if ((!(k == m_dgvGridView.Columns["nLastTradedPrice"].Index || k == m_dgvGridView.Columns["nLastTradeYield"].Index)))
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // Uses the same column rule and row-Key query as the CP dealt
                                    // level case.
                                    case "CD Dealt Level":
                                        if (!(k == m_dgvGridView.Columns["nLastTradedPrice"].Index || k == m_dgvGridView.Columns["nLastTradeYield"].Index))
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // Like the semi-annual daily curve, this charts only from
                                    // nMaturityPeriod.
                                    case "Yield-Curves-CG-AN(D)":
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // Price and yield read different key cells: nPrice uses
                                    // MibidRTKey and nYield uses MiborRTKey, so the two columns
                                    // send different queries. Convert.ToString turns a null cell
                                    // into an empty string, and the lookup is then skipped.
                                    case "GOI Prices-Daily":
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            // The chosen key cell replaces the row Key entirely as
                                            // the query and also serves as the lookup key.
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        // The legend is appended after the column test, so both
                                        // columns share the form "FIMMDA " plus tenor.
                                        legendname = legendname + " " + tenor.ToString();
                                        break;

                                    // Charts only from nMaturityPeriod, using the row Key.
                                    case "ZCYCSA(D)":
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    // Charts only from the sTenor column; the query is the row
                                    // Key, and the tenor comes from its last field.
                                    case "MIOIS":
                                        if (k != m_dgvGridView.Columns["sTenor"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "MIFOR":
                                        // This guard returns only for the RptDate, nPeriodMths and
                                        // Date columns; every other column passes. Six named
                                        // columns replace the query below, while any other column
                                        // keeps the row Key and the bare "FIMMDA" legend and still
                                        // charts.
                                        if (!(k != m_dgvGridView.Columns["RptDate"].Index && k != m_dgvGridView.Columns["nPeriodMths"].Index && k != m_dgvGridView.Columns["Date"].Index))
                                            return;
                                        // Bid and offer columns that share a key cell differ only
                                        // in the suffix constants. Example: MiborRTKey "26|M|K" on
                                        // nSDAnnPercentBid gives query "26|M|K|" plus
                                        // TERMINAL_BID_STRING_FOR_CHART, and the legend adds
                                        // TERMINAL_BID_DISPLAY_STRING_FOR_CHART after the tenor.
                                        if (m_dgvGridView.Columns[k].Name == "nSDAnnPercentBid")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor + " " + TERMINAL_BID_DISPLAY_STRING_FOR_CHART;
                                            // The suffix is appended after the lookup, so
                                            // GetRealtimeRicSymbol still receives the key's own
                                            // last field, not the constant.
                                            queryvalue = queryvalue + "|" + TERMINAL_BID_STRING_FOR_CHART;
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nSDAnnPercentOffer")
                                        {
                                            // The offer side reads the same MiborRTKey cell and
                                            // adds the offer constants to the legend and the
                                            // query.
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor + " " + TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART;
                                            queryvalue = queryvalue + "|" + TERMINAL_OFFER_STRING_FOR_CHART;
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nImpRsIntRtBid")
                                        {
                                            // Both nImpRsIntRt columns read MibidRTKey instead of
                                            // MiborRTKey; bid and offer differ only in their
                                            // suffixes.
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor + " " + TERMINAL_BID_DISPLAY_STRING_FOR_CHART;
                                            queryvalue = queryvalue + "|" + TERMINAL_BID_STRING_FOR_CHART;
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nImpRsIntRtOffer")
                                        {
                                            // Same MibidRTKey cell as the bid column, marked with
                                            // the offer display and query constants.
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor + " " + TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART;
                                            queryvalue = queryvalue + "|" + TERMINAL_OFFER_STRING_FOR_CHART;
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nDlrRsPaiseBid")
                                        {
                                            // Both nDlrRsPaise columns read SdDlrRsPaiseKey, again
                                            // split only by the bid or offer suffix.
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["SdDlrRsPaiseKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor + " " + TERMINAL_BID_DISPLAY_STRING_FOR_CHART;
                                            queryvalue = queryvalue + "|" + TERMINAL_BID_STRING_FOR_CHART;
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nDlrRsPaiseOffer")
                                        {
                                            // Offer side of SdDlrRsPaiseKey; the legend order is
                                            // FIMMDA, tenor, then the offer display text.
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["SdDlrRsPaiseKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor + " " + TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART;
                                            queryvalue = queryvalue + "|" + TERMINAL_OFFER_STRING_FOR_CHART;
                                        }
                                        break;

                                    // MITOR returns at once, so no column of this index charts.
                                    case "MITOR":
                                        return;

                                    case "MIOCS":
                                        // MIOCS charts only from sTenor, with the row Key as the
                                        // query.
                                        if (k != m_dgvGridView.Columns["sTenor"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "MIBID-MIBOR":
                                        // Only the two index-rate columns chart. nMIBIDIndexRate
                                        // reads MibidRTKey and nMIBORIndexRate reads MiborRTKey,
                                        // and each column's own key supplies the tenor.
                                        if (!(k == m_dgvGridView.Columns["nMIBIDIndexRate"].Index || k == m_dgvGridView.Columns["nMIBORIndexRate"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nMIBIDIndexRate")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor;
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nMIBORIndexRate")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                            legendname = legendname + " " + tenor;
                                        }

                                        break;

                                    case "CP Benchmark":
                                        // Charts only from sSortOrder. strKey is copied from
                                        // queryvalue, which still holds the row Key here, so the
                                        // lookup uses the Key's last field.
                                        if (k != m_dgvGridView.Columns["sSortOrder"].Index)
                                            return;
                                        strKey = queryvalue;
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "TB-Benchmark-Daily":
                                        // Uses the same sSortOrder rule and row-Key lookup as CP
                                        // Benchmark.
                                        if (k != m_dgvGridView.Columns["sSortOrder"].Index)
                                            return;
                                        strKey = queryvalue;
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "TB-Benchmark-Monthly":
                                        // The monthly table follows the daily TB benchmark rule:
                                        // sSortOrder only, with the row Key.
                                        if (k != m_dgvGridView.Columns["sSortOrder"].Index)
                                            return;
                                        strKey = queryvalue;
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "ZCYCSA(M)":
                                        // Charts only from nMaturityPeriod, using the row Key.
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "Yield-Curves-CG-AN(M)":
                                        // Same maturity-column rule for the annual monthly CG
                                        // curve.
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "Yield-Curves-CG-SA(M)":
                                        // Same maturity-column rule for the semi-annual monthly CG
                                        // curve.
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "Yield-Curves-SG-AN(M)":
                                        // The SG annual monthly curve also charts only from
                                        // nMaturityPeriod.
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "Yield-Curves-SG-SA(M)":
                                        // The SG semi-annual monthly curve shares the
                                        // maturity-column rule.
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "GOI Prices-Monthly":
                                        // Monthly GOI prices follow the daily rule: nPrice reads
                                        // MibidRTKey, nYield reads MiborRTKey, and other columns
                                        // return.
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        legendname = legendname + " " + tenor.ToString();
                                        break;

                                    case "GOI CS-Daily":
                                        // The daily GOI CS rows use the same price and yield key
                                        // cells as GOI Prices.
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        legendname = legendname + " " + tenor.ToString();
                                        break;

                                    case "GOI CS-Monthly":
                                        // The monthly GOI CS rows use the same price and yield key
                                        // cells.
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        legendname = legendname + " " + tenor.ToString();
                                        break;

                                    case "GOI PS-Daily":
                                        // The daily GOI PS rows use the same split: MibidRTKey for
                                        // price and MiborRTKey for yield.
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        legendname = legendname + " " + tenor.ToString();
                                        break;

                                    case "GOI PS-Monthly":
                                        // The monthly GOI PS rows repeat that price and yield key
                                        // split.
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        legendname = legendname + " " + tenor.ToString();
                                        break;

                                    case "ZCYCAN(D)":
                                        // Charts only from nMaturityPeriod, using the row Key.
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;

                                    case "ZCYCAN(M)":
                                        // The monthly ZCYCAN table shares the maturity-column
                                        // rule.
                                        if (k != m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                            return;
                                        strKey = m_dgvGridView.Rows[j].Cells["Key"].Value.ToString();
                                        if (GetRealtimeRicSymbol != null)
                                        {
                                            if (strKey != "")
                                            {
                                                GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                            }
                                        }
                                        legendname = legendname + " " + tenor;
                                        break;
                                    // The curve names here rebuild the query from table 2, as the
                                    // matrix path does, but read ids from m_dgvGridView. Any
                                    // column passes: only an empty table-2 cell returns.
                                    case "Yield-Curves-BANK-AN":
                                    case "Yield-Curves-CORP-AN":
                                    case "Yield-Curves-NBFC-AN":
                                    case "Yield-Curves-PSU&FI-AN":
                                    case "ZCYC-Curves-BANK-AN":
                                    case "ZCYC-Curves-CORP-AN":
                                    case "ZCYC-Curves-NBFC-AN":
                                    case "ZCYC-Curves-PSU&FI-AN":
                                        int currency = 0;
                                        int staticbenchmark = 0;
                                        int instrumenttype = 0;
                                        string Laytenor = "";
                                        string Category = "";

                                        // Segment id, instrument type and nFTCode default to 0
                                        // when null and become the first three query fields.
                                        if (m_dgvGridView.Rows[j].Cells["nSegmentId"].Value != null)
                                            currency = Convert.ToInt32(m_dgvGridView.Rows[j].Cells["nSegmentId"].Value);
                                        if (m_dgvGridView.Rows[j].Cells["nInstrumentType"].Value != null)
                                            instrumenttype = Convert.ToInt32(m_dgvGridView.Rows[j].Cells["nInstrumentType"].Value);
                                        if (m_dgvGridView.Rows[j].Cells["nFTCode"].Value != null)
                                            staticbenchmark = Convert.ToInt32(m_dgvGridView.Rows[j].Cells["nFTCode"].Value);
                                        if (m_dgvGridView.Rows[j].Cells["AnnualisedYieldCurve"].Value != null)
                                            Category = m_dgvGridView.Rows[j].Cells["AnnualisedYieldCurve"].Value.ToString();
                                        if (m_dgvGridView.Rows[j].Cells["AnnualisedYieldCurve"].Value != null)
                                            Laytenor = m_dgvGridView.Columns[k].Name.ToString();
                                        // The table-2 lookup reuses the main grid's j and k, so
                                        // table 2 must line up with m_dgvGridView for these
                                        // curves.
                                        if (m_objDataSet.Tables.Count > 0)
                                        {
                                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                                            {
                                                if (m_objDataSet.Tables[2].Rows[j][k].ToString() != "")
                                                {
                                                    string[] Benchmark1 = m_objDataSet.Tables[2].Rows[j][k].ToString().Split('|');
                                                    if (Benchmark1.Length > 1)
                                                    {
                                                        // The legend is replaced, not appended to. Example:
                                                        // cell "K|10Y" with segment 3, type 4 and nFTCode 7
                                                        // gives query "3|4|7|K" and legend "FIMMDA 10Y". A
                                                        // cell without '|' leaves the row Key and the
                                                        // "FIMMDA" legend.
                                                        strKey = Benchmark1[0];
                                                        tenor = Benchmark1[1];
                                                        queryvalue = currency + "|" + instrumenttype + "|" + staticbenchmark + "|" + strKey;
                                                        legendname = "FIMMDA " + tenor;
                                                    }
                                                }
                                                else
                                                    return;
                                            }
                                        }
                                        break;
                                    case "SPL Prices-Daily":
                                    // The SPL and SDL daily tables share one case: nPrice reads
                                    // MibidRTKey, nYield reads MiborRTKey, and other columns
                                    // return.
                                    case "SDL Prices-Daily":
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        legendname = legendname + " " + tenor.ToString();
                                        break;
                                    case "SPL Prices-Monthly":
                                    // The monthly SPL and SDL tables share the same price and
                                    // yield key rule.
                                    case "SDL Prices-Monthly":
                                        if (!(k == m_dgvGridView.Columns["nPrice"].Index || k == m_dgvGridView.Columns["nYield"].Index))
                                            return;
                                        if (m_dgvGridView.Columns[k].Name == "nPrice")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MibidRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[k].Name == "nYield")
                                        {
                                            queryvalue = Convert.ToString(m_dgvGridView.Rows[j].Cells["MiborRTKey"].Value);
                                            strKey = queryvalue;
                                            if (GetRealtimeRicSymbol != null)
                                            {
                                                if (strKey != "")
                                                {
                                                    GetRealtimeRicSymbol(strKey.Substring(strKey.LastIndexOf('|') + 1), out tenor);
                                                }
                                            }
                                        }

                                        legendname = legendname + " " + tenor.ToString();
                                        break;
                                }
                                // The single chart call for type 26. Index names not listed in the
                                // inner switch keep the row Key and the "FIMMDA" legend and still
                                // chart.
                                fireApplychartevent(NewsType, m_strViewType, queryvalue, legendname);

                                break;

                            case 47://[Money Market]
                                // Type 47 charts whatever column was selected, using the row Key.
                                // The legend becomes "MoneyMkt " plus sLongDescription only when
                                // the data set has at least one table.
                                legendname = "MoneyMkt";
                                if (m_objDataSet.Tables.Count > 0)
                                    legendname = legendname + " " + m_dgvGridView.Rows[j].Cells["sLongDescription"].Value.ToString();
                                fireApplychartevent(NewsType, m_strViewType, queryvalue, legendname);
                                break;

                            case 42://MTS
                                // Type 42's legend starts with the exchange combo's selected item.
                                // With tables present it becomes, for example, "E C - K" for
                                // exchange E, currency name C and category K.
                                legendname = m_TPComboBoxExchange.SelectedItem.ToString();
                                if (m_objDataSet.Tables.Count > 0)
                                    legendname = legendname + " " + m_dgvGridView.Rows[j].Cells["sCurrencyName"].Value.ToString() + " - " + m_dgvGridView.Rows[j].Cells["sCategory"].Value.ToString();

                                fireApplychartevent(NewsType, m_strViewType, queryvalue, legendname);
                                break;
                        }

                    }
                    catch (Exception e1)
                    {
                    }
                }


            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with the form name and this method's name.
                // The handler then ends without charting.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, EnumLogType.Msg_Type_Error);
            }
        }

    }
}
