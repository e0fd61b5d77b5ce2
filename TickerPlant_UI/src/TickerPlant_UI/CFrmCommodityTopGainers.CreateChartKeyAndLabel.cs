/*
 * Builds a subscription key and a readable chart series label for the rows of the first table in
 * m_objDataSet, and runs the heading label panel of the form. CreateChartKey walks the rows under
 * a lock on the dataset. For each row it picks a segment code from the Segment text, or from a
 * segment-id column, which wins when present. It then gathers symbol, strike, option, instrument
 * and expiry values and calls the CreateKey method of the matching exchange class, writing the
 * result to the Key column and a label to SeriesForChart. A final sweep turns "XX" and
 * numeric-zero cells of the row into DBNull, while the event handlers keep m_PanelLabel,
 * m_strLabel and the text box colors in step with the user's actions.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSECOM;
using TickerPlant_NMCE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CBOT;
using TickerPlant_LME;

namespace TickerPlant_UI
{
    /// <summary>
    /// The Commodity Top Gainers active form class.
    /// </summary>
    public partial class CFrmCommodityTopGainers : frmUIBaseAsync
    {
        /// <summary>
        /// Creates keys for subscibing the information.
        /// </summary>
        private void CreateChartKey()
        {
            // These locals are declared once for the whole table rather than per row. A value that
            // a row does not set keeps whatever the previous row left in it. For example,
            // strSymbol stays at the earlier row's symbol when neither Symbol nor sSymbol is a
            // column, and the same holds for nOptionType, nInstrumentType and the other gathered
            // values.
            String strSegment = "";
            int nakey = 0;
            int nInstrumentType = 0;
            string strInstrumentType = "";

            int nOptionType = 0;
            int nExpiryDate = 0;
            string stExpiryDate = "";

            int nStrikePrice = 0;

            int nIdentifierOfUnderlying = 0;

            int nInstrumentIdentifier = 0;
            int nSessionIndicator = 0;
            int nSessionIndicator1 = 0;
            string sSession = "";

            string strSymbol = "";
            string stOptionType = "";

            string strSyombolForChart = "";

            string stSegment = "";
            string stSession = "";
            string stSession1 = "";

            string stCompanyName = "";

            int nScripCode = 0;
            string stInstrument = "";
            string stTradingType = "";

            string stkey = "";

            int lLoop, lLoop1;
            // Passed to the NMCE and NCDEX key builders as the byte value of the character. It is
            // set back to 'N' for every row before any key is built.
            char cEncryptionFlag = 'N';
            // The whole pass over the rows holds the lock on m_objDataSet. Any other code that
            // locks the same object therefore waits until the columns, keys and labels for all
            // rows are written or the pass stops on an exception.
            lock (m_objDataSet)
            {
                try
                {
                    // The key collection is cleared before anything else, so it ends up empty even
                    // when the table has no rows or a later step fails.
                    m_objArrayKeyCollection.Clear();

                    // With no rows nothing below runs, so the three helper columns are not added
                    // and no key is built.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Columns.Add with only a name creates a string column. Each helper column
                        // is added only when it is missing, so calling this method again reuses
                        // the columns and overwrites their values.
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
                        // Each row is handled on its own: its values are gathered, its key and
                        // label are written, and then the cleanup sweep runs over its cells before
                        // the next row starts.
                        for (lLoop1 = 0; lLoop1 < m_objDataSet.Tables[0].Rows.Count; lLoop1++)
                        {

                            // Symbol takes precedence over sSymbol when both columns exist. The
                            // chosen text is also copied to SymbolForChart, so that column holds
                            // the raw symbol while SeriesForChart later gets the longer label.
                            if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                            {
                                strSymbol = m_objDataSet.Tables[0].Rows[lLoop1]["Symbol"].ToString();
                                m_objDataSet.Tables[0].Rows[lLoop1]["SymbolForChart"] = strSymbol;
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {

                                strSymbol = m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"].ToString();
                                m_objDataSet.Tables[0].Rows[lLoop1]["SymbolForChart"] = strSymbol;
                            }


                            // CompanyName is read only when the column exists. Otherwise the value
                            // from an earlier row stays in stCompanyName.
                            if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                            {

                                stCompanyName = m_objDataSet.Tables[0].Rows[lLoop1]["CompanyName"].ToString();

                            }

                            strSyombolForChart = strSymbol;

                            if (strSymbol.Equals(strSyombolForChart) || stCompanyName.Equals(strSyombolForChart))
                            {

                                // Without a Segment column none of the text tests below run, and
                                // nakey keeps the value from the previous row unless the
                                // segment-id column sets it further down.
                                if (m_objDataSet.Tables[0].Columns.Contains("Segment"))
                                {


                                    strSegment = m_objDataSet.Tables[0].Rows[lLoop1]["Segment"].ToString();
                                    // nakey is reset for each row, so it is chosen from this row's
                                    // Segment.
                                    nakey = 0;
                                    if (strSegment == "MCX" || nakey == 2)
                                    {
                                        // For MCX the expiry becomes whole seconds since the 1970
                                        // base; an expiry exactly one day after the base gives
                                        // 86400. Convert.ToDateTime parses with the current
                                        // culture, and text it cannot parse throws. That exception
                                        // reaches the outer catch, so every remaining row is left
                                        // without a key.
                                        nakey = 2;
                                        if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                        {

                                            stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                            if (stExpiryDate != null && stExpiryDate != "")
                                            {
                                                DateTime Year2Kformat = new DateTime(1970, 1, 1);
                                                DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                                TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                                nExpiryDate = (int)ts.TotalSeconds;

                                            }
                                        }
                                        else
                                        {
                                            nExpiryDate = 0;
                                        }
                                    }


                                    // This test is not chained to the MCX test by else. An MCX row
                                    // therefore still runs through this chain, but none of its
                                    // tests match nakey 2, so nakey stays 2.
                                    if (strSegment == "CBOT" || nakey == 48)
                                    {
                                        nakey = 48;
                                        if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                        {

                                            stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                            if (stExpiryDate != null && stExpiryDate != "")
                                            {
                                                // Segments other than MCX count expiry seconds from
                                                // the 1980 base, so the same date gives a smaller
                                                // number than the MCX form. This value is computed
                                                // again after the segment-id override below.
                                                DateTime Year2Kformat = new DateTime(1980, 1, 1);
                                                DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                                TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                                nExpiryDate = (int)ts.TotalSeconds;

                                            }
                                        }
                                        else
                                        {
                                            nExpiryDate = 0;
                                        }
                                    }


                                    else if (strSegment == "NMCE" || nakey == 15)
                                    {

                                        // NMCE rows get code 15 and an expiry counted from 1980,
                                        // which the NMCE key branch computes again before building
                                        // its key.
                                        nakey = 15;
                                        if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                        {

                                            stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                            if (stExpiryDate != null && stExpiryDate != "")
                                            {
                                                DateTime Year2Kformat = new DateTime(1980, 1, 1);
                                                DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                                TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                                nExpiryDate = (int)ts.TotalSeconds;

                                            }
                                        }
                                        else
                                        {
                                            nExpiryDate = 0;
                                        }
                                    }


                                    else if (strSegment == "NSE" || nakey == 4)
                                    {

                                        // NSE only sets code 4. No key branch below handles 4, so
                                        // NSE rows get no Key and no new label; they keep only
                                        // SymbolForChart and the series copy.
                                        nakey = 4;

                                    }



                                    else if (strSegment == "NCDEX" || nakey == 9)
                                    {

                                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                        {
                                            // For NCDEX rows strSymbol switches to the sSymbol
                                            // cell, so the key bytes and the label use that value
                                            // even when a Symbol column exists.
                                            strSymbol = m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"].ToString();
                                            m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"] = strSymbol;
                                        }

                                        nakey = 9;

                                    }


                                    else if (strSegment == "BSECOM" || nakey == 69)
                                    {

                                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                        {
                                            // BSECOM rows likewise take their symbol text from
                                            // sSymbol when that column exists.
                                            strSymbol = m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"].ToString();
                                            m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"] = strSymbol;
                                        }

                                        nakey = 69;
                                        // The cast unboxes the cell, so the nScripCode column must
                                        // exist and hold an Int32. A missing column, DBNull or
                                        // another numeric type throws, and the outer catch then
                                        // ends the pass for all remaining rows.
                                        nScripCode = (int)m_objDataSet.Tables[0].Rows[lLoop1]["nScripCode"];
                                    }


                                    else if (strSegment == "COMEX" || nakey == 5)
                                    {
                                        // COMEX gets code 5, and its symbol text comes from
                                        // sSymbol when that column exists.
                                        nakey = 5;


                                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                        {
                                            strSymbol = m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"].ToString();
                                            m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"] = strSymbol;
                                        }
                                     }



                                    else if (strSegment == "NYMEX" || nakey == 8)
                                    {

                                        // NYMEX gets code 8, with the same sSymbol handling as
                                        // COMEX.
                                        nakey = 8;
                                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                        {
                                            strSymbol = m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"].ToString();
                                            m_objDataSet.Tables[0].Rows[lLoop1]["sSymbol"] = strSymbol;
                                        }


                                    }



                                    else if (strSegment == "LME" || nakey == 7)
                                    {
                                        // LME only sets code 7 here. Its descriptive text and key
                                        // type are read in the LME key branch further down.
                                        nakey = 7;

                                    }


                                }
                                // The strike is scaled by 100 before Convert.ToInt32 rounds it, so
                                // two decimal places are kept. For example, 12.34 becomes 1234.
                                // A missing column or a DBNull cell gives 0.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                                {
                                    if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {

                                        nStrikePrice = 0;
                                    }
                                    else
                                    {

                                        nStrikePrice = Convert.ToInt32(Convert.ToDecimal(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_NSTRIKE_PRICE]) * 100);
                                    }

                                }
                                else
                                {
                                    nStrikePrice = 0;
                                }

                                // The option code comes from the first of the three columns that
                                // exists. With none of them, nOptionType keeps the previous row's
                                // value. A DBNull cell makes Convert.ToInt32 throw, which ends the
                                // pass through the outer catch.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FTCODE))
                                {
                                    nOptionType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_FTCODE]);
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                {

                                    nOptionType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                                {

                                    nOptionType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1]["WELNORIXCode"]);
                                }
                                // When the segment-id column exists, its number replaces the code
                                // chosen from the Segment text. Because this runs after the
                                // Segment tests, the key branch below follows the column, not the
                                // text.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                                {

                                    nakey = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_NSEGMENTID]);

                                }

                                // The instrument type read here may be replaced in a key branch:
                                // FUTCOM gives 1 and FUTURE gives 2, while NCDEX, BSECOM, COMEX
                                // and NYMEX force 1.
                                if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                {
                                    nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1]["nInstrumentType"]);
                                }
                                // The exchange symbol becomes the trading-type bytes for the CBOT
                                // and LME keys. COMEX and NYMEX rows replace it with the Symbol
                                // cell, and a missing column gives an empty string.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                {
                                    stTradingType = m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SEXCHANGE_SYMBOL].ToString();

                                }
                                else
                                {

                                    stTradingType = "";
                                }

                                // The instrument name drives the FUTCOM, FUTURE and FAO tests and
                                // is passed as bytes to the NCDEX and BSECOM keys. It keeps the
                                // previous row's value when the column is missing.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                                {


                                    strInstrumentType = m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();

                                }
                                // An empty or absent option type is replaced by the placeholder
                                // "XX" before it is turned into ASCII bytes for the key builders.
                                // When the column is present, its cell is not changed here.
                                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                                    {

                                        stOptionType = m_objDataSet.Tables[0].Rows[lLoop1]["sOptionType"].ToString();
                                        if (stOptionType == "")
                                        {
                                            stOptionType = "XX";
                                        }
                                    }
                                }
                                else
                                {
                                    stOptionType = "XX";
                                }

                                // The underlying and instrument identifiers feed the MCX and NMCE
                                // keys. When their columns are missing, each keeps the previous
                                // row's number.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_IDENTIFIER_OF_UNDERLYING))
                                {
                                    nIdentifierOfUnderlying = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_IDENTIFIER_OF_UNDERLYING]);
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER))
                                {
                                    nInstrumentIdentifier = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER]);
                                }
                                // By default SeriesForChart holds the series text. A key branch
                                // that builds a key overwrites it with a longer label.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                                {

                                    stInstrument = m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SERIES].ToString();
                                    m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = stInstrument;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                                {


                                    stInstrument = m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SERIES].ToString();
                                    m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = stInstrument;
                                }

                                // The expiry is recomputed here: from 1970 for nakey 2 and from
                                // 1980 for every other segment. A missing column gives 0. An empty
                                // cell gives 0 outside nakey 2, and there leaves nExpiryDate at the
                                // previous row's value.
                                if (nakey != 2)
                                {

                                    if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                    {

                                        stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                        nExpiryDate = 0;
                                        if (stExpiryDate != null && stExpiryDate != "")
                                        {
                                            DateTime Year2Kformat = new DateTime(1980, 1, 1);
                                            DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                            TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                            nExpiryDate = (int)ts.TotalSeconds;

                                        }
                                    }
                                    else
                                    {
                                        nExpiryDate = 0;
                                    }
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                    if (stExpiryDate != null && stExpiryDate != "")
                                    {
                                        DateTime Year2Kformat = new DateTime(1970, 1, 1);
                                        DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                        TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                        nExpiryDate = (int)ts.TotalSeconds;

                                    }
                                }
                                else
                                {
                                    nExpiryDate = 0;
                                }

                                // The flag is reset for each row before any key builder sees it.
                                cEncryptionFlag = 'N';

                                  // Each branch below handles one segment code. A branch calls
                                  // that exchange's CreateKey, stores the returned string in Key
                                  // and writes a label to SeriesForChart. A code with no branch,
                                  // such as 4, leaves both unset.
                                  if (nakey == 2)
                                  {
                                      // Only the FUTCOM name maps to instrument type 1. Any other
                                      // name keeps the numeric nInstrumentType read from the row
                                      // or carried over.
                                      if (strInstrumentType == "FUTCOM")
                                      {
                                          nInstrumentType = 1;

                                      }
                                      // The MCX expiry is recomputed from the 1970 base right
                                      // before the key is made. An empty cell keeps the value
                                      // already in nExpiryDate.
                                      if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                      {

                                          stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                          if (stExpiryDate != null && stExpiryDate != "")
                                          {
                                              DateTime Year2Kformat = new DateTime(1970, 1, 1);
                                              DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                              TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                              nExpiryDate = (int)ts.TotalSeconds;

                                          }
                                      }
                                      else
                                      {
                                          nExpiryDate = 0;
                                      }

                                      // A -1 from CreateKey returns from the whole method, not
                                      // just this row. Later rows keep whatever Key and label they
                                      // had before, and the lock is released on the way out.
                                      if (-1 == CMCXFAOTouchlineDetail.CreateKey
                                                    (nakey,
                                                     nInstrumentType,
                                                     nOptionType,
                                                     nIdentifierOfUnderlying,
                                                     nExpiryDate,
                                                     nStrikePrice,
                                                     Encoding.ASCII.GetBytes(stOptionType),
                                                     ref stkey))

                                            return;

                                      m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                      // The label is the prefix, two spaces, the trimmed symbol, a
                                      // space and the expiry text exactly as stored. For example,
                                      // symbol " ABC " gives "MCX  ABC " followed by that text.
                                      strSyombolForChart = "MCX  " + strSymbol.Trim() + " " + stExpiryDate;
                                      m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                  }

                                    else if (nakey == 48)
                                  {

                                      // For CBOT only the FUTURE name maps to instrument type 2.
                                      // The expiry computed below is not passed to the CBOT key.
                                      if (strInstrumentType == "FUTURE")
                                      {
                                          nInstrumentType = 2;

                                      }
                                      if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                      {

                                          stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                          if (stExpiryDate != null && stExpiryDate != "")
                                          {
                                              DateTime Year2Kformat = new DateTime(1980, 1, 1);
                                              DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                              TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                              nExpiryDate = (int)ts.TotalSeconds;

                                          }
                                      }
                                      else
                                      {
                                          nExpiryDate = 0;
                                      }

                                        // The session column is read without checking that it
                                        // exists, so a CBOT row needs it. 1 maps to "RTH", 2 maps
                                        // to "ETH" and any other number maps to "COMP".
                                        nSessionIndicator = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                        if (nSessionIndicator == 1)
                                            sSession = "RTH";
                                        else if (nSessionIndicator == 2)
                                            sSession = "ETH";
                                        else
                                            sSession = "COMP";

                                         // The CBOT key is built from the segment, instrument
                                         // type, option code and the exchange-symbol bytes alone.
                                         if (-1 == CCBOTCommodityTouchlineDetail.CreateKey
                                                                        (nakey,
                                                                         nInstrumentType,
                                                                         nOptionType,
                                                                         Encoding.ASCII.GetBytes(stTradingType),
                                                                         ref stkey))

                                              return;

                                          m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                          // The text after the first colon is kept, or the whole
                                          // string when there is no colon, because IndexOf then
                                          // returns -1. Backslashes become spaces, so "X:AB\CD"
                                          // gives "AB CD" and the label "CBOT  SYM AB CD RTH".
                                          stTradingType = stTradingType.Substring(stTradingType.IndexOf(':') + 1);
                                          stTradingType = stTradingType.Replace("\\", " ");
                                          strSyombolForChart = "CBOT  " + strSymbol.Trim() + " " + stTradingType + " " + sSession;
                                          m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;

                                  }
                                    else if (nakey == 15)
                                  {
                                      if (strInstrumentType == "FUTCOM")
                                      {
                                          nInstrumentType = 1;

                                      }
                                      if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                      {

                                          stExpiryDate = m_objDataSet.Tables[0].Rows[lLoop1]["ExpiryDate"].ToString();
                                          if (stExpiryDate != null && stExpiryDate != "")
                                          {
                                              DateTime Year2Kformat = new DateTime(1980, 1, 1);
                                              DateTime dateToDisplay_ = System.Convert.ToDateTime(stExpiryDate);
                                              TimeSpan ts = dateToDisplay_.Subtract(Year2Kformat);
                                              nExpiryDate = (int)ts.TotalSeconds;

                                          }
                                      }
                                      else
                                      {
                                          nExpiryDate = 0;
                                      }
                                      // The NMCE key uses both identifiers, the symbol bytes, the
                                      // expiry from the 1980 base, the strike scaled by 100 and
                                      // the option placeholder.
                                      if (-1 == CNMCEFAOTouchlineDetail.CreateKey
                                                                    (nakey,
                                                                     nInstrumentType,
                                                                     nOptionType,
                                                                     nInstrumentIdentifier,
                                                                     nIdentifierOfUnderlying,
                                                                     Encoding.ASCII.GetBytes(strSymbol),
                                                                     nExpiryDate,
                                                                     nStrikePrice,
                                                                     Encoding.ASCII.GetBytes(stOptionType),
                                                                     Convert.ToByte(cEncryptionFlag),
                                                                     ref stkey))

                                          return;
                                      m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                      // The NMCE label follows the MCX pattern: prefix, trimmed
                                      // symbol and the raw expiry text.
                                      strSyombolForChart = "NMCE  " + strSymbol.Trim() + " " + stExpiryDate;
                                      m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                  }

                                    else if (nakey == 9)
                                  {
                                      // NCDEX always uses instrument type 1. Its nExpiryDate is
                                      // the 1980-based value computed in the common expiry step
                                      // above, because this branch does not recompute it.
                                      nInstrumentType = 1;
                                      if (-1 == CNCDEXFAOTouchlineDetail.CreateKey
                                                                  (nakey,
                                                                   nInstrumentType,
                                                                   nOptionType,
                                                                   Encoding.ASCII.GetBytes(strInstrumentType),
                                                                   nExpiryDate,
                                                                   nStrikePrice,
                                                                   Encoding.ASCII.GetBytes(stOptionType),
                                                                   Convert.ToByte(cEncryptionFlag),
                                                                   Encoding.ASCII.GetBytes(strSymbol),
                                                                   ref stkey))

                                          return;

                                      m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                      strSyombolForChart = "NCDEX " + strSymbol.Trim() + " " + stExpiryDate;
                                      m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                  }

                                    else if (nakey == 69)
                                  {
                                      nInstrumentType = 1;
                                      // The BSECOM key combines the scrip code read in the Segment
                                      // step with the instrument name, symbol, expiry, strike and
                                      // option placeholder.
                                      if (-1 == CBSECOMMarketPictureDetail.CreateKey
                                                          (nakey,
                                                           nInstrumentType,
                                                           nOptionType,
                                                           nScripCode,
                                                           Encoding.ASCII.GetBytes(strInstrumentType),
                                                           Encoding.ASCII.GetBytes(strSymbol),
                                                           nExpiryDate,
                                                           nStrikePrice,
                                                           Encoding.ASCII.GetBytes(stOptionType),
                                                           ref stkey))

                                          return;
                                      m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                      // Like the NCDEX label, this one appends the stored expiry
                                      // text to the prefix and trimmed symbol.
                                      strSyombolForChart = "BSECOM " + strSymbol.Trim() + " " + stExpiryDate;
                                      m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                  }
                                    else if (nakey == 5)
                                  {
                                      // COMEX rows are keyed only when the instrument name is FAO.
                                      // Other COMEX rows get no Key, and their SeriesForChart
                                      // keeps the series copy.
                                      if (strInstrumentType == "FAO")
                                      {
                                          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                          {

                                              // When the session column is missing,
                                              // nSessionIndicator1 keeps the value from an earlier
                                              // COMEX or NYMEX row, which then decides whether a
                                              // key is built.
                                              nSessionIndicator1 = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SESSIONINDICATOR]);


                                          }
                                          nInstrumentType = 1;
                                          if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                          {
                                              // For COMEX the Symbol cell, not the exchange
                                              // symbol, becomes the trading-type bytes passed to
                                              // CreateKey.
                                              stTradingType = m_objDataSet.Tables[0].Rows[lLoop1]["Symbol"].ToString();

                                          }
                                          // A key is built only for session 1 or 2. Otherwise
                                          // the row gets no key and no label below.
                                          if ((nSessionIndicator1 == 2) || (nSessionIndicator1 == 1))
                                          {
                                              if (-1 == CCOMEXFAOTouchlineDetail.CreateKey(nakey,
                                                                          nInstrumentType,
                                                                          nOptionType,
                                                                           Encoding.ASCII.GetBytes(stTradingType),
                                                                          ref stkey))

                                                  return;
                                          }
                                      }

                                      // The same test is repeated so that Key and the label are
                                      // written only in the case where a key was just built.
                                      // Otherwise stkey could still hold an earlier row's key.
                                      if (strInstrumentType == "FAO" && ((nSessionIndicator1 == 2) || (nSessionIndicator1 == 1)))
                                      {
                                      m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                      // The key must have at least four '|'-separated fields, or
                                      // indexing field 3 throws and the outer catch ends the pass.
                                      // This label is built the same way as in the NYMEX branch
                                      // below.
                                      String[] stkeydetail = stkey.Split('|');
                                      stSegment = stkeydetail[3].ToString();

                                      stSegment = stSegment.Substring(stSegment.LastIndexOf(':') + 1).Replace("\\", " ");
                                      // The session part of the label is the current text of the
                                      // trading-type combo box, so it reflects what is selected
                                      // when this method runs, not a value from the row.
                                      stSession = m_TPcomboBoxTradingTypePanelTrading.Text;
                                      strSyombolForChart = "NYMEX " + strSymbol.Trim() + " " + stSegment.Trim() + " " + stSession.Trim();
                                      m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                      }
                                  }

                                    else if (nakey == 8)
                                  {
                                      // NYMEX follows the COMEX flow: only FAO rows with session 1
                                      // or 2 get a key, built from the Symbol cell.
                                      if (strInstrumentType == "FAO")
                                      {
                                          if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                          {

                                              nSessionIndicator1 = Convert.ToInt32(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SESSIONINDICATOR]);


                                          }
                                          nInstrumentType = 1;
                                          if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                          {
                                              stTradingType = m_objDataSet.Tables[0].Rows[lLoop1]["Symbol"].ToString();

                                          }
                                          if ((nSessionIndicator1 == 2) || (nSessionIndicator1 == 1))
                                          {
                                              if (-1 == CNYMEXFAOTouchlineDetail.CreateKey
                                                                          (nakey,
                                                                           nInstrumentType,
                                                                           nOptionType,
                                                                            Encoding.ASCII.GetBytes(stTradingType),
                                                                           ref stkey))

                                                  return;
                                          }
                                      }
                                        if (strInstrumentType == "FAO" && ((nSessionIndicator1 == 2) || (nSessionIndicator1 == 1)))
                                        {
                                        m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                        // The segment text is field 3 of the key, after its last
                                        // colon, with backslashes turned into spaces. For example,
                                        // a key "a|b|c|P:Q\R" gives "Q R", and the label "NYMEX
                                        // SYM Q R " followed by the combo text.
                                        String[] stkeydetail2 = stkey.Split('|');
                                        stSegment = stkeydetail2[3].ToString();
                                        stSegment = stSegment.Substring(stSegment.LastIndexOf(':') + 1).Replace("\\", " ");
                                        stSession1 = m_TPcomboBoxTradingTypePanelTrading.Text;
                                        strSyombolForChart = "NYMEX " + strSymbol.Trim() + " " + stSegment.Trim() + " " + stSession1.Trim();
                                        m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                        }
                                    }
                                    else if (nakey == 7)
                                    {
                                        // For LME the label text comes from the exchange-symbol
                                        // description column. It stays empty when that column is
                                        // missing, which gives the label "LME " alone.
                                        string stSymbol1 = "";
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                        {
                                            Convert.ToString(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SSCRIP_NAME]);
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                                        {
                                            stSymbol1 = Convert.ToString(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION]);
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                                        {
                                            Convert.ToString(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_SINSTRUMENT]);
                                        }
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                                        {
                                            Convert.ToString(m_objDataSet.Tables[0].Rows[lLoop1][TERMINAL_COLUMN_STRADINGTYPE]);
                                        }



                                        // The instrument type picks the metal, plastic or steel
                                        // key builder for 1, 2 or 3. Any other value builds no
                                        // key, so the row keeps its series copy in SeriesForChart.
                                        switch (nInstrumentType)
                                        {
                                            #region incase of metals

                                            case 1:

                                                // Each LME builder gets the exchange-symbol bytes
                                                // read for this row earlier in the pass.
                                                if (-1 == CLMEMetalTouchlineDetail.CreateKey(nakey,
                                                                                       nInstrumentType,
                                                                                       nOptionType,
                                                                                       Encoding.ASCII.GetBytes(stTradingType),
                                                                                       ref stkey))

                                                    return;
                                                m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;

                                                strSyombolForChart = "LME " + stSymbol1;
                                                m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;



                                                break;

                                            #endregion
                                            #region incase of plastic
                                            case 2:

                                                // The plastic case builds its key and "LME " label
                                                // in the same way as the metal case.
                                                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(nakey,
                                                                                      nInstrumentType,
                                                                                      nOptionType,
                                                                                      Encoding.ASCII.GetBytes(stTradingType),
                                                                                      ref stkey))

                                                    return;
                                                m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                                strSyombolForChart = "LME " + stSymbol1;
                                                m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                                break;
                                            #endregion
                                            #region incase of steel
                                            case 3:
                                                // The steel case does the same for instrument type
                                                // 3.
                                                if (-1 == CLMESteelTouchlineDetail.CreateKey(nakey,
                                                                                        nInstrumentType,
                                                                                        nOptionType,
                                                                                        Encoding.ASCII.GetBytes(stTradingType),
                                                                                        ref stkey))

                                                    return;
                                                m_objDataSet.Tables[0].Rows[lLoop1]["Key"] = stkey;
                                                strSyombolForChart = "LME " + stSymbol1;
                                                m_objDataSet.Tables[0].Rows[lLoop1]["SeriesForChart"] = strSyombolForChart;
                                                break;
                                                #endregion
                                        }
                                    }


                            }
                            // The sweep runs after this row's key and label are built, so the key
                            // builders still saw the original zero and placeholder values. Every
                            // column is visited, including Key and the two chart columns.
                            for (lLoop = 0; lLoop < m_objDataSet.Tables[0].Columns.Count; lLoop++)
                            {
                                try
                                {
                                    // A cell whose text is exactly "XX" is cleared to DBNull.
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[lLoop1][lLoop]) == "XX")
                                    {
                                        m_objDataSet.Tables[0].Rows[lLoop1][lLoop] = System.DBNull.Value;
                                    }
                                    // A cell that converts to decimal zero, such as 0 or "0.00",
                                    // is cleared too. Text that is not a number throws and is
                                    // skipped by the empty catch, and so does a cell just set to
                                    // DBNull, so "ABC" stays as it is.
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[lLoop1][lLoop]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[lLoop1][lLoop] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {

                                }

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the pass ends it here. Rows handled before the failure keep
                    // the keys and labels they got, and the message is logged under this form's
                    // name.
                    CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, Convert.ToInt16(CErrorType.In_Valid_Data));

                }
                }
        }
        #region EVENTS_PANEL_LABEL
        /// <summary>
        /// Handles the CheckedChanged event of the m_ToolStripMenuItemLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The menu item's checked state decides both the panel's visibility and
            // m_bIsLabelVisible, so the two always agree after this runs.
            if (m_ToolStripMenuItemLabel.Checked)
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
        /// Handles the TextChanged event of the m_TxtBoxLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied to m_strLabel at once, so that field always holds the current
            // heading text, including the placeholder.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Handles the MouseDown event of the m_TxtBoxLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {

            // When the box still shows the placeholder heading, clicking selects all of it so that
            // typing replaces it. Unlike the KeyDown test, this check trims the text first.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            // Menu colors mark the box as being edited. The LostFocus handler puts back the colors
            // from the visual settings.
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText; 
        }

        /// <summary>
        /// Handles the KeyDown event of the m_TxtBoxLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter ends editing by moving focus to the body panel, which makes the box lose focus
            // and get its display colors back.
            if (e.KeyData == Keys.Enter)
                m_PanelBody.Focus();
            else
            {
                // Any other key clears an exact, untrimmed placeholder. KeyDown fires before the
                // character is inserted, so the typed character becomes the start of the new
                // heading.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
           
        }

        /// <summary>
        /// Handles the LostFocus event of the m_TxtBoxLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colors from m_objVisualSettingWorkSpace. If reading those
                // settings throws, the error is logged and the editing colors stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, Convert.ToInt16(CErrorType.In_Valid_Data));

            }
        }
        #endregion
    }
}
