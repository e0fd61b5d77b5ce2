/*
 * Builds subscription keys for the rows of the option chain's put/call table and collects them
 * into lists the form uses for deleting and broadcasting quotes. Two small helpers format
 * pipe-separated keys from segment, instrument and code numbers. CreateChartKey does the main work
 * while holding the lock on m_objDataSetPutCallValues. It adds the Key, delete-key and chart
 * columns, and for each row whose symbol or company name equals CVariablesList.m_strAtmCallData it
 * gathers the contract fields and asks the NSE, NCX or MCX touchline detail class to build two
 * keys. After releasing the lock it copies the Key column into the collections chosen by the
 * exchange combo text and rebuilds the parallel key and strike lists.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FennoRel;

using Microsoft.Win32;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {

        #region CreateMemberFunctions
        /// <summary>
        /// Formats a five-part delete key with fixed "EQ" and "N" suffixes, so segment 1,
        /// instrument 2 and code 500 give "1|2|500|EQ|N". The key goes back through the ref
        /// parameter, and the return value is always 0.
        /// </summary>
        public short CreateKeyDelcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            f_strNSEFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + "EQ" + "|" + "N";
            return 0;
        }

        /// <summary>
        /// Works like CreateKeyDelcast but keeps only the three numeric parts, so segment 1,
        /// instrument 2 and code 500 give "1|2|500"; it always returns 0.
        /// </summary>
        public short CreateKeyDelFUTIDXcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            f_strNSEFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            return 0;
        }
        /// <summary>
        /// Fills Key, the delete-key column, SymbolForChart and SeriesForChart for the table's rows
        /// and registers each new key with CUIFunctions.InsertMsgCode. It then refills
        /// m_strArrayKey, one exchange's delete-key list, a broadcast-key collection,
        /// m_strArrayListKey and m_strArrayStrikePrice from the Key column.
        /// </summary>
        private void CreateChartKey()
        {
            // Any exception ends the method silently through the empty catch below. The table
            // columns and lists stay in whatever state they had reached.
            try
            {
                int nExch = 0;
                int nTouchLineCode;
                string strScripName = "";
                int nFTCode = 0;
                string strDelKey = "";
                string strKey = "";
                string strSeries;
                int nExpDate;
                double nStrikePrice;
                double nDelStriekPrice;
                string strOptionType;
                string strExpiryDateValue;
                string strSymbol;
                string strCompanyName;
                int nUnderlyingCode;

                // Only the column setup and per-row key building run under this lock. The list
                // filling further down runs after the lock is released but still reads the same
                // table.
                lock (m_objDataSetPutCallValues)
                {
                    m_objArrryList.Clear();
                    nExch = 0;
                    nTouchLineCode = 0;
                    strScripName = "";
                    nFTCode = 0;
                    strDelKey = "";
                    strKey = "";
                    strSeries = "";
                    nExpDate = 0;
                    nStrikePrice = 0;
                    nDelStriekPrice = 0;
                    strOptionType = "";
                    strExpiryDateValue = "";
                    strSymbol = "";
                    strCompanyName = "";
                    nUnderlyingCode = 0;
                    // With no rows, nothing in this block runs: the key list and the three
                    // delete-key lists keep their contents from the previous call, and no columns
                    // are added.
                    if (m_objDataSetPutCallValues.Tables[0].Rows.Count > 0)
                    {
                        m_objKeyArrayList.Clear();
                        m_objNSEFAODeleteKeyArrayList.Clear();
                        m_objNCXFAODeleteKeyArrayList.Clear();
                        m_objMCXFAODeleteKeyArrayList.Clear();

                        // Each column is added only when absent, so repeated calls reuse it and
                        // overwrite its values row by row. A newly added column starts as DBNull,
                        // which reads back as an empty string through ToString.
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSetPutCallValues.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_DELKEY))
                        {
                            m_objDataSetPutCallValues.Tables[0].Columns.Add(TERMINAL_COLUMN_DELKEY);
                        }
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSetPutCallValues.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSetPutCallValues.Tables[0].Columns.Add("SeriesForChart");
                        }
                        // The locals above are reset once before the loop, not per row. A field
                        // whose column is absent therefore keeps the value left by an earlier row,
                        // or its initial value on the first row.
                        for (int nTerLoop = 0; nTerLoop < m_objDataSetPutCallValues.Tables[0].Rows.Count; nTerLoop += 1)
                        {
                            // SymbolForChart is copied for every row, whether or not the row
                            // matches the marker test below.
                            if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sSymbol"))
                            {
                                strSymbol = (m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["sSymbol"].ToString());
                                m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SymbolForChart"] = strSymbol;

                            }
                            if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCOMPANY_NAME))
                            {
                                strCompanyName = (m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_SCOMPANY_NAME].ToString());
                            }

                            // Only rows whose symbol or company name equals this marker string get
                            // keys. All other rows keep DBNull in Key and in the delete-key
                            // column.
                            if (strSymbol.Equals(CVariablesList.m_strAtmCallData) || strCompanyName.Equals(CVariablesList.m_strAtmCallData))
                            {
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                                {
                                    // The segment cell is parsed as an integer and nExch takes
                                    // that number. The chain below only confirms 3, 4, 34, 35 or
                                    // 2, and any other number stays as parsed and matches no key
                                    // branch. m_strSegmentId and m_nSegmentID keep the segment of
                                    // the last matched row.
                                    m_strSegmentId = (m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NSEGMENTID]).ToString();
                                    m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                                    nExch = Convert.ToInt32(m_strSegmentId);
                                    if (m_strSegmentId == "BSE" || nExch == 3)
                                    {
                                        nExch = 3;
                                    }
                                    else if (m_strSegmentId == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE || nExch == 4)
                                    {
                                        nExch = 4;
                                    }
                                    else if (m_strSegmentId == "MCX-SX" || nExch == 34)
                                    {
                                        nExch = 34;
                                    }
                                    else if (m_strSegmentId == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE || nExch == 35)
                                    {
                                        nExch = 35;
                                    }
                                    else if (m_strSegmentId == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE || nExch == 2)
                                    {
                                        nExch = 2;
                                    }

                                }
                                // The code column falls back to "WELNORIXCode". If neither column
                                // exists, nFTCode keeps its earlier value, which is 0 on the first
                                // row.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                {
                                    nFTCode = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("WELNORIXCode"))
                                {
                                    nFTCode = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["WELNORIXCode"]);
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                                {
                                    strScripName = m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                                }

                                // A missing column or a DBNull cell gives strike 0, and a zero
                                // strike later selects the expiry-only chart label.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                                {
                                    if (Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        nStrikePrice = 0;
                                    }
                                    else
                                    {
                                        double nStrikePriceDouble;
                                        nStrikePriceDouble = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        nStrikePrice = nStrikePriceDouble;

                                    }
                                }
                                else
                                {
                                    nStrikePrice = 0;
                                }
                                // The expiry is converted to an integer from this column. Without
                                // the column, 0 is passed to CreateKey.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                {
                                    nExpDate = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                }
                                else
                                {
                                    nExpDate = 0;
                                }
                                // "XX" fills in when the table has no option-type column. It is
                                // passed to CreateKey and also tested later to choose the
                                // expiry-only chart label.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    strOptionType = m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["sOptionType"].ToString();
                                }
                                else
                                {
                                    strOptionType = "XX";
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                {
                                    strExpiryDateValue = m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                }
                                // The underlying code is read for segments 34 and 2, but only the
                                // MCX branch (segment 2) passes it to CreateKey. For any other
                                // segment it keeps whatever an earlier row set.
                                if (nExch == 34 && m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER))
                                {
                                    nUnderlyingCode = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]);
                                }
                                if (nExch == 2 && m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                                {
                                    nUnderlyingCode = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                }
                                // SeriesForChart first receives the raw series. A key branch below
                                // then replaces it with a label built from expiry, strike and
                                // option type.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                                {
                                    strSeries = m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_SERIES].ToString();
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SeriesForChart"] = strSeries;

                                }

                                // nDelStriekPrice comes from the second strike column named by
                                // CVariablesList.m_strStrikePriceData. When the cell holds a
                                // double, Convert.ToInt32 rounds to the nearest integer with ties
                                // to even, so 24500.5 becomes 24500. A DBNull cell leaves the
                                // value set by an earlier row.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CVariablesList.m_strStrikePriceData))
                                {
                                    if (!Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][CVariablesList.m_strStrikePriceData]))
                                    {
                                        nDelStriekPrice = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][CVariablesList.m_strStrikePriceData]);
                                    }
                                }



                                #region SetKeyCreation
                                // Segment 4 uses the NSE touchline class with touchline code 2.
                                // Segments 35 and 2 below use touchline code 1 with the NCX and
                                // MCX classes.
                                if (nExch == 4)
                                {
                                    nTouchLineCode = 2;
                                    // The key is built from the row's own strike, rounded by
                                    // Convert.ToInt32, with the scrip name and option type passed
                                    // as ASCII bytes. A -1 result returns from the whole method,
                                    // so later rows and all list filling after the lock are
                                    // skipped.
                                    if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nExch, nTouchLineCode, nFTCode, System.Text.Encoding.ASCII.GetBytes(strScripName), nExpDate, Convert.ToInt32(nStrikePrice), System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"] = strKey;
                                    // The delete key uses the same fields except the strike, which
                                    // comes from the second strike column. The two keys therefore
                                    // differ only when the two strikes differ after rounding.
                                    if ((-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nExch, nTouchLineCode, nFTCode, System.Text.Encoding.ASCII.GetBytes(strScripName), nExpDate, Convert.ToInt32(nDelStriekPrice), System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strDelKey)))
                                    {
                                        return;
                                    }
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_DELKEY] = strDelKey;
                                    // Each key is added once, so two rows that yield the same key
                                    // leave a single entry.
                                    if (!(m_objKeyArrayList.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"]))))
                                    {
                                        m_objKeyArrayList.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"]));
                                    }
                                    // InsertMsgCode receives the whole accumulated list by ref
                                    // after every matched row, not just the key added for this
                                    // row.
                                    if (m_objKeyArrayList.Count > 0)
                                    {
                                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                                    }
                                    // With strike 24500 and option type "CE ", the label becomes
                                    // the expiry text followed by " 24500.00 CE". A zero strike or
                                    // the "XX" default leaves only the expiry text. The strike is
                                    // read again from the cell, so the label keeps its decimals,
                                    // unlike the rounded key.
                                    if (nStrikePrice != 0 && strOptionType != "XX")
                                    {
                                        double dStrikePrice;
                                        dStrikePrice = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SeriesForChart"] = (strExpiryDateValue + " " + dStrikePrice.ToString("0.00") + " " + strOptionType.Trim());
                                    }
                                    else
                                    {
                                        m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SeriesForChart"] = strExpiryDateValue;
                                    }

                                }
                                else if (nExch == 35)//NCX
                                {
                                    // Follows the same steps as the segment 4 branch, but through
                                    // the NCX touchline class with touchline code 1.
                                    nTouchLineCode = 1;
                                    if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(nExch, nTouchLineCode, nFTCode, System.Text.Encoding.ASCII.GetBytes(strScripName), nExpDate, Convert.ToInt32(nStrikePrice), System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"] = strKey;
                                    if ((-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(nExch, nTouchLineCode, nFTCode, System.Text.Encoding.ASCII.GetBytes(strScripName), nExpDate, Convert.ToInt32(nDelStriekPrice), System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strDelKey)))
                                    {
                                        return;
                                    }
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_DELKEY] = strDelKey;
                                    if (!(m_objKeyArrayList.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"]))))
                                    {
                                        m_objKeyArrayList.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"]));
                                    }

                                    if (m_objKeyArrayList.Count > 0)
                                    {
                                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                                    }
                                    if (nStrikePrice != 0 && strOptionType != "XX")
                                    {
                                        double dStrikePrice;
                                        dStrikePrice = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SeriesForChart"] = (strExpiryDateValue + " " + dStrikePrice.ToString("0.00") + " " + strOptionType.Trim());
                                    }
                                    else
                                    {
                                        m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SeriesForChart"] = strExpiryDateValue;
                                    }
                                }
                                else if (nExch == 2)//MCX
                                {
                                    // MCX keys take the underlying code in place of the scrip-name
                                    // bytes; the other steps match the earlier branches.
                                    nTouchLineCode = 1;
                                    if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nExch, nTouchLineCode, nFTCode,nUnderlyingCode, nExpDate, Convert.ToInt32(nStrikePrice), System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"] = strKey;
                                    if ((-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nExch, nTouchLineCode, nFTCode, nUnderlyingCode, nExpDate, Convert.ToInt32(nDelStriekPrice), System.Text.Encoding.ASCII.GetBytes(strOptionType), ref strDelKey)))
                                    {
                                        return;
                                    }
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_DELKEY] = strDelKey;
                                    if (!(m_objKeyArrayList.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"]))))
                                    {
                                        m_objKeyArrayList.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["Key"]));
                                    }

                                    if (m_objKeyArrayList.Count > 0)
                                    {
                                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                                    }
                                    if (nStrikePrice != 0 && strOptionType != "XX")
                                    {
                                        double dStrikePrice;
                                        dStrikePrice = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop][TERMINAL_COLUMN_NSTRIKE_PRICE]);

                                        m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SeriesForChart"] = (strExpiryDateValue + " " + dStrikePrice.ToString("0.00") + " " + strOptionType.Trim());
                                        
                                    }
                                    else
                                    {
                                        m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["SeriesForChart"] = strExpiryDateValue;
                                    }
                                }
                                #endregion
                            }
                            #region convert XX to DBNull...
                            // Runs for every row, matched or not, after the option type has
                            // already been read. A cell holding "XX" or "xx" is replaced with
                            // DBNull, while other casings such as "Xx" are kept.
                            if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType"))
                            {
                                if ((Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["sOptionType"]) == "XX") ||
                                    (Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["sOptionType"]) == "xx"))
                                {
                                    m_objDataSetPutCallValues.Tables[0].Rows[nTerLoop]["sOptionType"] = DBNull.Value;
                                }
                            }
                            #endregion

                        }
                    }
                }
                #region FillInitialArray
                // The target collections are chosen by the combo's text, not by each row's
                // segment. An exchange text not listed here skips this step, and rows without a
                // key add an empty string.
                if (m_TPComboBoxExchange.Text == "NSE")
                {
                    for (int i = 0; i < m_objDataSetPutCallValues.Tables[0].Rows.Count; i++)
                    {
                        // m_strArrayKey is indexed by row, so it needs at least as many slots as
                        // the table has rows. The delete-key list was cleared above when rows
                        // exist, but the broadcast collection is not cleared here and grows with
                        // each call.
                        m_strArrayKey[i] = (m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]).ToString();
                        m_objNSEFAODeleteKeyArrayList.Add(((m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"])).ToString());
                        m_objArrayListEqFAOBroadCastKeyNSE.Add(((m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]).ToString()));
                    }
                }
                else if (m_TPComboBoxExchange.Text == "NSE-CUR")
                {
                    // "NSE-CUR" fills the NCX delete-key list and m_objHashTableEqFAOBroadCastKey.
                    for (int i = 0; i < m_objDataSetPutCallValues.Tables[0].Rows.Count; i++)
                    {
                        m_strArrayKey[i] = (m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]).ToString();
                        m_objNCXFAODeleteKeyArrayList.Add(((m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"])).ToString());
                        m_objHashTableEqFAOBroadCastKey.Add(((m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]).ToString()));

                    }
                }
                else if (m_TPComboBoxExchange.Text == "MCX")
                {
                    // "MCX" fills the MCX delete-key list and m_objHashTableEqFAOBroadCastKeyMCX.
                    for (int i = 0; i < m_objDataSetPutCallValues.Tables[0].Rows.Count; i++)
                    {
                        m_strArrayKey[i] = (m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]).ToString();
                        m_objMCXFAODeleteKeyArrayList.Add(((m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"])).ToString());
                        m_objHashTableEqFAOBroadCastKeyMCX.Add(((m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]).ToString()));

                    }
                }
                int nStrikePrice1;
                string strKey1 = "";
                nStrikePrice1 = 0;

                // Both lists are rebuilt from scratch on each call and stay parallel, so index i
                // of each describes row i of the table.
                m_strArrayListKey.Clear();
                m_strArrayStrikePrice.Clear();
                // This loop covers every row regardless of exchange text or marker match, and rows
                // without a key contribute an empty string.
                for (int i = 0; i < m_objDataSetPutCallValues.Tables[0].Rows.Count; i++)
                {

                    // A DBNull strike is stored as 0, and a fractional strike such as 24500.5 is
                    // rounded to an int the same way as in the keys above.
                    object objStrikePrice1 = m_objDataSetPutCallValues.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE];
                    nStrikePrice1 = Convert.IsDBNull(objStrikePrice1) ? 0 : Convert.ToInt32(Convert.ToDouble(objStrikePrice1));
                    m_strArrayStrikePrice.Add(nStrikePrice1);
                    strKey1 = (m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]).ToString();
                    m_strArrayListKey.Add(strKey1);
                }
                #endregion
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
