/*
 * Turns a double-click on a cell of m_dgvGridView into a chart request. It reads the selected
 * row's pipe-separated Key and uses the key's first segment, plus m_strIndexName where needed, to
 * decide whether the clicked column can be charted. It then builds a chart key and title, often
 * from other hidden key columns of the same row. Caption text for the title comes from the
 * m_dfuncGetAttributeDataFromManagedFunction delegate, given the text after the last '|' of a key.
 * An accepted click ends in fireApplychartevent and then clears m_bGridViewBringToFront; a
 * rejected click returns silently, and any exception is logged rather than propagated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;

namespace DalvaRix
{
    #region Class Definition

    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Handles CellDoubleClick on m_dgvGridView. The event arguments are used only to reject
        /// header clicks; the row and column that get charted come from the first entry of
        /// SelectedCells. Each branch below either returns early, leaving no chart request and
        /// m_bGridViewBringToFront untouched, or breaks out so control reaches the single
        /// fireApplychartevent call at the end.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Grid, column and conversion failures below are caught by the handler at the bottom
            // and written to the error log, so the double-click never throws back into the grid.
            // These include a missing named column, a null cell read with ToString and a first key
            // segment that is not a number.
            try
            {
                // RowIndex is -1 when the column header is double-clicked, so only clicks on data
                // rows go on.
                if (e.RowIndex > -1)
                {
                    // The message type is copied once from the form field and passed unchanged to
                    // fireApplychartevent; no branch below alters it.
                    int nMsgType = m_nMsgType;
                    // These strings start empty and are filled by the branches: strChartTitle
                    // becomes the chart caption, strKey the key sent with the request,
                    // strCaptionText the delegate's output and strRetVal the key whose last
                    // segment is looked up. If the first key segment matches no case, the request
                    // fires with an empty title and the row's own Key.
                    String strChartTitle = "";
                    String strKey = "";
                    String strCaptionText = "";
                    String strRetVal = "";
                    // With no selected cell nothing happens, not even the chart request.
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        // Row and column come from SelectedCells[0], not from e, and every later
                        // lookup in this handler uses these two indexes.
                        int selectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;

                        int selectedColumnIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;

                        // Convert.ToString turns a null cell value into an empty string, so both
                        // an empty cell and a null cell end the handler at the next check.
                        String selectedValue = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells[selectedColumnIndex].Value);

                        // Double-clicking a blank cell, such as a rate with no value, produces no
                        // chart request.
                        if (selectedValue == "")
                        {
                            return;
                        }
                        // Every branch reads the Key column of the row, so a grid without that
                        // column cannot be charted and is skipped before any lookup.
                        if (!m_dgvGridView.Columns.Contains("Key"))
                        {
                            return;
                        }

                        // strKey starts as the row's full Key text. Branches that chart another
                        // key column overwrite it; all other branches send it as is.
                        strKey = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                        // An empty key gives no segment to switch on, so the handler stops here.
                        if (strKey == "")
                        {
                            return; ;
                        }

                        // The key is pipe-separated and its first segment selects the handling
                        // below. For example, a key of "26|X|Y" splits into three parts and takes
                        // the case 26 branch.
                        string[] strarry = strKey.Split(new char[] { '|' });
                        // Only the values 26, 47, 42 and 67 have cases; any other number skips
                        // straight to the chart request with an empty title. A first segment that
                        // is not an integer throws a FormatException, which the catch block logs.
                        switch (Convert.ToInt32(strarry[0].ToString()))
                        {
                            // Case 26 branches a second time on m_strIndexName. Within it, each
                            // index accepts only particular columns and returns for any other
                            // column.
                            case 26:
                                // The title starts with this fixed prefix, and each accepted
                                // column appends a space plus the caption text. If the delegate is
                                // null or the key is empty, the caption stays empty and the title
                                // ends with a trailing space.
                                strChartTitle = "FIMMDA";
                                // m_strIndexName must match one of the strings below exactly. An
                                // index name with no case leaves the title as the bare prefix and
                                // still fires a request with the row Key.
                                switch (m_strIndexName)
                                {
                                    // For the yield-curve indexes only the nMaturityPeriod column
                                    // can be charted, and the chart key stays the row's Key.
                                    case "Yield-Curves-CG-SA(D)":
                                        // The named column must exist in the grid. If it does not,
                                        // the name indexer gives null, reading Index throws, and
                                        // the catch block logs it.
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            // strRetVal reads the same Key cell that strKey
                                            // already holds, so the caption is looked up from the
                                            // last segment of the chart key itself.
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            // The caption lookup is optional: when no delegate is
                                            // assigned, the branch still charts, just without a
                                            // caption.
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                // Skipping an empty key also avoids calling the
                                                // delegate with an empty segment.
                                                if (strRetVal != "")
                                                {
                                                    // The text after the last '|' is handed to the
                                                    // delegate, which writes the caption into
                                                    // strCaptionText by reference. For "26|X|Y",
                                                    // LastIndexOf returns 4 and Substring(5) passes "Y".
                                                    // A key with no '|' gives LastIndexOf -1 and
                                                    // Substring(0), so the whole key is passed.
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            // The caption is appended after a single space; a
                                            // caption of "Y" gives "FIMMDA Y".
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            // Any other column of this index cannot be charted, so
                                            // no request is fired.
                                            return;
                                        }
                                        break;
                                    // Same handling as the case above: the gate is nMaturityPeriod
                                    // and the chart key is the row Key.
                                    case "Yield-Curves-CG-AN(D)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // For the GOI price lists only nPrice and nYield can be
                                    // charted, and each one charts a different hidden key column
                                    // instead of the row Key.
                                    case "GOI Prices-Daily":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            // nPrice charts the key held in MibidRTKey; the else
                                            // branch sends nYield to MiborRTKey.
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                // strKey is replaced here, so the request carries
                                                // the column-specific key. Convert.ToString gives an
                                                // empty string for a null cell; in that case the
                                                // caption lookup is skipped and an empty key is
                                                // sent.
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                // The yield column takes its key, and its caption
                                                // source, from MiborRTKey instead.
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            // The title is appended once for whichever of the two
                                            // columns matched; calling ToString on the string
                                            // changes nothing.
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Gated on nMaturityPeriod and keyed by the row Key, like the
                                    // curve cases above.
                                    case "ZCYCSA(D)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // For MIOIS the tenor column sTenor is the only one that can
                                    // be charted. The row Key is both the chart key and the
                                    // caption source.
                                    case "MIOIS":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["sTenor"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // MIFOR works the other way round: three columns are excluded
                                    // and all others pass the gate. Six named rate columns are
                                    // then mapped to their own key columns and to bid or offer
                                    // suffixes.
                                    case "MIFOR":
                                        // A column that passes this test but is none of the six
                                        // names below keeps strKey as the row Key and the title as
                                        // the bare prefix with no space, and still fires a
                                        // request.
                                        if (selectedColumnIndex != m_dgvGridView.Columns["RptDate"].Index && selectedColumnIndex != m_dgvGridView.Columns["nPeriodMths"].Index && selectedColumnIndex != m_dgvGridView.Columns["Date"].Index)
                                        {
                                            // Both nSDAnnPercent columns chart the key in
                                            // MiborRTKey; only the appended suffix tells bid from
                                            // offer.
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nSDAnnPercentBid")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                // Unlike the other indexes, MIFOR titles also get a
                                                // bid or offer display string, joined to the prefix
                                                // and caption by single spaces.
                                                strChartTitle = strChartTitle + " " + strCaptionText + " " + TERMINAL_BID_DISPLAY_STRING_FOR_CHART;
                                                // The suffix goes after a new '|', so it becomes the
                                                // last segment of the chart key. The caption was
                                                // looked up before this step, from the key without
                                                // the suffix. If MiborRTKey is empty, the key
                                                // becomes just '|' followed by the suffix.
                                                strKey = strKey + "|" + TERMINAL_BID_STRING_FOR_CHART;
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nSDAnnPercentOffer")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                // The offer column uses the offer display string and
                                                // offer suffix in the same places the bid column
                                                // uses the bid ones.
                                                strChartTitle = strChartTitle + " " + strCaptionText + " " + TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART;
                                                strKey = strKey + "|" + TERMINAL_OFFER_STRING_FOR_CHART;
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nImpRsIntRtBid")
                                            {
                                                // The two nImpRsIntRt columns take their key from
                                                // MibidRTKey, with the same bid and offer suffixes
                                                // as above.
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                strChartTitle = strChartTitle + " " + strCaptionText + " " + TERMINAL_BID_DISPLAY_STRING_FOR_CHART;
                                                strKey = strKey + "|" + TERMINAL_BID_STRING_FOR_CHART;
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nImpRsIntRtOffer")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                strChartTitle = strChartTitle + " " + strCaptionText + " " + TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART;
                                                strKey = strKey + "|" + TERMINAL_OFFER_STRING_FOR_CHART;
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nDlrRsPaiseBid")
                                            {
                                                // The two nDlrRsPaise columns take their key from
                                                // SdDlrRsPaiseKey, again adding the bid or offer
                                                // suffix after a new '|'.
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["SdDlrRsPaiseKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                strChartTitle = strChartTitle + " " + strCaptionText + " " + TERMINAL_BID_DISPLAY_STRING_FOR_CHART;
                                                strKey = strKey + "|" + TERMINAL_BID_STRING_FOR_CHART;
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nDlrRsPaiseOffer")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["SdDlrRsPaiseKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                strChartTitle = strChartTitle + " " + strCaptionText + " " + TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART;
                                                strKey = strKey + "|" + TERMINAL_OFFER_STRING_FOR_CHART;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // MITOR has no column that can be charted; every double-click
                                    // on it returns without a request.
                                    case "MITOR":
                                        return;
                                    // MIOCS is handled like MIOIS: only sTenor can be charted and
                                    // the row Key is charted.
                                    case "MIOCS":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["sTenor"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    case "MIBID-MIBOR":
                                        // Only the two index-rate columns can be charted; the
                                        // MIBID one charts MibidRTKey and the MIBOR one charts
                                        // MiborRTKey.
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMIBIDIndexRate"].Index || selectedColumnIndex == m_dgvGridView.Columns["nMIBORIndexRate"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nMIBIDIndexRate")
                                            {
                                                // strKey is overwritten with the MIBID key, so the
                                                // row Key is not sent for this column.
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                strChartTitle = strChartTitle + " " + strCaptionText;
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nMIBORIndexRate")
                                            {
                                                // The MIBOR column sends the key from MiborRTKey,
                                                // with its caption looked up from that key's last
                                                // segment.
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                                strChartTitle = strChartTitle + " " + strCaptionText;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // For the CP and TB benchmark lists only sSortOrder can be
                                    // charted.
                                    case "CP Benchmark":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["sSortOrder"].Index)
                                        {
                                            // strKey still holds the row Key at this point, so
                                            // this is the same value the other cases read again
                                            // from the Key cell.
                                            strRetVal = strKey;
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Same gate and key as CP Benchmark.
                                    case "TB-Benchmark-Daily":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["sSortOrder"].Index)
                                        {
                                            strRetVal = strKey;
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // The monthly TB list repeats the daily handling.
                                    case "TB-Benchmark-Monthly":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["sSortOrder"].Index)
                                        {
                                            strRetVal = strKey;
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // The monthly curve cases repeat the daily handling: only
                                    // nMaturityPeriod, with the row Key charted.
                                    case "Yield-Curves-CG-AN(M)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    case "Yield-Curves-CG-SA(M)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // The SG curves follow the same nMaturityPeriod rule as the CG
                                    // curves.
                                    case "Yield-Curves-SG-AN(M)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    case "Yield-Curves-SG-SA(M)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Monthly GOI prices behave like the daily list: nPrice goes
                                    // to MibidRTKey and nYield to MiborRTKey.
                                    case "GOI Prices-Monthly":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Gated on nMaturityPeriod, with the row Key charted.
                                    case "ZCYCSA(M)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // The GOI CS and PS lists, daily and monthly, repeat the price
                                    // and yield mapping of the GOI price lists.
                                    case "GOI CS-Daily":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Same mapping as GOI CS-Daily.
                                    case "GOI CS-Monthly":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Same price and yield mapping as the lists above.
                                    case "GOI PS-Daily":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Same mapping as GOI PS-Daily.
                                    case "GOI PS-Monthly":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = strKey;
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Both dealt-level lists share one body through case
                                    // fall-through. Either the last traded price column or the
                                    // yield column charts the row Key, so both produce the same
                                    // request.
                                    case "CD Dealt Level":
                                    case "CP Dealt Level":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nLastTradedPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nLastTradeYield"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // ZCYCAN daily and monthly follow the nMaturityPeriod rule
                                    // with the row Key.
                                    case "ZCYCAN(D)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // Same as the daily ZCYCAN case.
                                    case "ZCYCAN(M)":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nMaturityPeriod"].Index)
                                        {
                                            strRetVal = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                if (strRetVal != "")
                                                {
                                                    m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // SDL and SPL daily prices share one body. The price and yield
                                    // keys are read twice, into strKey and strRetVal, which gives
                                    // identical values.
                                    case "SDL Prices-Daily":
                                    case "SPL Prices-Daily":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }

                                        else
                                        {
                                            return;
                                        }
                                        break;
                                    // The monthly SDL and SPL lists repeat the daily mapping.
                                    case "SDL Prices-Monthly":
                                    case "SPL Prices-Monthly":
                                        if (selectedColumnIndex == m_dgvGridView.Columns["nPrice"].Index || selectedColumnIndex == m_dgvGridView.Columns["nYield"].Index)
                                        {
                                            if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nPrice")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                strRetVal = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MibidRTKey"].Value);
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "nYield")
                                            {
                                                strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                strRetVal = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["MiborRTKey"].Value);
                                                if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                                {
                                                    if (strRetVal != "")
                                                    {
                                                        m_dfuncGetAttributeDataFromManagedFunction((strRetVal.Substring(strRetVal.LastIndexOf('|') + 1)), ref strCaptionText);
                                                    }
                                                }
                                            }
                                            strChartTitle = strChartTitle + " " + strCaptionText.ToString();
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        break;
                                }
                                // Leaves the outer switch after the index-specific handling so
                                // that the request is fired.
                                break;
                            // Case 47 charts only from the sIndexName column, with a fixed title
                            // prefix and the row's long description.
                            case 47:
                                if (selectedColumnIndex != m_dgvGridView.Columns["sIndexName"].Index)
                                {
                                    return;
                                }
                                strChartTitle = "MoneyMkt";
                                // strKey already holds this cell's text from the start, so for a
                                // non-empty cell this assignment leaves the key unchanged.
                                if (m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value != null && m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value != "")
                                {
                                    strKey = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                }
                                // The description is appended only when the form's data set holds
                                // at least one table; otherwise the title stays the fixed prefix.
                                // A null sLongDescription value throws and is logged by the catch
                                // block.
                                if (m_objDataSet.Tables.Count > 0)
                                {
                                    strChartTitle = strChartTitle + " " + m_dgvGridView.Rows[selectedrowindex].Cells["sLongDescription"].Value.ToString();
                                }
                                break;
                            // Case 42 is also gated on sIndexName, but its title starts with the
                            // item selected in m_TPComboBoxExchange.
                            case 42:
                                if (selectedColumnIndex != m_dgvGridView.Columns["sIndexName"].Index)
                                {
                                    return;
                                }
                                strChartTitle = m_TPComboBoxExchange.SelectedItem.ToString();
                                if (m_objDataSet.Tables.Count > 0)
                                {
                                    // With data loaded, the title reads: exchange, space, currency
                                    // name, " - ", category. For example, "EX", "USD" and "Spot"
                                    // give "EX USD - Spot".
                                    strChartTitle = strChartTitle + " " + m_dgvGridView.Rows[selectedrowindex].Cells["sCurrencyName"].Value.ToString() + " - " + m_dgvGridView.Rows[selectedrowindex].Cells["sCategory"].Value.ToString();
                                }
                                // As in case 47, this only restores the Key text that strKey
                                // already holds.
                                if (m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value != null && m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value != "")
                                {
                                    strKey = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                }
                                break;
                            // Case 67 starts from a fixed title and branches on m_strIndexName.
                            // The FC-Rupee index builds keys per column, while every other index
                            // charts only the sCurrencyRate column.
                            case 67:
                                strChartTitle = "FBIL FC-Rupee";
                                switch (m_strIndexName)
                                {
                                    case "FC-Rupee":
                                        // FC-Rupee has no early return: a column other than the
                                        // three handled below still fires a request with the row
                                        // Key and the bare title.
                                        if (m_dgvGridView.Columns[selectedColumnIndex].Name == "MidRate")
                                        {
                                            strKey = Convert.ToString(m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value);
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                // The tenor is appended only when the caption
                                                // delegate is assigned, although this branch never
                                                // calls the delegate.
                                                strChartTitle = strChartTitle + " " + m_dgvGridView.Rows[selectedrowindex].Cells["sTenor"].Value;
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "25D RR")
                                        {
                                            // The last key segment is swapped for a built code:
                                            // everything up to the last '|' is kept, then
                                            // "|INRRR", the tenor and ".FBIL" are added. For key
                                            // "67|A|B" and tenor "1M", Remove(4) keeps "67|A",
                                            // giving "67|A|INRRR1M.FBIL".
                                            strKey = strKey.Remove(strKey.LastIndexOf('|')) + "|INRRR" + m_dgvGridView.Rows[selectedrowindex].Cells["sTenor"].Value + ".FBIL";
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                strChartTitle = strChartTitle + " " + m_dgvGridView.Rows[selectedrowindex].Cells["sTenor"].Value;
                                            }
                                        }
                                        else if (m_dgvGridView.Columns[selectedColumnIndex].Name == "25D STR")
                                        {
                                            // Same construction with "|INRB" as the prefix, so
                                            // "67|A|B" with tenor "1M" gives "67|A|INRB1M.FBIL".
                                            strKey = strKey.Remove(strKey.LastIndexOf('|')) + "|INRB" + m_dgvGridView.Rows[selectedrowindex].Cells["sTenor"].Value + ".FBIL";
                                            if (m_dfuncGetAttributeDataFromManagedFunction != null)
                                            {
                                                strChartTitle = strChartTitle + " " + m_dgvGridView.Rows[selectedrowindex].Cells["sTenor"].Value;
                                            }
                                        }
                                        break;
                                    default:
                                        // Outside FC-Rupee only the sCurrencyRate column can be
                                        // charted.
                                        if (selectedColumnIndex != m_dgvGridView.Columns["sCurrencyRate"].Index)
                                        {
                                            return;
                                        }
                                        if (m_objDataSet.Tables.Count > 0)
                                        {
                                            // Here the long description replaces the title
                                            // entirely instead of extending the fixed prefix; with
                                            // no tables, the prefix stays.
                                            strChartTitle = m_dgvGridView.Rows[selectedrowindex].Cells["sLongDescription"].Value.ToString();
                                        }
                                        if (m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value != null && m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value != "")
                                        {
                                            strKey = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                                        }
                                        break;
                                }
                                break;
                        }
                        // Every path that does not return reaches this call. It passes the message
                        // type captured at entry, the form's view type, and the key and title
                        // built above.
                        fireApplychartevent(nMsgType, m_strViewType, strKey, strChartTitle);
                        // The flag is cleared only after a request has been fired; early returns,
                        // and exceptions before this line, leave it as it was.
                        m_bGridViewBringToFront = false;
                    }
                }
            }

            catch (Exception e2)
            {
                // Logs the form name, this method's name and the exception message, with 3 as the
                // last argument, and does not rethrow. A failed click fires no request.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", e2.Message, 3);
            }
        }
    }
    #endregion Class Definition
}
