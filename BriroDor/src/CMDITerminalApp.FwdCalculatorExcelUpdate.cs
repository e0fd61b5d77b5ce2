/*
 * Turns live forex touchline messages into scaled prices and passes them, with a currency name, to
 * per-feed live-update routines. UpdateFwdCalculatorExcelData chooses the message layout by
 * segment ID and reads the integer bid, ask and OHLC fields. It scales them to doubles, and for
 * segments 17 and 12 it drops any message whose key, rebuilt by GetKeyWithMsgCode, is not in the
 * currency's filter list. Four hashtables that persist between calls hold, per currency, the
 * broadcast key list, two sent-key lists and a DataTable of current rates. A currency's first
 * priced tick is seen as an empty bid and ask in row 0 of its DataTable. That tick also copies the
 * rest of its broadcast keys into the forward sent-key table and hands them to
 * ProcessPortfolioInfo, and in this method that is how forward messages get through the filter.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Configuration.Install;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_TPContributors ;
using TickerPlant_INTL_FOREX;
using TickerPlant_Tullett;
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Maps a currency name to an ArrayList of broadcast keys. Element 0 is dropped before the
        /// rest is sent on, so each list looked up here needs at least one entry; RemoveAt(0) on an
        /// empty list throws ArgumentOutOfRangeException. Like the other three tables it starts
        /// null and must be created before the first update, or the ContainsKey calls below throw
        /// NullReferenceException.
        /// </summary>
        private System.Collections.Hashtable m_objFWRCBCastKeysHashTable = null;
        /// <summary>
        /// Only its keys are read here. A currency present in it gets its spot filter list from
        /// m_objFWRCBCastKeysHashTable, not from this table's values. A currency absent from it
        /// keeps an empty spot list, so every spot-filtered message for that currency is skipped.
        /// </summary>
        private System.Collections.Hashtable m_objFWRCSpotBCastKeysHasSentHashTable = null;
        /// <summary>
        /// Maps a currency to the key list that forward-filtered messages must match. In this
        /// method it is filled only by the first-tick branches, with a copy of the broadcast list
        /// minus element 0, and an entry once added is never replaced here.
        /// </summary>
        private System.Collections.Hashtable m_objFWRCFWDBCastKeysHasSentHashTable = null;
        /// <summary>
        /// Maps a currency to its DataTable of current rates. If row 0's nBidRate and nAskRate both
        /// read as empty strings, the currency has not yet had a price. Convert.ToString turns
        /// DBNull into an empty string, so a row whose columns are unset also counts as empty. The
        /// table needs at least one row, because Rows[0] throws IndexOutOfRangeException otherwise.
        /// </summary>
        private System.Collections.Hashtable m_objFWRCDataTableHashTable = null;
        /// <summary>
        /// In this file it is written only by segment 41 messages, using the long dd-MMMM-yyyy
        /// HH:mm:ss form rather than the HH:mm:ss used for per-quote times.
        /// </summary>
        private string      m_strLastUpdateTime                                                  = "";

        /// <summary>
        /// Decodes one touchline message for the named currency and forwards its prices to the
        /// matching live-update routine; f_nOnlineFlag is passed through unchanged. Prices arrive
        /// as integers with an implied decimal scale. Segment 17 always divides by 10000, while
        /// segments 12 and 41 divide by ten to the power of the message's price multiplier. In
        /// every path a zero bid or ask stops the message before any update routine is called.
        /// Segments other than 17, 12 and 41, and unlisted instrument types, fall through and do
        /// nothing.
        /// </summary>
        private void UpdateFwdCalculatorExcelData( CGeneralMessage   f_objGeneralMessage , string f_strCurrencyName  , short      f_nOnlineFlag   )
        {
            int         nSegmentID                                                        = 0;
            int         nInstrumentType                                                   = 0;
            int         nMsgCode                                                          = 0;
            // Holds a reciprocal scale in segment 12 but the raw exponent in segment 41; both end
            // up dividing by the same power of ten.
            double      multiplyFactor                                                    = 0;
            // Shared by all branches and overwritten through ref by whichever CreateKey call runs.
            string      strKey                                                            = "";
            
            // The segment ID picks the concrete message class to cast to. The instrument type
            // picks the key format and which filter list applies.
            nSegmentID     = f_objGeneralMessage.GetSegmentId( );
            nInstrumentType   = f_objGeneralMessage.GetInstrumentType( );
            nMsgCode          = f_objGeneralMessage.GetMsgCode( );
            Convert.ToString( nSegmentID );

            // Both filter lists default to empty, so a currency missing from the sent-key tables
            // fails every Contains check below and its filtered messages are ignored.
            ArrayList   objSpotArrayList        = new ArrayList();
            ArrayList   objFwdArrayList         = new ArrayList();

            // The spot list is the currency's full broadcast list with element 0 included. The
            // forward list below has no element 0, because it was copied after RemoveAt(0).
            if (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(f_strCurrencyName))
            {
                objSpotArrayList    = (ArrayList)  m_objFWRCBCastKeysHashTable[f_strCurrencyName];
            }
            // The forward list is the stored ArrayList itself, not a copy, so any change made to
            // that stored list alters what passes the filter on the next call.
            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(f_strCurrencyName))
            {
                objFwdArrayList     = (ArrayList) m_objFWRCFWDBCastKeysHasSentHashTable[f_strCurrencyName];
            }

            // Each segment ID maps to a different message class. A message whose runtime type does
            // not match its segment throws InvalidCastException at the cast.
            switch( nSegmentID )
            {
                case 17:
                    TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline  objTPContributorFOREXTicker    = null;

                    string strSymbol        = "";
			        int    nFTCode          = 0;
                    string strSourceName    = "";
			        string strLUTime        = "";

                    // The symbol is trimmed by RemoveTrailingNullChar and then re-encoded as ASCII
                    // bytes for CreateKey, so the key is built from the trimmed text. Segment 41
                    // passes the raw byte field instead.
                    objTPContributorFOREXTicker = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                    strSymbol   = CCommonFunctions.RemoveTrailingNullChar( objTPContributorFOREXTicker.m_btCompositeSymbol);
			        nFTCode     = objTPContributorFOREXTicker.m_nFTCode;
                    strSourceName= CCommonFunctions.RemoveTrailingNullChar(objTPContributorFOREXTicker.m_btSource);
                    // ConvertToDate turns the header timestamp into a date string, which
                    // Convert.ToDateTime reparses using the current culture before it is reduced
                    // to HH:mm:ss. A string that culture cannot parse throws FormatException.
                    strLUTime    = ConvertToDate(objTPContributorFOREXTicker.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                    strLUTime    = Convert.ToDateTime(strLUTime).ToString("HH:mm:ss");
                    // Instrument types 1 and 3 are matched against the spot list and type 2
                    // against the forward list. Each type builds its key with a different detail
                    // class before GetKeyWithMsgCode inserts the length field.
                    switch( nInstrumentType )
                    {
                        case 1:
                            // CreateKey fills strKey by reference. Its first two '|' fields must
                            // be integers, because GetKeyWithMsgCode converts them with
                            // Convert.ToInt32.
                            CTPContributorSpotTouchlineDetail.CreateKey( nSegmentID, nInstrumentType, nFTCode, System.Text.Encoding.ASCII.GetBytes( strSymbol)   , ref strKey);
                            strKey  = GetKeyWithMsgCode( strKey );
                            
                            // A key missing from the spot list drops the message with no update
                            // and no error.
                            if (objSpotArrayList.Contains(strKey))
                            {
                                int     nBestBuyOrderPrice      = 0;
                                int     nBestSellOrderPrice     = 0;
                                int     nOpenPrice              = 0;
                                int     nHighPrice              = 0;
                                int     nLowPrice               = 0;
                                int     nClosePrice             = 0;

                                double  dBestBuyOrderPrice      = 0;
                                double  dBestSellOrderPrice     = 0;
                                double  dOpenPrice              = 0;
                                double  dHighPrice              = 0;
                                double  dLowPrice               = 0;
                                double  dClosePrice             = 0;

                                nBestBuyOrderPrice      = objTPContributorFOREXTicker.m_nBestBuyOrderPrice;
                                nBestSellOrderPrice     = objTPContributorFOREXTicker.m_nBestSellOrderPrice;
                                nOpenPrice              = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;
                                nHighPrice              = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;
                                nLowPrice               = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;
                                nClosePrice             = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;

                                // Prices in this segment carry four implied decimals: a raw best
                                // buy of 832500 becomes 832500 / 10000 = 83.25. The division is
                                // done in double, so 832501 keeps its last digit as 83.2501.
                                dBestBuyOrderPrice      = Convert.ToDouble(nBestBuyOrderPrice);
                                dBestBuyOrderPrice      = Convert.ToDouble((dBestBuyOrderPrice / 10000));
                                dBestSellOrderPrice     = Convert.ToDouble(nBestSellOrderPrice);
                                dBestSellOrderPrice     = Convert.ToDouble((dBestSellOrderPrice / 10000));
                                dOpenPrice              = Convert.ToDouble(nOpenPrice);
                                dHighPrice              = Convert.ToDouble(nHighPrice);
                                dLowPrice               = Convert.ToDouble(nLowPrice);
                                dClosePrice             = Convert.ToDouble(nClosePrice);

                                dOpenPrice              = Convert.ToDouble(dOpenPrice / 10000);
                                dHighPrice              = Convert.ToDouble(dHighPrice / 10000);
                                dLowPrice               = Convert.ToDouble(dLowPrice / 10000);
                                dClosePrice             = Convert.ToDouble(dClosePrice / 10000);

                                

                                // dBidRate and dAskRate are scaled the same way, so 832500 gives
                                // 83.25, and these are the values the update routine receives.
                                if (dBestBuyOrderPrice != 0 && dBestSellOrderPrice != 0)
                                {
                                    double dBidRate = 0;
                                    double dAskRate = 0;

                                    dBidRate = Convert.ToDouble(nBestBuyOrderPrice);
                                    dBidRate = Convert.ToDouble((dBidRate / 10000));
                                    dAskRate = Convert.ToDouble(nBestSellOrderPrice);
                                    dAskRate = Convert.ToDouble((dAskRate / 10000));

                                    DataTable objDataTable = new DataTable();
                                    // If the currency has no DataTable, nothing is updated for
                                    // this message, even though it passed the key filter.
                                    if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        objDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                                        // Empty bid and ask in row 0 mark the currency's first
                                        // priced tick. That tick updates the rates and also
                                        // releases the currency's remaining broadcast keys; later
                                        // ticks take the else branch and only update rates.
                                        if (Convert.ToString(objDataTable.Rows[0]["nBidRate"]) == "" && Convert.ToString(objDataTable.Rows[0]["nAskRate"]) == "")
                                        {
                                            // The update runs before the key release. Whether row
                                            // 0 is non-empty on the next tick depends on what
                                            // TPContributerLiveDataUpdate writes, and that decides
                                            // whether this branch runs again.
                                            TPContributerLiveDataUpdate(strSymbol, dBidRate, dAskRate, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);

                                            // The list is cloned so that RemoveAt(0) shortens only
                                            // the copy, and the stored broadcast list keeps its
                                            // first entry. A stored list A, B, C yields B, C here.
                                            if (m_objFWRCBCastKeysHashTable.ContainsKey(f_strCurrencyName))
                                            {
                                                ArrayList objMyArrayList = null;
                                                objMyArrayList = new ArrayList();
                                                objMyArrayList = (ArrayList)m_objFWRCBCastKeysHashTable[f_strCurrencyName];
                                                ArrayList objExtractedArrayList = null;
                                                objExtractedArrayList = new ArrayList();
                                                objExtractedArrayList = (ArrayList)objMyArrayList.Clone();
                                                objExtractedArrayList.RemoveAt(0);
                                                // The forward sent-key entry is added at most once
                                                // per currency, with its own copy of the remaining
                                                // keys, so it does not share the list handed to
                                                // ProcessPortfolioInfo. If an entry already exists
                                                // it is kept, and only ProcessPortfolioInfo runs.
                                                if (!m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(f_strCurrencyName))
                                                {
                                                    ArrayList objMyArrayList1 = new ArrayList();
                                                    for (int jj = 0; jj < objExtractedArrayList.Count; jj++)
                                                    {
                                                        objMyArrayList1.Add(objExtractedArrayList[jj]);
                                                    }
                                                    m_objFWRCFWDBCastKeysHasSentHashTable.Add(f_strCurrencyName, objMyArrayList1);
                                                }
                                                // ProcessPortfolioInfo gets the remaining keys on
                                                // every first-tick pass, whether or not the forward
                                                // entry was new, with an empty string as the second
                                                // argument.
                                                ProcessPortfolioInfo(objExtractedArrayList, "");
                                            }
                                        }
                                        else
                                        {
                                            // Later ticks for a currency whose row 0 already has a
                                            // bid or ask only refresh the rates; no keys are
                                            // released.
                                            TPContributerLiveDataUpdate(strSymbol, dBidRate, dAskRate, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);
                                        }
                                    }
                                }
                            }
                            break;
                        case 2:

                            // Forward keys are checked against the forward sent-key list. In this
                            // method, entries reach that table only through the first-tick
                            // branches.
                            CTPContributorFWDTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, System.Text.Encoding.ASCII.GetBytes(strSymbol), ref strKey);
                            strKey = GetKeyWithMsgCode(strKey);

                            if (objFwdArrayList.Contains(strKey))
                            {
                                int     nBestBuyOrderPrice      = 0;
                                int     nBestSellOrderPrice     = 0;
                                int     nOpenPrice              = 0;
                                int     nHighPrice              = 0;
                                int     nLowPrice               = 0;
                                int     nClosePrice             = 0;

                                double  dBestBuyOrderPrice      = 0;
                                double  dBestSellOrderPrice     = 0;
                                double  dOpenPrice              = 0;
                                double  dHighPrice              = 0;
                                double  dLowPrice               = 0;
                                double  dClosePrice             = 0;

                                nBestBuyOrderPrice      = objTPContributorFOREXTicker.m_nBestBuyOrderPrice;
                                nBestSellOrderPrice     = objTPContributorFOREXTicker.m_nBestSellOrderPrice;
                                nOpenPrice              = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;
                                nHighPrice              = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;
                                nLowPrice               = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;
                                nClosePrice             = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;

                                // Uses the same four-decimal scaling as instrument type 1. All six
                                // values are scaled before the zero check, which inspects only bid
                                // and ask.
                                dBestBuyOrderPrice      = Convert.ToDouble(nBestBuyOrderPrice);
                                dBestBuyOrderPrice      = Convert.ToDouble(dBestBuyOrderPrice / 10000);
                                dBestSellOrderPrice     = Convert.ToDouble(nBestSellOrderPrice);
                                dBestSellOrderPrice     = Convert.ToDouble(dBestSellOrderPrice / 10000);
                                dOpenPrice              = Convert.ToDouble(nOpenPrice);
                                dOpenPrice              = Convert.ToDouble(dOpenPrice / 10000);
                                dHighPrice              = Convert.ToDouble(nHighPrice);
                                dHighPrice              = Convert.ToDouble(dHighPrice / 10000);
                                dLowPrice               = Convert.ToDouble(nLowPrice);
                                dLowPrice               = Convert.ToDouble(dLowPrice / 10000);
                                dClosePrice             = Convert.ToDouble(nClosePrice);
                                dClosePrice             = Convert.ToDouble(dClosePrice / 10000);

                                // This break leaves the instrument-type switch, and control then
                                // reaches the segment switch's own break, so a zero side ends the
                                // processing of this message.
                                if (dBestBuyOrderPrice == 0 || dBestSellOrderPrice == 0)
                                {
                                    break;
                                }
                                // USDINR goes to the contributor update routine. Every other
                                // currency on this path goes to one of the IntlForex routines, and
                                // none of these calls checks the DataTable or releases keys.
                                if (f_strCurrencyName == "USDINR")
                                {
                                    TPContributerLiveDataUpdate(strSymbol, dBestBuyOrderPrice, dBestSellOrderPrice, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);
                                    break;
                                }
                                // These three names select IntlForexMonthEndLiveDataUpdate; any
                                // other name uses IntlForexLiveDataUpdate.
                                if (f_strCurrencyName == "EURINRME" || f_strCurrencyName == "GBPINRME" || f_strCurrencyName == "JPYINRME")
                                {
                                    f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                    IntlForexMonthEndLiveDataUpdate(strSymbol, dBestBuyOrderPrice, dBestSellOrderPrice, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);

                                }
                                else
                                {
                                    IntlForexLiveDataUpdate(strSymbol, dBestBuyOrderPrice, dBestSellOrderPrice, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);
                                }
                            }

                            break;
                        case 3:
                                // Instrument type 3 builds its key with the cross-currency detail
                                // class, but like type 1 it is filtered by the spot list.
                                CTPContributorCrossCurrencyTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, System.Text.Encoding.ASCII.GetBytes(strSymbol), ref strKey);
                                strKey = GetKeyWithMsgCode(strKey);

                                if (objSpotArrayList.Contains(strKey))
                                {
                                    int     nBestBuyOrderPrice      = 0;
                                    int     nBestSellOrderPrice     = 0;
                                    int     nOpenPrice              = 0;
                                    int     nHighPrice              = 0;
                                    int     nLowPrice               = 0;
                                    int     nClosePrice             = 0;

                                    double  dBestBuyOrderPrice      = 0;
                                    double  dBestSellOrderPrice     = 0;
                                    double  dOpenPrice              = 0;
                                    double  dHighPrice              = 0;
                                    double  dLowPrice               = 0;
                                    double  dClosePrice             = 0;

                                    nBestBuyOrderPrice      = objTPContributorFOREXTicker.m_nBestBuyOrderPrice;
                                    nBestSellOrderPrice     = objTPContributorFOREXTicker.m_nBestSellOrderPrice;
                                    nOpenPrice              = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;
                                    nHighPrice              = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;
                                    nLowPrice               = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;
                                    nClosePrice             = objTPContributorFOREXTicker.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;

                                    // OHLC values are scaled before the zero check, while bid and
                                    // ask are scaled only after it. The check tests the raw
                                    // integers, which matches a test on the scaled values because
                                    // n / 10000 is zero only when n is zero.
                                    dOpenPrice              = Convert.ToDouble(nOpenPrice);
                                    dHighPrice              = Convert.ToDouble(nHighPrice);
                                    dLowPrice               = Convert.ToDouble(nLowPrice);
                                    dClosePrice             = Convert.ToDouble(nClosePrice);

                                    dOpenPrice              = Convert.ToDouble(dOpenPrice / 10000);
                                    dHighPrice              = Convert.ToDouble(dHighPrice / 10000);
                                    dLowPrice               = Convert.ToDouble(dLowPrice / 10000);
                                    dClosePrice             = Convert.ToDouble(dClosePrice / 10000);

                                    if (nBestBuyOrderPrice == 0 || nBestSellOrderPrice == 0)
                                    {
                                        break;
                                    }

                                    dBestBuyOrderPrice      = Convert.ToDouble(nBestBuyOrderPrice);
                                    dBestBuyOrderPrice      = Convert.ToDouble(dBestBuyOrderPrice / 10000);
                                    dBestSellOrderPrice     = Convert.ToDouble(nBestSellOrderPrice);
                                    dBestSellOrderPrice     = Convert.ToDouble(dBestSellOrderPrice / 10000);

                                    DataTable objDataTable = new DataTable();

                                    // Unlike type 1, which always calls
                                    // TPContributerLiveDataUpdate, this path always uses one of
                                    // the IntlForex routines, in both the first-tick and the
                                    // later-tick branch.
                                    if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        objDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                                        if (Convert.ToString(objDataTable.Rows[0]["nBidRate"]) == "" && Convert.ToString(objDataTable.Rows[0]["nAskRate"]) == "")
                                        {
                                            if (f_strCurrencyName == "EURINRME" || f_strCurrencyName == "GBPINRME" || f_strCurrencyName == "JPYINRME")
                                            {
                                                IntlForexMonthEndLiveDataUpdate(strSymbol, dBestBuyOrderPrice, dBestSellOrderPrice, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);
                                            }
                                            else
                                            {
                                                IntlForexLiveDataUpdate(strSymbol, dBestBuyOrderPrice, dBestSellOrderPrice, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);
                                            }

                                            // Uses the same first-tick key release as type 1. The
                                            // clone minus element 0 is recorded once as the
                                            // forward key list and passed to ProcessPortfolioInfo.
                                            if (m_objFWRCBCastKeysHashTable.ContainsKey(f_strCurrencyName))
                                            {
                                                ArrayList objMyArrayList = null;
                                                objMyArrayList = new ArrayList();
                                                objMyArrayList = (ArrayList)m_objFWRCBCastKeysHashTable[f_strCurrencyName];
                                                ArrayList objExtractedArrayList = null;
                                                objExtractedArrayList = new ArrayList();
                                                objExtractedArrayList = (ArrayList)objMyArrayList.Clone();
                                                objExtractedArrayList.RemoveAt(0);
                                                if (!m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(f_strCurrencyName))
                                                {
                                                    ArrayList objMyArrayList1 = new ArrayList();
                                                    for (int jj = 0; jj < objExtractedArrayList.Count; jj++)
                                                    {
                                                        objMyArrayList1.Add(objExtractedArrayList[jj]);
                                                    }
                                                    m_objFWRCFWDBCastKeysHasSentHashTable.Add(f_strCurrencyName, objMyArrayList1);
                                                }
                                                ProcessPortfolioInfo(objExtractedArrayList, "");
                                            }
                                        }
                                        else
                                        {
                                            // Later ticks choose the routine by the same month-end
                                            // name test but release no keys.
                                            if (f_strCurrencyName == "EURINRME" || f_strCurrencyName == "GBPINRME" || f_strCurrencyName == "JPYINRME")
                                            {
                                                f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                                IntlForexMonthEndLiveDataUpdate(strSymbol, dBestBuyOrderPrice, dBestSellOrderPrice, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);
                                            }
                                            else
                                            {
                                                IntlForexLiveDataUpdate(strSymbol, dBestBuyOrderPrice, dBestSellOrderPrice, f_strCurrencyName, f_nOnlineFlag, dOpenPrice, dHighPrice, dLowPrice, dClosePrice, strSourceName, strLUTime);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        break;
                // Segment 12 messages carry their own price multiplier instead of a fixed divisor.
                // Here instrument type 2 is filtered by the spot list and type 1 by the forward
                // list, the reverse of segment 17.
                case 12 :
                    CTickerPlantIntlFOREXTouchline  objIntlFOREXTicker              = null;
			
                    string	strExchangeSymbol                                                  = "";
			        int		nIntlFORFTCode                                                     = 0;
                    string strIntlSourceName                                                   = "";
                    string	strIntlFORLUTime                                                   = "";


                    objIntlFOREXTicker  = (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;
                    strExchangeSymbol   = CCommonFunctions.RemoveTrailingNullChar(objIntlFOREXTicker.m_btExchangeSymbol);
                    nIntlFORFTCode      = objIntlFOREXTicker.m_nFTCode;
                    strIntlSourceName   = CCommonFunctions.RemoveTrailingNullChar(objIntlFOREXTicker.m_btSourceName); 
			        strIntlFORLUTime    = ConvertToDate(objIntlFOREXTicker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                    // Uses the same round trip as segment 17: a ConvertToDate string, reparsed by
                    // Convert.ToDateTime and reduced to HH:mm:ss.
                    strIntlFORLUTime    = Convert.ToDateTime(strIntlFORLUTime).ToString("HH:mm:ss");
                    switch( nInstrumentType )
                    {
                        case 2:

                            // Type 2 in this segment uses the spot detail class and the spot
                            // filter list.
                            CINTL_FOREXSpotTouchlineDetail.CreateKey( nSegmentID, nInstrumentType, nIntlFORFTCode, System.Text.Encoding.ASCII.GetBytes( strExchangeSymbol)   , ref strKey);
                            strKey  = GetKeyWithMsgCode( strKey );
                            if (objSpotArrayList.Contains(strKey))
                            {

                                int     dBidRate                            = 0;
                                int     dAskRate                            = 0;
                                int     nOpenRate                           = 0 ;
                                int     nHighRate                           = 0;
                                int     nLowRate                            = 0 ;
                                int     nCloseRate                          = 0;

                                double  dIntlFORBidRate                     = 0;
                                double  dIntlFORAskRate                     = 0;
                                double  dIntlFOROpenRate                    = 0;
                                double  dIntlFORHighRate                    = 0 ;
                                double  dIntlFORLowRate                     = 0;
                                double  dIntlFORCloseRate                   = 0 ;              

                                dBidRate                                    = objIntlFOREXTicker.m_nBidRate;
                                dAskRate                                    = objIntlFOREXTicker.m_nAskRate;
                                // multiplyFactor is 1 / 10^m_nPriceMultiplier, so a multiplier of
                                // 4 gives 0.0001 and a raw bid of 832500 becomes 83.25. A
                                // multiplier of 0 leaves values unscaled, and a negative one
                                // scales them up.
                                multiplyFactor                              = (1 / (Math.Pow(10, objIntlFOREXTicker.m_nPriceMultiplier)));
                                nOpenRate                                   = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;
                                nHighRate                                   = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
                                nLowRate                                    = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
                                nCloseRate                                  = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;

                                // Both raw sides must be nonzero before anything is scaled or
                                // stored, so a one-sided quote is ignored.
                                if (dBidRate != 0 && dAskRate != 0)
                                {
                                    dIntlFORBidRate                         = Convert.ToDouble(dBidRate);
                                    dIntlFORBidRate                         = Convert.ToDouble(dIntlFORBidRate * multiplyFactor);

                                    dIntlFORAskRate                         = Convert.ToDouble(dAskRate);
                                    dIntlFORAskRate                         = Convert.ToDouble(dIntlFORAskRate * multiplyFactor);

                                    dIntlFOROpenRate                        = Convert.ToDouble(nOpenRate);
                                    dIntlFORHighRate                        = Convert.ToDouble(nHighRate);
                                    dIntlFORLowRate                         = Convert.ToDouble(nLowRate);
                                    dIntlFORCloseRate                       = Convert.ToDouble(nCloseRate);

                                    dIntlFOROpenRate                        = Convert.ToDouble(dIntlFOROpenRate * multiplyFactor);
                                    dIntlFORHighRate                        = Convert.ToDouble(dIntlFORHighRate * multiplyFactor);
                                    dIntlFORLowRate                         = Convert.ToDouble(dIntlFORLowRate * multiplyFactor);
                                    dIntlFORCloseRate                       = Convert.ToDouble(dIntlFORCloseRate * multiplyFactor);
                                    DataTable objDataTable                  = new DataTable();
                                    // Uses the same first-tick handling as segment 17. With no
                                    // DataTable nothing updates. With empty bid and ask in row 0,
                                    // the update is followed by releasing the broadcast keys after
                                    // element 0. Otherwise only the rates update. Every update on
                                    // this path goes to IntlForexLiveDataUpdate.
                                    if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        objDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                                        if (Convert.ToString(objDataTable.Rows[0]["nBidRate"]) == "" && Convert.ToString(objDataTable.Rows[0]["nAskRate"]) == "")
                                        {
                                            IntlForexLiveDataUpdate(strExchangeSymbol, dIntlFORBidRate, dIntlFORAskRate, f_strCurrencyName, f_nOnlineFlag, dIntlFOROpenRate, dIntlFORHighRate, dIntlFORLowRate, dIntlFORCloseRate, strIntlSourceName, strIntlFORLUTime);
                                            

                                            if (m_objFWRCBCastKeysHashTable.ContainsKey(f_strCurrencyName))
                                            {
                                                ArrayList objMyArrayList1 = null;
                                                objMyArrayList1 = new ArrayList();
                                                objMyArrayList1 = (ArrayList)m_objFWRCBCastKeysHashTable[f_strCurrencyName];
                                                ArrayList objExtractedArrayList = null;
                                                objExtractedArrayList = new ArrayList();
                                                objExtractedArrayList = (ArrayList)objMyArrayList1.Clone();
                                                objExtractedArrayList.RemoveAt(0);
                                                if (!m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(f_strCurrencyName))
                                                {
                                                    ArrayList objMyArrayList2 = new ArrayList();
                                                    for (int jj = 0; jj < objExtractedArrayList.Count; jj++)
                                                    {
                                                        objMyArrayList2.Add(objExtractedArrayList[jj]);
                                                    }
                                                    m_objFWRCFWDBCastKeysHasSentHashTable.Add(f_strCurrencyName, objMyArrayList2);
                                                }
                                                ProcessPortfolioInfo(objExtractedArrayList, "");
                                            }
                                        }
                                        else
                                        {
                                            IntlForexLiveDataUpdate(strExchangeSymbol, dIntlFORBidRate, dIntlFORAskRate, f_strCurrencyName, f_nOnlineFlag, dIntlFOROpenRate, dIntlFORHighRate, dIntlFORLowRate, dIntlFORCloseRate, strIntlSourceName, strIntlFORLUTime);
                                            
                                        }
                                    }
                                }
                            }
                            break;
                        case 1:
                            // Type 1 in this segment uses the forward detail class and the forward
                            // filter list, and skips both the DataTable lookup and the first-tick
                            // logic.
                            CINTL_FOREXFwdTouchlineDetail.CreateKey( nSegmentID, nInstrumentType, nIntlFORFTCode, System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol)   , ref strKey);
                            strKey  = GetKeyWithMsgCode( strKey );
                            if (objFwdArrayList.Contains(strKey))
                            {
                                int     dBidRate                            = 0;
                                int     dAskRate                            = 0;
                                int     nOpenRate                           = 0 ;
                                int     nHighRate                           = 0;
                                int     nLowRate                            = 0 ;
                                int     nCloseRate                          = 0;

                                double  dIntlFORBidRate                     = 0;
                                double  dIntlFORAskRate                     = 0;
                                double  dIntlFOROpenRate                    = 0;
                                double  dIntlFORHighRate                    = 0 ;
                                double  dIntlFORLowRate                     = 0;
                                double  dIntlFORCloseRate                   = 0 ;

                                dBidRate                                    = objIntlFOREXTicker.m_nBidRate;
                                dAskRate                                    = objIntlFOREXTicker.m_nAskRate;
                                multiplyFactor                              = (1 / (Math.Pow(10, objIntlFOREXTicker.m_nPriceMultiplier)));
                                nOpenRate                                   = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;
                                nHighRate                                   = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
                                nLowRate                                    = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
                                nCloseRate                                  = objIntlFOREXTicker.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;

                                // All six values are scaled before the zero test below, which
                                // checks the scaled doubles. A raw zero always scales to zero, so
                                // one-sided quotes stop there.
                                dIntlFORBidRate                             = Convert.ToDouble(dBidRate);
                                dIntlFORBidRate                             = Convert.ToDouble(dIntlFORBidRate * multiplyFactor);
                                

                                dIntlFORAskRate                             = Convert.ToDouble(dAskRate);
                                dIntlFORAskRate                             = Convert.ToDouble(dIntlFORAskRate * multiplyFactor);

                                dIntlFOROpenRate                            = Convert.ToDouble(nOpenRate);
                                dIntlFORHighRate                            = Convert.ToDouble(nHighRate);
                                dIntlFORLowRate                             = Convert.ToDouble(nLowRate);
                                dIntlFORCloseRate                           = Convert.ToDouble(nCloseRate);

                                dIntlFOROpenRate                            = Convert.ToDouble(dIntlFOROpenRate * multiplyFactor);
                                dIntlFORHighRate                            = Convert.ToDouble(dIntlFORHighRate * multiplyFactor);
                                dIntlFORLowRate                             = Convert.ToDouble(dIntlFORLowRate * multiplyFactor);
                                dIntlFORCloseRate                           = Convert.ToDouble(dIntlFORCloseRate * multiplyFactor);

                                // Exits the instrument switch without an update when either side
                                // is zero after scaling.
                                if (dIntlFORBidRate == 0 || dIntlFORAskRate == 0)
                                    break;
                                IntlForexLiveDataUpdate(strExchangeSymbol, dIntlFORBidRate, dIntlFORAskRate, f_strCurrencyName, f_nOnlineFlag, dIntlFOROpenRate, dIntlFORHighRate, dIntlFORLowRate, dIntlFORCloseRate, strIntlSourceName, strIntlFORLUTime);
                            }
                         break;
                    }                    

                    break;
                    // Segment 41 has no instrument-type switch and no key-list filter. Every
                    // message with both sides nonzero is applied, subject only to the DataTable
                    // check.
                    case 41:
                    CTickerPlantTullettFOREXTouchline objTullettTicker              = null;

                    objTullettTicker        = (CTickerPlantTullettFOREXTouchline)f_objGeneralMessage;
                    // The same header timestamp is formatted twice: in long form for
                    // m_strLastUpdateTime, and as HH:mm:ss in strLUTime for the update routine.
                    // strLUTime is declared in the segment 17 section; C# switch sections share
                    // one scope, so the name is usable here, and it is assigned before use.
                    m_strLastUpdateTime = ConvertToDate(objTullettTicker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                    m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm:ss");
                    strLUTime = ConvertToDate(objTullettTicker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                    strLUTime = Convert.ToDateTime(strLUTime).ToString("HH:mm:ss");

                    string strTullettExchangeSymbol                                 = CCommonFunctions.RemoveTrailingNullChar(objTullettTicker.m_btExchangeSymbol);
                    string strTullettSourceName                                     = CCommonFunctions.RemoveTrailingNullChar(objTullettTicker.m_btSourceName);
                    int nTullettFTCode                                              = objTullettTicker.m_nFTCode;

                    // The key is built from the header's own segment and instrument fields and the
                    // untrimmed symbol bytes. It is not passed through GetKeyWithMsgCode or
                    // checked against any list.
                    CTulletFOREXFwdTouchlineDetail.CreateKey(objTullettTicker.m_objTickerPlantMsgHeader.m_nSegmentId, objTullettTicker.m_objTickerPlantMsgHeader.m_nInstrumentType, nTullettFTCode, objTullettTicker.m_btExchangeSymbol, ref strKey);
                    int nTullettBidRate                                             = objTullettTicker.m_nBidRate;
                    int nTullettAskRate                                             = objTullettTicker.m_nAskRate;
                    // Here multiplyFactor holds the exponent itself rather than its reciprocal as
                    // in segment 12, so prices are divided by 10^multiplyFactor. An exponent of 4
                    // turns a raw 832500 into 83.25, the same result segment 12 gives for the same
                    // multiplier.
                    multiplyFactor                                                  = objTullettTicker.m_nPriceMultiplier;
                    int nTullettOpenRate                                            = objTullettTicker.m_objTickerPlantTullettOHLC.m_nOpenRate;
                    int nTullettHighRate                                            = objTullettTicker.m_objTickerPlantTullettOHLC.m_nHighRate;
                    int nTullettLowRate                                             = objTullettTicker.m_objTickerPlantTullettOHLC.m_nLowRate;
                    int nTullettCloseRate                                           = objTullettTicker.m_objTickerPlantTullettOHLC.m_nCloseRate;

                    // The zero test is on the raw integers, before any scaling; the negated OR is
                    // true only when both sides are nonzero.
                    if (!(nTullettBidRate == 0 || nTullettAskRate == 0))
                    {                        
                       

                        double dTullettBidRate, dTullettAskRate;
                        double dTullettOpenRate, dTullettHighRate, dTullettLowRate, dTullettCloseRate;

                        dTullettBidRate = Convert.ToDouble(nTullettBidRate);
                        dTullettBidRate = Convert.ToDouble(dTullettBidRate / Math.Pow(10,multiplyFactor));

                        dTullettAskRate = Convert.ToDouble(nTullettAskRate);
                        dTullettAskRate = Convert.ToDouble(dTullettAskRate / Math.Pow(10, multiplyFactor));

                        double dAskMidRate                                          = ((dTullettBidRate + dTullettAskRate) / 2);

                        dTullettOpenRate = Convert.ToDouble(nTullettOpenRate);
                        dTullettOpenRate = Convert.ToDouble(dTullettOpenRate / Math.Pow(10, multiplyFactor));

                        dTullettHighRate = Convert.ToDouble(nTullettHighRate);
                        dTullettHighRate = Convert.ToDouble(dTullettHighRate / Math.Pow(10, multiplyFactor));

                        dTullettLowRate = Convert.ToDouble(nTullettLowRate);
                        dTullettLowRate = Convert.ToDouble(dTullettLowRate / Math.Pow(10, multiplyFactor));

                        dTullettCloseRate = Convert.ToDouble(nTullettCloseRate);
                        dTullettCloseRate = Convert.ToDouble(dTullettCloseRate / Math.Pow(10, multiplyFactor));

                        DataTable objDataTable = new DataTable();

                        // Uses the same DataTable gate as the other segments, so a currency
                        // without a table gets no update at all.
                        if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                        {
                            objDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                            // On the first tick the rates are updated through
                            // TulletLiveDataUpdate. Then the broadcast keys minus element 0 are
                            // recorded once in the forward sent-key table and passed to
                            // ProcessPortfolioInfo. The break leaves the segment switch directly.
                            if (Convert.ToString(objDataTable.Rows[0]["nBidRate"]) == "" && Convert.ToString(objDataTable.Rows[0]["nAskRate"]) == "")
                            {
                                TulletLiveDataUpdate(strTullettExchangeSymbol, dTullettBidRate, dTullettAskRate, f_strCurrencyName, f_nOnlineFlag, dTullettOpenRate, dTullettHighRate, dTullettLowRate, dTullettCloseRate, strTullettSourceName, strLUTime);

                                if (m_objFWRCBCastKeysHashTable.ContainsKey(f_strCurrencyName))
                                {
                                    ArrayList objMyArrayList1 = null;
                                    objMyArrayList1 = new ArrayList();
                                    objMyArrayList1 = (ArrayList)m_objFWRCBCastKeysHashTable[f_strCurrencyName];
                                    ArrayList objExtractedArrayList = null;
                                    objExtractedArrayList = new ArrayList();
                                    objExtractedArrayList = (ArrayList)objMyArrayList1.Clone();
                                    objExtractedArrayList.RemoveAt(0);
                                    if (!m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(f_strCurrencyName))
                                    {
                                        ArrayList objMyArrayList2 = new ArrayList();
                                        for (int jj = 0; jj < objExtractedArrayList.Count; jj++)
                                        {
                                            objMyArrayList2.Add(objExtractedArrayList[jj]);
                                        }
                                        m_objFWRCFWDBCastKeysHasSentHashTable.Add(f_strCurrencyName, objMyArrayList2);
                                    }
                                    ProcessPortfolioInfo(objExtractedArrayList, "");
                                }
                                break;
                            }
                            else
                            {
                                // Later ticks only refresh the rates.
                                TulletLiveDataUpdate(strTullettExchangeSymbol, dTullettBidRate, dTullettAskRate, f_strCurrencyName, f_nOnlineFlag, dTullettOpenRate, dTullettHighRate, dTullettLowRate, dTullettCloseRate, strTullettSourceName, strLUTime);
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Rebuilds a '|'-separated key with a length value inserted as a new third field. The
        /// first two fields are parsed as integers and passed to GetMsgCode with a fixed code of 1,
        /// and GetMsgCode sets nStringLength by reference. The rest of the key follows unchanged,
        /// so 3|7|X|Y becomes 3|7|n|X|Y, where n is the number GetMsgCode wrote. Any key list
        /// compared against these results must have been built the same way.
        /// </summary>
        private string GetKeyWithMsgCode( string f_strKey )
        {
            string      strKey                                                             = f_strKey;
 
            string[]    objMessageParse                                                    = strKey.Split ('|');
            string      strMsgToken                                                        = "";
            string	    strMsgStrToken                                                     = "";
            string	    strRemainingKeyToken                                               = "";
            int		    nMsgCode                                                           = 1;
            int		    nStringLength                                                      = 0;
            // Tokens 0 and 1 are kept separately, and every later token is appended with its
            // separator restored. A key with only two tokens therefore gives an empty remainder,
            // and the result ends with the length field.
            for( int i = 0 ; i < objMessageParse.Length ; i++ )
			{

				if(i==0) strMsgToken    = objMessageParse [i];
				else if (i==1) strMsgStrToken    = objMessageParse [i];
				else strRemainingKeyToken +=    "|" + objMessageParse [i];

            }

            // Reset to 0 first, so it stays 0 if GetMsgCode leaves it unset. Convert.ToInt32
            // throws FormatException when either of the first two tokens is not an integer,
            // including a key with no '|' at all, where the second token stays an empty string.
            nStringLength   = 0;
            GetMsgCode( Convert.ToInt32(strMsgToken) , Convert.ToInt32(strMsgStrToken) , nMsgCode , ref nStringLength );
            
            // The length goes straight after the second separator, and the remainder supplies its
            // own leading separator.
            string    strKeyToken       = strMsgToken + "|"+ strMsgStrToken +"|"+ Convert.ToString( nStringLength ) + strRemainingKeyToken;

            return strKeyToken;

        }
    }
	



}
