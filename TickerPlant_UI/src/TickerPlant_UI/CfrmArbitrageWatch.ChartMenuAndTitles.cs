/*
 * Builds and raises a custom arbitrage chart request from the watch's context menu, and forwards
 * the visual-settings menu click to its subscriber. The chart handler reads two things: the
 * selected row's key, and the header of the column last clicked. GetColumnName normalises that
 * header into one or two legs joined by '-' or '+'. Each leg is then resolved into a segment,
 * instrument type, symbol and expiry, according to the watch type and the selected configuration.
 * For each leg, GetCustomChartTitleHashtable scans m_objMarketDifferentPictureHash for a matching
 * pipe-separated product key, builds a title cleaned by RemoveSplChar and records title to key.
 * The titles, the combined chart type and the source title are then passed to
 * m_eventCallArbitrageCustomChart.
 */
#region NameSpaces
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_TPContributors;

using FennoRel;
using TickerPlant_Common;
#endregion


namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : Form, IGeneralUIWindow
    {
        //******************************************************************************
        //                                                     METHODS REGION STARTS HERE
        //******************************************************************************
        #region Private Methods
        #region Events

        private void m_ToolStripMenuItemChart_Click(System.Object sender, System.EventArgs e)
        {
            // Every step below runs inside this one try. A missing hash entry, a short '|' split,
            // a failed number or date conversion, or a duplicate title all end the handler at the
            // catch, which logs the exception and opens no chart.
            try
            {
                // These start at zero or empty and are not reset per leg. A leg that matches none
                // of the branches below therefore reuses the segment, type, symbol and expiry left
                // by the previous leg, or these initial values on the first leg.
                int nDestinationSegmentID = 0;
                int nSourceInstrumentType = 0;
                int nSourceInstrumentIdentifier = 0, nDestinationInstrumentIdentifier = 0;
                int nSourceFTCode = 0;
                int nDestinationExpiryDate = 0;
                int j = 0;
                string strDestinationSymbol = "", strSourceSymbol = "", strSourceScrip_Code = "";
                string strDestinationSymbolTitle = "", strSourceSymbolTitle ="";

                string strSymbol="", strKey="";
                string[] strSymbolArray ;

                // Holds the first leg's title, then the operator and the second leg's title when
                // there is an operator. It is handed to the chart event as the chart type.
                string f_strChartType="";
                string strOperator ="";

                // The first table maps each upper-cased leg title to its market-picture product
                // key. The second maps the same title, not upper-cased, to the leg's instrument
                // type. Both are filled with Hashtable.Add, so a repeated title throws
                // ArgumentException and ends the handler.
                Hashtable objTempCustomChartHashtable = new Hashtable();
                Hashtable objTempChartCatewiseScriptCount = new Hashtable();

                // strKey stays empty unless the chart event has a subscriber and exactly one row
                // is selected. The empty check below then returns early, which is also what
                // guarantees a subscriber exists when the event is raised at the end.
                if (m_eventCallArbitrageCustomChart != null)
                {
                    if (m_ListViewControl.SelectedIndices.Count == 1)
                    {
                        // The row's Name is the arbitrage key. For cash-future it is the FT code
                        // alone; the other watch types split it as "FTcode|second field".
                        strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    }
                }

                if (strKey.Equals("") || strKey.Equals(null))
                {
                    return;
                }

                //Get the Column Name to find out the source symbol 
                strSymbol = GetColumnName(this.m_ListViewControl.m_objPointOfClick, ref strOperator);

                // An empty name comes back when the clicked header is one of the excluded columns
                // (time, %, volume, OI, description), so no chart is built for it.
                if (strSymbol.Equals("") || strSymbol.Equals(null))
                {
                    return;
                }
                
                // With no operator, Split(null) splits on whitespace. GetColumnName has already
                // turned spaces into '|', so this normally yields a single leg.
                if (strOperator.Equals("") || strOperator.Equals(null))
                {
                    strSymbolArray = strSymbol.Split(null);
                }
                else
                {
                    // With an operator, the header splits around its first character. For example,
                    // "BSE|X-NSE|Y" becomes ["BSE|X", "NSE|Y"], and the words inside each leg are
                    // then read by position after '|'.
                    strSymbolArray = strSymbol.Split(strOperator.ToCharArray()[0]);
                }

                int nLength = strSymbolArray.Length;
                // The watch type decides how the key is parsed and which exchange names are looked
                // for in each leg. Any other type leaves both hashtables empty, yet the event
                // below is still raised.
                switch (((byte)m_nArbitrageWatchType))
                {

                    #region ARBITRAGE_WATCH_CASH_FUTURE

                    // The whole key is the FT code. It is parsed as an integer, so a non-numeric
                    // key throws FormatException.
                    case (byte)( CAppGlobals.enumArbitrageWatchType.ARBITRAGE_WATCH_CASH_FUTURE):
                        strSourceSymbolTitle = strKey;
                        nSourceFTCode = Convert.ToInt32(strSourceSymbolTitle);
                        // Walks every leg in turn: j is the leg index and nLength counts the legs
                        // still to process.
                        while (nLength > 0)
                        {
                            // Tests run in the order BSE, NSE, 1M, 2M, so a leg containing an
                            // exchange name is handled as the cash leg before any month test. The
                            // 1M and 2M futures legs apply only when the configuration name
                            // contains "NSE FAO".
                            if (strSymbolArray[j].Contains("BSE"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameBSE.BSE;
                                // The word after the first '|' becomes the last word of the title.
                                // A leg without a '|' throws IndexOutOfRangeException.
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];

                            }
                            else if (strSymbolArray[j].Contains("NSE"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNSE.NSE;
                                // NSE cash legs carry the EQ instrument type, which steers
                                // GetCustomChartTitleHashtable into its EQ branch.
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeNSEEQ.EQ;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];

                            }
                            else if (strSymbolArray[j].Contains("1M")  && this.m_strSelectedConfiguration.Contains("NSE FAO"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNSE.NSE;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAONSE.FUTSTK;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                // Here the 1M hash is keyed by the FT code alone. Its value is
                                // '|'-separated, and field 4 is the expiry in seconds that the
                                // FUTSTK title lookup compares with field 4 of the product keys. A
                                // missing entry gives null, and ToString on it throws.
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd1MHash[nSourceFTCode].ToString().Split('|')[4]);
                            }
                            else if (strSymbolArray[j].Contains("2M") && this.m_strSelectedConfiguration.Contains("NSE FAO"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNSE.NSE;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAONSE.FUTSTK;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                // Same as the 1M leg, but reading the next-month hash.
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd2MHash[nSourceFTCode].ToString().Split('|')[4]);
                            }

                            // Resolves this leg to a product key and a title. The title comes back
                            // through the ref parameter and is used just below.
                            GetCustomChartTitleHashtable(nSourceFTCode, nDestinationSegmentID, nSourceInstrumentType, strSourceSymbol,
                                                         nDestinationInstrumentIdentifier, nDestinationExpiryDate, strDestinationSymbol, ref objTempCustomChartHashtable, ref strDestinationSymbolTitle);

                            // The instrument type recorded is whatever is current for this leg.
                            // For a BSE leg this is the value left by the previous leg, or 0 on
                            // the first.
                            objTempChartCatewiseScriptCount.Add(strDestinationSymbolTitle, nSourceInstrumentType);

                            // Only the first two legs shape the chart type; any later legs still
                            // enter both hashtables.
                            if (j == 0)
                            {
                                f_strChartType = strDestinationSymbolTitle.ToUpper();
                            }
                            if (j == 1)
                            {
                                // For example, titles "BSE ABC" and "NSE XYZ" with operator "-"
                                // give the chart type "BSE ABC-NSE XYZ".
                                if (!strOperator.Equals(null) && !strOperator.Equals(""))
                                     f_strChartType = f_strChartType + strOperator + strDestinationSymbolTitle.ToUpper();
                            }

                            nLength--;
                            j++;
                        }

                       
                        break;

                    #endregion ARBITRAGE_WATCH_CASH_FUTURE
                    #region ARBITRAGE_WATCH_FUTURE_FUTURE

                    // The key is "FTcode|x". Under an NCDEX configuration x is the source symbol;
                    // otherwise it is a numeric instrument identifier that has to be turned back
                    // into a symbol.
                    case (byte)CAppGlobals.enumArbitrageWatchType.ARBITRAGE_WATCH_FUTURE_FUTURE:

                        strSourceSymbolTitle = strKey.Split('|')[0];
                        nSourceFTCode = Convert.ToInt32(strSourceSymbolTitle);
                        if (this.m_strSelectedConfiguration.Contains("NCDEX"))
                        {
                            strSourceSymbol = strKey.Split('|')[1].ToString();
                        }
                        else
                        {
                            nSourceInstrumentIdentifier = Convert.ToInt32(strKey.Split('|')[1]);
                           
                            // The underlying hash maps symbol to identifier, so the symbol is
                            // found by a linear reverse search that compares values as strings.
                            // The first match wins, and no match leaves strSourceSymbol empty.
                            foreach (DictionaryEntry objEnumerator in this.m_objSymbolAndIdentifierUnderlying)
                            {
                                if (objEnumerator.Value.ToString().Equals(nSourceInstrumentIdentifier.ToString()))
                                {
                                    strSourceSymbol = objEnumerator.Key.ToString();
                                    break;
                                }
                            }
                        }


                        while (nLength > 0)
                        {
                            // Legs that name MCX or NCDEX explicitly are tested before the
                            // configuration-only fallbacks, so such a leg is never routed by the
                            // configuration. Explicit legs take the symbol from field 2, the
                            // fallbacks from field 1.
                            if (strSymbolArray[j].Contains("MCX") && strSymbolArray[j].Contains("1M"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameMCX.MCX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAOMCX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[2];
                                // The identifier is looked up again from the symbol, because the
                                // MCX month hashes are keyed "FTcode|identifier". A symbol missing
                                // from the underlying hash gives null, which Convert.ToInt32 turns
                                // into 0.
                                nSourceInstrumentIdentifier = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[strSourceSymbol]);
                                // '|' is made into a string so that + concatenates text; int +
                                // char would add the character code as a number. For example, FT
                                // code 12 and identifier 34 build the key "12|34".
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd1MHash[nSourceFTCode + '|'.ToString() + nSourceInstrumentIdentifier].ToString().Split('|')[4]);
                            }
                            else if (strSymbolArray[j].Contains("MCX") && strSymbolArray[j].Contains("2M"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameMCX.MCX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAOMCX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[2];
                                nSourceInstrumentIdentifier = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[strSourceSymbol]);
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd2MHash[nSourceFTCode + '|'.ToString() + nSourceInstrumentIdentifier].ToString().Split('|')[4]);
                            }

                            else if (strSymbolArray[j].Contains("NCDEX") && strSymbolArray[j].Contains("1M"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNCDEX.NCDEX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAONCDEX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[2];
                                // NCDEX legs use the row key itself, "FTcode|symbol", as the
                                // month-hash key.
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd1MHash[strKey].ToString().Split('|')[4]);
                            }
                            else if (strSymbolArray[j].Contains("NCDEX") && strSymbolArray[j].Contains("2M"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNCDEX.NCDEX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAONCDEX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[2];
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd2MHash[strKey].ToString().Split('|')[4]);
                            }
                            else if (strSymbolArray[j].Contains("1M") && this.m_strSelectedConfiguration.Contains("MCX FAO"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameMCX.MCX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAOMCX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd1MHash[strKey].ToString().Split('|')[4]);
                                
                            }
                            else if (strSymbolArray[j].Contains("2M") && this.m_strSelectedConfiguration.Contains("MCX FAO"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameMCX.MCX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAOMCX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd2MHash[strKey].ToString().Split('|')[4]);
                               
                            }
                            else if (strSymbolArray[j].Contains("1M") && this.m_strSelectedConfiguration.Contains("NCDEX"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNCDEX.NCDEX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAONCDEX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd1MHash[strKey].ToString().Split('|')[4]);
                            }
                            else if (strSymbolArray[j].Contains("2M") && this.m_strSelectedConfiguration.Contains("NCDEX"))
                            {
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNCDEX.NCDEX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAONCDEX.FUTCOM;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                nDestinationExpiryDate = Convert.ToInt32(m_objFTCodeAnd2MHash[strKey].ToString().Split('|')[4]);
                            }

                            // This watch type passes the source instrument identifier. The MCX and
                            // NCDEX branches of the title builder match on FT code, segment,
                            // symbol and expiry, and do not read it.
                            GetCustomChartTitleHashtable(nSourceFTCode, nDestinationSegmentID, nSourceInstrumentType, strSourceSymbol,
                                                        nSourceInstrumentIdentifier, nDestinationExpiryDate, strDestinationSymbol, ref objTempCustomChartHashtable, ref strDestinationSymbolTitle);

                            objTempChartCatewiseScriptCount.Add(strDestinationSymbolTitle, nSourceInstrumentType);

                            if (j == 0)
                            {
                                f_strChartType = strDestinationSymbolTitle.ToUpper();
                            }
                            if (j == 1)
                            {
                                if (!strOperator.Equals(null) && !strOperator.Equals(""))
                                    f_strChartType = f_strChartType + strOperator + strDestinationSymbolTitle.ToUpper();
                            }

                            nLength--;
                            j++;
                        }
                        break;

                    #endregion ARBITRAGE_WATCH_FUTURE_FUTURE  Both source and destination
                    #region ARBITRAGE_WATCH_FOREX_FUTURE

                    // Field 0 of the key is the FT code. Field 1 is the source symbol, which is
                    // read afresh inside each leg branch because the currency branches shorten it.
                    case (byte)CAppGlobals.enumArbitrageWatchType.ARBITRAGE_WATCH_FOREX_FUTURE:
                        strSourceSymbolTitle = strKey.Split('|')[0];
                        nSourceFTCode = Convert.ToInt32(strSourceSymbolTitle);

                        while (nLength > 0)
                        {
                            // A forward leg keeps the full symbol and leaves the expiry as it was.
                            // The FOREX title branch matches on FT code, segment and instrument
                            // type only and puts no expiry in the title.
                            if (strSymbolArray[j].Contains("FWD"))
                            {
                                strSourceSymbol = strKey.Split('|')[1].ToString();
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeFeedVendorForex.FORWARD;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFOREXTIS.FWD;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                            }
                            else if (strSymbolArray[j].Contains("MCXSX"))
                            {
                                strSourceSymbol = strKey.Split('|')[1].ToString();
                                // Composite USDINR symbols get their expiry from
                                // FindMCXSEExpiryFromSymbol through the ref argument. Any other
                                // symbol carries a date as its second space-separated word.
                                if (strSourceSymbol.Contains("USDINRCOMP"))
                                {
                                    FindMCXSEExpiryFromSymbol(strSourceSymbol, ref nDestinationExpiryDate);
                                    strSourceSymbol = strSourceSymbol.Substring(0, 6);
                                }
                                else
                                {
                                    // Spaces become '|' so that field 1 is the date text.
                                    // Convert.ToDateTime parses it with the current culture, and
                                    // text it cannot parse throws FormatException.
                                    strSourceScrip_Code = strSourceSymbol.Replace(" ", "|").Split('|')[1];
                                    DateTime Time = Convert.ToDateTime(strSourceScrip_Code);
                                    DateTime DateTime = new DateTime(1970, 1, 1);
                                    // Counts whole seconds from the 1970 base, the same base the
                                    // MCXSX title branch uses to turn the value back into a date.
                                    // One day after the base gives 86400. Convert.ToInt32 rounds
                                    // the double and throws OverflowException past Int32.MaxValue,
                                    // about 68 years after the base.
                                    nDestinationExpiryDate = Convert.ToInt32(Time.Subtract(DateTime).TotalSeconds);
                                    // Only the first six characters are kept as the underlying
                                    // symbol. A shorter symbol throws ArgumentOutOfRangeException.
                                    strSourceSymbol = strSourceSymbol.Substring(0, 6);
                                }
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameMCXSX.MCXSX;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAOMCXSX.FUTCUR;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                // The identifier comes from the underlying hash keyed by the
                                // six-character symbol, and must equal field 3 of the MCXSX
                                // product key. A missing symbol converts null to 0.
                                nDestinationInstrumentIdentifier = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[strSourceSymbol]);
                            }
                            else if (strSymbolArray[j].Contains("NSECUR"))
                            {
                                strSourceSymbol = strKey.Split('|')[1].ToString();
                                if (strSourceSymbol.Contains("USDINRCOMP"))
                                {
                                    // NSECUR mirrors the MCXSX leg, but its dates count from the
                                    // 1980 base to match the NSECUR title branch. The two bases
                                    // differ by 3652 days, or 315,532,800 seconds, so mixing them
                                    // would make no expiry match.
                                    FindNCXExpiryFromSymbol(strSourceSymbol, ref nDestinationExpiryDate);
                                    strSourceSymbol = strSourceSymbol.Substring(0, 6);
                                }
                                else
                                {
                                    strSourceScrip_Code = strSourceSymbol.Replace(" ", "|").Split('|')[1];
                                    DateTime Time = Convert.ToDateTime(strSourceScrip_Code);
                                    DateTime DateTime = new DateTime(1980, 1, 1);
                                    nDestinationExpiryDate = Convert.ToInt32(Time.Subtract(DateTime).TotalSeconds);
                                    strSourceSymbol = strSourceSymbol.Substring(0, 6);
                                }
                                nDestinationSegmentID = (int)CAppGlobals.enumExchangeNameNSECUR.NSECUR;
                                nSourceInstrumentType = (int)CAppGlobals.enumInstrumentTypeFAONSECUR.FUTCUR;
                                strDestinationSymbol = strSymbolArray[j].Split('|')[1];
                                nDestinationInstrumentIdentifier = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[strSourceSymbol]);
                            }

                            GetCustomChartTitleHashtable(nSourceFTCode, nDestinationSegmentID, nSourceInstrumentType, strSourceSymbol,
                                                        nDestinationInstrumentIdentifier, nDestinationExpiryDate, strDestinationSymbol, ref objTempCustomChartHashtable, ref strDestinationSymbolTitle);

                            objTempChartCatewiseScriptCount.Add(strDestinationSymbolTitle, nSourceInstrumentType);

                            if (j == 0)
                            {
                                f_strChartType = strDestinationSymbolTitle.ToUpper();
                            }
                            if (j == 1)
                            {
                                if (!strOperator.Equals(null) && !strOperator.Equals(""))
                                    f_strChartType = f_strChartType + strOperator + strDestinationSymbolTitle.ToUpper();
                            }

                            nLength--;
                            j++;
                        }
                        break;
                    #endregion ARBITRAGE_WATCH_FOREX_FUTURE  Forex-Fut Combination

                    default:
                        // Unrecognised watch types fall through with empty tables and an empty
                        // source title.
                        break;
                }

                //Open the arbitrage custom chart
                if (IsLinkArbitrageWatch && this.m_IsListViewDblClick)
                {
                    // Only a linked watch that was opened by a double-click passes itself as the
                    // last argument; every other case passes null.
                    this.m_eventCallArbitrageCustomChart(objTempCustomChartHashtable, strSourceSymbolTitle, f_strChartType, nSourceInstrumentType, this.m_objKeyAndContractType, objTempChartCatewiseScriptCount, this);
                }
                else
                {
                    m_eventCallArbitrageCustomChart(objTempCustomChartHashtable, strSourceSymbolTitle, f_strChartType, nSourceInstrumentType,this.m_objKeyAndContractType, objTempChartCatewiseScriptCount, null);
                }

                
            }

            catch (Exception ex)
            {
                // Only the exception message is logged, tagged with this method's name; nothing is
                // shown to the user.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_ToolStripMenuItemChart_Click()", ex.Message, 1);
            }
        }
        

        /// <summary>
        /// Builds one leg's title and finds its product key. Keys in
        /// m_objMarketDifferentPictureHash are '|'-separated: field 0 is the segment, 1 the
        /// instrument type, 2 the FT code, and the later fields depend on the segment. The title is
        /// added to f_objCustomChartHashtable upper-cased, mapped to the key, and also returned
        /// through f_strChartTitle as built.
        /// </summary>
        private void GetCustomChartTitleHashtable(int f_nFTCode, int f_nSegmentID, int f_nInstrumentType, string f_strSymbol,
                                                  int f_nInstrumentIdentifier, int f_nExpiryDate, string f_strTypeOfColumnData,
                                                  ref Hashtable f_objCustomChartHashtable, ref string f_strChartTitle)
        {

            string strProductKey = "", strExpiryDate = "", strName = "", strScripCode = "", strGroupName = "";
            string strSymbol = "", strDataType = "";

            // The segment is cast to byte before comparison. A segment matching no case adds
            // nothing and leaves f_strChartTitle as the caller passed it.
            switch ((byte)f_nSegmentID)
            {

                #region BSE

                case (byte)CAppGlobals.enumExchangeNameBSE.BSE:
                    // Each branch follows the same pattern: enumerate, break on the first key that
                    // matches, then read Value from the enumerator. If nothing matches, MoveNext
                    // has returned false and reading Value throws InvalidOperationException. When
                    // several keys match, the one taken depends on Hashtable enumeration order.
                    IDictionaryEnumerator objBSEEQ = this.m_objMarketDifferentPictureHash.GetEnumerator();

                    while (objBSEEQ.MoveNext())
                    {
                        strProductKey = objBSEEQ.Key.ToString();
                        // BSE matches on only two fields: the FT code in field 2 and the segment
                        // in field 0.
                        if (strProductKey.Split('|')[2].ToString().Equals(f_nFTCode.ToString()))
                        {
                            if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                            {
                                strProductKey = objBSEEQ.Key.ToString();
                                break;
                            }
                        }

                    }
                    TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo eBSEEQ = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)objBSEEQ.Value;
                    // The scrip id and group name are fixed-width ASCII byte fields. They are
                    // decoded and stripped of NULs and blanks so no padding reaches the title.
                    strName = System.Text.Encoding.ASCII.GetString(eBSEEQ.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId).Trim('\0').Trim();
                    strScripCode = eBSEEQ.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode.ToString().Trim('\0').Trim();
                    strGroupName = System.Text.Encoding.ASCII.GetString(eBSEEQ.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName).Trim('\0').Trim();

                    // Produces "BSE name code group column", for example "BSE ABC 123 G VAL"
                    // before cleaning.
                    f_strChartTitle = "BSE" + ' ' + strName + ' ' + strScripCode + ' ' + strGroupName + ' ' + f_strTypeOfColumnData;
                    f_strChartTitle = RemoveSplChar(f_strChartTitle);
                    // Only the hashtable key is upper-cased; the returned title keeps its case,
                    // and the caller upper-cases it for the chart type.
                    f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);
                    break;

               #endregion

                #region MCXSX

                case (byte)CAppGlobals.enumExchangeNameMCXSX.MCXSX:
                    // MCXSX expiries count seconds from 1970. "ddMMMyyyy" gives a two-digit day, a
                    // month abbreviation from the current culture and a four-digit year with no
                    // separators, upper-cased here.
                    DateTime objDateTimeMCXSX = new DateTime(1970, 1, 1);
                    System.DateTime iMCXSX = objDateTimeMCXSX.AddSeconds(f_nExpiryDate);
                    strExpiryDate = iMCXSX.ToString("ddMMMyyyy").ToUpper();
                    IDictionaryEnumerator objMCXSX= this.m_objMarketDifferentPictureHash.GetEnumerator();
              
                    while (objMCXSX.MoveNext())
                    {
                        strProductKey = objMCXSX.Key.ToString();
                        // MCXSX needs five fields to match: FT code (2), segment (0), instrument
                        // type (1), identifier (3) and expiry (5).
                        if (strProductKey.Split('|')[2].ToString().Equals(f_nFTCode.ToString()))
                        {
                            if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                            {
                                if (strProductKey.Split('|')[1].ToString().Equals(f_nInstrumentType.ToString()))
                                {
                                    if (strProductKey.Split('|')[3].ToString().Equals(f_nInstrumentIdentifier.ToString()))
                                    {
                                        if (strProductKey.Split('|')[5].ToString().Equals(f_nExpiryDate.ToString()))
                                        {
                                            strProductKey = objMCXSX.Key.ToString();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The cast throws InvalidCastException if the matched value is not an MCXSX
                    // touchline. Nothing read from the touchline enters the title.
                    TickerPlant_MCX_SE.CTickerPlantMCXSETouchline ePreciousMetal = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)objMCXSX.Value;

                    f_strChartTitle = "MCXSX" + ' ' + f_strSymbol + ' ' + strExpiryDate + ' ' + f_strTypeOfColumnData;
                    f_strChartTitle = RemoveSplChar(f_strChartTitle);
                    f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);
                    break;

                #endregion MCXSX

                #region NSECUR

                case (byte)CAppGlobals.enumExchangeNameNSECUR.NSECUR:
                    // NSECUR expiries count from 1980, the base the forex-future leg used when it
                    // built f_nExpiryDate.
                    DateTime objDateTimeNSECUR = new DateTime(1980, 1, 1);
                    System.DateTime iNSECUR = objDateTimeNSECUR.AddSeconds(f_nExpiryDate);
                    strExpiryDate = iNSECUR.ToString("ddMMMyyyy").ToUpper();

                    IDictionaryEnumerator objNSECUR = this.m_objMarketDifferentPictureHash.GetEnumerator();


                    while (objNSECUR.MoveNext())
                    {
                        strProductKey = objNSECUR.Key.ToString();
                        if (strProductKey.Split('|')[2].ToString().Equals(f_nFTCode.ToString()))
                        {
                            if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                            {
                                if (strProductKey.Split('|')[1].ToString().Equals(f_nInstrumentType.ToString()))
                                {
                                    // Field 3 must be the literal "FUTCUR", and the expiry is
                                    // compared against field 4.
                                    if (strProductKey.Split('|')[3].ToString().Equals("FUTCUR"))
                                    {
                                        if (strProductKey.Split('|')[4].ToString().Equals(f_nExpiryDate.ToString()))
                                        {
                                            strProductKey = objNSECUR.Key.ToString();
                                            break;
                                        }
                                    }

                                }
                            }
                        }

                    }
                    // The cast confirms the matched value is an NCX FAO touchline; the title uses
                    // only the caller's symbol and the expiry.
                    TickerPlant_NCX.CTickerPlantNCXFAOTouchline eNCX = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)objNSECUR.Value;

                    f_strChartTitle = "NSECUR" + ' ' + f_strSymbol + ' ' + strExpiryDate + ' ' + f_strTypeOfColumnData;
                    f_strChartTitle = RemoveSplChar(f_strChartTitle);
                    f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);
                    break;

                    #endregion NSECUR

                #region NSE

                case (byte)CAppGlobals.enumExchangeNameNSE.NSE:
                    IDictionaryEnumerator objNSE;

                    // The title format depends on the instrument type. Any type other than EQ or
                    // FUTSTK returns at once, adding nothing and leaving the title as received.
                    switch ((byte)f_nInstrumentType)
                    {
                        #region EQ

                        default:
                            return;

                        case (byte)CAppGlobals.enumInstrumentTypeNSEEQ.EQ:
                            objNSE = this.m_objMarketDifferentPictureHash.GetEnumerator();

                            while (objNSE.MoveNext())
                            {
                                strProductKey = objNSE.Key.ToString();
                                // EQ keys are pre-filtered by the substring "EQ" anywhere in the
                                // key. Field 2 is compared with the selected row's Name rather
                                // than f_nFTCode, so this branch requires a row to still be
                                // selected.
                                if (strProductKey.Contains("EQ"))
                                {
                                    if (strProductKey.Split('|')[2].ToString().Equals(this.m_ListViewControl.Items[this.m_ListViewControl.SelectedIndices[0]].Name.ToString()))
                                    {

                                        if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                                        {
                                            if (strProductKey.Split('|')[1].ToString().Equals(f_nInstrumentType.ToString()))
                                            {
                                                strProductKey = objNSE.Key.ToString();
                                                break;
                                            }
                                        }
                                    }
                                }

                            }
                            TickerPlant_NSE.CTickerPlantNSEEQTouchline e = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)objNSE.Value;
                            // The EQ title uses the touchline's own symbol and series, for example
                            // "NSE ABC EQ VAL" before cleaning.
                            strSymbol = System.Text.Encoding.ASCII.GetString(e.m_btSymbol).Trim('\0').Trim();
                            strDataType = System.Text.Encoding.ASCII.GetString(e.m_btSeries).Trim('\0').Trim();
                            f_strChartTitle = "NSE" + ' ' + strSymbol+ ' ' + strDataType + ' ' + f_strTypeOfColumnData;
                            f_strChartTitle = RemoveSplChar(f_strChartTitle);
                            f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);
                            break;

                        #endregion EQ
               
                        #region FUTSTK

                        case (byte)CAppGlobals.enumInstrumentTypeFAONSE.FUTSTK:
                            // Stock-future expiries count from 1980, matching the value read from
                            // field 4 of the month hashes.
                            DateTime objDateTimeFUTSTK = new DateTime(1980, 1, 1);
                            System.DateTime iFUTSTK = objDateTimeFUTSTK.AddSeconds(f_nExpiryDate);
                            strExpiryDate = iFUTSTK.ToString("ddMMMyyyy").ToUpper();
                            objNSE = this.m_objMarketDifferentPictureHash.GetEnumerator();
              
                            while (objNSE.MoveNext())
                            {
                                strProductKey = objNSE.Key.ToString();
                                // Keys must contain "FUTSTK" and then match FT code, segment,
                                // instrument type and expiry (field 4).
                                if (strProductKey.Contains("FUTSTK"))
                                {
                                    if (strProductKey.Split('|')[2].ToString().Equals(f_nFTCode.ToString()))
                                    {
                                        if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                                        {
                                            if (strProductKey.Split('|')[1].ToString().Equals(f_nInstrumentType.ToString()))
                                            {
                                                if (strProductKey.Split('|')[4].ToString().Equals(f_nExpiryDate.ToString()))
                                                {
                                                    strProductKey = objNSE.Key.ToString();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            TickerPlant_NSE.CTickerPlantNSEFAOTouchline eFUTSTK = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)objNSE.Value;
                            // The title takes the symbol from the touchline itself, not from the
                            // caller.
                            strSymbol = System.Text.Encoding.ASCII.GetString(eFUTSTK.m_btSymbol).Trim('\0').Trim();
                            f_strChartTitle = "NSE" + ' ' + strSymbol + ' ' + strExpiryDate + ' ' + f_strTypeOfColumnData;
                            f_strChartTitle = RemoveSplChar(f_strChartTitle);
                            f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);

                            break;

                        #endregion FUTSTK

                    }
                    break;

                #endregion NSE

                #region NCDEX

                case (byte)CAppGlobals.enumExchangeNameNCDEX.NCDEX:
                    // NCDEX expiries count from 1980. Keys must match FT code, segment, the
                    // literal "FUTCOM" in field 3, and the expiry in field 4.
                    DateTime objDateTimeNCDEX = new DateTime(1980, 1, 1);
                    System.DateTime iNCDEX = objDateTimeNCDEX.AddSeconds(f_nExpiryDate);
                    strExpiryDate = iNCDEX.ToString("ddMMMyyyy").ToUpper();

                    IDictionaryEnumerator objNCDEX = this.m_objMarketDifferentPictureHash.GetEnumerator();
                  
                        while (objNCDEX.MoveNext())
                        {
                            strProductKey = objNCDEX.Key.ToString();
                            if (strProductKey.Split('|')[2].ToString().Equals(f_nFTCode.ToString()))
                            {
                                if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                                {
                                    if (strProductKey.Split('|')[3].ToString().Equals("FUTCOM"))
                                    {
                                        if (strProductKey.Split('|')[4].ToString().Equals(f_nExpiryDate.ToString()))
                                        {
                                            strProductKey = objNCDEX.Key.ToString();
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                        TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline eNCDEX = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)objNCDEX.Value;

                        // The NCDEX title uses the symbol passed in by the caller, followed by the
                        // formatted expiry and the column word.
                        f_strChartTitle = "NCDEX" + ' ' + f_strSymbol + ' ' + strExpiryDate + ' ' + f_strTypeOfColumnData;
                        f_strChartTitle = RemoveSplChar(f_strChartTitle);
                        f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);
                    
                    break;
                #endregion NCDEX

                #region FOREX

                case (byte)CAppGlobals.enumExchangeFeedVendorForex.FORWARD:

                    // The forex branch converts the expiry but matches keys only on FT code,
                    // segment and instrument type, and its title is "FOREX symbol column".
                    DateTime objDateTimeForex =  new DateTime(1980, 1, 1);
                    System.DateTime iForex = objDateTimeForex.AddSeconds(f_nExpiryDate);
                    strExpiryDate = iForex.ToString("ddMMMyyyy").ToUpper();
                    IDictionaryEnumerator objFOREX= this.m_objMarketDifferentPictureHash.GetEnumerator();

                    while (objFOREX.MoveNext())
                    {
                        strProductKey = objFOREX.Key.ToString();
                        if (strProductKey.Split('|')[2].ToString().Equals(f_nFTCode.ToString()))
                        {
                            if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                            {
                                if (strProductKey.Split('|')[1].ToString().Equals(f_nInstrumentType.ToString()))
                                {
                                    strProductKey = objFOREX.Key.ToString();
                                    break;
                                }
                            }
                        }
                    }

                    TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline eForex = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)objFOREX.Value;

                    f_strChartTitle = "FOREX" + ' ' + f_strSymbol + ' ' + f_strTypeOfColumnData;
                    f_strChartTitle = RemoveSplChar(f_strChartTitle);
                    f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);
                    break;

                #endregion FOREX

                #region MCX

                case (byte)CAppGlobals.enumExchangeNameMCX.MCX:
                  
                    // MCX expiries count from 1970, like MCXSX and unlike the other futures
                    // segments.
                    DateTime objDateTimeMCX = new DateTime(1970, 1, 1);
                    System.DateTime iMCX = objDateTimeMCX.AddSeconds(f_nExpiryDate);
                    strExpiryDate = iMCX.ToString("ddMMMyyyy").ToUpper();

                    IDictionaryEnumerator objMCX = this.m_objMarketDifferentPictureHash.GetEnumerator();

                    while (objMCX.MoveNext())
                    {
                        strProductKey = objMCX.Key.ToString();
                        if (strProductKey.Split('|')[2].ToString().Equals(f_nFTCode.ToString()))
                        {
                            if (strProductKey.Split('|')[0].ToString().Equals(f_nSegmentID.ToString()))
                            {

                                // MCX compares field 7 with the caller's symbol and field 4 with
                                // the expiry. The instrument type is not checked.
                                if (strProductKey.Split('|')[7].ToString().Equals(f_strSymbol.ToString()))
                                {
                                    if (strProductKey.Split('|')[4].ToString().Equals(f_nExpiryDate.ToString()))
                                    {
                                        strProductKey = objMCX.Key.ToString();
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    TickerPlant_MCX.CTickerPlantMCXTouchline eMCX = (TickerPlant_MCX.CTickerPlantMCXTouchline)objMCX.Value;

                    f_strChartTitle = "MCX" + ' ' + f_strSymbol + ' ' +strExpiryDate+ ' ' + f_strTypeOfColumnData;
                    f_strChartTitle = RemoveSplChar(f_strChartTitle);
                    f_objCustomChartHashtable.Add(f_strChartTitle.ToUpper(), strProductKey);
                    break
                    ;
                #endregion MCX

            }
        }

        /// <summary>
        /// Strips - + * / . % ^ &amp; | ~ ( and ), then runs one pass that replaces each pair of
        /// spaces with a single space. That pass leaves three spaces as two. For example, "NSE A-B
        /// (1M)" becomes "NSE AB 1M".
        /// </summary>
        private string RemoveSplChar(string f_strChartTitle )
        {

            f_strChartTitle =f_strChartTitle.Replace( "-", "" );
            f_strChartTitle = f_strChartTitle.Replace("+", "");
            f_strChartTitle = f_strChartTitle.Replace("*", "");
            f_strChartTitle = f_strChartTitle.Replace("/", "");
            f_strChartTitle = f_strChartTitle.Replace(".", "");
            f_strChartTitle = f_strChartTitle.Replace("%", "");
            f_strChartTitle = f_strChartTitle.Replace("^", "");
            f_strChartTitle = f_strChartTitle.Replace("&", "");
            f_strChartTitle = f_strChartTitle.Replace("|", "");
            f_strChartTitle = f_strChartTitle.Replace("~", "");
            f_strChartTitle = f_strChartTitle.Replace("(", "");
            f_strChartTitle = f_strChartTitle.Replace(")", "");
            f_strChartTitle = f_strChartTitle.Replace("  ", " ");

            return f_strChartTitle;

        }
        /// <summary>
        /// Finds the displayed column under the click and returns its upper-cased header normalised
        /// to the "WORD|WORD-WORD|WORD" form. It sets f_strOperator to "-" or "+" when one is
        /// present. An excluded header yields "" and leaves the operator untouched.
        /// </summary>
        private string GetColumnName(Point f_objPointOfClick,ref string f_strOperator)
        {
            int nColumnIndex = 0;
            // If the click point lies on no sub-item, SubItem is null and reading its Bounds below
            // throws NullReferenceException, which the caller's catch logs.
            ListViewHitTestInfo myHitTest = m_ListViewControl.HitTest(f_objPointOfClick);
            ListViewItem.ListViewSubItem subItemHit = myHitTest.SubItem;
            // Uses the first row's rectangle as the left origin, so the list must hold at least
            // one item; the caller's single-selection check ensures that.
            Rectangle firstSubItemRect = m_ListViewControl.GetItemRect(0);

            int nLeft = firstSubItemRect.Left;
            // GetColumnOrder returns column indices in display order, so the walk follows the
            // columns as the user has arranged them, not as they were created.
            int[] nColumnOrder = m_ListViewControl.GetColumnOrder();
            // Accumulates widths across displayed columns until a column's right edge passes the
            // hit sub-item's left edge. With widths 100, 80, 120 and a sub-item at X=180: step 1
            // gives 100+80=180, which is not past 180; step 2 gives 180+120=300, which is, so
            // display position 2 is chosen.
            for (int nCIndex = 1; nCIndex < m_ListViewControl.Columns.Count; nCIndex++)
            {
                nLeft += m_ListViewControl.Columns[nColumnOrder[nCIndex - 1]].Width;
                if (nLeft + m_ListViewControl.Columns[nColumnOrder[nCIndex]].Width > subItemHit.Bounds.Location.X)
                {
                    nColumnIndex = nCIndex;
                    break;
                }
            }

            // If no position satisfies the test, position 0 of the display order is used.
            int nCurrentColumnIndex = nColumnOrder[nColumnIndex];
            string strColumnName = m_ListViewControl.Columns[nCurrentColumnIndex].Text.ToUpper();

            // The header has already been upper-cased, so only the upper-case tests here can
            // match. Any header containing TIME, %, VOL, OI or DESC is excluded from charting.
            if (strColumnName.Contains("Description") || strColumnName.Contains("Date-Time") || strColumnName.Contains("Time".ToUpper()) || strColumnName.Contains("%") || strColumnName.Contains("VOL") || strColumnName.Contains("OI") || strColumnName.Contains("DESC"))
            {
                strColumnName = "";
            }
            else
            {
                // Hyphenated exchange names are closed up first so that their hyphens are not
                // later taken as the operator.
                strColumnName = strColumnName.Replace("MCX-SX", "MCXSX").Replace("NSE-CUR","NSECUR");
                // Spaced operators are closed up before the remaining spaces become '|'. Legs are
                // then separated by the operator and words within a leg by '|'. For example, "BSE
                // X - NSE Y" becomes "BSE|X-NSE|Y".
                strColumnName = strColumnName.Replace(" - ", '-'.ToString()).Replace(" + ", '+'.ToString());
                strColumnName = strColumnName.Replace(".", "").Replace("(", "").Replace(")", "").Replace("%", "").Replace(" ", '|'.ToString());
            }

            // '-' is tested before '+', and only one operator is ever reported, even if the header
            // contains both.
            if (strColumnName.Contains('-'.ToString()))
            {
                f_strOperator = '-'.ToString();
            }
            else if (strColumnName.Contains('+'.ToString()))
            {
                f_strOperator = '+'.ToString();
            }

            return strColumnName;
        }
    

        /// <summary>
        /// Passes this window to the visual-settings subscriber, if there is one; any exception it
        /// raises is logged and swallowed.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_eventArbitrageWatchVisualSettingsProcess != null)
                {
                    this.m_eventArbitrageWatchVisualSettingsProcess(this);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 1);
            }

        }

        #endregion
        #endregion
        //******************************************************************************
        //                                                       METHODS REGION ENDS HERE
        //******************************************************************************
    }
}
