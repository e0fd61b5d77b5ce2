/*
 * Gives each row of the first table in m_objDataSet a feed key and chart labels, and handles the
 * editable heading and export to a market watch. CreateChartKey locks the data set and picks one
 * of the static CreateKey methods by segment name and, for CCIL, by instrument type. It writes the
 * key and labels back into added "Key", "SymbolForChart" and "SeriesForChart" columns, then turns
 * zero-valued cells into DBNull. The export handler later reads the "Key" cells through
 * m_dgvGridView, so keys must be built before export can send anything. The label handlers keep
 * m_strLabel, the panel's visibility and the text box colours in step with user input.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_Global;
using System.Windows.Forms;
using TickerPlant_BSE;
using System.Collections;
using TickerPlant_NSE;
using System.Data;
using FennoRel;
using TickerPlant_GlobalIndices;
using TickerPlant_FIMMDA;
using TickerPlant_TPContributors;
using System.Drawing;
using TickerPlant_FBIL;
using TickerPlant_CCIL;

namespace TickerPlant_UI
{
	public partial class CFrmPrimaryIssuances : frmUIBaseAsync
	{
		#region To Create Keys and Maintain Keys 
		/// <summary>
		/// Walks every row of the first table and builds a key for it with the segment-specific
		/// CreateKey, which fills pKey by reference and returns -1 on failure. It also fills the
		/// chart symbol and, for some CCIL types, a composed series label. Any exception, from a
		/// bad conversion or a short substring, reaches the outer catch and ends the pass silently.
		/// Rows already handled keep their keys and the rest keep whatever they had.
		/// </summary>
		private void CreateChartKey()
		{
		    // The catch at the end is empty, so callers get no signal that keys are missing; they
		    // can only check the "Key" cells afterwards.
		    try
		    {
                // These locals are declared once, before the row loop, so a field whose column is
                // absent or not read in the current case keeps the value from an earlier row, or
                // its initial default.
                int eMarketSegmentId = 0;
                int eInstrType = 0;
                string strInstrumentName = "";
                int nToken = 0;
                // pKey is passed by reference to every CreateKey call and is overwritten on
                // success; it is never reset between rows.
                string pKey = "";
                int nMaturityDate = 0;
                int eSeries = 0;
                string sSeries = "";
                // A space is the starting symbol type; it is converted with Convert.ToByte in the
                // CCIL NDSOM calls if no symbol type column has been read yet.
                char cSymbolType=' ';
                // SymbolForChart is copied into the row's "SymbolForChart" column; SeriesForChart
                // holds the longer label some CCIL cases write to "SeriesForChart".
                string SymbolForChart = "";
                string SeriesForChart = "";

                // These strings are filled from row cells and passed to CreateKey as ASCII bytes,
                // where Encoding.ASCII turns any non-ASCII character into '?'. Several are also
                // joined to make the series label.
                string msZsIndicatorName = "";
                string msZsInstrumentName = "";
                string msZsSettlementIndicatorName = "";
                string msZsInstrumentIdentifierName = "";
                string msZsBookIndicatorName = "";
                string msZsInstrumentName2 = "";
                string msZsMarketType = "";
                string msZsRepoIndicatorName = "";
                string msZsSettlementIndicatorTypeValue = "";
                string msZsMaturityDateValue = "";
                                              
                 // Everything below, the key columns, the key values and the zero-to-DBNull pass,
                 // runs while holding the data set's monitor. Other code that locks the same
                 // object cannot see a half-updated table.
                 lock (m_objDataSet)
                 {
                    // The shared key collection is emptied under the same lock before the rows are
                    // walked, so a pass that returns early leaves it empty.
                    m_objArrayKeyCollection.Clear();

                    // With no tables, or no rows in the first one, nothing is added or changed:
                    // not even the three extra columns are created.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // The three columns are added only when missing, so repeated calls
                            // reuse them. DataColumnCollection.Add with just a name creates a
                            // string column, so keys and labels are stored as text.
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

                            // Rows are handled by index in table order. A -1 from any CreateKey
                            // returns from the whole method, so rows after that one are left
                            // without a key.
                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                            {
                                // The match on segment name is exact and case-sensitive; any other
                                // name falls to the default branch and the row gets no key, though
                                // the zero-to-DBNull pass still runs on it.
                                switch (m_stFilterCriteria.m_strSegmentName)
                                {
                                    case "NSE":                                     
                                        // NSE rows all use the FAO segment id. The instrument type
                                        // is set only for "F&O", so for any other type eInstrType
                                        // stays 0 or whatever an earlier row set.
                                        eMarketSegmentId =  (int)NSE_CONSTANTS.FAO;
                                        if (m_stFilterCriteria.m_strInstrumentType == "F&O")
                                        {
                                            eInstrType = (int)enumNSEInstrument.NSE_FUTURE_CONTRACT;
                                        }

                                        // The chart symbol comes from the CCIL instrument name
                                        // column, even for NSE rows.
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                        {
                                            SymbolForChart = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = SymbolForChart;
                                        }
                                        // The same column is read a second time to feed the
                                        // instrument name bytes of the key.
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                        {
                                            strInstrumentName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                        {
                                            // Convert.ToInt32 throws on a DBNull or non-numeric
                                            // token cell, and that ends the pass through the outer
                                            // catch.
                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE))
                                        {
                                            // Maturity is read only when the cell is not DBNull.
                                            // Otherwise 0 goes into the key.
                                            if (DBNull.Value != m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE])
                                                nMaturityDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE]);
                                            else
                                                nMaturityDate = 0;
                                        }
                                        // The NSE key always gets series 0 and series text "XX",
                                        // whatever the row holds.
                                        eSeries = 0;
                                        sSeries = "XX";
                                        // The key is built from segment, instrument type, token,
                                        // instrument name bytes, maturity and the fixed series. On
                                        // -1 the method returns before this row's key is stored or
                                        // its zero cells are cleared.
                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(eMarketSegmentId, eInstrType, nToken, Encoding.ASCII.GetBytes(strInstrumentName), nMaturityDate, eSeries, Encoding.ASCII.GetBytes(sSeries), ref pKey))
                                        {
                                            return;
                                        }

                                        // Only "Key" is written for NSE; "SeriesForChart" is left
                                        // as it was.
                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                    

                                        break;
                                    // Every CCIL instrument type below shares the segment id set
                                    // next; only the instrument type enum and the CreateKey class
                                    // differ.
                                    case "CCIL":
                                        {
                                            // The CCIL segment id is a literal here, not a named
                                            // constant like the other segments use.
                                            eMarketSegmentId = 24;
                                            // The sub-switch is also exact and case-sensitive. An
                                            // unlisted type takes the default branch, leaving the
                                            // row keyless.
                                            switch (m_stFilterCriteria.m_strInstrumentType)
                                            {
                                                case "NDSOM":
                                                    #region
                                                    {

                                                        // For NDSOM the key is built from ISIN, instrument,
                                                        // settlement indicator, instrument identifier,
                                                        // market type, book indicator and symbol type, all
                                                        // read from the row.
                                                        eInstrType = (int)enumCCILRBIInstrType.CCIL_NDSOM_FUTURE;
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            SymbolForChart = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = SymbolForChart;
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                                        {
                                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SBOOK_INDICATOR))
                                                        {
                                                            msZsBookIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SBOOK_INDICATOR].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SMARKET_TYPE))
                                                        {
                                                            msZsMarketType = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SMARKET_TYPE].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_CSYMBOLTYPE))
                                                        {
                                                            // Convert.ToChar on a string cell needs exactly one
                                                            // character; an empty or longer string throws and
                                                            // ends the pass.
                                                            cSymbolType = Convert.ToChar(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE))
                                                        {
                                                            msZsSettlementIndicatorTypeValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE))
                                                        {
                                                            msZsMaturityDateValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE].ToString();
                                                        }
                                                        // "sISIN" is looked up by literal name, not by a
                                                        // column constant, and its value fills
                                                        // msZsIndicatorName.
                                                        if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                                        {
                                                            msZsIndicatorName = m_objDataSet.Tables[0].Rows[i]["sISIN"].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                                                        {
                                                            msZsInstrumentName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR))
                                                        {
                                                            msZsSettlementIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                        }

                                                        // The argument order is fixed by CreateKey: ISIN,
                                                        // instrument, settlement indicator, identifier,
                                                        // market type, book indicator, then the symbol type
                                                        // as one byte. A char above 255 would make
                                                        // Convert.ToByte throw.
                                                        if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(
                                                            eMarketSegmentId,
                                                            eInstrType,
                                                            nToken,
                                                            Encoding.ASCII.GetBytes(msZsIndicatorName),
                                                            Encoding.ASCII.GetBytes(msZsInstrumentName),
                                                            Encoding.ASCII.GetBytes(msZsSettlementIndicatorName),
                                                            Encoding.ASCII.GetBytes(msZsInstrumentIdentifierName),
                                                            Encoding.ASCII.GetBytes(msZsMarketType),
                                                            Encoding.ASCII.GetBytes(msZsBookIndicatorName),
                                                            Convert.ToByte(cSymbolType),
                                                            ref pKey))
                                                        {
                                                            return;
                                                        }

                                                        // The label is set only when the symbol type is "P"
                                                        // or "Y". For any other value, SeriesForChart is
                                                        // left empty.
                                                        SeriesForChart = "";
                                                        // The label takes the first two characters of the
                                                        // instrument name, so a name shorter than two
                                                        // characters makes Substring throw into the outer
                                                        // catch.
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_CSYMBOLTYPE))
                                                        {
                                                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]) == "P")
                                                            {

                                                                // Example for symbol type "P": identifier "ID1",
                                                                // instrument "ABCD", maturity "M1", market "MT",
                                                                // book "BK", settlement value "S1" give "ID1 NDSOM
                                                                // AB M1 MT BK S1".
                                                                SeriesForChart = msZsInstrumentIdentifierName + " " + m_stFilterCriteria.m_strInstrumentType + " " + msZsInstrumentName.Substring(0, 2) + " " + msZsMaturityDateValue + " " + msZsMarketType + " " + msZsBookIndicatorName + " " + msZsSettlementIndicatorTypeValue;

                                                            }
                                                            else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]) == "Y")
                                                            {
                                                                // Same fields as "P", with " Y" appended, so the
                                                                // same example row gives "ID1 NDSOM AB M1 MT BK S1
                                                                // Y".
                                                                SeriesForChart = msZsInstrumentIdentifierName + " " + m_stFilterCriteria.m_strInstrumentType + " " + msZsInstrumentName.Substring(0, 2) + " " + msZsMaturityDateValue + " " + msZsMarketType + " " + msZsBookIndicatorName + " " + msZsSettlementIndicatorTypeValue + " " + "Y";
                                                            }
                                                        }

                                                        // The key and the label are stored together only
                                                        // after CreateKey succeeded.
                                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = SeriesForChart;
                                                    }
                                                    #endregion
                                                    break;
                                                case "NDSOM-OTCR":
                                                    #region
                                                    {
                                                        // NDSOM-OTCR reads the same columns and calls the
                                                        // same CreateKey as NDSOM; only the instrument type
                                                        // differs. The two then produce different keys for
                                                        // otherwise equal rows.
                                                        eInstrType = (int)enumCCILRBIInstrType.CCIL_NDSOM_OTCR_FUTURE;
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            SymbolForChart = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = SymbolForChart;
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                                        {
                                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                                        {
                                                            msZsIndicatorName = m_objDataSet.Tables[0].Rows[i]["sISIN"].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                                                        {
                                                            msZsInstrumentName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR))
                                                        {
                                                            msZsSettlementIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SMARKET_TYPE))
                                                        {
                                                            msZsMarketType = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SMARKET_TYPE].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SBOOK_INDICATOR))
                                                        {
                                                            msZsBookIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SBOOK_INDICATOR].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_CSYMBOLTYPE))
                                                        {
                                                            cSymbolType = Convert.ToChar(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE))
                                                        {
                                                            msZsSettlementIndicatorTypeValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE))
                                                        {
                                                            msZsMaturityDateValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE].ToString();
                                                        }
                                                        // The parameter order matches the NDSOM call
                                                        // exactly: ISIN, instrument, settlement indicator,
                                                        // identifier, market type, book indicator, symbol
                                                        // type byte.
                                                        if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(
                                                                eMarketSegmentId,
                                                                eInstrType,
                                                                nToken,
                                                                Encoding.ASCII.GetBytes(msZsIndicatorName),
                                                                Encoding.ASCII.GetBytes(msZsInstrumentName),
                                                                Encoding.ASCII.GetBytes(msZsSettlementIndicatorName),
                                                                Encoding.ASCII.GetBytes(msZsInstrumentIdentifierName),
                                                                Encoding.ASCII.GetBytes(msZsMarketType),
                                                                Encoding.ASCII.GetBytes(msZsBookIndicatorName),
                                                                Convert.ToByte(cSymbolType),
                                                                ref pKey))
                                                        {
                                                            return;
                                                        }
                                                        // The label rules are the same as NDSOM's, with
                                                        // m_strInstrumentType putting "NDSOM-OTCR" into the
                                                        // text.
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_CSYMBOLTYPE))
                                                        {
                                                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]) == "P")
                                                            {

                                                                SeriesForChart = msZsInstrumentIdentifierName + " " + m_stFilterCriteria.m_strInstrumentType + " " + msZsInstrumentName.Substring(0, 2) + " " + msZsMaturityDateValue + " " + msZsMarketType + " " + msZsBookIndicatorName + " " + msZsSettlementIndicatorTypeValue;

                                                            }
                                                            else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]) == "Y")
                                                            {
                                                                SeriesForChart = msZsInstrumentIdentifierName + " " + m_stFilterCriteria.m_strInstrumentType + " " + msZsInstrumentName.Substring(0, 2) + " " + msZsMaturityDateValue + " " + msZsMarketType + " " + msZsBookIndicatorName + " " + msZsSettlementIndicatorTypeValue + " " + "Y";
                                                            }

                                                        }



                                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = SeriesForChart;
                                                    }
                                                    #endregion
                                                    break;
                                                case "NDS CALL MONEY":
                                                    #region
                                                    {
                                                        // For NDS CALL MONEY the key uses only the
                                                        // identifier, instrument and settlement indicator.
                                                        // The other values read here feed the label or
                                                        // nothing.
                                                        eInstrType = (int)enumCCILRBIInstrType.CCIL_NDSCALLMONEY;
                                                        // hYieldValue is scoped to this case, so unlike the
                                                        // shared locals it starts empty for every row.
                                                        string hYieldValue = "";
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                                        {
                                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                            // The identifier is written straight into
                                                            // "SymbolForChart" here instead of going through the
                                                            // SymbolForChart local.
                                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = msZsInstrumentIdentifierName;
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                                        {
                                                            msZsIndicatorName = m_objDataSet.Tables[0].Rows[i]["sISIN"].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                                                        {
                                                            msZsInstrumentName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR))
                                                        {
                                                            msZsSettlementIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE))
                                                        {
                                                            // The yield part of the label comes from the
                                                            // settlement indicator value column.
                                                            hYieldValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains("nMaturityDate"))
                                                        {
                                                            // Unlike the NSE branch, there is no DBNull check
                                                            // here; a null maturity cell throws and ends the
                                                            // pass.
                                                            nMaturityDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nMaturityDate"]);
                                                        }

                                                        // Argument order: identifier bytes first, then
                                                        // instrument, then settlement indicator.
                                                        if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(eMarketSegmentId, eInstrType, nToken, Encoding.ASCII.GetBytes(msZsInstrumentIdentifierName), Encoding.ASCII.GetBytes(msZsInstrumentName), Encoding.ASCII.GetBytes(msZsSettlementIndicatorName), ref pKey))
                                                        {
                                                            return;
                                                        }

                                                        // Example: identifier "ID1", instrument "ABCD" and
                                                        // value "S1" give "ID1 NDS CALL MONEY ABCD S1". Here
                                                        // the full instrument name is used, not its first
                                                        // two characters.
                                                        SeriesForChart = msZsInstrumentIdentifierName + " " + "NDS CALL MONEY" + " " + msZsInstrumentName + " " + hYieldValue;

                                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = SeriesForChart;
                                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                                    }
                                                    #endregion
                                                    break;
                                                case "TREPS":
                                                    #region
                                                    {
                                                        // TREPS rows are keyed with the CBLO touchline
                                                        // class, using the TREP instrument type.
                                                        eInstrType = (int)enumCCILRBIInstrType.CCIL_TREP;
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                                        {
                                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = msZsInstrumentIdentifierName;
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            // Both the identifier and the instrument name come
                                                            // from the same CCIL instrument name column.
                                                            msZsInstrumentName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR))
                                                        {
                                                            msZsSettlementIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR].ToString();
                                                        }
                                                        // The key is built from token, instrument name and
                                                        // settlement indicator.
                                                        if (-1 == CCILCBLOTouchlineInfo.CreateKey(eMarketSegmentId, eInstrType, nToken, Encoding.ASCII.GetBytes(msZsInstrumentName), Encoding.ASCII.GetBytes(msZsSettlementIndicatorName), ref pKey))
                                                        {
                                                            return;
                                                        }

                                                        // TREPS writes only the key, so "SeriesForChart"
                                                        // keeps whatever the cell already held.
                                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;

                                                        break;
                                                    }
                                                    #endregion
                                                case "REPO":
                                                    #region
                                                    {
                                                        // REPO keys need only the token and identifier name.
                                                        eInstrType = (int)enumCCILRBIInstrType.CCIL_REPO;
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                                        {
                                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = msZsInstrumentIdentifierName;
                                                        }
                                                        // A -1 here, as in every branch, returns from the
                                                        // whole method.
                                                        if (-1 == CCCILREPOTouchlineInfo.CreateKey(eMarketSegmentId, eInstrType, nToken, Encoding.ASCII.GetBytes(msZsInstrumentIdentifierName), ref pKey))
                                                        {
                                                            return;
                                                        }
                                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                                        // For REPO the series label is just the identifier,
                                                        // the same text as the chart symbol.
                                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = msZsInstrumentIdentifierName;
                                                        break;
                                                    }
                                                    #endregion
                                                case "CALL":
                                                    #region
                                                    {
                                                        // CALL mirrors REPO with its own instrument type and
                                                        // touchline class.
                                                        eInstrType = (int)enumCCILRBIInstrType.CCIL_CALL;
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                                        {
                                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = msZsInstrumentIdentifierName;
                                                        }
                                                        // The key comes from token and identifier only.
                                                        if (-1 == CCCILCALLTouchlineInfo.CreateKey(eMarketSegmentId, eInstrType, nToken, Encoding.ASCII.GetBytes(msZsInstrumentIdentifierName), ref pKey))
                                                        {
                                                            return;
                                                        }

                                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                                        // As with REPO, the series label equals the chart
                                                        // symbol.
                                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = msZsInstrumentIdentifierName;

                                                        break;
                                                    }
                                                    #endregion
                                                case "CROMS":                                                    
                                                    #region
                                                    {
                                                        // CROMS reads the identifier from the instrument
                                                        // identifier name column, not from the instrument
                                                        // name column the other CCIL cases use.
                                                        eInstrType = (int)enumCCILRBIInstrType.CCIL_CROMS;
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME))
                                                        {
                                                            msZsInstrumentIdentifierName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME].ToString();
                                                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = msZsInstrumentIdentifierName;
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                                        {
                                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                                        }
                                                        // The same identifier column is read again into
                                                        // msZsInstrumentName2, which is what goes into the
                                                        // key and the label.
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME))
                                                        {
                                                            msZsInstrumentName2 = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INDICATOR_INDICATOR_NAME))
                                                        {
                                                            // The instrument name for CROMS comes from the
                                                            // indicator name column; its first two characters
                                                            // are used in the SPCL label.
                                                            msZsInstrumentName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INDICATOR_INDICATOR_NAME].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR))
                                                        {
                                                            msZsSettlementIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAl_COLUMN_CCIL_SSETTLEMENT_INDICATOR].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_REPO_INDICATOR_NAME))
                                                        {
                                                            msZsRepoIndicatorName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_REPO_INDICATOR_NAME].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE))
                                                        {
                                                            msZsSettlementIndicatorTypeValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE].ToString();
                                                        }
                                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE))
                                                        {
                                                            msZsMaturityDateValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE].ToString();
                                                        }
                                                        // Argument order: identifier, repo indicator,
                                                        // settlement indicator, then instrument name.
                                                        if (-1 == CCCILCROMSTouchlineInfo.CreateKey(
                                                            eMarketSegmentId,
                                                            eInstrType,
                                                            nToken,
                                                            Encoding.ASCII.GetBytes(msZsInstrumentName2),
                                                            Encoding.ASCII.GetBytes(msZsRepoIndicatorName),
                                                            Encoding.ASCII.GetBytes(msZsSettlementIndicatorName),
                                                            Encoding.ASCII.GetBytes(msZsInstrumentName),
                                                            ref pKey))
                                                        {
                                                            return;
                                                        }


                                                        // Only "SPCL" and "FREE" build a label. Any other
                                                        // repo indicator leaves SeriesForChart empty.
                                                        SeriesForChart = "";
                                                        if (msZsRepoIndicatorName == "SPCL")
                                                        {
                                                            // Example with repo indicator "SPCL": identifier
                                                            // "ID1", value "S1" and instrument "ABCD" give "ID1
                                                            // CROMS  SPCL S1 AB", with two spaces after the type
                                                            // as the literal has. An instrument name under two
                                                            // characters throws.
                                                            SeriesForChart = msZsInstrumentName2 + " " + m_stFilterCriteria.m_strInstrumentType + "  " + msZsRepoIndicatorName + " " + msZsSettlementIndicatorTypeValue + " " + msZsInstrumentName.Substring(0, 2);

                                                        }
                                                        else if (msZsRepoIndicatorName == "FREE")
                                                        {
                                                            // "FREE" uses the same layout but drops the
                                                            // instrument prefix, so the example gives "ID1 CROMS
                                                            // FREE S1".
                                                            SeriesForChart = msZsInstrumentName2 + " " + m_stFilterCriteria.m_strInstrumentType + "  " + msZsRepoIndicatorName + " " + msZsSettlementIndicatorTypeValue;
                                                        }

                                                        // Key and label are written only after a successful
                                                        // CreateKey, as in the other CCIL branches.
                                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = SeriesForChart;


                                                        break;
                                                    }
                                                    #endregion
                                                // Unlisted CCIL types write nothing to the row.
                                                default:
                                                    break;
                                            }
                                        }
                                        break;
                                    case "BSE":
                                        #region
                                        {
                                            // BSE rows use the BSE_SES segment and one fixed
                                            // equity instrument type for every row.
                                            eMarketSegmentId = (int)BSE_CONSTANTS.BSE_SES;
                                            eInstrType = (int)enumBSEEQMarketInstrType.CASH_EQUITY_BSE_PW_PNF;
                                            // The presence check is on the scrip id column, from
                                            // which the value is read.
                                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIPID))
                                            {
                                                SymbolForChart = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIPID].ToString();
                                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = SymbolForChart;
                                            }
                                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                            {
                                                nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                            }
                                            // The BSE key is built from segment, instrument type
                                            // and token alone; the scrip id is used only for the
                                            // chart symbol.
                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(eMarketSegmentId, eInstrType, nToken, ref pKey))
                                            {
                                                return;
                                            }

                                            m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                        }
                                        #endregion
                                        break;
                                    case "FIMMDA":
                                        #region
                                        // FIMMDA rows all use the benchmark index segment and the
                                        // sovereign benchmark instrument type.
                                        eMarketSegmentId = (int)Txn_FIMMDA_MKTSEGID.BENCHMARK_INDEX;
                                        eInstrType = (int)enumFIMMDABondInstrType.FIMMDA_BENCHMARK_INDEX_SOVEREIGN;
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                        {
                                            nToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                        {
                                            // "sSymbol" is read by literal name and used both in
                                            // the key and as the chart symbol.
                                            msZsInstrumentName = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                                        }
                                        // The key is built from token and symbol bytes.
                                        if (-1 == CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(eMarketSegmentId, eInstrType, nToken, Encoding.ASCII.GetBytes(msZsInstrumentName), ref pKey))
                                        {
                                            return;
                                        }
                                        m_objDataSet.Tables[0].Rows[i]["Key"] = pKey;
                                        // Here the chart symbol is written after the key, so a
                                        // failed CreateKey leaves it unset.
                                        m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = msZsInstrumentName;
                                        #endregion
                                        break;
                                    default:
                                        break;
                                }

                                // This pass runs after the key is built, so CreateKey still saw
                                // the original values, zeros included. It covers every column, the
                                // added text columns too.
                                for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                                {
                                    try
                                    {
                                        // Convert.ToDecimal parses numeric strings as well, so "0"
                                        // or "0.00" count as zero. DBNull, empty and non-numeric
                                        // cells throw and are skipped by the inner catch.
                                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                        {
                                            // A zero becomes DBNull, which shows as an empty cell.
                                            // On a later call over the same table, a token or
                                            // maturity cell nulled this way reads back as DBNull.
                                            m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                    }
                }//lock
		    }
		    catch (Exception)
		    {
		        
		    }

            
        }
		#endregion ....To Create Keys ... 

		#region	Label Handling and Events .... 

        /// <summary>
        /// Keeps the label panel's visibility and m_bIsLabelVisible equal to the menu item's
        /// checked state; both always change together.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
		{
			if(m_ToolStripMenuItemLabel.Checked == true)
			{
				m_PanelLabel.Visible = true;
				m_bIsLabelVisible = true ;
			}
			else
			{
				m_PanelLabel.Visible = false ;
				m_bIsLabelVisible = false ;
			}
		}


        /// <summary>
        /// On click, placeholder text is selected so the first key press replaces it. The box is
        /// then shown in menu colours until it loses focus.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
		{
			// The comparison trims the text but is case-sensitive, so only the exact upper-case
			// placeholder, with optional surrounding spaces, is selected.
			if(m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
			{
				m_TxtBoxLabel.SelectAll();
			}
			//highlight the text box
			m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu; 
			m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText; 
		}



        /// <summary>
        /// Return without modifiers moves focus to the body panel; KeyData includes modifier keys,
        /// so Shift+Return does not match. Moving focus raises LostFocus, which dims the box again.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				m_PanelBody.Focus();
				return;
			}

			// KeyDown fires before the typed character is inserted, so clearing the exact
			// placeholder here makes the first key the start of a new heading. Unlike MouseDown,
			// this check does not trim.
			if(m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
			{
				m_TxtBoxLabel.Text="";
			}
		}


        /// <summary>
        /// m_strLabel mirrors every change, including the placeholder text and the empty string
        /// left when it is cleared.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
		{
            m_strLabel = m_TxtBoxLabel.Text;
		}


        /// <summary>
        /// Restores the label colours from the workspace visual settings, undoing the highlight set
        /// on mouse down.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
		{
			//dim Label textbox
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
		}
        #endregion .... Label Handling and Events..

		#region .... Market WatchHandling and Events ....
        
        /// <summary>
        /// Gathers the non-empty "Key" values from the grid that are not already in
        /// m_objKeyArrayList, adds message codes, and raises the export event with the list.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatcht_Click(object sender, EventArgs e)
		{
			// An empty grid raises no event at all.
			if(m_dgvGridView.RowCount <= 0)
			{
				return;
			}

			try
			{
				// A new list is built on each click; keys that appear in several grid rows are all
				// added, since only m_objKeyArrayList is checked.
				ArrayList LstKeyToBeSentToMarketWatch = new ArrayList();
				
				for(int i=0;i<m_dgvGridView.Rows.Count;i++)
				{
					// Without a "Key" column, for example when CreateChartKey never ran on a
					// non-empty table, the list stays empty but the event is still raised.
					if(m_dgvGridView.Columns.Contains("Key"))
					{
						// Convert.ToString maps null and DBNull to an empty string, so keyless
						// rows are skipped along with empty keys.
						if(!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value) && Convert.ToString(m_dgvGridView.Rows[i].Cells["Key"].Value)!="")
						{
							LstKeyToBeSentToMarketWatch.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
						}
					}
				}

                //Make array MsgCode+Key

                CUIFunctions.InsertMsgCode(ref LstKeyToBeSentToMarketWatch);
                // The list passed here has already been changed in place by InsertMsgCode, so
                // subscribers receive the message-coded form, not the raw keys.
                fireEventExportToMarketWatch(LstKeyToBeSentToMarketWatch);
                // The list is cleared once the handlers return, so a subscriber that keeps the
                // reference instead of copying its items will later find it empty.
                LstKeyToBeSentToMarketWatch.Clear();
			}
			catch(Exception ex)
			{
				// Failures from reading cells, inserting codes or event handlers are logged with
				// the form name and method name, not rethrown.
				CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemExportToMarketWatcht_Click()",ex.Message,eMessageType.GENERAL_1);
			}
		}
		
		#endregion

	}
}
