/*
 * Builds a lookup key for each row of the form's first result table, and handles the label heading
 * box and the export of keys to a market watch. CreateChartKey picks a key builder and fixed
 * integer arguments from the filter's segment name and instrument type. It writes the returned key
 * into a Key column, which it adds if missing, fills chart symbol and series text where the case
 * has them, and then turns zero-valued cells into DBNull. The export handler reads Key cells back
 * from m_dgvGridView, drops empty ones and ones already in m_objKeyArrayList, and raises
 * fireEventExportToMarketWatch with the rest. The label handlers share m_TxtBoxLabel: they clear
 * or select the placeholder heading, copy edits into m_strLabel and swap colours on focus changes.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_BSE;
using TickerPlant_FIMMDA;
using TickerPlant_Common;
namespace DalvaRix
{
    public partial class CFrmDebtMoneyMostActive : frmUIBaseAsync
    {
        /// <summary>
        /// Gives each row of table 0 a Key from the segment's key builder and fills the chart
        /// symbol and series cells, then blanks zero cells. Any exception anywhere in the pass ends
        /// the whole pass at the outer catch. Examples are Convert.ToInt32 or Convert.ToChar
        /// meeting a DBNull in nFTCode or cSymbolType. Rows already handled keep their new values,
        /// later rows get none, and nothing is rethrown to the caller.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                // The lock on m_objDataSet covers the column additions and every row edit, so
                // other code that locks the same dataset object waits until the pass ends.
                lock (m_objDataSet)
                {
                    // These locals are declared once, outside the row loop. A variable that a
                    // branch does not reassign for a row therefore keeps its value from an earlier
                    // row, or its starting value here. The series text in the CCIL cases depends
                    // on this.
                    int intExchange = 0;
                    int bySymbolIndex = 0;
                    string strScriptCode = "";
                    int intFTCode = 0;
                    string strSymbol = "", strKey = "", strSeries = "";
                    int intExpiryDate = 0, intStrikePrice = 0;
                    string strOptionType = "", strScriptCodeForCrm = "";
                    char chSymbolType = ' ';
                    string strSymbolCHART = "", strInstrumentFTCode = "", strISINNumber = "", strTradingName = "", strBookType = "", strMarketType = "", strSettlementIndicator = "", strSettlementIndicatorValue = "", strMaturityDate = "";
                    // Emptied on every call, even when the table turns out to be empty; nothing in
                    // this method adds to it.
                    m_objArrayKeyCollection.Clear();
                    // With no table or no rows the method ends after the clear above and adds no
                    // columns.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Columns added through Columns.Add(name) are string-typed, so Key,
                        // SymbolForChart and SeriesForChart hold text; they are added once and
                        // stay on the table for later calls.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        for (int iTotalRow = 0; iTotalRow < m_objDataSet.Tables[0].Rows.Count; iTotalRow++)
                        {
                            // temp holds the segment name and temp1 the instrument type; temp1
                            // also goes verbatim into the CCIL series text. Both are reread for
                            // each row, but nothing in this loop changes them.
                            string temp = m_stFilterCriteria.m_strSegmentName;
                            string temp1 = m_stFilterCriteria.m_strInstrumentType;
                            // A segment name matching none of the cases writes no key for the row,
                            // yet the row still passes through the zero-blanking loop below.
                            switch (temp)
                            {
                                case "NSE":
                                    // Each case passes its own fixed exchange number and symbol
                                    // index to its key builder; neither is read from the row.
                                    intExchange = 4;
                                    // bySymbolIndex is set to 2 only for F&O; for any other NSE
                                    // instrument type it keeps its earlier value, which is 0 at
                                    // the start of the call.
                                    if (temp1 == "F&O")
                                        bySymbolIndex = 2;
                                    // SymbolForChart is written before the key is built, so a row
                                    // whose key fails still shows its symbol. FIMMDA instead
                                    // writes its symbol only after the key succeeds, and CROMS
                                    // writes none.
                                    if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                    {
                                        strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                        m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                    }
                                    // The same short description is read again as the symbol bytes
                                    // for CreateKey; Encoding.ASCII turns any non-ASCII character
                                    // into a question mark.
                                    if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                        strSymbol = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                    if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                        intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                    // A DBNull maturity is skipped rather than converted. The
                                    // expiry is then passed to CreateKey as 0.
                                    intExpiryDate = 0;
                                    if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                        if (System.DBNull.Value != m_objDataSet.Tables[0].Rows[iTotalRow]["sMaturityDateValue"])
                                            intExpiryDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["sMaturityDateValue"]);
                                    // NSE rows always pass a zero strike and the option type XX,
                                    // whatever the row holds.
                                    intStrikePrice = 0;
                                    strOptionType = "XX";
                                    // A -1 from any CreateKey skips this row only: it gets no Key
                                    // and is not zero-blanked, and later rows are still processed.
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strSymbol), intExpiryDate, intStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                        continue;
                                    m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                    break;
                                case "CCIL":
                                    intExchange = 24;
                                    // Within CCIL the instrument type chooses both the key builder
                                    // and the symbol index, from 1 for NDSOM and NDSOM-OTCR up to
                                    // 8 for CROMS. An instrument type matching none of these cases
                                    // leaves Key unset for the row.
                                    switch (temp1)
                                    {
                                        case "NDSOM":
                                            bySymbolIndex = 1;
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                            {
                                                strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                                m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                                intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                                strISINNumber = m_objDataSet.Tables[0].Rows[iTotalRow]["sISIN"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrument"))
                                                strScriptCode = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrument"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                                strSettlementIndicator = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicator"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                                strTradingName = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sMarketType"))
                                                strMarketType = m_objDataSet.Tables[0].Rows[iTotalRow]["sMarketType"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sBookIndicator"))
                                                strBookType = m_objDataSet.Tables[0].Rows[iTotalRow]["sBookIndicator"].ToString();
                                            // Convert.ToChar throws on an empty or multi-character
                                            // string and on DBNull, and the throw ends the whole
                                            // pass at the outer catch.
                                            if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                                chSymbolType = Convert.ToChar(m_objDataSet.Tables[0].Rows[iTotalRow]["cSymbolType"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                                strSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicatorValue"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                                strMaturityDate = m_objDataSet.Tables[0].Rows[iTotalRow]["sMaturityDateValue"].ToString();
                                            // The builder receives the FT code, ISIN, instrument
                                            // code, settlement indicator, trading name, market
                                            // type, book indicator and the symbol type as a byte.
                                            // The maturity date and settlement value read above go
                                            // only into the series text.
                                            if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strISINNumber), Encoding.ASCII.GetBytes(strScriptCode), Encoding.ASCII.GetBytes(strSettlementIndicator), Encoding.ASCII.GetBytes(strTradingName), Encoding.ASCII.GetBytes(strMarketType), Encoding.ASCII.GetBytes(strBookType), Convert.ToByte(chSymbolType), ref strKey))
                                                continue;
                                            // Series text is built only for symbol type P or Y,
                                            // and Y adds a trailing Y. For any other type, or when
                                            // cSymbolType is absent, strSeries keeps the value
                                            // from an earlier row, or an empty string on the
                                            // first. Example: trading name ABC, instrument GS123,
                                            // maturity M, market T, book B, settlement value S and
                                            // type P give ABC NDSOM GS M T B S.
                                            if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                            {
                                                // Substring(0, 2) throws when the instrument code
                                                // has fewer than two characters. The outer catch
                                                // then ends the pass after the key was built but
                                                // before it was stored.
                                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[iTotalRow]["cSymbolType"]) == "P")
                                                    strSeries = strTradingName + " " + temp1 + " " + strScriptCode.Substring(0, 2) + " " + strMaturityDate + " " + strMarketType + " " + strBookType + " " + strSettlementIndicatorValue;
                                                else if (Convert.ToString(m_objDataSet.Tables[0].Rows[iTotalRow]["cSymbolType"]) == "Y")
                                                    strSeries = strTradingName + " " + temp1 + " " + strScriptCode.Substring(0, 2) + " " + strMaturityDate + " " + strMarketType + " " + strBookType + " " + strSettlementIndicatorValue + " Y";
                                            }
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["SeriesForChart"] = strSeries;

                                            break;
                                        // Runs the same steps, builder and index as NDSOM; only
                                        // temp1 in the series text differs, so a change to one
                                        // case needs a matching change in the other.
                                        case "NDSOM-OTCR":
                                            bySymbolIndex = 1;
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                            {
                                                strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                                m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                                intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                                strISINNumber = m_objDataSet.Tables[0].Rows[iTotalRow]["sISIN"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrument"))
                                                strScriptCode = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrument"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                                strSettlementIndicator = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicator"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                                strTradingName = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sMarketType"))
                                                strMarketType = m_objDataSet.Tables[0].Rows[iTotalRow]["sMarketType"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sBookIndicator"))
                                                strBookType = m_objDataSet.Tables[0].Rows[iTotalRow]["sBookIndicator"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                                chSymbolType = Convert.ToChar(m_objDataSet.Tables[0].Rows[iTotalRow]["cSymbolType"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                                strSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicatorValue"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                                strMaturityDate = m_objDataSet.Tables[0].Rows[iTotalRow]["sMaturityDateValue"].ToString();
                                            if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strISINNumber), Encoding.ASCII.GetBytes(strScriptCode), Encoding.ASCII.GetBytes(strSettlementIndicator), Encoding.ASCII.GetBytes(strTradingName), Encoding.ASCII.GetBytes(strMarketType), Encoding.ASCII.GetBytes(strBookType), Convert.ToByte(chSymbolType), ref strKey))
                                                continue;
                                            if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                            {
                                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[iTotalRow]["cSymbolType"]) == "P")
                                                    strSeries = strTradingName + " " + temp1 + " " + strScriptCode.Substring(0, 2) + " " + strMaturityDate + " " + strMarketType + " " + strBookType + " " + strSettlementIndicatorValue;
                                                else if (Convert.ToString(m_objDataSet.Tables[0].Rows[iTotalRow]["cSymbolType"]) == "Y")
                                                    strSeries = strTradingName + " " + temp1 + " " + strScriptCode.Substring(0, 2) + " " + strMaturityDate + " " + strMarketType + " " + strBookType + " " + strSettlementIndicatorValue + " Y";
                                            }
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["SeriesForChart"] = strSeries;
                                            break;
                                        // This case builds its key from the trading name,
                                        // instrument code and settlement indicator, with symbol
                                        // index 2.
                                        case "NDS CALL MONEY":
                                            bySymbolIndex = 2;
                                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                                intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                            {
                                                strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                                m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                                strISINNumber = m_objDataSet.Tables[0].Rows[iTotalRow]["sISIN"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrument"))
                                                strScriptCode = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrument"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                                strSettlementIndicator = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicator"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                                strSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicatorValue"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                                strTradingName = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("nMaturityDate"))
                                                intExpiryDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nMaturityDate"]);
                                            if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strTradingName), Encoding.ASCII.GetBytes(strScriptCode), Encoding.ASCII.GetBytes(strSettlementIndicator), ref strKey))
                                                continue;
                                            // The series is assembled here for every row that
                                            // reaches it: trading name ABC, instrument X and
                                            // settlement value S give ABC NDS CALL MONEY X S.
                                            strSeries = strTradingName + " NDS CALL MONEY " + strScriptCode + " " + strSettlementIndicatorValue;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["SeriesForChart"] = strSeries;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                            break;
                                        // TREPS passes the trading name and settlement indicator
                                        // to its builder and writes a Key but no SeriesForChart,
                                        // so that cell is left as it was.
                                        case "TREPS":
                                            bySymbolIndex = 3;
                                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                                intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                            {
                                                strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                                m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                                strTradingName = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                                strSettlementIndicator = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicator"].ToString();
                                            if (-1 == CCILCBLOTouchlineInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strTradingName), Encoding.ASCII.GetBytes(strSettlementIndicator), ref strKey))
                                                continue;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                            break;
                                        // REPO and CALL both key on the FT code and the short
                                        // description and reuse that description as the series
                                        // text; they differ only in builder and symbol index.
                                        case "REPO":
                                            bySymbolIndex = 4;
                                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                                intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                            {
                                                strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                                m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                            }
                                            // strSymbolCHART is set only when
                                            // sInstrumentShortDescription exists; without that
                                            // column it stays at its last value from this call, or
                                            // empty.
                                            if (-1 == CCCILREPOTouchlineInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strSymbolCHART), ref strKey))
                                                continue;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["SeriesForChart"] = strSymbolCHART;
                                            break;
                                        case "CALL":
                                            bySymbolIndex = 5;
                                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                                intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                            {
                                                strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentShortDescription"].ToString();
                                                m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                            }
                                            if (-1 == CCCILCALLTouchlineInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strSymbolCHART), ref strKey))
                                                continue;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["SeriesForChart"] = strSymbolCHART;
                                            break;
                                        // CROMS takes its name from sInstrumentIdentifier and its
                                        // market type from sREPOIndicator, and fills no
                                        // SymbolForChart cell.
                                        case "CROMS":
                                            bySymbolIndex = 8;

                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentIdentifier"))
                                            {
                                                strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentIdentifier"].ToString();
                                                m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentIdentifier"] = strSymbolCHART;
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                                intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentIdentifier"))
                                                strTradingName = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentIdentifier"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentIndicator"))
                                                strScriptCode = m_objDataSet.Tables[0].Rows[iTotalRow]["sInstrumentIndicator"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                                strSettlementIndicator = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicator"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sREPOIndicator"))
                                                strMarketType = m_objDataSet.Tables[0].Rows[iTotalRow]["sREPOIndicator"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                                strSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[iTotalRow]["sSettlementIndicatorValue"].ToString();
                                            if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                                strMaturityDate = m_objDataSet.Tables[0].Rows[iTotalRow]["sMaturityDateValue"].ToString();
                                            // The builder receives the identifier, the REPO
                                            // indicator, the settlement indicator and the
                                            // instrument indicator in that order, which is not the
                                            // order in which they were read.
                                            if (-1 == CCCILCROMSTouchlineInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strTradingName), Encoding.ASCII.GetBytes(strMarketType), Encoding.ASCII.GetBytes(strSettlementIndicator), Encoding.ASCII.GetBytes(strScriptCode), ref strKey))
                                                continue;
                                            // Only SPCL and FREE set strSeries; any other REPO
                                            // indicator leaves an earlier row's series in place.
                                            // SPCL appends the first two characters of the
                                            // instrument indicator and ends the pass if it has
                                            // fewer than two. Both forms put two spaces after the
                                            // instrument type: identifier ID, SPCL, settlement S
                                            // and indicator AB12 give ID CROMS  SPCL S AB.
                                            if (strMarketType == "SPCL")
                                                strSeries = strTradingName + " " + temp1 + "  " + strMarketType + " " + strSettlementIndicatorValue + " " + strScriptCode.Substring(0, 2);
                                            else if (strMarketType == "FREE")
                                                strSeries = strTradingName + " " + temp1 + "  " + strMarketType + " " + strSettlementIndicatorValue;

                                            m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                            m_objDataSet.Tables[0].Rows[iTotalRow]["SeriesForChart"] = strSeries;
                                            break;
                                    }
                                    break;
                                // BSE reads its chart symbol from sScripID and keys on the FT code
                                // alone, passing no symbol bytes.
                                case "BSE":
                                    intExchange = 3;
                                    bySymbolIndex = 3;
                                    if (m_objDataSet.Tables[0].Columns.Contains("sScripID"))
                                    {
                                        strSymbolCHART = m_objDataSet.Tables[0].Rows[iTotalRow]["sScripID"].ToString();
                                        m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbolCHART;
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                        intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                    if (-1 == CBSEEQMarketPictureInfo.CreateKey(intExchange, bySymbolIndex, intFTCode, ref strKey))
                                        continue;
                                    m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                    break;
                                // FIMMDA uses sSymbol both for the key and as SymbolForChart, and
                                // writes the latter only after the key succeeds.
                                case "FIMMDA":
                                    intExchange = 26;
                                    bySymbolIndex = 2;
                                    if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                        intFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iTotalRow]["nFTCode"]);
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                        strSymbol = m_objDataSet.Tables[0].Rows[iTotalRow]["sSymbol"].ToString();
                                    if (-1 == CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(intExchange, bySymbolIndex, intFTCode, Encoding.ASCII.GetBytes(strSymbol), ref strKey))
                                        continue;
                                    m_objDataSet.Tables[0].Rows[iTotalRow]["Key"] = strKey;
                                    m_objDataSet.Tables[0].Rows[iTotalRow]["SymbolForChart"] = strSymbol;
                                    break;
                            }
                            // Every cell of the row, including the new Key and chart columns, is
                            // tried as a decimal. Numeric zeros, text such as 0 or 0.00, and false
                            // become DBNull. Cells that cannot convert, such as DBNull or
                            // non-numeric text, throw and are skipped by the empty catch.
                            for (int iTotalColumn = 0; iTotalColumn < m_objDataSet.Tables[0].Columns.Count; iTotalColumn++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[iTotalRow][iTotalColumn]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[iTotalRow][iTotalColumn] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception ex) { }
                            }
                        }
                    }
                }
            }

            catch (Exception e)
            {
                // Logs the message under this form's name at level 3 and swallows the exception;
                // added columns and rows already keyed stay as they are.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", e.Message, 3);
            }
        }

        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Mirrors the menu item's check state into the panel's visibility and into
        /// m_bIsLabelVisible, keeping the two in step on every change.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked == true)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
        /// <summary>
        /// Selects the placeholder heading so the first typed key replaces it, and switches to the
        /// system menu colours while editing; m_TxtBoxLabel_LostFocus puts the workspace colours
        /// back.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // This trimmed compare also matches the placeholder with surrounding spaces, while the
            // key-down check needs an exact match.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }
        /// <summary>
        /// Return moves focus to m_PanelBody, so the box loses focus and gets its colours back. Any
        /// other key first clears an exact placeholder. KeyDown fires before the character is
        /// inserted, so the typed character becomes the new text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                    m_TxtBoxLabel.Text = "";
        }
        /// <summary>
        /// Every edit is copied to m_strLabel, including the placeholder itself and the empty text
        /// left after clearing it.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }
        /// <summary>
        /// Restores the label colours held in m_objVisualSettingWorkSpace, undoing the menu colours
        /// set on mouse-down.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }
        /// <summary>
        /// Collects each grid row's Key, keeps those not empty and not already in
        /// m_objKeyArrayList, and raises the export event with them. Nothing happens with an empty
        /// grid, and nothing is collected when the grid has no Key column.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatcht_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount > 0)
            {
                try
                {
                    // Built fresh on each click, so nothing from an earlier export carries over.
                    ArrayList objKeyArrayList = new ArrayList();
                    for (int iTotalRow = 0; iTotalRow < m_dgvGridView.Rows.Count; iTotalRow++)
                    {
                        // Only the m_objKeyArrayList field is checked, not the local list, so a
                        // key shown on two grid rows is added twice. Convert.ToString gives an
                        // empty string for null and DBNull, which drops rows without a key, such
                        // as an unfilled new row.
                        if (m_dgvGridView.Columns.Contains("Key"))
                            if (m_objKeyArrayList.Contains(m_dgvGridView.Rows[iTotalRow].Cells["Key"].Value) == false)
                                if (Convert.ToString(m_dgvGridView.Rows[iTotalRow].Cells["Key"].Value) != "")
                                    objKeyArrayList.Add(m_dgvGridView.Rows[iTotalRow].Cells["Key"].Value);
                    }
                    // The list is passed by ref, so InsertMsgCode can change it or replace it
                    // before the event is raised.
                    CUIFunctions.InsertMsgCode(ref objKeyArrayList);
                    fireEventExportToMarketWatch(objKeyArrayList);
                    // Cleared after the event call returns; a handler that kept this ArrayList
                    // instance rather than copying it would then find it empty.
                    objKeyArrayList.Clear();
                }
                catch (Exception objException)
                {
                    // Failures while reading the grid or in the called code are logged here and
                    // not rethrown to the menu click.
                    CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatcht_Click()", objException.Message, 3);
                }
            }
        }
    }
}
